using Microsoft.Maui.Controls.Shapes;
using DorveMex.Model;
using Microsoft.Maui.Devices;
using DorveMex.ViewModel;

namespace DorveMex.MVVMView;

public partial class GuideCreaNotesPage04View : Grid
{
    public GuideCreaNotesPage04View()
    {
        // Builds the XAML rows; all sizes and visibility bind to the BindingContext.
        InitializeComponent();
    }
}
