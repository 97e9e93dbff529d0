using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls;

namespace DorveMex.MVVMView;

public partial class GuidePage : ContentPage
{
    public GuidePage(GuideVM vm)
    {
        InitializeComponent();

        // Bindings resolve only after this; the XAML-declared bindings read text sizes and
        // visibility from vm.
        BindingContext = vm;
    }
}
