using Microsoft.Maui.Controls.Shapes;
using DorveMex.Resources.Lang;

namespace DorveMex;
public partial class App : Application
{
	// The same start as the constructor of App.StartupAndBbNoteTemplate.cs, which this app builds; kept out of the build.
#if false
	/// <summary>
	/// Wraps the main page in a navigation page so a bar shows; its colour comes from an
	/// application resource, which must exist before this runs.
	/// </summary>
	public App()
	{
		InitializeComponent();

		MainPage = new NavigationPage(new MainPage()) 
		{ 
			BarBackgroundColor = (Color)Current.Resources["appBackDarkColor"], 
			BarTextColor = Colors.White 
		};
	}
#endif

	protected override void OnStart()
	{
	}

	protected override void OnSleep()
	{
		IsAppInBackground = true;
	}

	protected override void OnResume()
	{
		IsAppInBackground = false;
	}

	/// <summary>
	/// Each read builds a new template, and every note view it makes gets its own tap handler that
	/// passes "4" as the tap parameter.
	/// </summary>
	public DataTemplate CdNoteTemplate => new DataTemplate(() =>
	{
		var grid = new Grid { Margin = new Thickness(1) };

		var tap = new TapGestureRecognizer { CommandParameter = "4" };
		tap.Tapped += OnTapped;
		grid.GestureRecognizers.Add(tap);

		var rectangle = new Rectangle();
		rectangle.SetValue(Shape.FillProperty, Resources["color_Cd"]);
		grid.Children.Add(rectangle);

		grid.Children.Add(new Ellipse());

		grid.Children.Add(new Label { Text = LangResource.Cd });

		return grid;
	});
}
