/*
 * Page code that gives each new instance its own ChordsVM.
 */
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class ChordsPage : ContentPage
{
    public ChordsPage()
    {
        // Assigned before the XAML loads, so its bindings find this context.
        BindingContext = new ChordsVM();
        InitializeComponent();
    }
}
