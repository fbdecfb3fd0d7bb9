/*
 * Avalonia control whose view model is a RatingPromptViewModel; its constructor only loads its
 * XAML-defined layout.
 */
using System.Reactive;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Ratings;
using ByteSync.Views.Misc;

namespace ByteSync.Views.Ratings;

public partial class RatingPromptView : ReactiveUserControl<RatingPromptViewModel>
{
    public RatingPromptView()
    {
        // Builds the child controls declared in the paired XAML file.
        InitializeComponent();
    }
}
