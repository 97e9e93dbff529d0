using DorveMex.MVVMModel;
using System.ComponentModel.Design;
using System.Timers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics.Text;
using Microsoft.Maui.Layouts;
using static DorveMex.MVVMModel.Chord;
using CommunityToolkit.Mvvm.Input;
using System.Text.Json.Nodes;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Alerts;
using Microsoft.Maui.ApplicationModel;
using Maui.AppStoreInfo;
using CommunityToolkit.Mvvm.ComponentModel;
using DorveMex.Services;
using System.Net.Http;
using System.Drawing;
using System;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.InteropServices.ComTypes;
using Color = Microsoft.Maui.Graphics.Color;
using Grid = Microsoft.Maui.Controls.Grid;
using Image = Microsoft.Maui.Controls.Image;
using Label = Microsoft.Maui.Controls.Label;
using CommunityToolkit.Maui.Core.Platform;
using static Microsoft.Maui.ApplicationModel.Permissions;
using System.Collections.Concurrent;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Animations;
using DorveMex.Resources;
using DorveMex.Resources.Lang;
using System.Security.Cryptography;
using DorveMex.MVVMView;
namespace DorveMex.MVVMViewModel;


public partial class MainVM : BaseVM
{
    public async Task OpenChordAsync(Chord item)
    {
        // A null chord is ignored. An empty id falls back to selectedBasicChord, and the method
        // returns when that is null or also has an empty id.
        if (item == null) return;

        // bypass the removing of the non basic chords
        if (item.Id == "") 
        {
            if (selectedBasicChord == null) { return; }
            if (selectedBasicChord.Id == "") { return; }

            item = selectedBasicChord;
        }

        CurrentChord = item;

        // sort if already there
        if (memoVisibleChord != null
            && item.Id.Contains('*'))
        {
            var idFields = item.Id.Split("*");

            // Only the first four '*'-separated fields of the id are compared with the chord
            // already shown, so an id with fewer than four fields throws here. When they match,
            // the method returns before OpeningChordAsync is set, leaving the pictures as they are.
            if (idFields[0] + "*" + idFields[1] + "*" + idFields[2] + "*" + idFields[3] 
                == memoVisibleChord.Id)
            { 
                return; 
            }
        }

        // pour ne pas afficher une image innapropriée pendant le temps qu'elles se chargent
        PicOver.Opacity = PicXXX.Opacity = PicUnder.Opacity = 0;
        // Clearing both sources together keeps a stale picture from showing while the new ones
        // load.
        ChordPicSource = ChordPicXXXSource = "";

        // This flag stays true until one of the exits below clears it. The duplicate-chord return
        // above runs before this line and leaves it unchanged.
        OpeningChordAsync = true;

        // montrer les pictos innapproprié si express search
        if (App.ExpressOrNotExpressSearch == "ExpressSearch" && DisplayPicBool)
        {
            PicOver.Opacity = PicXXX.Opacity = PicUnder.Opacity = 1;
        }

        DeselectAllSelectedNotes();

        // memorisation pour revérifier au cas où on aurait entre temps changé le mode, ou quitté l'app pour y revenir :
            // concerne les notes visibles
        memoVisibleChord = item;


        // vérifier que les notes sont cohérentes avec l'accord nextChord choisi  
            // et les afficher si pas fait
        //
        // si creamode on a besoin de reverifier que les cordes sont visibles, ne serait-ce que pour le cheveu qui les recouvre, ce qui ce mesure aussi sur le changement id voire gamme
        if (memoModeCreaOrIdOrGamme == "Crea" || memoModeCreaOrIdOrGamme == "Gamme")
        {
            // In Crea or Gamme mode outside express search, the id mode is restarted. The tonic
            // button is turned off when no note is left selected.
            if (App.ExpressOrNotExpressSearch != "ExpressSearch")
            {
                await StartIdMode();

                if (SelectedNotes.Count == 0) LightOffTonicBt();
            }
        }

        // set mainpage.tonic
        MainPage.Tonic = Transvers.ConvertStrNoteToNote(item.Tonic);
    
        // redressage de la position des btnNotesTonics et allumage du btn
        if (App.ExpressOrNotExpressSearch != "ExpressSearch" || BasicListOfChordsCount != 0)
            LightOnTonicBt();

        // set tuning and display appropiately
        tuning = Transvers.ConvertTuningStrToTuning(item.Tuning);
        DressTuningView();


        // A capo already set is clicked again with its own value before the chord's capo is
        // applied. The order matters, because CapoClickedCmd sees the old value first.
        if (capo != 0)
        {

            CapoClickedCmd(capo.ToString());
        }
        if (!String.IsNullOrEmpty(item.Capo))
        {
            CapoClickedCmd(item.Capo);
        }
        // An empty Capo means no capo; int.Parse throws on a non-numeric Capo, so a non-empty
        // item.Capo must hold a number.
        capo = String.IsNullOrEmpty(item.Capo) ? 0 : int.Parse(item.Capo);


        TransversNavigation.OnChordsPage = false;


        // affiche les cercles correspondants aux notes de l'accord 
        await DisplayChordNotesAsync(item);        

        // cas ou on a perdu internet : on sort
        if (App.ExpressOrNotExpressSearch == "ExpressSearch" 
            && DisplayPicBool 
            && selectedBasicChordNum != 0)
        {
            // Without internet, the alert is shown once, until a later successful open resets
            // AlertPicsNoInternetDone. The method then falls through to the final cleanup with the
            // pictures left hidden.
            if (!Transvers.IsInternetAvailable())
            {
                if (!AlertPicsNoInternetDone
                    && App.currentAppMainPage != null)
                {
                    await App.currentAppMainPage.DisplayAlert(
        LangResource.Alert,
        LangResource.AlertPicsNoInternet,
        "OK");

                    AlertPicsNoInternetDone = true;
                }
            }
            else
            {
                // on dit faux pour qu'il y en ai une fausse de chargée avant actualisation du pic
                // quand on switch vite entre les 2
                ChordPicSource = ChordPicXXXSource = "";

                AlertPicsNoInternetDone = false;
                await PopulatechordPicListAsync(item);
                await RunActInd();
                PicOver.AbortAnimation("FadeTo");

                // The 150 ms gives the right image time to show before all three layers become
                // visible again.
                await Task.Delay(150); // besoin de temps pour afficher la bonne image et rendre visible l'image d'avant (l'under)
                PicOver.Opacity = PicXXX.Opacity = PicUnder.Opacity = 1;

                Transvers.numberOfChordPicShown++;

                // The mode or DisplayPicBool may have changed during the awaits above. If so, the
                // picture is dropped and loading is ended here.
                if (!(App.ExpressOrNotExpressSearch == "ExpressSearch" 
                    && DisplayPicBool))
                {
                    cancelPicOverOpacityAnimation = true;
                    PicOver.AbortAnimation("FadeTo");
                    OpeningChordAsync = false;

                    ImageLoadingIndicatorIsVisible = false;
                    ChordPicIsVisible = false;

                    await StopActInd();
                    return;
                }
            }

        }
        else
        {
            // This runs when the pictures are not wanted (no express search, DisplayPicBool off,
            // or selectedBasicChordNum zero). Any fade is cancelled and the pictures are hidden.
            cancelPicOverOpacityAnimation = true;
            PicOver.AbortAnimation("FadeTo");
            OpeningChordAsync = false;

            ImageLoadingIndicatorIsVisible = false;
            ChordPicIsVisible = false;

            await StopActInd();
            return;
        }

        OpeningChordAsync = false;
        await StopActInd();
    }

        // not asynch, no need of scrolling if null, no change of nextchord
    private void FeedPicSources(string pic, string picXXX)
    {
        // The sources are reset to empty first so that setting the same value again still counts
        // as a change.
        ChordPicSource = ChordPicXXXSource = "";
        ChordPicSource = pic;
        ChordPicXXXSource = picXXX;
    }

    public async Task LoadImageAsync(Chord c)
    {
        // Element [2] is the picture index. -1 means the chord is not a basic chord and has no
        // picture.
        int indexOfChordPic = Transvers.IndexIfIsBasicChord(c)[2];

        if (indexOfChordPic == -1)
        {
            return;
        }
        
        // avoid act ind to display when onboarding is chnaging chordpic
        if (App.OpenMainPageFromOnBoarding.Contains("Scroll"))
            OnboardingActIndIsRunning = true;
        else await RunActInd();

        await PopulatechordPicListAsync(c);

        // The index is read again after the list is repopulated, because the list can change
        // during the await. An index past the end returns with the activity indicator still
        // running.
        indexOfChordPic = Transvers.IndexIfIsBasicChord(c)[2];
        if (indexOfChordPic == -1 
            || indexOfChordPic > chordPicList.Count - 1) 
        {
            return;
        }

        string pic = chordPicList[indexOfChordPic];

        string smallPic;
        string bigPic;

        // Two picture names have fixed file names. For every other name, the big picture is built
        // by replacing every H (or L) with X and then adding a final H (or L). For example,
        // "pic_B05H" gives "pic_B05XH".
        if (pic.ToString().Contains("pic_A01H"))
        {
            smallPic = "pic_a01h.png";
            bigPic = "pic_a01xh.png";
        }
        else if (pic.ToString().Contains("pic_A01L"))
        {
            smallPic = "pic_a01l.png";
            bigPic = "pic_a01xl.png";
        }
        else
        {
            smallPic = pic;

            if (pic.ToString().Contains("H"))
            {
                bigPic = pic.ToString().Replace("H", "X");
                bigPic += "H";
            }
            else
            {
                bigPic = pic.ToString().Replace("L", "X");
                bigPic += "L";
            }
        }

        ChordPicXXXSource = bigPic;
        ChordPicSource = smallPic;
        ChordPicIsVisible = true;
        FeedPicSources(pic, bigPic);

        // x goes up by 2, so this is at most 110 waits of 50 ms, about 5.5 s. A width or height of
        // -1 or 0 means layout has not happened yet. The loading indicator shows only once x is
        // above 6.
        for (int x = 0; x < 220; x = x + 1 + 1)
        {
            if (PicOver.Width != -1 
                && PicOver.Height != -1 
                && PicUnder.Width != -1 
                && PicUnder.Height != -1
                && PicOver.Width != 0
                && PicOver.Height != 0
                && PicUnder.Width != 0
                && PicUnder.Height != 0
                )
            {
                break;
            }

            if (x > 6) ImageLoadingIndicatorIsVisible = true;

            await Task.Delay(50);
        }

        // Stopping and then starting the timer restarts its countdown from zero.
        picDisplayTimer.Stop();
        picDisplayTimer.Start();

        await Task.Delay(100);  // only because to be sure that event Resize of Image is triggered, otherwise we get 0 width and height.
                                // to wait PicOver.Height = PicHeight; done in Resize event, when loadimageasync wait for pic got width and height not null
        ImageLoadingIndicatorIsVisible =  false;

        LabelNextPreviousIsVisible = true;

        if (App.OpenMainPageFromOnBoarding.Contains("Scroll"))
            OnboardingActIndIsRunning = false;
        else await StopActInd();
    }

    private async Task RecenterChord(Chord c)
    {
        if (c == null) return;
        // The flag is set before the early returns, so a chord that was skipped still bypasses the
        // scroll handling.
        byPassChordFromScroll = true;

        if (c.Id == "")
        {
            if (selectedBasicChord == null) { return; }
            if (selectedBasicChord.Id == "") { return; }

            c = selectedBasicChord;
        }

        // evite de recentrer inutilement
        if (lastRecenteredChordId == c.Id)
        {
            await StopActInd();
            return;
        }

        // recenter on the chordBody
        if (!byPassAutoScroll)  // for body auto scroll
        {
            // half is Ssize. The target is kept between Ssize and scrollMax − Ssize, so the neck
            // is not scrolled past either end.
            double half = Ssize;
            double positionScrollToGet = CalculScrollToCenterChord(int.Parse(c.FirstFret), int.Parse(c.LastFret));
            if (positionScrollToGet >= scrollMax) // ne pas descsendre
            { 
                positionScrollToGet = (scrollMax - half); 
            }

            if (positionScrollToGet < half) 
            { 
                positionScrollToGet = half;

                // appears when we scroll at the bottom while to change chord
                AlertSlideUnderHeadIsVisible = false;
                for (int i = 1; i <= 8; i++)
                {
                    RefreshFretUnderHeadIsVisible(i, false);
                }
            }

            // All 96 note cells are made visible before scrolling, so gridNote must hold at least
            // 96 entries.
            for (int i = 0; i <= 95; i++)
            {
                gridNote[i].IsVisible = true;
            }

            // userScroll is false only while the code scrolls, so the scroll handler can tell
            // these scrolls apart from the user's own.
            App.userScroll = false;

            await Task.Delay(50);

            await scrollViewManche.ScrollToAsync(0, positionScrollToGet, false); 
            App.userScroll = true;
        }
        lastRecenteredChordId = c.Id;

        // on populate le pic quand l'utilisateur choisi un accord par le slider du bas (sinon, c'est sur la boucle de scroll)
        byPassChordFromScroll = true;

        // Express Search -  display one or all chordPic
        if (App.ExpressOrNotExpressSearch == "ExpressSearch" 
            && DisplayPicBool
            && Transvers.IndexIfIsBasicChord(c)[2] != -1)
        {
            await LoadImageAsync(c);
        }

    }

    // left handed do not change anything in this method, be carefull, the listing shows the string at the wrong end
    private void ShowInfosFingering()
    {
        // The chord is read from the fretboard only when notes are selected. A null result leaves
        // the action buttons visible.
        if (SelectedNotes.Count != 0)
        {
            CurrentChord = ReadTheChordOnTheFretBoard(false);

            if (CurrentChord == null) { return; }


            CapoAndFretGuitStr = CurrentChord.CapoAndFretGuitStr;

            NumNotesAndTuning = CurrentChord.NumNotes + "*" + CurrentChord.Tuning;

            InfosFingeringIsVisible = true;
        }

        BtInvertIsVisible = BtRefreshIsVisible = BtShareIsVisible = BtVoirIsVisible = false;
    }

    private bool DisplayLongPressAlertOrNot()
    {
        // Returns true for presses shorter than 300 ms, which counts as releasing too early.
        if (pressDuration < TimeSpan.FromMilliseconds(300))
        {
            return true; // release too early
        }
        else
        {
            return false;
        }
    }

    private async Task PressDisplayChordAsyncCmd()
    {
        // visibility is set false here but true when we release, otherwise, some visible last time may appear (pick of the hdemanche)
        if (App.OpenMainPageFromOnBoarding.Contains("Create"))
        {
            OnBoardingCreateTextIsVisible01 = false;
            OnBoardingCreateTextIsVisible02 = false;
            OnBoardingCreateTextIsVisible03 = true;
            OnBoardingCreateTextIsVisible04 = false;
        }
        ColonneDroiteQCG_Opacity = 0;
        LabelBigNumFretIsVisible = true;

        // The neck position is saved here so that the release can scroll back to it.
        MemoNeckScrollBeforeDisplay = scrollViewManche.ScrollY;

        // FromBtDisplay is true only while ShowInfosFingering runs.
        Transvers.FromBtDisplay = true;
        ShowInfosFingering();
        Transvers.FromBtDisplay = false;

        buttonPressTime = DateTime.Now;

        // Passing -1,-1 (rather than 0,0) also resets the memorised chord colours.
        double newScroll = CalculScrollToCenterChord(-1, -1);   // info frets = 0,0 =/= -1,-1 => reset memo chords colors

        CancelTuningCrossIsVisible = false;
        if (memoModeCreaOrIdOrGamme == "Crea")
        {
            HideGridTonics();
            HideGridChordsColor();
        }
        else if (memoModeCreaOrIdOrGamme == "Gamme")
        {
            HideGridTonics();
            HideGridGammeNotes();
        }


        BtSaveTuningIsVisible = BtTuningPresetsIsVisible = BtCapoIsVisible = AlertSlideUnderCapoIsVisible 
            = BtInvertIsVisible = BtRefreshIsVisible = BtShareIsVisible = BtVoirIsVisible = false;       

        // The scroll is capped at scrollMax − 1 so that it never reaches the bottom.
        if (newScroll >= scrollMax) // ne pas descsendre
        {
            newScroll = scrollMax - 1;
        }

        await scrollViewManche.ScrollToAsync(0, newScroll, false);

        // Scrolling is turned off while the button is held and turned back on in
        // ReleaseDisplayChordAsyncCmd.
        scrollViewManche.IsEnabled = false;

        if (memoModeCreaOrIdOrGamme == "Crea" 
            && memoVisibleNoteNums.Count != 0)
        {
            foreach (Tuple<int, string, string> tuple in memoVisibleNoteNums)
            {
                // In Crea mode, notes whose selected path is missing or hidden are hidden while
                // the chord is shown. The release shows them again by the same test.
                if (GetSelectedPath(tuple.Item1) == null
                    || !GetSelectedPath(tuple.Item1).IsVisible)
                {
                    gridNote[tuple.Item1].IsVisible = false;
                }
            }
        }

        // The 900 ms delay holds the command open after the display is set up.
        await Task.Delay(900);
    }

    private async Task ReleaseDisplayChordAsyncCmd()
    {
        ColonneDroiteQCG_Opacity = 1;
        LabelBigNumFretIsVisible = false;
        dontScrollChordColors = true;

        BlockedHdeMancheTranslationY = 0;

        scrollViewManche.IsEnabled = true;
        // The neck returns to the position saved when the button was pressed.
        await scrollViewManche.ScrollToAsync(0, MemoNeckScrollBeforeDisplay, false);

        pressDuration = DateTime.Now - buttonPressTime;


        // The long-press hint is shown for presses under 300 ms, unless DontDisplayAlertLongPress
        // is set.
        if (DisplayLongPressAlertOrNot() && !DontDisplayAlertLongPress)
        {
            await Transvers.Toast(LangResource.AlertLongPress
                    , 2,
                    App.static3XLsize, Color.FromArgb("#ADFF2F"));
        }

        if (App.OpenMainPageFromOnBoarding.Contains("Create"))
        {
            BtVoirIsVisible = true;

            OnBoardingCreateTextIsVisible01 = OnBoardingCreateTextIsVisible02 = OnBoardingCreateTextIsVisible03 = false;
            OnBoardingCreateTextIsVisible04 = true;
            OnboardingCachePlusBtIsVisible = false;
            BtSaveIsVisible = true;

            if (!OnBoardingCreateTextIsVisible05)
            {
                MakeOnBoardingBandeauBlink();
            }
        }
        else // normal
        {
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                BtShareIsVisible = BtInvertIsVisible = BtVoirIsVisible = BtRefreshIsVisible = false;
            }
            else
            {
                // cas ou wantedNotes a été remis à zéro mais bt refresh affichable
                if (wantedNotes.Count != 0 && !App.onVerifyQuizz)
                {
                    BtRefreshIsVisible = true;
                }

                BtInvertIsVisible = BtShareIsVisible = BtVoirIsVisible = true;
            }

        }


        // Save tuning is offered only when this tuning is not already stored.
        BtSaveTuningIsVisible = !Transvers.TuningAlreadyThere(tuning);
        BtTuningPresetsIsVisible = true;
        CancelTuningCrossIsVisible = true;

        InfosFingeringIsVisible = false;

        BtCapoIsVisible = true;


        //cas de quand on a enlevé une note quand on appuyait sur l'affichage de l'accord, elle passait en parenthese mais sans frame dans la queue
        //et quand on l'enlève de l'affichage pour l'accord choisi, elle est du coup affiché en entier en dehors de la queue 
        if (memoModeCreaOrIdOrGamme == "Crea")
        {
            foreach (Tuple<int, string, string> tuple in memoVisibleNoteNums)
            {
                if (GetSelectedPath(tuple.Item1) == null
                    || !GetSelectedPath(tuple.Item1).IsVisible)
                {
                    gridNote[tuple.Item1].IsVisible = true;
                }
            }
        }

        // Quizz and express search come first and show the chord colours whatever the mode is.
        if (OnQuizz ||App.ExpressOrNotExpressSearch == "ExpressSearch")
        {
            ShowGridTonics();
            ShowGridChordsColor();
        }
        else if (memoModeCreaOrIdOrGamme == "Crea")
        {
            ShowGridTonics();
            ShowGridChordsColor();
        }
        else if (memoModeCreaOrIdOrGamme == "Gamme")
        {
            ShowGridTonics();
            ShowGridGammeNotes();
        }


    }


    private void ChangeTuneButtonColor(int num, Note NewNote)
    {
        Color col;

        // num is the button's position in the view, not the string number; with a left-handed
        // layout the two differ.
        string noteStrToDisplay = Transvers.ConvertNoteToDieseStrNote(NewNote);

        // num is not necessarily the corde number, in case of leftHanded, the view elements are in mirror, I need to divert notes path items according to that

        // set button note name to display
        RefreshTuneButtonTextPath(num, TransversNotePath.GetPathStrFromNoteStr(noteStrToDisplay));

        // set button color
        col = Transvers.ConvertNoteToColor(NewNote);

        // if white we set the surrounding colors instead
        if (col == Colors.White)
        {
            switch (NewNote)
            {
                case Note.Bb:
                    RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.A));
                    RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.B));
                    break;
                case Note.Cd:
                    RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.C));
                    RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.D));
                    break;
                case Note.Eb:
                    RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.D));
                    RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.E));
                    break;
                case Note.Fd:
                    RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.F));
                    RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.G));
                    break;
                case Note.Gd:
                    RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.G));
                    RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.A));
                    break;
                default:
                    break;
            }
        }
        else
        {
            RefreshTuneDownButtonColor(num, col);
            RefreshTuneUpButtonColor(num, col);
        }
    }

    /// <summary>
    /// Returns false, after showing a toast, when the step would reach the limit value given for
    /// that string. The tuning is then left unchanged.
    /// </summary>
    private bool ChangeTuneButtonTextAndColor(int NumStr, string UpOrDown)
    {
        // The view index is kept so that the button colour goes to the button that was pressed.
        int demEss = NumStr;

        if (App.leftOrRightHanded == "LeftHanded")
        {
            // With a left-handed layout, the strings are mirrored: 1↔6, 2↔5, 3↔4.
            NumStr = 7 - NumStr;
        }

        // A NumStr outside 1–6 leaves memo at A2 and still recolours the button.
        NoteAndOct memo = NoteAndOct.A2;
        int addOrSubstract;
        if (UpOrDown == "Up") addOrSubstract = 1;
        else addOrSubstract = -1;

        switch (NumStr)
        {
            case 1:
                // Adding ±1 moves the NoteAndOct enum value by one step. Each string is blocked
                // when it reaches its own pair of limit values.
                memo = tuning.Corde01 + addOrSubstract;

                if (memo == NoteAndOct.Gd1
                    || memo == NoteAndOct.C3)
                {
                    Transvers.Toast(LangResource.CantGoFurther
                        , 3,
                        App.static3XLsize, Color.FromArgb("#ADFF2F"));

                    return false;
                }

                tuning.Corde01 = memo;
                break;
            case 2:
                memo = tuning.Corde02 + addOrSubstract;

                if (memo == NoteAndOct.Cd2 
                    || memo == NoteAndOct.F3)
                {
                    Transvers.Toast(LangResource.CantGoFurther
                        , 3,
                        App.static3XLsize, Color.FromArgb("#ADFF2F"));

                    return false;
                }

                tuning.Corde02 = memo;
                break;
            case 3:
                memo = tuning.Corde03 + addOrSubstract;

                if (memo == NoteAndOct.Fd2 
                    || memo == NoteAndOct.Bb3)
                {
                    Transvers.Toast(LangResource.CantGoFurther
                        , 3,
                        App.static3XLsize, Color.FromArgb("#ADFF2F"));

                    return false;
                }

                tuning.Corde03 = memo;
                break;
            case 4:
                memo = tuning.Corde04 + addOrSubstract;

                if (memo == NoteAndOct.B2 
                    || memo == NoteAndOct.Eb4)
                {
                    Transvers.Toast(LangResource.CantGoFurther
                        , 3,
                        App.static3XLsize, Color.FromArgb("#ADFF2F"));

                    return false;
                }

                tuning.Corde04 = memo;
                break;
            case 5:
                memo = tuning.Corde05 + addOrSubstract;

                if (memo == NoteAndOct.Eb3 
                    || memo == NoteAndOct.G4)
                {
                    Transvers.Toast(LangResource.CantGoFurther
                        , 3,
                        App.static3XLsize, Color.FromArgb("#ADFF2F"));

                    return false;
                }

                tuning.Corde05 = memo;
                break;
            case 6:
                memo = tuning.Corde06 + addOrSubstract;

                if (memo == NoteAndOct.Gd3 
                    || memo == NoteAndOct.C5)
                {
                    Transvers.Toast(LangResource.CantGoFurther
                        , 3,
                        App.static3XLsize, Color.FromArgb("#ADFF2F"));

                    return false;
                }

                tuning.Corde06 = memo;
                break;

            default: break;
        }

        var newNote = Transvers.ConvertNoteAndOctToNote(memo, NumStr);

        ChangeTuneButtonColor(demEss, newNote);

        return true;
    }

    /* Utils */
    private void DressOneGammeNoteAndSetMemoGamme(int numNote, int sign, int sortedArrayIndex, bool selectOrNot)
    {
        // A selected scale note is drawn at full opacity and recorded in both collections. An
        // unselected one is drawn at half opacity and recorded only in the unselected set.
        double op = selectOrNot ? 1 : 0.5;
        DressOneGammeNote(numNote, sign, op);
        if (selectOrNot)
        {
            SelectOneGammeNote(numNote);

            currentGammeAllSelectedNumNotes.Add(numNote);
            sortedArrayOfGammeNotesOnTheNeck[sortedArrayIndex].Add(numNote);
        }
        else currentGammeAllUnSelectedNumNotes.Add(numNote);
    }
}
