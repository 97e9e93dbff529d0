/*
 * Builds chord rows in code and gives them, with the other row and tile templates, to the app's
 * two template selectors. A row is a grid of 3:2:1 star columns. Each cell stacks a colour
 * rectangle, an ellipse, a label and a button in one place. Every button carries its chord text as
 * CommandParameter and is wired to QButton_clicked. InitializeNoteTemplates reads both selectors
 * from the app resources and assigns each key or note its template.
 */
using DorveMex.Resources.Lang;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex;

public partial class App : Application
{
    /// <summary>
    /// A new DataTemplate is made on each get, and it calls LoadQButtonTemplate for every item it
    /// renders, so no two items share a grid or a button.
    /// </summary>
    public DataTemplate QButtonTemplate => new DataTemplate(LoadQButtonTemplate);

    Rectangle CreateColorRectangle(string color_key)
    {
        Rectangle rectangle = new Rectangle();
        // The resource comes back as an object, so it goes in through the bindable property rather
        // than the typed Fill setter.
        rectangle.SetValue(Shape.FillProperty, Resources[color_key]);
        return rectangle;
    }

    Button CreateQButton(string command_text)
    {
        // The text is the unlocalised chord name ("C", "Am", "B°"), while the label shows the
        // localised letter. That keeps the value passed to the handler the same in every language.
        Button button = new Button
        {
            CommandParameter = command_text
        };
        // All buttons share one handler, so the sender and its CommandParameter are what tell them
        // apart.
        button.Clicked += QButton_clicked;
        return button;
    }

    object LoadQButtonTemplate()
    {
        // This grid has no row or column definitions, so all four children fill one cell. The
        // later ones draw on top, leaving the button uppermost to catch taps over the shape and
        // label.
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
        // The column is set on the child and read by basegrid once the child is added to it.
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

        // The star columns split the width 3:2:1; a 300-unit row gives 150, 100 and 50 before
        // margins.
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
                    // A style with no key is implicit, so the three cell grids within this grid's
                    // scope get a one-unit margin.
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

    /// <summary>
    /// The circle of fifths shows a row of chords per key (the key, its relative minor and the
    /// diminished chord on its seventh degree), the transposer a tile per note. The templates of
    /// App written in code go to the two selectors of App.xaml; run once App.xaml is loaded.
    /// </summary>
    void InitializeNoteTemplates()
    {
        // The indexer result is cast, so the resource under this key must be this selector type.
        var quinte = (Controls.QuinteNotesDataTemplateSelector)Resources["QuinteNotesTemplate"];
        quinte.QuinteTemplateC = QButtonTemplate;
        quinte.QuinteTemplateD = new DataTemplate(LoadDChordsQButtons);
        quinte.QuinteTemplateA = new DataTemplate(CreateQW);
        quinte.QuinteTemplateE = ChordsOfETemplate;
        // A template built from a type creates a new sounds.Note for each item.
        quinte.QuinteTemplateB = new DataTemplate(typeof(sounds.Note));
        quinte.QuinteTemplateFd = FdEbmFTemplate;
        quinte.QuinteTemplateCd = new DataTemplate(MakeQuickChord);
        quinte.QuinteTemplateGd = new DataTemplate(CreateChordRowGdFmGdim);
        quinte.QuinteTemplateEb = new DataTemplate(LoadChordRowTemplate);
        // One cm instance is created here, and its LoadDataTemplate runs for every item of this
        // key.
        quinte.QuinteTemplateBb = new DataTemplate(new cm().LoadDataTemplate);
        quinte.QuinteTemplateF = new DataTemplate(CreateChordRowFDmEdim);

        var transposer = (Controls.TransposerNotesDataTemplateSelector)Resources["TransposerNotesTemplate"];
        transposer.TemplateA = new DataTemplate(CreateNoteATemplate);
        transposer.TemplateBb = CreateNoteBbTemplate();
        transposer.TemplateB = CreateNoteTemplateB();
        transposer.TemplateC = CreateNoteCTemplate();
        transposer.TemplateCd = CdNoteTemplate;
        transposer.TemplateD = CreateNoteDTemplate();
        transposer.TemplateEb = CreateEbNoteTemplate();
        transposer.TemplateE = new DataTemplate(CreateNoteETemplateContent);
        transposer.TemplateGd = new DataTemplate(LoadGdNoteTemplate);
    }

    // The row of G sharp (Gd, Fm, G°), the one key of the circle that no piece holds a row for.
    Grid CreateChordRowGdFmGdim()
    {
        // This row uses the same 3:2:1 columns as LoadQButtonTemplate, but each cell's column is
        // passed to CreateChordCell.
        Grid row = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(3, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
                new ColumnDefinition(GridLength.Star)
            }
        };
        // This has the same implicit one-unit margin as the template row, so the cells line up
        // with the other rows.
        row.Resources.Add(new Style(typeof(Grid)) { Setters = { new Setter { Property = View.MarginProperty, Value = new Thickness(1) } } });
        row.Add(CreateChordCell(0, "color_Gd", new Label { Text = LangResource.Gd }, "Gd"));
        row.Add(CreateChordCell(1, "color_F", new Label { FormattedText = ChordName(LangResource.F, "m") }, "Fm"));
        row.Add(CreateChordCell(2, "color_G", new Label { FormattedText = ChordName(LangResource.G, "°") }, "G°"));
        return row;
    }
}
