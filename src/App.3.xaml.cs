using Microsoft.Maui.Dispatching;
using DorveMex.Services;
using Plugin.Maui.AppRating;
#if ANDROID
using Android.Content;
using Android.Views;
using Android.Content.Res;
#elif IOS
using Foundation;
using UIKit;
#endif

namespace DorveMex;

/// <summary>
/// Main application class.
/// </summary>
public partial class App : Application
{
	/// <summary>
	/// Creates a new instance of the App class and initializes the application.
	/// The InitializeAsync is executed in a fire-and-forget manner, to allow the application to start immediately
	/// and perform any asynchronous initialization in the background.
	/// </summary>
	public App()
	{
		InitializeComponent();
		_ = InitializeAsync();
	}
}
