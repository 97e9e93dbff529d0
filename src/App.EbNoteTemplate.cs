/*
 * Builds a data template whose every instance is a tappable grid layering a filled rectangle, an
 * ellipse and a localized label, with taps sent to OnTapped carrying "6".
 */
using DorveMex.Resources.Lang;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
namespace DorveMex
{
    public partial class App : Application
    {
        private DataTemplate CreateEbNoteTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid { Margin = new Thickness(1d) };

                var tap = new TapGestureRecognizer { CommandParameter = "6" };
                tap.Tapped += OnTapped;
                grid.GestureRecognizers.Add(tap);

                var rectangle = new Rectangle();
                // The fill is read from the app's resource dictionary, so the "color_Eb" key must
                // already exist when the template is instantiated.
                rectangle.SetValue(Shape.FillProperty, Resources["color_Eb"]);
                grid.Children.Add(rectangle);

                // With no row or column set, all three children share one cell and draw in
                // insertion order, so the label sits on top.
                grid.Children.Add(new Ellipse());

                grid.Children.Add(new Label { Text = LangResource.Eb });

                return grid;
            });
        }
    }
}
