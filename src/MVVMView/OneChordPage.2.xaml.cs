/*
 * Passes this single-chord page's dimensions to the view model held in OneChordVM. The constructor
 * subscribes to SizeChanged and two messenger messages. A size change, or one of those messages,
 * runs SizeChangedMethod, which colours a debug label by width trend and orientation and then asks
 * the view model to recalculate component sizes.
 */
namespace DorveMex.MVVMView;

using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using Maui.AppStoreInfo;
using DorveMex.MVVMModel;
using DorveMex.MVVMViewModel;
using Microsoft.Maui.Storage;
using System;
using static Microsoft.Maui.Devices.DeviceDisplay;
using FormsApplication = Microsoft.Maui.Controls.Application;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OneChordPage : ContentPage
{
    private IAppStoreInfo? _appStoreInfo;

    public OneChordPage()
	{
		InitializeComponent();

		_appStoreInfo = ServiceHelper.GetAppStoreInfo();

		// Log store information
		AppLogger.LogStoreInfo(_appStoreInfo);

		this.SizeChanged += OneChordPage_SizeChanged;

		// The row's rendered height is copied into the view model, and a scaled value ten units
		// smaller is set, so a height of 120 gives 110.
		WeakReferenceMessenger.Default.Register<OneChord_LabelRowChordHeigth_Message>(this, (s, e) =>
		{
			OneChordVM.RowOneChordHeight = this.OrientationRowOneChord.Height;

            {
                OneChordVM.RowOneChordHeightScaled = OneChordVM.RowOneChordHeight - 10;
            }
        });

        // Lets other code request a resize pass with the page's current Height and Width even
        // though no size change occurred.
        WeakReferenceMessenger.Default.Register<OneChord_InitSizeVM_Message>(this, (s, e) =>
        {
            SizeChangedMethod(Height, Width);
        });
    }

    private void RatingInit()
    {
		// The returned task is discarded, so AppearWindowsRating runs without waiting for it to
		// finish.
		_ = NumberofAppLaunches();
		AppearWindowsRating();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        AppLogger.LogNavBarAndPageInfo(this);

        // Non-blocking operations
        _ = VersionTrackingUpdate();
        // These tasks are not awaited, so OnAppearing returns at once and exceptions from them are
        // not observed here.
        _ = RestoreCSpinnerPosition();
        _ = RestoreTabPositionAsync();

        this.OrientationRowOneChord.IsVisible = false;
        this.OrientationRowOneChord.IsVisible = true;

        OneChordVM.IsDirectHeigthChanged = true;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        OneChordVM.ClosePage();
    }

    #region Handle Size changed event

    private void OneChordPage_SizeChanged(object sender, EventArgs e)
    {
        SizeChangedMethod(Height, Width);
    }

    double oldWidth = 0;

    private void SizeChangedMethod(double heightValue, double widthValue)
    {
        LabelDebug.Text = $"SizeChanged {DeviceInfo.Current.Platform} : Height : {heightValue}, Width : {widthValue}";

        // Math.Sign gives 1 when the width grew and -1 when it shrank; an unchanged width gives 0,
        // which matches no case, so the colour stays as it was.
        switch (Math.Sign(widthValue - oldWidth))
        {
            case 1:
                {
                    // EtatModeVertical still holds the orientation from the previous call, so a
                    // width change from 400 to 800 that started in portrait gives blue.
                    switch (EtatModeVertical)
                    {
                        case true: LabelDebug.TextColor = Colors.Blue; break;
                        case false: LabelDebug.TextColor = Colors.Green; break;
                    }
                    break;
                }
            case -1:
                {
                    switch (EtatModeVertical)
                    {
                        case true: LabelDebug.TextColor = Colors.Magenta; break;
                        case false: LabelDebug.TextColor = Colors.Red; break;
                    }
                    break;
                }

        }

        oldWidth = Width;

        LabelDebug.IsVisible = OneChordVM.IsDebugging;
        BtCacheCSpinner.IsVisible = OneChordVM.IsDebugging;

        OneChordVM.CalculationSizeComponent(heightValue, widthValue);

        // This is set after the colour choice, so the new orientation only affects the next call's
        // colour.
        EtatModeVertical = Height > Width;
    }
    #endregion

}
