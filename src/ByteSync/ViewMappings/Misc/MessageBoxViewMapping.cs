/*
 * Builds a new MessageBoxView for a message box view model, connecting the two by making the model
 * its DataContext.
 */
using Avalonia.Controls;
using ByteSync.Business.Misc;
using ByteSync.ViewModels.Misc;
using ByteSync.Views.Misc;

namespace ByteSync.ViewMappings.Misc;

public static class MessageBoxViewMapping
{
    public static Control? Map(MessageBoxViewModel messageBoxViewModel)
    {
        return new MessageBoxView
        {
            DataContext = messageBoxViewModel
        };
    }
}
