/*
 * Loads the usage statistics view's markup when the control is constructed.
 */
using Avalonia.Controls;

namespace ByteSync.Views.AccountDetails;

public partial class UsageStatisticsView : UserControl
{
    public UsageStatisticsView()
    {
        InitializeComponent();
    }
}
