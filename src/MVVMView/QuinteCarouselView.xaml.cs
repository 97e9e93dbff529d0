/*
 * A carousel view built from XAML markup, which is compiled at build time and loaded when the view
 * is constructed.
 */
namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class QuinteCarouselView : CarouselView
{
	public QuinteCarouselView()
	{
		InitializeComponent();
	}
}
