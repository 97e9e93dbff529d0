/*
 * Handles taps on fretboard notes in the main view model's three modes: scale ("Gamme"), chord
 * creation ("Crea") and identification ("Id" or "ExpressSearch"). The tapped note is kept in step
 * across SelectedNotes, selectedChordSignature, wantedChordSignature and the selection path drawn
 * in the note's grid cell. GuitarNoteAsyncCmd is the entry point. It turns the grid index into a
 * fret and string, then either toggles a scale note through AddOneGammeNote and
 * RemoveOneGammeNote, or swaps the note held on that string. If more than two notes no longer name
 * a chord, it rolls the change back. It then recomputes the fret range and builds a Chord from the
 * selected notes. The file also plays a chord's notes in order with their paths lighting up, saves
 * the current chord, and forwards messenger messages to the async open and configure methods.
 */
using DorveMex.Messages;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using Path = Microsoft.Maui.Controls.Shapes.Path;

namespace DorveMex.MVVMViewModel;

public partial class MainVM : BaseVM
{
    /// <summary>
    /// k is the grid index of the tapped cell. The method returns at once while a quiz is being
    /// verified. A cell that holds any child counts as already shown, and that choice picks the
    /// remove or reselect branch below.
    /// </summary>
    private async Task GuitarNoteAsyncCmd(int k) /// Drapeau u à cause des ajouts u (user)
    {
        if (App.onVerifyQuizz)
            return;
        var thisNotIsSelected = gridNote[k].Children.Count != 0;
        SwipeInfoIsVisible = false;

        var fret = Transvers.ConvertNumToFret(k);
        int lines = GetNumberOfAlertLines();
        int linesUnder = GetNumberOfUnderCapoAlertLines();

        // With a capo, taps on frets below it are ignored. On frets up to lines, k is shifted down
        // by linesUnder - 1 before the string is worked out, and the shifted k is used for the
        // rest of the method. For example, linesUnder = 3 moves k down by 2, while linesUnder = 1
        // leaves it unchanged.
        if (capo != 0)
        {
            if (fret < capo)
                return;
            if (fret < lines + 1)
                k -= linesUnder - 1;
        }
        int str = Transvers.ConvertNumToGuitString(k);

        if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch" && !App.OpenMainPageFromOnBoarding.Contains("Create"))
            BtRefreshIsVisible = true;
        Bt_NI_IsVisible = true;

        // With nothing wanted yet, every tonic button is switched off and the tapped note becomes
        // the tonic. The signature on the next line is therefore measured from that note.
        if (wantedChordSignature.Count == 0)
        {
            GetAllTonicButtonsOff();
            MainPage.Tonic = Transvers.ConvertNumNoteToNote(k, tuning, false);
        }
        int NoteSignature = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k, tuning, false);
        // Scale mode only toggles the note's signature in the scale, sounding it unless silent,
        // and returns before any chord logic runs.
        if (memoModeCreaOrIdOrGamme == "Gamme")
        {
            if (App.silentOrSonoreMode != "SilentMode")
                TransversPlay.PlayOneNote(k, tuning);
            if (!thisNotIsSelected)
                await AddOneGammeNote(NoteSignature);
            else
                await RemoveOneGammeNote(NoteSignature);
            return;
        }
        if (thisNotIsSelected)
        {
            // A shown note that is not yet selected replaces whatever note its string held, so
            // each string keeps at most one selected note. DeselectNotesTooFar runs between the
            // two RefreshBlockedIsVisibleHautManche calls on the same string.
            if (!SelectedNotes.Keys.Contains(k))/// Sélection en play ou sélection d'une note avant ou arrière au même num fret
            {
                var MemoNoteDeSelectedOnSameString = DeselectASelectedNotesOnStr(str);
                RefreshBlockedIsVisibleHautManche(str, true);
                DeselectNotesTooFar(k);
                RefreshBlockedIsVisibleHautManche(str, false);
                if (App.silentOrSonoreMode != "SilentMode")
                    TransversPlay.PlayOneNote(k, tuning);
                selectedChordSignature.Add(NoteSignature); /// Ohm
                SelectedNotes.Add(k, NoteSignature);
                // A Key of -1 means no note was deselected on that string.
                if (MemoNoteDeSelectedOnSameString.Key != -1)
                {
                    // Scans chord-colour buttons 0 to 24. When a button's signature equals the
                    // signature of the note just released and its background is white, that note's
                    // text is replaced, in Crea mode, by an image name built from the colour name.
                    for (int z = 0; z <= 24; z++)
                    {
                        if (MemoNoteDeSelectedOnSameString.Value == Transvers.ConvertNumChordColorBtToSignature(z) && BtChordColorBackgroundColor(z) == Colors.White)
                        {
                            int NumNote = MemoNoteDeSelectedOnSameString.Key;
                            // The colour name is converted by ConvertDieseTodAndAddj, lower-cased
                            // and given ".png".
                            string strcolorTojpgFile = Transvers.ConvertDieseTodAndAddj(App.AllChordColors[z]).ToLower() + ".png";
                            if (memoModeCreaOrIdOrGamme == "Crea")
                                ReplaceOneTextChordColor(NumNote, strcolorTojpgFile);
                        }
                    }
                }
            }
            else
                ClickSurNoteDejaSelected(k, NoteSignature);
            RefreshDisplayChord();
        }
        else /// Drapeau u1
        {
            /// Sélection en pinçage d'une nouvelle note
            DeselectNotesTooFar(k); /// 30/01/21 ajouté en expressmode
            var NoteSignature1 = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k, tuning, false);
            var MemoNoteDeSelectedOnSameString = DeselectASelectedNotesOnStr(str); /// = num
            if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
            {
                if (wantedChordSignature.Count == 0)
                {
                    MainPage.Tonic = Transvers.ConvertNumNoteToNote(k, tuning, false);
                    NoteSignature1 = 0;
                }
            }
            if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch") /// L'accord étant vide la Tonique étant effacé , elle est recréée pour pouvoir sélectionner une note sans qu'elle soit considérée comme étant None de la tonique. La signature est remise à 0 si la tonique change.
            {
                // The released note's signature leaves the wanted set only if no other selected
                // note still carries it. Two strings can hold the same signature, and removing it
                // would then drop a note that is still on the neck.
                if (MemoNoteDeSelectedOnSameString.Value != -1) /// Cache textColor Id drapeau d'exception _IdExpressMode : car -2 = { }
                {
                    if (!SelectedNotes.ContainsValue(MemoNoteDeSelectedOnSameString.Value))
                        wantedChordSignature.Remove(MemoNoteDeSelectedOnSameString.Value); /// Pour les modes ID et ExpressOrNotExpress
                }
            }
            RefreshBlockedIsVisibleHautManche(str, false);
            // The new note enters all three collections before the chord name is looked up, so the
            // lookup sees the full selection.
            wantedChordSignature.Add(NoteSignature1);
            SelectedNotes.Add(k, NoteSignature1);
            selectedChordSignature.Add(NoteSignature1);
            string chordName = Transvers.SignatureToChordsName(wantedChordSignature);
            RefreshDisplayChord();
            string colorName = "";
            // When the notes alone name no chord but a tonic and a chord colour are on screen, the
            // colour's signatures from AllPossibleChords are merged with the wanted ones and named
            // again. A non-empty colorName lets the tap stand. NewWantedChordSignature is the same
            // set instance as showChordToAdd.
            if (chordName == "" && (DisplayTonic != "" && selectedChordColorOnScreen != "" /* Drapeau _k */))
            {
                SortedSet<int> NewWantedChordSignature;
                SortedSet<int> showChordToAdd = new();
                foreach (int i in AllPossibleChords.AllChords[selectedChordColorOnScreen])
                    showChordToAdd.Add(i);
                NewWantedChordSignature = showChordToAdd;

                foreach (int sign in wantedChordSignature)
                    NewWantedChordSignature.Add(sign);

                colorName = Transvers.SignatureToChordsName(NewWantedChordSignature);
            }
            // Only with more than two wanted notes is an unnamed result refused, so one or two
            // notes are always kept. The rollback shows a toast, drops the new signature, and
            // clears its Crea text. It restores the note released on the same string into all
            // three collections and deselects k.
            if (chordName == "" && colorName == "" && wantedChordSignature.Count > 2)
            { 
                await Transvers.Toast(Resources.Lang.LangResource.NoChord, 2, App.static3XLsizeScaled, Color.FromArgb("#ADFF2F"));
                wantedChordSignature.Remove(NoteSignature1);
                if (memoModeCreaOrIdOrGamme == "Crea")
                    ReplaceOneTextChordColor(k, "");
                if (MemoNoteDeSelectedOnSameString.Key != -1)
                {
                    RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(MemoNoteDeSelectedOnSameString.Key), false);
                    SelectedNotes.Add(MemoNoteDeSelectedOnSameString.Key, MemoNoteDeSelectedOnSameString.Value);
                    selectedChordSignature.Add(MemoNoteDeSelectedOnSameString.Value);
                    wantedChordSignature.Add(MemoNoteDeSelectedOnSameString.Value);
                }
                DeselectNote(k);
                RefreshBlockedIsVisibleHautManche(str, true);        
                // The name shown is that of the notes kept, and the on-screen colour is worked out
                // again from the restored selection, so the next tap merges against the chord that
                // is really on the neck.
                RefreshDisplayChord();
                selectedChordColorOnScreen = Transvers.SignatureToChordsName(selectedChordSignature);
                CalculeFirstFretAndLastFret();
                RefreshTextChordColorOnGuitNotesFromSelected(); /// ne pas zapper, revient au BackgroundColor
                BtRefreshIsVisible = true;
                BtInvertIsVisible = true;
                return; /// 30/01/21 ajouté en expressmode
            }
            // The note is sounded only once the tap has been accepted, so a refused note stays
            // silent.
            if (App.silentOrSonoreMode != "SilentMode")
                TransversPlay.PlayOneNote(k, tuning);
            DisplayNotes();
            App.byPassShowAllGuitNotesAndTextChordColor = true; /// Ajouté pour bypasser le changement de couleur à l'ouverture des octaves des notes sélectionnées
        } /// Drapeau u1
        // Shared tail for the chord branches. Scale taps and refused taps have already returned.
        // The fret range must be recomputed before ReadTheChordOnTheFretBoard, which copies
        // FirstFret and LastFret into the chord. memoVisibleChord is replaced only when a chord
        // was read.
        CalculeFirstFretAndLastFret();
        CurrentChord = ReadTheChordOnTheFretBoard(false);
        if (CurrentChord != null)
            memoVisibleChord = new(CurrentChord);
        RefreshTextChordColorOnGuitNotesFromSelected(); // 15/03/2022 testé
        // Each remembered note's selection path is shown or hidden according to whether it is
        // still in SelectedNotes.
        foreach (var item in memoVisibleNoteNums)
            SelectOrDeselectOneNote(item.Item1);
        // In express search the chord is opened as soon as two or more signatures are wanted.
        if (App.ExpressOrNotExpressSearch == "ExpressSearch" && wantedChordSignature.Count > 1)
            await OpenChordInExpressModeFromInvertOrNoteTapAsync();
        // An empty selection hides the refresh and NI buttons, turns the tonic light off and stops
        // the inversion display.
        if (wantedChordSignature.Count == 0)
        {
            BtRefreshIsVisible = false;
            LightOffTonicBt();
            Bt_NI_IsVisible = false;
            InterruptDisplayInv();
            return;
        }
        Bt_NI_IsVisible = true;
        // Same visibility rule for the refresh button as at the start of the method.
        if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch" && !App.OpenMainPageFromOnBoarding.Contains("Create"))
            BtRefreshIsVisible = true;
    }

    /// <summary>
    /// A signature of 12 is folded to 0, so the octave and the tonic are the same scale note. The
    /// sign is added first so that its index in currentGammeSign gives where its neck group is
    /// inserted, keeping sortedArrayOfGammeNotesOnTheNeck parallel to the sign set.
    /// </summary>
    private async Task AddOneGammeNote(int sign)
    {
        await RunActInd();

        if (sign == 12)
            sign = 0;
        currentGammeSign.Add(sign);
        var gammeInsertTo = Transvers.IndexOf(currentGammeSign, sign);
        LightOnGammeNoteBt(sign);

        // The tonic also lights button 12 and the tonic button.
        if (sign == 0)
        {
            LightOnGammeNoteBt(12);
            LightOnTonicBt();
        }
        var noteStrAndOctave = TransversGamme.GetGammeStrNoteAndOctaveFromOneSign(sign, Transvers.ConvertNoteToNoDieseStrNote(MainPage.Tonic));
        TransversGamme.InsertNoteAndOctaveInGamme(currentGammeStrNoteAndOctave, noteStrAndOctave);
        var noteStr = Transvers.ConvertStrNoteAndOctToStrNote(noteStrAndOctave);
        currentGammeStrNote.Add(noteStr);
        var interval = TransversNotePath.GetIntervalFromSign(sign);
        var noteSymbol = TransversNotePath.GetGeomSymbolFromSign(sign, "#9");
        var tmpTreeSet = new SortedSet<int>();
        string tmpNoteAndOctave;
        string tmpNoteStr;
        string noteStrAndOctaveOCTAVE;
        // The octave reference comes from the first scale entry, or from the new note itself when
        // that note is the tonic.
        if (sign != 0)
            noteStrAndOctaveOCTAVE = Transvers.GetOneStrNoteAndOctaveOCTAVE(currentGammeStrNoteAndOctave[0]);
        else
            noteStrAndOctaveOCTAVE = Transvers.GetOneStrNoteAndOctaveOCTAVE(noteStrAndOctave);

        // Every grid number from 0 to 95 is checked. A cell matching the octave reference gets the
        // root symbol and interval "1". A cell whose note and octave is contained in the new
        // note's string gets the note's symbol and interval. Both kinds are selected and grouped.
        // A cell with the same note name in another octave is dressed with 0.5 and left
        // unselected.
        for (int num = 0; num <= 95; num++)
        {
            tmpNoteAndOctave = Transvers.ConvertNumNoteToNoteAndOctStr(num, tuning);
            tmpNoteStr = Transvers.ConvertStrNoteAndOctToStrNote(tmpNoteAndOctave);
            if (noteStrAndOctave.Contains(tmpNoteAndOctave) || tmpNoteAndOctave == noteStrAndOctaveOCTAVE)
            {
                tmpTreeSet.Add(num);
                if (tmpNoteAndOctave == noteStrAndOctaveOCTAVE)
                {
                    DressOneNote(num, TransversSymbolNoteGeom.pathStrRootSymboleGeom, "", "1", tmpNoteStr, 1);
                    currentGammeAllOCTAVEnumNotes.Add(num);
                }
                else
                {
                    DressOneNote(num, noteSymbol, "", interval, tmpNoteStr, 1);
                    currentGammeAllSelectedNumNotes.Add(num);
                }
                SelectOneGammeNote(num);
            }
            else
            if (noteStr == tmpNoteStr)
            {
                DressOneNote(num, noteSymbol, "", interval, tmpNoteStr, 0.5);
                currentGammeAllUnSelectedNumNotes.Add(num);
            }
        }
        sortedArrayOfGammeNotesOnTheNeck = Transvers.InsertAt(sortedArrayOfGammeNotesOnTheNeck, gammeInsertTo, tmpTreeSet);
        RefreshGammeMatch(currentGammeSign);
        // The scale signature is also added to both chord signature sets, so later chord reads and
        // inversions see the scale notes.
        selectedChordSignature.Add(sign);
        wantedChordSignature.Add(sign);
        LightOnGammeNoteBt(sign);
        // The invert button appears only when the scale holds more than one note.
        BtInvertIsVisible = (currentGammeSign.Count > 1);
        await StopActInd();
    }


    /// <summary>
    /// Rebuilds the scale's note-and-octave list for the given signatures. A null result leaves the
    /// current values untouched. The plain-name list is refilled without duplicates, so a note
    /// spanning several octaves appears once.
    /// </summary>
    private void RefreshCurrentGammeStrParameters(SortedSet<int> signatures)
    {
        var tmpNotes = TransversGamme.GetLikeAgammeStrNoteAndOctave(signatures, Transvers.ConvertNoteToNoDieseStrNote(MainPage.Tonic));
        if (tmpNotes == null)
            return;
        currentGammeStrNoteAndOctave = tmpNotes;
        currentGammeStrNote.Clear();
        string tmp;
        foreach (var num in currentGammeStrNoteAndOctave)
        {
            tmp = Transvers.ConvertStrNoteAndOctToStrNote(num);
            if (!currentGammeStrNote.Contains(tmp))
                currentGammeStrNote.Add(tmp);
        }
    }

    private void LightOffGammeNoteBt(int num)
    {
        RefreshBtGammeNoteBackgroundColor(num, Colors.Black);
        RefreshBtGammeNoteTextColor(num, Colors.White);
    }

    /// <summary>
    /// Mirrors AddOneGammeNote. The index is read before the sign is removed so the matching neck
    /// group can be cut at the same position.
    /// </summary>
    private async Task RemoveOneGammeNote(int sign)
    {
        await RunActInd();

        if (sign == 12)
            sign = 0;
        int sortedArrayIndexpos = Transvers.IndexOf(currentGammeSign, sign);
        currentGammeSign.Remove(sign);
        RefreshCurrentGammeStrParameters(currentGammeSign);

        LightOffGammeNoteBt(sign);
        if (sign == 0)
        {
            LightOffGammeNoteBt(12);
        }
        // Grid numbers carrying this signature are gathered from both the selected and unselected
        // lists into a separate set. This way the lists are changed only after their enumeration
        // ends.
        var tmpTreeSet = new SortedSet<int>();
        foreach (var num in currentGammeAllUnSelectedNumNotes)
            if (Transvers.ConvertNumNoteToSign(MainPage.Tonic, num, tuning, false) == sign)
                tmpTreeSet.Add(num);
        foreach (var num in currentGammeAllSelectedNumNotes)
            if (Transvers.ConvertNumNoteToSign(MainPage.Tonic, num, tuning, false) == sign)
                tmpTreeSet.Add(num);
        // Removing the tonic also undresses every octave-reference cell and empties that list.
        if (sign == 0)
        {
            foreach (var num in currentGammeAllOCTAVEnumNotes)
                UnDressOneNote(num);
            currentGammeAllOCTAVEnumNotes.Clear();
        }
        foreach (var num in tmpTreeSet)
        {
            currentGammeAllUnSelectedNumNotes.Remove(num);
            currentGammeAllSelectedNumNotes.Remove(num);
            UnDressOneNote(num);
        }
        sortedArrayOfGammeNotesOnTheNeck = Transvers.RemoveAt(sortedArrayOfGammeNotesOnTheNeck, sortedArrayIndexpos);
        RefreshGammeMatch(currentGammeSign);
        selectedChordSignature.Remove(sign);
        wantedChordSignature.Remove(sign);
        BtInvertIsVisible = (currentGammeSign.Count > 1);
        await StopActInd();
    }

    /// <summary>
    /// Anything other than a Chord is ignored. "Slow" waits 500 ms between notes, any other value
    /// 20 ms.
    /// </summary>
    public async Task PlaySlowOrFastMainVM_Async(Object obj, string slowOrFast)
    {
        if (obj == null)
            return;
        if (obj is not Chord chord)
            return;
        int delay = slowOrFast == "Slow" ? 500 : 20;
        await PlayAllNotesMainVM_Async(delay, chord.NumNotes, Transvers.ConvertTuningStrToTuning(chord.Tuning));
    }

    /// <summary>
    /// Notes come from OrdonneNumNotesToBePlayed, and an empty list plays nothing. Every selection
    /// path is hidden first, then after 100 ms each note's path is shown as it sounds, so the paths
    /// light up in playing order. "HtoLow" reverses that order. Notes without a path are still
    /// played.
    /// </summary>
    public async Task PlayAllNotesMainVM_Async(int delay, string strNumNotes, Tuning tuningInvolved)
    {
        int[] numNotesInt = TransversPlay.OrdonneNumNotesToBePlayed(strNumNotes, true);
        int numNotesLength = numNotesInt.Length;
        if (numNotesLength == 0)
            return;

        List<Path> listOfSelectedPath = new();
        Path tmp;
        for (int i = 0; i < numNotesLength; i++)
        {
            tmp = GetSelectedPath(numNotesInt[i]);
            if (tmp != null)
            {
                listOfSelectedPath.Add(tmp);
                tmp.IsVisible = false;
            }
        }
        await Task.Delay(100);
        if (LeftToHighOrHighToLow == "HtoLow")
            Array.Reverse(numNotesInt);
        for (int i = 0; i < numNotesLength; i++)
        {
            tmp = GetSelectedPath(numNotesInt[i]);
            if (tmp != null)
                tmp.IsVisible = true;
            TransversPlay.PlayOneNote(numNotesInt[i], tuningInvolved);
            await Task.Delay(delay);
        }
    }


    /// <summary>
    /// Returns the first Path child of the cell whose StyleId is "SelectedPath", or null when the
    /// cell has none.
    /// </summary>
    private Path GetSelectedPath(int num)
    {
        foreach (var child in gridNote[num].Children.Where(child => child is Path))
            if (((Path)child).StyleId == "SelectedPath")
                return (Path)child;
        return null;
    }

    /// <summary>
    /// The path is visible exactly when n is a key of SelectedNotes.
    /// </summary>
    public void SelectOrDeselectOneNote(int n)
    {
        Path o = GetSelectedPath(n);
        if (o != null)
            o.IsVisible = SelectedNotes.Keys.Contains(n) ? true : false;
    }

    public void SelectOneGammeNote(int n)
    {
        Path o = GetSelectedPath(n);
        if (o != null)
            o.IsVisible = true;
    }

    public void DeSelectOneGammeNote(int n)
    {
        Path o = GetSelectedPath(n);
        if (o != null)
            o.IsVisible = false;
    }

    /// <summary>
    /// FirstFret is the first sorted entry that is not -1, and LastFret is the last entry. Frets 5,
    /// 3, 5 give 3 and 5. An empty array sets both to 0. If every entry were -1, FirstFret would
    /// keep its previous value.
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
    /// Collects the fret of each selected note, skipping notes on the capo fret, then trims the
    /// array to the kept count and sorts it. With capo 2 and notes on frets 2, 5 and 4, the result
    /// is [4, 5].
    /// </summary>
    void RefreshFretRangeArray()
    {
        int frt;
        int c = 0;
        Array.Resize(ref FretRangeArray, SelectedNotes.Count);
        foreach (var nums in SelectedNotes)
        {
            frt = Transvers.ConvertNumToFret(nums.Key);
            if (frt != capo)
            {
                FretRangeArray[c] = frt;
                c++;
            }
        }
        Array.Resize(ref FretRangeArray, c);
        Array.Sort(FretRangeArray);
        return;
    }

    /// <summary>
    /// Returns null with no selected notes. Left-handed numbers are converted to right-handed
    /// unless FromBtDisplay is set. The numbers are sorted ascending and joined with "-", so {20,
    /// 5, 12} becomes "5-12-20". The id is tonic, capo, tuning and those numbers joined by "*",
    /// plus "u" when Add_u is true.
    /// </summary>
    private Chord ReadTheChordOnTheFretBoard(bool Add_u)
    {
        if (SelectedNotes.Count == 0)
            return null;
        List<int> tmpInt = new();
        List<string> tmpStrInt = new();
        int rightHdNumNote;
        foreach (var c in SelectedNotes.Keys)
        {
            if (App.leftOrRightHanded == "LeftHanded" && !Transvers.FromBtDisplay)
                rightHdNumNote = Transvers.ConvertNumNoteLHtoRHorRHtoLH(c); /// Le triade back stylerer en leftHand utilise RHtoLH de sens inverse nécessitant un cas particulier, 'FromBtDisplay'
            else
                rightHdNumNote = c;
            tmpInt.Add(rightHdNumNote);
        }
        tmpInt.Sort();
        foreach (var c in tmpInt)
            tmpStrInt.Add(c.ToString());
        string strNumNotes = string.Join<string>("-", tmpStrInt);
        var strNote = Transvers.ConvertNoteToDieseStrNote(MainPage.Tonic);
        string userChordMark = Add_u ? "u" : "";  /// u indique un accord utilisateur mais seulement à l'initialization, par exemple si l'utilisateur le rejoue et le montre l'écran sera u, le compte restera donc 0 
        string id = strNote + "*" + capo.ToString() + "*" + Transvers.ConvertTuningToTuningStr(tuning) + "*" + strNumNotes + userChordMark;
        string capoAndScroll = Transvers.GiveCapoAndScroll(capo, FirstFret, LastFret);
        Chord chord = new(id, DisplayChordColor, DisplayInfoChordsName, FirstFret.ToString(), LastFret.ToString(), capoAndScroll, "");
        return chord;
    }


    /// <summary>
    /// During onboarding creation nothing is saved: an alert is shown and the onboarding text
    /// advances to its fifth step. Otherwise a chord already in the user bank needs confirmation,
    /// and the banked chord with that id is opened instead of the new object.
    /// </summary>
    private async Task SaveChordAsyncCmd()
    {
        if (App.OpenMainPageFromOnBoarding.Contains("Create"))
        {
            await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Information, Resources.Lang.LangResource.OnboardingChordSaved, "OK");
            BtSaveIsVisible = false;
            OnBoardingCreateTextIsVisible01 = false;
            OnBoardingCreateTextIsVisible02 = false;
            OnBoardingCreateTextIsVisible03 = false;
            OnBoardingCreateTextIsVisible04 = false;
            OnBoardingCreateTextIsVisible05 = true;
            OnboardingCachePlusBtIsVisible = true;
            OnboardingContinueBtIsVisible = true;
            return;
        }

        CurrentChord = ReadTheChordOnTheFretBoard(true); /// -2 accord qui vient d'être afiché
        if (CurrentChord == null)
            return;
        Chord chordFound;
        if (Transvers.BankUserChordContains(CurrentChord))
        {
            if (!await Transvers.AlertChordAlreadyExistAsync())
                return;
            chordFound = Transvers.GetUserChordById(CurrentChord.Id);
        }
        else
            chordFound = CurrentChord;
        await RunActInd();
        await TransversNavigation.NavigateToOneChordAsync(chordFound);
        await StopActInd();
    }

    /// <summary>
    /// Messenger handlers are async void and only forward the message payload to the matching async
    /// method.
    /// </summary>
    private async void OnLorRhandedMessageReceived(object recipient, LorRhandedMessage m)
    {
        await ConfigureLeftOrRightHanded();
    }

    /// <summary>
    /// byPassRefreshButton is raised only while the basic chord opens and is lowered once it has
    /// finished.
    /// </summary>
    private async void OnOpenBasicChordMessageMessageReceived(object recipient, OpenBasicChordMessage m)
    {
        byPassRefreshButton = true;
        await OpenBasicChordAsync(m.Data);
        byPassRefreshButton = false;
    }

    private async void OnOpenBasicChordColorMessageMessageReceived(object recipient, OpenBasicChordColorMessage m)
    {
        await OpenBasicChordColorAsync(m.Data);
    }

    private async void OnOpenNotBasicChordMessageMessageReceived(object recipient, OpenNotBasicChordMessage m)
    {
        await OpenNotBasicChordAsync(m.Data);
    }

    private async void OnOpenAndShareBasicChordMessageMessageReceived(object recipient, OpenAndShareBasicChordMessage m)
    {
        await OpenAndShareBasicChordAsync(m.Data);
    }

    private async void OnOpenAndShareBasicChordColorMessageMessageReceived(object recipient, OpenAndShareBasicChordColorMessage m)
    {
        await OpenAndShareBasicChordColorAsync(m.Data);
    }

    private async void OnOpenAndShareNotBasicChordMessageMessageReceived(object recipient, OpenAndShareNotBasicChordMessage m)
    {
        await OpenAndShareNotBasicChordAsync(m.Data);
    }

    private async void OnTuningPresetSelectedForGuitarNeckMessageMessageReceived(object recipient, TuningToGuitarNeckMessage m)
    {
        await TuningPresetSelectedForGuitarNeck(m.Data);
    }
}
