/*
 * Compiles this grid's XAML at build time and loads it when constructed.
 */
using Microsoft.Maui.Controls.Xaml;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuideMainPageView : Grid
{
	public GuideMainPageView()
	{
		InitializeComponent();
	}
}
