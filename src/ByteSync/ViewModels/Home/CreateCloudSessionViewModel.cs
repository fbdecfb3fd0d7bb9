/*
 * Creates a cloud session through the session service when the command runs.
 */
using System.Reactive;
using ByteSync.Services.Sessions;

namespace ByteSync.ViewModels.Home;

public class CreateCloudSessionViewModel : ViewModelBase
{
    public CreateCloudSessionViewModel(SessionService sessionService)
    {
        CreateCommand = ReactiveCommand.CreateFromTask(() => sessionService.CreateAsync());
    }

    public ReactiveCommand<Unit, Unit> CreateCommand { get; }
}
