/*
 * Grid-derived view whose constructor only builds its XAML-declared layout.
 */
using Microsoft.Maui.Controls.Shapes;
using Plugin.InAppBilling;

namespace DorveMex.MVVMView;

public partial class GuideGammeView : Grid
{
    public GuideGammeView()
    {
        // Must run first so markup-named elements exist before use.
        InitializeComponent();
    }
}
