using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Comparisons.Results;

namespace ByteSync.Views.Sessions.Comparisons.Results;

public partial class ManageSynchronizationRulesView : ReactiveUserControl<ManageSynchronizationRulesViewModel>
{
    public ManageSynchronizationRulesView()
    {
        this.InitializeComponent();
    }
}
