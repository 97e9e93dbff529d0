/*
 * Shows chords on a guitar neck and moves between chords in this partial of the main view model,
 * and also drives the twelve tonic buttons. Positions on the neck are ints, and each one maps to a
 * sign value computed from MainPage.Tonic and the tuning. SelectedNotes and wantedNotes map
 * positions to sign values, while wantedChordSignature and selectedChordSignature hold the sign
 * values of the current chord. DisplayChordNotesAsync fills this state from a Chord's NumNotes
 * string; DisplayNotes rebuilds it from wantedChordSignature and the tonic and then calls
 * ShowAllGuitNotes to draw it. The Open*, Previous and Next methods set the basic chord fields
 * (selectedBasicListOfChords, selectedBasicChordIndex, selectedBasicChord) first, then call
 * OpenChordAsync, RecenterChord and UpdateBlockedIsVisible in that order.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using DorveMex.MVVMView;
using DorveMex.MVVMModel;
using System.Linq;
using DorveMex;
using Microsoft.Maui.Graphics;
using System.Numerics;

namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        /// <summary>
        /// Changes the chord-color picture of every selected note whose sign value equals sign. The
        /// file name comes from newName, passed through ConvertDieseTodAndAddj, lowercased, with
        /// ".png" added. If no selected note has that sign value, nothing changes.
        /// </summary>
        private void ReplaceOnlySelectedGuitNotesTextChordColor(string newName, int sign)
        {
            foreach (int n in SelectedNotes.Keys)
            {
                if (SelectedNotes[n] == sign)
                {
                    string Path = Transvers.ConvertDieseTodAndAddj(newName).ToLower() + ".png";
                    ReplaceOneTextChordColor(n, Path);
                }
            }
        }

        /// <summary>
        /// Mirrors every selected position between right- and left-handed numbering and keeps its
        /// sign value. The selected-path shape at the old position is hidden first, because it no
        /// longer matches the note. The mirrored positions must be distinct, since SortedList.Add
        /// rejects duplicate keys.
        /// </summary>
        public void RH_to_LH_RefreshNotes()
        {
            // The mirrored pairs go into a separate list because SelectedNotes can't be changed
            // while it is being enumerated.
            SortedList<int, int> tempDict = new SortedList<int, int>();
            foreach (var kvp in SelectedNotes)
            {
                Microsoft.Maui.Controls.Shapes.Path? path = GetSelectedPath(kvp.Key);
                if (path != null)
                    path.IsVisible = false;
                tempDict.Add(Transvers.ConvertNumNoteLHtoRHorRHtoLH(kvp.Key), kvp.Value);
            }
            // SelectedNotes is cleared and refilled instead of replaced, so every holder of a
            // reference to it sees the new contents.
            SelectedNotes.Clear();
            foreach (var kvp in tempDict)
                SelectedNotes.Add(kvp.Key, kvp.Value);
        }

        /// <summary>
        /// Passes true for each of the six strings. The methods below pass the same value for
        /// strings that have no selected note.
        /// </summary>
        private void ClearAllBlocked()
        {
            for (int n = 1; n <= 6; n++)
                RefreshBlockedIsVisibleHautManche(n, true);
        }
        
        /// <summary>
        /// Draws the current notes for the active mode. In "Gamme" the scale notes are drawn, each
        /// with a sign value computed without the handedness flag. In "Crea" every position at or
        /// above the capo whose pitch is a chord tone is drawn. In "Id" and "ExpressSearch" only
        /// selected positions that are chord tones are drawn. Any other mode value only makes the
        /// snapshot and draws nothing.
        /// </summary>
        public void ShowAllGuitNotes()
        {
            if (memoModeCreaOrIdOrGamme == "Gamme")
            {
                int sign;
                foreach (SortedSet<int> sortedSetOfGammeNotesOnTheNeck in sortedArrayOfGammeNotesOnTheNeck)
                {
                    foreach(int i in sortedSetOfGammeNotesOnTheNeck)
                    {
                        sign = Transvers.ConvertNumNoteToSign(MainPage.Tonic,i,tuning, false);
                        // Notes held in the sets of sortedArrayOfGammeNotesOnTheNeck get 1 as the
                        // last argument, and the remaining scale notes below get 0.5.
                        DressOneGammeNote(i, sign, 1);
                    }
                }
                foreach(int i in currentGammeAllUnSelectedNumNotes)
                {
                    sign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, i, tuning, false);
                    DressOneGammeNote(i, sign, 0.5);
                }

            }
            else
            {
                // A copy of SelectedNotes is taken so that membership tests in the loops below
                // read a fixed selection.
                SortedList<int, int> tempDict = new SortedList<int, int>();
                foreach (var kvp in SelectedNotes)
                    tempDict.Add(kvp.Key, kvp.Value);

                // One chord-color name is derived from the whole wanted signature. It is used for
                // positions that are chord tones but not selected.
                string tempChordColor = (Transvers.SignatureToChordsName(wantedChordSignature));
                foreach (int n in wantedChordSignature)
                {
                    // The sign value n is turned back into a note name relative to the tonic.
                    // Below, that name is compared with the octave-free name of each position.
                    Chord.Note note = Transvers.SignatureToNote(MainPage.Tonic, n);
                    if (memoModeCreaOrIdOrGamme == "Crea")
                    {
                        // Scans every position number from 0 through 95, so each octave of a chord
                        // tone is drawn, not only one fingering.
                        for (int i = 0; i <= 95; i++)
                        {
                            // Positions on a fret below the capo are skipped.
                            if (Transvers.ConvertNumToFret(i) >= capo)
                            {
                                // The octave is stripped, so the comparison matches pitch only.
                                // All positions that sound the same note name therefore match.
                                string strNote = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(i, tuning));
                                if (strNote == note.ToString())
                                {
                                    string usedColor;
                                    // Selected positions take DisplayChordColor, the color shown
                                    // for the chord on screen. The others take the color derived
                                    // from the signature.
                                    if (tempDict.Keys.Contains(i))
                                    {
                                        usedColor = DisplayChordColor;
                                    }
                                    else
                                    {
                                        usedColor = tempChordColor;
                                    }

                                    Tuple<Microsoft.Maui.Controls.Shapes.Geometry, string, string> tupleSignNoteAndChordColorToGeomNoteAndTagNote = SignNoteAndChordColorToGeomNoteAndTagNote(n, usedColor);

                                    DressOneNote(i,
                                                tupleSignNoteAndChordColorToGeomNoteAndTagNote.Item1,
                                                tupleSignNoteAndChordColorToGeomNoteAndTagNote.Item2,
                                                tupleSignNoteAndChordColorToGeomNoteAndTagNote.Item3,
                                                strNote, 1);
                                }
                            }
                        }
                    }
                    else if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
                    {
                        // Unlike Crea mode, only positions already in the selection are considered
                        // here, so no new notes appear on the neck.
                        foreach (int i in tempDict.Keys)
                        {
                            if (Transvers.ConvertNumToFret(i) >= capo)
                            {
                                string strNote = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(i, tuning));
                                if (strNote == note.ToString())
                                {
                                    Tuple<Microsoft.Maui.Controls.Shapes.Geometry, string, string> tupleSignNoteAndChordColorToGeomNoteAndTagNote = SignNoteAndChordColorToGeomNoteAndTagNote(n, DisplayChordColor);

                                    DressOneNote(i,
                                                tupleSignNoteAndChordColorToGeomNoteAndTagNote.Item1,
                                                tupleSignNoteAndChordColorToGeomNoteAndTagNote.Item2,
                                                tupleSignNoteAndChordColorToGeomNoteAndTagNote.Item3,
                                                strNote, 1);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears every drawn note by calling UnDressOneNote on the main thread with the first item
        /// of each memorized tuple, then empties memoVisibleNoteNums. ToList takes a snapshot, so
        /// the loop doesn't enumerate the collection that is cleared right after it. Each lambda
        /// captures its own tuple from that snapshot.
        /// </summary>
        private void UnDressAllVisibleNotes()
        {
            foreach (var n in memoVisibleNoteNums.ToList())
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    UnDressOneNote(n.Item1);
                });
            }
            memoVisibleNoteNums.Clear();
        }

        /// <summary>
        /// Shows a stored chord. It parses c.NumNotes, rebuilds SelectedNotes, wantedNotes and both
        /// signature sets, draws each note in c.ChordColor, fills the chord name display, and then
        /// updates the blocked-string markers and the buttons. A null chord or a null Id returns at
        /// once, so nothing is cleared and StopActInd is not called.
        /// </summary>
        private async Task DisplayChordNotesAsync(Chord c)
        {
            if (c == null)
                return;

            if (c.Id == null) return;

            // Element 2 of the returned array is read as the chord's index in its basic list; -1
            // means it isn't a basic chord, so the index is left as it was.
            var getBasicChordLocation = Transvers.IndexIfIsBasicChord(c);
            int getChordIndex = getBasicChordLocation[2];
            if (App.ExpressOrNotExpressSearch == "ExpressSearch" && getChordIndex != -1)
            {
                selectedBasicChordIndex = getChordIndex;
                if (DisplayPicBool)
                    ImageLoadingIndicatorIsVisible = true;
            }
            // Drawn notes and all four collections are cleared before refilling, so no note of the
            // previous chord stays on the neck or in the state.
            UnDressAllVisibleNotes();

            SelectedNotes.Clear();

            wantedNotes.Clear();
            wantedChordSignature.Clear();
            selectedChordSignature.Clear();

            // NumNotes is a dash-separated list of position numbers, for example "12-17-22", which
            // becomes {12, 17, 22}.
            int[] table = Transvers.ConvertStrArraytoIntArray(c.NumNotes.Split("-"));

            // Sorting means the positions are added and drawn from the lowest number to the
            // highest.
            Array.Sort(table);
            int sign;
            int newNumNote;
            string wantedStrNote;
            string usedColor = c.ChordColor;

            // While a quiz answer is being verified, the tonic is taken from the chord's own Tonic
            // string rather than from the button currently chosen.
            if (App.onVerifyQuizz)
            {
                MainPage.Tonic = Transvers.ConvertStrNoteToNote(c.Tonic);
            }
            foreach (int n in table)
            {
                newNumNote = n;

                if (App.onVerifyQuizz)
                {
                    // During quiz verification the handedness flag is inverted. For a right-handed
                    // user the normal path passes false and this path passes true.
                    sign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, newNumNote, tuning, App.leftOrRightHanded != "LeftHanded");
                }
                else
                {
                    sign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, newNumNote, tuning, App.leftOrRightHanded == "LeftHanded");
                }
                
                // Outside quiz verification, left-handed users get a mirrored position. The sign
                // value was already computed from the unmirrored number.
                if (App.leftOrRightHanded == "LeftHanded" && !App.onVerifyQuizz)
                    newNumNote = Transvers.ConvertNumNoteLHtoRHorRHtoLH(n);


                // Add throws if two parsed numbers end up on the same position, so NumNotes is
                // expected to hold distinct positions.
                SelectedNotes.Add(newNumNote, sign);

                wantedNotes.Add(newNumNote, sign);

                // Several positions can share one sign value, and the Contains checks keep each
                // value once in both signature sets.
                if (!wantedChordSignature.Contains(sign))
                {
                    wantedChordSignature.Add(sign);
                }
                if (!selectedChordSignature.Contains(sign))
                {
                    selectedChordSignature.Add(sign);
                }
                // The note name, without octave, is passed to DressOneNote as the label of the
                // drawn note.
                wantedStrNote = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(newNumNote, tuning));

                Tuple<Microsoft.Maui.Controls.Shapes.Geometry, string, string> tupleSignNoteAndChordColorToGeomNoteAndTagNote = SignNoteAndChordColorToGeomNoteAndTagNote(sign, usedColor);
                DressOneNote(newNumNote
                            ,tupleSignNoteAndChordColorToGeomNoteAndTagNote.Item1
                            ,tupleSignNoteAndChordColorToGeomNoteAndTagNote.Item2
                            ,tupleSignNoteAndChordColorToGeomNoteAndTagNote.Item3
                            ,wantedStrNote, 1);
            }
            DisplayTonic = Transvers.ConvertNoteToDieseStrNote(MainPage.Tonic);
            DisplayInfoChordsName = c.Infos;
            // "Basic" is removed from the color name before translation, so a basic chord and its
            // non-basic twin show the same text.
            DisplayChordColor = Transvers.TranslateNo9No11(c.ChordColor.Replace("Basic",""));
            if (DisplayTonic != "")
            {
                // Sharps and flats are removed from the tonic before it is mapped to a color, so
                // for example "F#" gets the same background as "F".
                DisplayChordNameBackGrndColor = Transvers.ConvertNoteToColor(Transvers.ConvertStrNoteToNote(DisplayTonic.Replace("#", "").Replace("b", "")));
            }
            else
            {
                DisplayChordNameBackGrndColor = Colors.Transparent;
            }
            RefreshButtonsChordColor();
            
            // If SelectedNotes is a property, this self-assignment runs its setter once more after
            // the contents were changed in place.
            SelectedNotes = SelectedNotes;

            // Strings that hold a selected note get false, and all others get true. For example,
            // notes only on strings 2, 3 and 4 give true to strings 1, 5 and 6.
            List<int> guitStrList = new List<int>();
            int g;
            foreach (int n in SelectedNotes.Keys)
            {
                g = Transvers.ConvertNumToGuitString(n);
                guitStrList.Add(g);
                RefreshBlockedIsVisibleHautManche(g, false);
            }
            for (int k = 1; k <= 6; k++)
            {
                if (!guitStrList.Contains(k))
                {
                    RefreshBlockedIsVisibleHautManche(k, true);
                }
            }

            // With no wanted notes, both buttons are hidden. Otherwise the refresh button appears
            // only outside quiz verification and express search, while the fret scroll is hidden,
            // and when the onboarding value doesn't contain "Create".
            if (wantedNotes.Count == 0)
            {
                Bt_NI_IsVisible = BtRefreshIsVisible = false;
            }
            else
            {
                Bt_NI_IsVisible = true;
                if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch" && !App.OpenMainPageFromOnBoarding.Contains("Create"))
                    BtRefreshIsVisible = true;
                
            }
            await StopActInd();
        }

        /// <summary>
        /// Rebuilds the chord's positions from wantedChordSignature and MainPage.Tonic, for example
        /// after the tonic changes. Every position at or above the capo whose pitch is in the chord
        /// goes into wantedNotes. A position goes back into SelectedNotes only if it was selected
        /// before, so earlier selections that are no longer chord tones are dropped.
        /// ShowAllGuitNotes then draws the result. wantedChordSignature is the input here and is
        /// not cleared.
        /// </summary>
        private void DisplayNotes()
        {
            // The old selection is copied before SelectedNotes is cleared, because it is needed to
            // decide which new positions stay selected.
            SortedList<int, int> tempDict = new SortedList<int, int>();
            foreach (var kvp in SelectedNotes)
                tempDict.Add(kvp.Key, kvp.Value);

            UnDressAllVisibleNotes();

            SelectedNotes.Clear();

            wantedNotes.Clear();
            selectedChordSignature.Clear();

            foreach (int n in wantedChordSignature)
            {

                Chord.Note note = Transvers.SignatureToNote(MainPage.Tonic, n);

                // The same scan as in Crea mode: every position 0 through 95 whose octave-free
                // name matches the chord tone.
                for (int i = 0; i <= 95; i++)
                {
                    if (Transvers.ConvertNumToFret(i) >= capo)
                    {
                        string strNote = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(i,tuning));
                        if (strNote == note.ToString())
                        {
                            wantedNotes.Add(i, n);
                            if (tempDict.ContainsKey(i))
                            {
                                SelectedNotes.Add(i, n);
                                selectedChordSignature.Add(n);
                            }
                        }
                    }
                }
            }
            // Color buttons are refreshed before drawing, so ShowAllGuitNotes reads
            // DisplayChordColor as set by that refresh.
            RefreshButtonsChordColor();
            ShowAllGuitNotes();

            SelectedNotes = SelectedNotes;

            // The same blocked-string rule as in DisplayChordNotesAsync: false for strings with a
            // selected note, true for the rest.
            List<int> guitStrList = new List<int>();
            int g;
            foreach (int n in SelectedNotes.Keys)
            {
                g = Transvers.ConvertNumToGuitString(n);
                guitStrList.Add(g);
                RefreshBlockedIsVisibleHautManche(g, false);
            }
            for (int k = 1; k <= 6; k++)
            {
                if (!guitStrList.Contains(k))
                {
                    RefreshBlockedIsVisibleHautManche(k, true);
                }
            }

            if (wantedNotes.Count == 0)
            {
                Bt_NI_IsVisible = BtRefreshIsVisible = false;
            }
            else
            {
                Bt_NI_IsVisible = true;
                if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch" && !App.OpenMainPageFromOnBoarding.Contains("Create"))
                    BtRefreshIsVisible = true;
            }
            // In express search the non-basic chord-color buttons are disabled after each rebuild.
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                DisableBtChordColorNotBasicInExpressSearch();
            }
        }

        /// <summary>
        /// Empties every text of the chord name area and makes its background transparent. An empty
        /// DisplayTonic is what other methods test to decide that no chord is shown.
        /// </summary>
        private void ClearDisplayAllAboutTheChord()
        {
            DisplayChordColor = "";
            DisplayTonic = "";
            DisplayInfoChordsName = "";
            DisplayChordNameBackGrndColor = Colors.Transparent;
        }

        /// <summary>
        /// Turns tonic button num on with a white background and black text; a white background is
        /// what the other tonic methods read as "on". During quiz verification the other buttons
        /// stay as they are, and the guessed button also gets a border of width 6 in the validation
        /// color. Otherwise every button is turned off first, so only num stays on.
        /// </summary>
        public void LightOnOneTonicBt(int num)
        {
            if (App.onVerifyQuizz)
            {
                if (memoNumBtTonicQuizzGuess == num)
                {
                    RefreshBtTonicBorderWidth(num, 6);
                    RefreshBtTonicBorderColor(num,App.ColorValidation);
                }
                RefreshBtTonicBackgroundColor(num, Colors.White);
            }
            else
            {
                LightOffAllTonicBt();
                RefreshBtTonicBackgroundColor(num, Colors.White);
            }
            RefreshBtTonicTextColor(num, Colors.Black);
        }

        /// <summary>
        /// Off means a transparent background and aqua text. TonicButtonCmd tests the aqua text to
        /// tell whether a button is off.
        /// </summary>
        private void LightOffOneTonicBt(int num)
        {
            RefreshBtTonicBackgroundColor(num, Colors.Transparent);
            RefreshBtTonicTextColor(num, Colors.Aqua);
        }

        private void LightOffAllTonicBt()
        {
            // Covers the twelve tonic buttons, numbered 0 through 11.
            for (int j = 0; j < 12; j++)
            {
                LightOffOneTonicBt(j);
            }
        }

        private void LightOffTonicBt()
        {
            // The tonic's enum value is used directly as the button number, the same mapping
            // TonicButtonCmd uses in the other direction.
            LightOffOneTonicBt((int)MainPage.Tonic);
        }

        public void LightOnTonicBt()
        {
            LightOnOneTonicBt((int)MainPage.Tonic);
        }

        /// <summary>
        /// Returns false as soon as one button has a white background, and true when none of the
        /// twelve has.
        /// </summary>
        public bool AllTonicButtonsAreOff()
        {
            bool result = true;
            for (int j = 0; j < 12; j++)
            {
                if (BtTonicBackgroundColor(j) == Colors.White)
                    return false;
            }
            return result;
        }
        
        /// <summary>
        /// Returns the lowest-numbered button whose background is white, or -1 when all are off.
        /// </summary>
        public int GetTonicBtOnNumOrGetMinusOne()
        {
            for (int j = 0; j < 12; j++)
            {
                if (BtTonicBackgroundColor(j) == Colors.White)
                    return j;
            }
            return -1;
        }

        /// <summary>
        /// Steps to the previous chord in selectedBasicListOfChords, wrapping around, and opens it.
        /// The param string "1" to "5" names the visible animation frame and shows the next one,
        /// with 5 going back to 1; any other number leaves the frames unchanged, and text that
        /// isn't a number makes int.Parse throw. The list must not be empty.
        /// </summary>
        private async Task PreviousChordCmd(string? param)
        {
            if (string.IsNullOrEmpty(param))
                return;
            int getNum = int.Parse(param);
            switch (getNum)
            {
                case 1:
                    PreviousChord01IsVisible = false;
                    PreviousChord02IsVisible = true;
                    PreviousChord03IsVisible = false;
                    PreviousChord04IsVisible = false;
                    PreviousChord05IsVisible = false;
                    break;
                case 2:
                    PreviousChord01IsVisible = false;
                    PreviousChord02IsVisible = false;
                    PreviousChord03IsVisible = true;
                    PreviousChord04IsVisible = false;
                    PreviousChord05IsVisible = false;
                    break;
                case 3:
                    PreviousChord01IsVisible = false;
                    PreviousChord02IsVisible = false;
                    PreviousChord03IsVisible = false;
                    PreviousChord04IsVisible = true;
                    PreviousChord05IsVisible = false;
                    break;
                case 4:
                    PreviousChord01IsVisible = false;
                    PreviousChord02IsVisible = false;
                    PreviousChord03IsVisible = false;
                    PreviousChord04IsVisible = false;
                    PreviousChord05IsVisible = true;
                    break;
                case 5:
                    PreviousChord01IsVisible = true;
                    PreviousChord02IsVisible = false;
                    PreviousChord03IsVisible = false;
                    PreviousChord04IsVisible = false;
                    PreviousChord05IsVisible = false;
                    break;
            }


            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            int newBasicChordIndex;
            // An index below 0 or above the count jumps to the last chord. The count itself passes
            // this test and is handled below.
            if (selectedBasicChordIndex < 0 || selectedBasicChordIndex > BasicListOfChordsCount)
            {
                newBasicChordIndex = BasicListOfChordsCount - 1;
                selectedBasicChordIndex = newBasicChordIndex;
                SelectedBasicChordNum = newBasicChordIndex + 1;
                selectedBasicChord = selectedBasicListOfChords[newBasicChordIndex];
            }
            else
            {
                // For a count of 5: index 0 becomes 4, and index 3 becomes 2. Index 5 becomes 4
                // through the modulo, which only has an effect in that case.
                if (selectedBasicChordIndex == 0)
                {
                    newBasicChordIndex = BasicListOfChordsCount - 1;
                }
                else
                {
                    newBasicChordIndex = (selectedBasicChordIndex - 1) % BasicListOfChordsCount;
                }

                selectedBasicChordIndex = newBasicChordIndex;
                SelectedBasicChordNum = newBasicChordIndex + 1;
                selectedBasicChord = selectedBasicListOfChords[newBasicChordIndex];
            }
            // The flag is set before the calls that follow. The blank Chord passed to both calls
            // is not the chord just chosen; that chord lives in selectedBasicChord and the index
            // fields.
            byPassChordFromScroll = true;
            await OpenChordAsync(new Chord());            
            await RecenterChord(new Chord());
            UpdateBlockedIsVisible();
        }

        /// <summary>
        /// Marks strings with no selected note: false goes to strings that hold one, true to the
        /// others, for strings 1 through 6.
        /// </summary>
        private void UpdateBlockedIsVisible()
        {
            List<int> guitStrList = new List<int>();
            int g;
            foreach (int n in SelectedNotes.Keys)
            {
                g = Transvers.ConvertNumToGuitString(n);
                guitStrList.Add(g);
                RefreshBlockedIsVisibleHautManche(g, false);
            }
            for (int k = 1; k <= 6; k++)
            {
                if (!guitStrList.Contains(k))
                {
                    RefreshBlockedIsVisibleHautManche(k, true);
                }
            }
        }

        /// <summary>
        /// Steps to the next chord in selectedBasicListOfChords, wrapping to the first, and opens
        /// it. The frame param works as in PreviousChordCmd, showing frame 2 after 1 and frame 1
        /// after 5. The list must not be empty.
        /// </summary>
        private async Task NextChordCmd(string? param)
        {
            if (string.IsNullOrEmpty(param))
                return;
            int getNum = int.Parse(param);
            switch (getNum)
            {
                case 1:
                    NextChord01IsVisible = false;
                    NextChord02IsVisible = true;
                    NextChord03IsVisible = false;
                    NextChord04IsVisible = false;
                    NextChord05IsVisible = false;
                    break;
                case 2:
                    NextChord01IsVisible = false;
                    NextChord02IsVisible = false;
                    NextChord03IsVisible = true;
                    NextChord04IsVisible = false;
                    NextChord05IsVisible = false;
                    break;
                case 3:
                    NextChord01IsVisible = false;
                    NextChord02IsVisible = false;
                    NextChord03IsVisible = false;
                    NextChord04IsVisible = true;
                    NextChord05IsVisible = false;
                    break;
                case 4:
                    NextChord01IsVisible = false;
                    NextChord02IsVisible = false;
                    NextChord03IsVisible = false;
                    NextChord04IsVisible = false;
                    NextChord05IsVisible = true;
                    break;
                case 5:
                    NextChord01IsVisible = true;
                    NextChord02IsVisible = false;
                    NextChord03IsVisible = false;
                    NextChord04IsVisible = false;
                    NextChord05IsVisible = false;
                    break;
            }  
            
            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            int newBasicChordIndex;
            // An index below 0 or above the count restarts at the first chord.
            if (selectedBasicChordIndex < 0 || selectedBasicChordIndex > BasicListOfChordsCount)
            {
                newBasicChordIndex = 0;
                selectedBasicChordIndex = newBasicChordIndex;
                SelectedBasicChordNum = newBasicChordIndex + 1;
                selectedBasicChord = selectedBasicListOfChords[newBasicChordIndex];
            }
            else
            {
                // For a count of 4: index 2 becomes 3, index 3 (the last) becomes 0, and index 4
                // passes the range test and becomes (4+1)%4 = 1.
                if (selectedBasicChordIndex == BasicListOfChordsCount - 1)
                {
                    newBasicChordIndex = 0;
                }
                else
                {
                    newBasicChordIndex = (selectedBasicChordIndex + 1) % BasicListOfChordsCount;
                }

                selectedBasicChordIndex = newBasicChordIndex;
                SelectedBasicChordNum = selectedBasicChordIndex + 1;
                selectedBasicChord = selectedBasicListOfChords[newBasicChordIndex];
            }
            byPassChordFromScroll = true;
            await OpenChordAsync(new Chord());
            await RecenterChord(new Chord());
            UpdateBlockedIsVisible();
        }

        /// <summary>
        /// Handles a tap on tonic button i, numbered 0 to 11. It does nothing during quiz
        /// verification. In a quiz it only toggles the guessed tonic. Otherwise it lights the
        /// button, sets MainPage.Tonic and redraws for the current mode: scale notes in Gamme, the
        /// first basic chord in express search, or a Crea rebuild through DisplayNotes. The rebuild
        /// runs when the button was off, or in Id mode outside express search.
        /// </summary>
        public async Task TonicButtonCmd(string? i)
        {
            if (string.IsNullOrEmpty(i))
                return;
            int getNum = int.Parse(i);
            if (App.onVerifyQuizz)
                return;

            if (OnQuizz)
            {
                // In a quiz a lit button is turned off and clears the guess. An unlit one becomes
                // the only lit button, and its tonic string becomes the guess.
                if (BtTonicBackgroundColor(getNum) == Colors.White)
                {
                    LightOffOneTonicBt(getNum);
                    QuizzTonicGuess = "";
                }
                else
                {
                    GetAllTonicButtonsOff();
                    LightOnOneTonicBt(getNum);
                    QuizzTonicGuess = Transvers.ConvertNumBtToTonicStr(getNum);
                }
                return;
            }
            // The text color is read before any change, so the test further down still sees
            // whether the button was off when tapped.
            Color TonicBtTextColor = BtTonicTextColor(getNum);

            if (TonicBtTextColor == Colors.Aqua)
            {
                LightOnOneTonicBt(getNum);
            }

            if (!App.onVerifyQuizz && App.ExpressOrNotExpressSearch != "ExpressSearch" && !GridGammeNameIsVisible && !App.OpenMainPageFromOnBoarding.Contains("Create"))
                BtRefreshIsVisible = true;
            Bt_NI_IsVisible = true;

            // A signature with fewer than two values is replaced by a new set {0, 4, 7}. Anything
            // holding the old set keeps the old one.
            if (wantedChordSignature.Count == 0 || wantedChordSignature.Count == 1)
            {
                wantedChordSignature = new SortedSet<int> { 0, 4, 7 };
            }

            if (TonicBtTextColor == Colors.Aqua
                || (memoModeCreaOrIdOrGamme == "Id" && App.ExpressOrNotExpressSearch != "ExpressSearch"))
            {
                await RunActInd();
                GetAllTonicButtonsOff();
                // The button number is cast to Chord.Note, so button j stands for note value j.
                MainPage.Tonic = (Chord.Note)getNum;
                LightOnTonicBt();

                if (memoModeCreaOrIdOrGamme == "Gamme")
                {
                    DeselectAllSelectedNotes();
                    await DisplayGammeNotes();
                    await StopActInd();
                    return;
                }

                if (App.ExpressOrNotExpressSearch == "ExpressSearch")
                {
                    DeselectAllSelectedNotes();
                    selectedBasicChord_TonicIndex = getNum;
                    // The first basic chord is opened from two values only: the tonic index and
                    // the currently selected chord-color index.
                    await OpenFirstBasicChordAsync(
                        new int[] { selectedBasicChord_TonicIndex, selectedBasicChord_ColorIndex });
                }
                else
                {
                    DeselectAllSelectedNotes();
                    SwipeInfoIsVisible = false;
                    // Id mode is switched to Crea before DisplayNotes, so the rebuild scans the
                    // whole neck instead of only the selected positions.
                    if (memoModeCreaOrIdOrGamme == "Id")
                        await StartCreaMode();
                    DisplayNotes();
                }
                await StopActInd();
            }
            else if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                // Tapping an already lit tonic in express search resets the basic chord position
                // to none: index -1 and number 0.
                selectedBasicChordIndex = -1;
                SelectedBasicChordNum = 0;
                await RefreshButtonAsyncCmd();
                BtNextPreviousIsVisible = false;
            }
            else
            {
                await StartCreaMode();
            }
            UpdateBlockedIsVisible();
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                BtRefreshIsVisible = false;
                // In express search the next/previous controls and the note-info button are shown
                // only while a tonic is displayed.
                BtNextPreviousIsVisible = LabelNextPreviousIsVisible = DisplayTonic != "";
                Bt_NI_IsVisible = LabelNextPreviousIsVisible;
            }
        }

        /// <summary>
        /// Maps a pair of chord-color button indexes to a basic chord-color index. When no button
        /// is on (-1), the second index is looked up in the 16-entry table, so it must be 0 to 15:
        /// for example 5 gives 4, and 3 gives -1. Otherwise both values are tested as a pair in
        /// either order, so (1, 8) and (8, 1) both give 11. Any pair not listed gives -1.
        /// </summary>
        private int ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(int indexOfChordColorOn, int indexOfChordColorToGetOn)
        {
            List<int?> btChordColorOn = new List<int?>() { indexOfChordColorOn, indexOfChordColorToGetOn };
            int[] basicChordColorIndexArray = { 1, 2, 3,-1,-1, 4, 5,-1, 6, 7, 8,-1, 9,-1,-1, 10 };

            // if no basic btchordcolor is on
            if (indexOfChordColorOn == -1)
            {
                return basicChordColorIndexArray[indexOfChordColorToGetOn];
            }

            // min7/maj7
            if (btChordColorOn.Contains(1) && btChordColorOn.Contains(8))
                return 11;

            // min7/7
            if (btChordColorOn.Contains(1) && btChordColorOn.Contains(10))
                return 12;

            // min7/M7(#5)
            if (btChordColorOn.Contains(1) && btChordColorOn.Contains(12))
                return 13;

            // min7/M7(b5)
            if (btChordColorOn.Contains(1) && btChordColorOn.Contains(15))
                return 14;

            // maj7/7
            if (btChordColorOn.Contains(2) && btChordColorOn.Contains(10))
                return 15;

            // impossible situation
            return -1;
        }

        public async Task OpenAndShareNotBasicChordAsync(KeyValuePair<string,Chord> data)
        {
            // The key names the page that sent the request; "oneChord" returns to the single-chord
            // page, and any other key goes to the chords list.
            string pageSender = data.Key;
            Chord c = data.Value;

            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                // Express search is left first, so the chord opens on the normal main page.
                await BackToMainPageCmd();
            }

            await RefreshButtonAsyncCmd();
            await OpenChordAsync(c);
            if (!App.onVerifyQuizz && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;
            await RecenterChord(c);
            UpdateBlockedIsVisible();
            // Opening, recentering and marking blocked strings happen before the display is
            // pressed and the chord is shared by name; navigation back comes last, under the
            // activity indicator.
            await PressDisplayChordAsyncCmd();
            await ShareChordAsync(c.Name);
            await RunActInd();
            if (pageSender == "oneChord")
                await TransversNavigation.NavigateToOneChordAsync(c);
            else
                await TransversNavigation.NavigateToChordsAsync(false);
            await StopActInd();
        }

        /// <summary>
        /// Opens and shares a basic chord that isn't tied to a position in a list, so
        /// SelectedBasicChordNum is 0. The chord list is looked up as allBasic_Chords_list[color
        /// index][tonic button number]. c.ChordColor must appear in
        /// BasicChords.allBasicChordColors, since IndexOf gives -1 otherwise.
        /// </summary>
        public async Task OpenAndShareBasicChordColorAsync(KeyValuePair<string, Chord> data)
        {
            string pageSender = data.Key;
            Chord c = data.Value;

            BtNextPreviousIsVisible = true;
            await RefreshButtonAsyncCmd();
            SelectedBasicChordNum = 0;
            int getBasicBtChordColorOnOrMinusOne = Transvers.ConvertTonicStrToNumBt(c.Tonic);
            int getBasicChordColorIndex = (Array.IndexOf(BasicChords.allBasicChordColors, c.ChordColor));

            selectedBasicListOfChords = BasicChords.allBasic_Chords_list[getBasicChordColorIndex][getBasicBtChordColorOnOrMinusOne];
            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            scrollPartition = await GetScrollPartition();
            await OpenChordAsync(c);
            await RecenterChord(c);
            if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;            
            UpdateBlockedIsVisible();
            await PressDisplayChordAsyncCmd();
            await ShareChordAsync(c.Name);
            await RunActInd();
            if (pageSender == "oneChord")
                await TransversNavigation.NavigateToOneChordAsync(c);
            else
                await TransversNavigation.NavigateToChordsAsync(false);
            await StopActInd();
        }
        
        /// <summary>
        /// data.Value holds { tonic index, chord-color index, chord index }. The list is looked up
        /// with the color index first, then the tonic index, and the chord index picks the entry.
        /// SelectedBasicChordNum is 1-based, so chord index 2 shows as 3.
        /// </summary>
        public async Task OpenAndShareBasicChordAsync(KeyValuePair<string,int[]> data)
        {
            string pageSender = data.Key;
            int[] tonicIndexAndBasicBtColorIndexAndChordIndex = data.Value;

            BtNextPreviousIsVisible = true;
            await RefreshButtonAsyncCmd();
            selectedBasicChordIndex = tonicIndexAndBasicBtColorIndexAndChordIndex[2];

            SelectedBasicChordNum = selectedBasicChordIndex + 1;
            selectedBasicListOfChords = BasicChords.allBasic_Chords_list[tonicIndexAndBasicBtColorIndexAndChordIndex[1]][tonicIndexAndBasicBtColorIndexAndChordIndex[0]];
            selectedBasicChord = selectedBasicListOfChords[selectedBasicChordIndex];
            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            scrollPartition = await GetScrollPartition();
            await OpenChordAsync(new Chord());            
            await RecenterChord(new Chord());
            if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;            
            UpdateBlockedIsVisible();
            await PressDisplayChordAsyncCmd();
            // Sharing and navigation use selectedBasicChord, because the blank Chord passed to
            // OpenChordAsync carries no name.
            await ShareChordAsync(selectedBasicChord.Name);
            await RunActInd();
            if (pageSender == "oneChord")
                await TransversNavigation.NavigateToOneChordAsync(selectedBasicChord);
            else
                await TransversNavigation.NavigateToChordsAsync(false);
            await StopActInd();
        }

        /// <summary>
        /// Opens a chord outside any basic list. The list position, count, next/previous controls
        /// and picture are reset first. After the chord is shown, all chord-color and tonic buttons
        /// are turned off, so none of them suggests a basic chord.
        /// </summary>
        public async Task OpenNotBasicChordAsync(Chord c)
        {
            SelectedBasicChordNum = 0;
            BasicListOfChordsCount = 0;
            BtNextPreviousIsVisible = false;
            LabelNextPreviousIsVisible = false;
            ChordPicSource = "";
            await OpenChordAsync(c);
            await RecenterChord(c);
            if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;
            UpdateBlockedIsVisible();
            LightOffAllChordColorBt();
            LightOffAllTonicBt();
        }
            
        /// <summary>
        /// Opens a basic chord given as a Chord. selectedBasicChord is c itself rather than an
        /// entry from the list, and SelectedBasicChordNum 0 means no list position is shown. The
        /// list comes from the chord's color index and its tonic button number, so both lookups
        /// must succeed. Null returns at once.
        /// </summary>
        public async Task OpenBasicChordColorAsync(Chord c)
        {
            if (c == null)
                return;
            BtNextPreviousIsVisible = true;
            await RefreshButtonAsyncCmd();
            SelectedBasicChordNum = 0;
            int getBasicBtChordColorOnOrMinusOne = Transvers.ConvertTonicStrToNumBt(c.Tonic);
            selectedBasicChord_ColorIndex = (Array.IndexOf(BasicChords.allBasicChordColors, c.ChordColor));

            selectedBasicListOfChords = BasicChords.allBasic_Chords_list[selectedBasicChord_ColorIndex][getBasicBtChordColorOnOrMinusOne];
            selectedBasicChord = c;
            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            scrollPartition = await GetScrollPartition();
            await OpenChordAsync(new Chord());
            await RecenterChord(new Chord());
            if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;
            UpdateBlockedIsVisible();
        }

        /// <summary>
        /// Selects a basic chord by { tonic index, chord-color index, chord index } and opens it.
        /// If it has the same Id as CurrentChord, nothing more is done, unless
        /// App.byPassAvoidDoublon is set.
        /// </summary>
        public async Task OpenBasicChordAsync(int[] tonicIndexAndBasicBtColorIndexAndChordIndex)
        {
            selectedBasicChordIndex = tonicIndexAndBasicBtColorIndexAndChordIndex[2];
            List<List<Chord>> selectedArrayOfchordsFor1Tonic = BasicChords.allBasic_Chords_list[tonicIndexAndBasicBtColorIndexAndChordIndex[1]];
            selectedBasicListOfChords = selectedArrayOfchordsFor1Tonic[tonicIndexAndBasicBtColorIndexAndChordIndex[0]];
            selectedBasicChord = selectedBasicListOfChords[selectedBasicChordIndex];

            if (CurrentChord != null && !App.byPassAvoidDoublon && CurrentChord.Id == selectedBasicChord.Id)
                return;

            BtNextPreviousIsVisible = true;
            // byPassRefreshButton skips the button refresh once and is reset, so the next call
            // refreshes again.
            if (byPassRefreshButton)
                byPassRefreshButton = false;
            else
                await RefreshButtonAsyncCmd();
            SelectedBasicChordNum = selectedBasicChordIndex + 1;
            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            // An index outside 0 to count only lights the tonic button and clears the picture.
            // Otherwise the color index and scroll partition are stored before the chord is
            // opened.
            if (selectedBasicChordIndex < 0 || selectedBasicChordIndex > BasicListOfChordsCount)
            {
                LightOnTonicBt();
                ChordPicSource = "";
            }
            else
            {
                selectedBasicChord_ColorIndex = (Array.IndexOf(BasicChords.allBasicChordColors, selectedBasicChord.ChordColor));
                scrollPartition = await GetScrollPartition();

                await OpenChordAsync(selectedBasicChord);
                await RecenterChord(selectedBasicChord);
                if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
                    BtRefreshIsVisible = true;
            }
            UpdateBlockedIsVisible();
        }
    }
}
