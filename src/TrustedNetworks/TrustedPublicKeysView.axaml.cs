/*
 * Sorts the trusted public keys grid once, descending by its third column, when the first row
 * loads; a flag then makes later row loads skip the sort.
 */
using Avalonia.Controls;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.TrustedNetworks;

namespace ByteSync.Views.TrustedNetworks;

public partial class TrustedPublicKeysView : ReactiveUserControl<TrustedPublicKeysViewModel>
{
    public TrustedPublicKeysView()
    {
        InitializeComponent();
    }
    
    private void TrustedPublicKeysGrid_OnLoadingRow(object? sender, DataGridRowEventArgs e)
    {
        if (IsInitialSortDone)
        {
            return;
        }
        
        var dataGrid = sender as DataGrid;
        // If the sender isn't a DataGrid, the flag stays false, so the next loaded row tries
        // again.
        if (dataGrid != null)
        {
            dataGrid.Columns[2]
                .Sort(
                    System.ComponentModel.ListSortDirection.Descending);
            
            IsInitialSortDone = true;
        }
    }
    
    public bool IsInitialSortDone { get; set; }
}
