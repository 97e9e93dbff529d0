/*
 * Builds one row of three chord cells (F, Dm, E°), each a grid that stacks a colored rectangle, an
 * ellipse, a label and a button. All buttons share the QButton_clicked handler and differ only by
 * the chord string in CommandParameter. Fill colors are looked up in the App's Resources by key,
 * so those keys must exist before this runs.
 */
using DorveMex.Resources.Lang;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex
{
    public partial class App : Application
    {
        private Grid CreateChordRowFDmEdim()
        {
            // Star weights 3:2:1 give F half the width, Dm a third and E° a sixth.
            var row = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(3, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
                    new ColumnDefinition(GridLength.Star)
                }
            };

            // A Style with no key is implicit, so every Grid cell in this row gets a margin of 1.
            var cellStyle = new Style(typeof(Grid));
            cellStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(1) });
            row.Resources.Add(cellStyle);

            row.Add(CreateChordCell(0, "color_F", new Label { Text = LangResource.F }, "F"));

            // The localized letter and the unlocalized suffix are separate spans, so only the
            // letter comes from LangResource.
            row.Add(CreateChordCell(1, "color_D", new Label
            {
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = LangResource.D },
                        new Span { Text = "m" }
                    }
                }
            }, "Dm"));

            row.Add(CreateChordCell(2, "color_E", new Label
            {
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = LangResource.E },
                        new Span { Text = "°" }
                    }
                }
            }, "E°"));

            return row;
        }

        private Grid CreateChordCell(int column, string colorKey, Label label, string chord)
        {
            var cell = new Grid();
            Grid.SetColumn(cell, column);

            var background = new Rectangle();
            // The ResourceDictionary indexer throws if colorKey is missing.
            background.SetValue(Shape.FillProperty, Resources[colorKey]);
            cell.Add(background);

            cell.Add(new Ellipse());
            cell.Add(label);

            // The button is added last, so it sits above the shapes and label and receives the
            // taps.
            var button = new Button();
            button.Clicked += QButton_clicked;
            button.CommandParameter = chord;
            cell.Add(button);

            return cell;
        }
    }
}
