namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuidePage : ContentPage
{
}
