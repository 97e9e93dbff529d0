/*
 * Builds a MAUI content view whose layout comes from compiled XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class QuizzView : ContentView
{
    public QuizzView()
    {
        // Loads the XAML-defined child elements into this view.
        InitializeComponent();
    }
}
