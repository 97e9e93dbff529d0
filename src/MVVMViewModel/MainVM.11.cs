/*
 * Turns the vertical scroll offset of the guitar neck into fret numbers, a selected chord and
 * overlay positions for this view model. In ExpressSearch mode, GetScrollPartition splits the
 * scroll range into one band per chord of selectedBasicListOfChords, using the per-fret heights in
 * App.staticHeigthFrets and the running totals in App.staticCumulHeigthFrets, and OnNeckScroll
 * matches the current offset to a band. OnNeckScroll then places the capo and alert slides, sets
 * the numbered "under head" and "under capo" fret flags through the small switch helpers, and
 * moves or hides App.gridNote cells. Other methods drop selected notes that lie too many frets
 * away, handle double taps and clicks on notes that are already selected, and count visible alert
 * lines. GuitarNoteDoubleTapCmd uses that count to ignore taps under the overlays.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;
using DorveMex.MVVMView;
using DorveMex.MVVMModel;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Input;

namespace DorveMex.MVVMViewModel;

public partial class MainVM : BaseVM
{

    public async Task Scrolling()
    {
        // Set before any await, so OnNeckScroll, which checks scrolling before it calls
        // ScrollingOrNotScrolling, sees a scroll in progress.
        scrolling = true;

        // Restarted on every scroll event, so its elapsed time runs from the latest event.
        scrollStopwatch.Restart();

        // Read before the awaits, so RecenterChordFromScroll gets the value as it was when this
        // scroll began, whatever changes during ChordFromScroll.
        var memoUserScroll = App.userScroll;

        if (App.ExpressOrNotExpressSearch == "ExpressSearch")
        {
            // An empty Id means no chord is selected; in that case only the recentering step runs.
            if (selectedBasicChord.Id != "")
            {
                await ChordFromScroll(selectedBasicChord);
            }
            await RecenterChordFromScroll(memoUserScroll);
        }
        scrolling = true;
    }

    /// <summary>
    /// Fret k counts as the first visible fret until the offset passes the cumulative height of
    /// fret k minus a share of fret k's height. That share rises from 0.7 to 1 for higher frets,
    /// while fret 1 uses 20% of its cumulative height. Each lower bound equals the previous upper
    /// bound, and a value exactly on a boundary goes to the lower fret. For example, with
    /// cumul[1]=100, cumul[2]=200 and height[2]=100, fret 2 covers offsets above 20 up to 130, so
    /// an offset of 50 gives 2. Offsets past fret 10's bound return 0.
    /// </summary>
    public int GetFirstVisibleFret(double scrolled)
    {
        if (scrolled <= App.staticCumulHeigthFrets[1] * 0.2)
        {
            return 1;
        }
        if (scrolled > App.staticCumulHeigthFrets[1] * 0.2 && scrolled <= App.staticCumulHeigthFrets[2] - App.staticHeigthFrets[2] * 0.7)
        {
            return 2;
        }
        if (scrolled > App.staticCumulHeigthFrets[2] - App.staticHeigthFrets[2] * 0.7 && scrolled <= App.staticCumulHeigthFrets[3] - App.staticHeigthFrets[3] * 0.7)
        {
            return 3;
        }
        if (scrolled > App.staticCumulHeigthFrets[3] - App.staticHeigthFrets[3] * 0.7 && scrolled <= App.staticCumulHeigthFrets[4] - App.staticHeigthFrets[4] * 0.75)
        {
            return 4;
        }
        if (scrolled > App.staticCumulHeigthFrets[4] - App.staticHeigthFrets[4] * 0.75 && scrolled <= App.staticCumulHeigthFrets[5] - App.staticHeigthFrets[5] * 0.8)
        {
            return 5;
        }
        if (scrolled > App.staticCumulHeigthFrets[5] - App.staticHeigthFrets[5] * 0.8 && scrolled <= App.staticCumulHeigthFrets[6] - App.staticHeigthFrets[6] * 0.85)
        {
            return 6;
        }
        if (scrolled > App.staticCumulHeigthFrets[6] - App.staticHeigthFrets[6] * 0.85 && scrolled <= App.staticCumulHeigthFrets[7] - App.staticHeigthFrets[7] * 0.9)
        {
            return 7;
        }
        if (scrolled > App.staticCumulHeigthFrets[7] - App.staticHeigthFrets[7] * 0.9 && scrolled <= App.staticCumulHeigthFrets[8] - App.staticHeigthFrets[8] * 0.95)
        {
            return 8;
        }
        if (scrolled > App.staticCumulHeigthFrets[8] - App.staticHeigthFrets[8] * 0.95 && scrolled <= App.staticCumulHeigthFrets[9] - App.staticHeigthFrets[9] * 1)
        {
            return 9;
        }
        if (scrolled > App.staticCumulHeigthFrets[9] - App.staticHeigthFrets[9] * 1 && scrolled <= App.staticCumulHeigthFrets[10] - App.staticHeigthFrets[10] * 1)
        {
            return 10;
        }
        return 0;
    }

    public int GetLastVisibleFret(double scrolled)
    {
        // Offset of the bottom edge of the visible neck area.
        System.Double Down = scrolled + App.staticMancheScrollViewHeight;
        int retour = 16;
        int i = 0;
        // A fret counts as visible while the point half-way into it (cumulative height minus half
        // its own height) lies above the bottom edge. With frets 100 high, cumul[i]=100*i and
        // Down=700, frets up to 7 qualify and 7 is returned. The counter stops at 16, so the loop
        // returns at most 15, and 16 comes back only when the body never runs.
        while (App.staticCumulHeigthFrets[i] - App.staticHeigthFrets[i] * 0.5 < Down && i <= 15)
        {
            retour = i;
            i += 1;
        }
        return retour;
    }

    /// <summary>
    /// Returns ascending scroll offsets, one more than the number of chords, so OnNeckScroll can
    /// treat the range between entries i and i+1 as chord i's band. With no chords the list holds a
    /// single entry, which is then set to scrollMax.
    /// </summary>
    async Task<List<double>> GetScrollPartition()
    {
        List<Chord> OneFret = new List<Chord>();
        List<Chord> TwoToFiveFret = new List<Chord>();
        List<Chord> AboveFiveFret = new List<Chord>();

        foreach (Chord chordBasic in selectedBasicListOfChords)
        {
            // int.Parse throws a FormatException if FirstFret or LastFret is not an integer
            // string.
            if (int.Parse(chordBasic.FirstFret) == 1 || int.Parse(chordBasic.FirstFret) == 0)
            {
                OneFret.Add(chordBasic);
            }
            else
            {
                // A chord that starts above fret 1 counts as low when it ends by fret 5 or when
                // CalculScrollToTotalyShowFret reports that no scroll is needed to show its last
                // fret.
                if (int.Parse(chordBasic.LastFret) <= 5 || CalculScrollToTotalyShowFret(int.Parse(chordBasic.LastFret)) == 0)
                {
                    TwoToFiveFret.Add(chordBasic);
                }
                else
                {
                    AboveFiveFret.Add(chordBasic);
                }
            }
        }

        List<double> newScrollGrille = new();
        double cumulScroll = 0;
        if (OneFret.Count == 0)
        {
            newScrollGrille.Add(cumulScroll);
            for (int i = 0; i < TwoToFiveFret.Count; i++)
            {
                // Without open-position chords, the low chords share fret 1 plus half of fret 2
                // equally. For example, with heights 120 and 100 and four chords, each step is
                // (120+50)/4=42.5, which gives 0, 42.5, 85, 127.5 and 170.
                cumulScroll += (App.staticHeigthFrets[1] + App.staticHeigthFrets[2] / 2) / (TwoToFiveFret.Count);
                newScrollGrille.Add(cumulScroll);
            }
        }
        else
        {

            newScrollGrille.Add(cumulScroll);
            for (int i = 0; i < OneFret.Count; i++)
            {
                // Open-position chords share half of fret 1. With height 120 and two chords the
                // steps are 30, which gives 30 and 60.
                cumulScroll += (App.staticHeigthFrets[1] / 2) / (OneFret.Count);
                newScrollGrille.Add(cumulScroll);
            }

            for (int i = 0; i < TwoToFiveFret.Count; i++)
            {
                // The low chords then share half of frets 1 and 2 combined. With heights 120 and
                // 100 and two chords, each adds 55.
                cumulScroll += ((App.staticHeigthFrets[1] + App.staticHeigthFrets[2]) / 2) / (TwoToFiveFret.Count);
                newScrollGrille.Add(cumulScroll);
            }
        }

        if (AboveFiveFret.Count != 0)
        {
            List<int> LastFretList = new();

            foreach (Chord chordBasic in AboveFiveFret)
            {
                LastFretList.Add(int.Parse(chordBasic.LastFret));
            }

            // GroupBy keeps the order in which each last fret first appears, and each group's
            // count is the number of chords ending on that fret.
            var g = LastFretList.GroupBy(x => x);

            List<KeyValuePair<int, int>> Lfret = new();

            KeyValuePair<int, int> kvp = new();

            foreach (var zz in g)
            {
                kvp = new KeyValuePair<int, int>(zz.Key, zz.Count());

                Lfret.Add(kvp);
            }

            for (int i = 0; i < Lfret.Count; i++)
            {
                // The running offset jumps forward to the scroll that fully shows this last fret,
                // but Math.Max never lets it move back.
                cumulScroll = Math.Max(cumulScroll, CalculScrollToTotalyShowFret(Lfret[i].Key));
                if (Lfret[i].Key != 15)
                {
                    for (int j = 0; j < Lfret[i].Value; j++)
                    {
                        // Chords ending on the same fret split half of the next fret's height. For
                        // example, three chords ending on fret 7 with height[8]=90 advance 15
                        // each.
                        cumulScroll += (App.staticHeigthFrets[Lfret[i].Key + 1] / 2 / Lfret[i].Value);
                        newScrollGrille.Add(cumulScroll);
                    }
                }
                else if (Lfret[i].Key == 15)
                {
                    for (int j = 0; j < Lfret[i].Value; j++)
                    {
                        // Fret 15 splits the whole height of fret 16 instead of half of it.
                        cumulScroll += (App.staticHeigthFrets[16] / Lfret[i].Value);
                        newScrollGrille.Add(cumulScroll);
                    }
                }
            }
        }

        // The last breakpoint is replaced by scrollMax, so the final chord's band reaches the end
        // of the scroll range.
        cumulScroll = scrollMax;
        newScrollGrille[newScrollGrille.Count - 1] = cumulScroll;
        return newScrollGrille;
    }

    /// <summary>
    /// First, in ExpressSearch mode and only for scrolls made by the user, it picks the chord whose
    /// partition band contains the offset. The lower bound is inclusive and the upper bound
    /// exclusive. Then, unless byPassFretUnderHead is set, it lays out the capo, alert slides, fret
    /// flags and note cells for the offset. Scrolling down selects chord i and shows number i+1.
    /// Scrolling up selects chord i-1 and shows number i, or the first chord when i is 0. Nothing
    /// changes if the selected Id already equals chord i's Id.
    /// </summary>
    public async Task OnNeckScroll(double scrolled)
    {
        if (App.ExpressOrNotExpressSearch == "ExpressSearch")
        {
            if (displayTonic != "" && App.userScroll && selectedBasicChord.Id != "")
            {
                //timer d'inspiration pour les premiers appuis sur le bouton schéma
                picDisplayTimer.Stop();
                picDisplayTimer.Start();
                cancelPicOverOpacityAnimation = true;

                //references boutons sur le manche
                NumFretScrollIsVisible = true;
                BtRefreshIsVisible = BtNextPreviousIsVisible = false;

                for (int i = 0; i < scrollPartition.Count - 1; i++)
                {
                    if (scrollPartition[i] <= scrolled && scrolled < scrollPartition[i + 1])
                    {
                        if (selectedBasicChord.Id != selectedBasicListOfChords[i].Id)
                        {
                            if (App.scrollUpOrDown == "Down")
                            {
                                SelectedBasicChordNum = i + 1;
                                selectedBasicChord = selectedBasicListOfChords[i];
                            }
                            else //scrollUpOrDown=="Up"
                            {
                                if (i != 0)
                                {
                                    SelectedBasicChordNum = i;
                                    selectedBasicChord = selectedBasicListOfChords[i - 1];
                                }
                                else
                                {
                                    SelectedBasicChordNum = 1;
                                    selectedBasicChord = selectedBasicListOfChords[0];
                                }
                            }
                            // Parsing and printing the fret strips leading zeros, so "05" is shown
                            // as "5".
                            NumFretScroll = int.Parse(selectedBasicChord.FirstFret).ToString();
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }

        // Returning here skips only the overlay layout; the chord chosen above stays selected.
        if (byPassFretUnderHead)
        {
            return;
        }

        bool notesOnFret15 = false;
        // These six keys are 16 apart across the 96 gridNote cells, and the flag built from them
        // decides whether the neck is shifted by fret 15's height below.
        if (SelectedNotes.ContainsKey(15) || SelectedNotes.ContainsKey(31) || SelectedNotes.ContainsKey(47) || SelectedNotes.ContainsKey(63) || SelectedNotes.ContainsKey(79) || SelectedNotes.ContainsKey(95))
        {
            notesOnFret15 = true;
        }

        //recherche d'accord
        if (!LabelBigNumFretIsVisible && capo != 0)
        {
            if (scrolling)
            {
                // While a scroll is in progress and a capo is set, ScrollingOrNotScrolling gets
                // the offset plus fret 14's height.
                await ScrollingOrNotScrolling(scrolled + App.staticHeigthFrets[14]);
            }
        }

        // Every translation, note offset and under-capo flag is reset first, because the code
        // below adds to these values with += and sets flags only for some frets.
        scrollViewManche.TranslationY = 0;
        LabelVeryBigNumFretTranslationY = 0;
        AlertesSlidesTranslationY = 0;
        int num = 0;
        BlockedHdeMancheTranslationY = 0;
        int i2 = 0;

        LabelVeryBigNumFretTranslationY = 0;

        for (i2 = 0; i2 <= 95; i2++)
        {
            App.gridNote[i2].TranslationY = 0;
        }

        for (i2 = 0; i2 <= 8; i2++)
        {
            // Index 0 has no case of its own, so it falls to the default branch and clears flag 01
            // like index 1.
            RefreshFretUnderCapoIsVisible(i2, false);
        }

        if (scrolled > App.staticHeigthFrets[15] / 2)
        {
            AlertSlideUnderHeadIsVisible = true;
        }
        else
        {
            AlertSlideUnderHeadIsVisible = false;
        }

        // FirstSlide is the offset just below one alert slide, and Down is the offset below two
        // slides and the capo.
        var FirstSlide = scrolled + AlertSlideHeight;
        var Down = scrolled + (2 * AlertSlideHeight + CapoHeight);
        var hauteurHautmancheSur6 = App.staticHauteurHautManche / 6;

        //Cas Capo==0 ou avant mise en route du Slide EcartCapo en-dessous du Capo
        if (capo == 0 || scrolled < App.staticCumulHeigthFrets[capo] - AlertSlideHeight - CapoHeight)
        {
            CapoToSlideUnderIsVisible = false;
            if (capo != 0)
            {
                RefreshCapoIsVisible(capo, true);
            }

            // num is the number of frets whose bottom FirstSlide has passed, up to 8. For example,
            // with height[1]=100 and cumul[2]=200, an offset of 150 gives 1. An offset exactly on
            // a boundary matches none of the strict tests and leaves num at 0.
            if (FirstSlide < App.staticHeigthFrets[1])
            {
                num = 0;
            }
            else if (FirstSlide > App.staticHeigthFrets[1] && FirstSlide < App.staticCumulHeigthFrets[2])
            {
                num = 1;
            }
            else if (FirstSlide > App.staticCumulHeigthFrets[2] && FirstSlide < App.staticCumulHeigthFrets[3])
            {
                num = 2;
            }
            else if (FirstSlide > App.staticCumulHeigthFrets[3] && FirstSlide < App.staticCumulHeigthFrets[4])
            {
                num = 3;
            }
            else if (FirstSlide > App.staticCumulHeigthFrets[4] && FirstSlide < App.staticCumulHeigthFrets[5])
            {
                num = 4;
            }
            else if (FirstSlide > App.staticCumulHeigthFrets[5] && FirstSlide < App.staticCumulHeigthFrets[6])
            {
                num = 5;
            }
            else if (FirstSlide > App.staticCumulHeigthFrets[6] && FirstSlide < App.staticCumulHeigthFrets[7])
            {
                num = 6;
            }
            else if (FirstSlide > App.staticCumulHeigthFrets[7] && FirstSlide < App.staticCumulHeigthFrets[8])
            {
                num = 7;
            }
            else if (FirstSlide > App.staticCumulHeigthFrets[8])
            {
                num = 8;
            }

            i2 = 1;

            AlertSlideUnderCapoIsVisible = false;

            // Frets 1 to num are flagged as under the head and the rest up to 8 are cleared, so
            // only the covered frets stay flagged.
            if (num != 0)
            {
                for (i2 = 1; i2 <= num; i2++)
                {
                    RefreshFretUnderHeadIsVisible(i2, true);
                }
            }
            for (i2 = (num + 1); i2 <= 8; i2++)
            {
                RefreshFretUnderHeadIsVisible(i2, false);
            }

            if (capo != 0)
            {
                if (App.staticCumulHeigthFrets[capo] > scrollMax)
                {
                    // The offset is the capo fret's cumulative height minus the scroll, plus a
                    // sixth of the head height. For example, cumul 360, scroll 100 and head 120
                    // give 280.
                    BlockedHdeMancheTranslationY = App.staticCumulHeigthFrets[capo] - scrolled + hauteurHautmancheSur6;
                }
                else
                {
                    BlockedHdeMancheTranslationY = App.staticCumulHeigthFrets[capo] - scrolled + hauteurHautmancheSur6;
                }

                if (LabelBigNumFretIsVisible & notesOnFret15)
                {
                    // The neck moves up by fret 15's height while the slides move down and the
                    // blocked overlay moves up by the same amount, which offsets the shift.
                    scrollViewManche.TranslationY = -App.staticHeigthFrets[15];
                    AlertesSlidesTranslationY += App.staticHeigthFrets[15];
                    BlockedHdeMancheTranslationY -= App.staticHeigthFrets[15];
                }
            }
            else
            {
                if (LabelBigNumFretIsVisible & notesOnFret15)
                {
                    scrollViewManche.TranslationY = -App.staticHeigthFrets[15];
                    AlertesSlidesTranslationY += App.staticHeigthFrets[15];
                }
                
            }
            // The scroll offset is added after any fret-15 adjustment.
            AlertesSlidesTranslationY += scrolled;
        }
        else
        {

            if (LabelBigNumFretIsVisible)
            {
                if (scrolled >= scrollMax)
                {
                    // With the big label visible, the offset is kept one below scrollMax for all
                    // of the placement that follows.
                    scrolled = scrollMax - 1;
                }
                if (notesOnFret15)
                {
                    scrollViewManche.TranslationY = -App.staticHeigthFrets[15];
                    AlertesSlidesTranslationY += App.staticHeigthFrets[15];
                    LabelVeryBigNumFretTranslationY += App.staticHeigthFrets[15];
                    BlockedHdeMancheTranslationY -= App.staticHeigthFrets[15];
                }
            }

            AlertesSlidesTranslationY += scrolled;

            AlertSlideUnderCapoIsVisible = true;
            CapoToSlideUnderIsVisible = true;

            // The capo drawn on its fret is hidden while the capo slide is shown instead.
            RefreshCapoIsVisible(capo, false);

            // Same banding as above, but measured from Down, below both slides and the capo.
            if (Down < App.staticHeigthFrets[1])
            {
                num = 0;
            }
            else if (Down > App.staticHeigthFrets[1] && Down < App.staticCumulHeigthFrets[2])
            {
                num = 1;
            }
            else if (Down > App.staticCumulHeigthFrets[2] && Down < App.staticCumulHeigthFrets[3])
            {
                num = 2;
            }
            else if (Down > App.staticCumulHeigthFrets[3] && Down < App.staticCumulHeigthFrets[4])
            {
                num = 3;
            }
            else if (Down > App.staticCumulHeigthFrets[4] && Down < App.staticCumulHeigthFrets[5])
            {
                num = 4;
            }
            else if (Down > App.staticCumulHeigthFrets[5] && Down < App.staticCumulHeigthFrets[6])
            {
                num = 5;
            }
            else if (Down > App.staticCumulHeigthFrets[6] && Down < App.staticCumulHeigthFrets[7])
            {
                num = 6;
            }
            else if (Down > App.staticCumulHeigthFrets[7] && Down < App.staticCumulHeigthFrets[8])
            {
                num = 7;
            }
            else if (Down > App.staticCumulHeigthFrets[8])
            {
                num = 8;
            }

            i2 = 1;

            // Frets above the capo are flagged as under the head; with capo 1 the first loop does
            // not run.
            for (i2 = 1; i2 <= capo - 1; i2++)
            {
                RefreshFretUnderHeadIsVisible(i2, true);
            }
            for (i2 = capo; i2 <= 8; i2++)
            {
                RefreshFretUnderHeadIsVisible(i2, false);
            }


            i2 = 1;
            for (i2 = 1; i2 <= capo - 1; i2++)
            {
                RefreshFretUnderCapoIsVisible(i2, false);
            }
            // Frets from the capo to num are flagged as under the capo. With capo 3 and num 5,
            // flags 3, 4 and 5 are set; when num is below capo, none are.
            for (i2 = capo; i2 <= num; i2++)
            {
                RefreshFretUnderCapoIsVisible(i2, true);
            }
            for (i2 = (num + 1); i2 <= 8; i2++)
            {
                RefreshFretUnderCapoIsVisible(i2, false);
            }

            // distance is how far the scroll has gone past the capo slide's start. With a start of
            // 290 and an offset of 320 it is 30.
            double distance = scrolled - (App.staticCumulHeigthFrets[capo] - (AlertSlideHeight + CapoHeight));
            LabelVeryBigNumFretTranslationY += distance;

            if (LabelBigNumFretIsVisible & notesOnFret15)
            {
                // Only the note cells get the extra fret-15 height here, because the label's
                // translation has already been updated.
                distance += App.staticHeigthFrets[15];
            }

            i2 = 0;
            i2 = 0;

            for (i2 = 0; i2 <= 95; i2++)
            {
                // Cells on the capo fret move with the slide. Other cells are hidden when their
                // fret is num or lower, which always includes fret 0 because num+1 is at least 1.
                if (Transvers.ConvertNumToFret(i2) == capo)
                {
                    App.gridNote[i2].TranslationY = distance;
                }
                else
                {
                    if (num + 1 > Transvers.ConvertNumToFret(i2))
                    {
                        App.gridNote[i2].IsVisible = false;
                    }
                    else
                    {
                        App.gridNote[i2].IsVisible = true;
                    }
                }
            }

            // With capo 1 the blocked overlay's position depends on which alert slides are
            // visible; for any other capo it sits below one slide, the capo and a sixth of the
            // head.
            if (capo == 1)
            {
                if (!alertSlideUnderHeadIsVisible)
                {
                    if (alertSlideUnderCapoIsVisible)
                    {
                        BlockedHdeMancheTranslationY = CapoHeight + hauteurHautmancheSur6;
                    }
                    else
                    {
                        BlockedHdeMancheTranslationY = App.staticHeigthFrets[1] + hauteurHautmancheSur6;
                    }
                }
                else
                {
                    BlockedHdeMancheTranslationY = AlertSlideHeight + CapoHeight + hauteurHautmancheSur6;
                }
            }
            else
            {
                BlockedHdeMancheTranslationY = AlertSlideHeight + CapoHeight + hauteurHautmancheSur6;
            }
        }
    }


    /// <summary>
    /// Stores the geometry in the numbered property for tune buttons 1 to 6; any other number falls
    /// back to button 01.
    /// </summary>
    private void RefreshTuneButtonTextPath(int num, Geometry p)
    {
        switch (num)
        {
            case 1:
                TuneButtonTextPath01 = p;
                break;
            case 2:
                TuneButtonTextPath02 = p;
                break;
            case 3:
                TuneButtonTextPath03 = p;
                break;
            case 4:
                TuneButtonTextPath04 = p;
                break;
            case 5:
                TuneButtonTextPath05 = p;
                break;
            case 6:
                TuneButtonTextPath06 = p;
                break;
            default:
                TuneButtonTextPath01 = p;
                break;
        }
    }

    /// <summary>
    /// Sets the up-button colour for tune buttons 1 to 6; any other number falls back to button 01.
    /// </summary>
    private void RefreshTuneUpButtonColor(int num, Color c)
    {
        switch (num)
        {
            case 1:
                TuneUpButtonColor01 = c;
                break;
            case 2:
                TuneUpButtonColor02 = c;
                break;
            case 3:
                TuneUpButtonColor03 = c;
                break;
            case 4:
                TuneUpButtonColor04 = c;
                break;
            case 5:
                TuneUpButtonColor05 = c;
                break;
            case 6:
                TuneUpButtonColor06 = c;
                break;
            default:
                TuneUpButtonColor01 = c;
                break;
        }
    }

    /// <summary>
    /// Sets the down-button colour for tune buttons 1 to 6; any other number falls back to button
    /// 01.
    /// </summary>
    private void RefreshTuneDownButtonColor(int num, Color c)
    {
        switch (num)
        {
            case 1:
                TuneDownButtonColor01 = c;
                break;
            case 2:
                TuneDownButtonColor02 = c;
                break;
            case 3:
                TuneDownButtonColor03 = c;
                break;
            case 4:
                TuneDownButtonColor04 = c;
                break;
            case 5:
                TuneDownButtonColor05 = c;
                break;
            case 6:
                TuneDownButtonColor06 = c;
                break;
            default:
                TuneDownButtonColor01 = c;
                break;
        }
    }

    /// <summary>
    /// Sets the blocked marker for head positions 1 to 6; callers pass a guitar string number, and
    /// any other value falls back to 01.
    /// </summary>
    private void RefreshBlockedIsVisibleHautManche(int num, bool b)
    {
        switch (num)
        {
            case 1:
                BlockedIsVisibleHautManche01 = b;
                break;
            case 2:
                BlockedIsVisibleHautManche02 = b;
                break;
            case 3:
                BlockedIsVisibleHautManche03 = b;
                break;
            case 4:
                BlockedIsVisibleHautManche04 = b;
                break;
            case 5:
                BlockedIsVisibleHautManche05 = b;
                break;
            case 6:
                BlockedIsVisibleHautManche06 = b;
                break;
            default:
                BlockedIsVisibleHautManche01 = b;
                break;
        }
    }

    /// <summary>
    /// Sets the under-capo flag for frets 1 to 8; any other number, including 0, falls back to flag
    /// 01.
    /// </summary>
    private void RefreshFretUnderCapoIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 1:
                FretUnderCapoIsVisible01 = b;
                break;
            case 2:
                FretUnderCapoIsVisible02 = b;
                break;
            case 3:
                FretUnderCapoIsVisible03 = b;
                break;
            case 4:
                FretUnderCapoIsVisible04 = b;
                break;
            case 5:
                FretUnderCapoIsVisible05 = b;
                break;
            case 6:
                FretUnderCapoIsVisible06 = b;
                break;
            case 7:
                FretUnderCapoIsVisible07 = b;
                break;
            case 8:
                FretUnderCapoIsVisible08 = b;
                break;
            default:
                FretUnderCapoIsVisible01 = b;
                break;
        }
    }

    /// <summary>
    /// Sets capo visibility for frets 1 to 9; any other number falls back to 01.
    /// </summary>
    private void RefreshCapoIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 1:
                CapoIsVisible01 = b;
                break;
            case 2:
                CapoIsVisible02 = b;
                break;
            case 3:
                CapoIsVisible03 = b;
                break;
            case 4:
                CapoIsVisible04 = b;
                break;
            case 5:
                CapoIsVisible05 = b;
                break;
            case 6:
                CapoIsVisible06 = b;
                break;
            case 7:
                CapoIsVisible07 = b;
                break;
            case 8:
                CapoIsVisible08 = b;
                break;
            case 9:
                CapoIsVisible09 = b;
                break;
            default:
                CapoIsVisible01 = b;
                break;
        }
    }

    /// <summary>
    /// Sets the under-head flag for frets 1 to 8; any other number falls back to flag 01.
    /// </summary>
    private void RefreshFretUnderHeadIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 1:
                FretUnderHeadIsVisible01 = b;
                break;
            case 2:
                FretUnderHeadIsVisible02 = b;
                break;
            case 3:
                FretUnderHeadIsVisible03 = b;
                break;
            case 4:
                FretUnderHeadIsVisible04 = b;
                break;
            case 5:
                FretUnderHeadIsVisible05 = b;
                break;
            case 6:
                FretUnderHeadIsVisible06 = b;
                break;
            case 7:
                FretUnderHeadIsVisible07 = b;
                break;
            case 8:
                FretUnderHeadIsVisible08 = b;
                break;
            default:
                FretUnderHeadIsVisible01 = b;
                break;
        }
    }

    /// <summary>
    /// Sets label visibility for positions 1 to 9; any other number falls back to 01.
    /// </summary>
    private void RefreshLabelVeryBigNumFretIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 1:
                LabelVeryBigNumFretIsVisible01 = b;
                break;
            case 2:
                LabelVeryBigNumFretIsVisible02 = b;
                break;
            case 3:
                LabelVeryBigNumFretIsVisible03 = b;
                break;
            case 4:
                LabelVeryBigNumFretIsVisible04 = b;
                break;
            case 5:
                LabelVeryBigNumFretIsVisible05 = b;
                break;
            case 6:
                LabelVeryBigNumFretIsVisible06 = b;
                break;
            case 7:
                LabelVeryBigNumFretIsVisible07 = b;
                break;
            case 8:
                LabelVeryBigNumFretIsVisible08 = b;
                break;
            case 9:
                LabelVeryBigNumFretIsVisible09 = b;
                break;
            default:
                LabelVeryBigNumFretIsVisible01 = b;
                break;
        }
    }

    /// <summary>
    /// After a tap on note Num, drops selected notes that are five or more frets from it. Open
    /// notes, notes on the capo fret and notes on the same string are kept, and taps on fret 0 or
    /// the capo fret drop nothing. For example, a tap on fret 9 drops a note on fret 3 of another
    /// string (distance 6) but keeps one on fret 5 (distance 4).
    /// </summary>
    void DeselectNotesTooFar(int Num)
    {
        int maxFretDifference = 5;

        // Calculate the min and max fretRange based on selected notes
        RefreshFretRangeArray();

        if (FretRangeArray.Length == 0) // No selected notes, no need to deselect any others
            return;

        int currentFret = Transvers.ConvertNumToFret(Num);
        int currentStringNumber = Transvers.ConvertNumToGuitString(Num);

        if (currentFret == 0 || currentFret == capo)
            return;

        List<int> FretsTooFarToDesel = new();

        if (SelectedNotes.Count > 0)
        {
            // The check against each note runs only when the tapped fret is at least five away
            // from the first or the last entry of FretRangeArray.
            if ((Math.Abs(currentFret - FretRangeArray[0]) >= maxFretDifference) || (Math.Abs(currentFret - FretRangeArray[FretRangeArray.Length - 1]) >= maxFretDifference))
            {
                foreach (KeyValuePair<int, int> valuePair in SelectedNotes)
                {
                    int fret = Transvers.ConvertNumToFret(valuePair.Key);
                    int stringNumber = Transvers.ConvertNumToGuitString(valuePair.Key);
                    if (fret != capo && Math.Abs(currentFret - fret) >= maxFretDifference && fret != 0 && stringNumber != currentStringNumber)
                    {
                        FretsTooFarToDesel.Add(valuePair.Key);
                    }
                }
            }

            // Deselect notes that are too far away
            foreach (int FretTooFar in FretsTooFarToDesel)
            {
                DeselectNote(FretTooFar);
                RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(FretTooFar), true);
            }
        }
    }

    /// <summary>
    /// Ignored during quiz checking. With a capo, taps below the capo fret or on frets covered by
    /// alert lines are also ignored. For example, with three visible lines a tap on fret 3 is
    /// dropped and one on fret 4 is accepted.
    /// </summary>
    void GuitarNoteDoubleTapCmd(int k)
    {
        if (App.onVerifyQuizz == true) return;

        int fret = Transvers.ConvertNumToFret(k);
        int AlertLines = GetNumberOfAlertLines();

        if (capo != 0)
        {
            if (fret < capo)
            {
                return;
            }
            else
            {
                if (fret < AlertLines + 1) return;
            }
        }

        // The tapped cell is turned into a note sign relative to the current tonic and tuning.
        int notesign = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k, tuning, false);

        int valuesCount = 1;

        List<int> values = new List<int>(valuesCount);

        // SetCount sizes the list and AsSpan writes straight into its storage, leaving a
        // one-element list that holds the sign.
        CollectionsMarshal.SetCount(values, valuesCount);
        Span<int> valuesAsSpan = CollectionsMarshal.AsSpan(values);

        int index = 0;
        valuesAsSpan[index++] = notesign;

        ClearNotesAllAround(values);

        RefreshButtonsChordColor();

        DisplayNotes();
    }

    /// <summary>
    /// Handles a click on a note that is already selected; what happens depends on
    /// memoModeCreaOrIdOrGamme. In any mode other than "Id" and "Crea", only the button colours are
    /// refreshed.
    /// </summary>
    void ClickSurNoteDejaSelected(int k, int SignNote)
    {
        if (memoModeCreaOrIdOrGamme == "Id")
        {
            DeselectNote(k);
            RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(k), true);

            // The sign is removed from the wanted signature only when no other selected note still
            // carries it. Then each of the 25 colour buttons that matches it and is white is
            // switched off.
            if (SelectedNotes.ContainsValue(SignNote) == false)
            {
                wantedChordSignature.Remove(SignNote);

                for (int i = 0; i <= 24; i++)
                {
                    if (SignNote == Transvers.ConvertNumChordColorBtToSignature(i) && (BtChordColorBackgroundColor(i) == Colors.White) == true)
                    {
                        LightOffOneChordColorBt(i);
                    }
                }
            }

            UnDressOneNote(k);

            // Once no wanted notes remain, all tonic buttons are switched off.
            if (wantedNotes.Count == 0)
            {
                GetAllTonicButtonsOff(); ;
            }
        }
        else
        if (memoModeCreaOrIdOrGamme == "Crea")
        {
            DeselectNote(k);
            RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(k), true);

            for (int i = 0; i <= 24; i++)
            {
                // Only the first white button that matches the sign changes its text, because of
                // the break.
                if (SignNote == Transvers.ConvertNumChordColorBtToSignature(i) && (BtChordColorBackgroundColor(i) == Colors.White) == true)
                {
                    string ext;
                    string Name = Transvers.ConvertDieseTodAndAddj(App.AllChordColors[i]);
                    // Add9, Add11 and Add13 use the j-prefixed image when displayChordColor does
                    // not already contain that name, so "Add9" gives "j9.png". Otherwise the name
                    // is lowercased and ".png" is added.
                    if (Name == "Add9" && (displayChordColor.Contains("Add9") == false))
                    {
                        ext = "j9.png";
                    }
                    else if (Name == "Add11" && (displayChordColor.Contains("Add11") == false))
                    {
                        ext = "j11.png";
                    }
                    else if (Name == "Add13" && (displayChordColor.Contains("Add13") == false))
                    {
                        ext = "j13.png";
                    }
                    else ext = Name.ToLower() + ".png";

                    ReplaceOneTextChordColor(k, ext);
                    break;
                }
            }
        }
        RefreshButtonsChordColor();
    }


    /// <summary>
    /// Counts the frets from 1 to 8 for which FretUnderCapoIsVisible returns true.
    /// </summary>
    private int GetNumberOfUnderCapoAlertLines()
    {
        int retour = 0;
        for (int i = 1; i <= 8; i++)
        {
            if (FretUnderCapoIsVisible(i))
            {
                retour += 1;
            }
        }
        return retour;
    }

    /// <summary>
    /// Counts the frets from 1 to 8 for which FretUnderHeadIsVisible returns true.
    /// </summary>
    private int GetNumberOfUnderHeadAlertLines()
    {
        int retour = 0;
        for (int i = 1; i <= 8; i++)
        {
            if (FretUnderHeadIsVisible(i))
            {
                retour += 1;
            }
        }
        return retour;
    }

    /// <summary>
    /// Total alert lines, used by GuitarNoteDoubleTapCmd to ignore taps on covered frets.
    /// </summary>
    private int GetNumberOfAlertLines()
    {
        return GetNumberOfUnderHeadAlertLines() + GetNumberOfUnderCapoAlertLines();
    }

}
