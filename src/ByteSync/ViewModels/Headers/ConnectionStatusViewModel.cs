/*
 * Turns the connection status into a translated label and a badge colour. Both follow the status
 * stream on the main thread, and the label also follows the language.
 */
using System.Reactive.Linq;
using Avalonia.Media;
using ByteSync.Services.Communications;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Headers;

public class ConnectionStatusViewModel : ViewModelBase
{
    private readonly ObservableAsPropertyHelper<string> _text;
    private readonly ObservableAsPropertyHelper<IBrush> _badgeBrush;

    public ConnectionStatusViewModel(ConnectionService connectionService, LocalizationService localizationService)
    {
        var status = connectionService.WhenAnyValue(c => c.Status).ObserveOn(RxApp.MainThreadScheduler);

        // CombineLatest redoes the lookup when either the status or the culture changes.
        // Connected, for example, reads the key ConnectionStatus_Connected.
        _text = status.CombineLatest(localizationService.WhenAnyValue(l => l.CurrentCulture),
                (value, _) => localizationService[$"ConnectionStatus_{value}"])
            .ToProperty(this, vm => vm.Text);
        // Connected is green and Connecting is orange. Every other status falls to red.
        _badgeBrush = status.Select(value => value switch
            {
                ConnectionStatuses.Connected => Brushes.SeaGreen,
                ConnectionStatuses.Connecting => Brushes.DarkOrange,
                _ => Brushes.Firebrick
            })
            .ToProperty(this, vm => vm.BadgeBrush);
    }

    public string Text => _text.Value;

    public IBrush BadgeBrush => _badgeBrush.Value;
}
