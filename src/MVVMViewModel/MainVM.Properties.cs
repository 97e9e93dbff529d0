/*
 * Holds the bindable state of MainVM: visibility flags, translations, opacities and sizes, plus
 * the scale-list helpers and a set of commands. Most properties are plain wrappers that store a
 * value in a backing field through SetPropertyValue. A few setters compare and call
 * RaisePropertyChanged themselves, and AlertSlideUnderCapoIsVisible also switches
 * CapoToSlideUnderIsVisible and refreshes the capo buttons. Reading SelectedNotes recomputes
 * PlayIsVisible as a side effect, while MarginBtCapos, ChordColor_ButtonWidth and GammeItems are
 * worked out from static App values on every read and never notify. OpenGammeListAsyncCmd wraps
 * RefreshGammeList between the activity-indicator calls, and RefreshGammeList fills Gamme00 to
 * Gamme08 from App.staticAllScales. Each command property uses an expression body, so every read
 * builds a new command object, and a binding keeps whichever instance it read.
 */
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;  // J'en ai besoin pour : CBPageSwipe
using System;
using System.Text.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Input;
using static DorveMex.MVVMModel.Chord;

namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        //==============================================

        //============= BOUTONS ========================
        public bool BtTuningPresetsIsVisible
        {
            // Like the other button flags that follow, the getter returns the field as stored and
            // the setter does no other work, so the code that shows or hides this button must set
            // the flag explicitly.
            get { return btTuningPresetsIsVisible; }
            set { SetPropertyValue(ref btTuningPresetsIsVisible, value); }
        }
        /// <summary>
        /// The backing field is saveTuningIsVisible, not a field named after the property, so a
        /// rename of either one has to keep this pairing.
        /// </summary>
        public bool BtSaveTuningIsVisible
        {
            get { return saveTuningIsVisible; }
            set { SetPropertyValue(ref saveTuningIsVisible, value); }
        }
        public bool BtShareIsVisible
        {
            get { return btShareIsVisible; }
            set { SetPropertyValue(ref btShareIsVisible, value); }
        }
        public bool BtInvertIsVisible
        {
            get { return btInvertIsVisible; }
            set { SetPropertyValue(ref btInvertIsVisible, value); }
        }
        public bool BtRefreshIsVisible
        {
            get { return btRefreshIsVisible; }
            set { SetPropertyValue(ref btRefreshIsVisible, value); }
        }

        public bool BtVoirIsVisible
        {
            get { return btVoirIsVisible; }
            set { SetPropertyValue(ref btVoirIsVisible, value); }
        }

        public bool CancelTuningCrossIsVisible
        {
            get { return cancelTuningCrossIsVisible; }
            set { SetPropertyValue(ref cancelTuningCrossIsVisible, value); }
        }
        /// <summary>
        /// BtSaveIsVisible uses btsaveIsVisible, a different field from the one behind
        /// BtSaveTuningIsVisible, so the two save buttons are shown and hidden independently of
        /// each other.
        /// </summary>
        public bool BtSaveIsVisible
        {
            get { return btsaveIsVisible; }
            set { SetPropertyValue(ref btsaveIsVisible, value); }
        }

        //==================
        public bool PlayIsVisible
        {
            // Direct writes are not the only source of this value: PlayIsVisible is also
            // recomputed on every read of SelectedNotes, so a value set here can be overwritten by
            // the next read of that property.
            get { return playIsVisible; }
            set { SetPropertyValue(ref playIsVisible, value); }
        }
        public bool GridCACHEGammeNameIsVisible
        {
            // GridCACHEGammeNameIsVisible and GridGammeNameIsVisible keep separate fields, and no
            // code here links them, so setting one never changes the other.
            get { return gridCACHEGammeNameIsVisible; }
            set { SetPropertyValue(ref gridCACHEGammeNameIsVisible, value); }
        }
        public bool GridGammeNameIsVisible
        {
            get { return gridGammeNameIsVisible; }
            set { SetPropertyValue(ref gridGammeNameIsVisible, value); }
        }





        //============= ACCORDS ========================
        public SortedList<int, int> SelectedNotes
        {
            // Reading this property has a side effect: it sets PlayIsVisible before it returns the
            // list. With no selected notes and OpeningChordAsync false, the Play button is hidden.
            // An empty list while OpeningChordAsync is true, or any count above zero, shows it.
            // For example, three selected notes give Count 3, so PlayIsVisible becomes true
            // whatever OpeningChordAsync holds.
            get
            {
                if (selectedNotes.Count == 0 && !this.OpeningChordAsync)
                {
                    PlayIsVisible = false;
                }
                else
                {
                    PlayIsVisible = true;
                }
                // The getter returns the live SortedList, not a copy, so callers that add or
                // remove notes change this same object, and PlayIsVisible only catches up on the
                // next read of the property.
                return selectedNotes;
            }
            // The setter replaces the field without calling RaisePropertyChanged and without
            // touching PlayIsVisible. Bindings to either property therefore see the new list only
            // after some code reads the getter again.
            set { selectedNotes = value; }
        }

        //============= CAPO ========================
        /// <summary>Alerte affichée lors du clic sur bouton"capo plus" en chantier CAPO</summary>
        public bool CapoToSlideUnderIsVisible
        {
            // The AlertSlideUnderCapoIsVisible setter writes this flag on every real change of
            // that alert: true while the alert shows and false once it hides. A direct write here
            // can be replaced by the next change of the alert.
            get => capoToSlideUnderIsVisible;
            set => SetPropertyValue(ref capoToSlideUnderIsVisible, value);
        }

        //============= PAGE SWIPE ========================
        public bool GridTonicsViewIsVisible
        {
            get { return gridTonicsViewIsVisible; }
            set { SetPropertyValue(ref gridTonicsViewIsVisible, value); }
        }

        //============= ALERTES ========================
        public bool AlertSlideUnderCapoIsVisible
        {
            get
            {
                return alertSlideUnderCapoIsVisible;
            }
            set
            {
                // Everything in this setter runs only when the value really changes, so assigning
                // the current value neither notifies nor refreshes the capo buttons.
                if (alertSlideUnderCapoIsVisible != value)
                {
                    // The field is stored and the change is announced before the capo flags are
                    // touched, so RefreshCapoIsVisible runs with the alert's new state already in
                    // place.
                    alertSlideUnderCapoIsVisible = value;
                    RaisePropertyChanged();

                    // Quand l'alert s'affiche on fait aussi un refresh des boutons du capo
                    if (alertSlideUnderCapoIsVisible)
                    {
                        CapoToSlideUnderIsVisible = true;  // boutton CAPO+fleche descend
                        // The current capo value is passed in both branches, and the second
                        // argument is always the opposite of the alert: false while the alert is
                        // shown, true once it is hidden.
                        RefreshCapoIsVisible(capo, false);
                    }
                    else
                    {
                        CapoToSlideUnderIsVisible = false;  // boutton CAPO+ reste ou descend
                        RefreshCapoIsVisible(capo, true);
                    }
                }
            }
        }

        public double[] TranslationYCapo
        {
            get { return translationCapo; }
            // This setter has no equality check, so every assignment raises PropertyChanged, even
            // when the same array is assigned again. Changing an element inside the array sends no
            // notification, so bindings pick up new offsets only when the property itself is
            // assigned.
            set
            {
                translationCapo = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>TranslationY des Alertes des slides</summary>
        public double AlertesSlidesTranslationY
        {
            get { return alertesSlidesTranslationY; }
            set { SetPropertyValue(ref alertesSlidesTranslationY, value); }
        }

        //==============================================
        // blockedHdeMancheTranslationY  (pour alertes slide sous barrage)

        /// <summary>TranslationY des frises blocked sur le haut du manche</summary>
        public double BlockedHdeMancheTranslationY
        {
            get { return blockedHdeMancheTranslationY; }
            set { SetPropertyValue(ref blockedHdeMancheTranslationY, value); }
        }


        //==============================================
        /// <summary>Quiz suite à choix express conseillé</summary>
        public string NextModeCreaOrIdOrGamme
        {
            // The setter stores any string as given, null included, with no check against a known
            // set of values, so code that compares it must match the exact text.
            get { return nextModeCreaOrIdOrGamme; }
            set { SetPropertyValue(ref nextModeCreaOrIdOrGamme, value); }
        }



        //============= ONBOARDING ========================
        public bool SwipeInfoIsVisible
        {
            get { return swipeInfoIsVisible; }
            set { SetPropertyValue(ref swipeInfoIsVisible, value); }
        }

        public double BtGrabHeight
        {
            get => btGrabHeight;
            set => SetPropertyValue(ref btGrabHeight, value);
        }

        public double MarginBtCapos
        {
            get
            {
                // The margin is computed on every read from static App values, and the property
                // has no setter, so it never raises a change notification; a binding keeps the old
                // margin until it reads the property again. The notes width is scaled by the
                // fourth power of coeffForTablette and divided by three. For example,
                // coeffForTablette 1.2 and staticNotesWidth 90 give 1.2^4 = 2.0736, times 90 =
                // 186.6, divided by 3 ≈ 62.2, which is then added to the translation and to the
                // column width. With coeffForTablette 1, the term is just a third of the notes
                // width.
                double x = App.staticToastExpressModeAndMainPageTranslationX
                    + App.staticColumnLatGWidthRedTablette
                    + Math.Pow(App.coeffForTablette, 4) * App.staticNotesWidth / 3;
                return x;
            }
        }
        /// <summary>Utilisé pour l'animation du cablSlideAquaLine</summary>
        public double AquaLineHeight
        {
            get => aquaLineHeight;
            set => SetPropertyValue(ref aquaLineHeight, value);
        }

        //==============

        public bool ImageLoadingIndicatorIsVisible
        {
            get { return imageLoadingIndicatorIsVisible; }
            set { SetPropertyValue(ref imageLoadingIndicatorIsVisible, value); }
        }

        //============= ALERTES LA MANCHE ========================

        /// <summary>Alerte affichée lors du clic sur bouton "moins" en dehors du chantier DEFI</summary>
        public bool AlertSlideUnderHeadIsVisible
        {
            get { return alertSlideUnderHeadIsVisible; }
            set { SetPropertyValue(ref alertSlideUnderHeadIsVisible, value); }
        }

        //============= CHANTIERS =========================
        /// <summary> Input L'activation de ce bouton est impossible quand la page Frets.pageChantiers est affichée</summary>
        public bool MyAccountFromMainIsEnabled
        {
            // Enabling and dimming are separate properties. Setting MyAccountFromMainIsEnabled
            // leaves MyAccountFromMainOpacity unchanged, so both need to be set together to keep
            // the button's look in step with its state.
            get { return myAccountFromMainIsEnabled; }
            set { SetPropertyValue(ref myAccountFromMainIsEnabled, value); }
        }

        /// <summary>Ouput La valeur de ce champ assombrit le bouton "My account" </summary>
        public double MyAccountFromMainOpacity
        {
            get { return myAccountFromMainOpacity; }
            set { SetPropertyValue(ref myAccountFromMainOpacity, value); }
        }

        //==============================================
        public double TonicsViewTranslationX
        {
            get { return tonicsViewTranslationX; }
            set { SetPropertyValue(ref tonicsViewTranslationX, value); }
        }

        //==============================================
        //============= MANCHE ========================
        public bool BlockedIsVisibleHautManche01
        {
            // This group has one bool per position, 01 to 06, instead of a collection. Each flag
            // is set on its own, so covering one more position means adding both a property and
            // its backing field.
            get { return blockedIsVisibleHautManche01; }
            set { SetPropertyValue(ref blockedIsVisibleHautManche01, value); }
        }
        public bool BlockedIsVisibleHautManche02
        {
            get { return blockedIsVisibleHautManche02; }
            set { SetPropertyValue(ref blockedIsVisibleHautManche02, value); }
        }
        public bool BlockedIsVisibleHautManche03
        {
            get { return blockedIsVisibleHautManche03; }
            set { SetPropertyValue(ref blockedIsVisibleHautManche03, value); }
        }
        public bool BlockedIsVisibleHautManche04
        {
            get { return blockedIsVisibleHautManche04; }
            set { SetPropertyValue(ref blockedIsVisibleHautManche04, value); }
        }
        public bool BlockedIsVisibleHautManche05
        {
            get { return blockedIsVisibleHautManche05; }
            set { SetPropertyValue(ref blockedIsVisibleHautManche05, value); }
        }
        public bool BlockedIsVisibleHautManche06
        {
            get { return blockedIsVisibleHautManche06; }
            set { SetPropertyValue(ref blockedIsVisibleHautManche06, value); }
        }

        public bool FretUnderHeadIsVisible01
        {
            // FretUnderHeadIsVisible holds eight independent flags, 01 to 08. As with the other
            // numbered groups, no code here keeps them consistent with one another.
            get { return fretUnderHeadIsVisible01; }
            set { SetPropertyValue(ref fretUnderHeadIsVisible01, value); }
        }
        public bool FretUnderHeadIsVisible02
        {
            get { return fretUnderHeadIsVisible02; }
            set { SetPropertyValue(ref fretUnderHeadIsVisible02, value); }
        }
        public bool FretUnderHeadIsVisible03
        {
            get { return fretUnderHeadIsVisible03; }
            set { SetPropertyValue(ref fretUnderHeadIsVisible03, value); }
        }
        public bool FretUnderHeadIsVisible04
        {
            get { return fretUnderHeadIsVisible04; }
            set { SetPropertyValue(ref fretUnderHeadIsVisible04, value); }
        }
        public bool FretUnderHeadIsVisible05
        {
            get { return fretUnderHeadIsVisible05; }
            set { SetPropertyValue(ref fretUnderHeadIsVisible05, value); }
        }
        public bool FretUnderHeadIsVisible06
        {
            get { return fretUnderHeadIsVisible06; }
            set { SetPropertyValue(ref fretUnderHeadIsVisible06, value); }
        }
        public bool FretUnderHeadIsVisible07
        {
            get { return fretUnderHeadIsVisible07; }
            set { SetPropertyValue(ref fretUnderHeadIsVisible07, value); }
        }
        public bool FretUnderHeadIsVisible08
        {
            get { return fretUnderHeadIsVisible08; }
            set { SetPropertyValue(ref fretUnderHeadIsVisible08, value); }
        }

        public bool LabelBigNumFretIsVisible01
        {
            // This group covers the big fret labels 01, 03, 05, 07, 10 and 12, so there is no
            // property for the frets in between, and code that works by fret number must skip the
            // missing ones.
            get { return labelBigNumFretIsVisible01; }
            set { SetPropertyValue(ref labelBigNumFretIsVisible01, value); }
        }
        public bool LabelBigNumFretIsVisible03
        {
            get { return labelBigNumFretIsVisible03; }
            set { SetPropertyValue(ref labelBigNumFretIsVisible03, value); }
        }
        public bool LabelBigNumFretIsVisible05
        {
            get { return labelBigNumFretIsVisible05; }
            set { SetPropertyValue(ref labelBigNumFretIsVisible05, value); }
        }
        public bool LabelBigNumFretIsVisible07
        {
            get { return labelBigNumFretIsVisible07; }
            set { SetPropertyValue(ref labelBigNumFretIsVisible07, value); }
        }
        public bool LabelBigNumFretIsVisible10
        {
            get { return labelBigNumFretIsVisible10; }
            set { SetPropertyValue(ref labelBigNumFretIsVisible10, value); }
        }
        public bool LabelBigNumFretIsVisible12
        {
            get { return labelBigNumFretIsVisible12; }
            set { SetPropertyValue(ref labelBigNumFretIsVisible12, value); }
        }

        //==============================================
        //============= TUNING ========================
        public bool TuningViewIsVisible
        {
            get { return tuningViewIsVisible; }
            set { SetPropertyValue(ref tuningViewIsVisible, value); }
        }
        //============= CAPO ========================
        public bool CapoIsVisible01
        {
            // CapoIsVisible01 to CapoIsVisible09 are nine plain stores, one per position. Showing
            // one of them does not hide the others, so moving the capo means clearing the old flag
            // as well as setting the new one.
            get { return capoIsVisible01; }
            set { SetPropertyValue(ref capoIsVisible01, value); }
        }
        public bool CapoIsVisible02
        {
            get { return capoIsVisible02; }
            set { SetPropertyValue(ref capoIsVisible02, value); }
        }
        public bool CapoIsVisible03
        {
            get { return capoIsVisible03; }
            set { SetPropertyValue(ref capoIsVisible03, value); }
        }
        public bool CapoIsVisible04
        {
            get { return capoIsVisible04; }
            set { SetPropertyValue(ref capoIsVisible04, value); }
        }
        public bool CapoIsVisible05
        {
            get { return capoIsVisible05; }
            set { SetPropertyValue(ref capoIsVisible05, value); }
        }
        public bool CapoIsVisible06
        {
            get { return capoIsVisible06; }
            set { SetPropertyValue(ref capoIsVisible06, value); }
        }
        public bool CapoIsVisible07
        {
            get { return capoIsVisible07; }
            set { SetPropertyValue(ref capoIsVisible07, value); }
        }
        public bool CapoIsVisible08
        {
            get { return capoIsVisible08; }
            set { SetPropertyValue(ref capoIsVisible08, value); }
        }
        public bool CapoIsVisible09
        {
            get { return capoIsVisible09; }
            set { SetPropertyValue(ref capoIsVisible09, value); }
        }
        //============= CAPO ========================
        public bool LabelVeryBigNumFretIsVisible01
        {
            // LabelVeryBigNumFretIsVisible01 to 09 are as many as the CapoIsVisible flags, nine,
            // but each one still has its own field and setter and is set separately.
            get { return labelVeryBigNumFretIsVisible01; }
            set { SetPropertyValue(ref labelVeryBigNumFretIsVisible01, value); }
        }
        public bool LabelVeryBigNumFretIsVisible02
        {
            get { return labelVeryBigNumFretIsVisible02; }
            set { SetPropertyValue(ref labelVeryBigNumFretIsVisible02, value); }
        }
        public bool LabelVeryBigNumFretIsVisible03
        {
            get { return labelVeryBigNumFretIsVisible03; }
            set { SetPropertyValue(ref labelVeryBigNumFretIsVisible03, value); }
        }
        public bool LabelVeryBigNumFretIsVisible04
        {
            get { return labelVeryBigNumFretIsVisible04; }
            set { SetPropertyValue(ref labelVeryBigNumFretIsVisible04, value); }
        }
        public bool LabelVeryBigNumFretIsVisible05
        {
            get { return labelVeryBigNumFretIsVisible05; }
            set { SetPropertyValue(ref labelVeryBigNumFretIsVisible05, value); }
        }
        public bool LabelVeryBigNumFretIsVisible06
        {
            get { return labelVeryBigNumFretIsVisible06; }
            set { SetPropertyValue(ref labelVeryBigNumFretIsVisible06, value); }
        }
        public bool LabelVeryBigNumFretIsVisible07
        {
            get { return labelVeryBigNumFretIsVisible07; }
            set { SetPropertyValue(ref labelVeryBigNumFretIsVisible07, value); }
        }
        public bool LabelVeryBigNumFretIsVisible08
        {
            get { return labelVeryBigNumFretIsVisible08; }
            set { SetPropertyValue(ref labelVeryBigNumFretIsVisible08, value); }
        }
        public bool LabelVeryBigNumFretIsVisible09
        {
            get { return labelVeryBigNumFretIsVisible09; }
            set { SetPropertyValue(ref labelVeryBigNumFretIsVisible09, value); }
        }

        //==================================================
        //================ QUIZ

        public bool GridQuizCreaGammeBtIsVisible
        {
            get { return gridQuizCreaGammeBtIsVisible; }
            set { SetPropertyValue(ref gridQuizCreaGammeBtIsVisible, value); }
        }


        //==================================================
        //= Onboarding================


        /// <summary>Invisible seulement à la fin du dernier onboarding</summary>
        public bool OnboardingContinueBtIsVisible
        {
            get { return onboardingContinueBtIsVisible; }
            set { SetPropertyValue(ref onboardingContinueBtIsVisible, value); }
        }

        /// <summary>Visible en     Onboarding_04_Show_CachePlusBt</summary>
        public bool OnboardingCachePlusBtIsVisible
        {
            get { return onboardingCachePlusBtIsVisible; }
            set { SetPropertyValue(ref onboardingCachePlusBtIsVisible, value); }
        }

        /// <summary>CZID-237 Remplace l'aquaLine si l'utilisateur n'a pas de point fixe à saisir.</summary>
        public bool OnboardingBandeauHautIsVisible
        {
            get { return onboardingBandeauHautIsVisible; }
            set { SetPropertyValue(ref onboardingBandeauHautIsVisible, value); }
        }

        //==================================================
        /// <summary>Photo à droite du bloc des accords</summary>
        public bool ChordPicIsVisible
        {
            get { return chordPicIsVisible; }
            set { SetPropertyValue(ref chordPicIsVisible, value); }
        }

        //=======================================================
        //============= CAPO =================
        public bool FretUnderCapoIsVisible01
        {
            // FretUnderCapoIsVisible has eight flags, 01 to 08, one fewer than the CapoIsVisible
            // group above, so code that loops over positions by index must stop at 08 for this
            // group.
            get { return fretUnderCapoIsVisible01; }
            set { SetPropertyValue(ref fretUnderCapoIsVisible01, value); }
        }
        public bool FretUnderCapoIsVisible02
        {
            get { return fretUnderCapoIsVisible02; }
            set { SetPropertyValue(ref fretUnderCapoIsVisible02, value); }
        }
        public bool FretUnderCapoIsVisible03
        {
            get { return fretUnderCapoIsVisible03; }
            set { SetPropertyValue(ref fretUnderCapoIsVisible03, value); }
        }
        public bool FretUnderCapoIsVisible04
        {
            get { return fretUnderCapoIsVisible04; }
            set { SetPropertyValue(ref fretUnderCapoIsVisible04, value); }
        }
        public bool FretUnderCapoIsVisible05
        {
            get { return fretUnderCapoIsVisible05; }
            set { SetPropertyValue(ref fretUnderCapoIsVisible05, value); }
        }
        public bool FretUnderCapoIsVisible06
        {
            get { return fretUnderCapoIsVisible06; }
            set { SetPropertyValue(ref fretUnderCapoIsVisible06, value); }
        }
        public bool FretUnderCapoIsVisible07
        {
            get { return fretUnderCapoIsVisible07; }
            set { SetPropertyValue(ref fretUnderCapoIsVisible07, value); }
        }
        public bool FretUnderCapoIsVisible08
        {
            get { return fretUnderCapoIsVisible08; }
            set { SetPropertyValue(ref fretUnderCapoIsVisible08, value); }
        }

        //=======================================================
        //============= QUIZ ET DEFI =================

        public bool BtNAVtoMancheFromQuizIsVisible
        {
            get { return btNAVtoMancheFromQuizIsVisible; }
            set { SetPropertyValue(ref btNAVtoMancheFromQuizIsVisible, value); }
        }

        //===============================================
        //============== GAMME-GAMME-GAMME===============

        /// <summary>"DEFAULT", "ALL_POPUP" ou "DEFI"...</summary>
        private string numFretScroll;

        /// <summary>"DEFAULT", "ALL_POPUP" ou "DEFI"...</summary>
        public string NumFretScroll
        {
            // Any string is stored as assigned. Nothing limits it to the modes named in the
            // summary, so code that compares it must use exactly the same spelling.
            get => numFretScroll;
            set => SetPropertyValue(ref numFretScroll, value);
        }


        /// <summary>True si le Frame et le Collectionview sont visibles</summary>
        private bool numFretScrollIsVisible;

        /// <summary>True si le Frame et le Collectionview sont visibles</summary>
        public bool NumFretScrollIsVisible
        {
            // This flag is independent of NumFretScroll: changing the mode string does not show or
            // hide the frame, so the caller sets both.
            get => numFretScrollIsVisible;
            set => SetPropertyValue(ref numFretScrollIsVisible, value);
        }

        /// <summary>Ouverture sous format d'ActionSheet de la liste des gammes</summary>
        private async Task OpenGammeListAsyncCmd()
        {
            // On Lance l'Activity Indicator
            await RunActInd();
            // The list is made visible before RefreshGammeList runs, so its bindings receive the
            // pass that clears the slots to null, and then the nine scales, while the list is
            // already shown.
            ListGammeIsVisible = true; 
            RefreshGammeList();

            // On Stoppe l'Activity Indicator
            await StopActInd();
            return;
        }

        /// <summary> Permet de remettrre à jour la liste à chaque fois en fonction des notes choisies.</summary>
        private void RefreshGammeList()
        {
            // On vide verticalement les 9 Picker gammes
            Gamme00 = null;
            // Every slot is cleared before any slot is filled, so each slot changes twice. A
            // setter that skips equal values therefore still reports a slot even when the list
            // holds the same Gamme object at that index as before.
            Gamme01 = null;
            Gamme02 = null;
            Gamme03 = null;
            Gamme04 = null;
            Gamme05 = null;
            Gamme06 = null;
            Gamme07 = null;
            Gamme08 = null;
            // On remplit verticalement les 9 Picker gammes
            Gamme00 = App.staticAllScales[0];
            // The slots map to fixed indexes 0 to 8. App.staticAllScales must hold at least nine
            // entries, or the List indexer throws ArgumentOutOfRangeException. Entries past index
            // 8 get no slot, although GammeItems still exposes them. No selected notes are read
            // here, so the slots follow the order of the static list.
            Gamme01 = App.staticAllScales[1];
            Gamme02 = App.staticAllScales[2];
            Gamme03 = App.staticAllScales[3];
            Gamme04 = App.staticAllScales[4];
            Gamme05 = App.staticAllScales[5];
            Gamme06 = App.staticAllScales[6];
            Gamme07 = App.staticAllScales[7];
            Gamme08 = App.staticAllScales[8];
        }

        //=====================================
        /// <summary>True si le CollectionView est activé</summary>
        public bool ListGammeIsVisible
        {
            get { return listGammeIsVisible; }
            set { SetPropertyValue(ref listGammeIsVisible, value); }
        }


        /// <summary>La collection pour le CollectionView de la page Gamme</summary>
        public List<Gamme> GammeItems { get => App.staticAllScales; }

        /// <summary>Gamme00 se place en dernier élément du ScrollViw verticalement</summary>
        public Gamme Gamme00
        {
            // Each call to RefreshGammeList sets this slot to null and then to a scale, so
            // anything bound to Gamme00 through Gamme08 must cope with a null value.
            get { return gamme00; }
            set { SetPropertyValue(ref gamme00, value); }
        }

        /// <summary>Gamme01 se place en dernier élément du ScrollViw verticalement</summary>
        public Gamme Gamme01
        {
            get { return gamme01; }
            set { SetPropertyValue(ref gamme01, value); }
        }

        /// <summary>Gamme02 se place en dernier élément du ScrollViw verticalement</summary>
        public Gamme Gamme02
        {
            get { return gamme02; }
            set { SetPropertyValue(ref gamme02, value); }
        }

        /// <summary>Gamme03 se place en dernier élément du ScrollView verticalement</summary>
        public Gamme Gamme03
        {
            get { return gamme03; }
            set { SetPropertyValue(ref gamme03, value); }
        }

        /// <summary>Gamme04 se place en dernier élément du ScrollView verticalement</summary>
        public Gamme Gamme04
        {
            get { return gamme04; }
            set { SetPropertyValue(ref gamme04, value); }
        }

        /// <summary>Gamme05 se place en dernier élément du ScrollView verticalement</summary>
        public Gamme Gamme05
        {
            get { return gamme05; }
            set { SetPropertyValue(ref gamme05, value); }
        }

        /// <summary>Gamme06 se place en dernier élément du ScrollView verticalement</summary>
        public Gamme Gamme06
        {
            get { return gamme06; }
            set { SetPropertyValue(ref gamme06, value); }
        }

        /// <summary>Gamme07 se place en dernier élément du ScrollView verticalement</summary>
        public Gamme Gamme07
        {
            get { return gamme07; }
            set { SetPropertyValue(ref gamme07, value); }
        }



        /// <summary>Gamme08 se place en dernier élément du ScrollView verticalement</summary>
        public Gamme Gamme08
        {
            get { return gamme08; }
            set { SetPropertyValue(ref gamme08, value); }
        }
        //=====================================
        /// <summary>Une valeur erronée fait flasher la page en noir</summary>
        public Color AllGammesBackGrndColor
        {
            get { return allGammesBackGrndColor; }
            set { SetPropertyValue(ref allGammesBackGrndColor, value); }
        }

        //=====================================
        //============== SCALE-ACCORDS===============
        // Invert ( truc en plus NSP )
        /// <summary> 2 Couleurs alternatives du texte des accords selon que l'Invert est activé ou désactivé</summary>
        public double DisplayInvChordTextOpacity
        {
            get { return displayInvChordTextOpacity; }
            set
            {
                // Unlike the properties that use SetPropertyValue, the three opacity setters in
                // this group compare and notify on their own. Assigning the same double again
                // raises nothing. The comparison is exact, so 0.5 followed by 0.5000001 counts as
                // a change and notifies.
                if (displayInvChordTextOpacity != value)
                {
                    displayInvChordTextOpacity = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary> 2 Couleurs alternatives du texte des accords selon que l'Invert est activé ou désactivé</summary>
        public double DisplayChordTextOpacity
        {
            get { return displayChordTextOpacity; }
            set
            {
                if (displayChordTextOpacity != value)
                {
                    displayChordTextOpacity = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary> 2 Couleurs alternatives du bouton des accords selon que l'Invert est activé ou désactivé</summary>
        public double DisplayChordTextBckGrdOpacity
        {
            get { return displayChordTextBckGrdOpacity; }
            set
            {
                if (displayChordTextBckGrdOpacity != value)
                {
                    displayChordTextBckGrdOpacity = value;
                    RaisePropertyChanged();
                }
            }
        }


        /// <summary> Nombre de gammes équivalentes à celle en cours </summary>
        public int NumberOfGammeMatch
        {
            // NumberOfGammeMatch and GammeMatchText are stored separately: updating the count does
            // not rewrite the text, so code that changes one should also set the other.
            get { return numberOfGammeMatch; }
            set { SetPropertyValue(ref numberOfGammeMatch, value); }
        }

        /// <summary> Nombre de gammes équivalentes à celle en cours </summary>
        public string GammeMatchText
        {
            get { return gammeMatchText; }
            set { SetPropertyValue(ref gammeMatchText, value); }
        }




        public bool PreviousChord01IsVisible
        {
            // PreviousChord01 to 05 are five independent flags. To show only the first three, code
            // sets 01 to 03 to true and must also set 04 and 05 to false itself, since nothing
            // resets them.
            get { return previousChord01IsVisible; }
            set { SetPropertyValue(ref previousChord01IsVisible, value); }
        }
        public bool PreviousChord02IsVisible
        {
            get { return previousChord02IsVisible; }
            set { SetPropertyValue(ref previousChord02IsVisible, value); }
        }
        public bool PreviousChord03IsVisible
        {
            get { return previousChord03IsVisible; }
            set { SetPropertyValue(ref previousChord03IsVisible, value); }
        }
        public bool PreviousChord04IsVisible
        {
            get { return previousChord04IsVisible; }
            set { SetPropertyValue(ref previousChord04IsVisible, value); }
        }
        public bool PreviousChord05IsVisible
        {
            get { return previousChord05IsVisible; }
            set { SetPropertyValue(ref previousChord05IsVisible, value); }
        }



        public bool NextChord01IsVisible
        {
            // NextChord01 to 05 have their own fields, so they switch independently of the
            // PreviousChord flags and of one another.
            get { return nextChord01IsVisible; }
            set { SetPropertyValue(ref nextChord01IsVisible, value); }
        }
        public bool NextChord02IsVisible
        {
            get { return nextChord02IsVisible; }
            set { SetPropertyValue(ref nextChord02IsVisible, value); }
        }
        public bool NextChord03IsVisible
        {
            get { return nextChord03IsVisible; }
            set { SetPropertyValue(ref nextChord03IsVisible, value); }
        }
        public bool NextChord04IsVisible
        {
            get { return nextChord04IsVisible; }
            set { SetPropertyValue(ref nextChord04IsVisible, value); }
        }
        public bool NextChord05IsVisible
        {
            get { return nextChord05IsVisible; }
            set { SetPropertyValue(ref nextChord05IsVisible, value); }
        }

        public bool NavToChordExpress_IsVisible
        {
            get { return navToChordExpress_IsVisible; }
            set { SetPropertyValue(ref navToChordExpress_IsVisible, value); }
        }

        //=================================================
        public bool OnboardingActIndIsRunning
        {
            // The backing field is onboardingactIndIsRunning, whose spelling differs in case from
            // the property name, so a search for the field must use that spelling.
            get { return onboardingactIndIsRunning; }
            set { SetPropertyValue(ref onboardingactIndIsRunning, value); }
        }


        /// <summary> Saisie du numéro de l'accord sélectionné listé dans le pageSwipe childView02 </summary>
        public int SelectedBasicChordNum
        {
            // No range check is made: any int, including a negative number or one beyond the
            // listed chords, is stored as given.
            get { return selectedBasicChordNum; }
            set { SetPropertyValue(ref selectedBasicChordNum, value); }
        }

        /// <summary>ChordColor_ButtonWidth responsive. La largeur n'est jamais changée, on change l'adapter pour que le renderer même changé d'orientation mais pas de tablette.</summary>
        public double ChordColor_ButtonWidth { get => App.staticColumnLatGWidth
                                                        / 2
                                                     - App.largeurManche 
                                                     / 30; }

        /// <summary>Nombre mis à jour à chaque affichage de la liste d'accords de base</summary>
        public int BasicListOfChordsCount
        {
            // This property only holds a count that callers assign; it does not count a list
            // itself. It stays correct only if it is updated each time the basic chord list is
            // rebuilt.
            get => basicListOfChordsCount;
            set => SetPropertyValue(ref basicListOfChordsCount, value);
        }











        //=====================================
        /// <summary>Inhibe le double clic sur le bouton "Chords-Scales"</summary>
        public bool IsButtonGammeListClicked
        {
            // The flag blocks nothing by itself. A second click is held back only by code that
            // checks the flag before acting and sets it while the work is running.
            get { return _isButtonGammeListClicked; }
            set { SetPropertyValue(ref _isButtonGammeListClicked, value); }
        }
        //============================================================
        //===========================COMMANDES========================

        //============= BOUTONS ========================
        /// <summary>will return to standard tuning</summary>
        public AsyncRelayCommand RefreshButtonCommand => new AsyncRelayCommand(RefreshButtonAsyncCmd);
        /// <summary>Will return to standard tuning</summary>
        public AsyncRelayCommand BackToStandardTuningCommand => new AsyncRelayCommand(BackToStandardTuningAsyncCmd);
        /// <summary>Modifie l'image du bouton Logo en entrée</summary>
        public RelayCommand PressLogoCommand => new RelayCommand(PressLogoCmd);
        /// <summary>Modifie l'image du bouton Logo en sortie</summary>
        public RelayCommand ReleaseLogoCommand => new RelayCommand(ReleaseLogoCmd);
        /// <summary>Inverse la position de l'accord</summary>
        public AsyncRelayCommand InvertCommand => new AsyncRelayCommand(InvertAsyncCmd);


        //============= MODE CREATION ========================
        /// <summary>Démarre le mode création</summary>
        public AsyncRelayCommand<string> ModeCreaStartOrQuitCommand => new AsyncRelayCommand<string>(ModeCreaStartOrQuitAsyncCmd);


        /// <summary>Démarre le mode création express</summary>
        public AsyncRelayCommand ModeCreaStartFromExpressCommand => new AsyncRelayCommand(ModeCreaStartFromExpressCmd);




    }
}
