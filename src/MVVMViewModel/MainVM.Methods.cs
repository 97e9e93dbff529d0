/*
 * Handles how the guitar-neck view model reacts to a string being retuned, how it sets the tonic
 * and chord-colour buttons, and how it shows the chord name. Retuning one string by a step moves
 * that string's notes one fret: Up moves each affected note one fret lower, and Down moves it one
 * fret higher. In scale ("Gamme") mode every scale note on the string is redrawn; in other modes
 * only the string's first selected note moves. Deselection keeps SelectedNotes,
 * selectedChordSignature and wantedChordSignature in step, and RefreshButtonsChordColor and
 * RefreshDisplayChord read those sets to light, dim or disable buttons and to name the chord.
 * DisplayTonicAndChordColorText hands off to GetDisplayInv, which cycles through the chord's other
 * names and stops early when a newer request stamps lastAskForDisplayInv.
 */
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.Resources.Lang;
using Microsoft.Maui.Controls;
using Color = Microsoft.Maui.Graphics.Color;
using Colors = Microsoft.Maui.Graphics.Colors;
using Path = Microsoft.Maui.Controls.Shapes.Path;

namespace DorveMex.MVVMViewModel;
public partial class MainVM
{



	/// <summary>
	/// Retunes string NumStr one step Up or Down. It first parses the number and lets
	/// ChangeTuneButtonTextAndColor accept or refuse the change. It then updates the
	/// non-standard-tuning marker and mirrors the string for left-handers. Last, it either shifts
	/// every scale note on the string (Gamme mode, which returns early) or moves one selected note
	/// and redraws through DisplayNotes.
	/// </summary>
	private void TuneUpOrDownStr(string NumStr, string UpOrDown)
	{
		// Built from tuning's string values before ChangeTuneButtonTextAndColor runs, so the
		// lookups that take tuning2 work from the tuning as it stood on entry.
		Tuning tuning2 = new(tuning.Corde01, tuning.Corde02, tuning.Corde03, tuning.Corde04, tuning.Corde05, tuning.Corde06);
		if (string.IsNullOrEmpty(NumStr)) { return; }
		// int.Parse throws on text that is not a whole number; empty or null text has already
		// returned.
		int num = int.Parse(NumStr);
		// A false result leaves the tuning marker, the notes and the display untouched.
		if (!ChangeTuneButtonTextAndColor(num, UpOrDown)) { return; }
		// The aqua line and the cancel cross show only while the tuning differs from standard; a
		// standard tuning sets the line height to 0.
		if (tuning.IsStandard())
		{
			AquaLineHeight = 0;
			CancelTuningCrossIsVisible = false;
		}
		else
		{
			AquaLineHeight = DemiHeigthFrets15;
			CancelTuningCrossIsVisible = true;
		}
		if (App.leftOrRightHanded == "LeftHanded") 
		{
			// Mirrors the string index for the left-handed layout: 1 becomes 6, 2 becomes 5, 3
			// becomes 4. The button handling above has already used the unmirrored number.
			num = 7 - num;
		}

		if (memoModeCreaOrIdOrGamme == "Gamme")
		{
			// Numbers of this string's fret 15 and fret 0. Their note names under the entry
			// tuning, and the semitone just beyond each, decide what is drawn at the end of the
			// string that the shift leaves empty.
			int firstNumOfOneOctaveUpCorresponding = Transvers.ConvertGuitStrAndFretToNumForTuneUpOrDown(num, 15);
			int firstNumOfOneOctaveDownCorresponding = Transvers.ConvertGuitStrAndFretToNumForTuneUpOrDown(num, 0);
			string twelveDegreesUp = Transvers.ConvertNumNoteToNoteAndOctStr(firstNumOfOneOctaveUpCorresponding, tuning2);
			string NextTwelveDegreesUp = Transvers.ConvertNoteAndOctStrToNextOrPreviousNoteAndOctStr(twelveDegreesUp, "Next");
			string twelveDegreesDown = Transvers.ConvertNumNoteToNoteAndOctStr(firstNumOfOneOctaveDownCorresponding, tuning2);
			string NextTwelveDegreesDown = Transvers.ConvertNoteAndOctStrToNextOrPreviousNoteAndOctStr(twelveDegreesDown, "Previous");
			
			// i is the row of sortedArrayOfGammeNotesOnTheNeck holding the last selected note
			// found. It starts at 0, keeps its last value when a later search finds nothing, and
			// is passed to every redraw below.
			int i = 0;
			int sortTimeNum = 0;
			int memoSign = 0;
	
			if (UpOrDown == "Up") 
			{
				// Walks upward from fret 0 so that a note redrawn at k-1 lands on a position the
				// loop has already cleared; walking the other way would undress it again on the
				// next step.
				for (int k = Transvers.ConvertGuitStrAndFretToNumForTuneUpOrDown(num, 0); k <= firstNumOfOneOctaveUpCorresponding; k++)
				{
                    UnDressOneNote(k);
                    if (currentGammeAllSelectedNumNotes.Contains(k))
					{
						//Time remove : lower notes (trash)
						currentGammeAllSelectedNumNotes.Remove(k);
						// Finds the row holding k so the note can leave that row and be redrawn at
						// k-1 under the same row index.
						for (int z = 0; z < sortedArrayOfGammeNotesOnTheNeck.Count(); z++)
						{
							if (sortedArrayOfGammeNotesOnTheNeck[z].Contains(k))
							{
								sortTimeNum = k;
								i = z;
								break;
							}
						}
						sortedArrayOfGammeNotesOnTheNeck[i].Remove(sortTimeNum);
						// A selected note at fret 0 has no lower fret, so it is dropped rather
						// than moved.
						if (Transvers.ConvertNumToFret(k) != 0)
						{
                            memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k - 1, tuning, false);
                            DressOneGammeNoteAndSetMemoGamme(k - 1, memoSign, i, true);
						}

					}
					else if (currentGammeAllUnSelectedNumNotes.Contains(k))
					{
						
						// An unselected note moves to k-1 and stays unselected. Fret 15 is also
						// redrawn unselected whenever twelveDegreesUp is in the scale; the sign,
						// taken before the removal, is reused for both redraws.
						memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k - 1, tuning, false);
						currentGammeAllUnSelectedNumNotes.Remove(k);
						if (currentGammeStrNoteAndOctave.Contains(twelveDegreesUp))
						{
                            DressOneGammeNoteAndSetMemoGamme(firstNumOfOneOctaveUpCorresponding, memoSign, i, false);
						}
						if (Transvers.ConvertNumToFret(k) != 0)
						{
							DressOneGammeNoteAndSetMemoGamme(k - 1, memoSign, i, false);
						}
					}
				}
				// Fills fret 15, which the shift emptied. It becomes selected when the exact note
				// and octave one semitone above its old note is in currentGammeStrNoteAndOctave,
				// unselected when only that note name is in currentGammeStrNote, and is left empty
				// otherwise.
				if (currentGammeStrNoteAndOctave.Contains(NextTwelveDegreesUp))
				{
					memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, firstNumOfOneOctaveUpCorresponding, tuning, false);
                    DressOneGammeNoteAndSetMemoGamme(firstNumOfOneOctaveUpCorresponding, memoSign, i, true);
				}
				else if (currentGammeStrNote.Contains(Transvers.ConvertStrNoteAndOctToStrNote(NextTwelveDegreesUp)))
				{

					memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, firstNumOfOneOctaveUpCorresponding, tuning, false);
					DressOneGammeNoteAndSetMemoGamme(firstNumOfOneOctaveUpCorresponding, memoSign, i, false);
				}
				
			}

			else //UpOrDown == "Down"
			{
				// Mirror of the Up walk: from fret 15 down to fret 0, moving notes to k+1 so each
				// lands on a cleared position; a selected note at fret 15 is dropped.
				for (int k = Transvers.ConvertGuitStrAndFretToNumForTuneUpOrDown(num, 15); k >= Transvers.ConvertGuitStrAndFretToNumForTuneUpOrDown(num, 0); k--)
				{
                    UnDressOneNote(k);
                    if (currentGammeAllSelectedNumNotes.Contains(k))
					{
						//Time remove : lower notes (trash)
						currentGammeAllSelectedNumNotes.Remove(k);
						for (int z = 0; z < sortedArrayOfGammeNotesOnTheNeck.Count(); z++)
						{
							if (sortedArrayOfGammeNotesOnTheNeck[z].Contains(k))
							{
								sortTimeNum = k;
								i = z;
								break;
							}
						}
						sortedArrayOfGammeNotesOnTheNeck[i].Remove(sortTimeNum);
						if (Transvers.ConvertNumToFret(k) != 15)
						{
							memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k + 1, tuning, false);
							DressOneGammeNoteAndSetMemoGamme(k + 1, memoSign, i, true);
						}
					}
					else if (currentGammeAllUnSelectedNumNotes.Contains(k))
					{
						// Unselected notes move to k+1, and fret 0 is redrawn unselected when
						// twelveDegreesDown is in the scale.
						memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k + 1, tuning, false);
	                    
						currentGammeAllUnSelectedNumNotes.Remove(k);
						if (currentGammeStrNoteAndOctave.Contains(twelveDegreesDown))
						{
							DressOneGammeNoteAndSetMemoGamme(firstNumOfOneOctaveDownCorresponding, memoSign, i, false);
						}
						if (Transvers.ConvertNumToFret(k) != 15)
						{
							DressOneGammeNoteAndSetMemoGamme(k + 1, memoSign, i, false);
						}
					}
				}
				// Fills fret 0 with the note one semitone below its old note, selected or
				// unselected by the same rules as the Up case.
				if (currentGammeStrNoteAndOctave.Contains(NextTwelveDegreesDown))
				{
					memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, firstNumOfOneOctaveDownCorresponding, tuning, false);
					DressOneGammeNoteAndSetMemoGamme(firstNumOfOneOctaveDownCorresponding, memoSign, i, true);
				}
				else if (currentGammeStrNote.Contains(Transvers.ConvertStrNoteAndOctToStrNote(NextTwelveDegreesDown)))
				{
					memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, firstNumOfOneOctaveDownCorresponding, tuning, false);
					DressOneGammeNoteAndSetMemoGamme(firstNumOfOneOctaveDownCorresponding, memoSign, i, false);
				}
				
			}
			// The save button and tuning name are refreshed here because the return below skips
			// the shared tail of the method.
			BtSaveTuningIsVisible = !Transvers.TuningAlreadyThere(tuning);
			CurrentTuningName = Transvers.TuningToTuningName(tuning);
			return;
		}
		//end GammeMode

		else {
			if (UpOrDown == "Up")
			{
				// Only the first selected note found on the string is handled; every branch breaks
				// out of the loop.
				for (int i = Transvers.ConvertGuitStrAndFretToNumForTuneUpOrDown(num, 0); i <= Transvers.ConvertGuitStrAndFretToNumForTuneUpOrDown(num, 15); i++)
				{
					if ((SelectedNotes.Keys.Contains(i)))
					{
						// The sign comes from the entry tuning at i and travels with the note to
						// its new fret.
						int memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, i, tuning2, false);
						// Away from fret 0 the note moves to i-1. If i-1 is already selected, the
						// old note is just removed; otherwise DeselectNotesTooFar runs on i-1
						// before it is added. At fret 0 there is nowhere lower to go, so
						// ClickSurNoteDejaSelected handles the note instead.
						if (Transvers.ConvertNumToFret(i) != 0)
						{
							RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(i), true);
							SelectedNotes.Remove(i);
							if (SelectedNotes.ContainsKey(i - 1))
							{
								break;
							}
							//Delete upper twins :
							DeselectNotesTooFar(i - 1);
							SelectedNotes.Add(i - 1, memoSign);
							RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(i - 1), false);
							break;
						}
						ClickSurNoteDejaSelected(i, memoSign);
						break;
					}
				}
			}
			else
			{
				// Mirror for Down: scans from fret 15 downward, hides the selected note's path,
				// and moves the note to i+1 unless it sits at fret 15.
				for (int i = Transvers.ConvertGuitStrAndFretToNumForTuneUpOrDown(num, 15); i >= Transvers.ConvertGuitStrAndFretToNumForTuneUpOrDown(num, 0); i--)
				{
					if ((SelectedNotes.Keys.Contains(i)))
					{
						Path p = GetSelectedPath(i);
						int memoSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, i, tuning2, false);
						p.IsVisible = false;
						RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(i), true);
						if (Transvers.ConvertNumToFret(i) != 15)
						{
							RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(i - 1), false);
							SelectedNotes.Remove(i);
							if (SelectedNotes.ContainsKey(i + 1))
							{
								break;
							}
							DeselectNotesTooFar(i + 1);
							SelectedNotes.Add(i + 1, memoSign);
							RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(i + 1), false);
							break;
						}
                        ClickSurNoteDejaSelected(i, memoSign);
                        break;
					}
				}
			}
		}
		SelectedNotes = SelectedNotes;
		// Redraws the non-scale modes from SelectedNotes after the move.
		DisplayNotes();
		BtSaveTuningIsVisible = !Transvers.TuningAlreadyThere(tuning);
		CurrentTuningName = Transvers.TuningToTuningName(tuning);
	}

	//This one has to be private because of GestureRecognition;
	private void TuneUpCmd(string NumStr)
	{
		// Tuning changes are ignored while App.onVerifyQuizz is set.
		if (App.onVerifyQuizz) { return; }
		if (string.IsNullOrEmpty(NumStr)) { return; }
		TuneUpOrDownStr(NumStr, "Up");
	}
	private void TuneDownCmd(string NumStr)
	{
        if (App.onVerifyQuizz) { return; }
        if (string.IsNullOrEmpty(NumStr)) { return; }
		TuneUpOrDownStr(NumStr, "Down");
	}

	/// <summary>
	/// Tonic buttons are indexed 0 to 11, twelve in all.
	/// </summary>
	private void GetAllButtonsTonicVisible()
	{
		for (int k = 0; k < 12; k++)
		{
			RefreshBtTonicIsVisible(k, true);
		}
	}
	private void GetAllButtonsTonicUnVisible()
	{
		for (int k = 0; k < 12; k++)
		{
			RefreshBtTonicIsVisible(k, false);
		}
	}
	private void AllButtonsTonicTextInAqua()
	{
		for (int k = 0; k < 12; k++)
		{
			RefreshBtTonicTextColor(k , Colors.Aqua);
		}
	}
	/// <summary>
	/// Chord-colour buttons are indexed 0 to 24; this and the helpers below loop over all 25.
	/// </summary>
	private void GetAllButtonsChordColorUnVisible()
	{
		for (int k = 0; k < 25; k++)
		{
			RefreshBtChordColorIsVisible(k, false);
		}
	}
	private void GetAllButtonsChordColorVisible()
	{
		for (int k = 0; k < 25; k++)
		{
			RefreshBtChordColorIsVisible(k, true);
		}
	}
	private void AllButtonsChordColorTextInAqua()
	{
		for (int k = 0; k < 25; k++)
		{
			RefreshBtChordColorTextColor(k, Colors.Aqua);
		}
	}
	/// <summary>
	/// Backgrounds are set to Transparent, the value AllButtonsChordColorBackgroundAreInBlack
	/// checks for.
	/// </summary>
	private void AllButtonsChordColorBackgroundInBlack()
	{
		for (int k = 0; k < 25; k++)
		{
			RefreshBtChordColorBackgroundColor(k, Colors.Transparent);
		}
	}
	/// <summary>
	/// True only when all 25 backgrounds are Transparent; the first other colour returns false.
	/// </summary>
	private bool AllButtonsChordColorBackgroundAreInBlack()
	{
		for (int k = 0; k < 25; k++)
		{
			if (BtChordColorBackgroundColor(k) != Colors.Transparent)
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Only buttons whose text is Aqua turn DarkSlateGray; other text colours are left as they are.
	/// </summary>
	private void AllNotSelectedButtonsChordColorTextInDarkSlateGray()
	{
		for (int k = 0; k < 25; k++)
		{
			if (BtChordColorTextColor(k) == Colors.Aqua)
			{
				RefreshBtChordColorTextColor(k, Colors.DarkSlateGray);
			}
		}
	}
	/// <summary>
	/// Every button except those with Black text gets White text.
	/// </summary>
	private void AllNotSelectedButtonsChordColorTextInWhite()
	{
		for (int k = 0; k < 25; k++)
		{
			if (BtChordColorTextColor(k) != Colors.Black)
			{
				RefreshBtChordColorTextColor(k, Colors.White);
			}
		}
	}
	private void AllNotSelectedButtonsTonicTextInWhite()
	{
		for (int k = 0; k < 12; k++)
		{
			if (BtTonicTextColor(k) != Colors.Black)
			{
				RefreshBtTonicTextColor(k, Colors.White);
			}
		}
	}
	/// <summary>
	/// Clears every neck note of the current wanted signatures and refreshes the buttons while
	/// wantedChordSignature is empty. It then resets the set to 0, 4, 7, the semitone offsets of a
	/// major triad from the tonic. ToList passes a copy because ClearNotesAllAround removes items
	/// from wantedChordSignature while it loops over its argument.
	/// </summary>
	private void ReturnToBasicChordSignature()
	{
		ClearNotesAllAround(wantedChordSignature.ToList());
		RefreshButtonsChordColor();
		wantedChordSignature.Clear();
		wantedChordSignature.Add(0);
		wantedChordSignature.Add(4);
		wantedChordSignature.Add(7);
	}
	/// <summary>
	/// For each signature, collects every neck position whose note name matches the tonic's note at
	/// that offset, scanning numbers 0 to 95 (six strings of frets 0 to 15). For example, with
	/// tonic C and signature 7 every G is gathered. All matches are then undressed and deselected
	/// before the chord-colour labels refresh.
	/// </summary>
	private void ClearNotesAllAround(List<int> signaturesList)
	{
		List<int> remindNumList = new();
		Chord.Note note;
		foreach (int i in signaturesList) 
		{
			wantedChordSignature.Remove(i);
			note = Transvers.SignatureToNote(MainPage.Tonic, i);
			for (int j = 0; j <= 95; j++)
			{
				if (Transvers.ConvertNumNoteToNoteStr(j, tuning) == note.ToString())
				{
					remindNumList.Add(j);
				}
			}
		}
		foreach (var num in remindNumList)
		{
			UnDressOneNote(num);
			DeselectNote(num);

			RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(num), true);
		}
		RefreshTextChordColorOnGuitNotesFromSelected();
	}

	/// <summary>
	/// DeselectASelectedNotesOnStr stops at the first selected note, so this removes at most one
	/// note per string, the lowest one on each.
	/// </summary>
	private void DeselectAllSelectedNotes()
	{
		DeselectASelectedNotesOnStr(1);
		DeselectASelectedNotesOnStr(2);
		DeselectASelectedNotesOnStr(3);
		DeselectASelectedNotesOnStr(4);
		DeselectASelectedNotesOnStr(5);
		DeselectASelectedNotesOnStr(6);

		memoVisibleChord = null;
	}
	/// <summary>
	/// Removes position i from SelectedNotes and returns (i, its sign) even when i was not
	/// selected. The sign leaves selectedChordSignature, and in Id mode wantedChordSignature, only
	/// when no other selected note shares it: with two E's selected, removing one keeps E's sign.
	/// </summary>
	private KeyValuePair<int, int> DeselectNote(int i)
	{
		int signature = Transvers.ConvertNumNoteToSign(MainPage.Tonic, i, tuning, false);

		KeyValuePair<int, int> kp = new KeyValuePair<int, int>(i, signature);

		SelectedNotes.Remove(i);

		if (!SelectedNotes.ContainsValue(signature))
		{
			selectedChordSignature.Remove(signature);
			if (memoModeCreaOrIdOrGamme == "Id")
			{
				wantedChordSignature.Remove(signature);
			}
		}
		return kp;
	}
	/// <summary>
	/// Returns (-1, -1) when the string has no selected note.
	/// </summary>
	private KeyValuePair<int, int> DeselectASelectedNotesOnStr(int GuitString)
	{
		for (int fret = Transvers.ConvertGuitStrAndFretToNum(GuitString, 0); fret <= Transvers.ConvertGuitStrAndFretToNum(GuitString, 15); fret++)
		{
			if((SelectedNotes.Keys.Contains(fret)))
			{
				return DeselectNote(fret);
			}
		}
		return new KeyValuePair<int, int>(-1, -1);
	}

	/// <summary>
	/// Finds the first of buttons 0 to 15 with a White background. With none, every button returns
	/// to Aqua text on Transparent and nothing is disabled. Otherwise each button in
	/// App.usualChordcolorsList that is not listed in App.usualChordcolorPairsList for that index
	/// is disabled.
	/// </summary>
	public void DisableBtChordColorNotBasicInExpressSearch()
	{
		int indexWhite = -1;
		for (int i = 0; i <= 15; i++) 
		{
			if (BtChordColorBackgroundColor(i) == Colors.White)
			{ 
				indexWhite = i; break; 
			}
		}
		if (indexWhite == -1)
		{ 
			AllButtonsChordColorTextInAqua(); 
			AllButtonsChordColorBackgroundInBlack(); 
			return; 
		}
		// When button 1 is the white one, buttons 8 and 15 exclude each other: whichever is also
		// white disables the other, and 8 is checked first.
		if (indexWhite == 1)
		{ 
			if (BtChordColorBackgroundColor(8) == Colors.White) 
			{ 
				DisableChordColorBt(15); 
			}
			else if(BtChordColorBackgroundColor(15) == Colors.White)
			{ 
				DisableChordColorBt(8); 
			}
		}
		foreach (int i in  App.usualChordcolorsList)
		{
			if(i != indexWhite)
			{
				if (!App.usualChordcolorPairsList[indexWhite].Contains(i))
				{
					DisableChordColorBt(i);
				}
			}
		}
	}

	/// <summary>
	/// Sets the chord-colour button states from the signature sets. Both sets empty, or one
	/// signature in each, turns every button off. Otherwise the name comes from
	/// wantedChordSignature. An unnamed set instead fills DisplayInfoChordsName and
	/// selectedChordColorOnScreen from ChordNameAddingAllSignatures, preferring
	/// selectedChordSignature when it has entries, and turns the buttons off. Express search
	/// restricts the result afterwards.
	/// </summary>
	public void RefreshButtonsChordColor()
	{
		if (selectedChordSignature.Count == 0 && wantedChordSignature.Count == 0)
		{
			LightOffAllChordColorBt();
		}
		else if (selectedChordSignature.Count == 1 && wantedChordSignature.Count == 1)
		{
			LightOffAllChordColorBt();
		}
		else
		{
			string chordColor = Transvers.SignatureToChordsName(wantedChordSignature);
			if (chordColor == "")
			{
				string[] str2;
				if (selectedChordSignature.Count != 0) 
				{
					str2 = Transvers.ChordNameAddingAllSignatures(selectedChordSignature);
				}
				else
				{
					str2 = Transvers.ChordNameAddingAllSignatures(wantedChordSignature);
				}
				   
				DisplayInfoChordsName = str2[0];
				selectedChordColorOnScreen = str2[1];
				LightOffAllChordColorBt();
			}
			else
			{
				AllNotSelectedButtonsChordColorTextInDarkSlateGray();
				// "Basic" lights button 24 and disables 17, 21 and 23; all other buttons return to
				// Aqua on Transparent.
				if (chordColor == "Basic" || chordColor == "")
				{
					AllButtonsChordColorTextInAqua();
					AllButtonsChordColorBackgroundInBlack();
					if (chordColor == "Basic") { LightOnChordColorBt(24); }
					DisableChordColorBt(17); DisableChordColorBt(21); DisableChordColorBt(23);
				}
				else if (chordColor == "5" || chordColor == "Dim")
				{
					for (int k = 0; k <= 24; k++) { DisableChordColorBt(k); }
					int intChordColorBt = Transvers.ConvertChordColorElementToNumBt(chordColor);
					LightOnChordColorBt(intChordColorBt);
				}
				else
				{
					// Each button lights when its text is one of the space-separated words of the
					// full chord name. It stays enabled but unlit when
					// ShouldEnableButtonChordsColor allows it, and is disabled otherwise.
					int intChordColorBt;
					foreach (string str in App.staticBtChordsColorText)
					{
						intChordColorBt = Transvers.ConvertChordColorElementToNumBt(str);
		                if (Transvers.GetFullChordName_Maj_Dim(chordColor).Split(' ').Contains(str))
		                {
			                LightOnChordColorBt(intChordColorBt);
		                }
						else if (Transvers.ShouldEnableButtonChordsColor(str, chordColor)) 
		                {
			                LightOffOneChordColorBt(intChordColorBt);
		                }
		                else 
		                {						
			                DisableChordColorBt(intChordColorBt); 
		                }
		            }
		        }
	        }
		}
		
		if (App.ExpressOrNotExpressSearch == "ExpressSearch")
		{
			DisableBtChordColorNotBasicInExpressSearch();
		}
	}

	

	/// <summary>
	/// "#" and "b" are stripped before the colour lookup, so "F#" is coloured as "F" and "Bb" as
	/// "B". The signature set is the selected one in Id and ExpressSearch modes and the wanted one
	/// in every other mode.
	/// </summary>
	private async Task DisplayTonicAndChordColorText()
	{
		DisplayTonic = Transvers.ConvertNoteToDieseStrNote(MainPage.Tonic);
		DisplayChordColor = Transvers.TranslateNo9No11(selectedChordColorOnScreen.Replace("Basic",""));

		if (DisplayTonic != "")
		{
			DisplayChordNameBackGrndColor = Transvers.ConvertNoteToColor(Transvers.ConvertStrNoteToNote(DisplayTonic.Replace("#", "").Replace("b", "")));
		}
		else
		{
			DisplayChordNameBackGrndColor = Colors.Transparent;
		}

		SortedSet<int> sortedSet;
		if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch" )
		{
			sortedSet = new SortedSet<int>(selectedChordSignature);
		}
		else if (memoModeCreaOrIdOrGamme == "Crea")
		{
			sortedSet = new SortedSet<int>(wantedChordSignature);
		}
		else
		{
			sortedSet = new SortedSet<int>(wantedChordSignature);
		}
		var list = Transvers.ConvertAllInvIntToString(Transvers.GetAllInvInt(MainPage.Tonic, sortedSet));


		// byPassGetDisplayInv is cleared once used, so only the next call is skipped. Stamping
		// lastAskForDisplayInv first lets a cycle that is already running see the newer request
		// and stop.
		if (!byPassGetDisplayInv)
		{
			lastAskForDisplayInv = DateTime.Now;
		    await GetDisplayInv(list, DateTime.Now);
		}
		else
		{
			byPassGetDisplayInv = false;
		}
	}
	
	/// <summary>
	/// Shows nothing when App.OpenMainPageFromOnBoarding is non-empty or App.byPassGetDisplayToast
	/// is set. The express-mode toast stays up 7000 ms (2000 + 5000), and the returned task
	/// completes after it hides.
	/// </summary>
	public async Task GetDisplayToastExpressMode()
	{
		if (App.OpenMainPageFromOnBoarding != "" || App.byPassGetDisplayToast) { return; }
		ToastMainPageIsVisible = false;

		await Task.Run(async () =>
		{
			if (App.userPrefStopToastExpressMode != "Stop")
			{
				ToastExpressModeIsVisible = true;
				await Task.Delay(2000 + 5000);
				ToastExpressModeIsVisible = false;
			}
		});
	}

	/// <summary>
	/// Hides the other three toasts, then shows this one for duration milliseconds, with visibility
	/// changes posted to the main thread. The text uses the intervals message only for
	/// "IntervalsMode"; any other value gives the notes message.
	/// </summary>
	public async Task GetDisplayToastNImode(int duration,string notesOrIntervalsMode)
	{
		//Set Text :
		NotesOrIntervalsModeToastText = notesOrIntervalsMode == "IntervalsMode" ? LangResource.IntervalsModeToast : LangResource.NotesModeToast;

		ToastExpressModeIsVisible = false;// ToastNImode before is easier
		ToastMainPageIsVisible = false;
		ToastNumberOfChordNamesIsVisible = false;
		if (App.userPrefStopToastNImode != "Stop")
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
				ToastNImodeIsVisible = true;
			});
			await Task.Delay(duration);
			MainThread.BeginInvokeOnMainThread(() =>
			{
				ToastNImodeIsVisible = false;
			});
		}
	}

	/// <summary>
	/// Same early exits as GetDisplayToastExpressMode. The toast is shown for duration milliseconds
	/// unless the user preference is "Stop".
	/// </summary>
	public async Task GetDisplayToastMainPage(int duration)  //mainPage
	{
		if (App.OpenMainPageFromOnBoarding != "" || App.byPassGetDisplayToast) { return; }
		ToastExpressModeIsVisible = false;
		if (App.userPrefStopToastMainPage != "Stop")
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
				ToastMainPageIsVisible = true;
			});
			await Task.Delay(duration);
			MainThread.BeginInvokeOnMainThread(() =>
			{
				ToastMainPageIsVisible = false;
			});
		}
	}

	/// <summary>
	/// Starts the chord-count toast (5 seconds, not awaited), then shows one list entry per second,
	/// only when lastAskForDisplayInv is earlier than date. The count shown is the list size plus
	/// one, so three alternative names display as 4. Two entries take about three seconds: one
	/// second before each, plus one for the last.
	/// </summary>
	private async Task GetDisplayInv(List<KeyValuePair<string, string[]>> list, DateTime date) //start the waiting loop
	{
		try
		{
			_ = Task.Run(async () =>
			{
				if (App.userPrefStopNumberOfChordNames != "Stop")
				{
					ToastNumberOfChordNamesIsVisible = true;
					await Task.Delay(5000);
					ToastNumberOfChordNamesIsVisible = false;
				}
			});
		    if (lastAskForDisplayInv < date)
			{
				//Controls the displayed number (dynamic if the wheel has been re-rotated several times).
				NumberOfChordNames = (list.Count + 1).ToString();

				bool interrupted = false;
				foreach (KeyValuePair<string, string[]> kp in list)
				{
					// Dims the background and waits a second before each entry, so the previous
					// entry, or the main name before the first, stays readable.
					DisplayChordTextBckGrdOpacity = 0.7;
					await Task.Delay(1000);

					DisplayChordTextOpacity = 0;
					DisplayInvChordTextIsVisible = true;

					//Controls that the waiting while loop is not exceed
					if (lastAskForDisplayInv > date) { interrupted = true; break; }

					DisplayInvTonic = kp.Key;
					DisplayInvInfoChordsName = kp.Value[0];
					DisplayInvChordColor = Transvers.TranslateNo9No11(kp.Value[1].Replace("Basic", ""));
					if (DisplayInvTonic != "")
					{
						DisplayChordNameBackGrndColor = Transvers.ConvertNoteToColor(Transvers.ConvertStrNoteToNote(DisplayInvTonic.Replace("#", "").Replace("b", "")));
					}
					else
					{
						DisplayChordNameBackGrndColor = Colors.Transparent;
					}
				}
				// Only an uninterrupted cycle holds the last entry for an extra second; both paths
				// then restore the main chord display.
				if (!interrupted)
				{
					await Task.Delay(1000);
				}

                DisplayChordTextBckGrdOpacity = 1;
				DisplayChordTextOpacity = 1;
				DisplayInvChordTextIsVisible = false;
				if (DisplayTonic != "")
				{
					DisplayChordNameBackGrndColor = Transvers.ConvertNoteToColor(Transvers.ConvertStrNoteToNote(DisplayTonic.Replace("#", "").Replace("b", "")));
				}
				else
				{
					DisplayChordNameBackGrndColor = Colors.Transparent;
				}
			}
		}
		catch (TaskCanceledException)
		{
			// Cancellation is rethrown unchanged to the awaiting caller.
			throw;
		} 
	}

	/// <summary>
	/// Zero or one selected signature clears the display. Otherwise a name from
	/// SignatureToChordsName is shown directly. Failing that, ChordNameAddingAllSignatures supplies
	/// both the info text and the colour, and the display clears only when that colour is also
	/// empty. DisplayTonicAndChordColorText is started without awaiting.
	/// </summary>
	public void RefreshDisplayChord()
	{
		if (selectedChordSignature.Count == 0 || selectedChordSignature.Count == 1)  //void screen
		{
			ClearDisplayAllAboutTheChord();
			return;
		}
		selectedChordColorOnScreen = Transvers.SignatureToChordsName(selectedChordSignature);
		if (selectedChordColorOnScreen != "")
		{
			DisplayInfoChordsName = "";
			_ = DisplayTonicAndChordColorText();
			return;
		}
		string[] str;
		if (selectedChordSignature.Count != 0)
		{
			str = Transvers.ChordNameAddingAllSignatures(selectedChordSignature);
		}
		else
		{
			str = Transvers.ChordNameAddingAllSignatures(wantedChordSignature);
		}
		DisplayInfoChordsName = str[0];
		selectedChordColorOnScreen = str[1];
		if (selectedChordColorOnScreen != "")
		{
			_ = DisplayTonicAndChordColorText();
			return;
		}
		ClearDisplayAllAboutTheChord();
	}

	
	/// <summary>
	/// A null preset does nothing. The preset's string values go into a new Tuning object, so later
	/// per-string changes alter tuning and not the preset object. Gamme mode redraws the current
	/// scale when one is set; other modes refresh unless Transvers.OpenFromChordsPage is set.
	/// </summary>
	public async Task TuningPresetSelectedForGuitarNeck(Tuning t)
	{
		if (t != null)
		{
			tuning = new Tuning(t.Corde01, t.Corde02, t.Corde03, t.Corde04, t.Corde05, t.Corde06);
			DressTuningView();
			BtSaveTuningIsVisible = !Transvers.TuningAlreadyThere(t);
			CurrentTuningName = Transvers.TuningToTuningName(t);

			if (memoModeCreaOrIdOrGamme == "Gamme")
			{
				if(CurrentGammeMode == null) { return; }
				await ShowGammeFromGammeModeAsyncCmd(CurrentGammeMode);
			}
			else if (!Transvers.OpenFromChordsPage) { await RefreshButtonAsyncCmd(); }
		}
	}

	/// <summary>
	/// Relabels selected neck notes with chord-colour names, and does nothing when the wanted
	/// colour is "5". The Maj, half-diminished and diminished names use fixed label and signature
	/// pairs; for example, Maj9 pairs "j9" with signature 2. Other names relabel from
	/// DisplayChordColor's words when it differs from the buttons' colour, and otherwise from every
	/// App.AllChordColors entry found among the wanted colour's words.
	/// </summary>
	private void RefreshTextChordColorOnGuitNotesFromSelected()
	{
		if (wantedChordColorOnButtons != "5" )
		{
			string[] wccbArray = wantedChordColorOnButtons.Split(" ");
			if (DisplayChordColor == "Maj9")
			{
				ReplaceOnlySelectedGuitNotesTextChordColor("j9", 2);
			}
			else if (DisplayChordColor == "Maj11")
			{
				ReplaceOnlySelectedGuitNotesTextChordColor("j11",5);
			}
			else if (DisplayChordColor == "Maj13")
			{
				ReplaceOnlySelectedGuitNotesTextChordColor("j13",9);
			}
			else if (DisplayChordColor == "1/2Dim7")
			{
				ReplaceOnlySelectedGuitNotesTextChordColor("m",3);
				ReplaceOnlySelectedGuitNotesTextChordColor("dim",6);
				// The "j7" signature depends on the mode: 10 in Crea, 109 in Id and ExpressSearch,
				// and none in any other mode.
				if (memoModeCreaOrIdOrGamme == "Crea")
				{
					ReplaceOnlySelectedGuitNotesTextChordColor("j7",10);
				}
				else if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
				{
					ReplaceOnlySelectedGuitNotesTextChordColor("j7",109);
				}
			}
			else if (DisplayChordColor == "1/2Dim9")
			{
				ReplaceOnlySelectedGuitNotesTextChordColor("m",3);
				ReplaceOnlySelectedGuitNotesTextChordColor("dim",6);
				ReplaceOnlySelectedGuitNotesTextChordColor("j9",2);
				if (memoModeCreaOrIdOrGamme == "Crea")
				{
					ReplaceOnlySelectedGuitNotesTextChordColor("j7", 10);
				}
				else if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
				{
				    ReplaceOnlySelectedGuitNotesTextChordColor("j7", 109);
				}
	        }	
			else if (DisplayChordColor == "Dim7")
			{
				ReplaceOnlySelectedGuitNotesTextChordColor("m",3);
				ReplaceOnlySelectedGuitNotesTextChordColor("dim",6);
				ReplaceOnlySelectedGuitNotesTextChordColor("dim7",9);
			}
			else if (DisplayChordColor == "Dim9")
			{
				ReplaceOnlySelectedGuitNotesTextChordColor("m",3);
				ReplaceOnlySelectedGuitNotesTextChordColor("dim",6);
				ReplaceOnlySelectedGuitNotesTextChordColor("dim7",9);
				ReplaceOnlySelectedGuitNotesTextChordColor("j9",2);
			}
			else if (DisplayChordColor == "Dim")
			{
				ReplaceOnlySelectedGuitNotesTextChordColor("m",3);
				ReplaceOnlySelectedGuitNotesTextChordColor("dim",6);
			}
			else
			{
				string str;
				if (wantedChordColorOnButtons != DisplayChordColor)
				{
					if (DisplayChordColor != "")
					{
						int signature;
						foreach (string s in DisplayChordColor.Split(" "))
						{
							signature = Transvers.ConvertChordColorElementToSignature(s);
			                ReplaceOnlySelectedGuitNotesTextChordColor(s, signature);
						}
					}
					else if(wantedChordColorOnButtons != "1/2Dim7")
			        {
						for (int i = 0; i <= 24; i++)
		                {
			                str = App.AllChordColors[i];
							if (wccbArray.Contains(str))
							{
								int j = Transvers.ConvertNumChordColorBtToSignature(i);
		                        ReplaceOnlySelectedGuitNotesTextChordColor(str, j);
							}
						}
					}
				}
				else
				{
					for (int i = 0; i <= 24; i++)
			        {
						str = App.AllChordColors[i];
						if(wccbArray.Contains(str))
						{ 
							int j = Transvers.ConvertNumChordColorBtToSignature(i);
				            ReplaceOnlySelectedGuitNotesTextChordColor(str, j);
				        }
				    }
	        	}
			}
		}
        // The bypass flag is cleared once used, so it skips ShowAllGuitNotes for one call only.
        if (!App.byPassShowAllGuitNotesAndTextChordColor)
        {
			ShowAllGuitNotes();
        }
        else { App.byPassShowAllGuitNotesAndTextChordColor = false; }
    }

	/// <summary>
	/// Sets the Source of the first Image among gridNote[num]'s children to tChordColor, which MAUI
	/// converts from a string to a file image source; a cell with no Image is left unchanged.
	/// </summary>
	private void ReplaceOneTextChordColor(int num, string tChordColor)
	{
		foreach (var buttonView in gridNote[num].Children.Where(child => child is Image))
		{
			((Image)buttonView).Source = tChordColor;
			break;
		}
	}


}
