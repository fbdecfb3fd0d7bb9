using Avalonia.Controls;

namespace ByteSync.Views.Sessions;

public partial class SessionMainView : UserControl
{
    public SessionMainView()
    {
        // Loads the control's markup; named parts exist only after this call.
        InitializeComponent();
    }
}
