/*
 * Draws and updates the guitar neck display and keeps the view model's state in step with it.
 * DisplayMuteCross parses a position string into small cross grids and adds them to note cells.
 * RecenterChord and the press/release pair move and lock the neck scroll view, and show or hide
 * controls for each mode. The tune commands step one string by a semitone in `tuning`, update that
 * string's tune buttons, then either shift the dressed scale notes ("Gamme") or move the selected
 * notes by one fret. PressDisplayChordAsyncCmd must run before ReleaseDisplayChordAsyncCmd, since
 * release restores the scroll offset and times the press from values that press stores; the loops
 * at the end switch all 12 tonic buttons or all 25 chord colour buttons at once.
 */
using CommunityToolkit.Maui.Storage;
using DorveMex.MVVMView;
using DorveMex.Resources.Styles;
using Microsoft.Maui.Controls.Shapes;
using Plugin.Maui.Audio;
using static DorveMex.MVVMModel.Chord;
using static DorveMex.MVVMModel.Transvers;
using static DorveMex.MVVMView.MainPage;
using Application = Microsoft.Maui.Controls.Application;

namespace DorveMex.MVVMViewModel;

public partial class MainVM : BaseVM
{

    /// <summary>
    /// Expects entries joined by "%", optionally inside parentheses, each shaped
    /// "string_fret_values", where values are joined by "+". Example "(2_3_1+3)": string 2, fret 3,
    /// values 1 and 3, giving crosses in rows 0–1 and 4–5 of a new six-row grid added to that
    /// note's cell.
    /// </summary>
    void DisplayMuteCross(string MuteCrossPositions)
    {
        // Runs before any new cross grid is created, so the clearing happens before this call adds
        // anything.
        RemoveMuteCrossPositions();
        // An empty argument gives one empty entry, which int.Parse rejects with a FormatException.
        foreach (string s in MuteCrossPositions.Replace("(", "").Replace(")", "").Split("%"))
        {
            int guitStr = int.Parse(s.Split("_")[0]);
            int numFret = int.Parse(s.Split("_")[1]);
            // Left-handed layouts mirror the fret index around 7, so fret 2 becomes 5 before the
            // cell is looked up.
            if (App.leftOrRightHanded == "LeftHanded")
            { numFret = 7 - numFret; }
            // The string and fret are turned into an index into App.gridNote, the same index
            // recorded in memoMuteCrossPositions below.
            int numNote = ConvertGuitStrAndFretToNum(numFret, guitStr);
            //hauteur d'un 6eme des corde-frette
            double rowHeight = rowHeightFret[guitStr] / 6;

            //grille de 2 x 6 lignes pour les croix
            var grid = new Grid { RowDefinitions = { new RowDefinition() { Height = rowHeight }, 
                                                    new RowDefinition() { Height = rowHeight },
                                                    new RowDefinition() { Height = rowHeight }, 
                                                    new RowDefinition() { Height = rowHeight },
                                                    new RowDefinition() { Height = rowHeight },
                                                    new RowDefinition() { Height = rowHeight } },
                                    ColumnDefinitions = { new ColumnDefinition() { Width = RowHeightFret01 / 6 } } , RowSpacing = 0
                                    };
            //les crose à l'intérieur (s.Split[2])
            foreach (string Strne in s.Split("_")[2].Split("+"))
            {
                //croix haute;
                int intStrne = int.Parse(Strne)-1;

                // Both crosses share one geometry and are each sized to one sixth of the cell
                // height, so each pair fills two of the six rows.
                var BlacCross = new Path { Data = App.blackCrossGeom, 
                    Fill = Colors.Black, StrokeThickness = 1 , Stroke = Colors.Black,
                    Aspect = Stretch.Fill,
                    HeightRequest = rowHeightFret[guitStr] / 6,
                    WidthRequest = RowHeightFret01 / 6,
                };

                //croix basse;
                var BlacCross2 = new Path
                {
                    Data = App.blackCrossGeom,
                    Fill = Colors.Black,
                    StrokeThickness = 1,
                    Stroke = Colors.Black,
                    Aspect = Stretch.Fill,
                    HeightRequest = rowHeightFret[guitStr] / 6,
                    WidthRequest = RowHeightFret01 / 6
                };
                // Value v takes rows 2(v−1) and 2(v−1)+1; with value 2 the crosses go into rows 2
                // and 3.
                grid.Add(BlacCross, 0, 2 * intStrne);
                grid.Add(BlacCross2, 0, 2 * intStrne + 1);
            }; 
            grid.HorizontalOptions = LayoutOptions.Center;
            // The StyleId tag sets these grids apart from the other children of the note cell.
            grid.StyleId = "MuteCrossPositions";
            // The cross grid sits at cell (0,0) of the note's own grid, above content added
            // earlier.
            App.gridNote[numNote].Add(grid, 0, 0);
            // Records the note index each time, so the list has one entry per parsed entry.
            memoMuteCrossPositions.Add(numNote);
        }
    }


    /// <summary>
    /// Scrolls the neck so the chord's fret span is centred, unless byPassAutoScroll is set. The
    /// target comes from CalculScrollToCenterChord using the chord's first and last fret and is
    /// then clamped before scrolling.
    /// </summary>
    async Task RecenterChord(Chord c)
    {
        // A null chord or one with an empty Id is treated as "nothing to show" and leaves the
        // scroll unchanged.
        if (c == null)
            return;
        if (c.Id == "")
            return;

        if (byPassAutoScroll == false)
        {
            double blockSize = Ssize;
            double positionScrollToGet = CalculScrollToCenterChord(int.Parse(c.FirstFret),int.Parse(c.LastFret));

            // Upper clamp first: with Ssize 50 and scrollMax 1000, a target of 1200 becomes 950.
            if (positionScrollToGet >= scrollMax)
                positionScrollToGet = scrollMax - blockSize;

            // Lower clamp runs second, so it wins when both apply; a target of 30 becomes 50. In
            // that case the under-head alert and the under-head markers for frets 1 to 8 are
            // hidden too.
            if (positionScrollToGet < blockSize)
            {
                positionScrollToGet = blockSize;
                //Pour cette raison on masque aussi "AlertSlideUnderHeadIsVisible"
                AlertSlideUnderHeadIsVisible = false;
                for (int i = 1; i <= 8; i++)
                { RefreshFretUnderHeadIsVisible(i, false); }
            }
            //on montre tous les notes sauf les bloquées en haut "gridBlockedAllNotes"
            for (int i = 0; i <= 95; i++)
            {
                // Indices 0 to 95 cover every note cell, so any note hidden by the display mode
                // becomes visible again.
                App.gridNote[i].IsVisible = true;
            }
            // App.userScroll stays false for the 50 ms delay and the programmatic scroll, and is
            // set back to true only once ScrollToAsync has finished.
            App.userScroll = false;
            await Task.Delay(50);
            await scrollViewManche.ScrollToAsync(0, positionScrollToGet, false);
            App.userScroll = true;
        }
    }

    /// <summary>
    /// Fills the fingering panel from the notes on the neck when at least one note is selected. The
    /// four action buttons are hidden at the end, even with no selection, but not when the chord
    /// read returns null.
    /// </summary>
    void ShowInfosFingering()
    {

        //si liste des notes sélectionnées pas vide on affiche les infos fingering
        if (SelectedNotes.Count != 0)
        {
            // The false argument is passed straight to ReadTheChordOnTheFretBoard; the result also
            // becomes CurrentChord for the rest of the view model.
            CurrentChord = ReadTheChordOnTheFretBoard(false);
            if (CurrentChord == null)
                return;

            CapoAndFretGuitStr = CurrentChord.CapoAndFretGuitStr;
            // The two parts are joined with "*", for example "4*" followed by the tuning text.
            NumNotesAndTuning = CurrentChord.NumNotes + "*" + CurrentChord.Tuning;
            InfosFingeringIsVisible = true;
        }

        BtVoirIsVisible = BtShareIsVisible = BtInvertIsVisible = BtRefreshIsVisible = false;
    }

    /// <summary>
    /// Returns true for presses shorter than 300 ms. A 250 ms tap gives true, which makes the
    /// release show the long-press hint; 400 ms gives false.
    /// </summary>
    bool DisplayLongPressAlertOrNot()
    {
        if (pressDuration < TimeSpan.FromMilliseconds(300))
            return true;
        return false;
    }

    /// <summary>
    /// Enters "display" mode. It saves the scroll offset and the press time for
    /// ReleaseDisplayChordAsyncCmd, hides the mode grids and controls, scrolls to the chord, locks
    /// the scroll view and, in "Crea" mode, hides unselected notes. It finishes only after a 900 ms
    /// wait.
    /// </summary>
    async Task PressDisplayChordAsyncCmd()
    {
        ColonneDroiteQCG_Opacity = 0;
        LabelBigNumFretIsVisible = true;

        // Saved before any scrolling so the release can bring the neck back to where the user left
        // it.
        MemoNeckScrollBeforeDisplay = scrollViewManche.ScrollY;


        // The flag is true only while ShowInfosFingering runs, so only code reached from that call
        // sees it set.
        Transvers.FromBtDisplay = true;
        ShowInfosFingering();
        Transvers.FromBtDisplay = false;

        // Start time used by the release to work out pressDuration.
        buttonPressTime = DateTime.Now;

        // Called with −1 for both frets, unlike RecenterChord, which passes the chord's real first
        // and last fret.
        double positionScrollToGet = CalculScrollToCenterChord(-1,-1);

        CancelTuningCrossIsVisible = false;

        // Only "Crea" and "Gamme" hide their grids here; other modes keep them.
        if (memoModeCreaOrIdOrGamme == "Crea")
        {
            HideGridTonics();
            HideGridChordsColor();
        }
        else if (memoModeCreaOrIdOrGamme == "Gamme")
        {
            HideGridTonics();
            HideGridGammeNotes();
        }

        GrabCreaIdQuizGammeIsVisible = false;
        BtSaveTuningIsVisible = false;
        BtTuningPresetsIsVisible = false;
        BtCapoIsVisible = false;
        AlertSlideUnderCapoIsVisible = false;
        BtVoirIsVisible = BtShareIsVisible = BtInvertIsVisible = BtRefreshIsVisible = false;

        // Only an upper clamp here, to scrollMax − 1; RecenterChord uses scrollMax − Ssize and
        // also clamps from below.
        if (positionScrollToGet >= scrollMax)
            positionScrollToGet = scrollMax - 1;
        await scrollViewManche.ScrollToAsync(0, positionScrollToGet, false);

        // The view is locked after the scroll above; the release unlocks it before scrolling back.
        scrollViewManche.IsEnabled = false;

        // A remembered visible note is hidden when it has no selected path or its path is hidden,
        // so only the selected notes stay on screen.
        if (memoModeCreaOrIdOrGamme == "Crea" && memoVisibleNoteNums.Count != 0)
        {
            foreach (int noteInt in memoVisibleNoteNums)
            {
                if (GetSelectedPath(noteInt) == null || GetSelectedPath(noteInt).IsVisible == false)
                { App.gridNote[noteInt].IsVisible = false; }
            }
        }

        // The task completes only after this 900 ms wait, once all the changes above are in place.
        await Task.Delay(900);
    }

    /// <summary>
    /// Undoes PressDisplayChordAsyncCmd. It restores the layout and the saved scroll offset, checks
    /// the press length, then shows the buttons and grids that fit the search and mode.
    /// </summary>
    async Task ReleaseDisplayChordAsyncCmd()
    {
        ColonneDroiteQCG_Opacity = 1; //setting scrollViewManche opacity=1 from .xaml
        LabelBigNumFretIsVisible = false;
        dontScrollChordColors = true;
        BlockedHdeMancheTranslationY = 0;

        #region Setting scrollViewManche back
        // Must come before ScrollToAsync, because the press left the scroll view disabled.
        scrollViewManche.IsEnabled = true;
        await scrollViewManche.ScrollToAsync(0, MemoNeckScrollBeforeDisplay, false);
        #endregion

        // Measured from the time stored by the press: a release 0.2 s later gives 200 ms, and the
        // hint below appears unless DontDisplayAlertLongPress is set.
        pressDuration = DateTime.Now - buttonPressTime;
        if (DisplayLongPressAlertOrNot() && DontDisplayAlertLongPress == false)
        {
            Transvers.Toast(Resources.Lang.LangResource.AlertLongPress,
                            2, 10, App.static3XLsize, App.color_F);
        }
        // Express search keeps all four action buttons hidden. Otherwise Voir, Share and Invert
        // return, and Refresh returns only when there are wanted notes and no quiz is being
        // verified.
        if (App.ExpressOrNotExpressSearch == "ExpressSearch")
        {
            BtRefreshIsVisible = BtVoirIsVisible = BtShareIsVisible = BtInvertIsVisible = false;
        }
        else
        {
            if (wantedNotes.Count != 0 && App.onVerifyQuizz == false)
            { BtRefreshIsVisible = true; }

            BtVoirIsVisible = BtShareIsVisible = BtInvertIsVisible = true;
        }

        // The save button appears only for a tuning not already stored.
        BtSaveTuningIsVisible = Transvers.TuningAlreadyThere(tuning) == false;
        BtTuningPresetsIsVisible = true;
        CancelTuningCrossIsVisible = true;
        InfosFingeringIsVisible = false;
        GrabCreaIdQuizGammeIsVisible = true;
        BtCapoIsVisible = true;

        // The same test as in the press, applied the other way, so the cells the press hid become
        // visible again.
        if (memoModeCreaOrIdOrGamme == "Crea")
        {
            foreach (int noteInt in memoVisibleNoteNums)
            {
                if (GetSelectedPath(noteInt) == null || GetSelectedPath(noteInt).IsVisible == false)
                { App.gridNote[noteInt].IsVisible = true; }
            }
        }

        // Quiz and express search take priority over the mode; they also hide the
        // Crea/Id/Quiz/Gamme grab control that was just made visible.
        if (OnQuizz || App.ExpressOrNotExpressSearch == "ExpressSearch")
        {
            GrabCreaIdQuizGammeIsVisible = false;
            ShowGridTonics();
            ShowGridChordsColor();
        }
        else if (memoModeCreaOrIdOrGamme == "Crea")
        {
            ShowGridTonics();
            ShowGridChordsColor();
        }
        else if (memoModeCreaOrIdOrGamme == "Gamme")
        {
            ShowGridTonics();
            ShowGridGammeNotes();
        }
    }
    #region Tuning Management
    /// <summary>
    /// Shows the new note on a string's tune buttons. The text path comes from the sharp-named
    /// note, and both buttons take the note's colour. When that colour is white, the five
    /// accidentals listed get the lower neighbour's colour on the down button and the upper
    /// neighbour's on the up button.
    /// </summary>
    void ChangeTuneButtonColor(int num, Note NewNote)
    {
        var color = Colors.White;
        //txt
        string NewNoteStr = ConvertNoteToDieseStrNote(NewNote);

        RefreshTuneButtonTextPath(num, GetPathStrFormNoteStr(NewNoteStr));

        color = ConvertNoteToColor(NewNote);

        if (color == Colors.White)
        {
            // Example: Fd colours the down button like F and the up button like G. A white note
            // outside these five cases leaves the button colours as they were.
            switch (NewNote)
            {
                case Note.Bb:
                    RefreshTuneDownButtonColor(num, ConvertNoteToColor(Note.A));
                    RefreshTuneUpButtonColor(num, ConvertNoteToColor(Note.B));
                    break;
                case Note.Cd:
                    RefreshTuneDownButtonColor(num, ConvertNoteToColor(Note.C));
                    RefreshTuneUpButtonColor(num, ConvertNoteToColor(Note.D));
                    break;
                case Note.Eb:
                    RefreshTuneDownButtonColor(num, ConvertNoteToColor(Note.D));
                    RefreshTuneUpButtonColor(num, ConvertNoteToColor(Note.E));
                    break;
                case Note.Fd:
                    RefreshTuneDownButtonColor(num, ConvertNoteToColor(Note.F));
                    RefreshTuneUpButtonColor(num, ConvertNoteToColor(Note.G));
                    break;
                case Note.Gd:
                    RefreshTuneDownButtonColor(num, ConvertNoteToColor(Note.G));
                    RefreshTuneUpButtonColor(num, ConvertNoteToColor(Note.A));
                    break;
            }


        }
        else
        {
            RefreshTuneDownButtonColor(num, color);
            RefreshTuneUpButtonColor(num, color);
        }
    }

    /// <summary>
    /// Steps one string by a semitone in `tuning` and refreshes its buttons. Returns false and
    /// leaves `tuning` untouched when the step would land on one of the two stop values for that
    /// string; in that case it only shows the "can't go further" toast.
    /// </summary>
    bool ChangeTuneButtonTextAndColor(int NumStr, string UpOrDown) //UpOrDown->"Up" OR "Down"
    {
        // The unmirrored number is kept because the buttons are refreshed by their on-screen
        // position, while the tuning field is chosen by the mirrored number.
        int NumStr_2 = NumStr;
        // Left-handed layouts reverse string order: 1 ↔ 6, 2 ↔ 5, 3 ↔ 4.
        if (App.leftOrRightHanded == "LeftHanded")
        {
            NumStr = 7 - NumStr;
        }

        NoteAndOct NewNote = NoteAndOct.A2;
        int direction;

        if (UpOrDown == "Up")
        { direction = 1; }
        else
        { direction = -1; }


        switch (NumStr)
        {
            case 1:
                // The step is done on the enum's integer value, so +1 or −1 moves to the next
                // declared member. The result is checked against the stop values before anything
                // is stored.
                NewNote = (NoteAndOct)((int)tuning.Corde01 + direction);

                // boucle "if" pour éviter les aberrations comme un E4 plus haut qu'un C2
                if (NewNote == NoteAndOct.Gd1 || NewNote == NoteAndOct.C3)
                {
                    Transvers.Toast(Resources.Lang.LangResource.CantGoFurther, 3, 10, App.static3XLsize, App.color_F);
                    return false;
                }

                tuning.Corde01 = NewNote;

                break;
            case 2:
                NewNote = (NoteAndOct)((int)tuning.Corde02 + direction);
                if (NewNote == NoteAndOct.Cd2 || NewNote == NoteAndOct.F3)
                {
                    Transvers.Toast(Resources.Lang.LangResource.CantGoFurther, 3, 10, App.static3XLsize, App.color_F);
                    return false;
                }
                tuning.Corde02 = NewNote;
                break;
            case 3:
                NewNote = (NoteAndOct)((int)tuning.Corde03 + direction);
                if (NewNote == NoteAndOct.Fd2 || NewNote == NoteAndOct.Bb3)
                {
                    Transvers.Toast(Resources.Lang.LangResource.CantGoFurther, 3, 10, App.static3XLsize, App.color_F);
                    return false;
                }
                tuning.Corde03 = NewNote;
                break;
            case 4:
                NewNote = (NoteAndOct)((int)tuning.Corde04 + direction);
                if (NewNote == NoteAndOct.B2 || NewNote == NoteAndOct.Eb4)
                {
                    Transvers.Toast(Resources.Lang.LangResource.CantGoFurther, 3, 10, App.static3XLsize, App.color_F);
                    return false;
                }
                tuning.Corde04 = NewNote;
                break;
            case 5:
                NewNote = (NoteAndOct)((int)tuning.Corde05 + direction);
                if (NewNote == NoteAndOct.Eb3 || NewNote == NoteAndOct.G4)
                {
                    Transvers.Toast(Resources.Lang.LangResource.CantGoFurther, 3, 10, App.static3XLsize, App.color_F);
                    return false;
                }
                tuning.Corde05 = NewNote;
                break;
            case 6:
                NewNote = (NoteAndOct)((int)tuning.Corde06 + direction);
                if (NewNote == NoteAndOct.Gd3 || NewNote == NoteAndOct.C5)
                {
                    Transvers.Toast(Resources.Lang.LangResource.CantGoFurther, 3, 10, App.static3XLsize, App.color_F);
                    return false;
                }
                tuning.Corde06 = NewNote;
                break;
        }
        //encore la différence Tonique/Note diatonique
        Note NewNote2 = ConvertNoteAndOctToNote(NewNote, NumStr);
        ChangeTuneButtonColor(NumStr_2, NewNote2);

        return true;
    }

    /// <summary>
    /// Draws one scale note at full opacity when selected and at 0.5 otherwise, and updates the
    /// scale bookkeeping. A selected note is added once to currentGammeAllSelectedNumNotes and once
    /// to the bucket at sortedArrayIndex. An unselected one goes to
    /// currentGammeAllUnSelectedNumNotes unless it is already in the selected list.
    /// </summary>
    void DressOneGammeNoteAndSetMemoGamme(int numNote, int sign,int sortedArrayIndex, bool selectOrNot)
    {
        double opacity;
        if(selectOrNot)
        { opacity = 1; }
        else { opacity = 0.5; }

        DressOneGammeNote(numNote, sign, opacity);
        
        if (selectOrNot)
        {
            SelectOneGammeNote(numNote);
            if (currentGammeAllSelectedNumNotes.Contains(numNote) == false)
            { currentGammeAllSelectedNumNotes.Add(numNote); }
            if (sortedArrayOfGammeNotesOnTheNeck[sortedArrayIndex].Contains(numNote) == false)
            { sortedArrayOfGammeNotesOnTheNeck[sortedArrayIndex].Add(numNote); }
        }
        else
        {
            if (currentGammeAllSelectedNumNotes.Contains(numNote) == false)
            { currentGammeAllUnSelectedNumNotes.Add(numNote); }
        }
    }

    /// <summary>
    /// Applies a semitone step to one string, then moves what is drawn on that string by one fret
    /// so each pitch stays where it now sounds. Tuning up moves a pitch one fret lower; tuning down
    /// moves it one fret higher. "Gamme" mode shifts the dressed scale notes; other modes move the
    /// first selected note found on the string.
    /// </summary>
    void TuneUpOrDownStr(string NumStr, string UpOrDown)  //UpOrDown-> "up"||"Down"
    {
        //copie obligatoire car tunning est un type référence
        Tuning startTuning = new Tuning(tuning.Corde01, tuning.Corde02, tuning.Corde03, tuning.Corde04, tuning.Corde05, tuning.Corde06);

        // Checked after the copy; an empty string leaves `tuning` unchanged.
        if (String.IsNullOrEmpty(NumStr))
        { return; }

        int numStr = int.Parse(NumStr);
        // A refused step stops everything, so no note is moved for a tuning that did not change.
        if(ChangeTuneButtonTextAndColor(numStr, UpOrDown) == false)
        { return; }

        #region common code to all cases (Chord Creation, or Gamme, same or quiz or comparison
        //si corde accordé "standard" on retire le AquaLine 
        if (tuning.IsStandard())
        {
            AquaLineHeight = 0;
            CancelTuningCrossIsVisible = false;
        }
        else
        {
            // A non-standard tuning shows the aqua line at half the height of
            // App.staticHeigthFrets[15], together with the cancel cross.
            AquaLineHeight = App.staticHeigthFrets[15] / 2;
            CancelTuningCrossIsVisible = true;
        }

        // Mirrored here for note indexing; ChangeTuneButtonTextAndColor got the unmirrored number
        // and mirrors it itself.
        if (App.leftOrRightHanded == "LeftHanded")
        {
            numStr = 7 - numStr;
        }
        #endregion

        if (memoModeCreaOrIdOrGamme == "Gamme")
        {
            // Note indices at fret 15 and at fret 0 of this string, the two ends of the loops
            // below.
            int numNoteHighest = ConvertGuitStrAndFretToNumForTuneUpOrDown(numStr, 15);
            int numNoteLowest = ConvertGuitStrAndFretToNumForTuneUpOrDown(numStr, 0); //lowest est de l'autre coté sur l'environement graphique (touche sèche)

            // Names are computed against startTuning, so they are the pitches these frets had
            // before the step.
            string noteStrHighest = ConvertNumNoteToNoteAndOctStr(numNoteHighest,startTuning);
            // The pitch one semitone above the old fret-15 pitch, which is what fret 15 sounds
            // after tuning up.
            string noteNextStrHighest = ConvertNoteAndOctStrToNextOrPreviousNoteAndOctStr(noteStrHighest, "Next");

            string noteStrLowest = ConvertNumNoteToNoteAndOctStr(numNoteLowest,startTuning); //lowest est de l'autre coté sur l'environement graphique (touche sèche)
            // The pitch one semitone below the old open-string pitch, which is what fret 0 sounds
            // after tuning down.
            string noteLastStrLowest = ConvertNoteAndOctStrToNextOrPreviousNoteAndOctStr(noteStrLowest, "Previous");


            //sortedArrayOfGuitStringNote est un tableau trié, il faut trouver quelle case contient le contenu.
            int indexOfSortedArray = 0;
            int numNote = 0;
            int undressingSign = 0;
            // The loop walks upward from fret 0 because each note is redrawn one index lower. The
            // redrawn note has then already been visited, so a later undress step cannot erase it.
            if (UpOrDown == "Up")
            {
                //puis modifier les couleurs des notes affichées à la bonne frette de la corde choisie
                for (int numNoteG = ConvertGuitStrAndFretToNumForTuneUpOrDown(numStr, 0); numNoteG <= numNoteHighest; numNoteG++)
                {
                    UnDressOneGammeNote(numNoteG);

                    // Example: a selected note at fret 5 is taken out of the selected list and its
                    // bucket, then drawn again as selected at fret 4 with the sign for the new
                    // tuning.
                    if (currentGammeAllSelectedNumNotes.Contains(numNoteG))
                    {
                        currentGammeAllSelectedNumNotes.Remove(numNoteG);

                        //on va chercher dans quel indexOfSortedArray la note est enregistrée
                        bool found = false;
                        // Finds the bucket that holds the note and stops at the first match; its
                        // index is reused for the redraw and for the fret-15 update below.
                        for (int arrayIndex = 0; arrayIndex < sortedArrayOfGammeNotesOnTheNeck.Count() && !found; arrayIndex++)
                        {
                            foreach (int num in sortedArrayOfGammeNotesOnTheNeck[arrayIndex])
                            {
                                if (num == numNoteG)
                                {
                                    numNote = num;
                                    indexOfSortedArray = arrayIndex;
                                    found = true;
                                    break;
                                }
                            }
                        }

                        sortedArrayOfGammeNotesOnTheNeck[indexOfSortedArray].Remove(numNote);

                        // A selected open-string pitch has no lower fret to move to, so it is only
                        // undressed.
                        if (ConvertNumToFret(numNoteG) != 0)
                        {
                            undressingSign = ConvertNumNoteToSign(MainPage.Tonic, numNoteG - 1, tuning);
                            DressOneGammeNoteAndSetMemoGamme(numNoteG - 1, undressingSign, indexOfSortedArray, true);
                        }
                    }
                    else if(currentGammeAllUnSelectedNumNotes.Contains(numNoteG))
                    {
                        // Unselected notes shift the same way, drawn at 0.5 opacity one fret
                        // lower.
                        undressingSign = ConvertNumNoteToSign(MainPage.Tonic, numNoteG - 1, tuning);
                        currentGammeAllUnSelectedNumNotes.Remove(numNoteG);

                        if (currentGammeStrNoteAndOctave.Contains(noteStrHighest))
                        {
                            DressOneGammeNoteAndSetMemoGamme(numNoteHighest, undressingSign, indexOfSortedArray, false);
                        }

                        //On tente de claire puis redessiner une note, si on est pas à la frette 00;, on toche pas NumNoteLowest parce que l'on tune-up sont les notes 1 frette plus haut
                        if (ConvertNumToFret(numNoteG) != 0)
                        {
                            DressOneGammeNoteAndSetMemoGamme(numNoteG - 1, undressingSign, indexOfSortedArray, false);
                        }
                    }
                }

                //modification NumNoteHighest
                if (currentGammeStrNoteAndOctave.Contains(noteNextStrHighest))
                {
                    // Fret 15 now sounds the next pitch. It is drawn selected when that pitch with
                    // its octave is in the scale, and at 0.5 opacity when only its pitch class is.
                    undressingSign = ConvertNumNoteToSign(MainPage.Tonic, numNoteHighest, tuning);

                    DressOneGammeNoteAndSetMemoGamme(numNoteHighest, undressingSign, indexOfSortedArray, true);
                }
                else if (currentGammeStrNote.Contains(ConvertStrNoteAndOctToStrNote(noteNextStrHighest)))
                {
                    undressingSign = ConvertNumNoteToSign(MainPage.Tonic, numNoteHighest, tuning);

                    DressOneGammeNoteAndSetMemoGamme(numNoteHighest, undressingSign, indexOfSortedArray, false);
                }
            }
            else //UpOrDown = "Down"
            {
                //puis modifier les couleurs des notes affichées à la bonne frette de la corde choisie
                for (int numNoteG = ConvertGuitStrAndFretToNumForTuneUpOrDown(numStr, 15); numNoteG >= ConvertGuitStrAndFretToNumForTuneUpOrDown(numStr, 0); numNoteG--)
                {
                    // The mirror of the upward case: the loop walks down from fret 15 and redraws
                    // each note one index higher.
                    UnDressOneGammeNote(numNoteG);

                    if (currentGammeAllSelectedNumNotes.Contains(numNoteG))
                    {
                        currentGammeAllSelectedNumNotes.Remove(numNoteG);

                        //on va chercher dans quel indexOfSortedArray la note est enregistrée
                        bool found = false;
                        for (int arrayIndex = 0; arrayIndex < sortedArrayOfGammeNotesOnTheNeck.Count() && !found; arrayIndex++)
                        {
                            foreach (int num in sortedArrayOfGammeNotesOnTheNeck[arrayIndex])
                            {
                                if (num == numNoteG)
                                {
                                    numNote = num;
                                    indexOfSortedArray = arrayIndex;
                                    found = true;
                                    break;
                                }
                            }
                        }

                        sortedArrayOfGammeNotesOnTheNeck[indexOfSortedArray].Remove(numNote);

                        // A selected fret-15 pitch has no higher fret to move to, so it is only
                        // undressed.
                        if (ConvertNumToFret(numNoteG) != 15)
                        {
                            undressingSign = ConvertNumNoteToSign(MainPage.Tonic, numNoteG + 1, tuning);
                            DressOneGammeNoteAndSetMemoGamme(numNoteG + 1, undressingSign, indexOfSortedArray, true);
                        }

                    }
                    else if (currentGammeAllUnSelectedNumNotes.Contains(numNoteG))
                    {
                        undressingSign = ConvertNumNoteToSign(MainPage.Tonic, numNoteG + 1, tuning);
                        currentGammeAllUnSelectedNumNotes.Remove(numNoteG);

                        // Uses the old open-string pitch, noteStrLowest, to decide whether to draw
                        // the fret-0 cell at 0.5 opacity.
                        if (currentGammeStrNoteAndOctave.Contains(noteStrLowest))
                        {
                            DressOneGammeNoteAndSetMemoGamme(numNoteLowest, undressingSign, indexOfSortedArray, false);
                        }

                        //On tente de claire puis redessiner une note, si on est pas à la frette 15;, on toche pas NumNoteHighest parce que l'on tune-up sont les notes 1 frette plus haut
                        if (ConvertNumToFret(numNoteG) != 15)
                        {
                            undressingSign = ConvertNumNoteToSign(MainPage.Tonic, numNoteG + 1, tuning);
                            DressOneGammeNoteAndSetMemoGamme(numNoteG + 1, undressingSign, indexOfSortedArray, false);
                        }
                    }
                }

                //modification NumNoteLowest
                if (currentGammeStrNoteAndOctave.Contains(noteLastStrLowest))
                {
                    // Fret 0 now sounds the previous pitch. It is drawn selected when that pitch
                    // with its octave is in the scale, and at 0.5 opacity when only its pitch
                    // class is.
                    undressingSign = ConvertNumNoteToSign(MainPage.Tonic, numNoteLowest, tuning);
                    DressOneGammeNoteAndSetMemoGamme(numNoteLowest, undressingSign, indexOfSortedArray, true);
                }
                else if (currentGammeStrNote.Contains(ConvertStrNoteAndOctToStrNote(noteLastStrLowest)))
                {
                    undressingSign = ConvertNumNoteToSign(MainPage.Tonic, numNoteLowest, tuning);
                    DressOneGammeNoteAndSetMemoGamme(numNoteLowest, undressingSign, indexOfSortedArray, false);
                }
            }
            return;
        }
        else
        {
            if (UpOrDown == "Up")
            {
                // Only the first selected note found from fret 0 upward is moved, because of the
                // break statements below.
                for (int NumNote = ConvertGuitStrAndFretToNumForTuneUpOrDown(numStr, 0); NumNote <= ConvertGuitStrAndFretToNumForTuneUpOrDown(numStr, 15); NumNote++)
                {
                    if (SelectedNotes.Keys.Contains(NumNote))
                    {
                        int Sign;
                        Sign = ConvertNumNoteToSign(MainPage.Tonic, NumNote, startTuning);

                        // A note above the open string moves one fret down and keeps the sign
                        // computed from startTuning. If the target is already selected, the old
                        // entry is simply dropped.
                        if (ConvertNumToFret(NumNote) != 0)
                        {
                            RefreshBlockedIsVisibleHautManche(ConvertNumToGuitString(NumNote), true);

                            SelectedNotes.Remove(NumNote);
                            if (!SelectedNotes.ContainsKey(NumNote - 1))
                            {
                                DeselectNotesTooFar(NumNote - 1);
                                SelectedNotes.Add(NumNote - 1, Sign);
                                //on faite -1 car on prend le dessous de la note qui est sense voir (la frette la plus basse), c'est le même résultat avec *(-1) mais syntaxiquement ça me parait pas claire
                                RefreshBlockedIsVisibleHautManche(ConvertNumToGuitString(NumNote - 1), false);
                            }

                            break;
                        }
                        else
                        {
                            // An open-string note cannot move lower, so it goes through the click
                            // handler for an already selected note.
                            ClickSurNoteDejaSelected(NumNote, Sign);
                            break;
                        }
                    }

                }
            }
            else
            {
                //boucle "else" si l'on tune-down
                for (int NumNote = ConvertGuitStrAndFretToNumForTuneUpOrDown(numStr, 15); NumNote >= ConvertGuitStrAndFretToNumForTuneUpOrDown(numStr, 0); NumNote--)
                {
                    // Scans from fret 15 downward and moves the first selected note one fret up; a
                    // fret-15 note goes through the click handler instead.
                    if (SelectedNotes.Keys.Contains(NumNote))
                    {
                        Path selectedPath = GetSelectedPath(NumNote);
                        int Sign;
                        Sign = ConvertNumNoteToSign(MainPage.Tonic, NumNote, startTuning);
                        // The old path is hidden before the move; GetSelectedPath must return a
                        // path here because the note is a key in SelectedNotes.
                        selectedPath.IsVisible = false;

                        RefreshBlockedIsVisibleHautManche(ConvertNumToGuitString(NumNote), true);
                        if (ConvertNumToFret(NumNote) != 15)
                        {
                            RefreshBlockedIsVisibleHautManche(ConvertNumToGuitString(NumNote - 1), false);

                            SelectedNotes.Remove(NumNote);
                            if (!SelectedNotes.ContainsKey(NumNote + 1))
                            {
                                DeselectNotesTooFar(NumNote + 1);
                                SelectedNotes.Add(NumNote + 1, Sign);
                                RefreshBlockedIsVisibleHautManche(ConvertNumToGuitString(NumNote + 1), false);
                            }

                            break;
                        }
                        else
                        {
                            ClickSurNoteDejaSelected(NumNote, Sign);
                            break;
                        }
                    }
                }
            }

            SelectedNotes = SelectedNotes;
            DisplayNotes(); //demande la MAJ des coul et labels; Sion boucle car  le ChordComplete est perdu
        }
        // Refreshed after the notes move, using the new tuning.
        BtSaveTuningIsVisible = Transvers.TuningAlreadyThere(tuning) == false;
        CurrentTuningName = Transvers.TuningToTuningName(tuning);
    }

    /// <summary>
    /// Ignored while a quiz is being verified and when no string number is given.
    /// </summary>
    void TuneUpCmd(string NumStr)
    {
        if (App.onVerifyQuizz)
        return;
        
        if (String.IsNullOrEmpty(NumStr))
            return;
        TuneUpOrDownStr(NumStr, "Up");
    }

    void TuneDownCmd(string NumStr)
    {
        if (App.onVerifyQuizz)
        return;

        if (String.IsNullOrEmpty(NumStr))
            return;
        TuneUpOrDownStr(NumStr, "Down");
    }
#endregion

        #region Utile pour fonctions "RefreshFretBoardTonic" pour l'affichage tonique ET ICI DANS MOVE
    /// <summary>
    /// Tonic buttons are indexed 0 to 11, one per semitone; these three helpers each touch all
    /// twelve.
    /// </summary>
    void GetAllButtonsTonicVisible()
    {
        for (int num = 0; num < 12; num++)
        {
            RefreshBtTonicIsVisible(num, true);
        }
    }

    void GetAllButtonsTonicUnVisible()
    {
        for (int num = 0; num < 12; num++)
        {
            RefreshBtTonicIsVisible(num, false);
        }
    }

    void AllButtonsTonicTextInAqua()
    {
        for (int num = 0; num < 12; num++)
        {
            RefreshBtTonicTextColor(num, Colors.Aqua);
        }
    }

        #endregion

        #region Utile pour fonctions "RefreshFretBoardChordColor" pour l'affichage de sélection de couleur d'actif

    /// <summary>
    /// Chord colour buttons are indexed 0 to 24; every helper below loops over all 25.
    /// </summary>
    void GetAllButtonsChordColorUnVisible()
    {
        for (int num = 0; num < 25; num++)
        {
            RefreshBtChordColorIsVisible(num, false);
        }
    }

    void GetAllButtonsChordColorVisible()
    {
        for (int num = 0; num < 25; num++)
        {
            RefreshBtChordColorIsVisible(num, true);
        }
    }

    void AllButtonsChordColorTextInAqua()
    {
        for (int num = 0; num < 25; num++)
        {
            RefreshBtChordColorTextColor(num, Colors.Aqua);
        }
    }

    /// <summary>
    /// Sets Transparent, which is the value AllButtonsChordColorBackgroundAreInBlack checks for.
    /// </summary>
    void AllButtonsChordColorBackgroundInBlack()
    {
        for (int num = 0; num < 25; num++)
        {
            RefreshBtChordColorBackgroundColor(num, Colors.Transparent);
        }
    }

    /// <summary>
    /// Returns false at the first button whose background is not Transparent; true only when all 25
    /// are.
    /// </summary>
    bool AllButtonsChordColorBackgroundAreInBlack()
    {
        for (int num = 0; num < 25; num++)
        {
            if (BtChordColorBackgroundColor(num) != Colors.Transparent)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Only buttons whose text is still Aqua are dimmed; buttons already in another colour keep it.
    /// </summary>
    void AllNotSelectedButtonsChordColorTextInDarkSlateGray()
    {
        for (int num = 0; num < 25; num++)
        {
            if (BtChordColorTextColor(num) == Colors.Aqua)
            { RefreshBtChordColorTextColor(num, Colors.DarkSlateGray); }
        }
    }
#endregion
}
