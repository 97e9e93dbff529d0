/*
 * Code-behind for a Grid whose layout comes from compiled XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Maui.Views;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TonicsView : Grid
{
    public TonicsView()
    {
        // Builds the children declared in XAML; named elements are unset before this.
        InitializeComponent();
    }
}
