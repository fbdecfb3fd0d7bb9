/*
 * Exercises the shared UI parts inside a headless Avalonia app, checking results through strings,
 * bound text and visual-tree classes. The converter tests build a composition root they never use,
 * for what building one sets up. Controls are put in a shown Window so their templates are applied
 * before their parts are searched.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using ByteSync.Business;
using ByteSync.Services.Converters;
using ByteSync.Services.Localizations;
using ByteSync.ViewModels.Misc;
using ByteSync.Views.Misc;

namespace ByteSync.Tests;

public class SharedPartsTests
{
    [AvaloniaFact]
    public void Size_converter_picks_the_unit_and_follows_its_parameter()
    {
        TestAppBuilder.CreateRoot();
        var converter = new FormatKbSizeConverter();
        var culture = CultureInfo.InvariantCulture;

        Assert.Equal("512 B", converter.Convert(512L, typeof(string), null, culture));
        // Without a parameter, units are binary: 1536 / 1024 = 1.5 KB, and 2 × 1024³ bytes is
        // exactly 2 GB.
        Assert.Equal("1.5 KB", converter.Convert(1536L, typeof(string), null, culture));
        Assert.Equal("2 GB", converter.Convert(2L * 1024 * 1024 * 1024, typeof(string), null, culture));
        // With "true//N0", 50,000,000,000 gives 50 GB. Dividing by 1024³ would give about 46.6,
        // which N0 would round to 47, so the expected value only fits units of 1000.
        Assert.Equal("50 GB", converter.Convert(50_000_000_000L, typeof(string), "true//N0", culture));
    }

    [AvaloniaFact]
    public void Item_count_text_is_singular_for_one_and_plural_above()
    {
        TestAppBuilder.CreateRoot();
        var converter = new ItemCountToLocalizedTextConverter();

        Assert.Equal("item", converter.Convert(1, typeof(string), null, CultureInfo.InvariantCulture));
        Assert.Equal("items", converter.Convert(3, typeof(string), null, CultureInfo.InvariantCulture));
    }

    [AvaloniaFact]
    public void Loc_gives_the_text_in_upper_case_when_asked()
    {
        var root = TestAppBuilder.CreateRoot();
        var textBlock = new TextBlock();
        // The extension's result is bound as an IBinding rather than read once, so the text
        // follows later culture changes.
        textBlock.Bind(TextBlock.TextProperty, (Avalonia.Data.IBinding)new LocExtension("General_Cancel", true).ProvideValue(null!));

        Assert.Equal("CANCEL", textBlock.Text);
        // CreateRoot selected culture 1, so switching to culture 0 must update the bound text in
        // place, still in upper case.
        root.LocalizationService.CurrentCulture = LocalizationService.AvailableCultures[0];
        Assert.Equal("ANNULER", textBlock.Text);
    }

    [AvaloniaFact]
    public async Task Message_box_gives_the_answer_and_null_when_the_flyout_is_closed()
    {
        var flyout = TestAppBuilder.CreateRoot().MainWindowViewModel.Flyout;

        var question = new MessageBoxViewModel("General_Delete", "?", MessageBoxResult.Yes, MessageBoxResult.No);
        // The task stays pending while the box is shown, and the flyout title is the localized
        // text of the box's title key.
        var answer = flyout.ShowMessageBoxAsync(question);
        Assert.Equal("Delete", flyout.Title);
        // A ReactiveCommand's Execute observable runs nothing until subscribed, hence the bare
        // Subscribe calls.
        question.AnyButtonCommand.Execute(MessageBoxResult.No).Subscribe();
        Assert.Equal(MessageBoxResult.No, await answer);
        Assert.False(flyout.IsFlyoutVisible);

        var notice = new MessageBoxViewModel("General_Delete", "!", MessageBoxResult.OK);
        answer = flyout.ShowMessageBoxAsync(notice);
        // Closing the flyout without pressing any button resolves the pending task with null.
        flyout.CloseCommand.Execute().Subscribe();
        Assert.Null(await answer);
    }

    [AvaloniaFact]
    public void Tag_editor_adds_a_tag_on_enter_only_when_the_filter_accepts_it()
    {
        var tags = new ObservableCollection<string>();
        var editor = new TagEditor { Tags = tags, TagFilter = tag => tag.Length > 0 && !tags.Contains(tag) };
        var window = new Window { Content = editor };
        window.Show();
        var textBox = editor.GetVisualDescendants().OfType<TextBox>().Single();

        // Raises KeyDown with Enter directly on the text box, so no real keyboard input is
        // involved.
        void Type(string text)
        {
            textBox.Text = text;
            textBox.RaiseEvent(new KeyEventArgs { RoutedEvent = InputElement.KeyDownEvent, Key = Key.Enter });
        }

        Type("docs");
        Type("docs");
        Type(" ");

        // The single blank is not added even though its length is 1, and the refused text is left
        // in the box.
        Assert.Equal(["docs"], tags);
        Assert.Equal(" ", textBox.Text);
    }

    [AvaloniaFact]
    public void Icon_names_map_to_the_embedded_glyphs()
    {
        // A name splits into a style prefix and a glyph name. Regular maps to svg/regular/bx-,
        // Solid to svg/solid/bxs-, Logo to svg/logos/bxl-, and an unknown prefix gives null.
        Assert.Equal("svg/regular/bx-log-out.svg", Icon.GetResourceName("RegularLogOut"));
        Assert.Equal("svg/solid/bxs-check-circle.svg", Icon.GetResourceName("SolidCheckCircle"));
        Assert.Equal("svg/logos/bxl-github.svg", Icon.GetResourceName("LogoGithub"));
        Assert.Null(Icon.GetResourceName("PowLeftRight"));
        Assert.NotNull(typeof(Icon).Assembly.GetManifestResourceStream("svg/regular/bx-right-arrow-alt.svg"));
    }

    [AvaloniaFact]
    public void Activity_indicator_lights_its_segments_in_its_foreground_only_while_visible()
    {
        var indicator = new ActivityIndicator();
        var window = new Window { Content = indicator };
        window.Show();
        // Avalonia keeps pseudo-classes in Classes with their leading colon.
        Assert.True(indicator.Classes.Contains(":active"));
        Assert.Equal(4, indicator.GetVisualDescendants().OfType<Border>().Count(b => b.Classes.Contains("Shape1") ||
            b.Classes.Contains("Shape2") || b.Classes.Contains("Shape3") || b.Classes.Contains("Shape4")));
        // Advances the headless render timer and drains the dispatcher five times so the segment
        // animation runs some frames.
        for (var i = 0; i < 5; i++)
        {
            AvaloniaHeadlessPlatform.ForceRenderTimerTick();
            Dispatcher.UIThread.RunJobs();
        }

        var lit = indicator.GetVisualDescendants().OfType<Border>().Single(b => b.Classes.Contains("Shape1"));
        Assert.Equal(((ISolidColorBrush)indicator.Foreground!).Color, ((ISolidColorBrush)lit.Background!).Color);

        indicator.IsVisible = false;
        // Hiding the control switches the pseudo-class at once, without pumping any frames.
        Assert.True(indicator.Classes.Contains(":inactive"));
    }
}
