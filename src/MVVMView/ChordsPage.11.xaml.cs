/*
 * Builds the page's XAML-defined layout, then binds it to the view model passed in.
 */
using DorveMex.MVVMModel;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class ChordsPage : ContentPage
{
    public ChordsPage(ChordsPageViewModel chordsPageViewModel)
    {
        InitializeComponent();
        // Child elements inherit this context unless they set their own.
        this.BindingContext = chordsPageViewModel;

    }
}
