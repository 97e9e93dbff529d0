using Foundation;
using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls.Shapes;
using Plugin.InAppBilling;
using System.Timers;

namespace DorveMex.MVVMView;
public partial class MainPage : ContentPage
{
	public MainPage()
	{
		// BindingContext is set before InitializeComponent, so XAML bindings resolve against
		// MainVM.
		BindingContext = new MainVM();
		InitializeComponent();     
	}
}
