/*
 * Code-behind for a MAUI content view defined in compiled XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class QuizzView : ContentView
{
	public QuizzView()
	{
		// Without this call, the XAML-defined children are never created.
		this.InitializeComponent();
	}
}
