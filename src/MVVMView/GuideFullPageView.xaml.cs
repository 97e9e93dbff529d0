/*
 * Code-behind for a Grid view whose layout comes entirely from its XAML, compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DorveMex.Services;
using DorveMex.MVVMViewModel;
using DorveMex.MVVMModel;

namespace DorveMex.MVVMView;

[ XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuideFullPageView : Grid
{

	public GuideFullPageView()
    {
		// Builds the XAML-declared children; any code touching them must run after this call.
		InitializeComponent();

    }

}
