/*
 * Application subclass whose constructor just calls InitializeComponent to load its paired XAML.
 */
using DorveMex.Model;
using DorveMex.Resources.Lang;

namespace DorveMex;

public partial class App : Application
{
	public App()
	{
		InitializeComponent();
	}
}
