/*
 * Code-behind for a vertical stack layout whose content is defined in compiled XAML.
 */
namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuideTuningsPage04View : VerticalStackLayout
{
	public GuideTuningsPage04View()
	{
		// Builds the XAML-declared children, so named elements exist only after this call.
		InitializeComponent();
	}
}
