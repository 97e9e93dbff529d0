/*
 * Drives the guitar-neck view: it computes scroll offsets that centre a chord or reveal a fret
 * while respecting the capo, and it draws or clears notes in the `gridNote` cells (indices 0 to
 * 95). Each drawn note is recorded in `memoVisibleNoteNums` so that it can be cleared later.
 * Placing or removing the capo prunes selected notes it covers, rebuilds the wanted notes in "Id"
 * mode, and ends by recomputing `FirstFret`/`LastFret`. The refresh commands reset chord or scale
 * state depending on `memoModeCreaOrIdOrGamme`. The quiz commands build a random chord from the
 * tonic and chord-colour buttons whose opacity is not 1. The remaining methods share a screenshot
 * of the current chord and paint the tuning buttons.
 */
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMModel;
using DorveMex.Resources.Lang;
using static DorveMex.MVVMModel.Chord;


namespace DorveMex.MVVMViewModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using global::DorveMex.Resources.Lang;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls;

using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Plugin.Maui.Audio;
using Path = Microsoft.Maui.Controls.Shapes.Path;



public partial class MainVM : BaseVM
{
    #region Calcul scroll centré sur l'accord

    /// <summary>
    /// Returns the vertical offset that centres the visible frets in the scroll view. With every
    /// fret 100 high, FirstFret 3, LastFret 5 and a 600 viewport: top 300, bottom 500, middle 400,
    /// half-viewport 300, result 100. The result is then clamped to scrollMax near the bottom and
    /// to at least the capo edge.
    /// </summary>
    public double CalculScrollToCenterChord(int firstFret, int lastFret)
    {
        double calculScrollToNeckCenter = 0;
        double capoCutOff = 0;

        if (capo != 0)
        {
            // capo runs from 1 to 9, so index capo-1 gives the cumulative height down to the capo
            // fret, which is the lowest offset allowed.
            capoCutOff = App.staticCumulHeigthFrets[capo - 1];
        }                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                      // repères les frets visibles
        // A firstFret of -1 asks for the visible range to be recomputed; otherwise the caller's
        // range is stored in FirstFret/LastFret.
        if (firstFret == -1)
        {
            CalculeFirstFretAndLastFret();
        }
        else
        {
            FirstFret = firstFret;
            LastFret = lastFret;
        }

        double cumulatedHeigthFirstFretTwo = 0d;        // monte le cumul jusqu'à la première fret visible
        // Sums the heights of all frets before FirstFret, which gives the top edge of the first
        // visible fret.
        for (int i = 0; i < FirstFret; i++)
        {
            cumulatedHeigthFirstFretTwo += App.staticHeigthFrets[i];
        }

        double cumulatedHeigthThatIncludeLastFret = cumulatedHeigthFirstFretTwo; // monte le clumul jusqu'à la dernière fret visible
        for (int i = FirstFret; i < LastFret; i++)
        {
            // Skips index -1 so that a FirstFret of -1 never reads a negative array index.
            if (i != -1)
            {
                cumulatedHeigthThatIncludeLastFret += App.staticHeigthFrets[i];
            }
        }

        double middleOfHeigth = (cumulatedHeigthFirstFretTwo + cumulatedHeigthThatIncludeLastFret) / 2; // calcul le milieu de cumul des fret visibles
        double middleOfScrollHeigth = App.staticMancheScrollViewHeight / 2;     // scroll dispo

        // Scrolling only starts once the middle lies below the first half-viewport; otherwise the
        // offset stays 0.
        if (middleOfHeigth > middleOfScrollHeigth)           // si le milieu de la hauteur est supérieur au milieu de scroll dispo alors on centre le manche
        {
            calculScrollToNeckCenter = middleOfHeigth - middleOfScrollHeigth;
        }

        // When the middle lies within half a viewport of the neck's end, this overrides the
        // centred value with the maximum scroll.
        if(middleOfHeigth > App.hauteurManche - middleOfScrollHeigth)
        {
            calculScrollToNeckCenter = scrollMax;
        }

        if (calculScrollToNeckCenter < capoCutOff) calculScrollToNeckCenter = capoCutOff;

        // When the first visible fret sits right after the capo, the view snaps exactly to the
        // capo edge.
        if (FirstFret - capo == 1) calculScrollToNeckCenter = capoCutOff;

        return calculScrollToNeckCenter;
    }

    #endregion
   
    #region NotePath

    /// <summary>
    /// Stacks four Paths and an optional Image in cell n: p1 is the note-coloured disk, p2 the
    /// translucent selection disk, p4 the symbol geometry, p3 the note name or interval glyph, and
    /// the Image the tag. Children added later draw on top, so the add order sets the layering.
    /// Finally the note's selection state is applied and (n, note, interval) is recorded once in
    /// `memoVisibleNoteNums`.
    /// </summary>
    public void DressOneNote(int n, Geometry geomNote, string tagNote, string interval, string noteStr, double opacity)
    {
        // Cells above 95 are ignored.
        if (n > 95) return;

        // The octave is stripped and '#' is turned into 'd', the same form `DressTuningView` feeds
        // to `Enum.Parse<Note>`.
        noteStr = noteStr.ConvertStrNoteAndOctToStrNote().Replace("#", "d");

        // Clearing an occupied cell also removes its `memoVisibleNoteNums` entry, so the entry is
        // added afresh at the end.
        if (gridNote[n].Children.Count != 0) UnDressOneNote(n);

        int fret = n.ConvertNumToFret();

        Path p1 = new();
        Path p2 = new();
        Path p3 = new();
        Path p4 = new();
        Image Im1 = new();


        p2.Style = (Style)App.currentApp.Resources["DressNote"];
        p2.Data = TransversSymbolNoteGeom.pathStrSelectedDiskGeom;
        p2.Opacity = .6;
        p2.Margin = App.staticMarginSelectedFret[fret];
        p2.StyleId = "SelectedPath";

        Im1.Style = (Style)App.currentApp.Resources["TextColorNote"];
        // An empty tagNote gives a null source, and the Image is then never added to the cell.
        Im1.Source = tagNote == "" ? null : tagNote;

        p3.AutomationId = "NomNote";

        p3.Style = (Style)App.currentApp.Resources["DressNote"];

        p1.Style = (Style)App.currentApp.Resources["DressNote"];

        p1.Data = TransversSymbolNoteGeom.pathStrDiskNoteGeom;
        p1.Fill = noteStr.GetColorFromNoteStr();

        // In intervals mode, an empty interval falls back to the note-name glyph.
        if (App.notesOrIntervalsMode == "NotesMode")
        {
            p3.Data = TransversNotePath.GetPathStrFromNoteStr(noteStr);
        }
        else
        {
            if (interval == "") p3.Data = TransversNotePath.GetPathStrFromNoteStr(noteStr);
            else p3.Data = TransversNotePath.GetPathStrFromIntervalStr(interval);
        }

        p4.Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["DressNote"];
        p4.Data = App.NoShapeGeom;
        p4.Opacity = .7;
        p4.Data = geomNote;
        // Root and fifth symbols get a white fill; every other geometry gets black.
        p4.Fill = p4.Data is var a && a == TransversSymbolNoteGeom.pathStrQuinteSymboleGeom || p4.Data == TransversSymbolNoteGeom.pathStrRootSymboleGeom ? Colors.White : Colors.Black;

        // ajuste les tailles des boutons
        if (fret <= 13)
        {
            // Up to fret 13 notes use the fixed `staticNotesWidth`; on higher frets the size
            // follows that fret's height.
            p3.WidthRequest = p3.HeightRequest = p1.WidthRequest = p1.HeightRequest = App.staticNotesWidth;
            p4.HeightRequest = p4.WidthRequest = App.staticNotesWidth;
        }
        else
        {
            p3.WidthRequest = p3.HeightRequest = p1.WidthRequest = p1.HeightRequest = App.staticHeigthFrets[fret];
            p4.HeightRequest = p4.WidthRequest = App.staticHeigthFrets[fret];
        }

        if (fret <= 13)
        {
            // The selection disk is 1.32 times the note size so that it shows as a ring around the
            // coloured disk.
            p2.HeightRequest = p2.WidthRequest = App.staticNotesWidth * 1.32;
        }
        else
        {
            p2.HeightRequest = p2.WidthRequest = App.staticHeigthFrets[fret] * 1.32;
        }

        gridNote[n].Add(p1);
        gridNote[n].Add(p2);
        gridNote[n].Add(p4);
        gridNote[n].Add(p3);

        if (Im1.Source != null && !Im1.Source.IsEmpty) gridNote[n].Add(Im1);

        SelectOrDeselectOneNote(n);

        gridNote[n].IsVisible = true;
        gridNote[n].Opacity = opacity;

        // rajoute la tagNote à la liste des tagNotes
        bool found = false;
        // Avoids a duplicate entry for the same cell; only the first tuple for n is kept.
        foreach (Tuple<int, string, string> tupl in memoVisibleNoteNums)
        {
            if (tupl.Item1 == n)
            {
                found = true;
                break;
            }
        }
        if (!found) memoVisibleNoteNums.Add(new Tuple<int, string, string>(n, noteStr, interval));
    }

    /// <summary>
    /// Clears the Fill, Stroke, Data and Source of each child before removing it, then drops the
    /// cell's entry from `memoVisibleNoteNums`. A null cell still has its list entry removed.
    /// </summary>
    public void UnDressOneNote(int n)
    {
        if (gridNote[n] != null)
        {
            // Iterates over a ToList copy because children are removed from the collection inside
            // the loop.
            foreach (IView view in gridNote[n].Children.ToList())
            {
                if (view is Path path)
                {
                    path.Fill = null;
                    path.Stroke = null;
                    path.Data = null;
                }

                if (view is Image im)
                {
                    im.Source = null;
                }

                gridNote[n].Children.Remove(view);
            }
            gridNote[n].Children.Clear();
        }

        // retire l'élément de la liste des tagNotes visibles
        Tuple<int, string, string> tuplRem = null;
        foreach (Tuple<int, string, string> tupl in memoVisibleNoteNums)
        {
            if (tupl.Item1 == n)
            {
                tuplRem = tupl;
                break;
            }
        }

        if (tuplRem != null) memoVisibleNoteNums.Remove(tuplRem);
    }
    /// <summary>
    /// The undo calls are queued on the main thread, while the list is cleared right away. When the
    /// queued `UnDressOneNote` calls run, they still empty their cells but find no tuple left to
    /// remove.
    /// </summary>
    public void UnDressAllNotes()
    {
        foreach (Tuple<int, string, string> tupl in memoVisibleNoteNums.ToList())
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                UnDressOneNote(tupl.Item1);
            }
             );
        }
        memoVisibleNoteNums.Clear();
    }

    #endregion

    #region Displays

    /// <summary>
    /// Stamps the current time into `lastAskForDisplayInv`.
    /// </summary>
    void InterruptDisplayInv() => lastAskForDisplayInv = DateTime.Now;
    /// <summary>
    /// Runs the neck reset between the activity indicator's start and stop, then hides the invert,
    /// refresh, share, save and view buttons and the scale-match grid.
    /// </summary>
    async Task GammeRefresh()
    {
        await RunActInd();
        InterruptDisplayInv();
        UnDressAllVisibleNotes();
        DeselectAllSelectedNotes();
        ClearAllBlocked();
        BtInvertIsVisible = BtRefreshIsVisible = BtShareIsVisible = BtSaveIsVisible = BtVoirIsVisible = GridGammeMatchIsVisible = false;
        await StopActInd();
    }
    /// <summary>
    /// Has two paths. In "Gamme" mode it wipes all scale state and returns without the activity
    /// indicator. In the other modes it resets the chord search, but only when a tonic is shown or
    /// a quiz is being verified.
    /// </summary>
    public async Task RefreshButtonAsyncCmd()
    {
        if (memoModeCreaOrIdOrGamme == "Gamme")
        {
            GridGammeMatchIsVisible = false;

            // réinitialise les notes de la gamme en bordure
            TransversGamme.CLearBordersInListForGamme();

            // déselectionne toutes les notes sélectionnées
            UnDressAllVisibleNotes();
            GetAllTonicButtonsOff();

            // efface les pastilles de gamme
            LightOffAllGammeNoteBt();

            // ré intialisation conservée dans la fonction GO pressé
            currentGammeSign.Clear();
            // An empty array, rather than null, leaves the scale-notes field safe to enumerate
            // after the reset.
            sortedArrayOfGammeNotesOnTheNeck = Array.Empty<SortedSet<int>>();
            CurrentGammeMode = null;
            currentGammeStrNoteAndOctave.Clear();
            currentGammeStrNote.Clear();
            currentGammeAllSelectedNumNotes.Clear();
            currentGammeAllOCTAVEnumNotes.Clear();
            currentGammeAllUnSelectedNumNotes.Clear();
                                    
            wantedChordSignature.Clear();
            wantedNotes.Clear();

            BtRefreshIsVisible = false;
            BtInvertIsVisible = false;
            Bt_NI_IsVisible = false;
            GridOpenGammeIsVisible = true;
            GridPlayGammeIsVisible = false;

            return;
        }

        // With no tonic displayed the command does nothing, unless `App.onVerifyQuizz` is set.
        if (DisplayTonic == "" && !App.onVerifyQuizz) { return; }

        await RunActInd();
        memoStateBeforeGammeInterlude = null;

        selectedBasicChord_ColorIndex = 0;

        InterruptDisplayInv();
        UnDressAllVisibleNotes();
        DeselectAllSelectedNotes();
        ClearAllBlocked();
        GetAllTonicButtonsOff();

        wantedChordSignature.Clear();
        wantedNotes.Clear();
        wantedChordColorOnButtons = "";
        selectedBasicChord = new Chord();

        LightOffAllChordColorBt();

        BtRefreshIsVisible = false;
        LabelNextPreviousIsVisible = false;
        BtNextPreviousIsVisible = false;
        Bt_NI_IsVisible = false;
        BtRefreshIsVisible = false;
        CurrentChord = null;

        // `App.userScroll` is false only while the programmatic scroll to the top runs; it ends
        // true even when `byPassAutoScroll` skips the scroll.
        App.userScroll = false;
        if (!byPassAutoScroll) await scrollViewManche.ScrollToAsync(0, 0, false);
        App.userScroll = true;

        SelectedBasicChordNum = 0;

        ChordPicSource = ChordPicXXXSource = "";
        ClearDisplayAllAboutTheChord();
        await StopActInd();
    }
    #endregion

    #region Quizz

    private void AllChordColorQuizzCmd()
    {
        // Sends ten fixed chord-colour button indices to `ChordColorSelectQuizzCmd`, one after
        // another.
        ChordColorSelectQuizzCmd("24"); ChordColorSelectQuizzCmd("0");  ChordColorSelectQuizzCmd("1");
        ChordColorSelectQuizzCmd("2"); ChordColorSelectQuizzCmd("6"); ChordColorSelectQuizzCmd("8");
        ChordColorSelectQuizzCmd("9"); ChordColorSelectQuizzCmd("10"); ChordColorSelectQuizzCmd("11");
        ChordColorSelectQuizzCmd("12");
    }
    /// <summary>
    /// Toggles between Yes and No; any other current text becomes Yes.
    /// </summary>
    private void CombinaisonsQuizzCmd() { CombinaisonTextYesOrNo = CombinaisonTextYesOrNo == LangResource.Yes ? LangResource.No : LangResource.Yes; }
    /// <summary>
    /// Each `TonicSelectQuizzCmd` call flips one button's opacity between 1 and .4, so this inverts
    /// all twelve tonic selections rather than setting them.
    /// </summary>
    private void AllTonicQuizzCmd()
    {
        for (int i = 0; i < 12; i++)
        {
            TonicSelectQuizzCmd(i.ToString());
        }
        TheQuizzChord = null;
    }
    /// <summary>
    /// Picks and plays a random quiz chord. The tonics come from buttons 0–11 whose opacity is not
    /// 1, and the chord colours from buttons 0–24 whose opacity is not 1. The chord is played slow
    /// or fast according to fastOrSlow, then the neck is scrolled to it.
    /// </summary>
    private async Task UpdateQuizzChordCmd(string fastOrSlow)
    {
        // A null or empty speed argument ends the command before any state changes.
        if (String.IsNullOrEmpty(fastOrSlow)) return;

        // Each toast stops the command when no tonic is selected; the message depends on whether
        // any chord colour is selected.
        if (NumberOfTonicToGuess() == 0 && NumberOfChordColorToGuess() != 0)
        {
            await Transvers.Toast(LangResource.Quizz_Toast_t0, 4, App.static2XLsize, Colors.GreenYellow); return;
        }
        if (NumberOfTonicToGuess() == 0 && NumberOfChordColorToGuess() == 0)
        {
            await Transvers.Toast(LangResource.Quizz_Toast_t0_cc0, 4, App.static2XLsize, Colors.GreenYellow); return;
        }

        LightOffAllTonicBt();
        LightOffAllChordColorBt();

        QuizzTonicGuess = "";
        QuizzChordColorGuess = " ";

        // constitue la liste des toniques retenues
        List<Chord.Note> tonicNoteList = new();
        for (int numChBt = 0; numChBt < 12; numChBt++)
        {
            // An opacity other than 1 marks a selected tonic (`TonicSelectQuizzCmd` sets .4); such
            // buttons are made visible and their tonic note is collected.
            if (BtTonicQuizzOpacity(numChBt) != 1)
            {
                RefreshBtTonicIsVisible(numChBt, true);
                tonicNoteList.Add(Transvers.ConvertNumBtToTonicNote(numChBt));
            }
        }

        // This return comes before `RunActInd`, so no indicator is left running.
        if (tonicNoteList.Count == 0) return;

        await RunActInd();

        // constitue la liste des chords color retenus
        List<string> ChordColors = new();
        for (int numChBt = 0; numChBt < 25; numChBt++)
        {
            if (BtChordColorQuizzOpacity(numChBt) != 1)
            {
                RefreshBtChordColorIsVisible(numChBt, true);
                ChordColors.Add(App.AllChordColors[numChBt]);
            }
        }

        // permet de jouer des combinaisons d'accords (Maj7_, check etc....)
        if (allowCombinations)
        {
            // Each entry of `allChordColorQuizzCombinations` is a space-separated list of chord
            // colours. An entry such as "X Y" is kept only if both X and Y are checked. The
            // checked list is then replaced by the surviving combinations, with "Basic" re-added
            // when it was checked.
            List<string> chordColorListOrig = new List<string>(ChordColors);

            ChordColors.Clear();

            foreach (string s in allChordColorQuizzCombinations)
            {
                bool found = false;
                foreach (string sf in s.Split(' ').ToList())
                {
                    // si les 2 éléments de allChordColorQuizzCombinations ne sont pas cochés ils ne peuvent pas être joués, les supprime
                    if (!chordColorListOrig.Contains(sf)) { found = true; break; }
                }
                if (!found) ChordColors.Add(s);
            }

            if(chordColorListOrig.Contains("Basic")) ChordColors.Add("Basic");
        }


        // Draws one chord at random from the selected tonics and colours, using the standard "E A
        // D G B E" tuning string.
        TheQuizzChord = Transvers.GetOneRandomChordFromRelativeFingerings(tonicNoteList, ChordColors, "E A D G B E", "0", 0, 15);
        LeftToHighOrHighToLow = "LtoHigh";
        await PlaySlowOrFastMainVM_Async(TheQuizzChord, fastOrSlow);
        // Scroll
        await ScrollQuizz();
        StopActInd();

    }
    /// <summary>
    /// A null number comes from the flex list and is ignored. Otherwise the guesses are cleared and
    /// the button's opacity is flipped: 1 becomes .4 (selected, shown), and anything else becomes 1
    /// (unselected, hidden). Every change discards the current quiz chord.
    /// </summary>
    private void TonicSelectQuizzCmd(string num)
    {
        // si pressé dans la flex list
        if (num == null)
        {
            return;
        }
        QuizzTonicGuess = "";
        QuizzChordColorGuess = " ";

        GetAllTonicButtonsOff();
        LightOffAllChordColorBt();
        // int.Parse throws on text that is not a number.
        int n = int.Parse(num);
        if (BtTonicQuizzOpacity(n) == 1)
        {
            RefreshBtTonicIsVisible(n, true);
            RefreshBtTonicQuizzOpacity(n, .4);
            TheQuizzChord = null;
        }
        else
        {
            RefreshBtTonicIsVisible(n, false);
            RefreshBtTonicQuizzOpacity(n, 1);
        }

        // actualise l'affichage
        GridTonicsViewIsVisible = false; GridTonicsViewIsVisible = true;
        TheQuizzChord = null;

        // The returned count is not used here.
        NumberOfTonicToGuess();

    }

    #endregion

    #region Mode express

    /// <summary>
    /// Only acts while the save button is visible. It builds a new Tuning from the six current
    /// string values, rather than storing the live `tuning` object, and inserts the preset at index
    /// 0. It then persists the presets, hides the button and shows the tuning's name.
    /// </summary>
    private void SaveTuningButtonCmd()
    {
        if (!BtSaveTuningIsVisible) return;

        // récupère le nom du tuning et sa chaine
        string tuningName = tuning.Name();
        string tuningStr = Transvers.ConvertTuningToTuningStr(tuning);

        // crée un nouveau 	TuningPreset avec ces paramètres
        TuningPreset newTuningPreset = new TuningPreset(new Tuning(tuning.Corde01, tuning.Corde02, tuning.Corde03, tuning.Corde04, tuning.Corde05, tuning.Corde06), tuningName, tuningStr);

        // insère en tête
        App.tuningPresets.Insert(0, newTuningPreset);
        Transvers.SaveTuningPresetInDevice();
        // cache le bouton
        BtSaveTuningIsVisible = false;
        CurrentTuningName = Transvers.TuningToTuningName(tuning);
    // affiche un toast pour le tuning
    Transvers.Toast(LangResource.YourTuning_HasBeenSaved01 + " ''" + tuningName + "'' " + LangResource.YourTuning_HasBeenSaved02, 2, App.static3XLsize, Colors.GreenYellow);
    }
    /// <summary>
    /// Hides the capo markers on frets 1 to 9.
    /// </summary>
    private void ClearCapo()
    {
        for (int i = 1; i <= 9; i++)
        {
            RefreshCapoIsVisible(i, false);
        }
    }
    /// <summary>
    /// Collects the selected notes lying on the capo fret into a separate list first, then
    /// deselects each one and shows the blocked marker at the top of the neck for its string.
    /// </summary>
    private void DeselectNotesOnCapo()
    {
        // liste les string notes sur le capo
        SortedList<int, int> wantedNotesOnCapo = new();
        foreach (KeyValuePair<int, int> wntd in SelectedNotes)
        {
            if (wntd.Key.ConvertNumToFret() == capo)
            {
                wantedNotesOnCapo.Add(wntd.Key, wntd.Value);
            }
        }

        // déselectionne les notes sélectionnées sur le même niveau que le capo
        foreach (KeyValuePair<int, int> wntd in wantedNotesOnCapo)
        {
            DeselectNote(wntd.Key);
            RefreshBlockedIsVisibleHautManche(wntd.Key.ConvertNumToGuitString(), true);
        }
    }
    /// <summary>
    /// Clicking the capo's own fret removes it; clicking another fret moves it there. Nothing
    /// happens in express search, in "Gamme" mode, or for fret 0. The method always ends by
    /// recomputing the visible fret range.
    /// </summary>
    private void CapoClickedCmd(string i)
    {
        if (string.IsNullOrEmpty(i) || App.ExpressOrNotExpressSearch == "ExpressSearch") return;

        if (memoModeCreaOrIdOrGamme == "Gamme") { return; }
        int saveCapo = int.Parse(i);
        if (saveCapo == 0) return;
        if (capo != saveCapo)
        {
            // Removing the old capo comes first: its fret label is hidden and all 96 note cells
            // are made visible again.
            if (capo != 0)
            {
                // Notes on the capo fret are deselected only when `LastFret` lies more than five
                // frets past the capo.
                if (LastFret - capo > 5) DeselectNotesOnCapo();
                RefreshLabelVeryBigNumFretIsVisible(capo, false);
                capo = 0;
                for (int j = 0; j <= 95; j++)
                {
                    gridNote[j].IsVisible = true;
                }
            }
            capo = saveCapo;
            RefreshLabelVeryBigNumFretIsVisible(capo, true);
            // Re-runs the scroll handler at the current offset so that the neck display reflects
            // the new capo.
            OnNeckScroll((double)scrollViewManche.ScrollY);
            ClearCapo();
            RefreshCapoIsVisible(capo, true);

            if (memoModeCreaOrIdOrGamme == "Id")
            {
                foreach (int key in wantedNotes.Keys.ToList())
                {
                    // The test is strictly below the capo, so notes on the capo fret itself are
                    // kept.
                    if (key.ConvertNumToFret() < saveCapo)
                    {
                        UnDressOneNote(key);
                        DeselectNote(key);
                        RefreshBlockedIsVisibleHautManche(key.ConvertNumToGuitString(), true);
                    }
                }

                // In "Id" mode the wanted notes are rebuilt from `selectedChordSignature`. Each of
                // the 96 notes whose sign, relative to `MainPage.Tonic` and the current tuning,
                // belongs to the signature becomes a wanted note. With no selected signature, the
                // tonic light is switched off instead.
                wantedChordSignature.Clear();
                wantedNotes.Clear();
                if (selectedChordSignature.Count != 0)
                {
                    foreach (int sign in selectedChordSignature)
                    {
                        wantedChordSignature.Add(sign);
                    }

                    int newSign;
                    for (int n = 0; n <= 95; n++)
                    {
                        newSign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, n, tuning, false);
                        if (wantedChordSignature.Contains(newSign)) wantedNotes.Add(n, newSign);
                    }
                }
                else
                {
                    LightOffTonicBt();
                }
            }
            else
            if (memoModeCreaOrIdOrGamme == "Crea")
            {
                // le pourtour des notes trop basses (que le capo recouvre) est simplement retiré de la liste
                foreach (int key in wantedNotes.Keys)
                {
                    if (key.ConvertNumToFret() < saveCapo)
                    {
                        UnDressOneNote(key);
                        DeselectNote(key);
                        RefreshBlockedIsVisibleHautManche(key.ConvertNumToGuitString(), true);
                    }
                }
            }

            RefreshDisplayChord();
            DisplayNotes();
        }
        else
        {
            // On removal the blocked marker's offset returns to 0 before the capo state is reset.
            BlockedHdeMancheTranslationY = 0;
            if (LastFret - capo > 5) DeselectNotesOnCapo();

            RefreshLabelVeryBigNumFretIsVisible(capo, false);
            capo = 0;
            RefreshCapoIsVisible(saveCapo, false);

            for (int k = 0; k <= 95; k++)
            {
                gridNote[k].IsVisible = true;
            }
            DisplayNotes();
        }


        CalculeFirstFretAndLastFret();
    }

    #endregion

    #region Movements

    // Scroll toutalement 
    double CalculScrollToTotalyShowFret(int Fret)
    {
        double calculedScroll = 0;
        if (App.staticCumulHeigthFrets[Fret] < App.staticMancheScrollViewHeight)
        {
            calculedScroll = 0;
        }
        else
        {
            calculedScroll = App.staticCumulHeigthFrets[Fret] - App.staticMancheScrollViewHeight;
        }

        return calculedScroll;
    }

    #endregion

    #region Autres

    /// <summary>
    /// Does nothing when screen capture is unsupported. Otherwise it enlarges the chord display,
    /// captures the screen, and writes the PNG into the cache directory under the chord name,
    /// replacing any file of the same name. It then opens the share sheet and releases the display
    /// with `DontDisplayAlertLongPress` set.
    /// </summary>
    private async Task ShareChordAsync(string chordName)                       //https://devblogs.microsoft.com/dotnet/announcing-dotnet-maui-preview-11/
    {

        if (Screenshot.IsCaptureSupported)
        {
            await PressDisplayChordAsyncCmd();

            byte[] bytes;

            IScreenshotResult screen = await Screenshot.Default.CaptureAsync();
            Stream stream = await screen.OpenReadAsync();

            bytes = Transvers.StreamToBytes(stream);


            // Create a file name
            String filename = chordName + ".png";
            string localFilePath = System.IO.Path.Combine(FileSystem.CacheDirectory, filename);

            // Save the file into local storage
            File.WriteAllBytes(localFilePath, bytes);
            ShareFileRequest theRequests = new();
            theRequests.Title = "Fabulus Guitar Chords : " + chordName;
            theRequests.File = new ShareFile(localFilePath);
            await Share.RequestAsync(theRequests);

            DontDisplayAlertLongPress = true;
            await ReleaseDisplayChordAsyncCmd();
            DontDisplayAlertLongPress = false;
        }
    }
    // shareCmd est appelé par le DataSource s'il y a un Item, si pressé en dehors des item, c'est un retour d'écriture du menu share, ignoré
    private async Task ShareAsyncCmd()
    {
        await RunActInd();
        CurrentChord = ReadTheChordOnTheFretBoard(false);

        if (CurrentChord == null)
        {
            await StopActInd();
            return;
        }

        // Cache les affichages inutiles
        bool memoVisibility = BtNextPreviousIsVisible;

        BtBackToMainPageIsVisible = false;
        GridQuizCreaGammeBtIsVisible = false;
        BaseGroupeMainVisibleOrNotIsVisible = false;
        NumFretScrollIsVisible = false;
        BtInvertIsVisible = false;
        LabelNextPreviousIsVisible = false;
        BtNextPreviousIsVisible = false;

        Chord editedChord = CurrentChord;

        try
        {
            // On an exception the catch block releases the display chord itself, since
            // `ShareChordAsync` did not reach its own release.
            if (editedChord != null) await ShareChordAsync(editedChord.Name);
        }
        catch
        {
            DontDisplayAlertLongPress = true;
            await ReleaseDisplayChordAsyncCmd();
            DontDisplayAlertLongPress = false;
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                BtBackToMainPageIsVisible = true;
                GridQuizCreaGammeBtIsVisible = true;
                BaseGroupeMainVisibleOrNotIsVisible = true;
                NeckColor = (Color)App.currentApp.Resources["ExpressMancheColor"];
                BtInvertIsVisible = false;
            }
            if (memoVisibility)
            {
                BtNextPreviousIsVisible = true;
                LabelNextPreviousIsVisible = true;
            }
            StopActInd();
        }

        if (App.ExpressOrNotExpressSearch == "ExpressSearch")
        {
            BtBackToMainPageIsVisible = true;
            GridQuizCreaGammeBtIsVisible = true;
            BaseGroupeMainVisibleOrNotIsVisible = true;
            NeckColor = (Color)App.currentApp.Resources["ExpressMancheColor"];
            BtInvertIsVisible = false;
        }
        if (memoVisibility)
        {
            BtNextPreviousIsVisible = true;
            LabelNextPreviousIsVisible = true;
        }


        StopActInd();
    }

    #endregion

    #region Husbandry Variables

    /// <summary>
    /// Rebuilds the list of chord-colour buttons, from 0 to 24, whose background is white.
    /// </summary>
    private void SetMemoChordColorQuizzGuess()
    {
        memoChordColorQuizzGuess.Clear();
        for (int i = 0; i < 25; i++)
        {
            if (BtChordColorBackgroundColor(i) == Colors.White)
            {
                memoChordColorQuizzGuess.Add(i);
            }
        }

    }
    /// <summary>
    /// Stores the first tonic button (0–11) with a white background; if none is white, the previous
    /// value stays.
    /// </summary>
    private void SetMemoTonicQuizzGuess()
    {
        for (int i = 0; i < 12; i++)
        {
            if (
       BtTonicBackgroundColor(i) == Colors.White)
            {
                memoNumBtTonicQuizzGuess = i;
                return;
            }
        }
    }

    #endregion


    #region DressTuning

    /// <summary>
    /// A non-standard tuning shows the aqua line at half a fret height and the cancel cross. The
    /// tuning string is then split into six note strings, and each tune button gets its note glyph
    /// and the colour of its Note enum value.
    /// </summary>
    private void DressTuningView()
    {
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
        // transforme chaque tuning en string
        string[] guitarTuningStrAr = Transvers.ConvertTuningToTuningStr(tuning).Split(' ');

        // Left-handed layouts read the strings in reverse: button 1 takes element 5, button 6
        // takes element 0.
        if (App.leftOrRightHanded == "LeftHanded")
        {
            for (int guiString = 0; guiString < 6; guiString++)
            {
                string tuningNoteStr = guitarTuningStrAr[5 - guiString].ConvertStrNoteAndOctToStrNote();
                RefreshTuneButtonTextPath(guiString + 1, TransversNotePath.GetPathStrFromNoteStr(tuningNoteStr));
                Note noteNote = Enum.Parse<Note>(tuningNoteStr.Replace("#", "d"));
                ChangeTuneButtonColor(guiString + 1, noteNote);
            }
        }
        else
        {
            for (int guiString = 0; guiString < 6; guiString++)
            {
                string tuningNoteStr = guitarTuningStrAr[guiString].ConvertStrNoteAndOctToStrNote();
                RefreshTuneButtonTextPath(guiString + 1, TransversNotePath.GetPathStrFromNoteStr(tuningNoteStr));
                Note noteNote = Enum.Parse<Note>(tuningNoteStr.Replace("#", "d"));
                ChangeTuneButtonColor(guiString + 1, noteNote);
            }
        }
    }

    #endregion
}
