using Microsoft.Maui;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Handlers;
using DorveMex.Data;
using DorveMex.Services;
using DorveMex.ViewModels;
using DorveMex.Views;
using Plugin.Maui.Audio;
using Plugin.Maui.AppRating;
using DorveMex.Models;
#if ANDROID
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
#endif

namespace DorveMex;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
		var builder = MauiApp.CreateBuilder();
		builder
			.UseMauiApp<App>()
			.UseMauiCommunityToolkit(options =>
			{
				options.SetShouldEnableSnackbarOnWindows(true);
			}).ConfigureMauiHandlers(handlers =>
			{
#if ANDROID || IOS || MACCATALYST
				handlers.AddHandler<Microsoft.Maui.Controls.Border, CommunityToolkit.Maui.Core.Handlers.ToolkitBorderHandler>();
#endif
			})
			.ConfigureFonts(fonts =>
			{
				fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
				fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
				fonts.AddFont("FontAwesome-Solid.ttf", "FontAwesomeSolid");
				fonts.AddFont("FontAwesome-Regular.ttf", "FontAwesomeRegular");
				fonts.AddFont("FontAwesome-Brand.ttf", "FontAwesomeBrand");
				fonts.AddFont("FreeSansBold.ttf", "FreeSansBold");
				fonts.AddFont("FreeSans.ttf", "FreeSans");
			});

		#if ANDROID || IOS || MACCATALYST
			builder.Services.AddSingleton<IAudioManager>(AudioManager.Current);
			builder.Services.AddSingleton<IStoreRatingService, StoreRatingService>();
		#endif

		builder.Services.AddSingleton<MusicSheetService>();	// service for managing song files
		builder.Services.AddSingleton<SharedData>();		// container for shared data
		builder.Services.AddSingleton<ShowTabRowOptions>(); // provides hints which tab rows to show.

#if DEBUG
		builder.Services.AddSingleton<IGetFolderPath, GetFolderPathFromAssets>();

        builder.Logging.AddDebug();
#else
		builder.Services.AddSingleton<IGetFolderPath, GetFolderPathFromQuery>();
#endif

		#region Page registration

		// register Page on which HomePage will be navigated to. This is usually the first page when the app starts.
		builder.Services.AddTransient<FirstPage>();
		builder.Services.AddSingleton<FirstPageViewModel>();


		builder.Services.AddTransientWithShellRoute<TabPage, TabPageViewModel>(nameof(TabPage));
		builder.Services.AddTransient<TabPage>();
		builder.Services.AddSingleton<TabPageViewModel>();

		builder.Services.AddTransientWithShellRoute<GeneralSettingsPage, GeneralSettingsPageViewModel>("GeneralSettingsPage");
		builder.Services.AddTransientWithShellRoute<ColorSettingsPage, ColorSettingsPageViewModel>("ColorSettingsPage");
		builder.Services.AddTransientWithShellRoute<TabSettingsPage, TabSettingsPageViewModel>("TabSettingsPage");

		builder.Services.AddTransient<CustomSongsListPage>();
		builder.Services.AddSingleton<CustomSongListPageViewModel>();

		builder.Services.AddSingleton<EditCustomSongListPage>();
		builder.Services.AddSingleton<EditCustomSongListPageViewModel>();

		builder.Services.AddTransientWithShellRoute<ThanksPage, ThanksPageViewModel>(nameof(ThanksPage));
		builder.Services.AddTransient<ThanksPage>();
		builder.Services.AddSingleton<ThanksPageViewModel>();
		builder.Services.AddTransientWithShellRoute<ReleaseNotesPage, ReleaseNotesViewModel>("ReleaseNotesPage");
		#endregion
		return builder.Build();
	}
}
