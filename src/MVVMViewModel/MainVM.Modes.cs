/*
 * Switches the main page between its working modes, held as strings in memoModeCreaOrIdOrGamme
 * ("Id", "Crea", "Gamme", "ExpressSearch") and in the App flags ExpressOrNotExpressSearch and
 * ExpressCreaOrNotExpressCrea, and rebuilds the visible state of buttons, grids and neck for each.
 * Entering scale mode stores the previous mode and chord in memoStateBeforeGammeInterlude, and
 * quitting it reads that tuple back to restart express search, Crea or Id mode. Most commands run
 * between RunActInd and StopActInd. It also clears the quiz, toggles note or interval labels on
 * the neck, maps swipe gestures to mode changes, inverts chords or scales, and maps an interval
 * signature plus chord name to the symbol image drawn on a note.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Maui.AppStoreInfo;
using DorveMex.MVVMView;
using DorveMex.MVVMModel;
using DorveMex.Resources.Lang;
using Plugin.Maui.Audio;
using CommunityToolkit.Maui.Views;
using Application = Microsoft.Maui.Controls.Application;
using Grid = Microsoft.Maui.Controls.Grid;
using Path = Microsoft.Maui.Controls.Shapes.Path;
using Image = Microsoft.Maui.Controls.Image;
using Geometry = Microsoft.Maui.Controls.Shapes.Geometry;



namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {

        /// <summary>
        /// Puts the quiz UI back to its start state: the 12 tonic and 10 chord-colour buttons get
        /// full opacity and are then hidden, lit buttons go dark, both guesses and grids are reset,
        /// and TheQuizzChord becomes a new empty Chord.
        /// </summary>
        private void ClearQuizz()
        {
            for (int i = 0; i < 12; i++)
            {
                RefreshBtTonicQuizzOpacity(i, 1);
            }

            for (int i = 0; i < 10; i++)
            {
                // Chord-colour buttons are reached through allQuizzChordColorBtNum, which maps the
                // quiz slot 0..9 to the real button number.
                RefreshBtChordColorQuizzOpacity(allQuizzChordColorBtNum[i], 1);
            }
            for (int i = 0; i < 12; i++)
            {
                RefreshBtTonicIsVisible(i, false);
            }
            for (int i = 0; i < 10; i++)
            {
                RefreshBtChordColorIsVisible(allQuizzChordColorBtNum[i], false);
            }
            // Not awaited, so the scroll to the top animates while the rest of the reset runs.
            scrollViewQuizz.ScrollToAsync(0, 0, true);
            GetAllTonicButtonsOff();
            LightOffAllChordColorBt();
            QuizzTonicGuess = "";
            QuizzChordColorGuess = " ";
            GridTonicsViewIsVisible = false;
            GridChordsColorViewIsVisible = false;
            TheQuizzChord = new Chord();
        }



        /// <summary>
        /// Shows or hides every button number listed in App.unUsualChordcolorsList; express search
        /// hides them and going back to the main page shows them again.
        /// </summary>
        public void UnUsualChordColorsButtonsVisible(bool wish)
        {
            foreach (var toggleNum in App.unUsualChordcolorsList)
            {
                RefreshBtChordColorIsVisible(toggleNum, wish);
            }
        }




        /// <summary>
        /// Leaves express search: clears the express flags and the chord picture, saves the express
        /// preferences, restarts Id or Crea mode from memoModeCreaOrIdOrGamme, then sets the
        /// main-page buttons and neck colour.
        /// </summary>
        private async Task BackToMainPageCmd()
        {
           await RunActInd();

            lastRecenteredChordId = "";
            BtNextPreviousIsVisible = false;
            LabelNextPreviousIsVisible = false;
            ToastExpressModeIsVisible = false;
            ChordPicIsVisible = false;
            ImageLoadingIndicatorIsVisible = false;
            cancelPicOverOpacityAnimation = true;
            // Both App flags go back to their "Not…" values; the refresh-button test further down
            // depends on ExpressOrNotExpressSearch being "NotExpressSearch".
            App.ExpressOrNotExpressSearch = "NotExpressSearch";
            App.ExpressCreaOrNotExpressCrea = "NotExpressCrea";

            // Only when chord pictures are shown: the fade on PicOver is stopped, a 100 ms pause
            // follows, then all three pictures get full opacity and their sources are emptied.
            if (DisplayPicBool)
            {
                PicOver.AbortAnimation("FadeTo");  // Abort running animation
                await Task.Delay(100);
                PicOver.Opacity = PicUnder.Opacity = PicXXX.Opacity = 1;
                ChordPicSource = ChordPicXXXSource = "";
            }

            // A failure while saving the preference is swallowed so the return to the main page
            // still completes.
            try
            {
                Transvers.SaveUserPrefExpressSearchInDevice();
            }
            catch
            { }

            // Same as above: an exception while re-showing the unusual chord-colour buttons does
            // not stop the mode change.
            try
            {
                UnUsualChordColorsButtonsVisible(true);
            }
            catch
            { }



            // "Id", "Gamme" and "ExpressSearch" all return to Id mode; any other value, such as
            // "Crea", restarts Crea mode. When coming from express search the value is
            // "ExpressSearch", so the user lands in Id mode.
            if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "Gamme" || memoModeCreaOrIdOrGamme == "ExpressSearch")
            {
                await StartIdMode();
            }
            else
            {
                await StartCreaMode();
            }

            // Tested after the mode restart, so it sees whatever value the restart left; the toast
            // lasts 5000 ms.
            if (memoModeCreaOrIdOrGamme == "Id")
            {
                GetDisplayToastMainPage(5000);
            }
            await Task.Delay(100);

            if (memoModeCreaOrIdOrGamme != "Gamme")
            {
                BtCapoIsVisible = true;
            }


            BtBackToMainPageIsVisible = false;
            GridQuizCreaGammeBtIsVisible = false;
            BaseGroupeMainVisibleOrNotIsVisible = false;
            NeckColor = (Color)App.currentApp.Resources["CreaIdMancheColor"];

            // NumFretScrollIsVisible is set false here, so that part of the refresh-button test
            // below always holds.
            NumFretScrollIsVisible = false;
            NavToChordExpress_IsVisible = true;

           

            // BtRefreshIsVisible is only ever set true in this method; when the test fails it
            // keeps its earlier value, and the three buttons below copy it.
            if (wantedNotes.Count != 0 && App.onVerifyQuizz == false && NumFretScrollIsVisible == false && App.ExpressOrNotExpressSearch == "NotExpressSearch")
            {
                BtRefreshIsVisible = true;
            }

            BtVoirIsVisible = BtRefreshIsVisible;
            BtInvertIsVisible = BtRefreshIsVisible;
            BtShareIsVisible = BtRefreshIsVisible;
            BtNextPreviousIsVisible = false;
            LabelNextPreviousIsVisible = false;

             await StopActInd();
        }

        /// <summary>
        /// Enters express search mode: switches the UI with StartInExpressSearch, opens the chord
        /// on the neck (or a basic chord) in express form, forces standard tuning and no capo, and
        /// saves the express preference.
        /// </summary>
        public async Task ExpressSearchAsyncCmd()
        {
            await RunActInd();
            // Coming from scale mode, the remembered visible chord is dropped; the scale-quit path
            // in ModeGammeStartOrQuitAsyncCmd also clears it before calling here.
            if (memoModeCreaOrIdOrGamme == "Gamme")
            {
                memoVisibleChord = null;
            }
            ChordPicIsVisible = true;

            BlockedHdeMancheTranslationY = 0;
            RefreshLabelVeryBigNumFretIsVisible(capo, false);

            BtCapoIsVisible = false;
            StartInExpressSearch();
            GetDisplayToastExpressMode();
            memoModeCreaOrIdOrGamme = "ExpressSearch";

            // When the main page was opened from onboarding with "Scroll" in
            // App.OpenMainPageFromOnBoarding, no chord is read or opened and the preference is not
            // saved.
            if (!App.OpenMainPageFromOnBoarding.Contains("Scroll"))
            {
                // On return from a scale interlude that began in express search, the chord
                // remembered before the scale is used, because the neck then holds scale notes
                // rather than that chord.
                if (memoStateBeforeGammeInterlude != null && memoStateBeforeGammeInterlude.Item1 == "ExpressSearch")
                {
                    CurrentChord = memoStateBeforeGammeInterlude.Item2;
                }
                else
                {
                    CurrentChord = ReadTheChordOnTheFretBoard(false);
                }
                byPassChordFromScroll = true;

                // With no chord found, the neck is refreshed and the first basic chord, indices
                // {0, 0}, is opened.
                if (CurrentChord == null)
                {
                    await RefreshButtonAsyncCmd();
                    await OpenFirstBasicChordAsync(new[] { 0, 0 });
                }
                else
                {
                    // IndexIfIsBasicChord gives an index array whose third element is -1 for a
                    // chord that is not basic; the whole array is passed on to
                    // OpenBasicChordAsync.
                    int[] intTabBasicChordColor = Transvers.IndexIfIsBasicChord(CurrentChord);

                    if (intTabBasicChordColor[2] != -1) // basic chord
                    {
                        SetSelectedBasicChord_ColorIndex();
                        // The two bypass flags are raised only for the duration of
                        // OpenBasicChordAsync and lowered right after it returns.
                        App.byPassAvoidDoublon = true;
                        byPassRefreshButton = true;
                        await OpenBasicChordAsync(intTabBasicChordColor);
                        byPassRefreshButton = false;
                        App.byPassAvoidDoublon = false;
                    }
                    else // not a basic chord
                    {
                        // A chord that is not basic is not kept: the neck is refreshed and the
                        // first basic chord is opened in its place.
                        await RefreshButtonAsyncCmd();
                        await OpenFirstBasicChordAsync(new[] { 0, 0 });
                    }
                }
                Transvers.SaveUserPrefExpressSearchInDevice();
            }

            DisableBtChordColorNotBasicInExpressSearch();

            // Express search works in standard tuning, so any other tuning is reset before the
            // capo is cleared.
            if (!tuning.IsStandard())
            {
                await BackToStandardTuningAsyncCmd();
            }
            capo = 0;
            BlockedHdeMancheTranslationY = 0;
            if (capo != 0)
            {
                RefreshCapoIsVisible(capo, false);
            }
            ClearCapo();
            BtRefreshIsVisible = false;
            // The next/previous controls appear only when a tonic is displayed.
            BtNextPreviousIsVisible = LabelNextPreviousIsVisible = DisplayTonic != "";

            await StopActInd();
        }

        /// <summary>
        /// Derives the basic-chord selection from the UI: the tonic is rewritten in sharp notation
        /// and converted to a button number, and the colour index comes from the lit chord-colour
        /// buttons. No lit button gives 0; one lit button at index 3 gives
        /// ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(-1, 3); two give the pair. Three
        /// or more leave the index unchanged.
        /// </summary>
        public void SetSelectedBasicChord_ColorIndex()
        {
            selectedBasicChord_TonicIndex = Transvers.ConvertTonicStrToNumBt(Transvers.ConvertNoteToDieseStrNote(MainPage.Tonic));

            var lstOfIndex = ListOfIndexOfBtsChordColorOn();

            switch (lstOfIndex.Count)
            {
                case 0:
                    selectedBasicChord_ColorIndex = 0;
                    break;

                case 1:
                    {
                        selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(-1, lstOfIndex[0]);
                        break;
                    }
                case 2:
                    {
                        selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(lstOfIndex[0], lstOfIndex[1]);
                        break;
                    }
            }
        }

        /// <summary>
        /// Switches the UI into express search: reads the neck, picks the basic-chord index, shows
        /// the back button and both selection grids, sets the express neck colour and flags, and
        /// hides the unusual chord colours.
        /// </summary>
        public void StartInExpressSearch()
        {
            BtCapoIsVisible = false;
            LabelBigNumFretIsVisible = true;
            CurrentChord = ReadTheChordOnTheFretBoard(false);

            // A missing chord, or one whose colour is not among BasicChords.allBasicChordColors,
            // selects basic chord 0; otherwise the index of the current basic chord is used.
            if (CurrentChord == null || !BasicChords.allBasicChordColors.Contains(CurrentChord.ChordColor))
            {
                SelectedBasicChordNum = 0;
            }
            else
            {
                selectedBasicChordIndex = GetCurrentBasicChordIndexAndChord().Key;
            }

            BtBackToMainPageIsVisible = true;
            // From the onboarding "Scroll" entry the quiz/Crea/scale button grid stays hidden.
            if (App.OpenMainPageFromOnBoarding.Contains("Scroll"))
            {
               GridQuizCreaGammeBtIsVisible = false;
            }
            else
            {
                GridQuizCreaGammeBtIsVisible = true;
            }

            BaseGroupeMainVisibleOrNotIsVisible = DisplayTonic != "" ? true : false;
            NeckColor = (Color)App.currentApp.Resources["ExpressMancheColor"];
            App.ExpressOrNotExpressSearch = "ExpressSearch";
            memoModeCreaOrIdOrGamme = "ExpressSearch";

            NavToChordExpress_IsVisible = false;
            ShowGridChordsColor();
            ShowGridTonics();


            // Hidden here and shown again by BackToMainPageCmd, so express search offers only the
            // usual colours.
            UnUsualChordColorsButtonsVisible(false);

            ChordColorScrollHeight = MainPage.staticChordColorScrollHeight;
        }


        /// <summary>
        /// Toggles the scale ("Gamme") mode. On entry the current mode and chord are remembered so
        /// leaving the scale can restore them; with no chord on the neck only the mode is remembered.
        /// </summary>
        private async Task ModeGammeStartOrQuitAsyncCmd()
        {

            await RunActInd();
            // Entering scale mode: toasts are hidden and the current mode plus the chord read from
            // the neck are remembered before the scale starts.
            if (memoModeCreaOrIdOrGamme != "Gamme")
            {
                ToastExpressModeIsVisible = false;
                ToastMainPageIsVisible = false;
                ToastNumberOfChordNamesIsVisible = false;

                CurrentChord = ReadTheChordOnTheFretBoard(false);

                if (CurrentChord != null)
                {
                    memoStateBeforeGammeInterlude = new (memoModeCreaOrIdOrGamme, CurrentChord);
                }
                else
                {
                    memoStateBeforeGammeInterlude = new (memoModeCreaOrIdOrGamme, null);
                }

                await StartGammeModeAsync();
            }
            else
            {

                // Quitting scale mode: the neck is refreshed and the scale grids hidden first,
                // then the remembered state decides the restart in this order: express search,
                // nothing remembered (Id mode plus GammeRefresh), Crea, and otherwise Id with the
                // remembered chord reopened.
                await RefreshButtonAsyncCmd();

                GridGammeMatchIsVisible = false;
                GridGammeNameIsVisible = false;

                GridGammeViewIsVisible = false;
                GridOpenGammeIsVisible = false;

                App.LoadUserPrefExpressSearch();

                // revient de l'état de t'avant l'intermékjde gamme
                if (memoStateBeforeGammeInterlude != null && memoStateBeforeGammeInterlude.Item1 == "ExpressSearch")
                {
                    memoVisibleChord = null;
                    await ExpressSearchAsyncCmd();
                }
                else if (memoStateBeforeGammeInterlude == null || memoStateBeforeGammeInterlude.Item2 == null || memoStateBeforeGammeInterlude.Item1 == null) // rien avant la gamme
                {
                    memoVisibleChord = null;
                    await StartIdMode();
                    await GammeRefresh();
                }
                else if (memoStateBeforeGammeInterlude.Item1 == "Crea")
                {
                    memoVisibleChord = null;
                    // In ModeCreaStartOrQuitAsyncCmd the start branch is taken while
                    // memoModeCreaOrIdOrGamme is not "Crea", and its "Gamme" case reopens the
                    // remembered chord.
                    await ModeCreaStartOrQuitAsyncCmd("StartOrQuit");
                }
                else
                {
                    // Id restore: the mode is set explicitly before the remembered chord is
                    // reopened, then the Id-mode neck colour, capo button and scale-grab colour
                    // are restored.
                    memoModeCreaOrIdOrGamme = "Id";
                    GrabWidth = App.static8XLsize;
                    memoVisibleChord = null;
                    await OpenChordAsync(memoStateBeforeGammeInterlude.Item2);

                    NeckColor = (Color)App.currentApp.Resources["CreaIdMancheColor"];
                    HideGridTonics();
                    BtCapoIsVisible = true;
                    LabelBigNumFretIsVisible = false;
                    CrossCloseGammeIsVisible = false;
                    GrabGAMMEcolor = Colors.Aqua;
                }
            }
            await StopActInd();
        }



        /// <summary>
        /// Toggles Crea mode. The start branch runs when the mode is not "Crea", when the
        /// back-to-main button is shown, or when "Start" is passed; otherwise Crea is left for Id
        /// mode. Afterwards, in Id or express search, a single selected note whose value is not 0
        /// triggers a refresh of the neck.
        /// </summary>
        private async Task ModeCreaStartOrQuitAsyncCmd(string startOrQuit)
        {

            await RunActInd();
            if (memoModeCreaOrIdOrGamme != "Crea" || BtBackToMainPageIsVisible || startOrQuit =="Start")
            {
                if (memoModeCreaOrIdOrGamme == "Gamme")
                {
                    // dontScrollChordColors stays true while the remembered chord is reopened and
                    // Crea starts, and is lowered after StartCreaMode.
                    dontScrollChordColors = true;

                    if (memoStateBeforeGammeInterlude == null || memoStateBeforeGammeInterlude.Item2 == null || memoStateBeforeGammeInterlude.Item1 == null)
                    {
                        await GammeRefresh();
                    }
                    else
                    {
                        memoVisibleChord = null;
                        await OpenChordAsync(memoStateBeforeGammeInterlude.Item2);
                        CrossCloseGammeIsVisible = false;
                        GrabGAMMEcolor = Colors.Aqua;
                    }
                }
                else if (CurrentChord != null && CurrentChord.Id != "" && memoVisibleChord != null && memoVisibleChord.Id != CurrentChord.Id)
                {
                    await OpenChordAsync(CurrentChord);
                }
                await StartCreaMode();
                dontScrollChordColors = false;
            }
            else
            {
                await StartIdMode();
                // The wanted signature is rebuilt from the values of the selected notes; the
                // sorted set drops duplicate values, so two selected notes with the same value
                // count once.
                wantedChordSignature = new SortedSet<int>(SelectedNotes.Values);

                if (SelectedNotes.Count == 0)
                {
                    LightOffTonicBt();
                }

                // Neck positions run from 0 to 95; every unselected position loses its mark so
                // only the chosen notes stay on the neck.
                for (int i = 0; i <= 95; i++)
                {
                    if (!SelectedNotes.ContainsKey(i))
                    {
                        UnDressOneNote(i);
                    }
                }


                // With fewer than two notes there is nothing to invert; with none, the tonic text
                // is also cleared.
                if (SelectedNotes.Count < 2)
                {
                    if (SelectedNotes.Count == 0)
                    {
                        DisplayTonic = "";
                    }
                    BtInvertIsVisible = false;
                }
            }

            if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
            {
                if (SelectedNotes.Count == 1 && SelectedNotes.Values[0] != 0)
                {
                    await RefreshButtonAsyncCmd();
                }
            }
            await StopActInd();
        }

        // Quand on arrive en mode ExpressCrea ou quand on en seort
        // Update interface : SUR LA MANCHE  => ExpressCrea ou non
        private async Task DressOrRemoveUnSelectedCauseCreaOrNot()
        {

            await RunActInd();
            string noteAndOctStr;
            Chord.Note wantedNote;

            Tuple<Geometry, string, string> tupleGeomNameCorresSign;
            Geometry symbol;
            string symbolStr;
            string intervalStr;
            string testChordColor;
            string tempChordColor;
            // The chord name for the whole wanted signature is computed once and used for every
            // unselected position below.
            tempChordColor= Transvers.SignatureToChordsName(wantedChordSignature);
            // For each wanted signature the target note is found from the tonic, then all 96
            // positions are scanned and compared by note name without octave, so every octave of
            // that note on the neck is matched.
            foreach (int wantedSign in wantedChordSignature)
            {
                wantedNote = Transvers.SignatureToNote(MainPage.Tonic, wantedSign);

                for (int numNote = 0; numNote <= 95; numNote++)
                {
                    noteAndOctStr = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(numNote, tuning));

                    if (noteAndOctStr == wantedNote.ToString())
                    {
                        // Selected positions are labelled with the chord colour on display; other
                        // positions use the name of the wanted signature.
                        if (SelectedNotes.Keys.Contains(numNote))
                            testChordColor = DisplayChordColor;
                        else
                            testChordColor = tempChordColor;
                        tupleGeomNameCorresSign = SignNoteAndChordColorToGeomNoteAndTagNote(wantedSign, testChordColor);
                        symbol = tupleGeomNameCorresSign.Item1;
                        symbolStr = tupleGeomNameCorresSign.Item2;
                        intervalStr = tupleGeomNameCorresSign.Item3;

                        // In Crea mode outside express search, or with ExpressCrea on, unselected
                        // matching positions are dressed with the symbol; otherwise they are
                        // undressed. Selected positions are never changed here.
                        if ((App.ExpressOrNotExpressSearch != "ExpressSearch" && memoModeCreaOrIdOrGamme == "Crea")
                            || App.ExpressCreaOrNotExpressCrea == "ExpressCrea")
                        {
                            if (!SelectedNotes.Keys.Contains(numNote))

                                DressOneNote(numNote, symbol, symbolStr, intervalStr, noteAndOctStr, 1);
                        }
                        else if (!SelectedNotes.Keys.Contains(numNote))
                        {
                            UnDressOneNote(numNote);
                        }
                    }
                }
            }

            await StopActInd();
        }

        #region NOTES OU INTERVALLES

        /// <summary>
        /// Swaps between note names and intervals on the neck, swaps the two label colours, saves
        /// the choice, redraws the labels, and shows a 5000 ms toast once the activity indicator
        /// has stopped.
        /// </summary>
        private async Task NotesOrIntervalsModeCmd()
        {

            await RunActInd();
            if (App.notesOrIntervalsMode == "NotesMode")
            {
                App.notesOrIntervalsMode = "IntervalsMode";
                Ncolor = Colors.Aqua;
                Icolor = Colors.White;
            }
            else
            {
                App.notesOrIntervalsMode = "NotesMode";
                Ncolor = Colors.White;
                Icolor = Colors.Aqua;
            }

            Transvers.SaveUserPrefNotesOrIntervalsModeInDevice();
            SwitchNotesAndIntervals();
            await StopActInd();
            GetDisplayToastNImode(5000, App.notesOrIntervalsMode);
        }

        /// <summary>
        /// Redraws the label of each visible note from memoVisibleNoteNums, whose items hold the
        /// neck position, the note string and the interval string.
        /// </summary>
        private void SwitchNotesAndIntervals()
        {

            foreach (var noteElement in memoVisibleNoteNums)
            {
                int fretNum = Transvers.ConvertNumToFret(noteElement.Item1);

                Path path = new();
                path.Style = (Style)App.currentApp.Resources["DressNote"];
                // The "NomNote" tag lets the next switch find this label in the cell and replace
                // it.
                path.AutomationId = "NomNote";

                if (App.notesOrIntervalsMode == "NotesMode")
                {
                    path.Data = TransversNotePath.GetPathStrFromNoteStr(noteElement.Item2);
                }
                else
                {
                    path.Data = TransversNotePath.GetPathStrFromIntervalStr(noteElement.Item3);
                }

                // Frets up to 13 use the common note width; higher frets use the per-fret height,
                // e.g. fret 15 uses App.staticHeigthFrets[15].
                if (fretNum <= 13)
                {
                    path.HeightRequest = path.WidthRequest = App.staticNotesWidth;
                }
                else
                {
                    path.HeightRequest = path.WidthRequest = App.staticHeigthFrets[fretNum];
                }

                Path pathNoteToRemove = gridNote[noteElement.Item1].Children.OfType<Path>().FirstOrDefault(p => p.AutomationId == "NomNote");
                // A cell is updated only if it already has a "NomNote" label; cells without one
                // get none.
                if (pathNoteToRemove != null)
                {
                    gridNote[noteElement.Item1].Children.Remove(pathNoteToRemove);  // Supprime ancien
                    gridNote[noteElement.Item1].Children.Add(path);  // Ajoute nouveau
                }
            }

        }

        #endregion NOTES OU INTERVALLES

        #region SWIPEVIEW GESTURES

        /// <summary>
        /// A right swipe does the same as a left swipe.
        /// </summary>
        private async Task ModeSwipeViewRIGHTAsyncCmd()
        {
            await ModeSwipeViewLEFTAsyncCmd();
        }

        /// <summary>
        /// In express search a swipe toggles ExpressCrea and redresses the neck; otherwise it
        /// switches "Id" to Crea and any other mode to Id, with the same note clean-up and refresh
        /// rule as leaving Crea in ModeCreaStartOrQuitAsyncCmd.
        /// </summary>
        private async Task ModeSwipeViewLEFTAsyncCmd()
        {
            await RunActInd();
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                App.ExpressCreaOrNotExpressCrea = App.ExpressCreaOrNotExpressCrea == "ExpressCrea" ? "NotExpressCrea" : "ExpressCrea";
                await DressOrRemoveUnSelectedCauseCreaOrNot();
            }
            else
            {
                if (memoModeCreaOrIdOrGamme == "Id")
                {
                    await StartCreaMode();
                    // After entering Crea with notes already selected, they are shown again and
                    // the tonic button is lit.
                    if (SelectedNotes.Count != 0)
                    {
                        DisplayNotes();
                        LightOnTonicBt();
                    }
                }
                else
                {
                    await StartIdMode();
                    wantedChordSignature = new SortedSet<int>(SelectedNotes.Values);

                    if (SelectedNotes.Count == 0)
                    {
                        LightOffTonicBt();
                    }

                    for (int i = 0; i <= 95; i++)
                    {
                        if (!SelectedNotes.ContainsKey(i))
                        {
                            UnDressOneNote(i);
                        }
                    }


                    if (SelectedNotes.Count < 2)
                    {
                        if (SelectedNotes.Count == 0)
                        {
                            DisplayTonic = "";
                        }
                        BtInvertIsVisible = false;
                    }
                }

                if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
                {
                    if (SelectedNotes.Count == 1 && SelectedNotes.Values[0] != 0)
                    {
                        await RefreshButtonAsyncCmd();
                    }
                }
            }
            await StopActInd();
        }
        #endregion SWIPEVIEW GESTURES

        /// <summary>
        /// Moves to the next inversion: Transvers.NextRenversement returns the new tonic as Key and
        /// the new signature as Value. Fewer than two wanted signatures return before the activity
        /// indicator starts.
        /// </summary>
        private async Task InvertAsyncCmd()  // #INV
        {
            if (wantedChordSignature.Count < 2)
            {
                return;
            }
            await RunActInd();

            byPassGetDisplayInv = true;
            // The chord text background is dimmed to 0.7 and brought back to 1 by
            // GetBackDisplayChordTextBckGrdOpacity after one second.
            DisplayChordTextBckGrdOpacity = 0.7;
            KeyValuePair<Chord.Note, SortedSet<int>> kvpNextRenv;
            // Id mode inverts selectedChordSignature; every other mode inverts
            // wantedChordSignature.
            if (memoModeCreaOrIdOrGamme == "Id")
            {
                kvpNextRenv = Transvers.NextRenversement(MainPage.Tonic, selectedChordSignature);
            }
            else if (memoModeCreaOrIdOrGamme == "Crea")
            {
                kvpNextRenv = Transvers.NextRenversement(MainPage.Tonic, wantedChordSignature);
            }
            else
            {
                kvpNextRenv = Transvers.NextRenversement(MainPage.Tonic, wantedChordSignature);
            }




            LightOffTonicBt();

            // In Crea, when the wanted signature differs from the selected one, only the wanted
            // chord is inverted and all chord-colour buttons are reset to aqua text on black.
            if ((memoModeCreaOrIdOrGamme == "Crea" & !Transvers.SameSortedSetOfInt(wantedChordSignature, selectedChordSignature)))
            {
                MainPage.Tonic = kvpNextRenv.Key;
                wantedChordSignature = kvpNextRenv.Value;
                wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);

                DisplayNotes();
                RefreshDisplayChord();

                AllButtonsChordColorTextInAqua();
                AllButtonsChordColorBackgroundInBlack();

            }
            else
            {
                // Scale mode rotates the scale instead: the cache grid covers the scale name while
                // the neck is refreshed and the notes redrawn, and the method stops the indicator
                // itself and returns before the chord steps below.
                if (memoModeCreaOrIdOrGamme == "Gamme")
                {
                    GridCACHEGammeNameIsVisible = true;
                    await RefreshButtonAsyncCmd();
                    MainPage.Tonic = kvpNextRenv.Key;
                    currentGammeSign = kvpNextRenv.Value;
                    await DisplayGammeNotes();
                    GridCACHEGammeNameIsVisible = false;
                    await StopActInd();
                    return;
                }

                MainPage.Tonic = kvpNextRenv.Key;
                wantedChordSignature = kvpNextRenv.Value;
                wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);

                DisplayNotes();
                RefreshDisplayChord();

                RefreshButtonsChordColor();
            }

            RefreshTextChordColorOnGuitNotesFromSelected();

            // In express search with at least two signatures, the chord now on the neck is opened
            // in express form and the refresh button is hidden.
            if (App.ExpressOrNotExpressSearch == "ExpressSearch" && wantedChordSignature.Count > 1)
            {
                await OpenChordInExpressModeFromInvertOrNoteTapAsync();

                BtRefreshIsVisible = false;
            }
            else if (App.onVerifyQuizz)
            {
                GridChordsColorViewIsVisible = false;
                GridTonicsViewIsVisible = false;
                BtRefreshIsVisible = false;

            }
            else
            {
                BtInvertIsVisible = true;
                LightOnTonicBt();
            }

            // Not awaited, so the opacity comes back about one second later while this method
            // finishes.
            GetBackDisplayChordTextBckGrdOpacity();
            await StopActInd();  // #INV
        }



        /// <summary>
        /// Waits 1000 ms, then puts the chord text and its background back to full opacity.
        /// </summary>
        public async Task GetBackDisplayChordTextBckGrdOpacity()
        {
            await Task.Delay(1000);
            DisplayChordTextBckGrdOpacity = 1;
            DisplayChordTextOpacity = 1;
        }

        /// <summary>
        /// Reads the chord on the neck and opens it in express form; with no chord it returns
        /// without changing anything.
        /// </summary>
        private async Task OpenChordInExpressModeFromInvertOrNoteTapAsync()  // cB : aussi appelé par invertAsyncCmd
        {
            CurrentChord = ReadTheChordOnTheFretBoard(false);

            if (CurrentChord == null)
            {
                return;
            }

            int[] intTabBasicChordColor = Transvers.IndexIfIsBasicChord(CurrentChord);

            byPassRefreshButton = true;
            pauseChordFromScroll = true;

            // A basic chord (third index not -1) opens by its three indices with the bypass flags
            // raised around the call; any other chord clears selectedBasicChord to an empty Chord
            // and opens through OpenNotBasicChordAsync.
            if (intTabBasicChordColor[2] != -1) // basic chord
            {
                selectedBasicChord = CurrentChord;
                App.byPassAvoidDoublon = true;
                byPassRefreshButton = true;
                await OpenBasicChordAsync(new[] { intTabBasicChordColor[0], intTabBasicChordColor[1], intTabBasicChordColor[2] });
                byPassRefreshButton = false;
                App.byPassAvoidDoublon = false;
            }
            else  // not a basic chord
            {
                selectedBasicChord = new Chord();
                await OpenNotBasicChordAsync(CurrentChord);
            }
        }

        #region NOTES CURSORS COLORS

        /// <summary>
        /// Maps an interval signature (0..11, e.g. 1 is "b9", 10 is "7") and a chord name to a
        /// tuple: the symbol geometry from TransversNotePath, an image file name, and the interval
        /// string. The image name is chosen by substrings of the chord name; signature 0, 4 or any
        /// value outside 0..11 gives an empty name.
        /// </summary>
        private Tuple<Geometry, string, string> SignNoteAndChordColorToGeomNoteAndTagNote(int sign, string chordColor)
        {
            // The NoShapeGeom default is replaced right away by the geometry that
            // TransversNotePath returns.
            Geometry symbol = App.NoShapeGeom;
            string symbolKind = "";
            string interval = "";

            symbol = TransversNotePath.GetGeomSymbolFromSign(sign, chordColor);

            interval = TransversNotePath.GetIntervalFromSign(sign);

            switch (sign)
            {
                case 1:
                    symbolKind = "b9.png";
                    break;

                case 2:
                    // "Sus2" is checked before the localized no-ninth text; names such as "Maj9"
                    // or any name with a '7' give "j9.png", the rest "add9.png".
                    if (chordColor.Contains("Sus2"))
                    {
                        symbolKind = "sus2.png";
                    }

                    else if (!chordColor.Contains(LangResource.NoNine))
                    {
                        if (chordColor.Contains(" 9") || chordColor.Contains("Dim9") || chordColor.Contains("Maj7") || chordColor.Contains("Maj9") || chordColor.Contains("Maj11") || chordColor.Contains("Maj13")
                            || chordColor.Contains('7') || Transvers.Is_9_11_ou13(chordColor))
                        {
                            symbolKind = "j9.png";
                        }
                        else
                        {
                            symbolKind = "add9.png";
                        }
                    }
                    else
                    {
                        symbolKind = "add9.png";
                    }
                    break;

                case 3:
                    // A "#9" in the name marks the sharp ninth; otherwise this interval is shown
                    // as the minor third.
                    if (chordColor.Contains("#9"))
                    {
                        symbolKind = "d9.png";
                    }
                    else
                    {
                        symbolKind = "m.png";
                    }
                    break;

                case 4:
                    symbolKind = "";
                    break;

                case 5:
                    selectedChordColorOnScreen = selectedChordColorOnScreen.ToString();
                    if (chordColor.Contains("Sus4"))
                    {
                        symbolKind = "sus4.png";
                    }
                    else if (!chordColor.Contains(LangResource.NoEleven))
                    {
                        if (chordColor.Contains(" 9") || chordColor.Contains("Dim9") || chordColor.Contains("Dim13") || chordColor.Contains("Maj7") || chordColor.Contains("Maj9") || chordColor.Contains("Maj11")
                            || chordColor.Contains("Maj13") || chordColor.Contains('7') || Transvers.Is_9_11_ou13(chordColor))
                        {
                            symbolKind = "j11.png";
                        }
                        else
                        {
                            symbolKind = "add11.png";
                        }
                    }
                    else
                    {
                        symbolKind = "add11.png";
                    }
                    break;

                case 6:
                    // Order matters: "1/2Dim7" contains "Dim" and so gives "dim.png" before the
                    // "b5" test is reached.
                    if (chordColor.Contains("Dim"))
                    {
                        symbolKind = "dim.png";
                    }
                    else if (chordColor.Contains("b5"))
                    {
                        symbolKind = "b5.png";
                    }
                    else if (chordColor.Contains("#11"))
                    {
                        symbolKind = "d11.png";
                    }
                    else
                    {
                        symbolKind = "b5.png";
                    }
                    break;

                case 7:
                    // "7b5" contains '5' but also "b5", so it gets no image.
                    if (chordColor.Contains('5') && !chordColor.Contains("b5"))
                    {
                        symbolKind = "j5.png";
                    }
                    else
                    {
                        symbolKind = "";
                    }
                    break;

                case 8:
                    // "Aug" is tested before "b6" and "b13", and "aug.png" is also the fallback.
                    if (chordColor.Contains("Aug"))
                    {
                        symbolKind = "aug.png";
                    }
                    else if (chordColor.Contains("b6"))
                    {
                        symbolKind = "b6.png";
                    }
                    else if (chordColor.Contains("b13"))
                    {
                        symbolKind = "b13.png";
                    }
                    else
                    {
                        symbolKind = "aug.png";
                    }
                    break;

                case 9:
                    // && binds tighter than ||, so each "Dim" test excludes its own
                    // half-diminished form; "1/2Dim7" therefore falls through to the next test
                    // and, containing '7', gets "j13.png".
                    if (chordColor.Contains('6') && !chordColor.Contains("b6"))
                    {
                        symbolKind = "j6.png";
                    }
                    else if (chordColor.Contains("Dim7") && !chordColor.Contains("1/2Dim7") || chordColor.Contains("Dim9") && !chordColor.Contains("1/2Dim9") || chordColor.Contains("Dim11") && !chordColor.Contains("1/2Dim11"))
                    {
                        symbolKind = "dim7.png";
                    }
                    else if (chordColor.Contains(" 9") || chordColor.Contains("Dim9") || chordColor.Contains("Maj7") || chordColor.Contains("Maj9") || chordColor.Contains("Maj11") || chordColor.Contains("Maj13")
                            || chordColor.Contains('7') || Transvers.Is_9_11_ou13(chordColor))
                    {
                        symbolKind = "j13.png";
                    }
                    else
                    {
                        symbolKind = "add13.png";
                    }
                    break;

                case 10:
                    symbolKind = "j7.png";
                    break;

                case 11:
                    symbolKind = "maj7.png";
                    break;

                // Signature 0 keeps the empty image name.
                case 0:
                    break;
            }
            return new Tuple<Geometry, string, string>(symbol, symbolKind, interval);
        }

        #endregion NOTES CURSORS COLORS



    }
}
