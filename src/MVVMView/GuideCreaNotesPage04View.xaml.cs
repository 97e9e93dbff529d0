/*
 * Code-behind for a Grid view; its constructor only builds the layout declared in its XAML.
 */
using Microsoft.Maui.Controls.Shapes;
using DorveMex.MVVMModel;
using Microsoft.Maui.Devices;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class GuideCreaNotesPage04View : Grid
{
    public GuideCreaNotesPage04View()
    {
        InitializeComponent();
    }
}
