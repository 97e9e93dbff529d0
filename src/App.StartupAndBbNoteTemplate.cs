using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Shapes;
using System.Threading;
using DorveMex.Resources.Lang;

namespace DorveMex;

public partial class App : Application
{
	/// <summary>
	/// Wraps the main page in a navigation page so a bar shows; its colour comes from an
	/// application resource, which must exist before this runs.
	/// </summary>
	public App()
	{
        const string languageCodeKey = "LanguageCode";

        // Load the stored language code
        var savedLanguageCode = Preferences.Get(languageCodeKey, CultureInfo.CurrentCulture.Name);

        // Set the default culture before initializing components
        try
        {
            // The constructor throws CultureNotFoundException for an unknown name; that is what
            // sends a bad saved code to the fallback branch.
            var cultureInfo = new CultureInfo(savedLanguageCode);
            // Defaults cover threads created later, while the current thread already has its own
            // culture and is set separately below.
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;

            // LangResource looks up strings by its own Culture, so it is set here as well as on
            // the thread; otherwise it would fall back to the thread's UI culture.
            LangResource.Culture = cultureInfo;
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }
        catch (CultureNotFoundException)
        {
            // If the saved language code is invalid, fallback to the system default
            var fallbackCultureInfo = CultureInfo.CurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = fallbackCultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = fallbackCultureInfo;

            LangResource.Culture = fallbackCultureInfo;
            Thread.CurrentThread.CurrentCulture = fallbackCultureInfo;
            Thread.CurrentThread.CurrentUICulture = fallbackCultureInfo;
        }

        // Runs after the culture is set so localized resources in the XAML are resolved in the
        // chosen language.
        InitializeComponent();
        currentApp = this;
        InitializeStaticState();
        InitializeNoteTemplates();
        if (!MVVMModel.AllPossibleChords.ChordsDictionarysAllReadyInitialized) MVVMModel.AllPossibleChords.InitializeChordsDictionarys();

		MainPage = new NavigationPage(new MVVMView.MainPage()) 
		{ 
			BarBackgroundColor = (Color)Current.Resources["appBackDarkColor"], 
			BarTextColor = Colors.White 
		};
        currentAppMainPage = MainPage;
	}

	// Note cell for B flat: coloured background, overlay ellipse and localized note name
	private DataTemplate CreateNoteBbTemplate()
	{
		return new DataTemplate(() =>
		{
			var grid = new Grid { Margin = new Thickness(1) };

			// The parameter is the note's index that OnTapped receives; "1" is B flat.
			var tapGesture = new TapGestureRecognizer { CommandParameter = "1" };
			tapGesture.Tapped += OnTapped;
			grid.GestureRecognizers.Add(tapGesture);

			var background = new Rectangle();
			background.SetValue(Shape.FillProperty, Resources["color_Bb"]);
			grid.Children.Add(background);

			grid.Children.Add(new Ellipse());

			grid.Children.Add(new Label { Text = LangResource.Bb });

			return grid;
		});
	}
}
