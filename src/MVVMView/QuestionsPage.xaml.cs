/*
 * Builds the page's view model, binds it and seeds it from static app settings: a new-version
 * prompt flag and labels for the handedness and sound-mode toggles. Each time the page appears, it
 * starts the view model's icon blinking.
 */
using CommunityToolkit.Maui.Alerts;
using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls;
using DorveMex.Resources.Lang;
using System.Text.Json;
using Plugin.Maui.AppRating;
using System.ComponentModel.Design;
using Microsoft.Maui.Graphics;

namespace DorveMex.MVVMView;

public partial class QuestionsPage : ContentPage
{
    QuestionsVM questionsVM;

    public QuestionsPage()
    {
		InitializeComponent();

        questionsVM = new QuestionsVM();
        BindingContext = questionsVM;

        questionsVM.AskForNewVersionIsVisible = !App.staticIsLatestVersionNumber;

        // The label offers the opposite of the current setting, and any value other than
        // "LeftHanded" counts as right-handed.
        if (App.leftOrRightHanded == "LeftHanded")
        {
            questionsVM.ChangeToLHorToRHText = LangResource.ChangeToRH;
        } 
        else
        {
            questionsVM.ChangeToLHorToRHText = LangResource.ChangeToLH;
        }

        // Any value other than "SilentMode" gets the switch-to-silent label.
        if (App.silentOrSonoreMode == "SilentMode")
        {
            questionsVM.ChangeSilentOrSonoreModeText = LangResource.ChangeToSonoreMode;
        } else 
        {
            questionsVM.ChangeSilentOrSonoreModeText = LangResource.ChangeToSilentMode;
       
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        questionsVM.doBlinkTransposerIcon = true;
        // The returned task is not awaited, so OnAppearing returns without waiting for the
        // blinking.
        questionsVM.MakeBlinkTransposerIconAsync();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }
}
