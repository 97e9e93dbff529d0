/*
 * Code-behind for a Grid whose content is declared in compiled XAML.
 */
using Microsoft.Maui.Controls.Xaml;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuideTonicsView : Grid
{
	public GuideTonicsView()
	{
		// Builds the XAML-declared children; without this call the grid stays empty.
		InitializeComponent();
	}
}
