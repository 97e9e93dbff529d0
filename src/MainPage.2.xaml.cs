/*
 * Handles taps on the note grid: the tap's string parameter becomes an index into the shared
 * MainPageVars variables, and that note value, the open string and the fret count go into
 * PositionHandler. Its instruction supplies the start fret and action list for a Gemometric page
 * pushed onto navigation. The constructor sets each note button's accidental image.
 */
using DorveMex.Definitions;
using Microsoft.Maui.Storage;
using CommunityToolkit.Maui.Core.Platform;
using DorveMex.Resources.Lang;
using System.Reflection;

namespace DorveMex;

public partial class MainPage : ContentPage
{
    public MainPage()
    {
        InitializeComponent();

        // The image matches the accidental: flat for Bb, sharp for Cs, Ds and Fs, natural for the
        // others.
        buttonBb.ImageSource = "shape_flat.png";
        buttonB.ImageSource = "shape_natural.png";
        buttonC.ImageSource = "shape_natural.png";
        buttonCs.ImageSource = "shape_sharp.png";
        buttonD.ImageSource = "shape_natural.png";
        buttonDs.ImageSource = "shape_sharp.png";
        buttonE.ImageSource = "shape_natural.png";
        buttonF.ImageSource = "shape_natural.png";
        buttonFs.ImageSource = "shape_sharp.png";
        buttonG.ImageSource = "shape_natural.png";
        buttonA.ImageSource = "shape_natural.png";
    }

    private async void OnTapped(object? sender, TappedEventArgs e)
    {
        // Only taps from a Grid with a string parameter, such as "1" for B flat, are handled.
        if (sender is not Grid || e.Parameter is not string parameter) return;

        try
        {
            // A non-numeric parameter throws FormatException here, which the catch below records.
            var index = Convert.ToInt32(parameter);
            var value = ((VariableWrapper)MainPageVars.Instance.Variables[index]).Value;
            PositionHandler posHandler = new(MainPageVars.Instance.OpenString,
                MainPageVars.Instance.NumFrets,
                (string)value);
            var result = posHandler.GetInstruction();

            await Navigation.PushAsync(new Gemometric(
                MainPageVars.Instance.OpenString,
                result.StartFret,
                MainPageVars.Instance.NumFrets,
                index,
                result.Actions.ToArray()));
        }
        catch (Exception ex)
        {
            // Exceptions whose message contains "User canceled" end the handler silently; any
            // other is stored with the declaring class name as prefix.
            if (!ex.Message.Contains("User canceled")) 
                MainPageVars.LastException = $"{MethodBase.GetCurrentMethod()?.DeclaringType?.Name}: {ex.Message}";
            else
                return;   // Abort navigation
        }
    }
}
