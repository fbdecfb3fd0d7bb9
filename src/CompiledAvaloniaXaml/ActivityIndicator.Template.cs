using Avalonia.Controls;
using Avalonia.Controls.Primitives;

namespace CompiledAvaloniaXaml
{
    public partial class _styles_ActivityIndicator
    {
        /// <summary>
        /// Four Borders side by side, with the classes Shape1..Shape4 that the styles animate.
        /// </summary>
        private static Control BuildTemplateContent(INameScope nameScope)
        {
            var grid = new UniformGrid { Columns = 4, Rows = 1 };
            for (var i = 1; i <= 4; i++)
            {
                var shape = new Border { BorderThickness = new Thickness(1), Margin = new Thickness(2), CornerRadius = new CornerRadius(2) };
                shape.Classes.Add($"Shape{i}");
                grid.Children.Add(shape);
            }

            return grid;
        }
    }
}
