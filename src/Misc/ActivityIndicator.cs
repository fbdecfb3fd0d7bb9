using Avalonia.Controls;
using Avalonia.Controls.Primitives;

namespace ByteSync.Views.Misc;

/// <summary>
/// Four segments lit in turn while the indicator is visible (":active"), plain while it is hidden
/// (":inactive"); its template and animation come from CompiledAvaloniaXaml._styles_ActivityIndicator.
/// </summary>
public class ActivityIndicator : TemplatedControl
{
    static ActivityIndicator()
    {
        IsVisibleProperty.Changed.AddClassHandler<ActivityIndicator>((indicator, _) => indicator.UpdatePseudoClasses());
    }

    public ActivityIndicator()
    {
        UpdatePseudoClasses();
    }

    private void UpdatePseudoClasses()
    {
        PseudoClasses.Set(":active", IsVisible);
        PseudoClasses.Set(":inactive", !IsVisible);
    }
}
