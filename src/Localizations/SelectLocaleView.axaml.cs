using Avalonia.Controls;

namespace ByteSync.Views.Localizations;

public partial class SelectLocaleView : UserControl
{
    public SelectLocaleView()
    {
        InitializeComponent();
    }
}
