/*
 * Holds the bindable state of the main view model. Each private field backs a public property
 * whose setter hands the field by reference to SetPropertyValue, and a long run of plain fields
 * holds working state that these properties mostly do not touch. Most properties are visibility
 * flags, texts, colors, offsets and path geometries. DisplayTonic also drives the onboarding and
 * main-page buttons: an empty or non-empty tonic switches texts and buttons according to
 * App.OpenMainPageFromOnBoarding. In both onboarding modes a non-empty tonic can start
 * MakeOnBoardingBandeauBlink, which toggles the banner for two seconds and uses startTime and
 * byPassOnBoardingBandeauBlink to refuse overlapping or too-quick calls. Some getters read App
 * statics or compute from the screen width on every read, and the two chord-info getters rewrite
 * their text through Transvers.GetInfosWithNiNi each time they are read.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DorveMex.MVVMModel;
using System.Text.Json;
using System.Text.Json.Serialization;

using DorveMex.MVVMView;
using Microsoft.Maui.Controls.Internals;
using Plugin.Maui.Audio;
using CommunityToolkit.Maui.Core;

using System.Threading;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Maui.Views;
using static DorveMex.MVVMModel.Tuning;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.ApplicationModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Maui.AppStoreInfo;
using static DorveMex.MVVMModel.Chord;
using Microsoft.Maui.Platform;

using System;
using System.Collections.Generic;

using System.Linq;
using System.Threading.Tasks;
using System.Timers;

using View = Microsoft.Maui.Controls.View;
using static Microsoft.Maui.ApplicationModel.Permissions;
using DorveMex.Services;
using Image = Microsoft.Maui.Controls.Image;
using Font = Microsoft.Maui.Graphics.Font;

namespace DorveMex.MVVMViewModel {
    public partial class MainVM : BaseVM
    {
        /// <summary>
        /// Plain bindable flag: the getter returns the field and the setter goes through
        /// SetPropertyValue like the other simple properties here.
        /// </summary>
        private bool onBoardingScrollTextIsVisible;
        public bool OnBoardingScrollTextIsVisible {
            get => onBoardingScrollTextIsVisible;
            set => SetPropertyValue(ref onBoardingScrollTextIsVisible, value);
        }

        /// <summary>
        /// DisplayTonic switches the two Name flags as a pair during the Name onboarding: 01 is on
        /// while the tonic is empty and 02 is on once a tonic is set. The other property is always
        /// set to the opposite value.
        /// </summary>
        private bool onBoardingNameTextIsVisible01;
        public bool OnBoardingNameTextIsVisible01 {
            get => onBoardingNameTextIsVisible01;
            set => SetPropertyValue(ref onBoardingNameTextIsVisible01, value);
        }

        private bool onBoardingNameTextIsVisible02;
        public bool OnBoardingNameTextIsVisible02 {
            get => onBoardingNameTextIsVisible02;
            set => SetPropertyValue(ref onBoardingNameTextIsVisible02, value);
        }

        /// <summary>
        /// DisplayTonic treats Create flags 01 to 03 as a trio during the Create onboarding: 01
        /// alone for an empty tonic, 02 alone for a set one, and 03 forced off in both cases.
        /// </summary>
        private bool onBoardingCreateTextIsVisible01;
        public bool OnBoardingCreateTextIsVisible01 {
            get => onBoardingCreateTextIsVisible01;
            set => SetPropertyValue(ref onBoardingCreateTextIsVisible01, value);
        }

        private bool onBoardingCreateTextIsVisible02;
        public bool OnBoardingCreateTextIsVisible02 {
            get => onBoardingCreateTextIsVisible02;
            set => SetPropertyValue(ref onBoardingCreateTextIsVisible02, value);
        }

        private bool onBoardingCreateTextIsVisible03;
        public bool OnBoardingCreateTextIsVisible03 {
            get => onBoardingCreateTextIsVisible03;
            set => SetPropertyValue(ref onBoardingCreateTextIsVisible03, value);
        }

        /// <summary>
        /// Flag 04 is not set anywhere in this file.
        /// </summary>
        private bool onBoardingCreateTextIsVisible04;
        public bool OnBoardingCreateTextIsVisible04 {
            get => onBoardingCreateTextIsVisible04;
            set => SetPropertyValue(ref onBoardingCreateTextIsVisible04, value);
        }

        /// <summary>
        /// DisplayTonic reads flag 05. While it is true, a non-empty tonic in the Create onboarding
        /// does not start the banner blink.
        /// </summary>
        private bool onBoardingCreateTextIsVisible05;
        public bool OnBoardingCreateTextIsVisible05 {
            get => onBoardingCreateTextIsVisible05;
            set => SetPropertyValue(ref onBoardingCreateTextIsVisible05, value);
        }




        /// <summary>
        /// Tonic text for the inverted display, stored as given with no transformation.
        /// </summary>
        private string displayInvTonic;
        public string DisplayInvTonic {
            get => displayInvTonic;
            set => SetPropertyValue(ref displayInvTonic, value);
        }

        /// <summary>
        /// Inverted-chord info text. Unlike most properties here, its getter does work on every
        /// read.
        /// </summary>
        private string displayInvInfoChordsName;
        public string DisplayInvInfoChordsName {
            get {
                // The transformed text is written back into the field, so each read transforms the
                // value the previous read left behind. A binding that reads twice sees the
                // transform applied twice.
                displayInvInfoChordsName = Transvers.GetInfosWithNiNi(displayInvInfoChordsName);
                return displayInvInfoChordsName;
            }
            // The setter stores the raw text; the transformation is applied only later, when the
            // value is read.
            set => SetPropertyValue(ref displayInvInfoChordsName, value);
        }

        /// <summary>
        /// Flag that shows or hides the inverted-chord text.
        /// </summary>
        private bool displayInvChordTextIsVisible;
        public bool DisplayInvChordTextIsVisible {
            get => displayInvChordTextIsVisible;
            set => SetPropertyValue(ref displayInvChordTextIsVisible, value);
        }

        /// <summary>
        /// The inverted chord's color is kept as a string, like DisplayChordColor, not as a Color
        /// object.
        /// </summary>
        private string displayInvChordColor;
        public string DisplayInvChordColor {
            get => displayInvChordColor;
            set => SetPropertyValue(ref displayInvChordColor, value);
        }
        //===
        public string displayTonic;
        /// <summary>
        /// Setting the tonic raises the change event by hand and then recomputes which onboarding
        /// texts and buttons show. The recomputation reads App.OpenMainPageFromOnBoarding,
        /// App.onVerifyQuizz, App.ExpressOrNotExpressSearch, NumFretScrollIsVisible and
        /// BtBackToMainPageIsVisible, so those should hold their final values before the tonic is
        /// assigned.
        /// </summary>
        public string DisplayTonic {
            get => displayTonic;
            set {
                // Only the notification is skipped for an unchanged value. The visibility logic
                // below still runs on every set, even when the same tonic is assigned again.
                if (displayTonic != value) {//n'est pas appelé si la valeur est toujours la meme
                    displayTonic = value;
                    RaisePropertyChanged(nameof(DisplayTonic));
                }

                // An empty string counts as no tonic. A null value fails this test and takes the
                // non-empty branch.
                if (displayTonic == "") {
                    // The mode is matched by substring, and "Create" is tested before "Name". A
                    // mode string containing both words therefore follows the Create branch.
                    if (App.OpenMainPageFromOnBoarding.Contains("Create")) //on est en Onboarding de Create Mode
                    {
                        // With no tonic, the Create onboarding hides the Voir button and shows
                        // only its first text.
                        BtVoirIsVisible = false;
                        OnBoardingCreateTextIsVisible01 = true;
                        OnBoardingCreateTextIsVisible02 = false;
                        OnBoardingCreateTextIsVisible03 = false;
                    } else if (App.OpenMainPageFromOnBoarding.Contains("Name")) //on est en Onboarding de Interval Name Mode
                    {
                        OnBoardingNameTextIsVisible01 = true;
                        OnBoardingNameTextIsVisible02 = false;
                    } else //Pas de message sur MainPage en MainMode
                    {
                        // The chained assignment sets all five buttons to false at once; in main
                        // mode, having no tonic leaves no chord actions available.
                        BtShareIsVisible = BtRefreshIsVisible = BtInvertIsVisible = BtVoirIsVisible = BtSaveIsVisible = false;
                    }
                } else {
                    if (App.OpenMainPageFromOnBoarding.Contains("Create")) //on va passer en Onboarding de Create Mode
                    {
                        // Once a tonic exists, the Create onboarding shows the Voir button and
                        // moves to its second text.
                        BtVoirIsVisible = true;
                        OnBoardingCreateTextIsVisible01 = false;
                        OnBoardingCreateTextIsVisible02 = true;
                        OnBoardingCreateTextIsVisible03 = false;
                        // The blink is started but not awaited, so the setter returns while the
                        // banner keeps toggling. Its own guards decide whether it actually runs.
                        if (!OnBoardingCreateTextIsVisible05) MakeOnBoardingBandeauBlink();
                    } else if (App.OpenMainPageFromOnBoarding.Contains("Name")) //on va passer en Onboarding de Interval Name Mode
                    {
                        // Once a tonic exists, the Name onboarding moves to its second text,
                        // blinks the banner without awaiting it, and shows the Continue button.
                        OnBoardingNameTextIsVisible01 = false;
                        OnBoardingNameTextIsVisible02 = true;
                        MakeOnBoardingBandeauBlink();
                        OnboardingContinueBtIsVisible = true;
                    } else if (!App.onVerifyQuizz) //on est en MainMode -> on ne fait rien dans OnQuizzView0 
                    {
                        // Main mode outside quiz verification: Save always appears once a tonic is
                        // set.
                        BtSaveIsVisible = true;
                        // Refresh appears only when the fret scroll is hidden and the search mode
                        // is not exactly "ExpressSearch". For example, an express search with a
                        // tonic shows Save but not Refresh.
                        if (!NumFretScrollIsVisible && !(App.ExpressOrNotExpressSearch == "ExpressSearch")) {
                            BtRefreshIsVisible = true;
                        }
                        // The chained assignment gives Invert, Share and Voir the opposite of
                        // BtBackToMainPageIsVisible. When the back button shows, all three are
                        // hidden. Refresh and Save are not set back to false on this path.
                        BtInvertIsVisible = BtShareIsVisible = BtVoirIsVisible = !BtBackToMainPageIsVisible;//On n'affiche pas ces boutons en Quizz
                    }
                }
            }
        }

        /// <summary>
        /// Public flag that is true while a blink runs. Setting it to true from outside also stops
        /// new blinks from starting.
        /// </summary>
        public bool byPassOnBoardingBandeauBlink = false;
        /// <summary>
        /// Toggles OnboardingTextBandeauIsVisible for a fixed duration and always leaves the banner
        /// visible. It returns at once if a blink is running or one started less than a second ago.
        /// </summary>
        public async Task MakeOnBoardingBandeauBlink() {
            // startTime records when the last blink started. For example, a call 600 ms after the
            // previous start returns without doing anything, and a call 1200 ms after it runs. On
            // the first call startTime holds DateTime's default value, so the gap is huge and the
            // call goes through.
            if (byPassOnBoardingBandeauBlink || (DateTime.Now - startTime).TotalMilliseconds < 1000) return; //Empeche les tops rapides
            // With 2000 ms and 8 blinks, each pause is 2000 / 8 = 250 ms, so the loop toggles
            // about eight times. Task.Delay timing is not exact, so the real count can vary
            // slightly.
            int duree = 2000;
            int NbreDeClignotements = 8;
            // The flag and the start time are set before the first await. A second call that
            // arrives during a pause then sees the flag and returns.
            byPassOnBoardingBandeauBlink = true;
            startTime = DateTime.Now;
            // The loop is bounded by elapsed wall-clock time, not by a count.
            while ((DateTime.Now - startTime).TotalMilliseconds < duree) {
                OnboardingTextBandeauIsVisible = !OnboardingTextBandeauIsVisible;
                await Task.Delay((duree / NbreDeClignotements));
            }
            // After an odd number of toggles the banner would end hidden, so it is forced visible
            // before the flag is cleared.
            OnboardingTextBandeauIsVisible = true;
            byPassOnBoardingBandeauBlink = false;
        }

        /// <summary>
        /// Shared by the blink guard and the loop timing: it marks the start of the most recent
        /// blink that ran.
        /// </summary>
        private DateTime startTime;

        /// <summary>
        /// Main chord-info text. It behaves like the inverted one: raw text on set, and a
        /// transformation that is written back on each read.
        /// </summary>
        private string displayInfoChordsName;
        public string DisplayInfoChordsName {
            get {
                // Writes the transformed text back into the field, so repeated reads transform the
                // stored value again.
                displayInfoChordsName = Transvers.GetInfosWithNiNi(displayInfoChordsName);
                return displayInfoChordsName;
            }
            set => SetPropertyValue(ref displayInfoChordsName, value);
        }

        /// <summary>
        /// The chord color is kept as a string, like DisplayInvChordColor.
        /// </summary>
        private string displayChordColor;
        public string DisplayChordColor {
            get => displayChordColor;
            set => SetPropertyValue(ref displayChordColor, value);
        }

        private bool toastExpressModeIsVisible;
        public bool ToastExpressModeIsVisible {
            get => toastExpressModeIsVisible;
            set => SetPropertyValue(ref toastExpressModeIsVisible, value);
        }

        private bool toastMainPageIsVisible;
        public bool ToastMainPageIsVisible {
            get => toastMainPageIsVisible;
            set => SetPropertyValue(ref toastMainPageIsVisible, value);
        }

        /// <summary>
        /// Toast text for the notes-or-intervals mode switch. It is set independently of the
        /// ToastNImodeIsVisible flag below.
        /// </summary>
        private string notesOrIntervalsModeToastText;
        public string NotesOrIntervalsModeToastText {
            get => notesOrIntervalsModeToastText;
            set => SetPropertyValue(ref notesOrIntervalsModeToastText, value);
        }

        private bool toastNImodeIsVisible;
        public bool ToastNImodeIsVisible {
            get => toastNImodeIsVisible;
            set => SetPropertyValue(ref toastNImodeIsVisible, value);
        }

        private bool toastnumberOfChordNamesIsVisible;
        public bool ToastNumberOfChordNamesIsVisible {
            get => toastnumberOfChordNamesIsVisible;
            set => SetPropertyValue(ref toastnumberOfChordNamesIsVisible, value);
        }

        /// <summary>
        /// The number of chord names is bound as a string, not an int.
        /// </summary>
        private string numberOfChordNames;
        public string NumberOfChordNames {
            get => numberOfChordNames;
            set => SetPropertyValue(ref numberOfChordNames, value);
        }

        /// <summary>
        /// Computed on every read from App.screenWidth and never notified. For example, a width of
        /// 400 gives a threshold of 200.
        /// </summary>
        public double SwipeThreshold {
            get => App.screenWidth / 2;
        }

        private bool gridOpenGammeIsVisible;
        public bool GridOpenGammeIsVisible {
            get => gridOpenGammeIsVisible;
            set => SetPropertyValue(ref gridOpenGammeIsVisible, value);
        }

        private bool gridGammeMatchIsVisible;
        public bool GridGammeMatchIsVisible {
            get => gridGammeMatchIsVisible;
            set => SetPropertyValue(ref gridGammeMatchIsVisible, value);
        }

        /// <summary>
        /// The three tablet widths are read straight from App statics. They raise no change event,
        /// so a binding picks up a new static value only when it reads the property again.
        /// </summary>
        public double ColumnBtCapoWidthRedTablette {
            get => App.staticColumnBtCapoWidthRedTablette;
        }

        public double ColumnLatGWidthRedTablette {
            get => App.staticColumnLatGWidthRedTablette;
        }

        public double ColumnLatDWidthRedTablette {
            get => App.staticColumnLatDWidthRedTablette;
        }

        /// <summary>
        /// The width left between the two side columns is split into six equal parts. For example,
        /// a width of 390 with side columns of 45 each gives (390 - 90) / 6 = 50.
        /// </summary>
        public double SelectedHeight {
            get => ((App.screenWidth - (App.staticColumnLatGWidth + App.staticColumnLatDWidth)) / 6);
        }

        private double colonneDroiteQCG_Opacity;
        public double ColonneDroiteQCG_Opacity {
            get => colonneDroiteQCG_Opacity;
            set => SetPropertyValue(ref colonneDroiteQCG_Opacity, value);
        }

        /// <summary>
        /// Width for the grab element, set from outside like the other plain offsets.
        /// </summary>
        private double grabWidth;
        public double GrabWidth {
            get => grabWidth;
            set => SetPropertyValue(ref grabWidth, value);
        }

        private double toCenter;
        public double ToCenter {
            get => toCenter;
            set => SetPropertyValue(ref toCenter, value);
        }

        private bool infosFingeringIsVisible;
        public bool InfosFingeringIsVisible {
            get => infosFingeringIsVisible;
            set => SetPropertyValue(ref infosFingeringIsVisible, value);
        }

        private string capoAndFretGuitStr;
        public string CapoAndFretGuitStr {
            get => capoAndFretGuitStr;
            set => SetPropertyValue(ref capoAndFretGuitStr, value);
        }

        /// <summary>
        /// Picture source kept apart from ChordPicSource, with its own property.
        /// </summary>
        private string chordPicXXXSource;
        public string ChordPicXXXSource {
            get => chordPicXXXSource;
            set => SetPropertyValue(ref chordPicXXXSource, value);
        }

        private string chordPicSource; //Pour ne pas le mettre en static et s'assurer de sa purge à l'appli
        /// <summary>
        /// Setting the picture also recomputes BaseGroupeMainVisibleOrNotIsVisible from
        /// selectedBasicChordNum.
        /// </summary>
        public string ChordPicSource {
            get => chordPicSource;
            set {
                // The group shows only when selectedBasicChordNum is nonzero at the moment the
                // picture is set. Change the chord number first, or the visibility follows the old
                // number.
                if (selectedBasicChordNum != 0) {
                    BaseGroupeMainVisibleOrNotIsVisible = true;
                } else BaseGroupeMainVisibleOrNotIsVisible = false;
                // The visibility is updated before the new source is stored.
                SetPropertyValue(ref chordPicSource, value);
            }
        }



        private string numNotesAndTuning;
        public string NumNotesAndTuning {
            get => numNotesAndTuning;
            set => SetPropertyValue(ref numNotesAndTuning, value);
        }

        private bool gridPlayGammeIsVisible;
        public bool GridPlayGammeIsVisible {
            get => gridPlayGammeIsVisible;
            set => SetPropertyValue(ref gridPlayGammeIsVisible, value);
        }

        private string gridGammeNameText;
        public string GridGammeNameText {
            get => gridGammeNameText;
            set => SetPropertyValue(ref gridGammeNameText, value);
        }

        private string gridGammeModeText;
        public string GridGammeModeText {
            get => gridGammeModeText;
            set => SetPropertyValue(ref gridGammeModeText, value);
        }

        /// <summary>
        /// Background color of the chord name, held as a Color object, unlike the string chord
        /// colors above.
        /// </summary>
        private Color displayChordNameBackGrndColor;
        public Color DisplayChordNameBackGrndColor {
            get => displayChordNameBackGrndColor;
            set => SetPropertyValue(ref displayChordNameBackGrndColor, value);
        }

        private bool tuningIsVisible;
        public bool TuningIsVisible {
            get => tuningIsVisible;
            set => SetPropertyValue(ref tuningIsVisible, value);
        }

        private double grabQUIZTranslationY;
        public double GrabQUIZtranslationY {
            get => grabQUIZTranslationY;
            set => SetPropertyValue(ref grabQUIZTranslationY, value);
        }
        /// <summary>
        /// Auto-property with no change notification. A binding on it will not see later
        /// assignments, so it is meant to be read directly from code.
        /// </summary>
        public double GridTonicsViewXtranslateTo { get; set; }

        private double grabQUIZTranslationX;
        public double GrabQUIZtranslationX {
            get => grabQUIZTranslationX;
            set => SetPropertyValue(ref grabQUIZTranslationX, value);
        }

        private double scrollViewTranslationY;
        public double ScrollViewTranslationY {
            get => scrollViewTranslationY;
            set => SetPropertyValue(ref scrollViewTranslationY, value);
        }

        private double grabTranspHeight;
        public double GrabTranspHeight {
            get => grabTranspHeight;
            set => SetPropertyValue(ref grabTranspHeight, value);
        }

        /// <summary>
        /// Gradient read from App.staticMetalCapoColor on every get, with no notification.
        /// </summary>
        public LinearGradientBrush CapoColor {
            get => App.staticMetalCapoColor;
        }

        //TUNING BUTONS
        private Geometry tuneButtonTextPath01;
        /// <summary>
        /// Six text geometries, 01 to 06, one for each tuning button. They go with the six up
        /// colors and six down colors below.
        /// </summary>
        public Geometry TuneButtonTextPath01 {
            get => tuneButtonTextPath01;
            set => SetPropertyValue(ref tuneButtonTextPath01, value);
        }

        private Geometry tuneButtonTextPath02;
        public Geometry TuneButtonTextPath02 {
            get => tuneButtonTextPath02;
            set => SetPropertyValue(ref tuneButtonTextPath02, value);
        }

        private Geometry tuneButtonTextPath03;
        public Geometry TuneButtonTextPath03 {
            get => tuneButtonTextPath03;
            set => SetPropertyValue(ref tuneButtonTextPath03, value);
        }

        private Geometry tuneButtonTextPath04;
        public Geometry TuneButtonTextPath04 {
            get => tuneButtonTextPath04;
            set => SetPropertyValue(ref tuneButtonTextPath04, value);
        }

        private Geometry tuneButtonTextPath05;
        public Geometry TuneButtonTextPath05 {
            get => tuneButtonTextPath05;
            set => SetPropertyValue(ref tuneButtonTextPath05, value);
        }

        private Geometry tuneButtonTextPath06;
        public Geometry TuneButtonTextPath06 {
            get => tuneButtonTextPath06;
            set => SetPropertyValue(ref tuneButtonTextPath06, value);
        }

        /// <summary>
        /// Up-button colors 01 to 06, matched by number with the text paths and the down colors.
        /// </summary>
        private Color tuneUpButtonColor01;
        public Color TuneUpButtonColor01 {
            get => tuneUpButtonColor01;
            set => SetPropertyValue(ref tuneUpButtonColor01, value);
        }

        private Color tuneUpButtonColor02;
        public Color TuneUpButtonColor02 {
            get => tuneUpButtonColor02;
            set => SetPropertyValue(ref tuneUpButtonColor02, value);
        }

        private Color tuneUpButtonColor03;
        public Color TuneUpButtonColor03 {
            get => tuneUpButtonColor03;
            set => SetPropertyValue(ref tuneUpButtonColor03, value);
        }

        private Color tuneUpButtonColor04;
        public Color TuneUpButtonColor04 {
            get => tuneUpButtonColor04;
            set => SetPropertyValue(ref tuneUpButtonColor04, value);
        }

        private Color tuneUpButtonColor05;
        public Color TuneUpButtonColor05 {
            get => tuneUpButtonColor05;
            set => SetPropertyValue(ref tuneUpButtonColor05, value);
        }

        private Color tuneUpButtonColor06;
        public Color TuneUpButtonColor06 {
            get => tuneUpButtonColor06;
            set => SetPropertyValue(ref tuneUpButtonColor06, value);
        }

        /// <summary>
        /// Down-button colors 01 to 06, matched by number with the up colors.
        /// </summary>
        private Color tuneDownButtonColor01;
        public Color TuneDownButtonColor01 {
            get => tuneDownButtonColor01;
            set => SetPropertyValue(ref tuneDownButtonColor01, value);
        }

        private Color tuneDownButtonColor02;
        public Color TuneDownButtonColor02 {
            get => tuneDownButtonColor02;
            set => SetPropertyValue(ref tuneDownButtonColor02, value);
        }

        private Color tuneDownButtonColor03;
        public Color TuneDownButtonColor03 {
            get => tuneDownButtonColor03;
            set => SetPropertyValue(ref tuneDownButtonColor03, value);
        }

        private Color tuneDownButtonColor04;
        public Color TuneDownButtonColor04 {
            get => tuneDownButtonColor04;
            set => SetPropertyValue(ref tuneDownButtonColor04, value);
        }

        private Color tuneDownButtonColor05;
        public Color TuneDownButtonColor05 {
            get => tuneDownButtonColor05;
            set => SetPropertyValue(ref tuneDownButtonColor05, value);
        }

        private Color tuneDownButtonColor06;
        public Color TuneDownButtonColor06 {
            get => tuneDownButtonColor06;
            set => SetPropertyValue(ref tuneDownButtonColor06, value);
        }

        /// <summary>
        /// Private visibility flags that have no public property in this file.
        /// </summary>
        private bool btTuningPresetsIsVisible;
        private bool saveTuningIsVisible;
        private bool btShareIsVisible;
        private bool btInvertIsVisible;
        private bool btRefreshIsVisible;
        private bool btVoirIsVisible;
        private bool cancelTuningCrossIsVisible;
        private bool btsaveIsVisible;
        private bool playIsVisible;
        private bool gridCACHEGammeNameIsVisible;
        private bool gridGammeNameIsVisible;

        /// <summary>
        /// Keys are kept in ascending order, so iterating it walks the keys from lowest to highest.
        /// Adding a key that is already present throws.
        /// </summary>
        public SortedList<int, int> selectedNotes = new SortedList<int, int>();

        /// <summary>
        /// Starts as a fresh Tuning. It is public, so other classes can replace it.
        /// </summary>
        public Tuning tuning = new Tuning();
        public int capo = 0; //pour le transpose

        /// <summary>
        /// Index of the tonic for the selected basic chord. It starts at 0 like the color index
        /// below.
        /// </summary>
        public int selectedBasicChord_TonicIndex = 0;
        private int selectedBasicChord_ColorIndex = 0;

        private List<Chord> selectedBasicListOfChords = new List<Chord>(); //contient le set de 6 Chord correspondant à la Tuning sélectionnée dans App.selectedBasic_Tuning_0_1_2_3
                                                                           //Pour être capable d'afficher l'accord de hauteur choisie parmi les 14 possibles
        private int selectedBasicChordIndex = -1;

        #region GammeView,GammeName, CapoAvert, etc 

        /// <summary>
        /// Private visibility flags with no property in this file.
        /// </summary>
        private bool capoToSlideUnderIsVisible;
        private bool gridTonicsViewIsVisible;
        private bool alertSlideUnderCapoIsVisible;

        /// <summary>
        /// Four capo offsets, 50 apart, from -200 at index 0 up to -50 at index 3. An index outside
        /// 0 to 3 would throw.
        /// </summary>
        private double[] translationCapo = { -200, -150, -100, -50 };

        private double alertesSlidesTranslationY;
        private double blockedHdeMancheTranslationY;
        private string nextModeCreaOrIdOrGamme;
        private bool swipeInfoIsVisible;
        private double btGrabHeight;
        private double aquaLineHeight;
        private bool imageLoadingIndicatorIsVisible;
        private bool alertSlideUnderHeadIsVisible;
        /// <summary>
        /// The account entry starts enabled and fully opaque.
        /// </summary>
        private bool myAccountFromMainIsEnabled = true;
        private double myAccountFromMainOpacity = 1;
        private double tonicsViewTranslationX;
        /// <summary>
        /// Flags numbered 01 to 06 form a set of six. The fret, label and capo flags below form
        /// their own numbered sets.
        /// </summary>
        private bool blockedIsVisibleHautManche01;
        private bool blockedIsVisibleHautManche02;
        private bool blockedIsVisibleHautManche03;
        private bool blockedIsVisibleHautManche04;
        private bool blockedIsVisibleHautManche05;
        private bool blockedIsVisibleHautManche06;
        private bool fretUnderHeadIsVisible01;
        private bool fretUnderHeadIsVisible02;
        private bool fretUnderHeadIsVisible03;
        private bool fretUnderHeadIsVisible04;
        private bool fretUnderHeadIsVisible05;
        private bool fretUnderHeadIsVisible06;
        private bool fretUnderHeadIsVisible07;
        private bool fretUnderHeadIsVisible08;
        /// <summary>
        /// Only frets 01, 03, 05, 07, 10 and 12 have a big number label flag.
        /// </summary>
        private bool labelBigNumFretIsVisible01;
        private bool labelBigNumFretIsVisible03;
        private bool labelBigNumFretIsVisible05;
        private bool labelBigNumFretIsVisible07;
        private bool labelBigNumFretIsVisible10;
        private bool labelBigNumFretIsVisible12;
        private bool tuningViewIsVisible;
        private bool capoIsVisible01;
        private bool capoIsVisible02;
        private bool capoIsVisible03;
        private bool capoIsVisible04;
        private bool capoIsVisible05;
        private bool capoIsVisible06;
        private bool capoIsVisible07;
        private bool capoIsVisible08;
        private bool capoIsVisible09;
        private bool labelVeryBigNumFretIsVisible01;
        private bool labelVeryBigNumFretIsVisible02;
        private bool labelVeryBigNumFretIsVisible03;
        private bool labelVeryBigNumFretIsVisible04;
        private bool labelVeryBigNumFretIsVisible05;
        private bool labelVeryBigNumFretIsVisible06;
        private bool labelVeryBigNumFretIsVisible07;
        private bool labelVeryBigNumFretIsVisible08;
        private bool labelVeryBigNumFretIsVisible09;

        /// <summary>
        /// Private visibility flags with no property in this file.
        /// </summary>
        private bool gridQuizCreaGammeBtIsVisible;

        private bool onboardingContinueBtIsVisible;

        private bool onboardingCachePlusBtIsVisible;
        private bool onboardingBandeauHautIsVisible;

        private bool chordPicIsVisible; //pour Express

        private bool fretUnderCapoIsVisible01;
        private bool fretUnderCapoIsVisible02;
        private bool fretUnderCapoIsVisible03;
        private bool fretUnderCapoIsVisible04;
        private bool fretUnderCapoIsVisible05;
        private bool fretUnderCapoIsVisible06;
        private bool fretUnderCapoIsVisible07;
        private bool fretUnderCapoIsVisible08;
        private bool btNAVtoMancheFromQuizIsVisible;

        /// <summary>
        /// Public flag, false at start.
        /// </summary>
        public bool scrollViewQuizzUserScrollToPlayAgain = false;


        #endregion GammeView,GammeName, CapoAvert, etc 

        #region GammeList, 

        /// <summary>
        /// Visibility flag for the scale list.
        /// </summary>
        private bool listGammeIsVisible;

        /// <summary>
        /// Nine scale slots, gamme00 to gamme08. All are null until assigned.
        /// </summary>
        private Gamme gamme00;
        private Gamme gamme01;
        private Gamme gamme02;
        private Gamme gamme03;
        private Gamme gamme04;
        private Gamme gamme05;
        private Gamme gamme06;
        private Gamme gamme07;
        private Gamme gamme08;
        /// <summary>
        /// A single background color shared by all the scale entries.
        /// </summary>
        private Color allGammesBackGrndColor;

        #endregion GammeList, 

        #region DisplayChord

        /// <summary>
        /// ChordPicSource reads this value: zero hides the base group and any other value shows it.
        /// </summary>
        private int selectedBasicChordNum;

        /// <summary>
        /// Opacities for the inverted chord text, the chord text and the text background. All start
        /// at 0.
        /// </summary>
        private double displayInvChordTextOpacity;
        private double displayChordTextOpacity;
        private double displayChordTextBckGrdOpacity;

        #endregion DisplayChord

        /// <summary>
        /// Count and text for scale matches. The count starts at 0 and the text is null until set.
        /// </summary>
        private int numberOfGammeMatch;
        private string gammeMatchText;

        // One of the five images of each arrow shows at a time, each press showing the next
        // (PreviousChordCmd, NextChordCmd): the first shows at the start.
        private bool previousChord01IsVisible = true;
        private bool previousChord02IsVisible = false;
        private bool previousChord03IsVisible = false;
        private bool previousChord04IsVisible = false;
        private bool previousChord05IsVisible = false;
        private bool nextChord01IsVisible = true;
        private bool nextChord02IsVisible = false;
        private bool nextChord03IsVisible = false;
        private bool nextChord04IsVisible = false;
        private bool nextChord05IsVisible = false;

        /// <summary>
        /// readonly fixes the list reference only. Its contents can still be added to or cleared.
        /// </summary>
        private readonly List<string> allChordColorQuizzCombinations = new List<string>();//celles de la colorie droite du Quizz

        /// <summary>
        /// Null until assigned; nothing here creates the array.
        /// </summary>
        private Grid[] gridNote;
        /// <summary>
        /// Visibility flag with no property in this file.
        /// </summary>
        private bool navToChordExpress_IsVisible;

        private bool onboardingactIndIsRunning;

        /// <summary>
        /// readonly, so it can be set only in an initializer or a constructor, and the reference
        /// never changes afterwards.
        /// </summary>
        private readonly ScrollView scrollViewQuizz;

        private bool _isButtonGammeListClicked;//utile pour avoir une sélection d'un seul rectangle (étiquette pliée)

        /// <summary>
        /// Button numbers for the quiz chord colors. Null until assigned.
        /// </summary>
        private int[] allQuizzChordColorBtNum;
        int basicListOfChordsCount;
        //Specif GridManche
        public const string RGB_DarkSlateGrayColor = "0.184313729405403_0.309803932905197_0.309803932905197";

        /// <summary>
        /// The reference is readonly and has no initializer, so it must be assigned in a
        /// constructor. Its entries can still change.
        /// </summary>
        public readonly SortedList<int, int> wantedNotes;
        private string selectedChordColorOnScreen;
        public string wantedChordColorOnButtons;

        /// <summary>
        /// These readonly views and grids are all set once at construction and cannot be swapped
        /// later.
        /// </summary>
        readonly ScrollView scrollViewManche;

        public double scrollMax;

        readonly SwipeView modeSwipeView;
        readonly Grid GridManche;
        readonly Grid GridHautDeManche;
        /// <summary>
        /// readonly double, so its value is fixed once the object is built.
        /// </summary>
        readonly double staticHeigthFrets15;

        readonly double tonicButtonsMarginL;

        /// <summary>
        /// Public bypass flags, all false at start, that other code can raise to skip a behavior.
        /// </summary>
        public bool byPassRefreshButton = false;
        public bool byPassFretUnderHead = false;
        public bool byPassGetDisplayInv = false;

        /// <summary>
        /// Private flag that starts false.
        /// </summary>
        bool cancelPlay = false;
        public bool dontScrollChordColors = false;

        /// <summary>
        /// readonly width, fixed at construction.
        /// </summary>
        readonly double chordColorButtonWidth;
        /// <summary>
        /// Fifteen entries, all zero at start. Indexes run from 0 to 14.
        /// </summary>
        public int[] FretRangeArray = new int[15];

        /// <summary>
        /// Public counter that starts at 0.
        /// </summary>
        public int FirstAccessOfMainPageAccess = 0;
        /// <summary>
        /// Public references to view elements. They are null until assigned.
        /// </summary>
        public Grid GridTonicsView;
        public FlexLayout FlexLayoutGridGammeView;
        public ChordsColorView GridChordsColorView;

        /// <summary>
        /// Empty list of scroll positions. The previous scroll position starts at 0.
        /// </summary>
        List<double> scrollPartition = new List<double>();
        private double previousScrollY = 0;
        private double sensitivityThreshold = 20; // Adjust the threshold as needed

        /// <summary>
        /// Picture list that starts empty.
        /// </summary>
        private List<String> chordPicList = new List<String>();
        private QuizzView QuizzView;

        /// <summary>
        /// Public fret bounds. Both default to 0.
        /// </summary>
        public int FirstFret;
        public int LastFret;
        private Image PicOver;
        private Image PicUnder;
        private Image PicXXX;
        /// <summary>
        /// Timer field with no instance created here, so it is null until assigned.
        /// </summary>
        private System.Timers.Timer picDisplayTimer;
        /// <summary>
        /// Private flags that both start false.
        /// </summary>
        private bool cancelPicOverOpacityAnimation = false;
        bool DontDisplayAlertLongPress = false;

        #region Transpose

        //2 listes pour retenir les états du groupe de 7 boutons (tonicité) et des modèles de caloriage en mode CreaIntName ou Id
        List<Tuple<int, string, string>> memoVisibleNoteNums;
        /// <summary>
        /// Public string that is null until set.
        /// </summary>
        public string memoModeCreaOrIdOrGamme;
        /// <summary>
        /// Pair of a string and a Chord. It is null until set.
        /// </summary>
        private Tuple<string, Chord> memoStateBeforeGammeInterlude;

        #endregion Transpose

        /// <summary>
        /// Starts false.
        /// </summary>
        bool AlertPicsNoInternetDone = false;
        private string LeftToHighOrHighToLow;
        /// <summary>
        /// Press time and duration are stored as a DateTime and a TimeSpan. Their difference gives
        /// the duration of a press.
        /// </summary>
        private DateTime buttonPressTime;
        private TimeSpan pressDuration;
        /// <summary>
        /// Public scroll position that starts at 0.
        /// </summary>
        public double MemoNeckScrollBeforeDisplay = 0;
        SortedSet<int>[] sortedArrayOfGammeNotesOnTheNeck;//La liste des notes aux positions du tuning rangées dans l'ordre de la Grille
        private List<string> currentGammeStrNoteAndOctave = [];//les notes telles qu'écrites sur Grille Cache (certaines peuvent etre dièses au lieu de bémols)
        private List<string> currentGammeStrNote = [];//les notes telles qu'écrites sur Grille Cache (certaines peuvent etre dièses au lieu de bémols)
        /// <summary>
        /// Public set; SortedSet keeps its values ordered and unique, so adding a duplicate number
        /// has no effect.
        /// </summary>
        public SortedSet<int> currentGammeSign = [];//Signature des notes des 7 grille (de 1 à 3 octaves
        private SortedSet<int> currentGammeAllSelectedNumNotes = [];//ALL : JAMAIS modifié, contient notes + 4 Colors de la Gamme (y compris dernière note) //SELECTED Shrink quand on choisit
        /// <summary>
        /// Ordered, duplicate-free set that starts empty.
        /// </summary>
        private SortedSet<int> currentGammeAllOCTAVEnumNotes = [];
        private SortedSet<int> currentGammeAllUnSelectedNumNotes = [];//contient la signature complète des notes de la Grille Cache (toutes ont le temps souhaité)

        /// <summary>
        /// readonly service reference, set once at construction.
        /// </summary>
        readonly AudioBankService audioBank;
        /// <summary>
        /// Guessed tonic button number, stored as an int.
        /// </summary>
        private int memoNumBtTonicQuizzGuess;
        /// <summary>
        /// Public bypass flags that start false.
        /// </summary>
        public bool byPassAutoScroll = false;
        public bool byPassChordFromScroll = false;

        /// <summary>
        /// Private flag that starts false.
        /// </summary>
        private bool scrolling = false;


        /// <summary>
        /// The Stopwatch is created but not started, so Elapsed stays zero until Start is called.
        /// </summary>
        Stopwatch scrollStopwatch = new Stopwatch();
        private bool pauseChordFromScroll = false;
        // determine la stabilité du chordDisplay lors du scroll
        private DateTime lastAskForDisplayInv = DateTime.Now;

        /// <summary>
        /// Chord reference that is null until assigned. OpeningChordAsync starts false.
        /// </summary>
        Chord memoVisibleChord;
        bool OpeningChordAsync = false;
        /// <summary>
        /// Id of the last recentered chord. It is null until the first one is recorded.
        /// </summary>
        private string lastRecenteredChordId;
    }
}
