/*
 * Adds 16 units of bottom padding to a ScrollViewer whose content is wider than its viewport, and
 * removes it when the content fits; other senders are ignored.
 */
using Avalonia.Controls;
using System;

namespace ByteSync.Views.Misc;

public static class ScrollViewerHelper
{
    public static void AutoSetPadding(this object sender)
    {
        if (sender is ScrollViewer scrollViewer)
        {
            if (scrollViewer.Viewport.Width < scrollViewer.Extent.Width)
            {
                if(scrollViewer.Padding.Bottom == 0)
                {
                    scrollViewer.Padding = new Avalonia.Thickness(0, 0, 0, 16);
                }
            }
            else
            {
                // Compares with a tolerance because padding is a double, so only a padding of
                // about 16 is cleared.
                if (Math.Abs(scrollViewer.Padding.Bottom - 16) < 0.1)
                {
                    scrollViewer.Padding = new Avalonia.Thickness(0, 0, 0, 0);
                }
            }
        }

    }
}
