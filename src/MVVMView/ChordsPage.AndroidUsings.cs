#if ANDROID
using Android.OS;
#endif
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Microsoft.VisualBasic;
namespace DorveMex.MVVMView;

public partial class ChordsPage : ContentPage
{

}
