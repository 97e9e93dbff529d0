/*
 * Code-behind for a Grid-derived view; its constructor builds the layout declared in the XAML.
 */
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class GuideExpressChordsColorView : Grid
{
    public GuideExpressChordsColorView()
    {
        InitializeComponent();
    }
}
