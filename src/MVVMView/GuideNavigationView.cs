/*
 * A Grid-derived view whose content is defined in compiled XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuideNavigationView : Grid
{
    public GuideNavigationView()
	{
        // Builds the XAML-defined children; named elements exist only afterwards.
        InitializeComponent();
    }
}
