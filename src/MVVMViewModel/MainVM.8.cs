/*
 * Drives the guitar-neck chord view: it keeps three pieces of shared state in step (SelectedNotes,
 * which maps note numbers to signatures, plus the wanted and selected signature lists) and redraws
 * the neck, the chord-colour buttons, the tonic buttons and the chord name display from them.
 * Signatures are semitone offsets from MainPage.Tonic. Changes usually go through
 * DisplayChordNotesAsync or DisplayNotes, which rebuild the note maps and then call
 * RefreshButtonsChordColor and the note-dressing methods. Behaviour branches on the mode string
 * memoModeCreaOrIdOrGamme ("Crea", "Id", "Gamme") and on App-wide flags for quiz checking,
 * handedness and express search.
 */
using System.Data;
using CommunityToolkit.Mvvm.Input;
using Plugin.Maui.Audio;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;

namespace DorveMex.MVVMViewModel;

public partial class MainVM : BaseVM
{
    /// <summary>
    /// Recolours the text of all 25 chord-colour buttons to white, except those whose text is
    /// currently black, which this class treats as the lit ones.
    /// </summary>
    void AllNotSelectedButtonsChordColorTextInWhite()
    {
        for (int i = 0; i < 25; i++)
        {
            if (BtChordColorTextColor(i) != Colors.Black)
            { RefreshBtChordColorTextColor(i, Colors.White); }
        }
    }

    /// <summary>
    /// Same rule for the 12 tonic buttons: LightOnOneTonicBt sets a lit button's text to black, so
    /// those are left alone.
    /// </summary>
    void AllNotSelectedButtonsTonicTextInWhite()
    {
        for (int i = 0; i < 12; i++)
        {
            if (BtTonicTextColor(i) != Colors.Black)
            { RefreshBtTonicTextColor(i, Colors.White); }
        }
    }

    /// <summary>
    /// Clears every neck note belonging to the current wanted signatures, then resets the wanted
    /// signature to 0, 4, 7.
    /// </summary>
    void ReturnToBasicChordSignature()
    {
        // A copy is passed because ClearNotesAllAround removes items from wantedChordSignature
        // while it loops; looping over the live list would throw InvalidOperationException.
        ClearNotesAllAround(wantedChordSignature.ToList());
        // Runs while wantedChordSignature is still empty, so the buttons are refreshed for the
        // cleared state before the basic triad is put back.
        RefreshButtonsChordColor();
        wantedChordSignature.Clear();
        wantedChordSignature.Add(0);
        wantedChordSignature.Add(4);
        wantedChordSignature.Add(7);
        wantedChordSignature.Sort();
    }

    /// <summary>
    /// For each signature, removes it from the wanted list and collects every note number 0 to 95
    /// whose note string matches that signature's note. Each collected note is then undressed,
    /// deselected and its string unblocked. The chord-colour text on the remaining notes is redrawn
    /// at the end.
    /// </summary>
    void ClearNotesAllAround(List<int> signaturesList)
    {
        List<int> targetNumNotesList = new();
        Chord.Note tonicSigned;
        foreach (int sign in signaturesList)
        {
            wantedChordSignature.Remove(sign);
            tonicSigned = SignatureToNote(MainPage.Tonic, sign);
            for (int num = 0; num < 96; num++)
            {
                if (Transvers.ConvertNumNoteToNoteStr(num, tuning) == tonicSigned.ToString())
                { targetNumNotesList.Add(num); }
            }
        }
        foreach (int num in targetNumNotesList)
        {
            // DeselectNote also updates selectedChordSignature, so deselecting here keeps the
            // signature lists consistent with SelectedNotes.
            UnDressOneNote(num); DeselectNote(num);
            RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(num), true);
        }
        RefreshTextChordColorOnGuitNotesFromSelected();
    }

    /// <summary>
    /// Each call below deselects at most one note per string (the first found), so this clears one
    /// note on each of the six strings.
    /// </summary>
    async Task DeselectAllSelectedNotes()
    {
        await DeselectASelectedNotesOnStr(1);
        await DeselectASelectedNotesOnStr(2);
        await DeselectASelectedNotesOnStr(3);
        await DeselectASelectedNotesOnStr(4);
        await DeselectASelectedNotesOnStr(5);
        await DeselectASelectedNotesOnStr(6);
        // Clears the remembered visible chord so later code does not treat the old chord as still
        // shown.
        memoVisibleChord = null;
    }

    /// <summary>
    /// Removes note i from SelectedNotes and returns (note number, signature). The signature is
    /// dropped from selectedChordSignature only if no other selected note still has it. For
    /// example, two selected notes with signature 7: removing one keeps 7 in the list.
    /// </summary>
    KeyValuePair<int, int> DeselectNote(int i)
    {
        int chordSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, i, tuning);
        KeyValuePair<int, int> DeselectedNote = new(i, chordSign);
        SelectedNotes.Remove(i);
        if (!SelectedNotes.ContainsValue(chordSign))
        {
            selectedChordSignature.Remove(chordSign);
            // In identification mode the wanted signature follows the selection, so it is dropped
            // there too.
            if (memoModeCreaOrIdOrGamme == "Id")
            { wantedChordSignature.Remove(chordSign); }
        }
        return DeselectedNote;
    }

    /// <summary>
    /// Scans frets 0 to 15 of the given string in order and deselects the first selected note
    /// found. Returns (-1, -1) when the string has none.
    /// </summary>
    async Task<KeyValuePair<int, int>> DeselectASelectedNotesOnStr(int GuitString)
    {
        for (int i = Transvers.ConvertGuitStrAndFretToNum(GuitString, 0); i <= Transvers.ConvertGuitStrAndFretToNum(GuitString, 15); i++)
        {
            if (SelectedNotes.Keys.Contains(i))
            { return DeselectNote(i); }
        }
        return new KeyValuePair<int, int>(-1, -1);
    }

    /// <summary>
    /// In express search mode, lets only the basic button and its allowed partners stay enabled.
    /// The basic button is the first of buttons 0 to 15 with a white background. If none is lit,
    /// every button is reset to aqua text on black.
    /// </summary>
    public void DisableBtChordColorNotBasicInExpressSearch()
    {
        int posOfBasic = -1;
        for (int i = 0; i <= 15; i++)
        {
            if (BtChordColorBackgroundColor(i) == Colors.White)
            {
                posOfBasic = i;
                break;
            }
        }
        if (posOfBasic == -1)
        { AllButtonsChordColorTextInAqua(); AllButtonsChordColorBackgroundInBlack(); return; }
        else if (posOfBasic == 1)
        {
            if (BtChordColorBackgroundColor(8) == Colors.White)
            { DisableChordColorBt(15); }
            else if (BtChordColorBackgroundColor(15) == Colors.White)
            { DisableChordColorBt(8); }
        }
        // Any usual button that is neither the basic one nor in the partner list
        // App.usualChordcolorPairsList[posOfBasic] gets disabled.
        foreach (int bt in App.usualChordcolorsList)
        {
            if (bt != posOfBasic && !App.usualChordcolorPairsList[posOfBasic].Contains(bt))
            { DisableChordColorBt(bt); }
        }
    }

    /// <summary>
    /// Sets each chord-colour button to lit, enabled-off or disabled, based on the chord named by
    /// wantedChordSignature. With no signatures, or a single one in both lists, every button is
    /// turned off.
    /// </summary>
    public void RefreshButtonsChordColor()
    {
        if (selectedChordSignature.Count == 0 && wantedChordSignature.Count == 0)
        { LightOffAllChordColorBt(); }
        else if (selectedChordSignature.Count == 1 && wantedChordSignature.Count == 1)
        { LightOffAllChordColorBt(); }
        else
        {
            string test = Transvers.SignatureToChordsName(wantedChordSignature);
            // An empty name means the signature set is not a known chord. A descriptive name is
            // then built from the selected signatures, or from the wanted ones if none are
            // selected. ext[0] is the info text and ext[1] the chord colour. All buttons are
            // turned off.
            if (test == "")
            {
                string[] ext;
                if (selectedChordSignature.Count != 0) { ext = Transvers.ChordNameAddingAllSignatures(selectedChordSignature); }
                else { ext = Transvers.ChordNameAddingAllSignatures(wantedChordSignature); }
                DisplayInfoChordsName = ext[0];
                selectedChordColorOnScreen = ext[1];
                LightOffAllChordColorBt();
            }
            else
            {
                AllNotSelectedButtonsChordColorTextInDarkSlateGray();
                if (test == "Basic" || test == "")
                {
                    AllButtonsChordColorTextInAqua();
                    AllButtonsChordColorBackgroundInBlack();
                    // Button 24 stands for the basic chord; buttons 17, 21 and 23 are disabled
                    // alongside it.
                    if (test == "Basic")
                    { LightOnChordColorBt(24); }
                    DisableChordColorBt(17); DisableChordColorBt(21); DisableChordColorBt(23);
                }
                else if (test == "5" || test == "Dim")
                {
                    for (int i = 0; i <= 24; i++) { DisableChordColorBt(i); }
                    int numBt = Transvers.ConvertChordColorElementToNumBt(test);
                    LightOnChordColorBt(numBt);
                }
                else
                {
                    // Each static button label is lit if it appears among the space-separated
                    // words of the full chord name. Otherwise it stays enabled but off when
                    // ShouldEnableButtonChordsColor allows it, and is disabled if not.
                    foreach (string chordColorTested in App.staticBtChordsColorText)
                    {
                        int numBtTested = Transvers.ConvertChordColorElementToNumBt(chordColorTested);
                        if (Transvers.GetFullChordName_Maj_Dim(test).Split(' ').Contains(chordColorTested))
                        { LightOnChordColorBt(numBtTested); }
                        else if (Transvers.ShouldEnableButtonChordsColor(chordColorTested, test))
                        { LightOffOneChordColorBt(numBtTested); }
                        else
                        { DisableChordColorBt(numBtTested); }
                    }
                }
            }
        }
        // Runs last so that express search restrictions override the states set above.
        if (App.ExpressOrNotExpressSearch == "ExpressSearch")
        { DisableBtChordColorNotBasicInExpressSearch(); }
    }

    /// <summary>
    /// Writes the tonic, chord colour and background colour, then plays the chord's inversions
    /// through GetDisplayInv. "Basic" is stripped from the colour text, and the background colour
    /// comes from the tonic with its # or b removed.
    /// </summary>
    async Task DisplayTonicAndChordColorText()
    {
        DisplayTonic = Transvers.ConvertNoteToDieseStrNote(MainPage.Tonic);
        DisplayChordColor = Transvers.TranslateNo9No11(selectedChordColorOnScreen.Replace("Basic", ""));
        if (DisplayTonic != "")
        { DisplayBackGrndColor = Transvers.ConvertNoteToColor(Transvers.ConvertStrNoteToNote(DisplayTonic.Replace("#", "").Replace("b", ""))); }
        else
        { DisplayBackGrndColor = Colors.Transparent; }

        List<int> lNum;
        // Identification mode describes what the user selected. Creation and any other mode
        // describe the wanted chord.
        if (memoModeCreaOrIdOrGamme == "Id")
        { lNum = new(selectedChordSignature); }
        else if (memoModeCreaOrIdOrGamme == "Crea")
        { lNum = new(wantedChordSignature); }
        else
        { lNum = new(wantedChordSignature); }
        var temp = Transvers.ConvertAllInvIntToString(Transvers.GetAllInvInt(MainPage.Tonic, lNum));
        // byPassGetDisplayInv skips the inversion display once and then resets itself, so the next
        // call plays it again.
        if (!byPassGetDisplayInv)
        {
            lastAskForDisplayInv = DateTime.Now;
            await GetDisplayInv(temp, DateTime.Now);
        }
        else { byPassGetDisplayInv = false; }
    }

    /// <summary>
    /// Steps through the inversion list, showing each one for one second, then restores the main
    /// display. date tags this request: if a later call moves lastAskForDisplayInv past date, the
    /// loop stops at its next check.
    /// </summary>
    async Task GetDisplayInv(List<KeyValuePair<string, string[]>> list, DateTime date)
    {
        try
        {
            // Runs unawaited: unless the user preference is "Stop", the count of chord names is
            // shown for five seconds alongside the sequence.
            Task.Run(async () =>
            {
                if (App.userPrefStopNumberOfChordNames != "Stop")
                {
                    NumberOfChordNamesIsVisible = true;
                    await Task.Delay(5000);
                    NumberOfChordNamesIsVisible = false;
                }
            });
            if (lastAskForDisplayInv < date)
            {
                // The count is list.Count + 1: the list holds only the inversions, and the chord
                // itself adds one. For example, two inversions show "3".
                NumberOfChordNames = (list.Count + 1).ToString();
                bool interrupted = false;
                foreach (KeyValuePair<string, string[]> kvp in list)
                {
                    DisplayChordTextBckGrdOpacity = 0.7;
                    await Task.Delay(1000);
                    DisplayChordTextOpacity = 0;
                    DisplayInvChordTextIsVisible = true;
                    // Checked after each one-second delay, so a newer request replaces this
                    // sequence within about one second.
                    if (lastAskForDisplayInv > date)
                    { interrupted = true; break; }
                    DisplayInvTonic = kvp.Key;
                    DisplayInvInfoChordsName = kvp.Value[0];
                    DisplayInvChordColor = Transvers.TranslateNo9No11(kvp.Value[1].Replace("Basic", ""));
                    if (DisplayInvTonic != "")
                    { DisplayBackGrndColor = Transvers.ConvertNoteToColor(Transvers.ConvertStrNoteToNote(DisplayInvTonic.Replace("#", "").Replace("b", ""))); }
                    else
                    { DisplayBackGrndColor = Colors.Transparent; }
                }
                // After the last inversion there is one more second of display before restoring.
                // On interruption the main display is restored at once.
                if (!interrupted)
                { await Task.Delay(1000); }
                DisplayChordTextBckGrdOpacity = 1;
                DisplayChordTextOpacity = 1;
                DisplayInvChordTextIsVisible = false;
                if (DisplayTonic != "")
                { DisplayBackGrndColor = Transvers.ConvertNoteToColor(Transvers.ConvertStrNoteToNote(DisplayTonic.Replace("#", "").Replace("b", ""))); }
                else
                { DisplayBackGrndColor = Colors.Transparent; }
            }
        }
        catch (TaskCanceledException) { throw; }
    }

    /// <summary>
    /// Names the chord made by the selected signatures and updates the display. Fewer than two
    /// signatures clears it.
    /// </summary>
    public void RefreshDisplayChord()
    {
        if (selectedChordSignature.Count == 0 || selectedChordSignature.Count == 1)
        { ClearDisplayAllAboutTheChord(); return; }
        // Sorted first, so the name lookup always receives the signatures in ascending order.
        selectedChordSignature.Sort();
        selectedChordColorOnScreen = Transvers.SignatureToChordsName(selectedChordSignature);
        if (selectedChordColorOnScreen != "")
        {
            DisplayInfoChordsName = "";
            // Not awaited, so the inversion sequence can keep running after this method returns.
            DisplayTonicAndChordColorText();
        }
        else
        {
            string[] ext;
            if (selectedChordSignature.Count != 0) { ext = Transvers.ChordNameAddingAllSignatures(selectedChordSignature); }
            else { ext = Transvers.ChordNameAddingAllSignatures(wantedChordSignature); }
            DisplayInfoChordsName = ext[0];
            selectedChordColorOnScreen = ext[1];
            // If even the descriptive name gives no chord colour, the display is cleared rather
            // than left showing the previous chord.
            if (selectedChordColorOnScreen != "")
            { DisplayTonicAndChordColorText(); }
            else
            { ClearDisplayAllAboutTheChord(); }
        }
    }

    /// <summary>
    /// Applies a tuning preset: copies its six strings into a new Tuning, so later edits to tuning
    /// leave the preset object t unchanged. Then redraws the tuning view and the neck for the
    /// current mode.
    /// </summary>
    public async Task TuningPresetSelectedForGuitarNeck(Tuning t)
    {
        if (t == null) { return; }
        tuning = new Tuning(t.Corde01, t.Corde02, t.Corde03, t.Corde04, t.Corde05, t.Corde06);
        DressTuningView();
        // The save button is shown only when this tuning is not stored already.
        BtSaveTuningIsVisible = !Transvers.TuningAlreadyThere(t);
        CurrentTuningName = Transvers.TuningToTuningName(t);
        if (memoModeCreaOrIdOrGamme == "Gamme")
        {
            // In scale mode with no scale chosen, nothing more is redrawn.
            if(CurrentGammeMode == null) return;
            await ShowGammeFromGammeModeAsyncCmd(CurrentGammeMode);
        }
        else { await RefreshButtonAsyncCmd(); }
    }

    /// <summary>
    /// Sets the interval label image on each selected note, then redraws all notes. Some chord
    /// colours get fixed label-to-signature pairs: j9 is 2, j11 is 5, j13 is 9, m is 3, dim is 6
    /// and dim7 is 9.
    /// </summary>
    void RefreshTextChordColorOnGuitNotesFromSelected()
    {
        // "5" needs no relabelling, so the notes are redrawn right away.
        if (wantedChordColorOnButtons == "5") { ShowAllGuitNotesAndTextChordColor(); return; }
        string[] texts = wantedChordColorOnButtons.Split(' ');
        int sign;

        if (DisplayChordColor == "Maj9") { ReplaceSelectedGuitNotesTextChordColor("j9", 2); }
        else if (DisplayChordColor == "Maj11") { ReplaceSelectedGuitNotesTextChordColor("j11", 5); }
        else if (DisplayChordColor == "Maj13") { ReplaceSelectedGuitNotesTextChordColor("j13", 9); }
        else if (DisplayChordColor == "1/2Dim7")
        {
            ReplaceSelectedGuitNotesTextChordColor("m", 3);
            ReplaceSelectedGuitNotesTextChordColor("dim", 6);
            // j7 is applied with signature 10 in creation mode and with 109 in identification
            // mode.
            if (memoModeCreaOrIdOrGamme == "Crea") { ReplaceSelectedGuitNotesTextChordColor("j7", 10); }
            else if (memoModeCreaOrIdOrGamme == "Id") { ReplaceSelectedGuitNotesTextChordColor("j7", 109); }
        }
        else if (DisplayChordColor == "1/2Dim9")
        {
            ReplaceSelectedGuitNotesTextChordColor("m", 3);
            ReplaceSelectedGuitNotesTextChordColor("dim", 6);
            ReplaceSelectedGuitNotesTextChordColor("j9", 2);
            if (memoModeCreaOrIdOrGamme == "Crea") { ReplaceSelectedGuitNotesTextChordColor("j7", 10); }
            else if (memoModeCreaOrIdOrGamme == "Id") { ReplaceSelectedGuitNotesTextChordColor("j7", 109); }
        }
        else if (DisplayChordColor == "Dim7")
        {
            ReplaceSelectedGuitNotesTextChordColor("m", 3);
            ReplaceSelectedGuitNotesTextChordColor("dim", 6);
            ReplaceSelectedGuitNotesTextChordColor("dim7", 9);
        }
        else if (DisplayChordColor == "Dim9")
        {
            ReplaceSelectedGuitNotesTextChordColor("m", 3);
            ReplaceSelectedGuitNotesTextChordColor("dim", 6);
            ReplaceSelectedGuitNotesTextChordColor("dim7", 9);
            ReplaceSelectedGuitNotesTextChordColor("j9", 2);
        }
        else if (DisplayChordColor == "Dim")
        {
            ReplaceSelectedGuitNotesTextChordColor("m", 3);
            ReplaceSelectedGuitNotesTextChordColor("dim", 6);
        }
        else
        {
            // When the displayed colour differs from the wanted one, a non-empty displayed colour
            // wins: each of its space-separated elements is mapped to its signature. Otherwise the
            // wanted colour's words are matched against the 25 button labels.
            if (wantedChordColorOnButtons != DisplayChordColor)
            {
                if (DisplayChordColor != "")
                {
                    var Tab = DisplayChordColor.Split(' ');
                    foreach (string s in Tab)
                    {
                        sign = Transvers.ConvertChordColorElementToSignature(s);
                        ReplaceSelectedGuitNotesTextChordColor(s, sign);
                    }
                }
                else if (wantedChordColorOnButtons != "1/2Dim7")
                {
                    for (int bt = 0; bt <= 24; bt++)
                    {
                        string blah = (string)App.AllChordColors[bt];
                        if (texts.Contains(blah))
                        {
                            sign = Transvers.ConvertNumChordColorBtToSignature(bt);
                            ReplaceSelectedGuitNotesTextChordColor(blah, sign);
                        }
                    }
                }
            }
            else
            {
                // Same button-label loop as above, used when the displayed and wanted colours
                // agree.
                for (int bt = 0; bt <= 24; bt++)
                {
                    string blah = (string)App.AllChordColors[bt];
                    if (texts.Contains(blah))
                    {
                        sign = Transvers.ConvertNumChordColorBtToSignature(bt);
                        ReplaceSelectedGuitNotesTextChordColor(blah, sign);
                    }
                }
            }
        }
        ShowAllGuitNotesAndTextChordColor();
    }

    /// <summary>
    /// Sets the label image "&lt;name lowercased&gt;.png" on every neck note at or above the capo
    /// fret whose signature relative to the tonic equals sign.
    /// </summary>
    void ReplaceAllGuitNotesTextChordColor(string newName, int sign)
    {
        string chord;
        for (int num = 0; num <= 95; num++)
        {
            if (Transvers.ConvertNumToFret(num) >= capo && Transvers.ConvertNumNoteToSign(MainPage.Tonic, num, tuning) == sign)
            {
                chord = newName.ToLower() + ".png";
                ReplaceOneTextChordColor(num, chord);
            }
        }
    }

    /// <summary>
    /// Changes only the first Image child of the note's grid cell; other children are left alone.
    /// </summary>
    void ReplaceOneTextChordColor(int num, string tChordColor)
    {
        foreach (IView child in ((Layout)App.gridNote[num]).Children.Where(child => child is Image))
        {
            ((Image)child).Source = tChordColor;
            break;
        }
    }

    /// <summary>
    /// Labels only selected notes whose stored signature equals sign. The name first goes through
    /// ConvertDieseTodAndAddj, then is lowercased and given ".png".
    /// </summary>
    void ReplaceSelectedGuitNotesTextChordColor(string newName, int sign)
    {
        foreach (int num in SelectedNotes.Keys)
        {
            if (SelectedNotes[num] == sign)
            {
                string chord = Transvers.ConvertDieseTodAndAddj(newName).ToLower() + ".png";
                ReplaceOneTextChordColor(num, chord);
            }
        }
    }

    /// <summary>
    /// Switches selected note numbers between right- and left-handed layouts. Each note's selection
    /// path is hidden and its number mirrored into a temporary list.
    /// </summary>
    public void RH_to_LH_RefreshNotes()
    {
        SortedList<int, int> temp = new SortedList<int, int>();
        foreach (var pair in SelectedNotes)
        {
            var path = GetSelectedPath(pair.Key);
            if (path != null)
            { path.IsVisible = false; }
            // SortedList.Add throws if two notes mirror to the same number.
            temp.Add(Transvers.ConvertNumNoteLHtoRHorRHtoLH(pair.Key), pair.Value);
        }
        // Rebuilt from the copy, because SelectedNotes cannot be changed while it is being
        // enumerated.
        SelectedNotes.Clear();
        foreach (var pair in temp)
        { SelectedNotes.Add(pair.Key, pair.Value); }
    }

    /// <summary>
    /// Unblocks all six strings (1 to 6).
    /// </summary>
    void ClearAllBlocked()
    {
        for (int i = 1; i <= 6; i++)
        { RefreshBlockedIsVisibleHautManche(i, true); }
    }

    /// <summary>
    /// Adds the offset to the tonic's enum value modulo 12. Example: tonic value 9 and relative 5
    /// give 14 % 12 = 2. A negative sum would stay negative, since C# % keeps the dividend's sign.
    /// </summary>
    public static Chord.Note SignatureToNote(Chord.Note tonic, int relative)
    {
        return (Chord.Note)(((int)tonic + relative) % 12);
    }

    /// <summary>
    /// Dresses the neck notes for each wanted signature, using a snapshot of SelectedNotes. In
    /// creation mode every matching note at or above the capo is drawn. Selected notes use the
    /// displayed colour; the others use the wanted chord's name. In identification mode only
    /// selected notes are drawn. In scale mode nothing is dressed here.
    /// </summary>
    void ShowAllGuitNotesAndTextChordColor()
    {
        SortedList<int, int> tempList = new SortedList<int, int>();
        foreach (var pair in SelectedNotes)
        { tempList.Add(pair.Key, pair.Value); }

        string graString;
        Chord.Note tone;
        string tempo;

        var wTempList = Transvers.SignatureToChordsName(wantedChordSignature);

        foreach (int s in wantedChordSignature)
        {
            tone = SignatureToNote(MainPage.Tonic, s);

            if (memoModeCreaOrIdOrGamme == "Crea")
            {
                for (int num = 0; num <= 95; num++)
                {
                    if (Transvers.ConvertNumToFret(num) >= capo)
                    {
                        graString = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(num, tuning));
                        if (graString == tone.ToString())
                        {
                            if (tempList.Keys.Contains(num))
                            { tempo = DisplayChordColor; }
                            else { tempo = wTempList; }
                            var tupl = SignNoteAndChordColorToGeomNoteAndTagNote(s, tempo);
                            DressOneNote(num, tupl.Item1, tupl.Item2, graString);
                        }
                    }
                }
            }
            else if (memoModeCreaOrIdOrGamme == "Id")
            {
                foreach (int num in tempList.Keys)
                {
                    if (Transvers.ConvertNumToFret(num) >= capo)
                    {
                        graString = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(num, tuning));
                        if (graString == tone.ToString())
                        {
                            var tupl = SignNoteAndChordColorToGeomNoteAndTagNote(s, DisplayChordColor);
                            DressOneNote(num, tupl.Item1, tupl.Item2, graString);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads chord c onto the neck, replacing all selection state. Its note numbers are sorted,
    /// each gets its signature, and each is added to both SelectedNotes and wantedNotes and
    /// dressed. A null chord, or one without Id, changes nothing.
    /// </summary>
    public async Task DisplayChordNotesAsync(Chord c)
    {
        if (c == null) { return; }
        if (c.Id == null) { return; }
        UnDressAllNotes();
        SelectedNotes.Clear();
        wantedNotes.Clear();
        wantedChordSignature.Clear();
        selectedChordSignature.Clear();
        int[] chordSigns = Transvers.ConvertChordNumNotestoIntArray(c.NumNotes);
        Array.Sort(chordSigns);
        int sign, num, guitString;
        string noteName;
        string chordColor = c.ChordColor;
        // During quiz checking the tonic comes from the chord itself, not from the current tonic
        // button.
        if (App.onVerifyQuizz)
        { MainPage.Tonic = Transvers.ConvertStrNoteToNote(c.Tonic); }
        List<int> graList;

        foreach (int s in chordSigns)
        {
            num = s;
            // The handedness flag passed to ConvertNumNoteToSign is inverted while checking a
            // quiz, compared with normal display.
            if (App.onVerifyQuizz)
            { sign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, num, tuning, App.leftOrRightHanded != "LeftHanded"); }
            else
            { sign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, num, tuning, App.leftOrRightHanded == "LeftHanded"); }

            // For a left-handed player outside quiz checking, the stored number is mirrored after
            // the signature is computed. The signature therefore comes from the chord's own
            // numbering.
            if (App.leftOrRightHanded == "LeftHanded" && !App.onVerifyQuizz) { num = Transvers.ConvertNumNoteLHtoRHorRHtoLH(s); }
            SelectedNotes.Add(num, sign);
            wantedNotes.Add(num, sign);
            // Signatures are added once each, even when several notes share one, for example a
            // root on two strings.
            if (!wantedChordSignature.Contains(sign))
            { wantedChordSignature.Add(sign); }
            if (!selectedChordSignature.Contains(sign))
            { selectedChordSignature.Add(sign); }
            noteName = Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(num, tuning));
            var tupl = SignNoteAndChordColorToGeomNoteAndTagNote(sign, chordColor);
            DressOneNote(num, tupl.Item1, tupl.Item2, noteName);
        }
        wantedChordSignature.Sort();
        selectedChordSignature.Sort();
        DisplayTonic = Transvers.ConvertNoteToDieseStrNote(MainPage.Tonic);
        DisplayInfoChordsName = c.Infos;
        DisplayChordColor = Transvers.TranslateNo9No11(c.ChordColor.Replace("Basic", ""));
        if (DisplayTonic != "")
        { DisplayBackGrndColor = Transvers.ConvertNoteToColor(Transvers.ConvertStrNoteToNote(DisplayTonic.Replace("#", "").Replace("b", ""))); }
        else
        { DisplayBackGrndColor = Colors.Transparent; }
        RefreshButtonsChordColor();

        #region Invisible Borders
        SelectedNotes = SelectedNotes;
        // Each string that has a selected note is shown as not blocked; every other string from 1
        // to 6 is blocked.
        graList = new List<int>();
        foreach (int num2 in SelectedNotes.Keys)
        {
            guitString = Transvers.ConvertNumToGuitString(num2);
            graList.Add(guitString);
            RefreshBlockedIsVisibleHautManche(guitString, false);
        }
        for (int s = 1; s <= 6; s++)
        {
            if (!graList.Contains(s))
            { RefreshBlockedIsVisibleHautManche(s, true); }
        }
        #endregion

        // With no wanted notes the refresh button is hidden. It is shown only outside quiz
        // checking, with the fret scroll hidden and not in express search; in other cases it keeps
        // its current visibility.
        if (wantedNotes.Count == 0) { BtRefreshIsVisible = false; }
        else if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
        { BtRefreshIsVisible = true; }
    }

    /// <summary>
    /// Rebuilds wantedNotes from wantedChordSignature: every note number at or above the capo whose
    /// note matches a wanted signature. A previously selected note stays selected only if it still
    /// matches. For example, a selected note whose pitch left the signature is dropped.
    /// </summary>
    public void DisplayNotes()
    {
        #region Selected Notes on temp
        SortedList<int, int> tempList = new SortedList<int, int>();
        foreach (var pair in SelectedNotes)
        { tempList.Add(pair.Key, pair.Value); }
        #endregion

        UnDressAllNotes();
        SelectedNotes.Clear();
        wantedNotes.Clear();
        selectedChordSignature.Clear();

        Chord.Note tone;
        int num;

        foreach (int s in wantedChordSignature)
        {
            tone = SignatureToNote(MainPage.Tonic, s);
            for (int j = 0; j <= 95; j++)
            {
                if (Transvers.ConvertNumToFret(j) >= capo && Transvers.ConvertStrNoteAndOctToStrNote(Transvers.ConvertNumNoteToNoteStr(j, tuning)) == tone.ToString())
                {
                    // If two signatures share a position, the first in wantedChordSignature keeps
                    // it.
                    if (!wantedNotes.ContainsKey(j))
                    { wantedNotes.Add(j, s); }
                    if (tempList.ContainsKey(j))
                    {
                        if (!SelectedNotes.ContainsKey(j))
                        { SelectedNotes.Add(j, s); }
                        if (!selectedChordSignature.Contains(s))
                        { selectedChordSignature.Add(s); selectedChordSignature.Sort(); }
                    }
                }
            }
        }
        RefreshButtonsChordColor();
        ShowAllGuitNotesAndTextChordColor();

        #region Invisible Borders
        SelectedNotes = SelectedNotes;
        List<int> graList = new List<int>();
        foreach (int num2 in SelectedNotes.Keys)
        {
            num = Transvers.ConvertNumToGuitString(num2);
            graList.Add(num);
            RefreshBlockedIsVisibleHautManche(num, false);
        }
        for (int s = 1; s <= 6; s++)
        {
            if (!graList.Contains(s))
            { RefreshBlockedIsVisibleHautManche(s, true); }
        }
        #endregion

        if (wantedNotes.Count == 0) { BtRefreshIsVisible = false; }
        else if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
        { BtRefreshIsVisible = true; }

        // Applied last so that express search limits override RefreshButtonsChordColor.
        if (App.ExpressOrNotExpressSearch == "ExpressSearch")
        { DisableBtChordColorNotBasicInExpressSearch(); }
    }

    void ClearDisplayAllAboutTheChord()
    {
        DisplayChordColor = "";
        DisplayTonic = "";
        DisplayInfoChordsName = "";
        DisplayBackGrndColor = Colors.Transparent;
    }

    /// <summary>
    /// Lights a tonic button: white background and black text. Normally all other tonic buttons are
    /// turned off first. During quiz checking they are not, and a thick validation border appears
    /// only if this button is the user's guess.
    /// </summary>
    public void LightOnOneTonicBt(int num)
    {
        if (App.onVerifyQuizz)
        {
            if (memoNumBtTonicQuizzGuess == num)
            {
                RefreshBtTonicBorderWidth(num, 6);
                RefreshBtTonicBorderColor(num, App.ColorValidation);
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

    void LightOffOneTonicBt(int num)
    {
        RefreshBtTonicBackgroundColor(num, Colors.Transparent);
        RefreshBtTonicTextColor(num, Colors.Aqua);
    }

    void LightOffAllTonicBt() { for (int i = 0; i < 12; i++) { LightOffOneTonicBt(i); } }

    void LightOffTonicBt() { LightOffOneTonicBt((int)MainPage.Tonic); }

    public void LightOnTonicBt() { LightOnOneTonicBt((int)MainPage.Tonic); }

    /// <summary>
    /// A white background is how a lit tonic button is detected here and in
    /// GetTonicBtOnNumOrGetMinusOne.
    /// </summary>
    public bool AllTonicButtonsAreOff()
    {
        for (int i = 0; i < 12; i++)
        { if (BtTonicBackgroundColor(i) == Colors.White) { return false; } }
        return true;
    }

    public int GetTonicBtOnNumOrGetMinusOne()
    {
        for (int i = 0; i < 12; i++)
        { if (BtTonicBackgroundColor(i) == Colors.White) { return i; } }
        return -1;
    }

    /// <summary>
    /// Steps to the previous basic chord, wrapping round, and restarts the picture timer. An index
    /// below zero or above the count resets to the last chord. Example with five chords: index 0
    /// goes to 4, and index 3 goes to 2.
    /// </summary>
    async Task PreviousChordCmd()
    {
        picDisplayTimer.Stop(); picDisplayTimer.Start();
        BasicListOfChordsCount = selectedBasicListOfChords.Count;

        if (selectedBasicChordIndex < 0 || selectedBasicChordIndex > BasicListOfChordsCount)
        {
            selectedBasicChordIndex = BasicListOfChordsCount - 1;
            SelectedBasicChordNum = selectedBasicChordIndex + 1;
            selectedBasicChord = selectedBasicListOfChords[selectedBasicChordIndex];
        }
        else
        {
            int index;
            if (selectedBasicChordIndex == 0)
            { index = BasicListOfChordsCount - 1; }
            else
            { index = (selectedBasicChordIndex - 1) % BasicListOfChordsCount; }

            selectedBasicChordIndex = index;
            SelectedBasicChordNum = selectedBasicChordIndex + 1;
            selectedBasicChord = selectedBasicListOfChords[index];
        }
        await OpenChordAsync(selectedBasicChord);
        await RecenterChord(selectedBasicChord);

        // Not awaited; it runs synchronously anyway, since it contains no await.
        UpdateBlockedIsVisible();
    }

    /// <summary>
    /// Marks strings with a selected note as not blocked and all other strings from 1 to 6 as
    /// blocked, using the same rule as DisplayNotes.
    /// </summary>
    async Task UpdateBlockedIsVisible()
    {
        List<int> graList = new List<int>();
        int num;
        foreach (int num2 in SelectedNotes.Keys)
        {
            num = Transvers.ConvertNumToGuitString(num2);
            graList.Add(num);
            RefreshBlockedIsVisibleHautManche(num, false);
        }
        for (int s = 1; s <= 6; s++)
        {
            if (!graList.Contains(s))
            { RefreshBlockedIsVisibleHautManche(s, true); }
        }
    }
}
