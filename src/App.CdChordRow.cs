/*
 * Builds one row of three tappable chord tiles: the main chord, an alteration and a base-note
 * variant. Each tile is a Grid that stacks a coloured Rectangle, an Ellipse, a Label and a Button.
 * All three Buttons share the QButton_clicked handler, and each carries its chord as a string
 * CommandParameter so the handler can tell them apart.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DorveMex.Resources.Lang;

namespace DorveMex
{
    public partial class App : Application
    {
        private Grid MakeQuickChord()
        {
            // Star weights 3:2:1 split the width proportionally, so a 600-unit-wide row gives
            // columns of 300, 200 and 100.
            var root = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition(new GridLength(3, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
                    new ColumnDefinition(GridLength.Star),

                }
            };

            // This style has no key, so it is implicit: the tile Grids inside root pick up a
            // 1-unit margin from it.
            var chordButtonsStyle = new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter {Property = Grid.MarginProperty, Value = new Thickness(1)}
                }
            };

            root.Resources.Add(chordButtonsStyle);

            // The Button is added as the last child of its tile, so it sits on top of the shape
            // and label layers and receives the tap.
            var mainButtonTap = new Button { CommandParameter = "Cd" };
            mainButtonTap.Clicked += QButton_clicked;

            var mainButton = new Grid
            {
                Children =
                {
                    new Rectangle {Fill=(Color)Resources["color_Cd"]},
                    new Ellipse(),
                    new Label {Text=LangResource.Cd},
                    mainButtonTap

                }
            };
            // With no column argument the tile goes to column 0, the widest column.
            root.Add(mainButton);

            var alterationsButtonTap = new Button { CommandParameter = "Bbm" };
            alterationsButtonTap.Clicked += QButton_clicked;

            var alterationsButton = new Grid
            {

                Children =
                {
                    new Rectangle {Fill=(Color)Resources["color_Bb"]},
                    new Ellipse(),
                    new Label
                    {
                        FormattedText=new FormattedString
                        {
                            Spans =
                            {
                                new Span {Text = LangResource.Bb },
                                new Span {Text = "m" }
                            }
                        }
                    },
                    alterationsButtonTap
                }
            };
            // The label text is built from two spans: a localized note name followed by a literal
            // "m".
            root.Add(alterationsButton, 1);

            var baseNoteButtonTap = new Button { CommandParameter = "C°" };
            baseNoteButtonTap.Clicked += QButton_clicked;

            var baseNoteButton = new Grid
            {

                Children =
                {
                    new Rectangle {Fill=(Color)Resources["color_C"]},
                    new Ellipse(),
                    new Label
                    {
                        FormattedText=new FormattedString
                        {
                            Spans =
                            {
                                new Span {Text = LangResource.C },
                                new Span {Text = "°" }
                            }
                        }
                    },
                    baseNoteButtonTap

                }
            };
            // This tile goes to column 2, the narrowest column, with a literal degree-sign span
            // after the note name.
            root.Add(baseNoteButton, 2);

            return root;
        }
    }
}
