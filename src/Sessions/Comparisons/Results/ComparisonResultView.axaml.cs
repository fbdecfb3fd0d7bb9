/*
 * Keeps the view model's selected comparison items matching the rows selected in the DataGrid. On
 * each selection change it first drops items the grid no longer selects, then adds newly selected
 * rows. The tag editor is tied to the view's activation so it is disposed when the view
 * deactivates.
 */
using System;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Comparisons.Results;
using ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;
using DynamicData;
using ReactiveUI;

namespace ByteSync.Views.Sessions.Comparisons.Results;

public partial class ComparisonResultView : ReactiveUserControl<ComparisonResultViewModel>
{
    public ComparisonResultView()
    {
        InitializeComponent();

        // Disposing the activation bag on deactivation also disposes TheTagEditor.
        this.WhenActivated(disposables =>
        {
            disposables.Add(TheTagEditor);
        });
    }
    
    private void TheGrid_OnSelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        var dataGridSelectedItems = DataGrid.SelectedItems;
        
        var itemsToRemove = new System.Collections.Generic.List<ComparisonItemViewModel>();

        // Removals are gathered first because removing from SelectedItems while enumerating it
        // would break the loop.
        foreach (var selectedItem in ViewModel!.SelectedItems)
        {
            if (!dataGridSelectedItems.Contains(selectedItem))
            {
                itemsToRemove.Add(selectedItem);
            }
        }

        ViewModel.SelectedItems.Remove(itemsToRemove);

        // The Contains check stops duplicates, and grid items of any other type are ignored.
        foreach (var item in dataGridSelectedItems)
        {
            if (item is ComparisonItemViewModel comparisonItemViewModel)
            {
                if (!ViewModel.SelectedItems.Contains(comparisonItemViewModel))
                {
                    ViewModel.SelectedItems.Add(comparisonItemViewModel);
                }
            }
        }
    }
}
