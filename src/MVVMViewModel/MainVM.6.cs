/*
 * Switches the fretboard view model between its quiz, express search, scale ("Gamme"), creation
 * ("Crea") and identification ("Id") modes, and handles chord inversion and the symbol and image
 * chosen for each chord note. Mode state lives in shared fields, chiefly memoModeCreaOrIdOrGamme,
 * App.ExpressOrNotExpressSearch and App.ExpressCreaOrNotExpressCrea; the command methods read them
 * to pick a branch and write them to record the switch. Most commands wrap their work between
 * RunActInd and StopActInd, flip many visibility flags and then call refresh helpers. Note marking
 * runs over fretboard indices 0 to 95, turning each into a note name through the current tuning
 * and comparing it with notes built from the tonic plus a signature value from 0 to 11.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Shapes;
using DorveMex.MVVMView;
using DorveMex.MVVMModel;
using DorveMex.Tools;
using DorveMex.Resources.Lang;
using System.Text.Json;
using CommunityToolkit.Maui.Storage;

namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        /// <summary>
        /// Quizz Start
        /// </summary>
        private async Task QuizzStartAsync()
        {
            // Starts the busy indicator before the long run of property changes and the awaited
            // button refresh; StopActInd at the end closes it.
            await RunActInd();
            NavToChordExpress_IsVisible = false;
            BtCapoIsVisible = false;
            // The quiz grab handle lines up horizontally with the tonic grid and sits 1.2
            // upper-neck row heights above it, so a row height of 50 gives a Y translation of -60.
            GrabQUIZtranslationX = GridTonicsViewXtranslateTo;
            GrabQUIZtranslationY = -HeightRowHautManche * 1.2;
            // Both heights take a fifth of the chord-colour scroll height left after removing the
            // colour and tonic button height; for example 600 and 100 give 100.
            GrabTranspHeight = BtGrabHeight = (MainPage.staticChordColorScrollHeight - App.staticChordColorAndTonicButtonHeight) / 5;
            doBlinkChordPositionsText = false;
            RemoveMuteCrossPositions();
            ChordPicSource = "";
            GridChordsColorViewIsVisible = true;
            GridTonicsViewIsVisible = true;
            BtBackToMainPageIsVisible = false;
            BtNextPreviousIsVisible = false;
            TonicVerticalOptions = LayoutOptions.Center;
            BtResetOrPlayAgainText = LangResource.Quizz_Reset;
            LabelChordColorIsVisible = false;
            LabelTonicIsVisible = false;
            GrayChordExpress_IsVisible = false;
            NavToChordExpress_IsVisible = false; //for bt dissolve
            CrossCloseQuizIsVisible = true;
            GrabQUIZcolor = Colors.White;
            GridQuizzIsVisible = true;
            GrabWidth = App.static6XLsize;
            // Records in the shared Transvers flag that a quiz is running.
            Transvers.onQuizz = true;
            BtTuningPresetsIsVisible = false;
            BtSaveTuningIsVisible = false;
            LabelTuningNameIsVisible = false;
            HelpIsVisible = false;
            TransposerIsVisible = false;
            BtNavToChordsIsVisible = false;
            TonicsBtVoptions = LayoutOptions.Center;
            ChordColorBtVoptions = LayoutOptions.Center;
            GridTonicsViewIsVisible = true;
            GridChordsColorViewIsVisible = true;
            // The buttons get aqua text and are then hidden before the two grids are shown again.
            AllButtonsChordColorTextInAqua();
            AllButtonsTonicTextInAqua();
            GetAllButtonsTonicUnVisible();
            GetAllButtonsChordColorUnVisible();
            ShowGridChordsColor();
            ShowGridTonics();
            await RefreshButtonAsyncCmd();
            // CapoClickedCmd runs only when a capo is set, and it gets the fret number as text;
            // with capo 0 the call is skipped.
            if (capo != 0)
            {
                CapoClickedCmd(capo.ToString());
            }

            CombinaisonTextYesOrNo = LangResource.No;
            GrabGammeIsVisible = false;
            GrabCreaIsVisible = false;
            BtCreaAndGammeAreVisible = false;
            await StopActInd();
        }

        /// <summary>
        /// Works as a toggle. "Quit" leaves at once; otherwise the opacity of every button is
        /// reset. The grab colour then decides the branch: aqua starts the quiz, and any other
        /// colour quits. QuizzStartAsync sets the grab to white, so a second call ends the quiz.
        /// </summary>
        private async Task QuizzStartOrQuitAsyncCmd(string StartOrQuit)
        {
            // The express-creation flag is cleared before either branch, so the express-creation
            // test in DressOrRemoveUnSelectedCauseCreaOrNot no longer holds afterwards.
            App.ExpressCreaOrNotExpressCrea = "NotExpressCrea";

            cancelPicOverOpacityAnimation = true;

            if (StartOrQuit == "Quit") { await QuizzQuitAsync(); return; }

            // Resets all 12 tonic buttons, numbered 0 to 11, to full opacity.
            for (int z = 0; z < 12; z++) { RefreshBtTonicQuizzOpacity(z, 1); }

            for (int z = 0; z < 10; z++)
            {
                // allQuizzChordColorBtNum is read at indices 0 to 9, so it must hold at least ten
                // button numbers.
                RefreshBtChordColorQuizzOpacity(allQuizzChordColorBtNum[z], 1);
            }

            if (GrabQUIZcolor == Colors.Aqua)
                await QuizzStartAsync();
            else
                await QuizzQuitAsync();
        }

        /// <summary>
        /// Returns the quiz to an empty state: each quiz button is made opaque and then hidden, the
        /// list scrolls to the top, the lit buttons are turned off, both guesses are cleared and
        /// the quiz chord is replaced with a new Chord.
        /// </summary>
        private void ClearQuizz()
        {
            for (int z = 0; z < 12; z++) { RefreshBtTonicQuizzOpacity(z, 1); }

            for (int z = 0; z < 10; z++)
            {
                RefreshBtChordColorQuizzOpacity(allQuizzChordColorBtNum[z], 1);
            }

            for (int z = 0; z < 12; z++) { RefreshBtTonicIsVisible(z, false); }

            for (int z = 0; z < 10; z++)
            {
                RefreshBtChordColorIsVisible(allQuizzChordColorBtNum[z], false);
            }

            // ScrollToAsync is not awaited, so the method goes on while the scroll animates.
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
        /// With wish true every button numbered in App.unUsualChordcolorsList is shown, and with
        /// false each one is hidden. Express search hides them and the return to the main page
        /// shows them again.
        /// </summary>
        public void UnUsualChordColorsButtonsVisible(bool wish)
        {
            foreach (int g in App.unUsualChordcolorsList)
            {
                RefreshBtChordColorIsVisible(g, wish);
            }
        }


        /// <summary>
        /// BACKTOMAINPAGE
        /// </summary>
        private async Task BackToMainPageCmd()
        {
            await RunActInd();

            // Both express flags are reset first, so the refresh-button test near the end of this
            // method always sees NotExpressSearch.
            App.ExpressOrNotExpressSearch = "NotExpressSearch";
            App.ExpressCreaOrNotExpressCrea = "NotExpressCrea";

            cancelPicOverOpacityAnimation = true;

            // When a picture is displayed, the "FadeTo" animation on PicOver is aborted. After a
            // 100 ms pause both picture layers are set fully opaque, then the mute crosses are
            // removed and the source is cleared.
            if (DisplayPicBool)
            {
                PicOver.AbortAnimation("FadeTo");
                await Task.Delay(100);
                PicUnder.Opacity = 1;
                PicOver.Opacity = 1;

                RemoveMuteCrossPositions();
                ChordPicSource = "";
            }



            selectedBasicChord = new Chord();

            // Each call sits in an empty catch, so an exception while saving preferences or
            // showing buttons is dropped and the mode restore still runs.
            try { Transvers.SaveUserPrefExpressSearchInDevice(); } catch { }

            try { UnUsualChordColorsButtonsVisible(true); } catch { }

            GrabCreaIdQuizGammeIsVisible = true;

            // Restores the mode stored in memoModeCreaOrIdOrGamme; any value other than "Id" or
            // "Crea" falls through to scale mode.
            if (memoModeCreaOrIdOrGamme == "Id")
            {
                StartIdMode();
            }
            else if (memoModeCreaOrIdOrGamme == "Crea")
            {
                StartCreaMode();
            }
            else { await StartGammeModeAsync(); }

            await Task.Delay(100);

            // The capo button comes back in every mode except scale.
            if (memoModeCreaOrIdOrGamme != "Gamme") { BtCapoIsVisible = true; }
            BtBackToMainPageIsVisible = false;
            NumFretScrollIsVisible = false;
            NavToChordExpress_IsVisible = true;
            GrayChordExpress_IsVisible = false; // For storeboard
            // The refresh button is turned on only when wanted notes exist and no quiz is being
            // verified; the fret scroll and express flags were just cleared, so those two tests
            // pass. If the test fails, the earlier value is kept, and the view, invert and share
            // buttons copy it.
            if (wantedNotes.Count != 0 && !App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch == "NotExpressSearch") { BtRefreshIsVisible = true; }
            BtVoirIsVisible = BtRefreshIsVisible;
            BtInvertIsVisible = BtRefreshIsVisible;
            BtShareIsVisible = BtRefreshIsVisible;
            BtNextPreviousIsVisible = false;
            LabelNextPreviousIsVisible = false;

            await StopActInd();
        }


        /// <summary>
        /// ExpressSeatch Mode
        /// </summary>
        private async Task ExpressSearchAsyncCmd()
        {

            await RunActInd();

            BlockedHdeMancheTranslationY = 0;
            RefreshLabelVeryBigNumFretIsVisible(capo, false);
            BtCapoIsVisible = false;
            StartInExpressSearch();
            bool tryingToOpenBasicChordColor = false;
            // Only chord colours listed in BasicChords.allBasicChordNames can be opened directly
            // as a basic chord.
            if (BasicChords.allBasicChordNames.Contains(DisplayChordColor)) { tryingToOpenBasicChordColor = true; }

            // A direct open needs a displayed tonic, standard tuning and a basic colour; the
            // current tonic and colour buttons then give the indices. Otherwise the buttons are
            // refreshed and basic chord {0, 0} is shown.
            if (DisplayTonic != "" && tuning.IsStandard() == true && tryingToOpenBasicChordColor == true)
            {
                SetSelectedBasicChord_ColorIndex();
                DisplayBasicChord(new int[2] { selectedBasicChord_TonicIndex, selectedBasicChord_ColorIndex });
            }
            else
            {
                await RefreshButtonAsyncCmd();
                DisplayBasicChord(new int[2] { 0, 0 });
            }
            Transvers.SaveUserPrefExpressSearchInDevice();
            DisableBtChordColorNotBasicInExpressSearch();
            // A non-standard tuning is switched back to standard only after the chord has been
            // displayed, and the capo is then cleared.
            if (tuning.IsStandard() == false) { BackToStandardTuningCmd(); }
            capo = 0;
            BlockedHdeMancheTranslationY = 0;
            if (capo != 0) { RefreshCapoIsVisible(capo, false); }
            ClearCapo();
            BtRefreshIsVisible = false;
            // The next and previous button and its label show only when a tonic is displayed.
            BtNextPreviousIsVisible = LabelNextPreviousIsVisible = DisplayTonic != "" ? true : false;
            await StopActInd();
        }

        /// <summary>
        /// The tonic is first spelled with sharps and then mapped to a button number. The colour
        /// index comes from the lit colour buttons: with none it is 0, with one it is -1 plus that
        /// index, and with two both are passed in list order. With three or more the earlier index
        /// is left unchanged.
        /// </summary>
        private void SetSelectedBasicChord_ColorIndex()
        {
            selectedBasicChord_TonicIndex = Transvers.ConvertTonicToNumBt(Transvers.ConvertNoteToDieseStrNote(MainPage.Tonic));

            List<int> curChordBtsIndex = ListOfIndexOfBtsChordColorOn();
            switch (curChordBtsIndex.Count)
            {
                case 0:
                    selectedBasicChord_ColorIndex = 0;
                    return;
                case 1:
                    selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(-1, curChordBtsIndex[0]);
                    return;
                case 2:
                    selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(curChordBtsIndex[0], curChordBtsIndex[1]);
                    return;
            }
        }

        /// <summary>
        /// Reads the chord now on the fretboard. A missing or non-basic chord resets
        /// SelectedBasicChordNum to 0; otherwise the basic chord index is taken from the looked-up
        /// pair. It then sets the express flag, swaps the visible controls, hides the unusual
        /// colours and restores the full colour scroll height.
        /// </summary>
        public void StartInExpressSearch() // pow basicchord supplementary
        {
            BtCapoIsVisible = false;
            LabelBigNumFretIsVisible = true;
            CurrentChord = ReadTheChordOnTheFretBoard(colorIsValueWithoutComment: false);

            if (CurrentChord == null || BasicChords.allBasicChordNames.Contains(CurrentChord.ChordColor) == false)
            {
                SelectedBasicChordNum = 0;
            }
            else
            {
                selectedBasicChordIndex = GetCurrentBasicChordIndexAndChord().Key;
            }

            BtBackToMainPageIsVisible = true;
            App.ExpressOrNotExpressSearch = "ExpressSearch";
            GrabCreaIdQuizGammeIsVisible = false;
            NavToChordExpress_IsVisible = false; //for bt dissolve
            GrayChordExpress_IsVisible = true; // For storeboard
            ShowGridChordsColor();
            ShowGridTonics();
            UnUsualChordColorsButtonsVisible(false);
            ChordColorScrollHeight = MainPage.staticChordColorScrollHeight;

        }

        /// <summary>
        /// Gamme
        /// </summary>
        private async Task ModeGammeStartOrQuitAsyncCmd()
        {
            await RunActInd();
            if (memoModeCreaOrIdOrGamme != "Gamme") // ici on retourne à la gamme grab
            {
                // On entering scale mode, the previous mode and chord are stored in
                // memoStateBeforeGammeInterlude only when a chord can be read; if none can, the
                // older snapshot stays.
                CurrentChord = ReadTheChordOnTheFretBoard(false);
                if (CurrentChord != null) { memoStateBeforeGammeInterlude = new Tuple<string, Chord>(memoModeCreaOrIdOrGamme, CurrentChord); }

                await StartGammeModeAsync();

            }
            else // ici on retourne dans l'arbre en fermant la gamme // memoModeCreaOrIdOrGamme = "Crea" pout "Id" ou l'inverse
            {
                GridGammeNameIsVisible = false;
                GridGammeViewIsVisible = false;
                // On leaving, a missing or incomplete snapshot falls back to Id mode and a scale
                // refresh. A "Crea" snapshot hands over to the creation command, and anything else
                // reopens the stored chord in Id mode.
                if (memoStateBeforeGammeInterlude == null || memoStateBeforeGammeInterlude.Item2 == null || memoStateBeforeGammeInterlude.Item1 == null)
                {
                    await StartIdMode();
                    await GammeRefresh();
                }
                else
                {
                    if (memoStateBeforeGammeInterlude.Item1 == "Crea") // Je suis resté en Crea
                    {
                        // memoModeCreaOrIdOrGamme is still "Gamme" here, so
                        // ModeCreaStartOrQuitAsyncCmd takes its entry branch: it reopens the
                        // snapshot chord and then starts creation mode.
                        await ModeCreaStartOrQuitAsyncCmd("StartOrQuit");
                    }
                    else // memoStateBeforeGammeInterlude.Mode == Id
                    {
                        memoModeCreaOrIdOrGamme = "Id";
                        GrabWidth = App.static8XLsize;
                        await OpenChordAsync(memoStateBeforeGammeInterlude.Item2);
                        CrossCloseGammeIsVisible = false;
                        GrabGAMMEcolor = Colors.Aqua;
                    }
                }
            }
            await StopActInd();
        }


        /// <summary>
        /// CreaoOrQuit
        /// </summary>
        private async Task ModeCreaStartOrQuitAsyncCmd(string startOrQuit)
        {
            await RunActInd();
            // Enters creation mode when not already in it, when the back button shows (express
            // search), or when "Start" forces it; any other call leaves creation mode for Id.
            if (memoModeCreaOrIdOrGamme != "Crea" || BtBackToMainPageIsVisible || startOrQuit == "Start")
            {
                if (memoModeCreaOrIdOrGamme == "Gamme")
                {
                    if (memoStateBeforeGammeInterlude == null || memoStateBeforeGammeInterlude.Item2 == null || memoStateBeforeGammeInterlude.Item1 == null) { await GammeRefresh(); }
                    else
                    {
                        await OpenChordAsync(memoStateBeforeGammeInterlude.Item2);
                        CrossCloseGammeIsVisible = false;
                        GrabGAMMEcolor = Colors.Aqua;
                    }
                }
                else
                {
                    // Coming from Id or express search, the current chord is reopened first so
                    // creation builds on it; a null chord is skipped.
                    if (CurrentChord != null) { await OpenChordAsync(CurrentChord); }
                }

                // Always - original Id mode or from express
                await StartCreaMode();
            }
            else // memoModeCreaOrIdOrGamme == "Crea"
            {
                await StartIdMode();
                // common part with select/deselect method
                wantedChordSignature = new List<int>(SelectedNotes.Values);
                if (SelectedNotes.Count == 0) { LightOffTonicBt(); }
                for (int xnotes = 0; xnotes <= 95; xnotes++)
                {
                    if (SelectedNotes.ContainsKey(xnotes) == false) { UnDressOneNote(xnotes); }
                }
                if (SelectedNotes.Count < 2)
                {
                    if (SelectedNotes.Count == 0) { DisplayTonic = ""; }
                    BtInvertIsVisible = false;
                }
            }
            // In Id mode a single selected note with a signature other than 0 refreshes the
            // buttons; a lone note with value 0 does not.
            if (memoModeCreaOrIdOrGamme == "Id" && SelectedNotes.Count == 1 && SelectedNotes.Values[0] != 0) { await RefreshButtonAsyncCmd(); }
            await StopActInd();
        }



        /// <summary>
        /// Creation and basic chord completion
        /// </summary>
        private async Task DressOrRemoveUnSelectedCauseCreaOrNot()
        {
            await RunActInd();
            string btNoteStr;
            Chord.Note curNote;
            // This local variable hides the property of the same name; it is the name computed
            // from wantedChordSignature, while this.DisplayChordColor refers to the property.
            string DisplayChordColor = Transvers.SignatureToChordsName(wantedChordSignature);
            string chordName2beTested;
            // For each signature value the target note is built from the tonic; every fretboard
            // index whose octave-free note name matches it is then handled.
            foreach (int curSign in wantedChordSignature)
            {
                curNote = SignatureToNote(MainPage.Tonic, curSign);
                for (int xnotes = 0; xnotes <= 95; xnotes++)
                {
                    btNoteStr = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(xnotes, tuning));
                    if (btNoteStr == curNote.ToString())
                    {
                        if (SelectedNotes.Keys.Contains(xnotes)) { chordName2beTested = (string)this.DisplayChordColor; } else { chordName2beTested = DisplayChordColor; }

                        Tuple<Geometry, string> nat = SignNoteAndChordColorToGeomNoteAndTagNote(curSign, chordName2beTested);

                        // && binds tighter than ||, so unselected matches are dressed either in
                        // creation mode outside express search or whenever express creation is on;
                        // in all other cases they are undressed. Selected notes are never changed.
                        if (App.ExpressOrNotExpressSearch != "ExpressSearch" && memoModeCreaOrIdOrGamme == "Crea" || App.ExpressCreaOrNotExpressCrea == "ExpressCrea")
                        {
                            if (SelectedNotes.Keys.Contains(xnotes) == false) { DressOneNote(xnotes, nat.Item1, nat.Item2, btNoteStr); }
                        }
                        else
                        {
                            if (SelectedNotes.Keys.Contains(xnotes) == false) { UnDressOneNote(xnotes); }
                        }
                    }
                }
            }
            await StopActInd();
        }

        /// <summary>
        /// DisplayMode swipeView
        /// </summary>
        private async Task ModeSwipeViewAsyncCmd()
        {
            await RunActInd();
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                // In express search this only flips express creation on or off and then redoes the
                // note marking.
                App.ExpressCreaOrNotExpressCrea = App.ExpressCreaOrNotExpressCrea == "ExpressCrea" ? "NotExpressCrea" : "ExpressCrea";
                await DressOrRemoveUnSelectedCauseCreaOrNot();
            }
            else // Normal mode
            {
                // reverse Id_Crea mode
                if (memoModeCreaOrIdOrGamme == "Id")
                {
                    // Entering creation mode with notes already selected redraws them and lights
                    // the tonic button.
                    StartCreaMode();
                    if (SelectedNotes.Count != 0)
                    {
                        DisplayNotes();
                        LightOnTonicBt();
                    }
                }
                else // change to the Id-Mode
                {
                    StartIdMode();
                    // common part with select/deselect method
                    wantedChordSignature = new List<int>(SelectedNotes.Values);
                    if (SelectedNotes.Count == 0) { LightOffTonicBt(); }
                    for (int xnotes = 0; xnotes <= 95; xnotes++)
                    {
                        if (SelectedNotes.ContainsKey(xnotes) == false) { UnDressOneNote(xnotes); }
                    }
                    if (SelectedNotes.Count < 2)
                    {
                        if (SelectedNotes.Count == 0) { DisplayTonic = ""; }
                        BtInvertIsVisible = false;
                    }
                }
                if (memoModeCreaOrIdOrGamme == "Id" && SelectedNotes.Count == 1 && SelectedNotes.Values[0] != 0) { await RefreshButtonAsyncCmd(); }
            }
            await StopActInd();
        }


        private async Task InvertAsyncCmd()
        {
            // Fewer than two notes cannot be inverted, so the method returns before the busy
            // indicator starts.
            if (wantedChordSignature.Count < 2) { return; }
            await RunActInd();

            byPassGetDisplayInv = true;
            // The chord text background is dimmed to 0.7 during the inversion and set back to 1
            // one second later by GetBackDisplayChordTextBckGrdOpacity.
            DisplayChordTextBckGrdOpacity = 0.7;
            KeyValuePair<Chord.Note, List<int>> firstTonicAndSign;

            // next renversement to the given chord                
            if (memoModeCreaOrIdOrGamme == "Id") { firstTonicAndSign = Transvers.NextRenversement(MainPage.Tonic, selectedChordSignature); }
            else if (memoModeCreaOrIdOrGamme == "Crea") { firstTonicAndSign = Transvers.NextRenversement(MainPage.Tonic, wantedChordSignature); }
            else { firstTonicAndSign = Transvers.NextRenversement(MainPage.Tonic, wantedChordSignature); } // Gamme
            // Id mode inverts the selected signature, while creation and scale modes invert the
            // wanted one. The returned key becomes the new tonic and the value becomes the new
            // wanted signature, from which the colour name is recomputed.
            LightOffTonicBt();

            // gives values to variables
            MainPage.Tonic = firstTonicAndSign.Key;
            wantedChordSignature = firstTonicAndSign.Value;
            wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);

            //show other chord on the fretboard
            DisplayNotes();

            //retouch texts and display buttons
            RefreshDisplayChord();
            // In creation mode, when the inverted signature no longer matches the selected one,
            // the colour buttons are reset to aqua text on black rather than refreshed.
            if (memoModeCreaOrIdOrGamme == "Crea" & !Transvers.SameChordsSignature(wantedChordSignature, selectedChordSignature))
            {
                AllButtonsChordColorTextInAqua();
                AllButtonsChordColorBackgroundInBlack();
            }
            else
            {
                RefreshButtonsChordColor();
            }
            RefreshTextChordColorOnGuitNotesFromSelected();

            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                // Not awaited, so the express-mode chord opening runs on while this method
                // continues.
                OpenChordInExpressModeFromInvertOrNoteTapAsync();
                BtRefreshIsVisible = false; //Ok at button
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

            // Not awaited, so the one-second opacity restore finishes after the busy indicator has
            // stopped.
            GetBackDisplayChordTextBckGrdOpacity();
            await StopActInd();
        }

        public async Task GetBackDisplayChordTextBckGrdOpacity()
        {
            // After waiting 1000 ms, both the background and the text opacity of the chord text
            // return to 1.
            await Task.Delay(1000);
            DisplayChordTextBckGrdOpacity = 1;
            DisplayChordTextOpacity = 1;
        }

        async Task OpenChordInExpressModeFromInvertOrNoteTapAsync()
        {
            CurrentChord = ReadTheChordOnTheFretBoard(false);
            if (CurrentChord == null) { return; }
            // IndexIfBasicChord gives three indices, and -1 in the second slot marks a chord that
            // is not basic. byPassRefreshButton is set before either open call.
            int[] isBasicChordIndex = Transvers.IndexIfBasicChord(CurrentChord);
            byPassRefreshButton = true;
            if (isBasicChordIndex[1] != -1)
            {
                await OpenBasicChordAsync(new int[3] { isBasicChordIndex[0], isBasicChordIndex[1], isBasicChordIndex[2] });
            }
            else
            {
                await OpenNotBasicChordAsync(CurrentChord);
            }
        }

        ///NOTE /CHORD COLOREXPECTED RESULT
        private Tuple<Geometry, string> SignNoteAndChordColorToGeomNoteAndTagNote(int Sign, string chordColor)
        {
            // Signature values outside 0 to 11 keep the empty-shape geometry and an empty image
            // name.
            Geometry geometry = App.NoShapeGeom;
            string assName = "";
            switch (Sign)
            {
                case 0:
                    geometry = Transvers.pathStrRootSymboleGeom;
                    break;
                case 1:
                    geometry = Transvers.pathStrAutresSymboleGeom; assName = "b9.png"; break;
                case 2:
                    geometry = Transvers.pathStrAutresSymboleGeom;
                    // With a "Sus2" colour the result is sus2.png. A colour without the localized
                    // no-ninth text, such as "Maj7", gives j9.png, while a colour with no seventh
                    // or extension marker gives add9.png.
                    if (chordColor.Contains("Sus2")) { assName = "sus2.png"; }
                    else if (chordColor.Contains(LangResource.NoNine) == false)
                    {
                        if (chordColor.Contains(" 9") || chordColor.Contains("Dim9") || chordColor.Contains("Maj7") || chordColor.Contains("Maj9") || chordColor.Contains("Maj11") || chordColor.Contains("Maj13") || chordColor.Contains('7') || Transvers.Is_9_11_ou13(chordColor)) { assName = "j9.png"; } else { assName = "add9.png"; }
                    }
                    else
                    { assName = "add9.png"; }
                    break;
                case 3:
                    // With "#9" in the colour, value 3 is drawn as an extension with d9.png;
                    // otherwise it uses the third geometry with m.png.
                    if (chordColor.Contains("#9"))
                    {
                        geometry = Transvers.pathStrAutresSymboleGeom; assName = "d9.png";
                    }
                    else
                    {
                        geometry = Transvers.pathStrTierceSymboleGeom; assName = "m.png";
                    }
                    break;
                case 4:
                    geometry = Transvers.pathStrTierceSymboleGeom; assName = ""; break;
                case 5:
                    selectedChordColorOnScreen = selectedChordColorOnScreen.ToString();
                    geometry = Transvers.pathStrAutresSymboleGeom;
                    // Same pattern as value 2: "Sus4" gives sus4.png, and the extension markers
                    // choose between j11.png and add11.png unless the localized no-eleventh text
                    // is present.
                    if (chordColor.Contains("Sus4")) { assName = "sus4.png"; }
                    else if (chordColor.Contains(LangResource.NoEleven) == false)
                    {
                        if (chordColor.Contains(" 9") || chordColor.Contains("Dim9") || chordColor.Contains("Dim13") || chordColor.Contains("Maj7") || chordColor.Contains("Maj9") || chordColor.Contains("Maj11") || chordColor.Contains("Maj13") || chordColor.Contains('7') || Transvers.Is_9_11_ou13(chordColor)) { assName = "j11.png"; } else { assName = "add11.png"; }
                    }
                    else { assName = "add11.png"; }
                    break;

                case 6:
                    geometry = Transvers.pathStrAutresSymboleGeom;
                    // Checked in order, "Dim", then "b5", then "#11"; with none of them the result
                    // defaults to b5.png.
                    if (chordColor.Contains("Dim")) { assName = "dim.png"; }
                    else if (chordColor.Contains("b5")) { assName = "b5.png"; }
                    else if (chordColor.Contains("#11")) { assName = "d11.png"; }
                    else { assName = "b5.png"; }
                    break;

                case 7:
                    // The image is shown only for a '5' that is not part of "b5"; a "7b5" colour
                    // gets no image.
                    if (chordColor.Contains('5') && !chordColor.Contains("b5")) { assName = "j5.png"; } else { assName = ""; }
                    geometry = Transvers.pathStrQuinteSymboleGeom; break;

                case 8:
                    geometry = Transvers.pathStrAutresSymboleGeom;
                    // "Aug" is checked before "b6" and "b13", and aug.png is also the default.
                    if (chordColor.Contains("Aug")) { assName = "aug.png"; }
                    else if (chordColor.Contains("b6")) { assName = "b6.png"; }
                    else if (chordColor.Contains("b13")) { assName = "b13.png"; }
                    else { assName = "aug.png"; }
                    break;

                case 9:
                    geometry = Transvers.pathStrAutresSymboleGeom;
                    if (chordColor.Contains('6') && !chordColor.Contains("b6")) { assName = "j6.png"; }
                    else if (chordColor.Contains("Dim7") && !chordColor.Contains("1/2Dim7") || chordColor.Contains("Dim9") && !chordColor.Contains("1/2Dim9") || chordColor.Contains("Dim11") && !chordColor.Contains("1/2Dim11")) { assName = "dim7.png"; }
                    else if (chordColor.Contains(" 9") || chordColor.Contains("Dim9") || chordColor.Contains("Maj7") || chordColor.Contains("Maj9") || chordColor.Contains("Maj11") || chordColor.Contains("Maj13") || chordColor.Contains('7') || Transvers.Is_9_11_ou13(chordColor)) { assName = "j13.png"; } else { assName = "add13.png"; }
                    break;

                case 10:
                    geometry = Transvers.pathStrAutresSymboleGeom; assName = "j7.png"; break;

                case 11:
                    geometry = Transvers.pathStrAutresSymboleGeom; assName = "maj7.png"; break;
            }

            return new Tuple<Geometry, string>(geometry, assName);
        }




        /// <summary>
        /// Gamme only
        /// </summary>
        public void UnDressOneGammeNote(int n) { App.gridNote[n].Clear(); }


    }
}
