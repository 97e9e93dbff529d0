/*
 * Binds the page to a TransposeVM, saves both carousel positions to Preferences whenever either
 * changes, and restores them each time the page appears, defaulting to 0 for CVG and 7 for CVD.
 * Leaving the page sets the view model's blink flag and starts the icon blinking on the main
 * thread.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using DorveMex.MVVMViewModel;


namespace DorveMex.MVVMView;

public partial class TransposePage : ContentPage
{
    TransposeVM transposeVM;

    //--------------------------------------------
    public TransposePage()
    {
        InitializeComponent();

        transposeVM = new TransposeVM();
        BindingContext = transposeVM;
        App.transposerGridY = transposerGrid.Y;
    }

    //--------------------------------------------
    void OnPositionChangedCVG(object sender, PositionChangedEventArgs e)
    {
        var previousPosition = e.PreviousPosition;
        var currentPosition = e.CurrentPosition;

        // Stores the view model's position, not the event's value, as a string; OnAppearing parses
        // it back.
        Preferences.Set("CVGposition", transposeVM.CVGPosition.ToString()); // persistent
    }

    //--------------------------------------------
    void OnPositionChangedCVD(object sender, PositionChangedEventArgs e)
    {
        var previousPosition = e.PreviousPosition;
        var currentPosition = e.CurrentPosition;

        Preferences.Set("CVDposition", transposeVM.CVDPosition.ToString()); // persistent
    }
    //-----------------------------------------------------------
    protected override void OnAppearing()
    {
        // restore position
        base.OnAppearing();

        string resG = Preferences.Get("CVGposition", "0");  // persistent
        string resD = Preferences.Get("CVDposition", "7");  // persistent

        // Index 0 holds CVG and index 1 holds CVD, the order passed to SetCVpositions; int.Parse
        // throws if a stored string isn't an integer.
        int[] res = Array.ConvertAll(new string[] { resG, resD }, int.Parse);
        transposeVM.SetCVpositions(res);
    }

    //-----------------------------------------------------------
    protected override void OnDisappearing()
    {
        // whenever the user navigates out of the page 
        base.OnDisappearing();

        MainThread.BeginInvokeOnMainThread(async () =>
        {
            transposeVM.doBlinkTransposerIcon = true;
            transposeVM.MakeBlinkTransposerIconAsync();
        });
    }
}
