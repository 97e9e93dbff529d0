/*
 * Maps integer indexes onto the numbered bindable properties for the twelve tonic buttons, the 25
 * chord-colour buttons and the eight fret markers, moves the tonic, chord-colour and scale panels
 * on and off screen, and handles the logo press, the swipe start and the left/right-handed layout.
 * It also switches the page into and out of the quiz. QuizzStartOrQuitAsyncCmd is the entry point,
 * and CrossCloseQuizIsVisible tells it which way to go. On start it stores the current mode and
 * chord in memoStateBeforeGammeInterlude, then QuizzStartAsync hides and recolours the buttons. On
 * quit QuizzQuitAsync restores the layout and restarts the mode in memoModeCreaOrIdOrGamme, and
 * the stored chord is reopened afterwards when there is one.
 */
using System.Text.Json;
using CommunityToolkit.Maui.Alerts;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using Plugin.InAppBilling;
using Plugin.Maui.Audio;
using DorveMex.Resources.Lang;
using Microsoft.Maui.Layouts;
using CommunityToolkit.Maui.Core.Platform;
using Plugin.Maui.AppRating;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Controls.Platform;

namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        /// <summary>
        /// Sends a background colour to one of the twelve tonic-button properties, with 0 going to
        /// ...00 and 11 going to ...11. An index outside 0–11 matches no case, so the call changes
        /// nothing and throws nothing.
        /// </summary>
        private void RefreshBtTonicBackgroundColor(int num, Color c)
        {
            switch (num)
            {
                case 0:
                    BtTonicBackgroundColor00 = c;
                    break;
                case 1:
                    BtTonicBackgroundColor01 = c;
                    break;
                case 2:
                    BtTonicBackgroundColor02 = c;
                    break;
                case 3:
                    BtTonicBackgroundColor03 = c;
                    break;
                case 4:
                    BtTonicBackgroundColor04 = c;
                    break;
                case 5:
                    BtTonicBackgroundColor05 = c;
                    break;
                case 6:
                    BtTonicBackgroundColor06 = c;
                    break;
                case 7:
                    BtTonicBackgroundColor07 = c;
                    break;
                case 8:
                    BtTonicBackgroundColor08 = c;
                    break;
                case 9:
                    BtTonicBackgroundColor09 = c;
                    break;
                case 10:
                    BtTonicBackgroundColor10 = c;
                    break;
                case 11:
                    BtTonicBackgroundColor11 = c;
                    break;
            }
        }

        /// <summary>
        /// Index-to-property router for the tonic text colour, covering indexes 0–11. Any other
        /// index is silently ignored.
        /// </summary>
        private void RefreshBtTonicTextColor(int num, Color c)
        {
            switch (num)
            {
                case 0:
                    BtTonicTextColor00 = c;
                    break;
                case 1:
                    BtTonicTextColor01 = c;
                    break;
                case 2:
                    BtTonicTextColor02 = c;
                    break;
                case 3:
                    BtTonicTextColor03 = c;
                    break;
                case 4:
                    BtTonicTextColor04 = c;
                    break;
                case 5:
                    BtTonicTextColor05 = c;
                    break;
                case 6:
                    BtTonicTextColor06 = c;
                    break;
                case 7:
                    BtTonicTextColor07 = c;
                    break;
                case 8:
                    BtTonicTextColor08 = c;
                    break;
                case 9:
                    BtTonicTextColor09 = c;
                    break;
                case 10:
                    BtTonicTextColor10 = c;
                    break;
                case 11:
                    BtTonicTextColor11 = c;
                    break;
            }
        }

        /// <summary>
        /// Same routing for the tonic border colour. Callers looping over all buttons must stay
        /// inside 0–11, or the extra indexes have no effect.
        /// </summary>
        private void RefreshBtTonicBorderColor(int num, Color c)
        {
            switch (num)
            {
                case 0:
                    BtTonicBorderColor00 = c;
                    break;
                case 1:
                    BtTonicBorderColor01 = c;
                    break;
                case 2:
                    BtTonicBorderColor02 = c;
                    break;
                case 3:
                    BtTonicBorderColor03 = c;
                    break;
                case 4:
                    BtTonicBorderColor04 = c;
                    break;
                case 5:
                    BtTonicBorderColor05 = c;
                    break;
                case 6:
                    BtTonicBorderColor06 = c;
                    break;
                case 7:
                    BtTonicBorderColor07 = c;
                    break;
                case 8:
                    BtTonicBorderColor08 = c;
                    break;
                case 9:
                    BtTonicBorderColor09 = c;
                    break;
                case 10:
                    BtTonicBorderColor10 = c;
                    break;
                case 11:
                    BtTonicBorderColor11 = c;
                    break;
            }
        }

        /// <summary>
        /// Sets the border width of tonic button num. The value is stored as given, with no range
        /// check, and an index outside 0–11 does nothing.
        /// </summary>
        private void RefreshBtTonicBorderWidth(int num, double d)
        {
            switch (num)
            {
                case 0:
                    BtTonicBorderWidth00 = d;
                    break;
                case 1:
                    BtTonicBorderWidth01 = d;
                    break;
                case 2:
                    BtTonicBorderWidth02 = d;
                    break;
                case 3:
                    BtTonicBorderWidth03 = d;
                    break;
                case 4:
                    BtTonicBorderWidth04 = d;
                    break;
                case 5:
                    BtTonicBorderWidth05 = d;
                    break;
                case 6:
                    BtTonicBorderWidth06 = d;
                    break;
                case 7:
                    BtTonicBorderWidth07 = d;
                    break;
                case 8:
                    BtTonicBorderWidth08 = d;
                    break;
                case 9:
                    BtTonicBorderWidth09 = d;
                    break;
                case 10:
                    BtTonicBorderWidth10 = d;
                    break;
                case 11:
                    BtTonicBorderWidth11 = d;
                    break;
            }
        }

        /// <summary>
        /// Shows or hides tonic button num. The quiz code uses this in loops over j = 0..11, so
        /// every tonic button gets the same state.
        /// </summary>
        private void RefreshBtTonicIsVisible(int num, bool b)
        {
            switch (num)
            {
                case 0:
                    BtTonicIsVisible00 = b;
                    break;
                case 1:
                    BtTonicIsVisible01 = b;
                    break;
                case 2:
                    BtTonicIsVisible02 = b;
                    break;
                case 3:
                    BtTonicIsVisible03 = b;
                    break;
                case 4:
                    BtTonicIsVisible04 = b;
                    break;
                case 5:
                    BtTonicIsVisible05 = b;
                    break;
                case 6:
                    BtTonicIsVisible06 = b;
                    break;
                case 7:
                    BtTonicIsVisible07 = b;
                    break;
                case 8:
                    BtTonicIsVisible08 = b;
                    break;
                case 9:
                    BtTonicIsVisible09 = b;
                    break;
                case 10:
                    BtTonicIsVisible10 = b;
                    break;
                case 11:
                    BtTonicIsVisible11 = b;
                    break;
            }
        }

        /// <summary>
        /// Reads back the text colour of tonic button num. For any index outside 0–11 it returns
        /// Colors.Black instead of throwing.
        /// </summary>
        private Color BtTonicTextColor(int num)
        {
            switch (num)
            {
                case 0:
                    return BtTonicTextColor00;
                case 1:
                    return BtTonicTextColor01;
                case 2:
                    return BtTonicTextColor02;
                case 3:
                    return BtTonicTextColor03;
                case 4:
                    return BtTonicTextColor04;
                case 5:
                    return BtTonicTextColor05;
                case 6:
                    return BtTonicTextColor06;
                case 7:
                    return BtTonicTextColor07;
                case 8:
                    return BtTonicTextColor08;
                case 9:
                    return BtTonicTextColor09;
                case 10:
                    return BtTonicTextColor10;
                case 11:
                    return BtTonicTextColor11;
                default:
                    return Colors.Black;
            }
        }

        /// <summary>
        /// Reads back the background colour of tonic button num. Indexes outside 0–11 fall through
        /// to Colors.Transparent.
        /// </summary>
        private Color BtTonicBackgroundColor(int num)
        {
            switch (num)
            {
                case 0:
                    return BtTonicBackgroundColor00;
                case 1:
                    return BtTonicBackgroundColor01;
                case 2:
                    return BtTonicBackgroundColor02;
                case 3:
                    return BtTonicBackgroundColor03;
                case 4:
                    return BtTonicBackgroundColor04;
                case 5:
                    return BtTonicBackgroundColor05;
                case 6:
                    return BtTonicBackgroundColor06;
                case 7:
                    return BtTonicBackgroundColor07;
                case 8:
                    return BtTonicBackgroundColor08;
                case 9:
                    return BtTonicBackgroundColor09;
                case 10:
                    return BtTonicBackgroundColor10;
                case 11:
                    return BtTonicBackgroundColor11;
                default:
                    return Colors.Transparent;
            }
        }

        /// <summary>
        /// Reads back the visibility of tonic button num, returning false for any index outside
        /// 0–11.
        /// </summary>
        private bool BtTonicIsVisible(int num)
        {
            switch (num)
            {
                case 0:
                    return BtTonicIsVisible00;
                case 1:
                    return BtTonicIsVisible01;
                case 2:
                    return BtTonicIsVisible02;
                case 3:
                    return BtTonicIsVisible03;
                case 4:
                    return BtTonicIsVisible04;
                case 5:
                    return BtTonicIsVisible05;
                case 6:
                    return BtTonicIsVisible06;
                case 7:
                    return BtTonicIsVisible07;
                case 8:
                    return BtTonicIsVisible08;
                case 9:
                    return BtTonicIsVisible09;
                case 10:
                    return BtTonicIsVisible10;
                case 11:
                    return BtTonicIsVisible11;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unlike the tonic getters, this one is indexed from 1 to 8. Index 0 and every other value
        /// return false.
        /// </summary>
        private bool FretUnderHeadIsVisible(int num)
        {
            switch (num)
            {
                case 1:
                    return FretUnderHeadIsVisible01;
                case 2:
                    return FretUnderHeadIsVisible02;
                case 3:
                    return FretUnderHeadIsVisible03;
                case 4:
                    return FretUnderHeadIsVisible04;
                case 5:
                    return FretUnderHeadIsVisible05;
                case 6:
                    return FretUnderHeadIsVisible06;
                case 7:
                    return FretUnderHeadIsVisible07;
                case 8:
                    return FretUnderHeadIsVisible08;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Also indexed 1–8. Anything else, including 0, reads as not visible.
        /// </summary>
        private bool FretUnderCapoIsVisible(int num)
        {
            switch (num)
            {
                case 1:
                    return FretUnderCapoIsVisible01;
                case 2:
                    return FretUnderCapoIsVisible02;
                case 3:
                    return FretUnderCapoIsVisible03;
                case 4:
                    return FretUnderCapoIsVisible04;
                case 5:
                    return FretUnderCapoIsVisible05;
                case 6:
                    return FretUnderCapoIsVisible06;
                case 7:
                    return FretUnderCapoIsVisible07;
                case 8:
                    return FretUnderCapoIsVisible08;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Covers 25 chord-colour buttons, indexes 0 through 24. Out-of-range indexes read as
        /// hidden.
        /// </summary>
        private bool BtChordColorIsVisible(int num)
        {
            switch (num)
            {
                case 0:
                    return BtChordColorIsVisible00;
                case 1:
                    return BtChordColorIsVisible01;
                case 2:
                    return BtChordColorIsVisible02;
                case 3:
                    return BtChordColorIsVisible03;
                case 4:
                    return BtChordColorIsVisible04;
                case 5:
                    return BtChordColorIsVisible05;
                case 6:
                    return BtChordColorIsVisible06;
                case 7:
                    return BtChordColorIsVisible07;
                case 8:
                    return BtChordColorIsVisible08;
                case 9:
                    return BtChordColorIsVisible09;
                case 10:
                    return BtChordColorIsVisible10;
                case 11:
                    return BtChordColorIsVisible11;
                case 12:
                    return BtChordColorIsVisible12;
                case 13:
                    return BtChordColorIsVisible13;
                case 14:
                    return BtChordColorIsVisible14;
                case 15:
                    return BtChordColorIsVisible15;
                case 16:
                    return BtChordColorIsVisible16;
                case 17:
                    return BtChordColorIsVisible17;
                case 18:
                    return BtChordColorIsVisible18;
                case 19:
                    return BtChordColorIsVisible19;
                case 20:
                    return BtChordColorIsVisible20;
                case 21:
                    return BtChordColorIsVisible21;
                case 22:
                    return BtChordColorIsVisible22;
                case 23:
                    return BtChordColorIsVisible23;
                case 24:
                    return BtChordColorIsVisible24;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Checks whether the quiz has enough candidates. It blocks only the four cases where both
        /// the tonic count and the chord-colour count are 0 or 1; each of those shows its own
        /// localized toast and returns false. For example, 2 tonics with 0 chord colours, or 0
        /// tonics with 3 chord colours, reach the else branch and return true.
        /// </summary>
        private bool EnoughToGuessQuizzToast()
        {
            int nbTonics = NumberOfTonicToGuess();
            int nbChordColor = NumberOfChordColorToGuess();

            if (nbTonics == 0 && nbChordColor == 0)
            {
                Transvers.Toast(LangResource.Quizz_Toast_t0_cc0, 4, App.static2XLsize, Color.FromArgb("#ADFF2F"));
                return false;
            }
            else if (nbTonics == 1 && nbChordColor == 0)
            {
                Transvers.Toast(LangResource.Quizz_Toast_t1_cc0, 4, App.static2XLsize, Color.FromArgb("#ADFF2F"));
                return false;
            }
            else if (nbTonics == 0 && nbChordColor == 1)
            {
                Transvers.Toast(LangResource.Quizz_Toast_t0_cc1, 4, App.static2XLsize, Color.FromArgb("#ADFF2F"));
                return false;
            }
            else if (nbTonics == 1 && nbChordColor == 1)
            {
                Transvers.Toast(LangResource.Quizz_Toast_t1_cc1, 4, App.static2XLsize, Color.FromArgb("#ADFF2F"));
                return false;
            }
            else
                return true;
        }

        public void ShowGridTonics()
        {
            // The flag is set before the slide so the panel is visible while it moves in.
            GridTonicsViewIsVisible = true;
            // Centres the tonic column horizontally: half the scaled column width minus half a
            // button width. With a scaled width of 200 and a button width of 80 the panel moves to
            // x = 60 over 200 ms. TranslateTo is not awaited, so the method returns while the
            // animation is still running.
            GridTonicsView.TranslateTo(ColumnLatDWidthScaled / 2 - TonicButtonWidth / 2, 0, 200, Easing.CubicOut);
        }

        public void ShowGridGammeNotes()
        {
            // The chord-colour panel is first pushed right by a full column width, so the scale
            // panel slides into the place it leaves.
            GridChordsColorView.TranslateTo(App.staticColumnLatDWidth, 0, 200, Easing.CubicOut);
            GridGammeViewIsVisible = true;
            FlexLayoutGridGammeView.TranslateTo(0, 0, 200, Easing.CubicOut);
            GridChordsColorViewIsVisible = true;
        }

        public void HideGridGammeNotes()
        {
            // Clears every scale-related flag in one chained assignment, then slides the scale
            // layout off to the right by one column width.
            ListGammeIsVisible = GridGammeNameIsVisible = GridGammeMatchIsVisible = GridGammeViewIsVisible = GridOpenGammeIsVisible = false;
            FlexLayoutGridGammeView.TranslateTo(App.staticColumnLatDWidth, 0, 200, Easing.CubicOut);
            GridPlayGammeIsVisible = false;
        }

        public void ShowGridChordsColor()
        {
            // Hiding the scale panel first keeps it from staying over the chord-colour panel that
            // is about to slide in.
            HideGridGammeNotes();
            GridChordsColorViewIsVisible = true;
            GridGammeNameIsVisible = false;
            GridChordsColorView.TranslateTo(0, 0, 200, Easing.CubicOut);

            // When the flag is clear, the list is scrolled down to staticChordColorScrollHeight
            // and back to the top, with a 100 ms pause before each move, and this runs on the main
            // thread.
            if (!dontScrollChordColors)
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await Task.Delay(100);
                    await GridChordsColorView.scrollView.ScrollToAsync(0, MainPage.staticChordColorScrollHeight, true);
                    await Task.Delay(100);
                    await GridChordsColorView.scrollView.ScrollToAsync(0, 0, true);
                });
            }
            // The flag is cleared on every call, so setting dontScrollChordColors suppresses the
            // scroll only for the next call.
            dontScrollChordColors = false;
        }

        public void HideGridChordsColor()
        {
            // Chord colours leave to the right (positive x). The tonic panel below leaves to the
            // left.
            GridChordsColorView.TranslateTo(App.staticColumnLatDWidth, 0, 200, Easing.CubicOut);
        }

        public void HideGridTonics()
        {
            // Negative x sends the tonic panel off the left edge by one column width.
            GridTonicsView.TranslateTo(-App.staticColumnLatDWidth, 0, 200, Easing.CubicOut);
        }

        
        /// <summary>
        /// Opens the left items of the mode swipe view, holds them for 2000 ms, then closes them.
        /// The returned Task finishes only after the close.
        /// </summary>
        public async Task SwipeMode()
        {
            modeSwipeView.Open(OpenSwipeItem.LeftItems, true);
            await Task.Delay(2000);
            modeSwipeView.Close(true);
        }

        public void InitializeLeftOrRightHanded()
        {
            // Only the exact string "LeftHanded" picks the mirrored layout. Any other value,
            // including null or empty, gets the right-handed one.
            if (App.leftOrRightHanded == "LeftHanded")
            {
                // Left-handed order runs E, B, G, D, A, E, the reverse of the right-handed branch.
                // The up and down tuning-button colours follow the same order as the note paths.
                TuneButtonTextPath01 = TransversNotePath.pathStrEGeom;
                TuneButtonTextPath02 = TransversNotePath.pathStrBGeom;
                TuneButtonTextPath03 = TransversNotePath.pathStrGGeom;
                TuneButtonTextPath04 = TransversNotePath.pathStrDGeom;
                TuneButtonTextPath05 = TransversNotePath.pathStrAGeom;
                TuneButtonTextPath06 = TransversNotePath.pathStrEGeom;
                TuneUpButtonColor01 = App.color_E;
                TuneUpButtonColor02 = App.color_B;
                TuneUpButtonColor03 = App.color_G;
                TuneUpButtonColor04 = App.color_D;
                TuneUpButtonColor05 = App.color_A;
                TuneUpButtonColor06 = App.color_E;
                TuneDownButtonColor01 = App.color_E;
                TuneDownButtonColor02 = App.color_B;
                TuneDownButtonColor03 = App.color_G;
                TuneDownButtonColor04 = App.color_D;
                TuneDownButtonColor05 = App.color_A;
                TuneDownButtonColor06 = App.color_E;
                // A scale of -1 mirrors the two neck images horizontally. The other branch puts
                // them back to 1.
                ScaleImageHautMANCHE = -1;
                ScaleImageMANCHEforLorRhand = -1;
            }
            else
            {
                TuneButtonTextPath01 = TransversNotePath.pathStrEGeom;
                TuneButtonTextPath02 = TransversNotePath.pathStrAGeom;
                TuneButtonTextPath03 = TransversNotePath.pathStrDGeom;
                TuneButtonTextPath04 = TransversNotePath.pathStrGGeom;
                TuneButtonTextPath05 = TransversNotePath.pathStrBGeom;
                TuneButtonTextPath06 = TransversNotePath.pathStrEGeom;
                TuneUpButtonColor01 = App.color_E;
                TuneUpButtonColor02 = App.color_A;
                TuneUpButtonColor03 = App.color_D;
                TuneUpButtonColor04 = App.color_G;
                TuneUpButtonColor05 = App.color_B;
                TuneUpButtonColor06 = App.color_E;
                TuneDownButtonColor01 = App.color_E;
                TuneDownButtonColor02 = App.color_A;
                TuneDownButtonColor03 = App.color_D;
                TuneDownButtonColor04 = App.color_G;
                TuneDownButtonColor05 = App.color_B;
                TuneDownButtonColor06 = App.color_E;
                ScaleImageHautMANCHE = 1;
                ScaleImageMANCHEforLorRhand = 1;
            }

            // The basic-chord group shows only in ExpressSearch with a selectedBasicChordNum other
            // than 0. This is recomputed whatever the handedness.
            BaseGroupeMainVisibleOrNotIsVisible = (App.ExpressOrNotExpressSearch == "ExpressSearch" && selectedBasicChordNum != 0);
        }

        public async Task ConfigureLeftOrRightHanded()
        {
            // The handedness properties must be set before RH_to_LH_RefreshNotes runs, and the
            // chord or notes are redrawn only after that.
            InitializeLeftOrRightHanded();

            RH_to_LH_RefreshNotes();

            // In Id and ExpressSearch the chord is read again from the fretboard and shown only if
            // one is found. Crea just redraws the notes. Any other mode, such as Gamme, redraws
            // nothing here.
            if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
            {
                CurrentChord = ReadTheChordOnTheFretBoard(false);

                if (CurrentChord != null)
                {
                    await DisplayChordNotesAsync(CurrentChord);
                }
            }
            else if (memoModeCreaOrIdOrGamme == "Crea")
            {
                DisplayNotes();
            }

            // The loading indicator is hidden on every path, including when no chord was read.
            ImageLoadingIndicatorIsVisible = false;
        }

        /// <summary>
        /// Returns the position of the current chord within its basic-chord list, paired with a new
        /// Chord built from that list entry. The list is chosen by colour index and then tonic
        /// button number. With no CurrentChord it uses MainPage.Tonic and colour index 0, and the
        /// position stays 0.
        /// </summary>
        private KeyValuePair<int, Chord> GetCurrentBasicChordIndexAndChord()
        {
            int ret = 0;
            int BtNum;
            int ColorChordNum;
            if (CurrentChord != null)
            {
                BtNum = Transvers.ConvertTonicStrToNumBt(CurrentChord.Tonic);
                // CurrentChord.ChordColor has to be in allBasicChordColors. Otherwise IndexOf
                // returns -1 and the list lookup below throws.
                ColorChordNum = Array.IndexOf(BasicChords.allBasicChordColors, CurrentChord.ChordColor);
            }
            else
            {
                BtNum = Transvers.ConvertTonicStrToNumBt(MainPage.Tonic.ToString());
                ColorChordNum = 0;
            }

            List<Chord> intList = BasicChords.allBasic_Chords_list[ColorChordNum][BtNum];

            for (int i = 0; i < intList.Count; i++)
            {
                // Each list Id must have at least four '*'-separated fields. Only the first four
                // are compared, so "a*b*c*d*e" is matched against a CurrentChord.Id of "a*b*c*d".
                string[] splitId = intList[i].Id.Split("*");
                string subId = splitId[0] + "*" + splitId[1] + "*" + splitId[2] + "*" + splitId[3];

                if (CurrentChord != null && subId == CurrentChord.Id)
                {
                    // Stops at the first match. If nothing matches, ret stays 0 and the first
                    // chord in the list is returned, so the list must not be empty.
                    ret = i;
                    break;
                }
            }

            var chord = new Chord(intList[ret]);
            return new KeyValuePair<int, Chord>(ret, chord);
        }

        private async Task BackToStandardTuningAsyncCmd()
        {
            // Reuses the normal preset path with App.STANDARDTUNING.
            await TuningPresetSelectedForGuitarNeck(App.STANDARDTUNING);
        }

        /// <summary>
        /// Cmds on Main Layout
        /// </summary>

        public void PressLogoCmd()
        {
            // During the quiz, pressing the logo only shows the symbol legend, and the normal
            // press handling is skipped.
            if (OnQuizz)
            {
                LegendSymbolsIsVisible = true;
                return;
            }
            /// <summary>
            /// Pression sur icône (PressLogoCmd)
            /// </summary>

            doBlinkTransposerIcon = false;
            // While the logo is held, the tonic and chord-colour panels are slid away and
            // fingering info is shown in their place. The panels come back in ReleaseLogoCmd.
            LegendSymbolsIsVisible = true;
            HideGridTonics();
            HideGridChordsColor();
            ShowInfosFingering();

            // ExpressSearch also hides the next/previous controls while pressed. The release
            // handler shows them again when a tonic is displayed.
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                BtNextPreviousIsVisible = LabelNextPreviousIsVisible = false;
            }

            /// <summary>
            /// Timer qui commence la pression sur l'icône (PressLogoCmd)
            /// </summary>

            buttonPressTime = DateTime.Now;
        }

        public void ReleaseLogoCmd()
        {
            // Mirrors the quiz branch of PressLogoCmd: the legend is hidden and nothing else
            // changes.
            if (OnQuizz)
            {
                LegendSymbolsIsVisible = false;
                return;
            }

            // Blinking restarts only if the press stopped it. The blink call is not awaited, so
            // the release handling carries on at once.
            if (!doBlinkTransposerIcon)
            {
                doBlinkTransposerIcon = true;
                MakeBlinkTransposerIconAsync();
            }

            // Outside ExpressSearch, Id mode hides all three panels, Crea shows tonics and chord
            // colours, and Gamme shows tonics and the scale panel. Every ExpressSearch case, and
            // any other mode, takes the final branch with tonics and chord colours.
            if (memoModeCreaOrIdOrGamme == "Id" && App.ExpressOrNotExpressSearch != "ExpressSearch")
            {
                HideGridTonics();
                HideGridChordsColor();
                HideGridGammeNotes();
            }
            else if (memoModeCreaOrIdOrGamme == "Crea" && App.ExpressOrNotExpressSearch != "ExpressSearch")
            {
                ShowGridTonics();
                ShowGridChordsColor();
            }
            else if (memoModeCreaOrIdOrGamme == "Gamme" && App.ExpressOrNotExpressSearch != "ExpressSearch")
            {
                ShowGridTonics();
                ShowGridGammeNotes();
            }
            else
            {
                ShowGridTonics();
                ShowGridChordsColor();
            }

            LegendSymbolsIsVisible = false;
            InfosFingeringIsVisible = false;

            // The action buttons are restored only when a tonic is displayed; an empty
            // DisplayTonic leaves them as they were.
            if (DisplayTonic != "")
            {
                if (App.ExpressOrNotExpressSearch == "ExpressSearch")
                {
                    BtNextPreviousIsVisible = LabelNextPreviousIsVisible = true;
                }
                else
                {
                    BtInvertIsVisible = BtRefreshIsVisible = BtVoirIsVisible = BtShareIsVisible = true;
                }
            }

            // The time since the press recorded in PressLogoCmd is stored in pressDuration.
            // DisplayLongPressAlertOrNot then decides whether to show the long-press toast.
            pressDuration = DateTime.Now - buttonPressTime;
            if (DisplayLongPressAlertOrNot())
            {
                Transvers.Toast(LangResource.AlertLongPress, 2, App.static3XLsize, Color.FromArgb("#ADFF2F"));
            }
        }

        private void SwipeStartedCmd()
        {
            // Any swipe sets cancelPlay before anything else.
            cancelPlay = true;

            if (App.ExpressOrNotExpressSearch == "NotExpressSearch")
            {
                // Outside ExpressSearch, the next mode flips: Id or ExpressSearch leads to Crea,
                // and Crea, Gamme or anything else leads to Id.
                NextModeCreaOrIdOrGamme = (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
                ? "Crea"
                : "Id";
            }

            SwipeInfoIsVisible = false;
        }

        /// <summary>
        /// Cmds on Quizz Layout
        /// </summary>

        private async Task QuizzQuitAsync()
        {
            // All of the quit work runs between RunActInd and StopActInd.
            await RunActInd();

            MyAccountFromMainIsEnabled = true;
            MyAccountFromMainOpacity = 1;

            GrabTranspHeight = MainPage.staticChordColorScrollHeight;
            // A third of the space left after one button row. With a scroll height of 500 and a
            // button height of 80 this gives 140. QuizzStartAsync uses a fifth of the same span,
            // which gives 84.
            BtGrabHeight = (MainPage.staticChordColorScrollHeight - App.staticChordColorAndTonicButtonHeight) / 3;

            scrollViewQuizzUserScrollToPlayAgain = false;
            BtNAVtoMancheFromQuizIsVisible = false;

            App.onQuizz = false;
            GridChordsColorViewIsVisible = true;
            BtNavToGuitarNeckIsVisible = false;
            GridTonicsViewIsVisible = true;

            TonicVerticalOptions = LayoutOptions.Start;
            ChordColorScrollHeight = MainPage.staticChordColorScrollHeight;

            App.onVerifyQuizz = false;

            BtTuningPresetsIsVisible = true;
            LabelTuningNameIsVisible = true;

            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                LabelBigNumFretIsVisible = true;
            }
            else
            {
                NavToChordExpress_IsVisible = true;
                BtCapoIsVisible = true;
            }

            TheQuizzChord = null;

            // The quiz grab moves back to x = -4, y = 0. On start it was moved to the tonic
            // column's x and up by 0.8 of a neck row.
            GrabQUIZtranslationX = -4;
            GrabQUIZtranslationY = 0;

            scrollViewQuizz.TranslateTo(GridTonicsViewXtranslateTo, 0, 250, Easing.CubicOut);
            LabelChordColorIsVisible = LabelTonicIsVisible = true;
            // The quiz is cleared before the buttons are made visible again.
            ClearQuizz();

            // Button 24 is hidden here, and the loop below covers only 0–23, so 24 stays hidden
            // after quitting.
            RefreshBtChordColorIsVisible(24, false);

            for (int j = 0; j < 12; j++) { RefreshBtTonicIsVisible(j, true); }
            for (int i = 0; i < 24; i++) { RefreshBtChordColorIsVisible(i, true); }
            CrossCloseQuizIsVisible = false;

            GrabQUIZcolor = Colors.Aqua;
            GrabCreaIsVisible = GrabGammeIsVisible = BtCreaAndGammeAreVisible = true;

            // The tonic button is lit only when notes are selected on the neck.
            if (SelectedNotes.Count != 0)
            {
                LightOnTonicBt();
            }

            RefreshDisplayChord();
            RefreshButtonsChordColor();

            /// <summary>
            /// Ici, affichage ou non du bouton Refresh !
            /// </summary>

            List<int> numsToCheck = new List<int>();

            // Each selected note key is converted to a guitar string number, and that string's
            // head-of-neck block marker is hidden.
            foreach (int mapKey in SelectedNotes.Keys)
            {
                int num = Transvers.ConvertNumToGuitString(mapKey);
                numsToCheck.Add(num);
                RefreshBlockedIsVisibleHautManche(num, false);
            }

            // Strings 1 to 6 that have no selected note get their block marker shown. With notes
            // only on strings 2 and 5, for example, strings 1, 3, 4 and 6 show the marker.
            for (int i = 1; i <= 6; i++)
            {
                if (!numsToCheck.Contains(i)) RefreshBlockedIsVisibleHautManche(i, true);
            }

            // The refresh button is hidden when there are no wanted notes or in ExpressSearch. It
            // is never forced visible here.
            if (wantedNotes.Count == 0 || App.ExpressOrNotExpressSearch == "ExpressSearch") BtRefreshIsVisible = false;

            // ExpressSearch disables the chord-colour buttons that are not basic ones, after the
            // loop above made them all visible.
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
                DisableBtChordColorNotBasicInExpressSearch();

            // A non-zero capo puts its large fret-number label back.
            if (capo != 0)
                RefreshLabelVeryBigNumFretIsVisible(capo, true);

            GridQuizzIsVisible = false;
            App.onQuizz = false;

            BtNavToChordsIsVisible = true;
            MyAccountFromQuizIsVisible = false;
            HelpIsVisible = TransposerIsVisible = true;
            TonicsBtVoptions = ChordColorBtVoptions = LayoutOptions.Start;
            GridChordsColorViewIsVisible = GridTonicsViewIsVisible = true;
            // The save-tuning button shows only if the current tuning is not already stored.
            BtSaveTuningIsVisible = Transvers.TuningAlreadyThere(tuning) ? false : true;
            CurrentTuningName = "Standard";

            ClearBorderQuizzValidation();

            // The saved mode is restarted: Id and ExpressSearch both go through StartIdMode, Crea
            // goes through StartCreaMode, and every other value, such as Gamme, goes through
            // StartGammeModeAsync.
            if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
            {
                await StartIdMode();
            }
            else if (memoModeCreaOrIdOrGamme == "Crea")
            {
                await StartCreaMode();
            }
            else
            {
                await StartGammeModeAsync();
            }

            // As in ReleaseLogoCmd, blinking restarts only if it is stopped, and the call is not
            // awaited.
            if (!doBlinkTransposerIcon)
            {
                doBlinkTransposerIcon = true;
                MakeBlinkTransposerIconAsync();
            }

            await StopActInd();
        }

        private async Task QuizzStartAsync()
        {
            // Like QuizzQuitAsync, all of the start work runs under the activity indicator.
            await RunActInd();

            MyAccountFromMainOpacity = 0;
            MyAccountFromMainIsEnabled = false;
            BtNAVtoMancheFromQuizIsVisible = true;
            BtCapoIsVisible = false;
            GrabQUIZtranslationX = GridTonicsViewXtranslateTo;
            // The grab moves up by 0.8 of a neck row. With a row height of 50 this is -40.
            GrabQUIZtranslationY = -0.8 * HeightRowHautManche;

            // One fifth of the scroll height minus a button row, for example (500 - 80) / 5 = 84.
            // Both heights get the same value, unlike on quit.
            GrabTranspHeight = BtGrabHeight = (MainPage.staticChordColorScrollHeight - App.staticChordColorAndTonicButtonHeight) / 5;

            ChordPicSource = ChordPicXXXSource = "";
            GridChordsColorViewIsVisible = GridTonicsViewIsVisible = true;
            BtBackToMainPageIsVisible = GridQuizCreaGammeBtIsVisible = false;
            BaseGroupeMainVisibleOrNotIsVisible = false;
            // The neck colour is taken from the app resource "CreaIdMancheColor" through a direct
            // cast.
            NeckColor = (Color)App.currentApp.Resources["CreaIdMancheColor"];
            BtNextPreviousIsVisible = false;
            BtNavToGuitarNeckIsVisible = true;
            TonicVerticalOptions = LayoutOptions.Center;
            BtResetOrPlayAgainText = LangResource.Quizz_Reset;
            LabelChordColorIsVisible = LabelTonicIsVisible = NavToChordExpress_IsVisible = false;
            CrossCloseQuizIsVisible = true;
            GrabQUIZcolor = Colors.White;
            GridQuizzIsVisible = true;
            GrabWidth = App.static6XLsize;
            // App.onQuizz is set once most of the layout flags are in place, in the middle of this
            // method.
            App.onQuizz = true;
            BtTuningPresetsIsVisible = BtSaveTuningIsVisible = LabelTuningNameIsVisible = HelpIsVisible = TransposerIsVisible = BtNavToChordsIsVisible = false;
            MyAccountFromQuizIsVisible = true;
            TonicsBtVoptions = ChordColorBtVoptions = LayoutOptions.Center;
            GridTonicsViewIsVisible = GridChordsColorViewIsVisible = true;

            // The order matters: the button texts are recoloured and every tonic and chord-colour
            // button is hidden before the panels slide in, and RefreshButtonAsyncCmd runs last.
            AllButtonsChordColorTextInAqua();
            AllButtonsTonicTextInAqua();
            GetAllButtonsTonicUnVisible();
            GetAllButtonsChordColorUnVisible();
            ShowGridChordsColor();
            ShowGridTonics();
            await RefreshButtonAsyncCmd();

            // A non-zero capo is passed to CapoClickedCmd as a string.
            if (capo != 0)
            {
                CapoClickedCmd(capo.ToString());
            }

            // The combination label starts at the localized "No", and the Crea and Gamme grabs and
            // buttons are hidden for the quiz.
            CombinaisonTextYesOrNo = LangResource.No;
            GrabGammeIsVisible = false;
            GrabCreaIsVisible = false;
            BtCreaAndGammeAreVisible = false;


            await StopActInd();
        }

        /// <summary>
        /// Switches the quiz on or off. CrossCloseQuizIsVisible, which QuizzStartAsync sets to true
        /// and QuizzQuitAsync sets to false, decides the direction. StartOrQuit is read only on the
        /// quit side.
        /// </summary>
        public async Task QuizzStartOrQuitAsyncCmd(string StartOrQuit)
        {
            TuningViewIsVisible = true;
            MyAccountFromQuizIsVisible = true;
            BtNAVtoMancheFromQuizIsVisible = true;
            BtNavToGuitarNeckIsVisible = true;
            App.ExpressCreaOrNotExpressCrea = "NotExpressCrea";

            // Setting cancelPicOverOpacityAnimation happens on both the start and the quit paths.
            cancelPicOverOpacityAnimation = true;

            // Before starting, the mode and chord are saved only when CurrentChord exists.
            // Otherwise the previous saved state is kept and is used on the next quit.
            if (!CrossCloseQuizIsVisible)
            {
                /// <summary>
                /// Save mode, if any
                /// </summary>

                if (CurrentChord != null)
                    memoStateBeforeGammeInterlude = new Tuple<string, Chord>(memoModeCreaOrIdOrGamme, CurrentChord);

                /// <summary>
                /// Start quizz
                /// </summary>

                await QuizzStartAsync();
            }
            else
            {
                // The quit sequence runs only for "Quit" or "StartOrQuit". Any other argument
                // skips it but still resets the button opacities below.
                if (StartOrQuit == "Quit" || StartOrQuit == "StartOrQuit")
                {
                    if (memoStateBeforeGammeInterlude != null)
                    {
                        // QuizzQuitAsync always runs first and restarts the mode from
                        // memoModeCreaOrIdOrGamme. After that, the saved ExpressSearch state
                        // reruns the express search, Crea reopens the saved chord and restarts
                        // Crea, and Id sets the mode and reopens the chord. Any other saved mode
                        // only quits.
                        switch (memoStateBeforeGammeInterlude.Item1)
                        {
                            case "ExpressSearch":
                                await QuizzQuitAsync();
                                await ExpressSearchAsyncCmd();
                                break;

                            case "Crea":
                                await QuizzQuitAsync();
                                await OpenChordAsync(memoStateBeforeGammeInterlude.Item2);
                                await ModeCreaStartOrQuitAsyncCmd("Start");
                                break;

                            case "Id":
                                await QuizzQuitAsync();
                                memoModeCreaOrIdOrGamme = "Id";
                                await OpenChordAsync(memoStateBeforeGammeInterlude.Item2);
                                break;

                            default:
                                await QuizzQuitAsync();
                                break;
                        }
                    }
                    else
                    {
                        await QuizzQuitAsync();
                    }
                }

                // All twelve tonic buttons are set back to full opacity.
                for (int i=0;i<12;i++)
                    RefreshBtTonicQuizzOpacity(i, 1);

                // Full opacity is restored only for the buttons listed in the first ten entries of
                // allQuizzChordColorBtNum, not for all 25 chord-colour buttons.
                for (int i = 0; i < 10; i++)
                    RefreshBtChordColorQuizzOpacity(allQuizzChordColorBtNum[i], 1);
            }
        }
    }
}
