/*
 * Holds the current page and page count of a paged list, with commands to move between pages. The
 * current page is kept within 1 to the page count.
 */
using System.Reactive;

namespace ByteSync.ViewModels.Sessions.Comparisons.Results;

public class PageParameters : ReactiveObject
{
    private int _currentPage = 1;
    private int _pageCount = 1;

    public PageParameters()
    {
        FirstPageCommand = ReactiveCommand.Create(() => { CurrentPage = 1; });
        PreviousPageCommand = ReactiveCommand.Create(() => { CurrentPage--; });
        NextPageCommand = ReactiveCommand.Create(() => { CurrentPage++; });
        LastPageCommand = ReactiveCommand.Create(() => { CurrentPage = PageCount; });
    }

    /// <summary>
    /// Always within 1..PageCount.
    /// </summary>
    public int CurrentPage
    {
        get => _currentPage;
        // Clamping lets the commands run at the ends: previous on page 1 stays on 1, and next on
        // the last page stays there.
        set => this.RaiseAndSetIfChanged(ref _currentPage, Math.Clamp(value, 1, PageCount));
    }

    public int PageCount
    {
        get => _pageCount;
        set
        {
            // Counts below 1 become 1, so even an empty list has one page.
            this.RaiseAndSetIfChanged(ref _pageCount, Math.Max(1, value));
            // Re-clamps against the count set just above. For example, page 7 becomes page 4 when
            // the count drops to 4.
            CurrentPage = CurrentPage;
        }
    }

    public ReactiveCommand<Unit, Unit> FirstPageCommand { get; }

    public ReactiveCommand<Unit, Unit> PreviousPageCommand { get; }

    public ReactiveCommand<Unit, Unit> NextPageCommand { get; }

    public ReactiveCommand<Unit, Unit> LastPageCommand { get; }
}
