/*
 * Exposes MainVM's UI commands as CommunityToolkit relay commands and holds the handlers and
 * helpers behind many of them. Handlers mostly work by flipping visibility flags, writing
 * App-level preferences and then delegating to navigation or mode-start routines, so the order of
 * flag changes before an awaited call matters. The quiz helpers map a button number to numbered
 * opacity, color and visibility properties: tonic buttons use numbers 0 to 11 and chord-color
 * buttons 0 to 24. Layout values such as margins are computed on each read from App size tables.
 * Initialize resets the view model's fields to their starting values, including a standard-tuned
 * guitar with no capo.
 */
using CommunityToolkit.Mvvm.Input;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using System.Windows.Input;
using static DorveMex.MVVMModel.Chord;


namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        /// <summary>
        /// Because these properties use expression bodies, each read builds a new command object,
        /// so any state kept on a command, such as its running status, lives only in that instance.
        /// </summary>
        public AsyncRelayCommand ModeSwipeViewLEFTCommand => new AsyncRelayCommand(ModeSwipeViewLEFTAsyncCmd);
        public AsyncRelayCommand ModeSwipeViewRIGHTCommand => new AsyncRelayCommand(ModeSwipeViewRIGHTAsyncCmd);
        public AsyncRelayCommand NotesOrIntervalsModeCommand => new AsyncRelayCommand(NotesOrIntervalsModeCmd);
        public RelayCommand SwipeStartedCommand => new RelayCommand(SwipeStartedCmd);
        public RelayCommand SaveTuningButtonCommand => new RelayCommand(SaveTuningButtonCmd);
        public RelayCommand<string> TuneUpCommand => new RelayCommand<string>(TuneUpCmd);
        public RelayCommand<string> TuneDownCommand => new RelayCommand<string>(TuneDownCmd);
        public RelayCommand<string> CapoClickedCommand => new RelayCommand<string>(CapoClickedCmd);
        public AsyncRelayCommand<string> TonicButtonCommand => new AsyncRelayCommand<string>(TonicButtonCmd);
        public AsyncRelayCommand<string> ChordColorButtonCommand => new AsyncRelayCommand<string>(ChordColorButtonAsyncCmd);
        public AsyncRelayCommand<string> LongPressTonicButtonCommand => new AsyncRelayCommand<string>(LongPressTonicButtonAsyncCmd);
        public RelayCommand StopNumberOfChordNamesCommand => new RelayCommand(StopNumberOfChordNamesCmd);
        public AsyncRelayCommand ShareCommand => new AsyncRelayCommand(ShareAsyncCmd);
        public AsyncRelayCommand ReleaseDisplayChordCommand => new AsyncRelayCommand(ReleaseDisplayChordAsyncCmd);
        public AsyncRelayCommand PressDisplayChordCommand => new AsyncRelayCommand(PressDisplayChordAsyncCmd);
        public AsyncRelayCommand SaveChordCommand => new AsyncRelayCommand(SaveChordAsyncCmd);
        public AsyncRelayCommand<string> PlayCommand => new AsyncRelayCommand<string>(PlayAsyncCmd);
        public AsyncRelayCommand<string> SwipeToPlayCommand => new AsyncRelayCommand<string>(SwipeToPlayAsyncCmd);
        public AsyncRelayCommand MyAccountFromMainCommand => new AsyncRelayCommand(MyAccountFromMainAsyncCmd);
        public AsyncRelayCommand MyAccountFromExpressCommand => new AsyncRelayCommand(MyAccountFromExpressAsyncCmd);
        public AsyncRelayCommand BackToMainPageCommand => new AsyncRelayCommand(BackToMainPageCmd);
        public AsyncRelayCommand ExpressSearchCommand => new AsyncRelayCommand(ExpressSearchAsyncCmd);
        public AsyncRelayCommand<string> NextChordCommand => new AsyncRelayCommand<string>(NextChordCmd);
        public AsyncRelayCommand<string> PreviousChordCommand => new AsyncRelayCommand<string>(PreviousChordCmd);
        public RelayCommand StopToastExpressModeCommand => new RelayCommand(StopToastExpressModeCmd);
        public RelayCommand StopToastNImodeCommand => new RelayCommand(StopToastNImodeCmd);
        public RelayCommand StopToastMainPageCommand => new RelayCommand(StopToastMainPageCmd);
        public AsyncRelayCommand StopDisplayPicBoolCommand => new AsyncRelayCommand(StopDisplayPicBoolAsyncCmd);
        public AsyncRelayCommand DisplayPicBoolCommand => new AsyncRelayCommand(DisplayPicBoolAsyncCmd);
        public RelayCommand<string> ChordColorSelectQuizzCommand => new RelayCommand<string>(ChordColorSelectQuizzCmd);
        public AsyncRelayCommand<string> QuizzHelpCommand => new AsyncRelayCommand<string>(QuizzHelpCmd);
        public AsyncRelayCommand<string> UpdateQuizzChordCommand => new AsyncRelayCommand<string>(UpdateQuizzChordCmd);
        public AsyncRelayCommand QuizzVerifyCommand => new AsyncRelayCommand(QuizzVerifyAsyncCmd);
        public AsyncRelayCommand QuizzAgainOrResetCommand => new AsyncRelayCommand(QuizzAgainOrResetAsyncCmd);
        public AsyncRelayCommand QuizzStartFromExpressCommand => new AsyncRelayCommand(QuizzStartFromExpressCmd);
        public AsyncRelayCommand<string> QuizzStartOrQuitCommand => new AsyncRelayCommand<string>(QuizzStartOrQuitAsyncCmd);
        public RelayCommand CombinaisonsQuizzCommand => new RelayCommand(CombinaisonsQuizzCmd);
        public RelayCommand<string> TonicSelectQuizzCommand => new RelayCommand<string>(TonicSelectQuizzCmd);
        public RelayCommand AllChordColorQuizzCommand => new RelayCommand(AllChordColorQuizzCmd);
        public RelayCommand AllTonicQuizzCommand => new RelayCommand(AllTonicQuizzCmd);
        /// <summary>
        /// Unlike the expression-bodied commands above, these two are stored and can only be
        /// assigned from inside MainVM.
        /// </summary>
        public ICommand GridNoteTappedCommand { get; private set; }
        public ICommand GridNoteDoubleTappedCommand { get; private set; }
        /// <summary>
        /// Cleared to null by ChordColorSelectQuizzCmd when a chord-color button is dimmed.
        /// </summary>
        public Chord TheQuizzChord { get; set; }
        public RelayCommand ContinueToAskForRateCommand => new RelayCommand(ContinueToAskForRateCmd);
        public AsyncRelayCommand BackToMotivationCommand => new AsyncRelayCommand(BackToMotivationAsyncCmd);
        public AsyncRelayCommand<string> PlayGammeCommand => new AsyncRelayCommand<string>(PlayGammeAsyncCmd);
        public RelayCommand CloseGammeListCommand => new RelayCommand(CloseGammeListCmd);
        public AsyncRelayCommand OpenGammeListCommand => new AsyncRelayCommand(OpenGammeListAsyncCmd);
        public AsyncRelayCommand<GammeMode> ShowGammeFromGammeModeAsyncCommand => new AsyncRelayCommand<GammeMode>(ShowGammeFromGammeModeAsyncCmd);
        public AsyncRelayCommand<Gamme> ShowGammeFromGammeAsyncCommand => new AsyncRelayCommand<Gamme>(ShowGammeFromGammeAsyncCmd);
        public AsyncRelayCommand ModeGammeStartOrQuitCommand => new AsyncRelayCommand(ModeGammeStartOrQuitAsyncCmd);
        public AsyncRelayCommand GammeStartFromExpressCommand => new AsyncRelayCommand(GammeStartFromExpressCmd);
        public AsyncRelayCommand<string> NoteGammeButtonCommand => new AsyncRelayCommand<string>(NoteGammeButtonCmd);
        public Chord CurrentChord { get; set; }
        /// <summary>
        /// Half the height of fret slot 15 in App.staticHeigthFrets, so that table must have at
        /// least 16 entries.
        /// </summary>
        public double DemiHeigthFrets15 => App.staticHeigthFrets[15] / 2;
        public Thickness PaddingColonneG => new Thickness(App.static2XLsize, 0, 0, 0);
        /// <summary>
        /// Left inset is half the height of fret 15, and the bottom margin is negative 3.5 times
        /// the height of fret 0, which pulls the label downward; for example, heights of 40 and 20
        /// give Thickness(20, 0, 0, -70).
        /// </summary>
        public Thickness MarginDisplayLabelCapo => new Thickness(App.staticHeigthFrets[15] / 2, 0, 0, -(3.5 * App.staticHeigthFrets[0]));
        public Thickness TonicButtonsMargin => new Thickness(tonicButtonsMarginL, 0, 0, 0);
        /// <summary>
        /// Uses the two-value Thickness constructor: Lsize on the left and right, 2 on the top and
        /// bottom.
        /// </summary>
        public Thickness GammeButtonMargin => new Thickness(Lsize, 2d);
        public double ChordColorButtonWidth => chordColorButtonWidth;
        /// <summary>
        /// Starts as a fresh default instance rather than null, so readers can use it before any
        /// scale mode is chosen.
        /// </summary>
        public GammeMode CurrentGammeMode { get; set; } = new();
        /// <summary>
        /// Fills gridNote slots 0 to 95 with empty Grids that stretch on both axes, so gridNote
        /// must already hold at least 96 elements.
        /// </summary>
        private void Initialize96Notes()
        {
            for (int i = 0; i < 96; i++)
            {
                gridNote[i] = new Grid();
                gridNote[i].VerticalOptions = LayoutOptions.Fill;
                gridNote[i].HorizontalOptions = LayoutOptions.Fill;
            }
        }

        private void ContinueToAskForRateCmd()
        {
            CheckAppCountAndRate();
        }

        private async Task BackToMotivationAsyncCmd()
        {
        }

        /// <summary>
        /// Passes the fixed origin "Express" to the account page, while the main-page variant
        /// passes whatever mode is stored in memoModeCreaOrIdOrGamme.
        /// </summary>
        public async Task MyAccountFromExpressAsyncCmd()
        {
            await TransversNavigation.NavigateToAccountAsync("Express");
        }

        public async Task MyAccountFromMainAsyncCmd()
        {
            await TransversNavigation.NavigateToAccountAsync(memoModeCreaOrIdOrGamme);
        }

        /// <summary>
        /// Each of these four stop handlers hides its toast, sets its App preference to "Stop" and
        /// then calls the matching Transvers save so the choice is written to the device.
        /// </summary>
        public void StopToastNImodeCmd()
        {
            ToastNImodeIsVisible = false;
            App.userPrefStopToastNImode = "Stop";
            Transvers.SaveUserPrefStopToastNImodeInDevice();
        }
        public void StopToastMainPageCmd()
        {
            ToastMainPageIsVisible = false;
            App.userPrefStopToastMainPage = "Stop";
            Transvers.SaveUserPrefStopToastMainPageInDevice();
        }

        public void StopToastExpressModeCmd()
        {
            ToastExpressModeIsVisible = false;
            App.userPrefStopToastExpressMode = "Stop";
            Transvers.SaveUserPrefStopToastExpressModeInDevice();
        }

        public void StopNumberOfChordNamesCmd()
        {
            ToastNumberOfChordNamesIsVisible = false;
            App.userPrefStopNumberOfChordNames = "Stop";
            Transvers.SaveUserPrefstopNumberOfChordNamesInDevice();
        }

        /// <summary>
        /// Returns to the main page first and only then starts creation mode, so the mode starts
        /// from the main-page state.
        /// </summary>
        public async Task ModeCreaStartFromExpressCmd()
        {
            await BackToMainPageCmd();
            await ModeCreaStartOrQuitAsyncCmd("Start");
        }
        public async Task QuizzStartFromExpressCmd()
        {
            await BackToMainPageCmd();
            // Set after BackToMainPageCmd has finished, so anything that call leaves in this field
            // is overwritten before the quiz starts.
            memoModeCreaOrIdOrGamme = "ExpressSearch";
            await QuizzStartOrQuitAsyncCmd("Start");
        }
        /// <summary>
        /// Clears the Express search display and every toast, captures the chord currently on the
        /// fretboard, and then starts scale mode.
        /// </summary>
        public async Task GammeStartFromExpressCmd()
        {
            lastRecenteredChordId = "";
            BtNextPreviousIsVisible = false;
            LabelNextPreviousIsVisible = false;
            ToastExpressModeIsVisible = false;
            ChordPicIsVisible = false;
            ImageLoadingIndicatorIsVisible = false;
            // Set before the awaited delay below so the picture fade sees the cancel request.
            cancelPicOverOpacityAnimation = true;
            App.ExpressOrNotExpressSearch = "NotExpressSearch";
            App.ExpressCreaOrNotExpressCrea = "NotExpressCrea";
            // Only when a chord picture is being shown: it stops the running fade on PicOver,
            // waits 100 ms, restores full opacity on all three image layers and empties both
            // picture sources.
            if (DisplayPicBool)
            {
                PicOver.AbortAnimation("FadeTo");
                await Task.Delay(100);
                PicXXX.Opacity = PicOver.Opacity = PicUnder.Opacity = 1;
                ChordPicSource = ChordPicXXXSource = "";
            }
            BtNextPreviousIsVisible = false;
            LabelNextPreviousIsVisible = false;
            NumFretScrollIsVisible = false;
            NavToChordExpress_IsVisible = true;
            App.ExpressOrNotExpressSearch = "NotExpressSearch";
            ToastExpressModeIsVisible = false;
            ToastMainPageIsVisible = false;
            ToastNumberOfChordNamesIsVisible = false;
            // If a chord is read, it is stored with the tag "ExpressSearch" in
            // memoStateBeforeGammeInterlude; if the read returns null, the field keeps its
            // previous value.
            CurrentChord = ReadTheChordOnTheFretBoard(false);
            if (CurrentChord != null)
            {
                memoStateBeforeGammeInterlude = new Tuple<string, Chord>("ExpressSearch", CurrentChord);
            }
            await StartGammeModeAsync();
        }
        private void CloseGammeListCmd()
        {
            ListGammeIsVisible = false;
        }
        private void OpenGammeListCmd()
        {
            ListGammeIsVisible = true;
        }

        /// <summary>
        /// Resets display flags, texts, selections and helper objects to their starting values.
        /// </summary>
        private void Initialize()
        {
            toCenter = 0;
            infosFingeringIsVisible = false;
            capoAndFretGuitStr = "";
            chordPicSource = "";
            numNotesAndTuning = "";
            displayChordNameBackGrndColor = Colors.Transparent;
            tuningIsVisible = true;
            scrollViewTranslationY = 0;
            btTuningPresetsIsVisible = true;
            saveTuningIsVisible = false;
            btShareIsVisible = false;
            btInvertIsVisible = false;
            btRefreshIsVisible = false;
            cancelTuningCrossIsVisible = false;
            btsaveIsVisible = false;
            playIsVisible = false;
            // Holds the notes the user selects, kept sorted by key.
            selectedNotes = new SortedList<int, int>(); // va permettre de recenser les notes sélectionnées par l'utilisateur
            capoToSlideUnderIsVisible = false;
            gridTonicsViewIsVisible = true;
            // The first slot is -1, following the French comment; the other nine slots start at 0.
            translationCapo = [-1, 0, 0, 0, 0, 0, 0, 0, 0, 0]; // -1 pour pas le montrer

            // variables d'initalisation utilisateur
            alertesSlidesTranslationY = 0;
            blockedHdeMancheTranslationY = 0;
            nextModeCreaOrIdOrGamme = "Crea";
            swipeInfoIsVisible = false;
            // Starts the tonic column shifted left by the full width of the left side column.
            tonicsViewTranslationX = -App.staticColumnLatGWidth;
            aquaLineHeight = 0;
            alertSlideUnderCapoIsVisible = false;
            alertSlideUnderHeadIsVisible = false;
            numFretScroll = "0";
            numFretScrollIsVisible = false;
            displayInvChordTextOpacity = 1;
            displayChordTextOpacity = 1;
            displayChordTextBckGrdOpacity = 1;

            navToChordExpress_IsVisible = true;
            // Standard guitar tuning from the low string to the high string: E2 A2 D3 G3 B3 E4.
            tuning = new Tuning(NoteAndOct.E2, NoteAndOct.A2, NoteAndOct.D3, NoteAndOct.G3, NoteAndOct.B3, NoteAndOct.E4);
            capo = 0; 
            // Both indices start at -1, which is outside any list index, while the color index
            // starts at 0.
            selectedBasicChord_TonicIndex = -1;
            selectedBasicChord_ColorIndex = 0;
            selectedBasicListOfChords = new List<Chord>();  
            selectedBasicChordIndex = -1;
            allQuizzChordColorBtNum = [24, 0, 2, 1, 8, 10, 6, 9, 11, 12];
            selectedChordColorOnScreen = "";
            wantedChordColorOnButtons = "";
            byPassRefreshButton = false;
            byPassFretUnderHead = false;
            byPassGetDisplayInv = false;
            dontScrollChordColors = false;
            FretRangeArray = [];
            FirstAccessOfMainPageAccess = 0;
            GridTonicsView = new Grid();
            GridChordsColorView = new ChordsColorView();
            FlexLayoutGridGammeView = new FlexLayout();
            scrollPartition = new List<double>();
            previousScrollY = 0;
            // A threshold of 20 is used for scroll handling together with previousScrollY.
            sensitivityThreshold = 20;
            chordPicList = new List<string>();
            cancelPicOverOpacityAnimation = false;
            memoVisibleNoteNums = new List<Tuple<int, string, string>>();
            AlertPicsNoInternetDone = false;
            // System.Timers.Timer takes its interval in milliseconds, so the picture timer is set
            // to 2 seconds.
            picDisplayTimer = new System.Timers.Timer(2000);
            // Half the right column width minus half a tonic button width centers a button in that
            // column, then XSsize moves it further left; for example, 100, 40 and 5 give 50 - 20 -
            // 5 = 25.
            GridTonicsViewXtranslateTo = (ColumnLatDWidth / 2) - (TonicButtonWidth / 2) - XSsize;
        }

        /// <summary>
        /// Writes opacity d to the tonic quiz button with number 0 to 11; any other number is
        /// ignored without error.
        /// </summary>
        private void RefreshBtTonicQuizzOpacity(int num, double d)
        {
            switch (num)
            {
                case 0: BtTonicQuizzOpacity00 = d; break;
                case 1: BtTonicQuizzOpacity01 = d; break;
                case 2: BtTonicQuizzOpacity02 = d; break;
                case 3: BtTonicQuizzOpacity03 = d; break;
                case 4: BtTonicQuizzOpacity04 = d; break;
                case 5: BtTonicQuizzOpacity05 = d; break;
                case 6: BtTonicQuizzOpacity06 = d; break;
                case 7: BtTonicQuizzOpacity07 = d; break;
                case 8: BtTonicQuizzOpacity08 = d; break;
                case 9: BtTonicQuizzOpacity09 = d; break;
                case 10: BtTonicQuizzOpacity10 = d; break;
                case 11: BtTonicQuizzOpacity11 = d; break;
            }
        }
        /// <summary>
        /// The loop runs i from 1 to 12 but passes i - 1, so it covers tonic buttons 0 to 11,
        /// giving each a transparent background and aqua text.
        /// </summary>
        private void GetAllTonicButtonsOff()
        {
            for (int i = 1; i <= 12; i++)
            {
                RefreshBtTonicBackgroundColor(i - 1, Colors.Transparent);
                RefreshBtTonicTextColor(i - 1, Colors.Aqua);
            }
        }
        /// <summary>
        /// Reads the opacity of chord-color quiz button 0 to 24; any other number returns 0.
        /// </summary>
        private double BtChordColorQuizzOpacity(int num)
        {
            switch (num)
            {
                case 0: return BtChordColorQuizzOpacity00;
                case 1: return BtChordColorQuizzOpacity01;
                case 2: return BtChordColorQuizzOpacity02;
                case 3: return BtChordColorQuizzOpacity03;
                case 4: return BtChordColorQuizzOpacity04;
                case 5: return BtChordColorQuizzOpacity05;
                case 6: return BtChordColorQuizzOpacity06;
                case 7: return BtChordColorQuizzOpacity07;
                case 8: return BtChordColorQuizzOpacity08;
                case 9: return BtChordColorQuizzOpacity09;
                case 10: return BtChordColorQuizzOpacity10;
                case 11: return BtChordColorQuizzOpacity11;
                case 12: return BtChordColorQuizzOpacity12;
                case 13: return BtChordColorQuizzOpacity13;
                case 14: return BtChordColorQuizzOpacity14;
                case 15: return BtChordColorQuizzOpacity15;
                case 16: return BtChordColorQuizzOpacity16;
                case 17: return BtChordColorQuizzOpacity17;
                case 18: return BtChordColorQuizzOpacity18;
                case 19: return BtChordColorQuizzOpacity19;
                case 20: return BtChordColorQuizzOpacity20;
                case 21: return BtChordColorQuizzOpacity21;
                case 22: return BtChordColorQuizzOpacity22;
                case 23: return BtChordColorQuizzOpacity23;
                case 24: return BtChordColorQuizzOpacity24;
                default: return 0;
            }
        }
        /// <summary>
        /// Updates the scale panels for a set of signatures: an empty set shows only the "open
        /// scale" grid, and a non-empty set shows the play grid plus either the matched name or the
        /// match count.
        /// </summary>
        private void RefreshGammeMatch(SortedSet<int> signatures)
        {
            if (signatures.Count == 0)
            {
                GridGammeNameIsVisible = false;
                GridGammeMatchIsVisible = false;
                GridOpenGammeIsVisible = true;
                GridPlayGammeIsVisible = false;
                return;
            }
            GridPlayGammeIsVisible = true;

            // The two lines each call GetGammes with the same signatures; Item1 is every matching
            // scale and mode pair, and Item2 is the single match used for the name, or null.
            List<Tuple<Gamme, GammeMode>> allMatches = TransversGamme.GetGammes(signatures).Item1;
            Tuple<Gamme, GammeMode> gammeMatch = TransversGamme.GetGammes(signatures).Item2;

            // A non-null single match shows its scale and mode names. Otherwise the match-count
            // grid is shown instead.
            if (gammeMatch != null)
            {
                GridGammeNameText = gammeMatch.Item1.NameGamme;
                GridGammeModeText = gammeMatch.Item2.NameMode;
                GridGammeMatchIsVisible = false;
                GridOpenGammeIsVisible = false;
                GridGammeNameIsVisible = true;
            }
            else
            {
                GridGammeNameIsVisible = false;
                GridOpenGammeIsVisible = false;
                GridGammeMatchIsVisible = true;
            }
            NumberOfGammeMatch = allMatches.Count;
            // Chooses the wording by count: 0 gives the "none" text, 1 the singular text, and 2 or
            // more the plural text.
            switch (NumberOfGammeMatch)
            {
                case 0: GammeMatchText = Resources.Lang.LangResource.GammeMatchNoneText; break;
                case 1: GammeMatchText = Resources.Lang.LangResource.GammeMatchSingulierText; break;
                default: GammeMatchText = Resources.Lang.LangResource.GammeMatchPlurielText; break;
            }

            TransversGamme.SetBordersInListForGamme(allMatches);
        }

        /// <summary>
        /// Toggles one chord-color quiz button between full opacity and dimmed. A null number does
        /// nothing; a non-numeric string makes int.Parse throw.
        /// </summary>
        private void ChordColorSelectQuizzCmd(string num)
        {
            if (num == null)
            {
                return;
            }
            // Clears both guesses before any button state changes, and turns off every tonic and
            // chord-color button so that no highlight stays on.
            QuizzTonicGuess = "";
            QuizzChordColorGuess = " ";
            GetAllTonicButtonsOff();

            LightOffAllChordColorBt();
            int numm = int.Parse(num);
            // Only an exact opacity of 1 counts as lit. For example, button 3 at 1 is dimmed to
            // 0.4, marked visible, and clears TheQuizzChord; pressed again at 0.4, it returns to
            // 1, is marked not visible, and has its own highlight turned off.
            if (BtChordColorQuizzOpacity(numm) == 1)
            {
                RefreshBtChordColorIsVisible(numm, true);
                RefreshBtChordColorQuizzOpacity(numm, 0.4);
                TheQuizzChord = null;
            }
            else
            {
                LightOffOneChordColorBt(numm);
                RefreshBtChordColorIsVisible(numm, false);
                RefreshBtChordColorQuizzOpacity(numm, 1);
            }
            // The grid is set to false and then to true, so it ends up visible.
            GridChordsColorViewIsVisible = false;
            GridChordsColorViewIsVisible = true;
        }
        /// <summary>
        /// Same mapping as the chord-color getter, but only for tonic numbers 0 to 11; any other
        /// number returns 0.
        /// </summary>
        private double BtTonicQuizzOpacity(int num)
        {
            switch (num)
            {
                case 0: return BtTonicQuizzOpacity00;
                case 1: return BtTonicQuizzOpacity01;
                case 2: return BtTonicQuizzOpacity02;
                case 3: return BtTonicQuizzOpacity03;
                case 4: return BtTonicQuizzOpacity04;
                case 5: return BtTonicQuizzOpacity05;
                case 6: return BtTonicQuizzOpacity06;
                case 7: return BtTonicQuizzOpacity07;
                case 8: return BtTonicQuizzOpacity08;
                case 9: return BtTonicQuizzOpacity09;
                case 10: return BtTonicQuizzOpacity10;
                case 11: return BtTonicQuizzOpacity11;
                default: return 0;
            }
        }
        /// <summary>
        /// Resets all 25 scale-note buttons, 0 to 24, to a transparent background with white text.
        /// </summary>
        private void LightOffAllGammeNoteBt()
        {
            for (int i = 0; i < 25; i++)
            {
                RefreshBtGammeNoteBackgroundColor(i, Colors.Transparent);
                RefreshBtGammeNoteTextColor(i, Colors.White);
            }
        }
        /// <summary>
        /// Resets all 25 chord-color buttons, the same 0 to 24 range that BtChordColorQuizzOpacity
        /// reads, to a transparent background with aqua text.
        /// </summary>
        private void LightOffAllChordColorBt()
        {
            for (int i = 0; i < 25; i++)
            {
                RefreshBtChordColorBackgroundColor(i, Colors.Transparent);
                RefreshBtChordColorTextColor(i, Colors.Aqua);
            }
        }
        /// <summary>
        /// Resets one chord-color button with the same colors as the full reset, leaving the others
        /// unchanged.
        /// </summary>
        private void LightOffOneChordColorBt(int num)
        {
            RefreshBtChordColorBackgroundColor(num, Colors.Transparent);
            RefreshBtChordColorTextColor(num, Colors.Aqua);
        }
    }
}
