/*
 * Builds a row of three chord cells (Bb, Gm and A°) whose widths follow the column ratios. Each
 * cell stacks a coloured rectangle, an ellipse, a label and a button. Every button reports its
 * chord to the app's shared QButton_clicked handler.
 */
using Microsoft.Maui.Controls.Shapes;
using DorveMex.Resources.Lang;
namespace DorveMex;

public partial class App : Application {
        private sealed partial class cm {
            // The app whose resources and chord handler the row uses.
            readonly App root = currentApp;

            internal object LoadDataTemplate() {
                // The 3:2:1 star ratio gives Bb half the row width, Gm a third and A° a sixth.
                Grid quantumGrid = new Grid {
                    ColumnDefinitions = {
                        new ColumnDefinition(new GridLength(3d, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(2d, GridUnitType.Star)),
                        new ColumnDefinition(GridLength.Star)
                    }
                };

                // This style has no key, so it applies implicitly to the Grid cells, giving each
                // one a 1-unit margin.
                Style cellStyle = new Style(typeof(Grid));
                cellStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(1d) });
                quantumGrid.Resources.Add(cellStyle);

                Label flatLabel = new Label { Text = LangResource.Bb };
                quantumGrid.Children.Add(CreateChordCell(0, "color_Bb", flatLabel, "Bb"));

                Label minorLabel = new Label();
                // Only the root letter comes from localized resources; the "m" and "°" suffixes
                // stay literal.
                FormattedString minorText = new FormattedString();
                minorText.Spans.Add(new Span { Text = LangResource.G });
                minorText.Spans.Add(new Span { Text = "m" });
                minorLabel.FormattedText = minorText;
                quantumGrid.Children.Add(CreateChordCell(1, "color_G", minorLabel, "Gm"));

                Label diminishedLabel = new Label();
                FormattedString diminishedText = new FormattedString();
                diminishedText.Spans.Add(new Span { Text = LangResource.A });
                diminishedText.Spans.Add(new Span { Text = "°" });
                diminishedLabel.FormattedText = diminishedText;
                quantumGrid.Children.Add(CreateChordCell(2, "color_A", diminishedLabel, "A°"));

                return quantumGrid;
            }

            private Grid CreateChordCell(int column, string colorKey, Label chordLabel, string chord) {
                Grid cell = new Grid();
                Grid.SetColumn(cell, column);

                Rectangle background = new Rectangle();
                // The indexer throws KeyNotFoundException if the app resources lack colorKey.
                background.SetValue(Shape.FillProperty, root.Resources[colorKey]);
                cell.Children.Add(background);
                // Later children draw on top, so the button added last covers the whole cell and
                // takes the taps.
                cell.Children.Add(new Ellipse());
                cell.Children.Add(chordLabel);

                Button chordButton = new Button();
                chordButton.Clicked += root.QButton_clicked;
                // The handler gets this fixed chord name, not the localized label text.
                chordButton.CommandParameter = chord;
                cell.Children.Add(chordButton);

                return cell;
            }
        }
}
