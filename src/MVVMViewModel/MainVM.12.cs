/*
 * Handles taps on fretboard cells, plays a chord note by note with its highlights, and turns the
 * current selection into a Chord to save. The shared state is SelectedNotes (cell number to
 * interval signature), wantedChordSignature, selectedChordSignature, FretRangeArray and
 * FirstFret/LastFret. GuitarNoteAsyncCmd edits the selection collections, then
 * CalculeFirstFretAndLastFret rebuilds the fret range and the SelectedPath highlights are synced.
 * ReadTheChordOnTheFretBoard reads FirstFret/LastFret as they were last computed, so it must run
 * after that recalculation. The message handlers at the end forward messenger payloads to the
 * open, share and tuning methods.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using DorveMex.Messages;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.Resources.Lang;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Path = Microsoft.Maui.Controls.Shapes.Path;



namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        /// <summary>
        /// Handles a tap on cell k. It takes one of two branches: the cell already holds a child
        /// view in App.gridNote, or it is empty. The empty-cell branch can reject the tap and undo
        /// it when no chord name fits.
        /// </summary>
        private async Task GuitarNoteAsyncCmd(int k)
        {
            // Taps are ignored while a quiz answer is being verified.
            if (App.onVerifyQuizz) return;

            SwipeInfoIsVisible = false;
            
            int fret = Transvers.ConvertNumToFret(k);

            int NumberOfAlertLines = GetNumberOfAlertLines();
            int NumberOfUnderCapoAlertLines = GetNumberOfUnderCapoAlertLines();

			if (capo != 0)
			{
                // With a capo, frets below it cannot sound, so the tap is dropped. fret was
                // computed from the unshifted k, so the shift below does not affect this test.
                if (fret < capo) return;

                if (fret < NumberOfAlertLines + 1)
                {
                    // Low frets under the alert lines are remapped. If NumberOfUnderCapoAlertLines
                    // is 3, k drops by 2, and the string and signature below use the shifted k.
                    k -= NumberOfUnderCapoAlertLines - 1;
                }
            } 

            int s  = Transvers.ConvertNumToGuitString(k);

            if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
            {
                BtRefreshIsVisible = true;
            }

			if (wantedChordSignature.Count == 0)
            {
				GetAllTonicButtonsOff();
                MainPage.Tonic = Transvers.ConvertNumNoteToNote(k, tuning, false);
            }

            int SelectedSignature = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k, tuning, false);

			RemoveMuteCrossPositions();

			// Il y a une note de cette case et sur cette corde, en effet on peut jouer un LAchordModif avec 2 notes sur la même corde
			if (App.gridNote[k].Children.Count != 0)
			{
				// si la note clickée n'est pas présente
				if (!SelectedNotes.Keys.Contains(k))
                {
                    // Removes the note already on string s, because one string holds one note. A
                    // Key or Value of -1 is treated as "nothing removed".
                    KeyValuePair<int, int> kp = await DeselectASelectedNotesOnStr(s);

                    // The blocked flag on string s is set before DeselectNotesTooFar and cleared
                    // after it.
                    RefreshBlockedIsVisibleHautManche(s, true);
                    
                    DeselectNotesTooFar(k);
                    
                    RefreshBlockedIsVisibleHautManche(s, false);

                    // Si le mode son est resté fixé sur sonore, on joue la note sélectionnée
                    if (App.silentOrSonoreMode != "SilentMode")
                    {
                        Transvers.PlayOneNote(k, tuning);
                    }

                    // Both signature lists stay duplicate-free and sorted ascending.
                    if (!selectedChordSignature.Contains(SelectedSignature))
                    {
                        selectedChordSignature.Add(SelectedSignature);
                        selectedChordSignature.Sort();
                    }

                    if (!SelectedNotes.ContainsKey(k))
                    {
                        SelectedNotes.Add(k, SelectedSignature);
                    }

                    if (kp.Key != -1)
                    {
                        // Scans the 25 chord-colour buttons (0 to 24). For each white one whose
                        // signature equals the replaced note's, Crea mode relabels the replaced
                        // note's cell with a lowercase png name built from that colour's chord
                        // name.
                        for (int i = 0; i <= 24; i++)
                        {
                            if (kp.Value == Transvers.ConvertNumChordColorBtToSignature(i) && BtChordColorBackgroundColor(i) == Colors.White)
                            {
								int l = kp.Key;

                                string s2 = Transvers.ConvertDieseTodAndAddj(App.AllChordColors[i]).ToLower();

                                string strPath = s2.ToLower() + ".png";

                                if (memoModeCreaOrIdOrGamme == "Crea")
                                {
                                    ReplaceOneTextChordColor(l, strPath);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A tap on a note that is already selected is handled separately.
                    ClickSurNoteDejaSelected(k, SelectedSignature);
			    }

			    RefreshDisplayChord();
            }

			// Il n'y a pas de note de cette case et sur cette corde
			else
			{
                DeselectNotesTooFar(k);

                int NoteSignature = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k, tuning, false);

				KeyValuePair<int, int> kp = await DeselectASelectedNotesOnStr(s);

                // In Id mode with an empty chord, the tapped note becomes the tonic and gets
                // signature 0.
                if (memoModeCreaOrIdOrGamme == "Id" && wantedChordSignature.Count == 0)
                {
                    MainPage.Tonic = Transvers.ConvertNumNoteToNote(k, tuning, false);
                    NoteSignature = 0;
                }

                // The replaced note's signature leaves the wanted chord only if no other selected
                // note still carries it.
                if (memoModeCreaOrIdOrGamme == "Id" && kp.Value != -1 && !SelectedNotes.ContainsValue(kp.Value))
                {
					wantedChordSignature.Remove(kp.Value);
                }

                RefreshBlockedIsVisibleHautManche(s, false);

                if (!wantedChordSignature.Contains(NoteSignature))
                {
                    wantedChordSignature.Add(NoteSignature);
                    wantedChordSignature.Sort();
                }

                if (!SelectedNotes.ContainsKey(k))
                {
                    SelectedNotes.Add(k, NoteSignature);
                }

                if (!selectedChordSignature.Contains(NoteSignature))
                {
                    selectedChordSignature.Add(NoteSignature);
                    selectedChordSignature.Sort();
                }

                // An empty name means no chord matches the wanted signatures.
                string sOnScreen = Transvers.SignatureToChordsName(wantedChordSignature);

                RefreshDisplayChord();

                string sBackground = "";

                // Fallback: adds the wanted signatures to the chord colour shown on screen and
                // tries to name that union.
                if (sOnScreen == "" && DisplayTonic != "" && selectedChordColorOnScreen != "")
                {
                    List<int> l = AllPossibleChords.AllChords[selectedChordColorOnScreen].ToList();

                    foreach (int i in wantedChordSignature)
                    {
                        if (!l.Contains(i)) l.Add(i);
                    }

                    sBackground = Transvers.SignatureToChordsName(l);
                }

				// With more than two notes and no name either way, the tap is undone. A toast is
				// shown, the replaced note is restored in all three collections, DeselectNote is
				// called and the display is recalculated. The early return skips the sound and the
				// final refresh.
				if (sOnScreen == "" && sBackground == "" && wantedChordSignature.Count > 2)
                {
                    Transvers.Toast(LangResource.NoChord, 2, 10, App.static3XLsize, App.color_F);

					wantedChordSignature.Remove(NoteSignature);

					if (memoModeCreaOrIdOrGamme == "Crea")
					{
						ReplaceOneTextChordColor(k, "");
					}

					if (kp.Key != -1)
					{
						RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(kp.Key), false);

						// on remet la note qu'on a annulée 
						if (!SelectedNotes.ContainsKey(kp.Key)) SelectedNotes.Add(kp.Key, kp.Value);
						if (!selectedChordSignature.Contains(kp.Value))
						{
							selectedChordSignature.Add(kp.Value);
							selectedChordSignature.Sort();
						}
						if (!wantedChordSignature.Contains(kp.Value))
						{
							wantedChordSignature.Add(kp.Value);
							wantedChordSignature.Sort();
						}
					}

					DeselectNote(k);

					RefreshBlockedIsVisibleHautManche(s, true);

					selectedChordColorOnScreen = Transvers.SignatureToChordsName(selectedChordSignature);

					CalculeFirstFretAndLastFret();

                    RefreshTextChordColorOnGuitNotesFromSelected();


                    return;

				}		

				if (App.silentOrSonoreMode != "SilentMode")
				{
					Transvers.PlayOneNote(k, tuning);
				}

                DisplayNotes();
            }

            // Reached after either branch unless the tap was rejected; the fret range is
            // recalculated before the chord-colour text refresh.
            CalculeFirstFretAndLastFret();

            RefreshTextChordColorOnGuitNotesFromSelected();


            // Each note in memoVisibleNoteNums shows its highlight exactly when it is in
            // SelectedNotes.
            foreach (int n in memoVisibleNoteNums)
            {
                SelectOrDeselectOneNote(n);
            }

			if (App.ExpressOrNotExpressSearch == "ExpressSearch")
			{
				OpenChordInExpressModeFromInvertOrNoteTapAsync();
			}

			if (wantedChordSignature.Count == 0)
            {
                BtRefreshIsVisible = false;

                LightOffTonicBt();
                InterruptDisplayInv();
            }
            else if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
            {
                BtRefreshIsVisible = true;
            }
        }

        /// <summary>
        /// Ignores null and any non-Chord argument. Any value other than "Slow" gives the fast 20
        /// ms gap.
        /// </summary>
        public async Task PlaySlowOrFastMainVM_Async(object obj, string slowOrFast)
		{
			if (obj == null) return;

			if (obj is not Chord chord) return;

			int delay = slowOrFast == "Slow" ? 500 : 20;

			// NumNotes is a dash-separated list of cell numbers, e.g. "3-10-17".
			string[] strNumNotes = chord.NumNotes.Split("-");


			await PlayAllNotesMainVM_Async(delay, strNumNotes, Transvers.ConvertTuningStrToTuning(chord.Tuning));
		}

		/// <summary>
		/// Highlights and plays each note in turn. For example, 6 notes with the 500 ms slow gap
		/// take about 100 + 6 × 500 = 3100 ms.
		/// </summary>
		public async Task PlayAllNotesMainVM_Async(int delay, string[] strNumNotes, Tuning tuningInvolved)
		{
			int[] numNotesInt = Transvers.ConvertStrArraytoIntArray(strNumNotes);

			// Sorted ascending before any left-handed conversion.
			Array.Sort(numNotesInt); 


			// Cell numbers are mirrored for left-handed play only when the chords pages, the
			// one-chord page and the quiz are all off. In a left-handed quiz, the order is
			// reversed instead.
			if (App.leftOrRightHanded == "LeftHanded" && !Transvers.OnChordsPage
													  && !Transvers.SoundFromChordsPage
													  && !Transvers.SoundFromOneChordPage
													  && !Transvers.onQuizz)
			{
				numNotesInt = Transvers.ConvertNumNotesLHtoRHorRHtoLH(numNotesInt); 
			}

			if (App.leftOrRightHanded == "LeftHanded" && Transvers.onQuizz)
			{
				Array.Reverse(numNotesInt);	
			}

			int numNotes = numNotesInt.Length;

			// Kept parallel to numNotesInt; null entries are stored so the indexes still line up
			// with the notes.
			List<Path> listOfSelectedPath = new List<Path>();

			for (int k = 0; k < numNotes; k++)
			{
				Path p = GetSelectedPath(numNotesInt[k]);

				listOfSelectedPath.Add(p);

				if (p != null)
				{

					p.IsVisible = false;
				}
			}

			// Every highlight is hidden first, then shown again one by one as its note plays.
			await Task.Delay(100);

			// Any value other than "LtoHigh" plays the array back to front.
			if (LtoHighOrHtoLow == "LtoHigh")
			{
				for (int k = 0; k < numNotes; k++)
				{
					if (listOfSelectedPath[k] != null) listOfSelectedPath[k].IsVisible = true;

					Transvers.PlayOneNote(numNotesInt[k], tuningInvolved);

					await Task.Delay(delay);
				}
			}
			else
			{
				for (int k = numNotes - 1; k >= 0; k--)
				{
					if (listOfSelectedPath[k] != null) listOfSelectedPath[k].IsVisible = true;

					Transvers.PlayOneNote(numNotesInt[k], tuningInvolved);

					await Task.Delay(delay);
				}
			}
		}

		/// <summary>
		/// Returns the first Path child of the cell whose StyleId is "SelectedPath", or null if
		/// there is none.
		/// </summary>
		private Path GetSelectedPath(int num)
		{
			IEnumerable<Path> paths = from View child in App.gridNote[num].Children
									  where child is Path
									  select child as Path;

			foreach (Path p in paths)
			{
				if (p.StyleId == "SelectedPath")
				{
					return p;
				}
			}

			return null;
		}

        public void SelectOrDeselectOneNote(int n)
        {
            Path p = GetSelectedPath(n);

            // The highlight is visible exactly when the note is selected.
            if (p != null) p.IsVisible = SelectedNotes.Keys.Contains(n);
        }

        public void SelectOneGammeNote(int n)
        {
            Path p = GetSelectedPath(n);

            if (p != null) p.IsVisible = true;
        }

        public void DeSelectOneGammeNote(int n)
        {
			Path p = GetSelectedPath(n);

			if (p != null) p.IsVisible = false;
		}

		/// <summary>
		/// FretRangeArray is sorted ascending. FirstFret takes its first entry that is not -1, and
		/// LastFret its last entry. For example, frets 5, 3 and 7 with capo 3 give [5, 7], so
		/// FirstFret is 5 and LastFret is 7. An empty array gives 0 and 0.
		/// </summary>
		private void CalculeFirstFretAndLastFret()
		{
			RefreshFretRangeArray();

			if (FretRangeArray.Length != 0)
			{
				for (int i = 0; i <= FretRangeArray.Length - 1; i++)
				{
					if (FretRangeArray[i] != -1)
					{
						FirstFret = FretRangeArray[i];
						break;
					}
				}

				LastFret = FretRangeArray[FretRangeArray.Length - 1];
			}
			else
			{
				FirstFret = 0;

				LastFret = 0;
			}
		}

		/// <summary>
		/// Collects the frets of the selected notes, leaving out any note on the capo fret; with
		/// capo 0, notes at fret 0 are left out. The array is sized to SelectedNotes.Count, filled,
		/// shrunk to the count kept, then sorted.
		/// </summary>
		private void RefreshFretRangeArray()
		{
			int fret;

			int j = 0;

			Array.Resize(ref FretRangeArray, SelectedNotes.Count);

			foreach (KeyValuePair<int, int> kp in SelectedNotes)
			{
				fret = Transvers.ConvertNumToFret(kp.Key);

				if (fret != capo)
				{
					FretRangeArray[j] = fret; 

					j++;
				}
			}

			Array.Resize(ref FretRangeArray, j);

			Array.Sort(FretRangeArray);
		}

		/// <summary>
		/// Returns null when nothing is selected. The cell numbers are mirrored for left-handed
		/// mode unless FromBtDisplay is set, then sorted and joined, e.g. cells 3, 10 and 17 give
		/// "3-10-17", or "3-10-17u" with Add_u. The seed joins tonic, capo, tuning and notes with
		/// "*".
		/// </summary>
		private Chord ReadTheChordOnTheFretBoard(bool Add_u)
		{
			if (SelectedNotes.Count == 0) return null;

			List<int> lnum = new List<int>();

			List<string> lstr = new List<string>();

			foreach (int n in SelectedNotes.Keys)
			{
				int N;

				if (App.leftOrRightHanded == "LeftHanded" && !Transvers.FromBtDisplay)
				{
					N = Transvers.ConvertNumNoteLHtoRHorRHtoLH(n);
				}
				else
				{
					N = n;
				}

				lnum.Add(N); 
			}

			lnum.Sort();

			foreach (int i in lnum)
			{
				lstr.Add(i.ToString());
			}

			string numNotes = string.Join("-", lstr);

			string strTonic = Transvers.ConvertNoteToDieseStrNote(MainPage.Tonic);

			string u = Add_u ? "u" : "";

			string strInternalHashSeed = strTonic + "*" + capo + "*" + Transvers.ConvertTuningToTuningStr(tuning) + "*" + numNotes + u;

			// Uses FirstFret and LastFret from the last CalculeFirstFretAndLastFret call.
			string chordScroll = Transvers.GiveCapoAndScroll(capo, FirstFret, LastFret);

			return new Chord(strInternalHashSeed, DisplayChordColor, DisplayInfoChordsName, FirstFret.ToString(), LastFret.ToString(), chordScroll);
		}

        /// <summary>
        /// If an equal chord is already in the user bank, the user must confirm, and the stored
        /// chord with the same Id is opened instead of the new one. Navigation runs between the
        /// activity indicator's start and stop.
        /// </summary>
        private async Task SaveChordAsyncCmd()
        {
            CurrentChord = ReadTheChordOnTheFretBoard(true);

            if (CurrentChord == null) return;

            bool contains = Transvers.BankUserChordContains(CurrentChord);

            Chord theChord;

            if (contains)
            {
                bool ok = await Transvers.AlertChordAlreadyExistAsync();

                if (!ok) return;

                theChord = Transvers.GetUserChordById(CurrentChord.Id);
            }
            else
            {
                theChord = CurrentChord;
            }

            await RunActInd();

            await Transvers.NavigateToOneChordAsync(theChord);

            StopActInd();
        }

		/// <summary>
		/// Each handler forwards the message's Data, or just the request, to the matching method.
		/// Because they are async void, the sender does not wait for the work to finish.
		/// </summary>
		private async void OnLorRhandedMessage(object recipient, LorRhandedMessage m)
		{
			await ConfigureLeftOrRightHanded();
		}

		private async void OnOpenBasicChordMessage(object recipient, OpenBasicChordMessage m)
		{
			await OpenBasicChordAsync(m.Data);
		}

		private async void OnOpenBasicChordColorMessage(object recipient, OpenBasicChordColorMessage m)
		{
			await OpenBasicChordColorAsync(m.Data);
		}

		private async void OnOpenNotBasicChordMessage(object recipient, OpenNotBasicChordMessage m)
		{
			await OpenNotBasicChordAsync(m.Data);
		}

		private async void OnOpenAndShareBasicChordMessage(object recipient, OpenAndShareBasicChordMessage m)
		{
			await OpenAndShareBasicChordAsync(m.Data);
		}

		private async void OnOpenAndShareBasicChordColorMessage(object recipient, OpenAndShareBasicChordColorMessage m)
		{
			await OpenAndShareBasicChordColorAsync(m.Data);
		}

		private async void OnOpenAndShareNotBasicChordMessage(object recipient, OpenAndShareNotBasicChordMessage m)
		{
			await OpenAndShareNotBasicChordAsync(m.Data);
		}

		/// <summary>
		/// Unlike the others, this handler runs synchronously.
		/// </summary>
		private void OnTuningToGuitarNeckMessage(object recipient, TuningToGuitarNeckMessage m)
		{
			TuningPresetSelectedForGuitarNeck(m.Data);
		}
	}		
}
