using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using PointFClass = DorveMex.MyPointF;
using ColorClass = Microsoft.Maui.Graphics.Color;
using DorveMex.ViewModels;
using Plugin.AppRating;
using Plugin.InAppBilling;
using Plugin.Maui.Audio;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Core;
using ColorConverter = Microsoft.Maui.Graphics.ColorConverter;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls.PlatformConfiguration;

namespace DorveMex.MVVMView
{
    public partial class MainPage : ContentPage
    {
        private sealed partial class fm
        {
        }
    }
}
