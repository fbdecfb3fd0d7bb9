/*
 * Makes an AutoCompleteBox open its suggestion dropdown while its text is empty, when the user
 * presses Enter, Down or F4, or finishes a left click. Handlers are subscribed when the behavior
 * attaches and removed when it detaches.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Xaml.Interactivity;

namespace ByteSync.Views.Behaviors;

public class AutoCompleteZeroMinimumPrefixLengthDropdownBehavior : Behavior<AutoCompleteBox>
{
    protected override void OnAttached()
    {
        if (AssociatedObject != null)
        {
            AssociatedObject.KeyUp += OnKeyUp;
            AssociatedObject.PointerReleased += OnPointerReleased;
        }

        base.OnAttached();
    }

    protected override void OnDetaching()
    {
        if (AssociatedObject != null)
        {
            // Removing the handlers stops the control from keeping this behavior alive after
            // detaching.
            AssociatedObject.KeyUp -= OnKeyUp;
            AssociatedObject.PointerReleased -= OnPointerReleased;
        }

        base.OnDetaching();
    }

    private void OnKeyUp(object? sender, KeyEventArgs e)
    {
        // Only these three keys can open the dropdown, and only while the text is null or empty.
        if (e.Key is Key.Enter or Key.Down or Key.F4)
        {
            if (string.IsNullOrEmpty(AssociatedObject?.Text))
            {
                if (AssociatedObject?.IsDropDownOpen == false)
                {
                    ShowDropdown();
                }
            }
        }
    }

    private void OnPointerReleased(object? sender, PointerReleasedEventArgs e)
    {
        // InitialPressMouseButton is the button that began the press, so only a completed left
        // click counts.
        if (e.InitialPressMouseButton == MouseButton.Left)
        {
            if (string.IsNullOrEmpty(AssociatedObject?.Text))
            {
                if (AssociatedObject?.IsDropDownOpen == false)
                {
                    ShowDropdown();
                }
            }
        }
    }

    private void ShowDropdown()
    {
        if (AssociatedObject != null && !AssociatedObject.IsDropDownOpen)
        {
            AssociatedObject.IsDropDownOpen = true;
        }
    }
}
