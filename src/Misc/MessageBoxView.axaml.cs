/*
 * Code-behind for the message box control; the constructor loads its markup.
 */
using Avalonia.Controls;

namespace ByteSync.Views.Misc;

public partial class MessageBoxView : UserControl
{
    public MessageBoxView()
    {
        InitializeComponent();
    }
}
