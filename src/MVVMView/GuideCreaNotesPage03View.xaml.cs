/*
 * Code-behind for a Grid whose layout comes from its paired XAML, compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuideCreaNotesPage03View : Grid
{
    public GuideCreaNotesPage03View()
    {
        // Loads the XAML-declared children; without this call the grid stays empty.
        InitializeComponent();
    }
}
