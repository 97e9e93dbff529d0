/*
 * Sets a new MainPageView as the page's binding context and keeps its chordsDisplay in array. On
 * the page's first load, it creates the view's audio player from the packaged pluck sound and then
 * awaits CheckIfUpgrade.
 */
using Microsoft.Extensions.DependencyInjection;
using DorveMex.Resources.Strings;
using System.Text.Json;
using System.Text.Json.Serialization;
using CommunityToolkit.Maui.Core;
using Plugin.Maui.AppRating;
using Maui.AppStoreInfo;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.Collections;
using CommunityToolkit.Mvvm.Messaging;
using Plugin.Maui.Audio;
using Plugin.InAppBilling;
using System.Collections.Concurrent;

namespace DorveMex;

public partial class MainPage : ContentPage
{
	public MainPage()
	{
		InitializeComponent();

		var view = new MainPageView();
		BindingContext = view;

		array = view.chordsDisplay;

		this.Loaded += MainPage_Loaded;
	}

	private async void MainPage_Loaded(object sender, EventArgs e)
	{
		// Unsubscribing first makes a later Loaded event skip this work, so no second player is
		// created and CheckIfUpgrade is not run again.
		this.Loaded -= MainPage_Loaded;

		var view = BindingContext as MainPageView;

		// The pattern cast skips the player if the binding context is no longer a MainPageView.
		if (view is not null)
		{
			view.audio = view.audioManager.CreatePlayer(await FileSystem.OpenAppPackageFileAsync("pluck.mp3"));
		}

		await CheckIfUpgrade();

	}
}
