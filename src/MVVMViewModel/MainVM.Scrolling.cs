/*
 * Turns scrolling of the guitar neck into two effects: in express search, picking and recentering
 * a chord from a list of basic chords, and, in every mode, placing the capo, the alert slides and
 * the under-head or under-capo fret lines so they stay lined up with the scrolled neck. Scrolling
 * runs on each scroll event and restarts scrollStopwatch. RecenterChordFromScroll waits 500 ms and
 * acts only if no later event has restarted the stopwatch, so only a settled scroll triggers the
 * recenter. OnNeckScroll maps the offset to a chord through the boundaries built by
 * GetScrollPartition, then redraws overlays from the per-fret heights in App. The numbered Refresh
 * helpers and the alert-line counters route index-based updates to the numbered bindable
 * properties that the gesture handlers below rely on.
 */
using System;
using System.Runtime.InteropServices;
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using Application = Microsoft.Maui.Controls.Application;
using Button = Microsoft.Maui.Controls.Button;
using Image = Microsoft.Maui.Controls.Image;
using System.Text.Json;
using Point = Microsoft.Maui.Graphics.Point;
using System.Windows.Input;
using System.Timers;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;

namespace DorveMex.MVVMViewModel;

public partial class MainVM: BaseVM
{
    #region method

    // nouvelle logique fonction async qui recentre le chord des que le scroll est final par rapport au doigt du user.
    //=== All the fix Scrolling mechanics here ==================================================

    // used on scrolled with a delay time
    private async Task RecenterChordFromScroll(bool memoUserScroll)
    {
        // Debounce step: every scroll event reaches here through Scrolling, which restarts
        // scrollStopwatch just before. After the 500 ms wait, only the call with no newer restart
        // sees more than 500 ms elapsed and runs the block below. Earlier calls fall through to
        // the indicator check only.
        await RunActInd();
        await Task.Delay(500);
        if (scrollStopwatch.ElapsedMilliseconds > 500)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // memoUserScroll is the App.userScroll value captured when this call started,
                    // so a programmatic scroll never triggers a recenter even if the flag changes
                    // during the wait.
                    if (scrolling & memoUserScroll)  // only if the scroll is user scroll and scroll is stopped
                    {
                        if (displayTonic != "" &  pauseChordFromScroll == false)
                        {
                            await RecenterChord(new Chord());
                        }

                    }
                    // Runs whether or not RecenterChord ran, so the pause that RecenterChord sets
                    // for the chord alert is always lifted once the scroll has settled.
                    UnPauseChordFromScroll();  // RecenterChord() has a pause for the Chord's alert : this procedure kill it !    
                
                });
          
            // to cacth the real big guitar neck
            PicOver.Opacity = PicXXX.Opacity = PicUnder.Opacity = 1;

            // to the picOverNeck really stops anywhere si we leave the page.
            scrolling = false;
            
            // to hide the "Numfret" label above guitarNotes
            MainThread.BeginInvokeOnMainThread(async () =>
           {
               // This second block runs after a short delay on the main thread and decides which
               // buttons come back once the fret-number label above the notes is hidden.
               await Task.Delay(10);
               NumFretScrollIsVisible = false;

               if (DisplayTonic != "")
               {
                   BtNextPreviousIsVisible = LabelNextPreviousIsVisible = true;    // big refresh button to appear.

                   // The refresh button stays hidden during quiz verification and in express
                   // search. There only the next/previous buttons return.
                   if ((App.onVerifyQuizz == false) & (NumFretScrollIsVisible == false) & (App.ExpressOrNotExpressSearch == "NotExpressSearch"))
                   {
                       BtRefreshIsVisible = true;
                   }
               }
           });

            // Freezes the elapsed time, so the value the next check reads comes from the latest
            // Restart in Scrolling.
            scrollStopwatch.Stop();        // stop the chrono at the same point.
        }

        // In express search with the picture shown, the activity indicator is left running here
        // and is stopped elsewhere.
        if((App.ExpressOrNotExpressSearch != "ExpressSearch")|| (DisplayPicBool == false))
        {
            await StopActInd();
        }
    }

    public async Task Scrolling()
    {
        // scrolling and the stopwatch restart feed the debounce in RecenterChordFromScroll. Both
        // are set before any await so that earlier pending calls see the newer restart.
        scrolling = true;
        scrollStopwatch.Restart();

        if (App.ExpressOrNotExpressSearch == "ExpressSearch")
        {
            // Reads the chord currently fingered on the fretboard. In express search this is used
            // below to choose between stopping the indicator and recentering.
            CurrentChord = ReadTheChordOnTheFretBoard(false);

            // An empty Id means no basic chord is selected, so there is nothing to move to.
            if (selectedBasicChord.Id != "")
            {
                await RunActInd();
                await ChordFromScroll(selectedBasicChord);
            }

            // IndexIfIsBasicChord returns an array whose third entry is -1 in this case. The
            // indicator is then stopped and no recenter is scheduled. A null CurrentChord goes to
            // the recenter path.
            if (CurrentChord != null && Transvers.IndexIfIsBasicChord(CurrentChord)[2] == -1)
            {
                await StopActInd();
            }
            else
            {
                await RunActInd();
                // Awaiting here means this call finishes only after the 500 ms debounce wait.
                await RecenterChordFromScroll(App.userScroll);
            }
        }

        // Set again because RecenterChordFromScroll may have cleared scrolling during the awaited
        // wait.
        scrolling = true;

        // Outside express search, or with no tonic, the indicator is always stopped at the end of
        // a scroll event.
        if ((App.ExpressOrNotExpressSearch != "ExpressSearch") || (displayTonic == ""))
        {
            await StopActInd();
        }
    }

    /// <summary>
    /// Maps a scroll offset to the first fret shown at the top of the neck. A fret counts as
    /// visible once enough of it is on screen, and the required share grows with the fret number
    /// (0.7 of fret 2 up to the whole of frets 9 and 10).
    /// </summary>
    public int GetFirstVisibleFret(double scrolled)
    {
        // The thresholds rise fret by fret, so the first matching band wins. Worked example with
        // staticHeigthFrets[1]=100, staticCumulHeigthFrets[1]=100, staticHeigthFrets[2]=90,
        // staticCumulHeigthFrets[2]=190: offsets up to 20 give 1, offsets from 20 to 127 (190 −
        // 63) give 2, and 150 goes on to the fret 3 test.
        if (scrolled <= (App.staticCumulHeigthFrets[1] * 0.2))
        {
            return 1;
        }
        else if (scrolled > (App.staticCumulHeigthFrets[1] * 0.2) && scrolled <= (App.staticCumulHeigthFrets[2] - App.staticHeigthFrets[2] * 0.7))
        {
            return 2;
        }
        else if (scrolled > (App.staticCumulHeigthFrets[2] - App.staticHeigthFrets[2] * 0.7) && scrolled <= (App.staticCumulHeigthFrets[3] - App.staticHeigthFrets[3] * 0.7))
        {
            return 3;
        }
        else if (scrolled > (App.staticCumulHeigthFrets[3] - App.staticHeigthFrets[3] * 0.7) && scrolled <= (App.staticCumulHeigthFrets[4] - App.staticHeigthFrets[4] * 0.75))
        {
            return 4;
        }
        else if (scrolled > (App.staticCumulHeigthFrets[4] - App.staticHeigthFrets[4] * 0.75) && scrolled <= (App.staticCumulHeigthFrets[5] - App.staticHeigthFrets[5] * 0.8))
        {
            return 5;
        }
        else if (scrolled > (App.staticCumulHeigthFrets[5] - App.staticHeigthFrets[5] * 0.8) && scrolled <= (App.staticCumulHeigthFrets[6] - App.staticHeigthFrets[6] * 0.85))
        {
            return 6;
        }
        else if (scrolled > (App.staticCumulHeigthFrets[6] - App.staticHeigthFrets[6] * 0.85) && scrolled <= (App.staticCumulHeigthFrets[7] - App.staticHeigthFrets[7] * 0.9))
        {
            return 7;
        }
        else if (scrolled > (App.staticCumulHeigthFrets[7] - App.staticHeigthFrets[7] * 0.9) && scrolled <= (App.staticCumulHeigthFrets[8] - App.staticHeigthFrets[8] * 0.95))
        {
            return 8;
        }
        else if (scrolled > (App.staticCumulHeigthFrets[8] - App.staticHeigthFrets[8] * 0.95) && scrolled <= (App.staticCumulHeigthFrets[9] - App.staticHeigthFrets[9] * 1.0))
        {
            return 9;
        }
        else if (scrolled > (App.staticCumulHeigthFrets[9] - App.staticHeigthFrets[9] * 1.0) && scrolled <= (App.staticCumulHeigthFrets[10] - App.staticHeigthFrets[10] * 1.0))
        {
            return 10;
        }
        else
        {

            // Offsets past fret 10's band give 0, which callers must handle as a separate case
            // rather than as a fret number.
            return 0;
        }
    }
 
    public int GetLastVisibleFret(double scrolled)
    {
        // p is the offset of the bottom edge of the visible neck area.
        double p = scrolled + App.staticMancheScrollViewHeight;
        // Returned unchanged if even the first fret's midpoint is not above p. Otherwise it holds
        // the last fret index whose midpoint is above p.
        int sortie = 16;
        int i = 0;
        // A fret counts as visible when its midpoint (cumulative bottom minus half its height) is
        // above the bottom edge. Example: if the midpoints of frets 0–4 are below p=400 and fret
        // 5's is 420, the loop stops at i=5 and returns 4. The i < 16 bound caps the result at 15.
        while (((App.staticCumulHeigthFrets[i] - App.staticHeigthFrets[i] * 0.5) < p) && i < 16)
        {
            sortie = i;
            i = i + 1;
            if (i == 14)
            {
                i = 14;
            }
        }
        return sortie;
    }

    private async Task<List<double>> GetScrollPartition()
    {
        // Chords are sorted into three buckets. Mtn holds chords starting at fret 0 or 1. AAP
        // holds chords ending by fret 5, or whose last fret needs no scroll to be fully shown
        // (CalculScrollToTotalyShowFret returns 0). ApresAP holds all others. Int32.Parse throws
        // if FirstFret or LastFret is not numeric.
        List<Chord> listQuiCommenceMtn = new List<Chord>();
        List<Chord> listQuiCommenceAAP = new List<Chord>();
        List<Chord> listQuiCommenceApresAP = new List<Chord>();

        foreach (Chord chord in selectedBasicListOfChords)
        {
            int firstFret = Int32.Parse(chord.FirstFret);
            int lastFret = Int32.Parse(chord.LastFret);
            if (firstFret == 1 || firstFret == 0)
            {
                listQuiCommenceMtn.Add(chord);
            }
            else if (lastFret <= 5 || CalculScrollToTotalyShowFret(lastFret) == 0)
            {
                listQuiCommenceAAP.Add(chord);
            }
            else
            {
                listQuiCommenceApresAP.Add(chord);
            }
        }

        // Holds ascending scroll offsets: a leading 0 and then one boundary per chord. N chords
        // therefore give N intervals, and OnNeckScroll maps interval part to
        // selectedBasicListOfChords[part].
        List<double> scrollPartitionOfSelectedChords = new List<double>();
        double currentScrollValue = 0;

        // from mtn neck partitions
        if (listQuiCommenceMtn.Count == 0)
        {
            // if there is no guitarquizz chords for first parts.
            scrollPartitionOfSelectedChords.Add(currentScrollValue);
            for (int i = 0; i < listQuiCommenceAAP.Count; i++)
            {
                // With no Mtn chords, the AAP chords share staticHeigthFrets[1] +
                // staticHeigthFrets[2]/2 equally (precedence applies the division to fret 2 only).
                // Example with heights 100 and 90 and 2 chords: steps of 72.5, giving 0, 72.5,
                // 145.
                currentScrollValue = currentScrollValue + (App.staticHeigthFrets[1] + App.staticHeigthFrets[2] / 2) / listQuiCommenceAAP.Count;
                scrollPartitionOfSelectedChords.Add(currentScrollValue);
            }
        }
        else
        {
            // correspond à une guitar quizz débutant partant de la frette 1
            scrollPartitionOfSelectedChords.Add(currentScrollValue);
            for (int i = 0; i < listQuiCommenceMtn.Count; i++)
            {
                // Mtn chords share half of fret 1's height. Example: height 100 and 2 chords give
                // 0, 25, 50.
                currentScrollValue = currentScrollValue + ((App.staticHeigthFrets[1] / 2) / listQuiCommenceMtn.Count);
                scrollPartitionOfSelectedChords.Add(currentScrollValue);
            }

            // add quizz from AAP
            for (int i = 0; i < listQuiCommenceAAP.Count; i++)
            {
                // After the Mtn chords, AAP chords share half of frets 1 and 2 together.
                // Continuing the example with one chord and fret 2 = 90: 50 + 95 = 145.
                currentScrollValue = currentScrollValue + ((App.staticHeigthFrets[1] + App.staticHeigthFrets[2]) / 2 / listQuiCommenceAAP.Count);
                scrollPartitionOfSelectedChords.Add(currentScrollValue);
            }
        }

        // from aap : calcul amélioré
        if (listQuiCommenceApresAP.Count != 0)
        {
            List<int> listOfLastFretFromListApresAP = new List<int>();
            foreach (Chord chordApresAP in listQuiCommenceApresAP)
            {
                listOfLastFretFromListApresAP.Add(Int32.Parse(chordApresAP.LastFret));
            }

            // GroupBy keeps keys in order of their first appearance, not sorted by fret. The
            // Math.Max below keeps the offsets non-decreasing anyway.
            var q = from f in listOfLastFretFromListApresAP   // list of last frets
                    group f by f;     // group the same fret 

            // make a KVP list : Key = last fret, Value = number of chords ending on it
            List<KeyValuePair<int, int>> listQ = new List<KeyValuePair<int, int>>();
            KeyValuePair<int, int> itemInQ = new KeyValuePair<int, int>();

            foreach (var item in q)
            {
                itemInQ = new KeyValuePair<int, int>(item.Key, item.Count());
                listQ.Add(itemInQ);
            }

            // add position to the previous scroll partition
            for (int i = 0; i < listQ.Count; i++)
            {
                // Jumps the running offset forward to the scroll needed to fully show this last
                // fret, unless the earlier partitions already went further.
                currentScrollValue = Math.Max(currentScrollValue, CalculScrollToTotalyShowFret(listQ[i].Key));

                if (listQ[i].Key != 15)
                {
                    for (int j = 0; j < listQ[i].Value; j++)
                    {
                        // Chords ending on the same fret share half the height of the next fret.
                        // Example: two chords ending on fret 7 with staticHeigthFrets[8]=60 add
                        // two steps of 15.
                        currentScrollValue = currentScrollValue + (App.staticHeigthFrets[listQ[i].Key + 1] / 2) / listQ[i].Value;
                        scrollPartitionOfSelectedChords.Add(currentScrollValue);
                    }
                }
                else if (listQ[i].Key == 15)
                {
                    for (int j = 0; j < listQ[i].Value; j++)
                    {
                        // Fret 15 has no following fret in this scheme, so its chords share the
                        // whole height at index 16 instead.
                        currentScrollValue = currentScrollValue + (App.staticHeigthFrets[16] / listQ[i].Value);
                        scrollPartitionOfSelectedChords.Add(currentScrollValue);
                    }
                }

            }
        }

        currentScrollValue = scrollMax;
        // The last boundary is forced to scrollMax so that the final chord's interval reaches the
        // end of the neck. With no chords at all, the single 0 becomes scrollMax.
        scrollPartitionOfSelectedChords[scrollPartitionOfSelectedChords.Count - 1] = currentScrollValue;

        return scrollPartitionOfSelectedChords;

    }

    public async Task OnNeckScroll(double scrolled)
    {
        #region ExpressSearchProcedure
        //Express search begin
        if (App.ExpressOrNotExpressSearch == "ExpressSearch" && displayTonic != "" && App.userScroll && selectedBasicChord.Id != "")
        {
            // While the user scrolls in express search, the neck photos are hidden, the
            // fret-number label is shown and the refresh and next/previous buttons are hidden.
            // RecenterChordFromScroll restores them once scrolling stops.
            PicOver.Opacity = PicXXX.Opacity = PicUnder.Opacity = 0;       // = photoguitar in sreen
            cancelPicOverOpacityAnimation = true;           // = if a previous anim is currently happening after a double tap not finished when form went out : stop it immediatly
            NumFretScrollIsVisible = true;         //= "0 display above the guitar neck". it has some  behavior associated to
            BtRefreshIsVisible = BtNextPreviousIsVisible = false;



            // 1 retrouver l'id du chord et la basicChordList précédemment récoltée
            for (int part = 0; part < scrollPartition.Count - 1; part++)
            {
                // The interval test is half-open, so an offset equal to a boundary belongs to the
                // interval starting there. An offset at or past the last boundary matches no
                // interval and selects nothing.
                if (scrollPartition[part] <= scrolled && scrolled < scrollPartition[part + 1])
                {
                    // Leaves the loop without changes when the chord for this interval is already
                    // the selected one, so repeated events inside one interval do not reselect it.
                    if (selectedBasicChord.Id == selectedBasicListOfChords[part].Id)
                    {
                        break; // ce code empeche en fait les multiples appels en slidant !!!
                    }

                    // Scrolling down selects the chord of the interval itself, and
                    // SelectedBasicChordNum is 1-based (part + 1). Scrolling up selects the
                    // previous chord, except in the first interval, where chord 1 is kept.
                    if (App.scrollUpOrDown == "Down")
                    {
                        SelectedBasicChordNum = part + 1;
                        selectedBasicChord = selectedBasicListOfChords[part];
                    }
                    else if (part != 0)
                    {
                        SelectedBasicChordNum = part;
                        selectedBasicChord = selectedBasicListOfChords[part - 1];
                    }
                    else
                    {
                        SelectedBasicChordNum = 1;
                        selectedBasicChord = selectedBasicListOfChords[0];
                    }
                    // Parsing and re-printing turns the stored FirstFret text into a plain integer
                    // string, for example "05" becomes "5".
                    NumFretScroll = Int32.Parse(selectedBasicChord.FirstFret).ToString();
                    break;
                }
            }

        }
        // Express search end => je retrouve un basicChord à partir du presentNumFret scrollé 
        #endregion

        if (byPassFretUnderHead)
        {
            // When byPassFretUnderHead is set, the express search selection above still runs, but
            // none of the capo, slide or fret-line layout below is recomputed.
            return;  // VERY usefull !
        }


        // flag of FretNotes on fret under head
        bool notesOnFret15 = false;
        // These six keys are 16 apart across the note indices 0–95 that gridNote is looped over
        // below. Any selected note at one of them sets the flag that triggers the fret-15 shift
        // further down.
        if (SelectedNotes.ContainsKey(15) | SelectedNotes.ContainsKey(31) | SelectedNotes.ContainsKey(47) | SelectedNotes.ContainsKey(63) | SelectedNotes.ContainsKey(79) | SelectedNotes.ContainsKey(95))
        {
            notesOnFret15 = true;
        }


        //main Method, to know if I am in numfret15 visible case (suppose to scroll differently !)
        if (!LabelBigNumFretIsVisible && capo != 0 && scrolling)
        {
            // Only while scrolling with a capo and the big fret label hidden. The offset passed is
            // shifted by fret 14's height.
            await ScrollingOrNotScrolling(scrolled + App.staticHeigthFrets[14]);   // presentNumfret or (neck1,neckUnderHead ...
        }

        // var init
        scrollViewManche.TranslationY = LabelVeryBigNumFretTranslationY = AlertesSlidesTranslationY = 0;
        // The translations and counters are reset first, so each branch below builds its offsets
        // from zero on every scroll event rather than adding to the last event's values.
        int i = 0, j = 0, numFrette = 0;  // i for controling I , J for controlling J

        BlockedHdeMancheTranslationY = LabelVeryBigNumFretTranslationY = 0;

        // destock notes if they are on alerts slides everytimes (even stoped)
        j = 0;
        // Clears any earlier shift of all 96 notes. The capo branch later moves only the notes on
        // the capo fret.
        for (; j <= 95; j++)
        {
            gridNote[j].TranslationY = 0;
        }

        for (int k = 0; k <= 8; k++)
        {
            RefreshFretUnderCapoIsVisible(k, false);
        }

        // The under-head slide appears only once the scroll passes DemiHeigthFrets15.
        if (scrolled > DemiHeigthFrets15)
        {
            AlertSlideUnderHeadIsVisible = true;
        }
        else
        {
            AlertSlideUnderHeadIsVisible = false;
        }

        // Edge of the first alert slide in neck coordinates. The if-chains below turn it into the
        // number of frets it covers.
        double numFretJaunesDusAuScroll = scrolled + AlertSlideHeight; // #numJaune1 and numJaune2 are the "yellow as gridNotes" alertslide needed to change with the scroll.

        // Edge of the second slide, which sits below the capo: the scroll plus two slide heights
        // plus the capo's height.
        double numFretJaunesDusAuCapoEtScroll = scrolled + 2 * AlertSlideHeight + CapoHeight; //	Jaune2

        // One sixth of the neck-head height, added as an offset to the capo's blocked-string
        // marker.
        double hmd2 = App.staticHauteurHautManche / 6;


        // pour refrettage
        #region CapoEtPocheticket
        // no capo, or the scroll is less than the capo's fret position.
        if (capo == 0 || scrolled < App.staticCumulHeigthFrets[capo] - AlertSlideHeight - CapoHeight)
        {
            // This branch runs when there is no capo, or when the scroll has not yet reached the
            // capo. Example: staticCumulHeigthFrets[capo]=300, AlertSlideHeight=40, CapoHeight=30,
            // so it applies while scrolled < 230.
            CapoToSlideUnderIsVisible = false;

            // show again the notes that the capo branch may have hidden
            j = 0;
            // Shows again the notes that the capo branch hid when the scroll was past the capo.
            // With no capo this loop changes nothing.
            for (; j <= 95; j++)
            {
                if (capo != 0 && Transvers.ConvertNumToFret(j) != capo)
                {
                    gridNote[j].IsVisible = true;
                }
            }

            if (capo != 0)
            {
                RefreshCapoIsVisible(capo, true);
            }

            #region colle les frettes sur les numfrets jaunes
            // glue numfrettte1 (index 0) au numFrette Jaune
            if (numFretJaunesDusAuScroll < App.staticHeigthFrets[1])
            {
                // Each band is open at both ends, so a value exactly on a cumulative boundary
                // matches no test and leaves numFrette at 0. Example with staticHeigthFrets[1]=100
                // and staticCumulHeigthFrets[2]=190: 150 gives 1, and anything above
                // staticCumulHeigthFrets[8] gives 8.
                numFrette = 0;
            }
            else if (numFretJaunesDusAuScroll > App.staticHeigthFrets[1] && numFretJaunesDusAuScroll < App.staticCumulHeigthFrets[2])
            {
                numFrette = 1;
            }
            else if (numFretJaunesDusAuScroll > App.staticCumulHeigthFrets[2] && numFretJaunesDusAuScroll < App.staticCumulHeigthFrets[3])
            {
                numFrette = 2;
            }
            else if (numFretJaunesDusAuScroll > App.staticCumulHeigthFrets[3] && numFretJaunesDusAuScroll < App.staticCumulHeigthFrets[4])
            {
                numFrette = 3;
            }
            else if (numFretJaunesDusAuScroll > App.staticCumulHeigthFrets[4] && numFretJaunesDusAuScroll < App.staticCumulHeigthFrets[5])
            {
                numFrette = 4;
            }
            else if (numFretJaunesDusAuScroll > App.staticCumulHeigthFrets[5] && numFretJaunesDusAuScroll < App.staticCumulHeigthFrets[6])
            {
                numFrette = 5;
            }
            else if (numFretJaunesDusAuScroll > App.staticCumulHeigthFrets[6] && numFretJaunesDusAuScroll < App.staticCumulHeigthFrets[7])
            {
                numFrette = 6;
            }
            else if (numFretJaunesDusAuScroll > App.staticCumulHeigthFrets[7] && numFretJaunesDusAuScroll < App.staticCumulHeigthFrets[8])
            {
                numFrette = 7;
            }
            else if (numFretJaunesDusAuScroll > App.staticCumulHeigthFrets[8])
            {
                numFrette = 8;
            }

            //Refreshing of the last visble number from index 1 to => designated following slide from yellow slide
            i = 1;

            #region cadenas superieur declencheur
            AlertSlideUnderCapoIsVisible = false;
            #endregion

            if (numFrette != 0)
            {
                i = 1;

                for (; i <= numFrette; i++)
                {
                    RefreshFretUnderHeadIsVisible(i, true);

                }
            }

            j = numFrette + 1;
            for (; j <= 8; j++)
            {
                RefreshFretUnderHeadIsVisible(j, false);
            }
            #endregion


            // Gestion du capoOnSlide AlertPicTranslation lié à ce bouton sortant du manche
            if (capo != 0)
            {
                // Both cases use the same offset: the capo fret's bottom, minus the scroll, plus
                // hmd2. Example: 300 − 120 + 20 = 200.
                if (App.staticCumulHeigthFrets[capo] > scrollMax) // attachement en fin de manche
                {
                    BlockedHdeMancheTranslationY = App.staticCumulHeigthFrets[capo] - scrolled + hmd2;
                }
                else
                {
                    BlockedHdeMancheTranslationY = App.staticCumulHeigthFrets[capo] - scrolled + hmd2;
                }

                // With the big fret label visible and notes on fret 15, the neck is moved up by
                // fret 15's height. The slides, and the capo marker when present, are moved by the
                // same amount so they stay aligned.
                if (LabelBigNumFretIsVisible & notesOnFret15)
                {
                    scrollViewManche.TranslationY = -staticHeigthFrets15;
                    AlertesSlidesTranslationY = AlertesSlidesTranslationY + staticHeigthFrets15;
                    BlockedHdeMancheTranslationY = BlockedHdeMancheTranslationY - staticHeigthFrets15;
                }
            }
            else
            if (LabelBigNumFretIsVisible & notesOnFret15)
            {
                scrollViewManche.TranslationY = -staticHeigthFrets15;
                AlertesSlidesTranslationY = AlertesSlidesTranslationY + staticHeigthFrets15;
            }

            // Adding the scroll offset keeps the alert slides fixed on screen while the neck
            // content moves under them.
            AlertesSlidesTranslationY = AlertesSlidesTranslationY + scrolled;
        }
        // capo is set and the scroll is beyond the capo's fret position.
        #endregion
        #region else 

        else
        {

            // This branch runs when a capo is set and the scroll has passed the capo's threshold,
            // so the capo sticks below the head and the notes on its fret are carried along.
            if (LabelBigNumFretIsVisible)
            {
                // Clamping to scrollMax − 1 makes scrollMax itself behave like the value just
                // below it for every offset computed below.
                if (scrolled >= scrollMax) // décaller un poil le bouton du frettévisble pour ne pas clignoter 15 éclats de frettes en mm temps.
                {
                    scrolled = scrollMax - 1;
                }

                if (notesOnFret15)
                {
                    scrollViewManche.TranslationY = -staticHeigthFrets15;
                    AlertesSlidesTranslationY = AlertesSlidesTranslationY + staticHeigthFrets15;
                    LabelVeryBigNumFretTranslationY = LabelVeryBigNumFretTranslationY + staticHeigthFrets15;
                    BlockedHdeMancheTranslationY = BlockedHdeMancheTranslationY - staticHeigthFrets15;
                }

            }


            AlertesSlidesTranslationY = AlertesSlidesTranslationY + scrolled;

            // The under-capo slide and the capo's slide copy are shown and the capo on the neck is
            // hidden, so only the moving copy is visible.
            AlertSlideUnderCapoIsVisible = true;

            CapoToSlideUnderIsVisible = true;
            RefreshCapoIsVisible(capo, false);

            //#Jaune2
            // poche ticket bloqué avec slide attaché
            if (numFretJaunesDusAuCapoEtScroll < App.staticHeigthFrets[1])
            {
                // Same open-band mapping as in the other branch, applied to the second slide's
                // edge (scroll + 2 × AlertSlideHeight + CapoHeight).
                numFrette = 0;
            }
            else if (numFretJaunesDusAuCapoEtScroll > App.staticHeigthFrets[1] && numFretJaunesDusAuCapoEtScroll < App.staticCumulHeigthFrets[2])
            {
                numFrette = 1;
            }
            else if (numFretJaunesDusAuCapoEtScroll > App.staticCumulHeigthFrets[2] && numFretJaunesDusAuCapoEtScroll < App.staticCumulHeigthFrets[3])
            {
                numFrette = 2;
            }
            else if (numFretJaunesDusAuCapoEtScroll > App.staticCumulHeigthFrets[3] && numFretJaunesDusAuCapoEtScroll < App.staticCumulHeigthFrets[4])
            {
                numFrette = 3;
            }
            else if (numFretJaunesDusAuCapoEtScroll > App.staticCumulHeigthFrets[4] && numFretJaunesDusAuCapoEtScroll < App.staticCumulHeigthFrets[5])
            {
                numFrette = 4;
            }
            else if (numFretJaunesDusAuCapoEtScroll > App.staticCumulHeigthFrets[5] && numFretJaunesDusAuCapoEtScroll < App.staticCumulHeigthFrets[6])
            {
                numFrette = 5;
            }
            else if (numFretJaunesDusAuCapoEtScroll > App.staticCumulHeigthFrets[6] && numFretJaunesDusAuCapoEtScroll < App.staticCumulHeigthFrets[7])
            {
                numFrette = 6;
            }
            else if (numFretJaunesDusAuCapoEtScroll > App.staticCumulHeigthFrets[7] && numFretJaunesDusAuCapoEtScroll < App.staticCumulHeigthFrets[8])
            {
                numFrette = 7;
            }
            else if (numFretJaunesDusAuCapoEtScroll > App.staticCumulHeigthFrets[8])
            {
                numFrette = 8;
            }


            #region glueing red jaune frets to yellows associated....//#Jaune2
            //Refreshing of the last visble number from 1 to index n° designated following slide from yellowSlide2
            i = 1;
            for (; i <= capo - 1; i++)
            {
                RefreshFretUnderHeadIsVisible(i, true);
            }
            j = capo;
            for (; j <= 8; j++)
            {
                RefreshFretUnderHeadIsVisible(j, false);
            }
            //seulement pour le currentCapoBlueVisibleFrets
            i = 1;
            for (; i <= capo - 1; i++)
            {
                RefreshFretUnderCapoIsVisible(i, false);
            }
            j = capo;
            // Under-capo lines run from the capo fret to numFrette. If numFrette is below the
            // capo, this loop does not run and all under-capo lines stay hidden.
            for (; j <= numFrette; j++)
            {
                RefreshFretUnderCapoIsVisible(j, true);
            }

            // hide the under-capo frets beyond the current numFrette
            j = numFrette + 1;
            for (; j <= 8; j++)
            {
                RefreshFretUnderCapoIsVisible(j, false);
            }
            #endregion

            #region Destack notes eclated on capo && big numFretNotes

            // s is how far the scroll has gone past the capo threshold. Example: threshold 230 and
            // scrolled 260 give s=30. With fret-15 notes and staticHeigthFrets15=80, the notes use
            // 110, while the big label keeps 30 because it got s before the addition.
            double s = scrolled - (App.staticCumulHeigthFrets[capo] - AlertSlideHeight - CapoHeight);
            LabelVeryBigNumFretTranslationY = LabelVeryBigNumFretTranslationY + s;
            if (LabelBigNumFretIsVisible & notesOnFret15)
            {
                s = s + staticHeigthFrets15;
            }

            #region isVisible and translation references
            //gère les translations 
            i = 0;

            j = 0;
            // destocking only the underCAPO notes, others are hidden or shown
            j = 0;
            // Notes on the capo fret move down by s, so they ride with the capo copy. Notes on
            // frets below numFrette+1 are hidden under the slide, and all others are shown.
            for (; j <= 95; j++)
            {
                if (Transvers.ConvertNumToFret(j) == capo)
                {
                    gridNote[j].TranslationY = s;
                }
                else if ((numFrette + 1) > Transvers.ConvertNumToFret(j))
                {
                    gridNote[j].IsVisible = false;
                }
                else
                {
                    gridNote[j].IsVisible = true;
                }
            }

            #endregion

            #region Glue permanent atach tiroir problbematic caseces
            // With capo 1 the marker offset depends on which slides are showing: capo height only,
            // fret 1 height, or slide plus capo height (each plus hmd2). Any other capo always
            // uses slide plus capo height.
            if (capo == 1)
            {
                if (alertSlideUnderHeadIsVisible == false)
                {
                    if (alertSlideUnderCapoIsVisible == true)
                    {
                        BlockedHdeMancheTranslationY = CapoHeight + hmd2;
                    }
                    else
                    {
                        BlockedHdeMancheTranslationY = App.staticHeigthFrets[1] + hmd2;
                    }
                }
                else
                {
                    BlockedHdeMancheTranslationY = AlertSlideHeight + CapoHeight + hmd2;
                }
            }
            else
            {
                BlockedHdeMancheTranslationY = AlertSlideHeight + CapoHeight + hmd2;
            }
            #endregion
            #endregion
        }
        #endregion

    }


    private void RefreshTuneButtonTextPath(int num, Geometry p)
    {
        // Maps a 1-based string index to one of six numbered path properties. Any index outside
        // 1–6, including 0, falls to the default case and updates number 01.
        switch (num)
        {
            case 1: TuneButtonTextPath01 = p; break;
            case 2: TuneButtonTextPath02 = p; break;
            case 3: TuneButtonTextPath03 = p; break;
            case 4: TuneButtonTextPath04 = p; break;
            case 5: TuneButtonTextPath05 = p; break;
            case 6: TuneButtonTextPath06 = p; break;
            default: TuneButtonTextPath01 = p; break;
        }
    }

    private void RefreshTuneUpButtonColor(int num, Color c)
    {
        // Same 1–6 mapping for the tune-up colours; other indices go to number 01.
        switch (num)
        {
            case 1: TuneUpButtonColor01 = c; break;
            case 2: TuneUpButtonColor02 = c; break;
            case 3: TuneUpButtonColor03 = c; break;
            case 4: TuneUpButtonColor04 = c; break;
            case 5: TuneUpButtonColor05 = c; break;
            case 6: TuneUpButtonColor06 = c; break;
            default: TuneUpButtonColor01 = c; break;
        }
    }

    private void RefreshTuneDownButtonColor(int num, Color c)
    {
        // Same 1–6 mapping for the tune-down colours; other indices go to number 01.
        switch (num)
        {
            case 1: TuneDownButtonColor01 = c; break;
            case 2: TuneDownButtonColor02 = c; break;
            case 3: TuneDownButtonColor03 = c; break;
            case 4: TuneDownButtonColor04 = c; break;
            case 5: TuneDownButtonColor05 = c; break;
            case 6: TuneDownButtonColor06 = c; break;
            default: TuneDownButtonColor01 = c; break;
        }
    }

    private void RefreshBlockedIsVisibleHautManche(int num, bool b)
    {
        // Same 1–6 mapping for the per-string lock markers on the neck head; other indices go to
        // number 01.
        switch (num)
        {
            case 1: BlockedIsVisibleHautManche01 = b; break;
            case 2: BlockedIsVisibleHautManche02 = b; break;
            case 3: BlockedIsVisibleHautManche03 = b; break;
            case 4: BlockedIsVisibleHautManche04 = b; break;
            case 5: BlockedIsVisibleHautManche05 = b; break;
            case 6: BlockedIsVisibleHautManche06 = b; break;
            default: BlockedIsVisibleHautManche01 = b; break;
        }

    }

    private void RefreshFretUnderCapoIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 1: FretUnderCapoIsVisible01 = b; break;
            case 2: FretUnderCapoIsVisible02 = b; break;
            case 3: FretUnderCapoIsVisible03 = b; break;
            case 4: FretUnderCapoIsVisible04 = b; break;
            case 5: FretUnderCapoIsVisible05 = b; break;
            case 6: FretUnderCapoIsVisible06 = b; break;
            case 7: FretUnderCapoIsVisible07 = b; break;
            case 8: FretUnderCapoIsVisible08 = b; break;
            default: FretUnderCapoIsVisible01 = b; break;
        }
    }

    private void RefreshCapoIsVisible(int num, bool b)
    {
        // Covers capo positions 1–9; other values set position 01.
        switch (num)
        {
            case 1: CapoIsVisible01 = b; break;
            case 2: CapoIsVisible02 = b; break;
            case 3: CapoIsVisible03 = b; break;
            case 4: CapoIsVisible04 = b; break;
            case 5: CapoIsVisible05 = b; break;
            case 6: CapoIsVisible06 = b; break;
            case 7: CapoIsVisible07 = b; break;
            case 8: CapoIsVisible08 = b; break;
            case 9: CapoIsVisible09 = b; break;
            default: CapoIsVisible01 = b; break;
        }
    }

    private void RefreshFretUnderHeadIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 1: FretUnderHeadIsVisible01 = b; break;
            case 2: FretUnderHeadIsVisible02 = b; break;
            case 3: FretUnderHeadIsVisible03 = b; break;
            case 4: FretUnderHeadIsVisible04 = b; break;
            case 5: FretUnderHeadIsVisible05 = b; break;
            case 6: FretUnderHeadIsVisible06 = b; break;
            case 7: FretUnderHeadIsVisible07 = b; break;
            case 8: FretUnderHeadIsVisible08 = b; break;
            default: FretUnderHeadIsVisible01 = b; break;
        }

    }

    private void RefreshLabelVeryBigNumFretIsVisible(int num, bool b)
    {
        // Covers labels 1–9; other values set label 01.
        switch (num)
        {
            case 1: LabelVeryBigNumFretIsVisible01 = b; break;
            case 2: LabelVeryBigNumFretIsVisible02 = b; break;
            case 3: LabelVeryBigNumFretIsVisible03 = b; break;
            case 4: LabelVeryBigNumFretIsVisible04 = b; break;
            case 5: LabelVeryBigNumFretIsVisible05 = b; break;
            case 6: LabelVeryBigNumFretIsVisible06 = b; break;
            case 7: LabelVeryBigNumFretIsVisible07 = b; break;
            case 8: LabelVeryBigNumFretIsVisible08 = b; break;
            case 9: LabelVeryBigNumFretIsVisible09 = b; break;
            default: LabelVeryBigNumFretIsVisible01 = b; break;
        }

    }

    private void DeselectNotesTooFar(int Num)
    {
        // DEGESTION DU CLIC SUR UNE GUITAR NOTE
        // enleve sur le manche haut toutes les notes qui étaient sélectionnées loin du point que tu viens de poser
        int handSpan = 5;
        // FretRangeArray is refreshed first. Its first and last entries are used as the ends of
        // the current fret range, and an empty array means there is nothing to compare against.
        RefreshFretRangeArray();
        if (FretRangeArray.Length == 0)
        {
            return;
        }
        int GuitarNoteFret = Transvers.ConvertNumToFret(Num);
        int GuitarNoteStringOrGuitarNotePace = Transvers.ConvertNumToGuitString(Num);
        // Taps on an open string (fret 0) or on the capo fret never clear other notes.
        if (GuitarNoteFret == 0 || GuitarNoteFret == capo)
        {
            return;
        }
        // Keys to drop are only collected during the loop and deselected after it ends, so
        // SelectedNotes is not changed while it is being enumerated.
        List<int> clear = new List<int>();
        if (SelectedNotes.Count > 0)
        {
            // The check runs only if the tapped fret is at least 5 frets from either end of the
            // range. Example: range 3–5 and a tap on fret 9 gives |9 − 3| = 6. A selected note on
            // fret 3 of another string is then cleared, while one on fret 5 (distance 4) is kept.
            if ((Math.Abs(GuitarNoteFret - FretRangeArray[0]) >= handSpan) | (Math.Abs(GuitarNoteFret - FretRangeArray[FretRangeArray.Length - 1]) >= handSpan))
            {
                int numFretInLoop, GuitarNotePaceInLoop;
                foreach (KeyValuePair<int,int> note in SelectedNotes)
                {

                    numFretInLoop = Transvers.ConvertNumToFret(note.Key);
                    GuitarNotePaceInLoop = Transvers.ConvertNumToGuitString(note.Key);
                    // Notes on the capo fret, on open strings and on the tapped note's own string
                    // are always kept.
                    if (numFretInLoop != capo)
                    {
                        if (Math.Abs(GuitarNoteFret - numFretInLoop) >= handSpan)
                        {
                            if (numFretInLoop != 0)  // guardian
                            {
                                if (GuitarNoteStringOrGuitarNotePace != GuitarNotePaceInLoop)  // not on the same string
                                {
                                    clear.Add(note.Key);
                                }
                            }
                        }
                    }
                }
            }

            foreach (int x in clear)
            {

                DeselectNote(x);
                // Each cleared note's string gets its head lock marker turned back on.
                RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(x), true);
            }

        }
    }

    private void GuitarNoteDoubleTapCmd(int k)
    {
        // Double taps do nothing while a quiz is being verified, or in scale ("Gamme") or express
        // search mode.
        if (App.onVerifyQuizz) { return; }
        if (memoModeCreaOrIdOrGamme == "Gamme" || memoModeCreaOrIdOrGamme == "ExpressSearch") { return; }
        int fret = Transvers.ConvertNumToFret(k);
        int numAlert = GetNumberOfAlertLines();

        // With a capo, taps on frets below the capo, or on frets covered by the alert lines, are
        // ignored. Example: 3 visible alert lines ignore frets 1–3 (fret < 4).
        if (capo != 0)
        {
            // null if I am on a null fret.
            if (fret < capo)
            {
                return;
            }// null if I am on one of the alert's following lines.
            else if (fret < (numAlert + 1))
            {
                return;
            }
        }
        // The tapped note is converted to its sign relative to the tonic and the tuning.
        int num = Transvers.ConvertNumNoteToSign(MainPage.Tonic, k, tuning, false);
        // Builds a one-element list by setting its count and then writing the sign through a span
        // over its storage. ClearNotesAllAround receives it as the list of signs.
        var setter = new List<int>(1);
        CollectionsMarshal.SetCount(setter, 1);
        Span<int> temp = CollectionsMarshal.AsSpan(setter);
        var i = 0;
        temp[i] = num;
        ClearNotesAllAround(setter);

        // Chord-colour buttons and displayed notes are refreshed afterwards so they reflect the
        // cleared notes.
        RefreshButtonsChordColor();
        DisplayNotes();
    }

    private void ClickSurNoteDejaSelected(int k, int SignNote)
    {
        // In identification and express search modes, the note is removed. The chord-colour state
        // is updated only if no other selected note still has the same sign.
        if (memoModeCreaOrIdOrGamme == "Id" || memoModeCreaOrIdOrGamme == "ExpressSearch")
        {
            //Supprime la note sélectionnée
            DeselectNote(k);
            RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(k), true);

            //Test si cette note était le dernier signe sélectionné
            if (!(SelectedNotes.ContainsValue(SignNote)))
            {

                // astuce : je supprime du hashSetHelper le signeGuitar associé
                wantedChordSignature.Remove(SignNote);

                // Turns off each of the 25 chord-colour buttons (0–24) that match this sign and
                // are currently lit (white background).
                for (int j = 0; j <= 24; j++)
                {
                    if ((SignNote == Transvers.ConvertNumChordColorBtToSignature(j)) && (BtChordColorBackgroundColor(j) == Colors.White))
                    {
                        LightOffOneChordColorBt(j);
                    }

                } // fin du for des 24 boutons accordscolors.

            }

            UnDressOneNote(k);

            // When no wanted notes remain, the tonic buttons are turned off as well.
            if (wantedNotes.Count == 0)
            {
                GetAllTonicButtonsOff();
            }
        }

        else if (memoModeCreaOrIdOrGamme == "Crea")
        {
            // In creation mode, only the first lit button that matches the sign is handled,
            // because of the break below.
            DeselectNote(k);
            RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(k), true);

            for (int j = 0; j <= 24; j++)
            {

                if ((SignNote == Transvers.ConvertNumChordColorBtToSignature(j)) && (BtChordColorBackgroundColor(j) == Colors.White))
                {
                    string baseDiezOnly = Transvers.ConvertDieseTodAndAddj(App.AllChordColors[j]);
                    string textInsert = null;
                    // Add9, Add11 and Add13 use the j9, j11 or j13 image unless displayChordColor
                    // already contains that text. Every other case uses the lowercase converted
                    // name with ".png" added.
                    if ((baseDiezOnly == "Add9") && (!displayChordColor.Contains("Add9")))
                    {
                        textInsert = "j9.png";
                    }
                    else if ((baseDiezOnly == "Add11") && (!displayChordColor.Contains("Add11")))
                    {
                        textInsert = "j11.png";
                    }
                    else if ((baseDiezOnly == "Add13") && (!displayChordColor.Contains("Add13")))
                    {
                        textInsert = "j13.png";
                    }
                    else
                    {
                        textInsert = baseDiezOnly.ToLower() + ".png";
                    }

                     ReplaceOneTextChordColor(k, textInsert);
                    break;

                } // fin du segment if

            } // fin du segment for

        }

        // Runs in every mode, including those where neither branch above applied.
        RefreshButtonsChordColor();

    } // fin de la méthode	

    private int GetNumberOfUnderCapoAlertLines()
    {
        int result = 0;
        for (int i = 1; i <= 8; i++)
        {
            if (FretUnderCapoIsVisible(i))
            {
                result += 1;
            }
        }
        return result;
    }

    private int GetNumberOfUnderHeadAlertLines()
    {
        int result = 0;
        for (int i = 1; i <= 8; i++)
        {
            if (FretUnderHeadIsVisible(i))
            {
                result += 1;
            }
        }
        return result;
    }

    private int GetNumberOfAlertLines()
    {
        // Total of both slides' visible lines (0–16). GuitarNoteDoubleTapCmd ignores frets up to
        // this number when a capo is set.
        return GetNumberOfUnderHeadAlertLines() + GetNumberOfUnderCapoAlertLines();
    }

    #endregion
}
