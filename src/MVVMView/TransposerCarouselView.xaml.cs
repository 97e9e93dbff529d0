/*
 * CarouselView subclass whose content comes from its paired XAML markup.
 */
namespace DorveMex.MVVMView;

using DorveMex.MVVMViewModel;
using Shapes = Microsoft.Maui.Controls.Shapes;

public partial class TransposerCarouselView : CarouselView
{
    public TransposerCarouselView()
    {
        // Must run first, because elements named in the XAML are unset until it runs.
        InitializeComponent();
    }
}
