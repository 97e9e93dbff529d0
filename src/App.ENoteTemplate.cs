/*
 * Builds one note tile as a Grid whose children share a single cell: a rectangle filled with the
 * color_E resource, an ellipse, and a localized label, with a tap on the grid reporting "7" to
 * OnTapped.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
namespace DorveMex{
    public partial class App : global::Microsoft.Maui.Controls.Application {
        private View CreateNoteETemplateContent() {
            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += OnTapped;
            tapGesture.SetValue(TapGestureRecognizer.CommandParameterProperty, "7");

            var grid = new Grid();
            grid.SetValue(View.MarginProperty, new Thickness(1d));
            // The gesture sits on the grid, so taps on any child reach OnTapped.
            grid.GestureRecognizers.Add(tapGesture);

            var rectangle = new Rectangle();
            rectangle.SetValue(Shape.FillProperty, Resources["color_E"]);
            // Added first, the rectangle is drawn beneath the ellipse and label.
            grid.Children.Add(rectangle);

            var ellipse = new Ellipse();
            grid.Children.Add(ellipse);

            var label = new Label();
            label.SetValue(Label.TextProperty, global::DorveMex.Resources.Lang.LangResource.E);
            grid.Children.Add(label);

            return grid;
        }
    }
}
