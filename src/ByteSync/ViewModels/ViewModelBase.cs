/*
 * Base for the view models: ReactiveObject change notification plus an activator.
 */
namespace ByteSync.ViewModels;

public abstract class ViewModelBase : ReactiveObject, IActivatableViewModel
{
    /// <summary>
    /// One activator per instance for ReactiveUI activation.
    /// </summary>
    public ViewModelActivator Activator { get; } = new();
}
