using System.Collections.ObjectModel;
using ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;

namespace ByteSync.ViewModels.Sessions.Comparisons.Results;

public class ComparisonResultViewModel : ViewModelBase
{
    public ObservableCollection<ComparisonItemViewModel> SelectedItems { get; } = new();
}
