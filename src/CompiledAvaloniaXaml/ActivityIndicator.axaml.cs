/*
 * Builds in code the styles for the ActivityIndicator control. A base style makes it transparent,
 * centred, at least 20 by 20, clipped and not hit-testable, and builds its template from the name
 * scope. Four animated styles, one per Border class Shape1 to Shape4, light each shape in turn for
 * about a quarter of a shared loop while the indicator has the :active pseudo-class. Four last
 * styles reset the same borders under :inactive. Frames and inactive styles share one idle look,
 * so a shape looks the same whether it is idle in the loop or the indicator is inactive.
 */
#pragma warning disable 1591

using System;
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using ByteSync.Views.Misc;

namespace CompiledAvaloniaXaml
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public partial class _styles_ActivityIndicator
    {
        /// <summary>
        /// ARGB value with alpha 00, so brushes made from it are fully transparent whatever the
        /// white RGB part.
        /// </summary>
        private const uint TransparentColor = 0x00FFFFFF;

        public static void Build(IServiceProvider serviceProvider, Styles rootObject)
        {
            var indicatorStyle = new Style(x => x.OfType<ActivityIndicator>());
            indicatorStyle.Add(new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(TransparentColor)));
            indicatorStyle.Add(new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("SystemAccentColor")));
            indicatorStyle.Add(new Setter(InputElement.IsHitTestVisibleProperty, false));
            indicatorStyle.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center));
            indicatorStyle.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
            indicatorStyle.Add(new Setter(Layoutable.MinHeightProperty, 20d));
            indicatorStyle.Add(new Setter(Layoutable.MinWidthProperty, 20d));
            indicatorStyle.Add(new Setter(Visual.ClipToBoundsProperty, true));
            // The template is a delegate, so BuildTemplateContent runs once for each templated
            // ActivityIndicator, not once here.
            indicatorStyle.Add(new Setter(TemplatedControl.TemplateProperty,
                new FuncControlTemplate((_, nameScope) => BuildTemplateContent(nameScope))));
            rootObject.Add(indicatorStyle);

            // At 10,000,000 ticks per second, each shape is lit for one second of the four-second
            // loop. Shape1 is lit from 0 s to 0.95 s and idle from 1.0 s, and Shape2 takes over at
            // 1.0 s. The near-duplicate frames, such as 9,990,000 against 10,000,000, squeeze each
            // change into a hundredth of a second, so colours step rather than fade.
            rootObject.Add(ActiveShapeStyle("Shape1",
                ActiveFrame(0),
                ActiveFrame(9500000),
                IdleFrame(10000000),
                IdleFrame(39990000)));

            rootObject.Add(ActiveShapeStyle("Shape2",
                IdleFrame(0),
                IdleFrame(9990000),
                ActiveFrame(10000000),
                ActiveFrame(19500000),
                IdleFrame(20000000),
                IdleFrame(40000000)));

            rootObject.Add(ActiveShapeStyle("Shape3",
                IdleFrame(0),
                IdleFrame(19990000),
                ActiveFrame(20000000),
                ActiveFrame(29500000),
                IdleFrame(30000000),
                IdleFrame(40000000)));

            rootObject.Add(ActiveShapeStyle("Shape4",
                IdleFrame(0),
                IdleFrame(29990000),
                ActiveFrame(30000000),
                ActiveFrame(39500000),
                IdleFrame(40000000)));

            rootObject.Add(InactiveShapeStyle("Shape1"));
            rootObject.Add(InactiveShapeStyle("Shape2"));
            rootObject.Add(InactiveShapeStyle("Shape3"));
            rootObject.Add(InactiveShapeStyle("Shape4"));
        }

        private static Style ActiveShapeStyle(string shapeClass, params KeyFrame[] keyFrames)
        {
            // The selector matches Borders under an indicator only while it has the :active
            // pseudo-class.
            var style = new Style(x => ShapeSelector(x, ":active", shapeClass));

            // All four animations share this four-second duration and zero delay, so the frame
            // times passed in alone set each shape's slot. The infinite count keeps the cycle
            // running for as long as the selector matches.
            var animation = new Animation
            {
                Duration = TimeSpan.FromTicks(40000000),
                IterationCount = IterationCount.Infinite,
                Delay = TimeSpan.FromTicks(0),
                FillMode = FillMode.None
            };

            foreach (var keyFrame in keyFrames)
            {
                animation.Children.Add(keyFrame);
            }

            style.Animations.Add(animation);

            return style;
        }

        private static Style InactiveShapeStyle(string shapeClass)
        {
            var style = new Style(x => ShapeSelector(x, ":inactive", shapeClass));
            // These values are the same as IdleFrame's, so shapes in the idle part of the loop
            // look the same as inactive ones.
            style.Add(new Setter(Border.BackgroundProperty, new ImmutableSolidColorBrush(TransparentColor)));
            style.Add(new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("TextControlBorderBrush")));

            return style;
        }

        private static Selector ShapeSelector(Selector? selector, string pseudoClass, string shapeClass)
        {
            // Descendant matches any depth inside the indicator, not only direct children, so the
            // Borders can sit anywhere in the template.
            return selector.OfType<ActivityIndicator>().Class(pseudoClass).Descendant().OfType<Border>().Class(shapeClass);
        }

        private static KeyFrame ActiveFrame(long ticks)
        {
            var keyFrame = new KeyFrame { KeyTime = TimeSpan.FromTicks(ticks) };
            // Each setter gets its own Binding instance from ForegroundBinding rather than one
            // shared object.
            keyFrame.Setters.Add(new Setter(Border.BackgroundProperty, ForegroundBinding()));
            keyFrame.Setters.Add(new Setter(Border.BorderBrushProperty, ForegroundBinding()));

            return keyFrame;
        }

        private static KeyFrame IdleFrame(long ticks)
        {
            var keyFrame = new KeyFrame { KeyTime = TimeSpan.FromTicks(ticks) };
            keyFrame.Setters.Add(new Setter(Border.BackgroundProperty, new ImmutableSolidColorBrush(TransparentColor)));
            keyFrame.Setters.Add(new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("TextControlBorderBrush")));

            return keyFrame;
        }

        /// <summary>
        /// The lit colour follows the Foreground of the ActivityIndicator, which the
        /// style above sets to the accent colour.
        /// </summary>
        private static Binding ForegroundBinding()
        {
            return new Binding("Foreground")
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(ActivityIndicator) }
            };
        }
    }
}
