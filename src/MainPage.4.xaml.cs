/*
 * Builds the home page with its title and a new view model as binding context.
 */
namespace DorveMex;

public partial class MainPage : ContentPage
{
	public MainPage()
	{
		Title = "Home";
		BindingContext = new MainPageVM();
		InitializeComponent();
	}
}
