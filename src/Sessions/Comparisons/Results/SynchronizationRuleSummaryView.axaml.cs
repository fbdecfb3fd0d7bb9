using Avalonia.Controls;

namespace ByteSync.Views.Sessions.Comparisons.Results;

public partial class SynchronizationRuleSummaryView : UserControl
{
    public SynchronizationRuleSummaryView()
    {
        // Loads the control's markup; named parts exist only after this call.
        InitializeComponent();
    }
}
