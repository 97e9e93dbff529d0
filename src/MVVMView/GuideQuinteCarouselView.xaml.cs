/*
 * CarouselView subclass whose constructor just loads its XAML-declared content.
 */
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class GuideQuinteCarouselView : CarouselView
{
    public GuideQuinteCarouselView()
    {
        // Builds the elements declared in the paired XAML markup.
        InitializeComponent();
    }
}
