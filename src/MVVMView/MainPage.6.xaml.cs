/*
 * Builds the page's XAML content, then makes a new MainPageVM its binding source.
 */
using DorveMex.MVVM;
using DorveMex.MVVM.ViewModels;

namespace DorveMex.MVVMView;

 

public partial class MainPage : ContentPage
{
    public MainPage()
	{
		InitializeComponent();
		BindingContext = new MainPageVM();
	}

  
}
