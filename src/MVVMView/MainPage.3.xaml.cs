/*
 * Creates the main content page and builds its declared visual tree when constructed.
 */
using Microsoft.Maui.Controls;

namespace DorveMex.MVVMView;

public partial class MainPage : ContentPage
{
    public MainPage()
    {
        InitializeComponent();
    }
}
