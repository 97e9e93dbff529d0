using Microsoft.Maui;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Handlers;
using Plugin.Maui.Audio;
using Plugin.Maui.AppRating;
using DorveMex.Services;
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

		builder.Services.AddSingleton<IAudioManager>(AudioManager.Current);
		builder.Services.AddSingleton<IAppRating>(AppRating.Default);
		builder.Services.AddSingleton<AudioBankService>();

		return builder.Build();
	}
}
