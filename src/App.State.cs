namespace DorveMex;

// App's static state, read across the app.
public partial class App
{
	public static App currentApp;
	public static Page currentAppMainPage;

	// Tapped on one of App's note templates; the parameter is the note's index.
	void OnTapped(object sender, TappedEventArgs e)
	{
	}
}
