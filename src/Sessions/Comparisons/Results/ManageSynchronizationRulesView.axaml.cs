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

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.9.0")]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load((global::Avalonia.Controls.Control)this);
        }
    }
}
