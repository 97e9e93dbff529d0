/*
 * Pairs a plain holder of a view model and a nullable visibility flag with a page whose
 * constructor logs itself, then builds its XAML-defined content.
 */
using System.Diagnostics;
using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Maui.Views;

namespace DorveMex.MVVMView;

// セルのconverterパラメータ用
struct ViewParams
{
    public object? ViewModel { get; set; }
    public bool? IsFunctionTypeVisible { get; set; }
}

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ChordsPage : ContentPage
{
    public ChordsPage()
    {
        // Debug.WriteLine is compiled only into DEBUG builds.
        Debug.WriteLine("ChordsPage のコンストラクタ");

        // Builds the controls declared in the page's XAML; without it the page stays empty.
        InitializeComponent();
    }
}
