using System.Diagnostics;

namespace DorveMex;

public partial class App : Application
{
	public App()
	{
		// Loads the App.xaml markup first, so its resources exist before AppShell is built.
		InitializeComponent();
		MainPage = new AppShell();
		Debug.WriteLine("App.xaml.cs: App constructor completed");
	}
}
