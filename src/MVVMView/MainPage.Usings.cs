using DorveMex.MVVMViewModel;
using CommunityToolkit.Maui.Core.Platform;
using Plugin.Maui.AppRating;

namespace DorveMex.MVVMView;

public partial class MainPage : ContentPage
{ }
