/*
 * Builds the page's XAML content, then binds it to the supplied view model.
 */
using DorveMex.ViewModels;
using DorveMex.Services;

namespace DorveMex.MVVMView;

public partial class MainPage : ContentPage
{
	public MainPage(MainPageViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
