/*
 * Holds the bindable state and the command objects of MainVM for the main fretboard screen:
 * visibility flags for fret numbers, capo marks and the scale list, text opacities, and layout
 * values computed from sizes kept as static fields on App. Views bind to these properties, and
 * setters announce changes through SetPropertyValue or RaisePropertyChanged from BaseVM. The
 * command properties wrap MainVM handler methods for taps, long presses and swipes. Setting
 * SelectedBasicChordNum also shows or hides the cover group for the user's hand. The handlers
 * whose names end in FromExpress first await BackToMainPageCmd, and only then start creation, quiz
 * or scale mode.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;

using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui.Views;

using DorveMex.MVVMModel;
using CommunityToolkit.Maui.Converters;



namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        /// <summary>
        /// Each setter goes through SetPropertyValue, so a binding sees the new value when it
        /// changes.
        /// </summary>
        private bool numberOfChordNamesIsVisible = false;
        /// <summary>
        /// StopNumberOfChordNamesCmd sets this to false and also stores the user's choice to stop
        /// it.
        /// </summary>
        public bool NumberOfChordNamesIsVisible { get { return numberOfChordNamesIsVisible; } set { SetPropertyValue(ref numberOfChordNamesIsVisible, value); } }

        /// <summary>
        /// Only frets 07 and 08 have this flag. Like every bool field here, each starts false until
        /// something sets it.
        /// </summary>
        private bool fretUnderHeadIsVisible07;
        public bool FretUnderHeadIsVisible07 { get { return fretUnderHeadIsVisible07; } set { SetPropertyValue(ref fretUnderHeadIsVisible07, value); } }

        private bool fretUnderHeadIsVisible08;
        public bool FretUnderHeadIsVisible08 { get { return fretUnderHeadIsVisible08; } set { SetPropertyValue(ref fretUnderHeadIsVisible08, value); } }

        private bool labelBigNumFretIsVisible01;
        public bool LabelBigNumFretIsVisible01 { get { return labelBigNumFretIsVisible01; } set { SetPropertyValue(ref labelBigNumFretIsVisible01, value); } }

        private bool labelBigNumFretIsVisible03;
        public bool LabelBigNumFretIsVisible03 { get { return labelBigNumFretIsVisible03; } set { SetPropertyValue(ref labelBigNumFretIsVisible03, value); } }

        private bool labelBigNumFretIsVisible05;
        public bool LabelBigNumFretIsVisible05 { get { return labelBigNumFretIsVisible05; } set { SetPropertyValue(ref labelBigNumFretIsVisible05, value); } }

        private bool labelBigNumFretIsVisible07;
        public bool LabelBigNumFretIsVisible07 { get { return labelBigNumFretIsVisible07; } set { SetPropertyValue(ref labelBigNumFretIsVisible07, value); } }

        private bool labelBigNumFretIsVisible10;
        public bool LabelBigNumFretIsVisible10 { get { return labelBigNumFretIsVisible10; } set { SetPropertyValue(ref labelBigNumFretIsVisible10, value); } }

        private bool labelBigNumFretIsVisible12;
        public bool LabelBigNumFretIsVisible12 { get { return labelBigNumFretIsVisible12; } set { SetPropertyValue(ref labelBigNumFretIsVisible12, value); } }

        /// <summary>
        /// Nine independent capo flags, 01 to 09. Setting one does not clear the others, so keeping
        /// a single capo mark visible is up to whatever code sets them.
        /// </summary>
        private bool capoIsVisible01;
        public bool CapoIsVisible01 { get { return capoIsVisible01; } set { SetPropertyValue(ref capoIsVisible01, value); } }

        private bool capoIsVisible02;
        public bool CapoIsVisible02 { get { return capoIsVisible02; } set { SetPropertyValue(ref capoIsVisible02, value); } }

        private bool capoIsVisible03;
        public bool CapoIsVisible03 { get { return capoIsVisible03; } set { SetPropertyValue(ref capoIsVisible03, value); } }

        private bool capoIsVisible04;
        public bool CapoIsVisible04 { get { return capoIsVisible04; } set { SetPropertyValue(ref capoIsVisible04, value); } }

        private bool capoIsVisible05;
        public bool CapoIsVisible05 { get { return capoIsVisible05; } set { SetPropertyValue(ref capoIsVisible05, value); } }

        private bool capoIsVisible06;
        public bool CapoIsVisible06 { get { return capoIsVisible06; } set { SetPropertyValue(ref capoIsVisible06, value); } }

        private bool capoIsVisible07;
        public bool CapoIsVisible07 { get { return capoIsVisible07; } set { SetPropertyValue(ref capoIsVisible07, value); } }

        private bool capoIsVisible08;
        public bool CapoIsVisible08 { get { return capoIsVisible08; } set { SetPropertyValue(ref capoIsVisible08, value); } }

        private bool capoIsVisible09;
        public bool CapoIsVisible09 { get { return capoIsVisible09; } set { SetPropertyValue(ref capoIsVisible09, value); } }

        /// <summary>
        /// Nine independent flags for the very big fret labels, 01 to 09. They follow the same
        /// pattern as the capo flags and are not tied to them here.
        /// </summary>
        private bool labelVeryBigNumFretIsVisible01;
        public bool LabelVeryBigNumFretIsVisible01 { get { return labelVeryBigNumFretIsVisible01; } set { SetPropertyValue(ref labelVeryBigNumFretIsVisible01, value); } }

        private bool labelVeryBigNumFretIsVisible02;
        public bool LabelVeryBigNumFretIsVisible02 { get { return labelVeryBigNumFretIsVisible02; } set { SetPropertyValue(ref labelVeryBigNumFretIsVisible02, value); } }

        private bool labelVeryBigNumFretIsVisible03;
        public bool LabelVeryBigNumFretIsVisible03 { get { return labelVeryBigNumFretIsVisible03; } set { SetPropertyValue(ref labelVeryBigNumFretIsVisible03, value); } }

        private bool labelVeryBigNumFretIsVisible04;
        public bool LabelVeryBigNumFretIsVisible04 { get { return labelVeryBigNumFretIsVisible04; } set { SetPropertyValue(ref labelVeryBigNumFretIsVisible04, value); } }

        private bool labelVeryBigNumFretIsVisible05;
        public bool LabelVeryBigNumFretIsVisible05 { get { return labelVeryBigNumFretIsVisible05; } set { SetPropertyValue(ref labelVeryBigNumFretIsVisible05, value); } }

        private bool labelVeryBigNumFretIsVisible06;
        public bool LabelVeryBigNumFretIsVisible06 { get { return labelVeryBigNumFretIsVisible06; } set { SetPropertyValue(ref labelVeryBigNumFretIsVisible06, value); } }

        private bool labelVeryBigNumFretIsVisible07;
        public bool LabelVeryBigNumFretIsVisible07 { get { return labelVeryBigNumFretIsVisible07; } set { SetPropertyValue(ref labelVeryBigNumFretIsVisible07, value); } }

        private bool labelVeryBigNumFretIsVisible08;
        public bool LabelVeryBigNumFretIsVisible08 { get { return labelVeryBigNumFretIsVisible08; } set { SetPropertyValue(ref labelVeryBigNumFretIsVisible08, value); } }

        private bool labelVeryBigNumFretIsVisible09;
        public bool LabelVeryBigNumFretIsVisible09 { get { return labelVeryBigNumFretIsVisible09; } set { SetPropertyValue(ref labelVeryBigNumFretIsVisible09, value); } }

        /// <summary>
        /// Eight flags, 01 to 08, for the fret under the capo. Each is set on its own, with no link
        /// to the CapoIsVisible flags in this code.
        /// </summary>
        private bool fretUnderCapoIsVisible01;
        public bool FretUnderCapoIsVisible01 { get { return fretUnderCapoIsVisible01; } set { SetPropertyValue(ref fretUnderCapoIsVisible01, value); } }

        private bool fretUnderCapoIsVisible02;
        public bool FretUnderCapoIsVisible02 { get { return fretUnderCapoIsVisible02; } set { SetPropertyValue(ref fretUnderCapoIsVisible02, value); } }

        private bool fretUnderCapoIsVisible03;
        public bool FretUnderCapoIsVisible03 { get { return fretUnderCapoIsVisible03; } set { SetPropertyValue(ref fretUnderCapoIsVisible03, value); } }

        private bool fretUnderCapoIsVisible04;
        public bool FretUnderCapoIsVisible04 { get { return fretUnderCapoIsVisible04; } set { SetPropertyValue(ref fretUnderCapoIsVisible04, value); } }

        private bool fretUnderCapoIsVisible05;
        public bool FretUnderCapoIsVisible05 { get { return fretUnderCapoIsVisible05; } set { SetPropertyValue(ref fretUnderCapoIsVisible05, value); } }

        private bool fretUnderCapoIsVisible06;
        public bool FretUnderCapoIsVisible06 { get { return fretUnderCapoIsVisible06; } set { SetPropertyValue(ref fretUnderCapoIsVisible06, value); } }

        private bool fretUnderCapoIsVisible07;
        public bool FretUnderCapoIsVisible07 { get { return fretUnderCapoIsVisible07; } set { SetPropertyValue(ref fretUnderCapoIsVisible07, value); } }

        private bool fretUnderCapoIsVisible08;
        public bool FretUnderCapoIsVisible08 { get { return fretUnderCapoIsVisible08; } set { SetPropertyValue(ref fretUnderCapoIsVisible08, value); } }

        /// <summary>
        /// The text and its visibility flag are separate properties, so showing the label does not
        /// fill in the text, and the reverse is also true.
        /// </summary>
        private string numFretScroll;
        public string NumFretScroll { get { return numFretScroll; } set { SetPropertyValue(ref numFretScroll, value); } }
        private bool numFretScrollIsVisible;
        public bool NumFretScrollIsVisible { get { return numFretScrollIsVisible; } set { SetPropertyValue(ref numFretScrollIsVisible, value); } }

        private bool listGammeIsVisible;
        public bool ListGammeIsVisible { get { return listGammeIsVisible; } set { SetPropertyValue(ref listGammeIsVisible, value); } }


        /// <summary>
        /// Returns the shared App.staticAllScales list itself on every read. This property raises
        /// no change notification, so a binding is not told when the list's contents change.
        /// </summary>
        public List<Gamme> GammeItems { get { return App.staticAllScales; } }
        /// <summary>
        /// Gamme00 to Gamme08 read fixed positions 0 to 8 of the same list. Any of them throws
        /// ArgumentOutOfRangeException if the list is too short; for example, Gamme08 needs at
        /// least nine scales.
        /// </summary>
        public Gamme Gamme00 { get { return App.staticAllScales[0]; } }
        public Gamme Gamme01 { get { return App.staticAllScales[1]; } }
        public Gamme Gamme02 { get { return App.staticAllScales[2]; } }
        public Gamme Gamme03 { get { return App.staticAllScales[3]; } }
        public Gamme Gamme04 { get { return App.staticAllScales[4]; } }
        public Gamme Gamme05 { get { return App.staticAllScales[5]; } }
        public Gamme Gamme06 { get { return App.staticAllScales[6]; } }
        public Gamme Gamme07 { get { return App.staticAllScales[7]; } }
        public Gamme Gamme08 { get { return App.staticAllScales[8]; } }


        private Color allGammesBackGrndColor;
        public Color AllGammesBackGrndColor { get { return allGammesBackGrndColor; } set { SetPropertyValue(ref allGammesBackGrndColor, value); } 
        }





        /// <summary>
        /// The three opacities are stored exactly as given. Nothing here clamps them to the 0 to 1
        /// range.
        /// </summary>
        private double displayInvChordTextOpacity;
        public double DisplayInvChordTextOpacity { get { return displayInvChordTextOpacity; } set { SetPropertyValue(ref displayInvChordTextOpacity, value); } }

        private double displayChordTextOpacity;
        public double DisplayChordTextOpacity { get { return displayChordTextOpacity; } set { SetPropertyValue(ref displayChordTextOpacity, value); } }

        private double displayChordTextBckGrdOpacity;
        public double DisplayChordTextBckGrdOpacity { get { return displayChordTextBckGrdOpacity; } set { SetPropertyValue(ref displayChordTextBckGrdOpacity, value); } }



        /// <summary>
        /// Two independent flags; setting one does not change the other.
        /// </summary>
        private bool grayChordExpress_IsVisible;
        public bool GrayChordExpress_IsVisible { get { return grayChordExpress_IsVisible; } set { SetPropertyValue(ref grayChordExpress_IsVisible, value); } }
        private bool navToChordExpress_IsVisible;
        public bool NavToChordExpress_IsVisible { get { return navToChordExpress_IsVisible; } set { SetPropertyValue(ref navToChordExpress_IsVisible, value); } }


        private int selectedBasicChordNum;
        /// <summary>
        /// Setting this also moves the cover group for the user's hand: a nonzero number hides it
        /// and zero shows it again. The setter raises its own notification instead of going through
        /// SetPropertyValue, because the cover step has to run between storing the value and
        /// announcing it.
        /// </summary>
        public int SelectedBasicChordNum
        {
            get => selectedBasicChordNum;
            set
            {
                // If the value has not changed, nothing happens: the cover flags are left as they
                // are and no notification is raised.
                if (selectedBasicChordNum != value)
                {
                    selectedBasicChordNum = value;

                    // Only one flag is touched, the left-hand or the right-hand one, and the other
                    // hand's flag keeps its current value.
                    if (selectedBasicChordNum != 0)
                    {
                        // This is an exact, case-sensitive comparison with "LeftHanded"; any other
                        // value counts as right-handed. For example, setting 3 when
                        // App.leftOrRightHanded is "RightHanded" sets
                        // CacheGroupeMainDroiteIsVisible to false.
                        if (App.leftOrRightHanded == "LeftHanded")
                        { CacheGroupeMainGaucheIsVisible = false; }
                        else { CacheGroupeMainDroiteIsVisible = false; }
                    }
                    else //affiche
                    {
                        if (App.leftOrRightHanded == "LeftHanded")
                        {CacheGroupeMainGaucheIsVisible = true; }
                        else { CacheGroupeMainDroiteIsVisible = true; }
                    }

                    // This is raised after the cover flag has been updated, so handlers of this
                    // notification already see the new cover state.
                    RaisePropertyChanged(nameof(SelectedBasicChordNum));
                }
            }
        }



        /// <summary>
        /// Half the App.staticColumnLatGWidth column, minus one thirtieth of App.largeurManche. For
        /// a column of 200 and a largeurManche of 300, that is 100 - 10 = 90. The value is worked
        /// out again on each read and raises no notification, so a binding keeps whatever it got
        /// when it read.
        /// </summary>
        public double ChordColor_ButtonWidth { get { return 00.5 * (App.staticColumnLatGWidth) - App.largeurManche / 30d; } }



        private int basicListOfChordsCount;
        public int BasicListOfChordsCount { get { return basicListOfChordsCount; } set { SetPropertyValue(ref basicListOfChordsCount, value); } }

        private bool _isButtonGammeListClicked;
        public bool IsButtonGammeListClicked { get { return _isButtonGammeListClicked; } set { SetPropertyValue(ref _isButtonGammeListClicked, value); } }



        /// <summary>
        /// Each command getter builds a new command object on every read. Running state, such as
        /// whether an AsyncRelayCommand is busy, belongs only to the instance that a given binding
        /// got.
        /// </summary>
        public AsyncRelayCommand RefreshButtonCommand { get { return new AsyncRelayCommand(RefreshButtonAsyncCmd); } }
        public RelayCommand BackToStandardTuningCommand { get { return new RelayCommand(BackToStandardTuningCmd); } }  
        public RelayCommand PressLogoCommand { get { return new RelayCommand(PressLogoCmd); } }
        public RelayCommand ReleaseLogoCommand { get { return new RelayCommand(ReleaseLogoCmd); } }
        public AsyncRelayCommand InvertCommand { get { return new AsyncRelayCommand(InvertAsyncCmd); } }
        /// <summary>
        /// The string parameter picks the action; "Start" is the value that the FromExpress
        /// handlers below pass in.
        /// </summary>
        public AsyncRelayCommand<string> ModeCreaStartOrQuitCommand { get { return new AsyncRelayCommand<string>(ModeCreaStartOrQuitAsyncCmd); } }
        public AsyncRelayCommand ModeCreaStartFromExpressCommand { get { return new AsyncRelayCommand(ModeCreaStarFromExpressCmd); } }
        public AsyncRelayCommand ModeSwipeViewCommand { get { return new AsyncRelayCommand(ModeSwipeViewAsyncCmd); } }
        public RelayCommand SwipeStartedCommand { get { return new RelayCommand(SwipeStartedCmd); } }
        public RelayCommand SaveTuningButtonCommand { get { return new RelayCommand(SaveTuningButtonCmd); } }
        public RelayCommand<string> TuneUpCommand { get { return new RelayCommand<string>(TuneUpCmd); } }
        public RelayCommand<string> TuneDownCommand { get { return new RelayCommand<string>(TuneDownCmd); } }
        public RelayCommand<string> CapoClickedCommand { get { return new RelayCommand<string>(CapoClickedCmd); } }

        public AsyncRelayCommand<string> TonicButtonCommand { get { return new AsyncRelayCommand<string>(TonicButtonCmd); } }
        public AsyncRelayCommand<string> ChordColorButtonCommand { get { return new AsyncRelayCommand<string>(ChordColorButtonAsyncCmd); } }
        public AsyncRelayCommand<string> LongPressTonicButtonCommand { get { return new AsyncRelayCommand<string>(LongPressTonicButtonAsyncCmd); } }

        public AsyncRelayCommand BackToMainPageCommand { get { return new AsyncRelayCommand(BackToMainPageCmd); } }
        public AsyncRelayCommand ExpressSearchCommand { get { return new AsyncRelayCommand(ExpressSearchAsyncCmd); } }
        public AsyncRelayCommand NextChordCommand { get { return new AsyncRelayCommand(NextChordCmd); } }
        public AsyncRelayCommand PreviousChordCommand { get { return new AsyncRelayCommand(PreviousChordCmd); } }

        public RelayCommand StopNumberOfChordNamesCommand { get { return new RelayCommand(StopNumberOfChordNamesCmd); } }
        public AsyncRelayCommand ShareCommand { get { return new AsyncRelayCommand(ShareAsyncCmd); } }

        public AsyncRelayCommand ReleaseDisplayChordCommand { get { return new AsyncRelayCommand(ReleaseDisplayChordAsyncCmd); } }
        public AsyncRelayCommand PressDisplayChordCommand { get { return new AsyncRelayCommand(PressDisplayChordAsyncCmd); } }
        public AsyncRelayCommand SaveChordCommand { get { return new AsyncRelayCommand(SaveChordAsyncCmd); } }    //long press on the chord name
        public AsyncRelayCommand<string> PlayCommand { get { return new AsyncRelayCommand<string>(PlayAsyncCmd); } }
        public AsyncRelayCommand SwipeRigthToPlayCommand { get { return new AsyncRelayCommand(SwipeRigthToPlayAsyncCmd); } }
        public AsyncRelayCommand SwipeLeftToPlayCommand { get { return new AsyncRelayCommand(SwipeLeftToPlayAsyncCmd); } }

        public RelayCommand<string> ChordColorSelectQuizzCommand { get { return new RelayCommand<string>(ChordColorSelectQuizzCmd); } }
        public AsyncRelayCommand<string> QuizzHelpCommand { get { return new AsyncRelayCommand<string>(QuizzHelpCmd); } }
        public AsyncRelayCommand<string> UpdateQuizzChordCommand { get { return new AsyncRelayCommand<string>(UpdateQuizzChordCmd); } }
        public AsyncRelayCommand QuizzVerifyCommand { get { return new AsyncRelayCommand(QuizzVerifyAsyncCmd); } }
        public AsyncRelayCommand QuizzAgainOrResetCommand { get { return new AsyncRelayCommand(QuizzAgainOrResetAsyncCmd); } }
        public AsyncRelayCommand QuizzStartFromExpressCommand { get { return new AsyncRelayCommand(QuizzStartFromExpressCmd); } }
        public AsyncRelayCommand<string> QuizzStartOrQuitCommand { get { return new AsyncRelayCommand<string>(QuizzStartOrQuitAsyncCmd); } }


        public RelayCommand CombinaisonsQuizzCommand { get { return new RelayCommand(CombinaisonsQuizzCmd); } }
        public RelayCommand<string> TonicSelectQuizzCommand { get { return new RelayCommand<string>(TonicSelectQuizzCmd); } }
        public RelayCommand AllChordColorQuizzCommand { get { return new RelayCommand(AllChordColorQuizzCmd); } }
        public RelayCommand AllTonicQuizzCommand { get { return new RelayCommand(AllTonicQuizzCmd); } }
        /// <summary>
        /// These two are set only from inside MainVM, through the private setter. They read as null
        /// until that happens.
        /// </summary>
        public ICommand GridNoteTappedCommand { get; private set; }
        public ICommand GridNoteDoubleTappedCommand { get; private set; }

        public AsyncRelayCommand StopDisplayPicBoolCommand { get { return new AsyncRelayCommand(StopDisplayPicBoolAsyncCmd); } }
        public AsyncRelayCommand DisplayPicBoolCommand { get { return new AsyncRelayCommand(DisplayPicBoolAsyncCmd); } }


        public AsyncRelayCommand<string> PlayGammeCommand { get { return new AsyncRelayCommand<string>(PlayGammeAsyncCmd); } }
        public RelayCommand CloseGammeListCommand { get { return new RelayCommand(CloseGammeListCmd); } }
        public RelayCommand OpenGammeListCommand { get { return new RelayCommand(OpenGammeListCmd); } }

        /// <summary>
        /// These typed commands need a parameter of the matching type: GammeMode for this one and
        /// Gamme for the next.
        /// </summary>
        public AsyncRelayCommand<GammeMode> ShowGammeFromGammeModeAsyncCommand { get { return new AsyncRelayCommand<GammeMode>(ShowGammeFromGammeModeAsyncCmd); } }
        public AsyncRelayCommand<Gamme> ShowGammeFromGammeAsyncCommand { get { return new AsyncRelayCommand<Gamme>(ShowGammeFromGammeAsyncCmd); } }
        public AsyncRelayCommand ModeGammeStartOrQuitCommand { get { return new AsyncRelayCommand(ModeGammeStartOrQuitAsyncCmd); } }
        public AsyncRelayCommand GammeStartFromExpressCommand { get { return new AsyncRelayCommand(GammeStartFromExpressCmd); } }



        /// <summary>
        /// Plain auto-properties: assigning them raises no change notification, so bound views are
        /// not refreshed by the assignment alone.
        /// </summary>
        public Chord TheQuizzChord { get; set; }
        public Chord CurrentChord { get; set; }
        public Thickness MarginDisplayLabelCapo
        {
            get
            {
                // The left margin is half the height at index 15 and the bottom is minus 3.5 times
                // the height at index 0. Both are top and right are 0. For example, heights of 40
                // and 60 give Thickness(20, 0, 0, -210). App.staticHeigthFrets must hold at least
                // 16 entries.
                var a = App.staticHeigthFrets[15] / 2;
                var b = 0;
                var c = 0;
                var d = -1 * 3.5 * App.staticHeigthFrets[0];
                return new Thickness(a, b, c, d);
            }
            
        }


        /// <summary>
        /// Because the field is readonly, it can only be assigned in a constructor or an
        /// initializer. TonicButtonsMargin builds a new Thickness from it on each read, with only
        /// the left side set.
        /// </summary>
        readonly double tonicButtonsMarginL;
        public Thickness TonicButtonsMargin { get { return new Thickness(tonicButtonsMarginL, 0, 0, 0); } }
        /// <summary>
        /// The two-argument Thickness gives Lsize to the left and right sides and 2 to the top and
        /// bottom.
        /// </summary>
        public Thickness GammeButtonMargin { get { return new Thickness(Lsize, 2); } }


        /// <summary>
        /// This width is fixed once, at construction. ChordColor_ButtonWidth above is a separate
        /// value that is recomputed on every read.
        /// </summary>
        readonly double chordColorButtonWidth;
        public double ChordColorButtonWidth { get { return chordColorButtonWidth; } }

        public GammeMode CurrentGammeMode { get; set; }

        /// <summary>
        /// This is a public field, not a property, so changes to it raise no notification. It
        /// starts as AllStrings.C_ModeCreaNotYet, and GammeStartFromExpressCmd overwrites it.
        /// </summary>
        public string memoModeCreaOrIdOrGamme = AllStrings.C_ModeCreaNotYet;




        /// <summary>
        /// First hides the count at once, then records "Stop" in App.userPrefStopNumberOfChordNames
        /// and saves it on the device.
        /// </summary>
        public void StopNumberOfChordNamesCmd()
        {
            NumberOfChordNamesIsVisible = false;
            App.userPrefStopNumberOfChordNames = "Stop";
            
            // The App field is set before this save call, so the save runs after the new
            // preference is in place.
            Transvers.SaveUserPrefstopNumberOfChordNamesInDevice();
        }




        /// <summary>
        /// BackToMainPageCmd is awaited to completion before creation mode starts, so the start
        /// step runs only after the return to the main page has finished.
        /// </summary>
        public async Task ModeCreaStarFromExpressCmd()
        {
            await BackToMainPageCmd();
            await ModeCreaStartOrQuitAsyncCmd("Start");
        }


        /// <summary>
        /// Follows the same order as the creation-mode entry: return to the main page first, then
        /// start the quiz with "Start".
        /// </summary>
        public async Task QuizzStartFromExpressCmd()
        {
            await BackToMainPageCmd();
            await QuizzStartOrQuitAsyncCmd("Start");
        }


        /// <summary>
        /// Returns to the main page, marks the scale mode as not yet started, and then toggles
        /// scale mode.
        /// </summary>
        public async Task GammeStartFromExpressCmd()
        {
            await BackToMainPageCmd();
            // This is written after BackToMainPageCmd returns and before
            // ModeGammeStartOrQuitAsyncCmd runs, so any value the return to the main page left in
            // the field is replaced.
            memoModeCreaOrIdOrGamme = "GammeNotYet";
            await ModeGammeStartOrQuitAsyncCmd();
        }




        //Fonctions utilisées par boutons:
        private void CloseGammeListCmd() { ListGammeIsVisible = false; }    
        /// <summary>
        /// Together with CloseGammeListCmd just above, this is the only code here that sets
        /// ListGammeIsVisible. The pair backs OpenGammeListCommand and CloseGammeListCommand.
        /// </summary>
        private void OpenGammeListCmd() { ListGammeIsVisible = true; }

    }  
}
