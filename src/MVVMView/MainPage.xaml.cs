/*
 * Code-behind for the main MAUI page: it builds the shared view model, sets up the page's start
 * state, and keeps named controls in step with that view model. The constructor replaces the view
 * model held by MainVMTransitionnal with one seeded from the static MainWindowsAppEssentials
 * screen state, so every later step that calls RecVM() works on that new instance and must come
 * after it. It then resets the static page-visibility flags, appends copies of the fretboard menu
 * entries, and restores saved creations when the session has any. MainVM_PropertyChanged maps view
 * model property names onto control properties: chord picture size and source, alert slide
 * offsets, fret markers under the capo and head, and the capo-related panels.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using Maui.AppStoreInfo;
using Plugin.Maui.AppRating;
using Plugin.InAppBilling;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class MainPage : ContentPage
{
    #region PROPRIETES LOCALES
    /// <summary>
    /// Starts as an empty list rather than null, so a read of it before anything is added sees zero
    /// chords instead of failing.
    /// </summary>
    List<Chord> ListChordsMaTonalityAvecFretsVides = new List<Chord>();

    /// <summary>
    /// These visibility flags start false, as C# bool fields do; the constructor never sets them,
    /// and the view model's BlackBoardIsVisible is copied from the shared screen state, not from
    /// here.
    /// </summary>
    bool _blackBoardIsVisible;
    bool _chordToInsertWithFretsIsVisible;
    bool _chordPicXXXSourceIsVisible;
    bool _chordSequenceToInsertWithFretsIsVisible;

    /// <summary>
    /// Set to false explicitly, which is the same value the other bool fields get by default.
    /// </summary>
    bool AlertOnlyOneFretDANSlesFretsToPosition = false;

    /// <summary>
    /// Counter that starts at 0 for each new page instance.
    /// </summary>
    int _compteurCorrespondances;

    /// <summary>
    /// Starts false for each new page, so a rebuilt page does not keep a previous instance's value.
    /// </summary>
    bool _IAPServiceIsWorking = false;

    /// <summary>
    /// Starts false for each new page instance.
    /// </summary>
    bool _videoSender = false;
    #endregion

    #region INIT
    /// <summary>
    /// Builds the main screen. Steps run in a set order: the view model is created from the screen
    /// state, static page flags are reset, the fretboard menu is filled, and then the saved
    /// creations are loaded onto the view model.
    /// </summary>
    public MainPage()
    {
        // Creates the XAML-named controls (ChordPicID, the alert slides, the fret markers) that
        // MainVM_PropertyChanged writes to, so it has to run before anything can update them.
        InitializeComponent();

        // Must run before any RecVM() call below: it registers a fresh MainVM, and every later
        // write goes to that instance. Any values a previous view model held are not carried over.
        UpdateMainVMWithMainPage();

        // parce que sinon au changement de MainPage on le perd
        MainWindowA.MainPageA = this;

        // collections
        UpdateListOfAllChordOnScreenDynamically();

        // Etats du mainPage au démarrage
        MainWindowsAppEssentials.MainPageIsVisible = true;
        // The flags are reset on every construction, so a rebuilt page starts with only the main
        // page marked visible, even if another page was marked open before.
        MainWindowsAppEssentials.CapoPageIsVisible = false;
        MainWindowsAppEssentials.QuickLinkPageIsVisible = false;
        MainWindowsAppEssentials.FretsPositionPageIsVisible = false;
        MainWindowsAppEssentials.ChordSearchPageIsVisible = false;
        MainWindowsAppEssentials.ChordSettingsPageIsVisible = false;

        #region MainVM COntrols Binding
        //reinitialier la liste des chords UPS
        MainVMTransitionnal.RecVM().BtnRecreatedIsPressed = false;
        // Default accidental on the new view model; only the value "#" is set here.
        MainVMTransitionnal.RecVM().SetAccidentalFor = "#";

        // GuitarNeckMenuTextsLists car bindable liste ne fonctionne pas
        //On le lie dabs cette classe
        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[0].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[0].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[0].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[0].Text01,
            }
            );

        // Each Add reads entry i of GuitarNeckMenuImages and of GuitarNeckMenuTextsLists, then
        // appends a new entry built from them to the end of that same list. The image comes from
        // the images collection, and the fret label, visibility and text come from the existing
        // text entry.
        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[1].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[1].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[1].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[1].Text01,
            }
            );

        // The reads run while the list grows. When the list holds at least 19 entries before the
        // first append, every index read here (0 to 18) still points at an original entry, because
        // the appended copies sit after them.
        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[2].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[2].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[2].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[2].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[3].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[3].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[3].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[3].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[4].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[4].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[4].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[4].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[5].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[5].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[5].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[5].Text01,
            }
            );

        // Copies are made field by field into a new GuitarNeckMenuTextsListUI, so the appended
        // entry is a separate object from the one at index 6. Only these four properties are
        // carried across.
        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[6].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[6].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[6].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[6].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[7].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[7].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[7].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[7].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[8].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[8].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[8].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[8].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[9].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[9].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[9].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[9].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[10].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[10].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[10].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[10].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[11].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[11].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[11].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[11].Text01,
            }
            );

        // An index past the end of either collection throws and stops the constructor here, so
        // both collections must already be filled before the page is built.
        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[12].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[12].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[12].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[12].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[13].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[13].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[13].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[13].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[14].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[14].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[14].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[14].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[15].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[15].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[15].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[15].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[16].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[16].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[16].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[16].Text01,
            }
            );

        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[17].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[17].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[17].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[17].Text01,
            }
            );

        // This is the last append and index 18 is the highest index read, so both source
        // collections need at least 19 entries. After this step the text list has grown by 19.
        MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists.Add(
            new GuitarNeckMenuTextsListUI()
            {
                ImageSrc = MainVMTransitionnal.RecVM().GuitarNeckMenuImages[18].ImageSrc,
                FretNumbertLab01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[18].FretNumbertLab01,
                IsVisible01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[18].IsVisible01,
                Text01 = MainVMTransitionnal.RecVM().GuitarNeckMenuTextsLists[18].Text01,
            }
            );


        //RECUP creationsEnregistréesels de la dernière session si dispo
        int CreationsEnregistreesHowMuchAre = MainVMTransitionnal.RecVM().Recup_MaSession_CreationsEnregistrees().Count;
        // The saved creations are set on the live view model, so everything written through
        // RecVM() above this line is kept.
        MainVMTransitionnal.RecVM().CreationsEnregistrees = MainVMTransitionnal.RecVM().Recup_MaSession_CreationsEnregistrees();

        // The count comes from the session read made before the assignment. With zero saved
        // creations, the selected menu index and the restore both keep their defaults, so a first
        // launch or an empty session never touches shape 0.
        if (CreationsEnregistreesHowMuchAre > 0)
        {
            // ajouter systématiquement la shape 0
            MainVMTransitionnal.RecVM().GuitarNeckMenuSelectedIndex = 0;
        }
        #endregion

        // parce qu/shapes vides à cause des frets cachés
        if (CreationsEnregistreesHowMuchAre > 0)
        {
            // This restore needs the saved creations, since it reads back the saved shapes. It must
            // run last in the constructor so the shapes it rebuilds are not overwritten by later
            // setup.
            Remplir_ShapesSauvegardées_RestoreDernieresPages_RecreateTextsListUI();
            
        }
    }

    /// <summary>
    /// Seeds a new view model from the static screen state and registers it as the shared one,
    /// replacing whatever RecVM() returned before.
    /// </summary>
    void UpdateMainVMWithMainPage()
    {
        // Values are read once, at this call. Later changes to MainWindowsAppEssentials do not
        // reach this view model through this method.
        MainVMTransitionnal.Set_RecVM(
            new MainVM()
            {
                PhoneIsPortrait = MainWindowsAppEssentials.PhoneIsPortrait,
                TabletIsPortrait = MainWindowsAppEssentials.TabletIsPortrait,
                LargeurEcran = MainWindowsAppEssentials.LargeurEcran,

                ChordPicSource = MainWindowsAppEssentials.ChordPicSource,
                ChordPicXXXSource = MainWindowsAppEssentials.ChordPicXXXSource,

                BlackBoardIsVisible = MainWindowsAppEssentials.BlackBoardIsVisible,
            }
        );


    }


    /// <summary>
    /// Each branch reads the current value from RecVM() rather than from sender, so controls always
    /// mirror the view model registered in MainVMTransitionnal. The checks are separate ifs, not
    /// else-ifs, so one property name can update several controls.
    /// </summary>
    void MainVM_PropertyChanged(System.Object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // The pattern compares strings by value. A null or empty PropertyName, which by the
        // INotifyPropertyChanged convention means every property changed, matches no branch, so
        // nothing updates.
        if (e.PropertyName is nameof(MainVM.LargeurPics))
        {
            // A LargeurPics change also matches the scale branch below, so width and scale are
            // both refreshed from one notification.
            ChordPicID.WidthRequest = MainVMTransitionnal.RecVM().LargeurPics;
        }

        if (e.PropertyName is nameof(MainVM.ChordPicIsVisible))
        {
            // Visibility is copied as-is; hiding the picture leaves its width, scale and source
            // untouched.
            ChordPicID.IsVisible = MainVMTransitionnal.RecVM().ChordPicIsVisible;
        }
            

        // ScaleImage is read again whenever the width or the picture source changes. A change to
        // ScaleImage alone does not trigger this branch.
        if (e.PropertyName is nameof(MainVM.LargeurPics) || e.PropertyName is nameof(MainVM.ChordPicSource))
        {
            ChordPicID.Scale = MainVMTransitionnal.RecVM().ScaleImage;
        }

        // changements paliers
        if (e.PropertyName is nameof(MainVM.ChordPicXXXSource))
        {
            // The control's source comes from ChordPicXXXSource. A ChordPicSource change only
            // reaches the scale branch above and does not replace the shown image.
            ChordPicID.Source = MainVMTransitionnal.RecVM().ChordPicXXXSource;
        }

        // alertes
        if (e.PropertyName is nameof(MainVM.AlertesSlidesTranslationY))
        {
            // Three slides move by fixed fractions of one offset. With AlertesSlidesTranslationY =
            // 35, the head slide moves 35 × 0.8 / 3.5 = 8, the capo slide moves −8 (the same size,
            // the other way), and the capo description moves 35 × −0.4 / 3.5 = −4.
            AlertSlideUnderHead.TranslationY =
                MainVMTransitionnal.RecVM().AlertesSlidesTranslationY
                * (0.8 / 3.5);

            AlertSlideUnderCapo.TranslationY =
                MainVMTransitionnal.RecVM().AlertesSlidesTranslationY
                * (0.8 / 3.5) * (-1);

            AlertSlideUnderCapoDESC.TranslationY =
                MainVMTransitionnal.RecVM().AlertesSlidesTranslationY
                * (-0.4 / 3.5);
        }

        // Each visibility flag maps to exactly one control; the value is copied as-is.
        if (e.PropertyName is nameof(MainVM.AlertSlideUnderHeadIsVisible))
            AlertSlideUnderHead.IsVisible = MainVMTransitionnal.RecVM().AlertSlideUnderHeadIsVisible;

        // Only the slide control's visibility follows this flag; its wrapping For_CapoToSlideUnder
        // panel is driven by the capo flags further down.
        if (e.PropertyName is nameof(MainVM.CapoToSlideUnderIsVisible))
            CapoToSlideUnder.IsVisible = MainVMTransitionnal.RecVM().CapoToSlideUnderIsVisible;

        if (e.PropertyName is nameof(MainVM.AlertSlideUnderCapoIsVisible))
            AlertSlideUnderCapo.IsVisible = MainVMTransitionnal.RecVM().AlertSlideUnderCapoIsVisible;


        // High fret alerts
        if (e.PropertyName is nameof(MainVM.AlertSlideUnderHeadIsVisible))
            AlertSlideUnderHead.IsVisible = MainVMTransitionnal.RecVM().AlertSlideUnderHeadIsVisible;
        if (e.PropertyName is nameof(MainVM.CapoToSlideUnderIsVisible))
            CapoToSlideUnder.IsVisible = MainVMTransitionnal.RecVM().CapoToSlideUnderIsVisible;
        // Eight independent flags drive the eight markers under the capo. Each marker is shown or
        // hidden only when its own numbered property changes.
        if (e.PropertyName is nameof(MainVM.FretUnderCapoIsVisible01))
            FretUnderCapo01.IsVisible = MainVMTransitionnal.RecVM().FretUnderCapoIsVisible01;
        if (e.PropertyName is nameof(MainVM.FretUnderCapoIsVisible02))
            FretUnderCapo02.IsVisible = MainVMTransitionnal.RecVM().FretUnderCapoIsVisible02;
        if (e.PropertyName is nameof(MainVM.FretUnderCapoIsVisible03))
            FretUnderCapo03.IsVisible = MainVMTransitionnal.RecVM().FretUnderCapoIsVisible03;
        if (e.PropertyName is nameof(MainVM.FretUnderCapoIsVisible04))
            FretUnderCapo04.IsVisible = MainVMTransitionnal.RecVM().FretUnderCapoIsVisible04;
        if (e.PropertyName is nameof(MainVM.FretUnderCapoIsVisible05))
            FretUnderCapo05.IsVisible = MainVMTransitionnal.RecVM().FretUnderCapoIsVisible05;
        if (e.PropertyName is nameof(MainVM.FretUnderCapoIsVisible06))
            FretUnderCapo06.IsVisible = MainVMTransitionnal.RecVM().FretUnderCapoIsVisible06;
        if (e.PropertyName is nameof(MainVM.FretUnderCapoIsVisible07))
            FretUnderCapo07.IsVisible = MainVMTransitionnal.RecVM().FretUnderCapoIsVisible07;
        if (e.PropertyName is nameof(MainVM.FretUnderCapoIsVisible08))
            FretUnderCapo08.IsVisible = MainVMTransitionnal.RecVM().FretUnderCapoIsVisible08;
        
        // Markers are stacked by multiples of one spacing. With AlertFretSpacing = 12, markers 01
        // to 08 move to 12, 24, 36 … 96. The capo and head rows get the same offsets, so they stay
        // lined up.
        if (e.PropertyName is nameof(MainVM.AlertFretSpacing))
        {
            FretUnderCapo01.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing;
            FretUnderCapo02.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 2;
            FretUnderCapo03.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 3;
            FretUnderCapo04.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 4;
            FretUnderCapo05.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 5;
            FretUnderCapo06.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 6;
            FretUnderCapo07.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 7;
            FretUnderCapo08.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 8;

            // The head row repeats the capo row's multiples (1 to 8), so a change to one row's
            // layout must be matched in the other.
            FretUnderHead01.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing;
            FretUnderHead02.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 2;
            FretUnderHead03.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 3;
            FretUnderHead04.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 4;
            FretUnderHead05.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 5;
            FretUnderHead06.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 6;
            FretUnderHead07.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 7;
            FretUnderHead08.TranslationY =
                MainVMTransitionnal.RecVM().AlertFretSpacing * 8;
        }

        // Head markers follow their own eight flags, separate from the capo markers, but share the
        // spacing set above.
        if (e.PropertyName is nameof(MainVM.FretUnderHeadIsVisible01))
            FretUnderHead01.IsVisible = MainVMTransitionnal.RecVM().FretUnderHeadIsVisible01;
        if (e.PropertyName is nameof(MainVM.FretUnderHeadIsVisible02))
            FretUnderHead02.IsVisible = MainVMTransitionnal.RecVM().FretUnderHeadIsVisible02;
        if (e.PropertyName is nameof(MainVM.FretUnderHeadIsVisible03))
            FretUnderHead03.IsVisible = MainVMTransitionnal.RecVM().FretUnderHeadIsVisible03;
        if (e.PropertyName is nameof(MainVM.FretUnderHeadIsVisible04))
            FretUnderHead04.IsVisible = MainVMTransitionnal.RecVM().FretUnderHeadIsVisible04;
        if (e.PropertyName is nameof(MainVM.FretUnderHeadIsVisible05))
            FretUnderHead05.IsVisible = MainVMTransitionnal.RecVM().FretUnderHeadIsVisible05;
        if (e.PropertyName is nameof(MainVM.FretUnderHeadIsVisible06))
            FretUnderHead06.IsVisible = MainVMTransitionnal.RecVM().FretUnderHeadIsVisible06;
        if (e.PropertyName is nameof(MainVM.FretUnderHeadIsVisible07))
            FretUnderHead07.IsVisible = MainVMTransitionnal.RecVM().FretUnderHeadIsVisible07;
        if (e.PropertyName is nameof(MainVM.FretUnderHeadIsVisible08))
            FretUnderHead08.IsVisible = MainVMTransitionnal.RecVM().FretUnderHeadIsVisible08;

        // Capo
        if (e.PropertyName is nameof(MainVM.CapoIsVisible01))
        {
            // The three wrapping panels are shown when either capo flag is true. With
            // CapoIsVisible01 false and CapoIsVisible02 true, all three are visible.
            For_AlertUnderHead.IsVisible = MainVMTransitionnal.RecVM().CapoIsVisible01 || MainVMTransitionnal.RecVM().CapoIsVisible02;
            For_CapoToSlideUnder.IsVisible = MainVMTransitionnal.RecVM().CapoIsVisible01 || MainVMTransitionnal.RecVM().CapoIsVisible02;
            For_AlertUnderCapo.IsVisible = MainVMTransitionnal.RecVM().CapoIsVisible01 || MainVMTransitionnal.RecVM().CapoIsVisible02;
        }
        // This branch computes the same OR as the one above, so the panels end in the same state
        // whichever capo flag changed.
        if (e.PropertyName is nameof(MainVM.CapoIsVisible02))
        {
            For_AlertUnderHead.IsVisible = MainVMTransitionnal.RecVM().CapoIsVisible01 || MainVMTransitionnal.RecVM().CapoIsVisible02;
            For_CapoToSlideUnder.IsVisible = MainVMTransitionnal.RecVM().CapoIsVisible01 || MainVMTransitionnal.RecVM().CapoIsVisible02;
            For_AlertUnderCapo.IsVisible = MainVMTransitionnal.RecVM().CapoIsVisible01 || MainVMTransitionnal.RecVM().CapoIsVisible02;
        }
    }
    #endregion
}
