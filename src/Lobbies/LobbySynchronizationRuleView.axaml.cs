using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace ByteSync.Views.Lobbies;

public partial class LobbySynchronizationRuleView : UserControl
{
    public LobbySynchronizationRuleView()
    {
        this.InitializeComponent();
    }
}
