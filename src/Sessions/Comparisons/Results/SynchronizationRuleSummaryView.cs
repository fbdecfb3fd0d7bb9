using Avalonia.Controls;

namespace ByteSync.Views.Sessions.Comparisons.Results;

public class SynchronizationRuleSummaryView : UserControl
{
}
