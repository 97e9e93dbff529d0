/*
 * Declares the state half of the main page view model: bindable properties for the chord display,
 * tuning buttons, capo and neck overlays, plus fields for the current chord list, gamme, quiz and
 * scroll state that other parts of MainVM work on. Most properties are backing-field pairs whose
 * setters go through SetPropertyValue from BaseVM, while DisplayTonic, CapoAndFretGuitStr,
 * AlertSlideUnderCapoIsVisible and TranslationYCapo call RaisePropertyChanged themselves. Three
 * members do more than store a value: the DisplayTonic setter recomputes which toolbar buttons are
 * shown, the SelectedNotes getter updates PlayIsVisible on every read, and the
 * AlertSlideUnderCapoIsVisible setter swaps the capo overlay through RefreshCapoIsVisible. Several
 * read-only properties compute sizes from static layout values on App each time they are read, so
 * they follow those values but raise no notification when those values change.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Diagnostics;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Text;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Controls.PlatformConfiguration;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;


namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        #region

        string displayInvTonic;
        public string DisplayInvTonic
        {
            get => displayInvTonic;
            set => SetPropertyValue(ref displayInvTonic, value);
        }

        string displayInvInfoChordsName;
        /// <summary>
        /// The getter and setter are asymmetric. The setter stores the text as given, while each
        /// read rewrites the backing field with its transformed form.
        /// </summary>
        public string DisplayInvInfoChordsName
        {
            get
            {
                // Each read passes the stored text through Transvers.GetInfosWithNiNi and writes
                // the result back into the field, so after the first read the field holds the
                // transformed text. Any later read transforms that already-transformed text again.
                displayInvInfoChordsName = Transvers.GetInfosWithNiNi(displayInvInfoChordsName);
                return displayInvInfoChordsName;
            }
            set
            {
                SetPropertyValue(ref displayInvInfoChordsName, value);

            }
        }

        bool displayInvChordTextIsVisible;
        public bool DisplayInvChordTextIsVisible
        {
            get => displayInvChordTextIsVisible;
            set => SetPropertyValue(ref displayInvChordTextIsVisible, value);
        }

        string displayInvChordColor;
        public string DisplayInvChordColor
        {
            get => displayInvChordColor;
            set => SetPropertyValue(ref displayInvChordColor, value);
        }

        /// <summary>
        /// This backing field is public, so code that assigns displayTonic directly skips both the
        /// change notification and the button visibility logic in the setter below.
        /// </summary>
        public string displayTonic;
        public string DisplayTonic
        {
            get
            {
                return displayTonic;
            }
            set
            {
                // The notification is raised only on a real change. The visibility block below
                // still runs on every assignment, including when the same value is assigned again.
                if (displayTonic != value)
                {
                    displayTonic = value;
                    RaisePropertyChanged(nameof(DisplayTonic));
                }

                // Only the empty string hides all five buttons. A null tonic is not equal to "",
                // so it takes the else branch and shows the Save button.
                if (displayTonic == "")
                {
                    BtSaveIsVisible = BtRefreshIsVisible = BtInvertIsVisible = BtShareIsVisible = BtVoirIsVisible = false;
                }
                else
                {
                    BtSaveIsVisible = true;
                    // While App.onVerifyQuizz is true, only the Save button is updated here.
                    // Refresh, Invert, Share and Voir keep whatever visibility they had before.
                    if ((!App.onVerifyQuizz))
                    {
                        // Refresh is only ever switched on in this branch, never off. For example,
                        // with the fret scroll indicator hidden and a mode other than
                        // "ExpressSearch" it becomes visible, and it stays visible after later
                        // assignments that fail this test.
                        if ((!NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")) { BtRefreshIsVisible = true; }
                        // Invert, Share and Voir always take the inverse of
                        // BtBackToMainPageIsVisible. If the back-to-main button is shown, all
                        // three are hidden together.
                        BtInvertIsVisible = BtShareIsVisible = BtVoirIsVisible = !BtBackToMainPageIsVisible;
                    }
                }
            }
        }

        string displayInfoChordsName;
        public string DisplayInfoChordsName
        {
            get
            {
                // This getter works the same way as DisplayInvInfoChordsName: each read stores the
                // GetInfosWithNiNi result back into the field.
                displayInfoChordsName = Transvers.GetInfosWithNiNi(displayInfoChordsName);
                return displayInfoChordsName;
            }
            set
            {
                SetPropertyValue(ref displayInfoChordsName, value);

            }
        }

        string displayChordColor;
        public string DisplayChordColor
        {
            get => displayChordColor;
            set => SetPropertyValue(ref displayChordColor, value);
        }

        bool numberOfChordNamesIsVisible;
        public bool NumberOfChordNamesIsVisible
        {
            get => numberOfChordNamesIsVisible;
            set => SetPropertyValue(ref numberOfChordNamesIsVisible, value);
        }

        string numberOfChordNames;
        public string NumberOfChordNames
        {
            get => numberOfChordNames;
            set => SetPropertyValue(ref numberOfChordNames, value);
        }

        /// <summary>
        /// This is half the screen width, recomputed on each read. For example, App.screenWidth 400
        /// gives a threshold of 200.
        /// </summary>
        public double SwipeThreshold => App.screenWidth / 2;

        /// <summary>
        /// This reads entry 14 of App.staticHeigthFrets, so that array must hold at least 15
        /// values. For example, a value of 800 there gives a spacing of 20.
        /// </summary>
        public double AlertFretSpacing => App.staticHeigthFrets[14] / 40;

        public double ColumnBtCapoWidthRedTablette => App.staticColumnBtCapoWidthRedTablette;

        public double ColumnLatGWidthRedTablette => App.staticColumnLatGWidthRedTablette;

        public double ColumnLatDWidthRedTablette => App.staticColumnLatDWidthRedTablette;

        /// <summary>
        /// The width left between the left and right lateral columns is split into six equal parts.
        /// For example, a screen 400 wide with columns of 40 and 40 gives (400 - 80) / 6 = 53.33.
        /// </summary>
        public double SelectedHeight => (App.screenWidth - (App.staticColumnLatGWidth + App.staticColumnLatDWidth)) / 6;

        double colonneDroiteQCG_Opacity;
        public double ColonneDroiteQCG_Opacity
        {
            get => colonneDroiteQCG_Opacity;
            set => SetPropertyValue(ref colonneDroiteQCG_Opacity, value);
        }

        double grabWidth;
        public double GrabWidth
        {
            get => grabWidth;
            set => SetPropertyValue(ref grabWidth, value);
        }

        double toCenter;
        public double ToCenter
        {
            get => toCenter;
            set => SetPropertyValue(ref toCenter, value);
        }

        bool infosFingeringIsVisible;
        public bool InfosFingeringIsVisible
        {
            get => infosFingeringIsVisible;
            set => SetPropertyValue(ref infosFingeringIsVisible, value);
        }

        string capoAndFretGuitStr;
        /// <summary>
        /// Unlike the SetPropertyValue properties, this one raises a change notification on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        public string CapoAndFretGuitStr
        {
            get
            {
                return capoAndFretGuitStr;
            }
            set
            {
                capoAndFretGuitStr = value;
                RaisePropertyChanged(nameof(CapoAndFretGuitStr));
            }
        }

        string chordPicSource;
        public string ChordPicSource
        {
            get => chordPicSource;
            set => SetPropertyValue(ref chordPicSource, value);
        }

        string numNotesAndTuning;
        public string NumNotesAndTuning
        {
            get =>  numNotesAndTuning;
            set => SetPropertyValue(ref numNotesAndTuning, value);
        }

        string gridGammeNameText;
        public string GridGammeNameText { 
            get => gridGammeNameText; 
            set => SetPropertyValue(ref gridGammeNameText, value); }

        string gridGammeModeText;
        public string GridGammeModeText
        {
            get => gridGammeModeText;
            set => SetPropertyValue(ref gridGammeModeText, value);
        }

        Color displayBackGrndColor;
        public Color DisplayBackGrndColor
        {
            get => displayBackGrndColor;
            set => SetPropertyValue(ref displayBackGrndColor, value);
        }

        bool tuningIsVisible;
        public bool TuningIsVisible
        {
            get { return tuningIsVisible; }
            set => SetPropertyValue(ref tuningIsVisible, value);
        }

        /// <summary>
        /// This auto-property raises no change notification. A binding reads it only once and will
        /// not see later assignments.
        /// </summary>
        public double GridTonicsViewXtranslateTo { get; set; }

        double grabQUIZTranslationY;
        public double GrabQUIZtranslationY
        {
            get { return grabQUIZTranslationY; }
            set => SetPropertyValue(ref grabQUIZTranslationY, value);
        }

        double grabQUIZTranslationX;
        public double GrabQUIZtranslationX
        {
            get { return grabQUIZTranslationX; }
            set => SetPropertyValue(ref grabQUIZTranslationX, value);
        }

        double scrollViewTranslationY;
        public double ScrollViewTranslationY
        {
            get { return scrollViewTranslationY; }
            set => SetPropertyValue(ref scrollViewTranslationY, value);
        }

        double grabTranspHeight;
        public double GrabTranspHeight
        {
            get { return grabTranspHeight; }
            set => SetPropertyValue(ref grabTranspHeight, value);
        }

        /// <summary>
        /// The getter returns the shared App.staticMetalCapoColor brush on each read, not a brush
        /// owned by this view model.
        /// </summary>
        public LinearGradientBrush CapoColor => App.staticMetalCapoColor;

        #region // Tuning 

        /// <summary>
        /// There are six text geometries, numbered 01 to 06, one per tuning button, each notifying
        /// on its own.
        /// </summary>
        Geometry tuneButtonTextPath01;
        public Geometry TuneButtonTextPath01
        {
            get => tuneButtonTextPath01;
            set => SetPropertyValue(ref tuneButtonTextPath01, value);
        }

        Geometry tuneButtonTextPath02;
        public Geometry TuneButtonTextPath02
        {
            get => tuneButtonTextPath02;
            set => SetPropertyValue(ref tuneButtonTextPath02, value);
        }

        Geometry tuneButtonTextPath03;
        public Geometry TuneButtonTextPath03
        {
            get => tuneButtonTextPath03;
            set => SetPropertyValue(ref tuneButtonTextPath03, value);
        }

        Geometry tuneButtonTextPath04;
        public Geometry TuneButtonTextPath04
        {
            get => tuneButtonTextPath04;
            set => SetPropertyValue(ref tuneButtonTextPath04, value);
        }

        Geometry tuneButtonTextPath05;
        public Geometry TuneButtonTextPath05
        {
            get => tuneButtonTextPath05;
            set => SetPropertyValue(ref tuneButtonTextPath05, value);
        }

        Geometry tuneButtonTextPath06;
        public Geometry TuneButtonTextPath06
        {
            get => tuneButtonTextPath06;
            set => SetPropertyValue(ref tuneButtonTextPath06, value);
        }


        /// <summary>
        /// The up and down colors come in separate sets of six, numbered like the text paths above,
        /// so each tuning button's two arrows can be colored independently.
        /// </summary>
        Color tuneUpButtonColor01;
        public Color TuneUpButtonColor01
        {
            get => tuneUpButtonColor01;
            set => SetPropertyValue(ref tuneUpButtonColor01, value);
        }

        Color tuneUpButtonColor02;
        public Color TuneUpButtonColor02
        {
            get => tuneUpButtonColor02;
            set => SetPropertyValue(ref tuneUpButtonColor02, value);
        }

        Color tuneUpButtonColor03;
        public Color TuneUpButtonColor03
        {
            get => tuneUpButtonColor03;
            set => SetPropertyValue(ref tuneUpButtonColor03, value);
        }

        Color tuneUpButtonColor04;
        public Color TuneUpButtonColor04
        {
            get => tuneUpButtonColor04;
            set => SetPropertyValue(ref tuneUpButtonColor04, value);
        }

        Color tuneUpButtonColor05;
        public Color TuneUpButtonColor05
        {
            get => tuneUpButtonColor05;
            set => SetPropertyValue(ref tuneUpButtonColor05, value);
        }

        Color tuneUpButtonColor06;
        public Color TuneUpButtonColor06
        {
            get => tuneUpButtonColor06;
            set => SetPropertyValue(ref tuneUpButtonColor06, value);
        }

        Color tuneDownButtonColor01;
        public Color TuneDownButtonColor01
        {
            get => tuneDownButtonColor01;
            set => SetPropertyValue(ref tuneDownButtonColor01, value);
        }

        Color tuneDownButtonColor02;
        public Color TuneDownButtonColor02
        {
            get => tuneDownButtonColor02;
            set => SetPropertyValue(ref tuneDownButtonColor02, value);
        }

        Color tuneDownButtonColor03;
        public Color TuneDownButtonColor03
        {
            get => tuneDownButtonColor03;
            set => SetPropertyValue(ref tuneDownButtonColor03, value);
        }

        Color tuneDownButtonColor04;
        public Color TuneDownButtonColor04
        {
            get => tuneDownButtonColor04;
            set => SetPropertyValue(ref tuneDownButtonColor04, value);
        }

        Color tuneDownButtonColor05;
        public Color TuneDownButtonColor05
        {
            get => tuneDownButtonColor05;
            set => SetPropertyValue(ref tuneDownButtonColor05, value);
        }

        Color tuneDownButtonColor06;
        public Color TuneDownButtonColor06
        {
            get => tuneDownButtonColor06;
            set => SetPropertyValue(ref tuneDownButtonColor06, value);
        }

        bool btTuningPresetsIsVisible;
        public bool BtTuningPresetsIsVisible
        {
            get { return btTuningPresetsIsVisible; }
            set => SetPropertyValue(ref btTuningPresetsIsVisible, value);
        }

        /// <summary>
        /// This field backs BtSaveTuningIsVisible. It is separate from btsaveIsVisible, which backs
        /// the BtSaveIsVisible property that the DisplayTonic setter drives.
        /// </summary>
        bool saveTuningIsVisible;
        public bool BtSaveTuningIsVisible
        {
            get { return saveTuningIsVisible; }
            set => SetPropertyValue(ref saveTuningIsVisible, value);
        }

        bool btShareIsVisible;
        public bool BtShareIsVisible
        {
            get { return btShareIsVisible; }
            set => SetPropertyValue(ref btShareIsVisible, value);
        }

        bool btInvertIsVisible;
        public bool BtInvertIsVisible
        {
            get { return btInvertIsVisible; }
            set => SetPropertyValue(ref btInvertIsVisible, value);
            
        }

        bool btRefreshIsVisible;
        public bool BtRefreshIsVisible
        {
            get { return btRefreshIsVisible; }
            set => SetPropertyValue(ref btRefreshIsVisible, value);
        }

        bool btVoirIsVisible;
        public bool BtVoirIsVisible
        {
            get { return btVoirIsVisible; }
            set => SetPropertyValue(ref btVoirIsVisible, value);
        }

        bool cancelTuningCrossIsVisible;
        public bool CancelTuningCrossIsVisible
        {
            get => cancelTuningCrossIsVisible;
            set => SetPropertyValue(ref cancelTuningCrossIsVisible, value);
        }

        bool btsaveIsVisible;
        public bool BtSaveIsVisible
        {
            get { return btsaveIsVisible; }
            set => SetPropertyValue(ref btsaveIsVisible, value);
        }

        bool playIsVisible;
        public bool PlayIsVisible
        {
            get => playIsVisible;
            set => SetPropertyValue(ref playIsVisible, value);
        }

        bool gridGammeNameIsVisible;
        public bool GridGammeNameIsVisible
        {
            get => gridGammeNameIsVisible;
            set => SetPropertyValue(ref gridGammeNameIsVisible, value);
        }

        #endregion // Tuning

        /// Utilisé par GridChordView (ViewGrid), c'est le SelectionnedNotes, mis en MAUI-Nameclature
        SortedList<int, int> selectedNotes;
        /// <summary>
        /// The getter has a side effect: every read sets PlayIsVisible. An empty list hides Play
        /// only when OpeningChordAsync is false. For example, Count 0 with OpeningChordAsync true
        /// still shows Play, and Count 3 always shows it. The getter reads selectedNotes.Count, so
        /// selectedNotes must be assigned before the first read.
        /// </summary>
        public SortedList<int, int> SelectedNotes
        {
            get
            {
                if (selectedNotes.Count == 0 && !OpeningChordAsync)  // 0 Index pour le bouton-référence muet    sélection vide ou ouverture de chord par nom
                {
                    PlayIsVisible = false;
                }
                else
                {
                    PlayIsVisible = true;
                }
                return selectedNotes;
            }
            set
            {
                // The setter only swaps the reference. It raises no notification and leaves
                // PlayIsVisible unchanged until the next read of the getter.
                selectedNotes = value;
            }
        }

        bool capoToSlideUnderIsVisible;
        public bool CapoToSlideUnderIsVisible
        {
            get => capoToSlideUnderIsVisible; 
            set => SetPropertyValue(ref capoToSlideUnderIsVisible, value);
        }

        bool gridTonicsViewIsVisible;
        public bool GridTonicsViewIsVisible
        {
            get => gridTonicsViewIsVisible;
            set => SetPropertyValue(ref gridTonicsViewIsVisible, value);
        }

        bool alertSlideUnderCapoIsVisible;
        public bool AlertSlideUnderCapoIsVisible
        {
            get => alertSlideUnderCapoIsVisible;
            set
            {
                // Everything below runs only on an actual change, so assigning the current value
                // again neither notifies nor calls RefreshCapoIsVisible.
                if(alertSlideUnderCapoIsVisible != value)
                {
                    alertSlideUnderCapoIsVisible = value;

               // The notification for the alert itself is raised before the capo overlay and the
               // capo refresh are updated.
               RaisePropertyChanged(nameof(AlertSlideUnderCapoIsVisible));

                    // The slide-under overlay always follows the alert. RefreshCapoIsVisible gets
                    // the current capo together with the opposite flag: false while the alert is
                    // shown, true once it is hidden.
                    if (alertSlideUnderCapoIsVisible)
                    {
                        CapoToSlideUnderIsVisible = true;
                        RefreshCapoIsVisible(capo, false);
                    }
                    else
                    {
                        CapoToSlideUnderIsVisible = false;
                        RefreshCapoIsVisible(capo, true);

                    }
                }
            }
        }

        /// <summary>
        /// The setter notifies only when a new array is assigned. Changing elements of the existing
        /// array in place raises nothing, so bound views keep their old translations.
        /// </summary>
        double[] translationCapo;
        public double[] TranslationYCapo
        {
            get { return translationCapo; }
            set
            {
                translationCapo = value;
                RaisePropertyChanged(nameof(TranslationYCapo));
            }
        }

        double alertesSlidesTranslationY;
        public double AlertesSlidesTranslationY
        {
            get => alertesSlidesTranslationY; set => SetPropertyValue(ref alertesSlidesTranslationY, value);
        }

        double blockedHdeMancheTranslationY;
        public double BlockedHdeMancheTranslationY
        {
            get => blockedHdeMancheTranslationY; set => SetPropertyValue(ref blockedHdeMancheTranslationY, value);
        }

        string nextModeCreaOrIdOrGamme;
        public string NextModeCreaOrIdOrGamme
        {
            get => nextModeCreaOrIdOrGamme; set => SetPropertyValue(ref nextModeCreaOrIdOrGamme, value);
        }

        /// <summary>
        /// These four fields have no property wrapper here, so changes to them reach the view only
        /// through code that also raises the matching notifications.
        /// </summary>
        string numFretScroll;

        bool numFretScrollIsVisible;

        bool listGammeIsVisible;

        Color allGammesBackGrndColor;


        bool swipeInfoIsVisible;
        public bool SwipeInfoIsVisible
        {
            get => swipeInfoIsVisible;
            set => SetPropertyValue(ref swipeInfoIsVisible, value);
        }

        double btGrabHeight;
        public double BtGrabHeight
        {
            get => btGrabHeight;
            set => SetPropertyValue(ref btGrabHeight, value);

        }

        /// <summary>
        /// The margin is recomputed on each read as the reduced left column plus coeffForTablette
        /// to the fourth power times a third of the note width. For example, coefficient 1.2, note
        /// width 60 and left column 30 give 30 + 2.0736 * 20 = 71.47.
        /// </summary>
        public double MarginBtCapos
        {
            get
            { return App.staticColumnLatGWidthRedTablette + (Math.Pow(App.coeffForTablette, 4) * App.staticNotesWidth / 3); }
        }

        double aquaLineHeight;
        public double AquaLineHeight
        {
            get => aquaLineHeight;
            set => SetPropertyValue(ref aquaLineHeight, value);
        }

        bool alertSlideUnderHeadIsVisible;
        public bool AlertSlideUnderHeadIsVisible
        {
            get => alertSlideUnderHeadIsVisible;
            set => SetPropertyValue(ref alertSlideUnderHeadIsVisible, value);
        }

        double tonicsViewTranslationX;
        public double TonicsViewTranslationX
        {
            get
            {
                return tonicsViewTranslationX;
            }
            set => SetPropertyValue(ref tonicsViewTranslationX, value);
        }

        #region //Iscrollable

        /// <summary>
        /// There are six flags numbered 01 to 06, each wrapped by its own notifying property below.
        /// </summary>
        bool blockedIsVisibleHautManche01, blockedIsVisibleHautManche02, blockedIsVisibleHautManche03;
        bool blockedIsVisibleHautManche04, blockedIsVisibleHautManche05, blockedIsVisibleHautManche06;

        public bool BlockedIsVisibleHautManche01
        {
            get { return blockedIsVisibleHautManche01; }
            set => SetPropertyValue(ref blockedIsVisibleHautManche01, value);
        }

        public bool BlockedIsVisibleHautManche02
        {
            get => blockedIsVisibleHautManche02;
            set => SetPropertyValue(ref blockedIsVisibleHautManche02, value);
        }

        public bool BlockedIsVisibleHautManche03
        {
            get => blockedIsVisibleHautManche03;
            set => SetPropertyValue(ref blockedIsVisibleHautManche03, value);
        }

        public bool BlockedIsVisibleHautManche04
        {
            get => blockedIsVisibleHautManche04;
            set => SetPropertyValue(ref blockedIsVisibleHautManche04, value);
        }

        public bool BlockedIsVisibleHautManche05
        {
            get => blockedIsVisibleHautManche05;
            set { SetPropertyValue(ref blockedIsVisibleHautManche05, value); }
        }

        public bool BlockedIsVisibleHautManche06
        {
            get => blockedIsVisibleHautManche06;
            set { SetPropertyValue(ref blockedIsVisibleHautManche06, value); }
        }

        /// <summary>
        /// Eight flags are declared, but only 01 to 06 are wrapped by properties below.
        /// </summary>
        bool fretUnderHeadIsVisible01, fretUnderHeadIsVisible02, fretUnderHeadIsVisible03, fretUnderHeadIsVisible04;
        bool fretUnderHeadIsVisible05, fretUnderHeadIsVisible06, fretUnderHeadIsVisible07, fretUnderHeadIsVisible08;

        public bool FretUnderHeadIsVisible01
        {
            get { return fretUnderHeadIsVisible01; }
            set => SetPropertyValue(ref fretUnderHeadIsVisible01, value);
        }

        public bool FretUnderHeadIsVisible02
        {
            get { return fretUnderHeadIsVisible02; }
            set => SetPropertyValue(ref fretUnderHeadIsVisible02, value);
        }

        public bool FretUnderHeadIsVisible03
        {
            get => fretUnderHeadIsVisible03;
            set { SetPropertyValue(ref fretUnderHeadIsVisible03, value); }
        }

        public bool FretUnderHeadIsVisible04
        {
            get => fretUnderHeadIsVisible04;
            set { SetPropertyValue(ref fretUnderHeadIsVisible04, value); }
        }

        public bool FretUnderHeadIsVisible05
        {
            get => fretUnderHeadIsVisible05;
            set { SetPropertyValue(ref fretUnderHeadIsVisible05, value); }
        }

         public bool FretUnderHeadIsVisible06
        {
            get => fretUnderHeadIsVisible06;
            set { SetPropertyValue(ref fretUnderHeadIsVisible06, value); }
        }

        /// <summary>
        /// These flags are numbered by fret (01, 03, 05, 07, 10, 12) rather than consecutively.
        /// </summary>
        bool labelBigNumFretIsVisible01, labelBigNumFretIsVisible03, labelBigNumFretIsVisible05;
        bool labelBigNumFretIsVisible07, labelBigNumFretIsVisible10, labelBigNumFretIsVisible12;

        /// <summary>
        /// Nine capo visibility flags are declared, numbered 01 to 09.
        /// </summary>
        bool capoIsVisible01, capoIsVisible02, capoIsVisible03, capoIsVisible04, capoIsVisible05, capoIsVisible06, capoIsVisible07, capoIsVisible08, capoIsVisible09;

        /// <summary>
        /// These very-big fret number flags and the under-capo flags below are numbered
        /// consecutively, 01 to 09 and 01 to 08.
        /// </summary>
        bool labelVeryBigNumFretIsVisible01, labelVeryBigNumFretIsVisible02, labelVeryBigNumFretIsVisible03, labelVeryBigNumFretIsVisible04, labelVeryBigNumFretIsVisible05;
        bool labelVeryBigNumFretIsVisible06, labelVeryBigNumFretIsVisible07, labelVeryBigNumFretIsVisible08, labelVeryBigNumFretIsVisible09;

        bool fretUnderCapoIsVisible01, fretUnderCapoIsVisible02, fretUnderCapoIsVisible03, fretUnderCapoIsVisible04;
        bool fretUnderCapoIsVisible05, fretUnderCapoIsVisible06, fretUnderCapoIsVisible07, fretUnderCapoIsVisible08;

        #endregion // Iscrollable


        int selectedBasicChordIndex;

        string selectedChordColorOnScreen;

        /// <summary> Sera changé quand on sélectionne un nouvel accord </summary>
        int selectedBasicChord_TonicIndex;

        /// <summary> Sera changé quand on sélectionne un nouvel accord </summary>
        int selectedBasicChord_ColorIndex;

        /// <summary>
        /// One Tuning instance is created with the view model and exposed as a public field, so
        /// other code shares this same object rather than getting a copy.
        /// </summary>
        public Tuning tuning = new Tuning();

        public double coeffAjustement;

        /// <summary> Utilisateur peut pousser vers le bas le mancheVertical si on recule progressivement la scroll </summary>
        public int capo;

        /// <summary>
        /// Being readonly, this margin can only be set by an initializer or the constructor and
        /// stays fixed afterwards.
        /// </summary>
        readonly double tonicButtonsMarginL;

        /// <summary>
        /// These public flags can be set from outside the view model. Each lets a caller skip the
        /// refresh, fret-under-head or inverted-display step it names.
        /// </summary>
        public bool byPassRefreshButton;
        public bool byPassFretUnderHead;
        public bool byPassGetDisplayInv;


        bool cancelPlay;

        /// <summary>
        /// This is public so views can set it, for example to stop the chord color list from
        /// scrolling or to let the quiz scroll view replay.
        /// </summary>
        public bool dontScrollChordColors;
        public bool scrollViewQuizzUserScrollToPlayAgain;

        /// <summary>
        /// Only the reference is fixed by readonly; the list's contents can still be added to or
        /// cleared.
        /// </summary>
        readonly List<string> allChordColorQuizzCombinations;

        readonly double chordColorButtonWidth;

        /// <summary>
        /// FretRangeArray and FirstAccessOfMainPageAccess are public fields, so they carry no
        /// change notification.
        /// </summary>
        public int[] FretRangeArray;
        public int FirstAccessOfMainPageAccess;

        ///* Ici pour accéder à son contexte */
        public Grid GridTonicsView;
        /// <summary>
        /// These hold references to live view elements so the view model can reach their context
        /// directly, outside data binding.
        /// </summary>
        public FlexLayout FlexLayoutGridGammeView;
        public ChordsColorView GridChordsColorView;

        List<double> scrollPartition;  /// <summary> Mesures pour déterminer des seuillages de scroll </summary>
        /// <summary>
        /// This holds three decimal fractions in red, green, blue order, joined by underscores
        /// rather than forming a Color object.
        /// </summary>
        public const string RGB_DarkSlateGrayColor = "0.184313729405403_0.309803932905197_0.309803932905197";
        /// <summary>
        /// This keeps the last scroll offset so a new offset can be compared with it against
        /// sensitivityThreshold.
        /// </summary>
        double previousScrollY;
        double sensitivityThreshold;

        QuizzView QuizzView;

        readonly List<int> selectedChordSignature;  /// Pour détecter la version qui est déjà à l'affichage dans le gridChordsColor
        /// <summary>
        /// The readonly SortedList reference is fixed, but callers may still change its entries,
        /// since the field is public.
        /// </summary>
        public readonly SortedList<int, int> wantedNotes;
        public List<int> wantedChordSignature;
        public string wantedChordColorOnButtons;

        List<string> chordPicList;

        /// <summary>
        /// Both scroll views are readonly references, so they must be assigned in the constructor.
        /// </summary>
        private readonly Microsoft.Maui.Controls.ScrollView scrollViewManche, scrollViewQuizz;
        public double scrollMax;

        /// <summary>
        /// These are two image slots, one over the other. The flag lets a running opacity animation
        /// on PicOver be stopped.
        /// </summary>
        private Microsoft.Maui.Controls.Image PicOver, PicUnder;
        bool cancelPicOverOpacityAnimation;

        List<int> memoVisibleNoteNums;

        bool AlertPicsNoInternetDone;
        public string memoModeCreaOrIdOrGamme;
        /// <summary>
        /// This pairs a mode string with a Chord, kept so that state can be restored after the
        /// gamme interlude ends.
        /// </summary>
        Tuple<string, Chord> memoStateBeforeGammeInterlude;
        readonly SwipeView modeSwipeView;

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, so any
        /// UI update from its handler has to be dispatched.
        /// </summary>
        System.Timers.Timer picDisplayTimer;


        readonly Grid GridManche, GridHautDeManche;

        /// <summary>
        /// This is an array of lists, so each slot needs its own List instance before notes can be
        /// added to it.
        /// </summary>
        List<int>[] sortedArrayOfGammeNotesOnTheNeck;
        List<string> currentGammeStrNoteAndOctave;
        List<string> currentGammeStrNote;
        List<int> currentGammeAllSelectedNumNotes;
        List<int> currentGammeAllOCTAVEnumNotes;
        List<int> currentGammeAllUnSelectedNumNotes;
        List<int> memoGammeNumBt;

        bool _isButtonGammeListClicked;

        string LtoHighOrHtoLow;

        /// <summary>
        /// These fields keep the last tonic button and chord colors guessed in the quiz, together
        /// with the button numbers of all quiz chord colors.
        /// </summary>
        int memoNumBtTonicQuizzGuess;
        List<int> memoChordColorQuizzGuess;
        int[] allQuizzChordColorBtNum;

        bool byPassAutoScroll;
        Chord memoVisibleChord;
        List<int> memoMuteCrossPositions;
        public int FirstFret, LastFret;
        /// <summary>
        /// Variables pour gérer le DontDisplayAlertLongPress lors de l'usage de aquaLine
        /// </summary>
        bool DontDisplayAlertLongPress;

        /// <summary>
        /// A TimeSpan is the difference between two DateTime values, so pressDuration only has
        /// meaning once buttonPressTime has been set.
        /// </summary>
        DateTime buttonPressTime;
        TimeSpan pressDuration;
        public double MemoNeckScrollBeforeDisplay;

        int selectedBasicChordNum;


        int basicListOfChordsCount;

        /// <summary> À la création de l'objet on charge une liste source de Chord.
        /// Le but ici, est que quand on scrolle ça affiche les autres versions de l'accord avec les couleurs </summary>
        List<Chord> selectedBasicListOfChords;
        /// <summary>
        /// The SelectedNotes getter reads this flag. While it is true, Play stays visible even when
        /// no note is selected.
        /// </summary>
        bool OpeningChordAsync;


        /// <summary>
        /// This stores the time of the last inverted-display request, so later requests can be
        /// timed against it.
        /// </summary>
        DateTime lastAskForDisplayInv;

        bool byPassChordFromScroll;

        #region stuff for fast scrolls 
        bool scrolling;
        /// <summary>
        /// The Stopwatch is created but not started. It measures nothing until Start or Restart is
        /// called.
        /// </summary>
        Stopwatch scrollStopwatch = new Stopwatch();
        /// <summary>
        /// These fields track fast scrolling: whether a scroll is in progress, whether chord
        /// updates from scrolling are paused, and the opacities and visibility of the chord texts
        /// and express buttons during that time.
        /// </summary>
        bool pauseChordFromScroll;
        double displayInvChordTextOpacity;
        double displayChordTextOpacity;
        double displayChordTextBckGrdOpacity;
        bool grayChordExpress_IsVisible;
        bool navToChordExpress_IsVisible;
        #endregion // stuff for fast scrolls 
        #endregion
    }
}
