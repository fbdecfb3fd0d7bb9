/*
 * Maps a view model to its view for Avalonia. Match accepts any ViewModelBase; Build gives message
 * boxes their own mapping and finds every other view by renaming the view model's type. When no
 * such type exists, it shows a text block naming the missing view.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using ByteSync.ViewMappings.Misc;
using ByteSync.ViewModels;
using ByteSync.ViewModels.Misc;

namespace ByteSync;

/// <summary>
/// Shows ByteSync.ViewModels.Area.NameViewModel with ByteSync.Views.Area.NameView.
/// </summary>
public class ViewLocator : IDataTemplate
{
    public Control? Build(object? data)
    {
        if (data is MessageBoxViewModel messageBoxViewModel)
        {
            return MessageBoxViewMapping.Map(messageBoxViewModel);
        }

        // Both replacements act on every occurrence. For example,
        // ByteSync.ViewModels.Home.HomeMainViewModel becomes ByteSync.Views.Home.HomeMainView.
        var viewName = data!.GetType().FullName!
            .Replace("ByteSync.ViewModels.", "ByteSync.Views.")
            .Replace("ViewModel", "View");
        var viewType = Type.GetType(viewName);

        // A missing view shows up as text on screen rather than an exception, so a misnamed view
        // is visible at once.
        return viewType == null
            ? new TextBlock { Text = "Not found: " + viewName }
            : (Control)Activator.CreateInstance(viewType)!;
    }

    public bool Match(object? data) => data is ViewModelBase;
}
