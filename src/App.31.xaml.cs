using Microsoft.Maui.Controls;

namespace DorveMex;

public partial class App : Application
{
	public App()
	{
		InitializeComponent();
		
		// Show splash screen while app loads
		MainPage = new SplashScreenPage();
		
		// Load the real page after splash
		Dispatcher.Dispatch(async () =>
		{
			// The delay yields so the splash page can render before being replaced.
			await Task.Delay(100);
			MainPage = new MainPage();
		});
	}
}
