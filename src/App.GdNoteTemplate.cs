using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DorveMex.Resources.Lang;

namespace DorveMex
{
    public partial class App
    {
        /// <summary>
        /// Builds the content of the note cell template for the Gd note.
        /// </summary>
        /// <returns>The root <see cref="Grid"/> of the note cell.</returns>
        private object LoadGdNoteTemplate()
        {
            // "11" is the note number passed to OnTapped when the cell is tapped.
            var tapGestureRecognizer = new TapGestureRecognizer
            {
                CommandParameter = "11"
            };
            tapGestureRecognizer.Tapped += OnTapped;

            var grid = new Grid
            {
                Margin = new Thickness(1)
            };
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            var rectangle = new Rectangle();
            // The fill comes from the application resource "color_Gd"; a missing key makes this
            // indexer throw when the template loads.
            rectangle.SetValue(Shape.FillProperty, Resources["color_Gd"]);
            grid.Children.Add(rectangle);

            var ellipse = new Ellipse();
            grid.Children.Add(ellipse);

            var label = new Label
            {
                Text = LangResource.Gd
            };
            // Children added later draw on top, so the label sits over the ellipse and the
            // rectangle.
            grid.Children.Add(label);

            return grid;
        }
    }
}
