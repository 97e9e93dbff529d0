using CommunityToolkit.Maui;
using DorveMex.Resources.Lang;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls.Shapes;
using System.Globalization;

namespace DorveMex;

public partial class App : Application
{
    // Another app's start (LangSetting, Asset, AppShell): kept out of the build; App.StartupAndBbNoteTemplate.cs holds this app's constructor.
#if false
    public App()
    {
        InitializeComponent();

        // The culture is built from the stored language setting before any page exists, so number
        // formatting and resource lookups on the shell already use it.
        CultureInfo culture = new CultureInfo(new LangSetting(1).GetSetting());
        Thread.CurrentThread.CurrentCulture   = culture; //#> Gibt die Konvertierung von Zahl in Zahlstring an
        // CurrentUICulture decides which language the LangResource strings are taken from.
        Thread.CurrentThread.CurrentUICulture = culture; //#> das geht an AppresourceManager

        // The path is relative to the app package, so the file has to ship under Resources/Raw.
        var builder = new ConfigurationBuilder().AddJsonFile("Resources/Raw/appsettings.json");
        // Only the "Asset" section of the settings file is passed on to Asset.
        Asset appAsset = new(new ConfigurationBuilder().AddInMemoryCollection(builder.Build().GetSection("Asset").AsEnumerable(true)).Build());  // hier wird Asset zusammengebaut

        // The shell is created last so its pages already see the culture set above.
        MainPage = new AppShell();
        
    }
#endif

    // Vorlage für die Zeile mit den Akkorden Fd, Ebm und F°
    internal DataTemplate FdEbmFTemplate => new DataTemplate(CreateFdEbmFRow);

    /// <summary>
    /// Builds one row of three chord cells at 3:2:1 of the row width; a row 600 wide gives cells of
    /// 300, 200 and 100.
    /// </summary>
    Grid CreateFdEbmFRow()
    {
        Grid row = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(3, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
                new ColumnDefinition(GridLength.Star)
            }
        };

        // An implicit Grid style in the row's resources gives each nested cell grid a margin of 1.
        Style gridStyle = new Style(typeof(Grid));
        gridStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(1) });
        row.Resources.Add(gridStyle);

        Label fdLabel = new Label { Text = LangResource.Fd };

        // The note name comes from the language resources while the suffix "m" stays fixed in
        // every language.
        Label ebmLabel = new Label
        {
            FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span { Text = LangResource.Eb },
                    new Span { Text = "m" }
                }
            }
        };

        Label fDimLabel = new Label
        {
            FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span { Text = LangResource.F },
                    new Span { Text = "°" }
                }
            }
        };

        // The third argument becomes CommandParameter, which the click handler reads as the chord
        // name.
        row.Add(CreateChordCell("color_Fd", fdLabel,   "Fd"),  0);
        row.Add(CreateChordCell("color_Eb", ebmLabel,  "Ebm"), 1);
        row.Add(CreateChordCell("color_F",  fDimLabel, "F°"),  2);

        return row;
    }

    // Feld aus Farbfläche, Kreis, Beschriftung und unsichtbarem Button darüber
    Grid CreateChordCell(string colorKey, Label label, string commandParameter)
    {
        Rectangle rectangle = new Rectangle();
        // The colour is looked up by key in the app resources, so the key must be defined there.
        rectangle.SetValue(Shape.FillProperty, Resources[colorKey]);

        Button button = new Button { CommandParameter = commandParameter };
        button.Clicked += QButton_clicked;

        // The order of Add sets the stacking: the button added last lies on top and takes taps
        // over the shapes and label.
        Grid cell = new Grid();
        cell.Add(rectangle);
        cell.Add(new Ellipse());
        cell.Add(label);
        cell.Add(button);
        return cell;
    }
}
