using Microsoft.Maui.Animations;
using Microsoft.Maui.Dispatching;
using DorveMex.Support;
using DorveMex.Support.Enums;
using DorveMex.Support.Exceptions;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MainPage : ContentPage
{
}
