using DorveMex.Resources.Lang;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex;

public partial class App : Application
{
    /// <summary>
    /// Each read of this property builds a new DataTemplate, so callers never share one instance.
    /// </summary>
    public DataTemplate QButtonTemplate => new DataTemplate(LoadQButtonTemplate);

    Rectangle CreateColorRectangle(string color_key)
    {
        Rectangle rectangle = new Rectangle();
        // Looked up in the App's own resource dictionary; a missing key throws instead of leaving
        // the fill empty.
        rectangle.SetValue(Shape.FillProperty, Resources[color_key]);
        return rectangle;
    }

    /// <summary>
    /// No Command is set, so CommandParameter only carries the chord name for QButton_clicked to
    /// read.
    /// </summary>
    Button CreateQButton(string command_text)
    {
        Button button = new Button
        {
            CommandParameter = command_text
        };
        button.Clicked += QButton_clicked;
        return button;
    }

    object LoadQButtonTemplate()
    {
        // Children with no row or column share one cell, so each later child draws over the
        // earlier ones. The button comes last and covers the whole panel, so it takes every tap.
        Grid cGrid = new Grid
        {
            Children =
            {
                CreateColorRectangle("color_C"),
                new Ellipse(),
                new Label
                {
                    Text = LangResource.C
                },
                CreateQButton("C")
            }
        };
        Grid.SetColumn(cGrid, 0);

        Grid amGrid = new Grid
        {
            Children =
            {
                CreateColorRectangle("color_A"),
                new Ellipse(),
                new Label
                {
                    FormattedText = new FormattedString
                    {
                        Spans =
                        {
                            new Span { Text = LangResource.A },
                            new Span { Text = "m" }
                        }
                    }
                },
                CreateQButton("Am")
            }
        };
        Grid.SetColumn(amGrid, 1);

        Grid bGrid = new Grid
        {
            Children =
            {
                CreateColorRectangle("color_B"),
                new Ellipse(),
                new Label
                {
                    FormattedText = new FormattedString
                    {
                        Spans =
                        {
                            new Span { Text = LangResource.B },
                            new Span { Text = "°" }
                        }
                    }
                },
                CreateQButton("B°")
            }
        };
        Grid.SetColumn(bGrid, 2);

        // The star widths split the row 3:2:1. For example, a 300-unit row gives C 150, Am 100 and
        // B° 50.
        Grid basegrid = new Grid()
        {
            ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition(new GridLength(3, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
                new ColumnDefinition(GridLength.Star)
            },
            Resources =
            {
                new Style(typeof(Grid))
                {
                    // This implicit Grid style gives each chord panel a 1-unit margin, which
                    // leaves a gap between the panels.
                    Setters =
                    {
                        new Setter { Property = View.MarginProperty, Value = new Thickness(1) }
                    }
                }
            },
            Children =
            {
                cGrid,
                amGrid,
                bGrid
            }
        };
        return basegrid;
    }
}
