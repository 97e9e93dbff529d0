/*
 * Grid-based view whose layout comes from its compiled XAML.
 */
using Microsoft.Maui.Controls;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TonicsView : Grid
{
    public TonicsView()
    {
        // Builds the XAML-declared children before anything uses them.
        InitializeComponent();
    }
}
