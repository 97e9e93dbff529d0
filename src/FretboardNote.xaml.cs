/*
 * Builds a tappable grid for note A, stacking a rectangle filled from the "color_A" resource, an
 * ellipse and a localized label in one cell.
 */
namespace DorveMex;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DorveMex.Resources.Lang;

public partial class App : Application
{
    private View CreateNoteATemplate()
    {
        var grid = new Grid
        {
            Margin = new Thickness(1d)
        };

        // OnTapped receives "0" as the tap's parameter.
        var tapGesture = new TapGestureRecognizer
        {
            CommandParameter = "0"
        };
        tapGesture.Tapped += OnTapped;
        grid.GestureRecognizers.Add(tapGesture);

        var rectangle = new Rectangle();
        rectangle.SetValue(Shape.FillProperty, Resources["color_A"]);
        grid.Children.Add(rectangle);

        // Later children draw on top, so the label sits above the ellipse and the ellipse above
        // the rectangle.
        grid.Children.Add(new Ellipse());

        grid.Children.Add(new Label
        {
            Text = LangResource.A
        });

        return grid;
    }
}
