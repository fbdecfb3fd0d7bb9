using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;

namespace ByteSync.Views.Misc;

/// <summary>
/// A tag box: a text typed and Enter adds a tag to Tags when TagFilter accepts it; each tag shows
/// with a button that removes it.
/// </summary>
public class TagEditor : UserControl, IDisposable
{
    public static readonly StyledProperty<string?> WatermarkProperty =
        AvaloniaProperty.Register<TagEditor, string?>(nameof(Watermark));

    public static readonly StyledProperty<IList<string>?> TagsProperty =
        AvaloniaProperty.Register<TagEditor, IList<string>?>(nameof(Tags));

    public static readonly StyledProperty<Func<string, bool>?> TagFilterProperty =
        AvaloniaProperty.Register<TagEditor, Func<string, bool>?>(nameof(TagFilter));

    private readonly TextBox _textBox;

    public TagEditor()
    {
        var tagsControl = new ItemsControl
        {
            ItemsPanel = new FuncTemplate<Panel?>(() => new WrapPanel()),
            ItemTemplate = new FuncDataTemplate<string>((tag, _) => BuildTag(tag))
        };
        tagsControl.Bind(ItemsControl.ItemsSourceProperty, this.GetObservable(TagsProperty));

        _textBox = new TextBox { MinWidth = 120, VerticalAlignment = VerticalAlignment.Center };
        _textBox.Bind(TextBox.WatermarkProperty, this.GetObservable(WatermarkProperty));
        _textBox.KeyDown += OnTextBoxKeyDown;

        var panel = new DockPanel();
        DockPanel.SetDock(tagsControl, Dock.Left);
        panel.Children.Add(tagsControl);
        panel.Children.Add(_textBox);
        Content = panel;
    }

    public string? Watermark
    {
        get => GetValue(WatermarkProperty);
        set => SetValue(WatermarkProperty, value);
    }

    public IList<string>? Tags
    {
        get => GetValue(TagsProperty);
        set => SetValue(TagsProperty, value);
    }

    public Func<string, bool>? TagFilter
    {
        get => GetValue(TagFilterProperty);
        set => SetValue(TagFilterProperty, value);
    }

    public void Dispose()
    {
        _textBox.KeyDown -= OnTextBoxKeyDown;
    }

    private void OnTextBoxKeyDown(object? sender, KeyEventArgs e)
    {
        if (e.Key != Key.Enter || Tags == null)
        {
            return;
        }

        var tag = _textBox.Text?.Trim() ?? "";
        if (TagFilter?.Invoke(tag) ?? tag.Length > 0)
        {
            Tags.Add(tag);
            _textBox.Text = "";
        }

        e.Handled = true;
    }

    private Control BuildTag(string tag)
    {
        var removeButton = new Button
        {
            Content = new Icon { Value = "RegularX", FontSize = 12 },
            Background = Brushes.Transparent,
            Padding = new Thickness(2),
            VerticalAlignment = VerticalAlignment.Center
        };
        removeButton.Click += (_, _) => Tags?.Remove(tag);

        return new Border
        {
            Margin = new Thickness(0, 0, 4, 0),
            Padding = new Thickness(6, 2, 2, 2),
            CornerRadius = new CornerRadius(3),
            BorderThickness = new Thickness(1),
            BorderBrush = Brushes.Gray,
            Child = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children = { new TextBlock { Text = tag, VerticalAlignment = VerticalAlignment.Center }, removeButton }
            }
        };
    }
}
