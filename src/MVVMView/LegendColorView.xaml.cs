/*
 * Grid subclass whose constructor builds its content from compiled XAML markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LegendColorView : Grid
{
	public LegendColorView()
	{
		InitializeComponent();
	}
}
