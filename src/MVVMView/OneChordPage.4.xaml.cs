using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls.Xaml;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OneChordPage : ContentPage
{
}
