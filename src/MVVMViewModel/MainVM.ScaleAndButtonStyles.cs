/*
 * Shows a scale ("gamme") on the guitar neck and plays it, resets and animates the quiz screen,
 * and maps button indexes onto numbered bound properties. DisplayGammeNotes picks a signature set,
 * scans every neck position and dresses each one at full or half opacity. It also fills the shared
 * fields currentGammeStrNoteAndOctave, currentGammeAllOCTAVEnumNotes, currentGammeSign and
 * sortedArrayOfGammeNotesOnTheNeck. PlayGammeAsyncCmd reads those fields, so it does nothing until
 * DisplayGammeNotes has produced at least one group. The quiz methods count the tonic and
 * chord-color buttons still to guess and blink or auto-press buttons from those counts. The
 * switch-based Refresh and getter methods translate an index (0 to 24 for chord color, 0 to 12 for
 * scale notes) into one of the numbered properties, doing nothing or returning a fixed color for
 * any other index.
 */
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.Resources.Lang;
using DorveMex.Services;
using System.Collections.Generic;


using System.Threading.Tasks;

using Colors = Microsoft.Maui.Graphics.Colors;


namespace DorveMex.MVVMViewModel
{
    //==================================================================================================================================================
    public partial class MainVM : BaseVM
    {
        //##########   beginning of Start_of_music    ##########################################################################################

        //---------------------------------------------------------------------------
        #region Gamme   Gamme   Gamme   Gamme   Gamme   Gamme

        //////////////// USER CLICK BT PLAY GAMME AND PLAY NOTES FROM TONIC IN THE FIRST STRING UP TO THE LAST IN THE SIXT STRING ///////////////////
        private async Task PlayGammeAsyncCmd(string fastOrSlow)
        {
            // An empty group array means DisplayGammeNotes has not yet found any scale position,
            // so there is nothing to light or play.
            if (sortedArrayOfGammeNotesOnTheNeck.Length == 0) return;

            // Everything iterated below is copied first, so the loops keep their own data across
            // the awaits. DisplayGammeNotes clears currentGammeAllOCTAVEnumNotes in place, and a
            // foreach over a SortedSet that changes during enumeration throws.
            SortedSet<int>[] sortedArrayOfNotesOnTheNeck = new SortedSet<int>[sortedArrayOfGammeNotesOnTheNeck.Length];

            for (int i = 0; i < sortedArrayOfGammeNotesOnTheNeck.Length; i++)
            {
                sortedArrayOfNotesOnTheNeck[i] = new SortedSet<int>(sortedArrayOfGammeNotesOnTheNeck[i]);
            }

            SortedSet<int> currentAllOCTAVEnumNotes = new SortedSet<int>(currentGammeAllOCTAVEnumNotes);
            List<string> currentStrNoteAndOctave = new List<string>(currentGammeStrNoteAndOctave);
            SortedSet<int> memoNumBt = new SortedSet<int>(currentGammeSign);


            // A null or empty argument becomes "Fast". Any value other than "Slow" gives 400 ms
            // per note; "Slow" gives 800 ms.
            if (string.IsNullOrEmpty(fastOrSlow)) fastOrSlow = "Fast";
            int delay = (fastOrSlow == "Slow") ? 800 : 400;


            // memoNumBt holds interval signs, and each sign is used directly as the scale-note
            // button index. Every sign button starts gray before playback.
            foreach (int i in memoNumBt) RefreshBtGammeNoteBackgroundColor(i, Colors.Gray);

            // Button 12 is the octave button. It is grayed only when the scale has octave
            // positions on the neck.
            if (currentAllOCTAVEnumNotes != null && currentAllOCTAVEnumNotes.Count != 0)
                RefreshBtGammeNoteBackgroundColor(12, Colors.Gray);


            // L'affiche actuelle du manche non temporarisée est reset
            for (int i = 0; i < sortedArrayOfNotesOnTheNeck.Length; i++)
            {
                foreach (int k in sortedArrayOfNotesOnTheNeck[i])
                {
                    DeSelectOneGammeNote(k);
                }
            }

            // Les notes OCTAVE doivent être reset si non vides (pour bien commencer accord vide)
            if (currentAllOCTAVEnumNotes != null && currentAllOCTAVEnumNotes.Count != 0)
            {
                foreach (int k in currentAllOCTAVEnumNotes)
                {
                    DeSelectOneGammeNote(k);
                }
            }


            // The short pause keeps the fully cleared neck on screen briefly before the first note
            // lights up.
            await Task.Delay(100);



            // iter walks three sequences in step: the iter-th sound string, the iter-th position
            // group and the iter-th sign in memoNumBt. This relies on all three following the same
            // ascending order and on the array having a group for every string. For example, with
            // Slow and seven notes plus an octave, playback lasts about 100 + 7×800 + 800 = 6500
            // ms.
            int iter = 0;
            foreach (string s in currentStrNoteAndOctave)
            {
                // From the second note onward, the previous button goes back to gray and its
                // positions are deselected, so only one interval is lit at any time.
                if (iter != 0)
                {
                    RefreshBtGammeNoteBackgroundColor(Transvers.GetItemInSortedSet(memoNumBt, (iter - 1)), Colors.Gray);
                    foreach (int k in sortedArrayOfNotesOnTheNeck[iter - 1])
                    {
                        DeSelectOneGammeNote(k);
                    }
                }

                foreach (var k in sortedArrayOfNotesOnTheNeck[iter])
                {
                    // The groups also hold the octave positions. They are skipped here and lit
                    // only in the octave step after the loop.
                    if (!currentAllOCTAVEnumNotes.Contains(k))
                    {
                        SelectOneGammeNote(k);
                        RefreshBtGammeNoteBackgroundColor(Transvers.GetItemInSortedSet(memoNumBt, iter), Colors.White);
                    }
                }
                // The sound starts after the positions light up, and the following delay sets the
                // tempo between notes.
                audioBank.Play(s);
                await Task.Delay(delay);

                iter++;
            }

            // Et la note octave si non vide
            if (currentAllOCTAVEnumNotes != null && currentAllOCTAVEnumNotes.Count != 0)
            {

                RefreshBtGammeNoteBackgroundColor(Transvers.GetItemInSortedSet(memoNumBt, (iter - 1)), Colors.Gray);
                foreach (var k in sortedArrayOfNotesOnTheNeck[iter - 1])
                {
                    DeSelectOneGammeNote(k);
                }

                foreach (var k in currentAllOCTAVEnumNotes)
                {
                    SelectOneGammeNote(k);
                }


                audioBank.Play(Transvers.GetOneStrNoteAndOctaveOCTAVE(currentStrNoteAndOctave[0]));
                RefreshBtGammeNoteBackgroundColor(12, Colors.White);
                await Task.Delay(delay);
            }



            // Restores the static display: all sign buttons white and every group position
            // reselected. Because the groups contain the octave positions too, those positions are
            // reselected as well.
            foreach (int i in memoNumBt) RefreshBtGammeNoteBackgroundColor(i, Colors.White);

            // On remet les notes sur le manche avec chaque couleur identifiant son propre intervalle.
            for (int i = 0; i < sortedArrayOfNotesOnTheNeck.Length; i++)
            {
                foreach (int k in sortedArrayOfNotesOnTheNeck[i])
                {
                    SelectOneGammeNote(k);
                }
            }
        }

        //--------------------------------------------------------------  GAMMES

        //   In : numNote  : the num note in the guitar notes neck. there are 4*24 notes on the neck
        //   In : sign     : the interval sign of the note from the tonic
        private void DressOneGammeNote(int numNote, int sign, double opacity)
        {
            // Any earlier dressing on this position is removed before the new symbol, interval
            // label and note name are drawn.
            UnDressOneNote(numNote);



            Microsoft.Maui.Controls.Shapes.Geometry symbolGeom;
            symbolGeom = App.NoShapeGeom;
            // The interval label and the geometry symbol both come from the sign. The "#9"
            // argument is passed exactly as the other dressing calls in this file pass it.
            string intervalStr = TransversNotePath.GetIntervalFromSign(sign);
            symbolGeom = TransversNotePath.GetGeomSymbolFromSign(sign, "#9");
            // The note name is taken without its octave, for numNote under the current tuning.
            string noteAndOctStr = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteAndOctStr(numNote, tuning));

            DressOneNote(numNote, symbolGeom, "", intervalStr, noteAndOctStr, opacity);
            // Only a fully opaque dressing also marks the position as selected. Dimmed positions
            // are drawn but stay unselected.
            if (opacity == 1.0)
            {
                SelectOneGammeNote(numNote);
            }
        }

        /// <summary>
        /// Rebuilds the whole scale display from one signature set and stores the state that
        /// PlayGammeAsyncCmd and later calls read. It runs under the activity indicator, and each
        /// exit after RunActInd goes through StopActInd.
        /// </summary>
        public async Task DisplayGammeNotes()
        {
            SortedSet<int> signatures;
            // The signature set is chosen by priority. A non-empty currentGammeSign comes first,
            // then selectedChordSignature, then wantedChordSignature. If all three are empty, only
            // the open-gamme grid is shown and the method returns before the activity indicator
            // starts.
            if (currentGammeSign.Count == 0)
            {
                if (selectedChordSignature.Count == 0)
                {
                    if (wantedChordSignature.Count != 0)
                    {
                        signatures = new SortedSet<int>(wantedChordSignature);
                        // The wanted signature becomes the selected one as a copy, and the play
                        // grid is shown because a scale is now available.
                        selectedChordSignature = new SortedSet<int>(signatures);

                        GridPlayGammeIsVisible = true;
                    }
                    else
                    {
                        GridOpenGammeIsVisible = true;
                        GridGammeMatchIsVisible = false;
                        GridPlayGammeIsVisible = false;

                        return;
                    }
                }
                else
                {
                    signatures = new SortedSet<int>(selectedChordSignature);    // The current gamme base on the color result chord chose by the user in the chord color view
                    // wantedChordSignature now references the same set object as signatures.
                    wantedChordSignature = signatures;                          // The last gamme wanted view
                }
            }
            else                                                                //  OR
            {
                signatures = new SortedSet<int>(currentGammeSign);    // The current gamme base on the tonic pressed (for an Invert I for example)
                // selectedChordSignature, wantedChordSignature and signatures all end up
                // referencing one set instance, so an in-place change to any of them is seen
                // through the others.
                selectedChordSignature = signatures;
                wantedChordSignature = signatures;
            }
            await RunActInd();


            Bt_NI_IsVisible = true;
            BtRefreshIsVisible = true;
            RefreshGammeMatch(signatures);
            LightOnTonicBt();
            // -1 means no tonic button is lit. Without a tonic no scale can be built, so the
            // display stops here.
            int tonicBtOnNum = GetTonicBtOnNumOrGetMinusOne();

            if (tonicBtOnNum == -1) { await StopActInd(); return; }

            // These twelve sets collect neck positions by interval sign, from C_Notes for sign 0
            // to B_Notes for sign 11. Their declaration order later fixes the order of the groups.
            SortedSet<int> C_Notes = new SortedSet<int>();
            SortedSet<int> dbC_Notes = new SortedSet<int>();
            SortedSet<int> D_Notes = new SortedSet<int>();
            SortedSet<int> dbD_Notes = new SortedSet<int>();
            SortedSet<int> E_Notes = new SortedSet<int>();
            SortedSet<int> F_Notes = new SortedSet<int>();
            SortedSet<int> dbF_Notes = new SortedSet<int>();
            SortedSet<int> G_Notes = new SortedSet<int>();
            SortedSet<int> dbG_Notes = new SortedSet<int>();
            SortedSet<int> A_Notes = new SortedSet<int>();
            SortedSet<int> dbA_Notes = new SortedSet<int>();
            SortedSet<int> B_Notes = new SortedSet<int>();



            // To fill the view with the current chosen tonic note, of the lighting on of chosen gamme status buttons
            foreach (int s in signatures) LightOnGammeNoteBt(s);

            // Here the needed code to add the octave deco
            if (signatures.Contains(0)) LightOnGammeNoteBt(12);


            //  Static method call
            List<string> likeAgamme = TransversGamme.GetLikeAgammeStrNoteAndOctave(signatures, Transvers.ConvertNumBtToTonicStr(tonicBtOnNum).Replace("#", "d"));

            if (likeAgamme == null) { await StopActInd(); return; }

            // A null result ends the method above, so currentGammeStrNoteAndOctave is replaced
            // only by a real list.
            currentGammeStrNoteAndOctave = likeAgamme;

            // currentGammeStrNote receives each note name once, with the octave dropped, in scale
            // order. The neck scan uses it to find the same notes in other octaves.
            currentGammeStrNote.Clear();

            foreach (var noteAndOct in currentGammeStrNoteAndOctave)
            {
                string str = Transvers.ConvertStrNoteAndOctToStrNote(noteAndOct);
                if (!currentGammeStrNote.Contains(str)) currentGammeStrNote.Add(str);
            }
            // The octave string is derived from element 0, the first note of the scale, and is the
            // only position string treated as the octave.
            string currentOCTAVEstrNoteAndOctave = Transvers.GetOneStrNoteAndOctaveOCTAVE(currentGammeStrNoteAndOctave[0]);


            string intervalStr;
            string noteAndOctStr;
            string strNote;
            Microsoft.Maui.Controls.Shapes.Geometry symbolGeom;
            symbolGeom = App.NoShapeGeom;


            // Every position dressed by the previous call is undressed while the three sets still
            // list them. Clearing the sets first would leave old symbols on the neck.
            foreach (var numNote in currentGammeAllSelectedNumNotes) UnDressOneNote(numNote);
            foreach (var numNote in currentGammeAllUnSelectedNumNotes) UnDressOneNote(numNote);
            foreach (var numNote in currentGammeAllOCTAVEnumNotes) UnDressOneNote(numNote);


            currentGammeAllSelectedNumNotes.Clear();
            currentGammeAllOCTAVEnumNotes.Clear();
            currentGammeAllUnSelectedNumNotes.Clear();

            // newGammeSign collects the signs actually found on the neck and replaces
            // currentGammeSign at the end.
            SortedSet<int> newGammeSign = new SortedSet<int>();
            // The scan covers all 96 neck positions, numbered 0 to 95.
            for (int iNumNote = 0; iNumNote <= 95; iNumNote++)
            {
                int sign = Transvers.ConvertNumNoteToSign(
                    MainPage.Tonic, iNumNote, tuning, false);

                intervalStr = TransversNotePath.GetIntervalFromSign(sign);
                noteAndOctStr = Transvers.ConvertNumNoteToNoteAndOctStr(iNumNote, tuning);
                strNote = Transvers.ConvertStrNoteAndOctToStrNote(noteAndOctStr);
                // Each position falls into one of three cases. An exact scale note-and-octave, or
                // the octave string, is dressed at 1.0, selected and grouped. The same note name
                // in another octave is dressed at 0.5 and recorded as unselected. Any other
                // position stays undressed.
                if (currentGammeStrNoteAndOctave.Contains(noteAndOctStr) || noteAndOctStr == currentOCTAVEstrNoteAndOctave)
                {
                    symbolGeom = TransversNotePath.GetGeomSymbolFromSign(sign, "#9");

                    // Sign 12 joins the B_Notes group, and any sign outside 0 to 12 joins the
                    // C_Notes group.
                    switch (sign)
                    {
                        case 0:
                            C_Notes.Add(iNumNote);
                            break;
                        case 1:
                            dbC_Notes.Add(iNumNote);
                            break;
                        case 2:
                            D_Notes.Add(iNumNote);
                            break;
                        case 3:
                            dbD_Notes.Add(iNumNote);
                            break;
                        case 4:
                            E_Notes.Add(iNumNote);
                            break;
                        case 5:
                            F_Notes.Add(iNumNote);
                            break;
                        case 6:
                            dbF_Notes.Add(iNumNote);
                            break;
                        case 7:
                            G_Notes.Add(iNumNote);
                            break;
                        case 8:
                            dbG_Notes.Add(iNumNote);
                            break;
                        case 9:
                            A_Notes.Add(iNumNote);
                            break;
                        case 10:
                            dbA_Notes.Add(iNumNote);
                            break;
                        case 11:
                            B_Notes.Add(iNumNote);
                            break;
                        case 12:
                            B_Notes.Add(iNumNote);
                            break;
                        default:
                            C_Notes.Add(iNumNote);
                            break;
                    }

                    DressOneNote(iNumNote, symbolGeom, "", intervalStr, strNote, 1.0);
                    newGammeSign.Add(sign);
                    SelectOneGammeNote(iNumNote);
                    // The octave position is kept in its own set rather than the selected set,
                    // although it still sits in its sign group.
                    if (noteAndOctStr == currentOCTAVEstrNoteAndOctave)
                    {
                        currentGammeAllOCTAVEnumNotes.Add(iNumNote);
                    }
                    else
                    {
                        currentGammeAllSelectedNumNotes.Add(iNumNote);
                    }
                }
                else if (currentGammeStrNote.Contains(strNote) && noteAndOctStr != currentOCTAVEstrNoteAndOctave)
                {
                    sign = Transvers.ConvertNumNoteToSign(
                    MainPage.Tonic, iNumNote, tuning, false);

                    symbolGeom = TransversNotePath.GetGeomSymbolFromSign(sign, "#9");
                    // Dimmed positions add their sign to newGammeSign but are not grouped, so
                    // PlayGammeAsyncCmd neither lights nor plays them.
                    DressOneNote(iNumNote, symbolGeom, "", intervalStr, strNote, 0.5);
                    newGammeSign.Add(sign);
                    currentGammeAllUnSelectedNumNotes.Add(iNumNote);
                }
            }

            // Empty groups are dropped, so the array holds only signs present at full opacity, in
            // ascending sign order. For signs {0,2,4,5,7,9,11} the array has 7 groups: index 0
            // holds sign 0 and index 6 holds sign 11.
            List<SortedSet<int>> sortedListOfGammeNotesOnTheNeck = new List<SortedSet<int>>();
            if (C_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(C_Notes);
            if (dbC_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(dbC_Notes);
            if (D_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(D_Notes);
            if (dbD_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(dbD_Notes);
            if (E_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(E_Notes);
            if (F_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(F_Notes);
            if (dbF_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(dbF_Notes);
            if (G_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(G_Notes);
            if (dbG_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(dbG_Notes);
            if (A_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(A_Notes);
            if (dbA_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(dbA_Notes);
            if (B_Notes.Count != 0) sortedListOfGammeNotesOnTheNeck.Add(B_Notes);

            sortedArrayOfGammeNotesOnTheNeck = sortedListOfGammeNotesOnTheNeck.ToArray();

            currentGammeSign = newGammeSign;

            // The invert button only makes sense with more than one sign.
            BtInvertIsVisible = (currentGammeSign.Count > 1) ? true : false;

            await StopActInd();
        }
        #endregion
        //---------------------------------------------------------------------------QUIZZ-----------------------------------------------------------------
        #region Quizz

        public async Task QuizzAgainOrResetAsyncCmd()
        {
            // Both branches first return the quiz to a neutral state: verification off, all tonic
            // and chord-color texts aqua, their buttons hidden, both grids visible, validation
            // borders cleared and the horizontal offset reset.
            scrollViewQuizzUserScrollToPlayAgain = false;
            App.onVerifyQuizz = false;



            AllButtonsChordColorTextInAqua();
            AllButtonsTonicTextInAqua();     //Color the text 
            GetAllButtonsTonicUnVisible();
            GetAllButtonsChordColorUnVisible();

            GridTonicsViewIsVisible = true;
            GridChordsColorViewIsVisible = true;

            ClearBorderQuizzValidation();

            ToCenter = 0;

            //  There's two cases
            if (BtResetOrPlayAgainText == LangResource.Quizz_Again)
            {
                // ========================================   B) BT TEXT is "Again" / Then here, first press after all succeed

                Bt_NI_IsVisible = false;

                await RefreshButtonAsyncCmd();     // visibility control for buttons

                // The button switches to the Reset text, so the next press takes the other branch.
                BtResetOrPlayAgainText = LangResource.Quizz_Reset;

                // A new quiz chord is set up, and both grids are shown again afterward.
                UpdateQuizzChordCmd("Fast");
                GridChordsColorViewIsVisible = true;

                GridTonicsViewIsVisible = true;

            }
            else if (BtResetOrPlayAgainText == LangResource.Quizz_Reset)
            {
                // =========================================END B)


                // ========================================   A) BT TEXT is "Reset"
                // This methode put all scrollview object value to initial state
                ClearQuizz();
                // =========================================END A)
            }


            // Faire glisser le scrollviewQuizz en translate.
            await scrollViewQuizz.TranslateTo(GridTonicsViewXtranslateTo, 0, 250, Easing.CubicIn);


            // The tuning view and the navigation and account buttons come back once the quiz is
            // reset.
            TuningViewIsVisible = true;
            MyAccountFromQuizIsVisible = true;
            BtNAVtoMancheFromQuizIsVisible = true;
            BtNavToGuitarNeckIsVisible = true;
        }



        #region methods   methods  methods methods

        /// <summary>
        /// A tonic button counts as still to guess when its opacity is anything other than exactly
        /// 1. With 3 of the 12 buttons dimmed, the result is 3.
        /// </summary>
        private int NumberOfTonicToGuess()
        {
            int numberOfTonicToGuess = 0;

            for (int i = 0; i < 12; i++)
            {
                if (BtTonicQuizzOpacity(i) != 1) numberOfTonicToGuess++;
            }
            return numberOfTonicToGuess;
        }

        /// <summary>
        /// Same count over the 25 chord-color buttons.
        /// </summary>
        private int NumberOfChordColorToGuess()
        {
            int numberOfChordColorToGuess = 0;

            for (int i = 0; i < 25; i++)
            {
                if (BtChordColorQuizzOpacity(i) != 1) numberOfChordColorToGuess++;
            }
            return numberOfChordColorToGuess;
        }

        private async Task ScrollQuizz()
        {
            // The work is posted to the main thread and not awaited, so the returned task
            // completes before the blinking and scrolling finish.
            MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await LightOnBtIfJustOneCandidate();
                    // The counts are taken after the single-candidate buttons may have been
                    // pressed.
                    int nbTonic = this.NumberOfTonicToGuess();
                    int nbChordColor = this.NumberOfChordColorToGuess();

                    // Six passes at 100 ms toggle visibility off and on three times, ending
                    // visible at i = 5. A grid blinks only when more than one of its buttons is
                    // still to guess.
                    for (int i = 0; i < 6; i++)
                    {

                        IdentifyTextIsVisible = (i % 2 == 0) ? false : true;
                        if (nbTonic > 1) GridTonicsViewIsVisible = (i % 2 == 0) ? false : true;
                        if (nbChordColor > 1) GridChordsColorViewIsVisible = (i % 2 == 0) ? false : true;
                        await Task.Delay(100);
                    }
                    // The target is two fifths of the content height; a height of 1000 gives 400.
                    // Both values pass through Transvers.RoundToNearestTen, and the animated
                    // scroll runs only when they differ.
                    if (Transvers.RoundToNearestTen(scrollViewQuizz.ScrollY) != Transvers.RoundToNearestTen(2.0 * QuizzScrollViewContentHeight / 5.0))
                    {
                        await scrollViewQuizz.ScrollToAsync(0, 2.0 * QuizzScrollViewContentHeight / 5.0, true);
                    }

                    IdentifyTextIsVisible = true;

                    return;
                });
        }

        /// <summary>
        /// When exactly one tonic or chord color remains to guess, its button is pressed
        /// automatically through the normal command, unless its background is already white.
        /// </summary>
        private async Task LightOnBtIfJustOneCandidate()
        {
            int nbTonic = this.NumberOfTonicToGuess();
            int nbChordColor = this.NumberOfChordColorToGuess();

            if (nbTonic == 1)
            {
                // The count uses opacity, but the button pressed is the first visible one. If no
                // tonic button is visible, index 0 is used.
                int numTonic = 0;
                for (int i = 0; i < 12; i++)
                {
                    if (this.BtTonicIsVisible(i))
                    {
                        numTonic = i;
                        break;
                    }
                }
                if (BtTonicBackgroundColor(numTonic) != Colors.White)
                {
                    await TonicButtonCmd(numTonic.ToString());
                }
            }

            if (nbChordColor == 1)
            {
                // Same rule for chord colors: the first visible of the 25 buttons is taken, or
                // index 0 if none is visible.
                int numChordColor = 0;
                for (int i = 0; i < 25; i++)
                {
                    if (this.BtChordColorIsVisible(i))
                    {
                        numChordColor = i;
                        break;
                    }
                }
                if (BtChordColorBackgroundColor(numChordColor) != Colors.White)
                {
                    await ChordColorButtonAsyncCmd(numChordColor.ToString());
                }
            }
        }

        //================ BEGIN CHORD COLOR BT BACKGROUND - TEXT - BORDER COLOR - LIGHT ON AND OFF WITH VALUE ==========================
        private void RefreshBtChordColorTextColor(int num, Color c)
        {
            // Index 0 to 24 picks the numbered text-color property. Any other index changes
            // nothing.
            switch (num)
            {
                case 0:
                    BtChordColorTextColor00 = c;
                    break;
                case 1:
                    BtChordColorTextColor01 = c;
                    break;
                case 2:
                    BtChordColorTextColor02 = c;
                    break;
                case 3:
                    BtChordColorTextColor03 = c;
                    break;
                case 4:
                    BtChordColorTextColor04 = c;
                    break;
                case 5:
                    BtChordColorTextColor05 = c;
                    break;
                case 6:
                    BtChordColorTextColor06 = c;
                    break;
                case 7:
                    BtChordColorTextColor07 = c;
                    break;
                case 8:
                    BtChordColorTextColor08 = c;
                    break;
                case 9:
                    BtChordColorTextColor09 = c;
                    break;
                case 10:
                    BtChordColorTextColor10 = c;
                    break;
                case 11:
                    BtChordColorTextColor11 = c;
                    break;
                case 12:
                    BtChordColorTextColor12 = c;
                    break;
                case 13:
                    BtChordColorTextColor13 = c;
                    break;
                case 14:
                    BtChordColorTextColor14 = c;
                    break;
                case 15:
                    BtChordColorTextColor15 = c;
                    break;
                case 16:
                    BtChordColorTextColor16 = c;
                    break;
                case 17:
                    BtChordColorTextColor17 = c;
                    break;
                case 18:
                    BtChordColorTextColor18 = c;
                    break;
                case 19:
                    BtChordColorTextColor19 = c;
                    break;
                case 20:
                    BtChordColorTextColor20 = c;
                    break;
                case 21:
                    BtChordColorTextColor21 = c;
                    break;
                case 22:
                    BtChordColorTextColor22 = c;
                    break;
                case 23:
                    BtChordColorTextColor23 = c;
                    break;
                case 24:
                    BtChordColorTextColor24 = c;
                    break;
                default:
                    break;
            }
        }
        private void RefreshBtChordColorBorderWidth(int num, double d)
        {
            // Index 0 to 24 picks the numbered border-width property. Any other index changes
            // nothing.
            switch (num)
            {

                case 0:
                    BtChordColorBorderWidth00 = d;
                    break;
                case 1:
                    BtChordColorBorderWidth01 = d;
                    break;
                case 2:
                    BtChordColorBorderWidth02 = d;
                    break;
                case 3:
                    BtChordColorBorderWidth03 = d;
                    break;
                case 4:
                    BtChordColorBorderWidth04 = d;
                    break;
                case 5:
                    BtChordColorBorderWidth05 = d;
                    break;
                case 6:
                    BtChordColorBorderWidth06 = d;
                    break;
                case 7:
                    BtChordColorBorderWidth07 = d;
                    break;
                case 8:
                    BtChordColorBorderWidth08 = d;
                    break;
                case 9:
                    BtChordColorBorderWidth09 = d;
                    break;
                case 10:
                    BtChordColorBorderWidth10 = d;
                    break;
                case 11:
                    BtChordColorBorderWidth11 = d;
                    break;
                case 12:
                    BtChordColorBorderWidth12 = d;
                    break;
                case 13:
                    BtChordColorBorderWidth13 = d;
                    break;
                case 14:
                    BtChordColorBorderWidth14 = d;
                    break;
                case 15:
                    BtChordColorBorderWidth15 = d;
                    break;
                case 16:
                    BtChordColorBorderWidth16 = d;
                    break;
                case 17:
                    BtChordColorBorderWidth17 = d;
                    break;
                case 18:
                    BtChordColorBorderWidth18 = d;
                    break;
                case 19:
                    BtChordColorBorderWidth19 = d;
                    break;
                case 20:
                    BtChordColorBorderWidth20 = d;
                    break;
                case 21:
                    BtChordColorBorderWidth21 = d;
                    break;
                case 22:
                    BtChordColorBorderWidth22 = d;
                    break;
                case 23:
                    BtChordColorBorderWidth23 = d;
                    break;
                case 24:
                    BtChordColorBorderWidth24 = d;
                    break;
                default:
                    break;
            }
        }
        private void RefreshBtChordColorBackgroundColor(int num, Color c)
        {
            // Index 0 to 24 picks the numbered background property. Any other index changes
            // nothing.
            switch (num)
            {

                case 0:
                    BtChordColorBackgroundColor00 = c;
                    break;
                case 1:
                    BtChordColorBackgroundColor01 = c;
                    break;
                case 2:
                    BtChordColorBackgroundColor02 = c;
                    break;
                case 3:
                    BtChordColorBackgroundColor03 = c;
                    break;
                case 4:
                    BtChordColorBackgroundColor04 = c;
                    break;
                case 5:
                    BtChordColorBackgroundColor05 = c;
                    break;
                case 6:
                    BtChordColorBackgroundColor06 = c;
                    break;
                case 7:
                    BtChordColorBackgroundColor07 = c;
                    break;
                case 8:
                    BtChordColorBackgroundColor08 = c;
                    break;
                case 9:
                    BtChordColorBackgroundColor09 = c;
                    break;
                case 10:
                    BtChordColorBackgroundColor10 = c;
                    break;
                case 11:
                    BtChordColorBackgroundColor11 = c;
                    break;
                case 12:
                    BtChordColorBackgroundColor12 = c;
                    break;
                case 13:
                    BtChordColorBackgroundColor13 = c;
                    break;
                case 14:
                    BtChordColorBackgroundColor14 = c;
                    break;
                case 15:
                    BtChordColorBackgroundColor15 = c;
                    break;
                case 16:
                    BtChordColorBackgroundColor16 = c;
                    break;
                case 17:
                    BtChordColorBackgroundColor17 = c;
                    break;
                case 18:
                    BtChordColorBackgroundColor18 = c;
                    break;
                case 19:
                    BtChordColorBackgroundColor19 = c;
                    break;
                case 20:
                    BtChordColorBackgroundColor20 = c;
                    break;
                case 21:
                    BtChordColorBackgroundColor21 = c;
                    break;
                case 22:
                    BtChordColorBackgroundColor22 = c;
                    break;
                case 23:
                    BtChordColorBackgroundColor23 = c;
                    break;
                case 24:
                    BtChordColorBackgroundColor24 = c;
                    break;
                default:
                    break;
            }
        }
        private void RefreshBtChordColorBorderColor(int num, Color c)
        {
            // Index 0 to 24 picks the numbered border-color property. Any other index changes
            // nothing.
            switch (num)
            {

                case 0:
                    BtChordColorBorderColor00 = c;
                    break;
                case 1:
                    BtChordColorBorderColor01 = c;
                    break;
                case 2:
                    BtChordColorBorderColor02 = c;
                    break;
                case 3:
                    BtChordColorBorderColor03 = c;
                    break;
                case 4:
                    BtChordColorBorderColor04 = c;
                    break;
                case 5:
                    BtChordColorBorderColor05 = c;
                    break;
                case 6:
                    BtChordColorBorderColor06 = c;
                    break;
                case 7:
                    BtChordColorBorderColor07 = c;
                    break;
                case 8:
                    BtChordColorBorderColor08 = c;
                    break;
                case 9:
                    BtChordColorBorderColor09 = c;
                    break;
                case 10:
                    BtChordColorBorderColor10 = c;
                    break;
                case 11:
                    BtChordColorBorderColor11 = c;
                    break;
                case 12:
                    BtChordColorBorderColor12 = c;
                    break;
                case 13:
                    BtChordColorBorderColor13 = c;
                    break;
                case 14:
                    BtChordColorBorderColor14 = c;
                    break;
                case 15:
                    BtChordColorBorderColor15 = c;
                    break;
                case 16:
                    BtChordColorBorderColor16 = c;
                    break;
                case 17:
                    BtChordColorBorderColor17 = c;
                    break;
                case 18:
                    BtChordColorBorderColor18 = c;
                    break;
                case 19:
                    BtChordColorBorderColor19 = c;
                    break;
                case 20:
                    BtChordColorBorderColor20 = c;
                    break;
                case 21:
                    BtChordColorBorderColor21 = c;
                    break;
                case 22:
                    BtChordColorBorderColor22 = c;
                    break;
                case 23:
                    BtChordColorBorderColor23 = c;
                    break;
                case 24:
                    BtChordColorBorderColor24 = c;
                    break;
                default:
                    break;
            }
        }
        private void RefreshBtChordColorIsVisible(int num, bool b)
        {
            // Index 0 to 24 picks the numbered visibility property. Any other index changes
            // nothing.
            switch (num)
            {

                case 0:
                    BtChordColorIsVisible00 = b;
                    break;
                case 1:
                    BtChordColorIsVisible01 = b;
                    break;
                case 2:
                    BtChordColorIsVisible02 = b;
                    break;
                case 3:
                    BtChordColorIsVisible03 = b;
                    break;
                case 4:
                    BtChordColorIsVisible04 = b;
                    break;
                case 5:
                    BtChordColorIsVisible05 = b;
                    break;
                case 6:
                    BtChordColorIsVisible06 = b;
                    break;
                case 7:
                    BtChordColorIsVisible07 = b;
                    break;
                case 8:
                    BtChordColorIsVisible08 = b;
                    break;
                case 9:
                    BtChordColorIsVisible09 = b;
                    break;
                case 10:
                    BtChordColorIsVisible10 = b;
                    break;
                case 11:
                    BtChordColorIsVisible11 = b;
                    break;
                case 12:
                    BtChordColorIsVisible12 = b;
                    break;
                case 13:
                    BtChordColorIsVisible13 = b;
                    break;
                case 14:
                    BtChordColorIsVisible14 = b;
                    break;
                case 15:
                    BtChordColorIsVisible15 = b;
                    break;
                case 16:
                    BtChordColorIsVisible16 = b;
                    break;
                case 17:
                    BtChordColorIsVisible17 = b;
                    break;
                case 18:
                    BtChordColorIsVisible18 = b;
                    break;
                case 19:
                    BtChordColorIsVisible19 = b;
                    break;
                case 20:
                    BtChordColorIsVisible20 = b;
                    break;
                case 21:
                    BtChordColorIsVisible21 = b;
                    break;
                case 22:
                    BtChordColorIsVisible22 = b;
                    break;
                case 23:
                    BtChordColorIsVisible23 = b;
                    break;
                case 24:
                    BtChordColorIsVisible24 = b;
                    break;
                default:
                    break;
            }
        }
        #endregion


        private Color BtChordColorTextColor(int num)
        {
            // Reads the numbered text color. An index outside 0 to 24 returns black.
            switch (num)
            {

                case 0:
                    return BtChordColorTextColor00;
                case 1:
                    return BtChordColorTextColor01;
                case 2:
                    return BtChordColorTextColor02;
                case 3:
                    return BtChordColorTextColor03;
                case 4:
                    return BtChordColorTextColor04;
                case 5:
                    return BtChordColorTextColor05;
                case 6:
                    return BtChordColorTextColor06;
                case 7:
                    return BtChordColorTextColor07;
                case 8:
                    return BtChordColorTextColor08;
                case 9:
                    return BtChordColorTextColor09;
                case 10:
                    return BtChordColorTextColor10;
                case 11:
                    return BtChordColorTextColor11;
                case 12:
                    return BtChordColorTextColor12;
                case 13:
                    return BtChordColorTextColor13;
                case 14:
                    return BtChordColorTextColor14;
                case 15:
                    return BtChordColorTextColor15;
                case 16:
                    return BtChordColorTextColor16;
                case 17:
                    return BtChordColorTextColor17;
                case 18:
                    return BtChordColorTextColor18;
                case 19:
                    return BtChordColorTextColor19;
                case 20:
                    return BtChordColorTextColor20;
                case 21:
                    return BtChordColorTextColor21;
                case 22:
                    return BtChordColorTextColor22;
                case 23:
                    return BtChordColorTextColor23;
                case 24:
                    return BtChordColorTextColor24;
                default:
                    return Colors.Black;
            }
        }
        private Color BtChordColorBackgroundColor(int num)
        {
            // Reads the numbered background. An index outside 0 to 24 returns transparent, which
            // never equals white in LightOnBtIfJustOneCandidate's check.
            switch (num)
            {

                case 0:
                    return BtChordColorBackgroundColor00;
                case 1:
                    return BtChordColorBackgroundColor01;
                case 2:
                    return BtChordColorBackgroundColor02;
                case 3:
                    return BtChordColorBackgroundColor03;
                case 4:
                    return BtChordColorBackgroundColor04;
                case 5:
                    return BtChordColorBackgroundColor05;
                case 6:
                    return BtChordColorBackgroundColor06;
                case 7:
                    return BtChordColorBackgroundColor07;
                case 8:
                    return BtChordColorBackgroundColor08;
                case 9:
                    return BtChordColorBackgroundColor09;
                case 10:
                    return BtChordColorBackgroundColor10;
                case 11:
                    return BtChordColorBackgroundColor11;
                case 12:
                    return BtChordColorBackgroundColor12;
                case 13:
                    return BtChordColorBackgroundColor13;
                case 14:
                    return BtChordColorBackgroundColor14;
                case 15:
                    return BtChordColorBackgroundColor15;
                case 16:
                    return BtChordColorBackgroundColor16;
                case 17:
                    return BtChordColorBackgroundColor17;
                case 18:
                    return BtChordColorBackgroundColor18;
                case 19:
                    return BtChordColorBackgroundColor19;
                case 20:
                    return BtChordColorBackgroundColor20;
                case 21:
                    return BtChordColorBackgroundColor21;
                case 22:
                    return BtChordColorBackgroundColor22;
                case 23:
                    return BtChordColorBackgroundColor23;
                case 24:
                    return BtChordColorBackgroundColor24;
                default:
                    return Colors.Transparent;
            }
        }
        //================ END CHORD COLOR BT BACKGROUND - TEXT - BORDER COLOR - LIGHT ON AND OFF WITH VALUE ==========================


        //================ BEG GAMME NOTE BT BACKGROUND - TEXT - BORDER COLOR - LIGHT ON AND OFF WITH VALUE ==========================
        private void RefreshBtGammeNoteBackgroundColor(int num, Color c)
        {
            // Indexes 0 to 11 are the interval-sign buttons and 12 is the octave button, matching
            // how PlayGammeAsyncCmd calls it. Any other index changes nothing.
            switch (num)
            {

                case 0:
                    BtGammeNoteBackgroundColor00 = c;
                    break;
                case 1:
                    BtGammeNoteBackgroundColor01 = c;
                    break;
                case 2:
                    BtGammeNoteBackgroundColor02 = c;
                    break;
                case 3:
                    BtGammeNoteBackgroundColor03 = c;
                    break;
                case 4:
                    BtGammeNoteBackgroundColor04 = c;
                    break;
                case 5:
                    BtGammeNoteBackgroundColor05 = c;
                    break;
                case 6:
                    BtGammeNoteBackgroundColor06 = c;
                    break;
                case 7:
                    BtGammeNoteBackgroundColor07 = c;
                    break;
                case 8:
                    BtGammeNoteBackgroundColor08 = c;
                    break;
                case 9:
                    BtGammeNoteBackgroundColor09 = c;
                    break;
                case 10:
                    BtGammeNoteBackgroundColor10 = c;
                    break;
                case 11:
                    BtGammeNoteBackgroundColor11 = c;
                    break;
                case 12:
                    BtGammeNoteBackgroundColor12 = c;
                    break;
                default:
                    break;
            }
        }
        private void RefreshBtGammeNoteTextColor(int num, Color c)
        {
            // Text color of the same thirteen scale-note buttons. Any index outside 0 to 12
            // changes nothing.
            switch (num)
            {

                case 0:
                    BtGammeNoteTextColor00 = c;
                    break;
                case 1:
                    BtGammeNoteTextColor01 = c;
                    break;
                case 2:
                    BtGammeNoteTextColor02 = c;
                    break;
                case 3:
                    BtGammeNoteTextColor03 = c;
                    break;
                case 4:
                    BtGammeNoteTextColor04 = c;
                    break;
                case 5:
                    BtGammeNoteTextColor05 = c;
                    break;
                case 6:
                    BtGammeNoteTextColor06 = c;
                    break;
                case 7:
                    BtGammeNoteTextColor07 = c;
                    break;
                case 8:
                    BtGammeNoteTextColor08 = c;
                    break;
                case 9:
                    BtGammeNoteTextColor09 = c;
                    break;
                case 10:
                    BtGammeNoteTextColor10 = c;
                    break;
                case 11:
                    BtGammeNoteTextColor11 = c;
                    break;
                case 12:
                    BtGammeNoteTextColor12 = c;
                    break;
                default:
                    break;
            }
        }

        #endregion


        // ##########     end of Start_of_gamme        ##########################################################################################
    }  //----------------------------------------(Main VM)----------------------------------------------
}
