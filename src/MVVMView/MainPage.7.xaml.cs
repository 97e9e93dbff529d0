using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DorveMex.MVVMView;

/// <summary>
/// The MainPage class.
/// </summary>
[XamlFilePath("MVVMView\\MainPage.xaml")]
public partial class MainPage : ContentPage
{
    private sealed partial class fl
    {
    }
}
