/*
 * Creates the application object and makes a new DorveMexPage its root page.
 */
namespace DorveMex;

public partial class App : Application
{
	public App()
	{
		MainPage = new DorveMexPage();
	}
}
