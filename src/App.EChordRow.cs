using DorveMex.Resources.Lang;
using DorveMex.Services;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex;

public partial class App : Microsoft.Maui.Controls.Application
{
	// Another app's start (a page handed in, CreateWindow): kept out of the build; App.StartupAndBbNoteTemplate.cs holds this app's constructor.
#if false
	/// <summary>
	/// The page handed in by the caller; it becomes the root of the window created below.
	/// </summary>
	Page window;
	public App(Page mainpage)
	{
		InitializeComponent();
		window = mainpage;
	}

    /// <summary>
    /// The window is built only here, from the page given to the constructor, rather than by
    /// setting MainPage.
    /// </summary>
    protected override Microsoft.Maui.Controls.Window CreateWindow(IActivationState? activationState)
    {
		return new Microsoft.Maui.Controls.Window(window);
    }
#endif

    // => Acordes de MI: tónica, relativo menor y séptimo grado disminuido
    DataTemplate ChordsOfETemplate => new DataTemplate(() =>
    {
        // Three columns in a 3:2:1 star ratio; on 600 units of width they get 300, 200 and 100.
        var chords = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(3, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
                new ColumnDefinition(GridLength.Star)
            }
        };
        // An implicit style with no key, so every Grid inside the chords grid, including each
        // cell, gets a margin of 1.
        var cellStyle = new Style(typeof(Grid));
        cellStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(1) });
        chords.Resources.Add(cellStyle);

        // Each cell's last argument is the chord name that the cell's button carries as its
        // CommandParameter.
        chords.Add(ChordCell(0, "color_E", new Label { Text = LangResource.E }, "E"));
        chords.Add(ChordCell(1, "color_Cd", new Label { FormattedText = ChordName(LangResource.Cd, "m") }, "Cdm"));
        chords.Add(ChordCell(2, "color_Eb", new Label { FormattedText = ChordName(LangResource.Eb, "°") }, "Eb°"));
        return chords;
    });

    /// <summary>
    /// The children are stacked in this order: background rectangle, ellipse, label, then the
    /// button on top, so the button takes the taps.
    /// </summary>
    Grid ChordCell(int column, string colorKey, Label name, string chord)
    {
        var cell = new Grid();
        Grid.SetColumn(cell, column);
        var background = new Rectangle();
        // Resources[colorKey] throws if the key is not in the application resources.
        background.SetValue(Shape.FillProperty, Resources[colorKey]);
        cell.Add(background);
        cell.Add(new Ellipse());
        cell.Add(name);
        var button = new Button { CommandParameter = chord };
        button.Clicked += QButton_clicked;
        cell.Add(button);
        return cell;
    }

    /// <summary>
    /// Root and quality go into separate spans so each part can be styled on its own.
    /// </summary>
    static FormattedString ChordName(string root, string quality)
    {
        var text = new FormattedString();
        text.Spans.Add(new Span { Text = root });
        text.Spans.Add(new Span { Text = quality });
        return text;
    }
}
