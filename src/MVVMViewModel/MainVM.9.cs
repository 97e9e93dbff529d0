/*
 * Handles the main view model's chord commands: stepping through a list of basic chords, reacting
 * to tonic button presses, and opening a chord either from a basic list or on its own, with
 * variants that also share the chord and navigate to another page. The fields
 * selectedBasicListOfChords, selectedBasicChordIndex, SelectedBasicChordNum and
 * BasicListOfChordsCount hold the current list and position. The open methods fill them from
 * BasicChords.allBasic_Chords_list, and NextChordCmd advances through them. Most open paths run
 * RefreshButtonAsyncCmd, OpenChordAsync, RecenterChord and UpdateBlockedIsVisible in that order;
 * the share variants then call PressDisplayChordAsyncCmd and ShareChordAsync and navigate between
 * RunActInd and StopActInd. Behaviour branches throughout on App.ExpressOrNotExpressSearch,
 * App.onVerifyQuizz and OnQuizz.
 */
using CommunityToolkit.Mvvm.Input;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using System;

namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        #region Commands

        /// <summary>
        /// Advances to the next chord of the current basic list, wrapping from the last back to the
        /// first, then shows, recenters and updates the next/previous blocking state.
        /// </summary>
        private async Task NextChordCmd()
        {
            #region access protection
            // Stopping and then starting restarts the timer's interval from this press.
            picDisplayTimer.Stop();
            picDisplayTimer.Start();
            #endregion

            // Refreshes the count from the list before the bounds check so the wrap uses the
            // current list size.
            BasicListOfChordsCount = selectedBasicListOfChords.Count;

            // An index of -1, as set when an express search tonic is pressed, lands here and
            // restarts at the first chord, showing number 1.
            if (selectedBasicChordIndex < 0 || selectedBasicChordIndex > BasicListOfChordsCount)
            {
                selectedBasicChordIndex = 0;
                SelectedBasicChordNum = 1;
                selectedBasicChord = selectedBasicListOfChords[0];
            }
              else
            {
                int nextIndex;
                // With 4 chords, index 3 wraps to 0 and index 1 becomes 2; SelectedBasicChordNum
                // is the one-based position shown, so 2 displays as 3.
                if (selectedBasicChordIndex == BasicListOfChordsCount - 1)
                    nextIndex = 0;
                else
                    nextIndex = (selectedBasicChordIndex + 1) % BasicListOfChordsCount;

                selectedBasicChordIndex = nextIndex;
                SelectedBasicChordNum = selectedBasicChordIndex + 1;
                selectedBasicChord = selectedBasicListOfChords[nextIndex];
            }

            await OpenChordAsync(selectedBasicChord);
            await RecenterChord(selectedBasicChord);
            await UpdateBlockedIsVisible();

        }

        /// <summary>
        /// Receives the tonic button number as a string command parameter; an empty or null
        /// parameter does nothing.
        /// </summary>
        private async Task TonicButtonCmd(string i)
        {
            if (string.IsNullOrEmpty(i))
                return;

            #region accessProtection
            picDisplayTimer.Stop();
            picDisplayTimer.Start();
            #endregion

            // int.Parse runs before the verify-quiz check, so a non-numeric parameter throws
            // FormatException even in that mode.
            int num = int.Parse(i);
            
            #region Not accessible in make quizz mode is on
            if (App.onVerifyQuizz) return;
            #endregion

            #region Quizz Section
            // In quiz mode at most one tonic button is lit: lighting one first turns all off, and
            // QuizzTonicGuess holds its tonic name or is cleared when the button is turned off.
            if (OnQuizz)
            {
                if (BtTonicBackgroundColor(num) == Colors.White) // Button tonic was off
                {
                    LightOffOneTonicBt(num);
                    QuizzTonicGuess = "";
                }
                else
                {
                    GetAllTonicButtonsOff();
                    LightOnOneTonicBt(num);
                    QuizzTonicGuess = Transvers.ConvertNumBtToTonicStr(num);
                }
            }
            #endregion

            #region Not Quizz Section
            else
            {
                // The label colour is read once here and tested again below, so lighting the
                // button does not change which branch runs.
                Color btLabelColor = BtTonicTextColor(num);
                if (btLabelColor == Colors.Aqua)
                    LightOnOneTonicBt(num);

                if (!App.onVerifyQuizz
                    && App.ExpressOrNotExpressSearch != "ExpressSearch"
                    )
                    BtRefreshIsVisible = true;
                
                #region If wantedChords empty sets it with default value 
                // A signature with fewer than two entries is replaced by [0, 4, 7] before notes
                // are displayed.
                if (wantedChordSignature.Count == 0 || wantedChordSignature.Count == 1)
                    wantedChordSignature = [0, 4, 7];
                #endregion

#region Usual mode to display
                // The usual display runs when the label was aqua, or in Id mode outside express
                // search.
                if (btLabelColor == Colors.Aqua
                    || (memoModeCreaOrIdOrGamme == "Id" && App.ExpressOrNotExpressSearch != "ExpressSearch"))
                {
                    await RunActInd();

                    GetAllTonicButtonsOff();
                    // The tonic is stored on MainPage before LightOnTonicBt, which lights the
                    // button for that stored tonic.
                    MainPage.Tonic = (Chord.Note)num;
                    LightOnTonicBt();
                    await DeselectAllSelectedNotes();

                    if (App.ExpressOrNotExpressSearch == "ExpressSearch")
                    {
                        // The tonic number becomes the tonic index and is paired with the colour
                        // index saved by OpenBasicChordColorAsync or OpenBasicChordAsync;
                        // DisplayBasicChord then shows the first chord of that list.
                        selectedBasicChord_TonicIndex = num;
                        await DisplayBasicChord([selectedBasicChord_TonicIndex, selectedBasicChord_ColorIndex]);
                        await PopulatechordPicListAsync();
                    }
                    else if (memoModeCreaOrIdOrGamme == "Gamme")
                    {
                        // Gamme mode returns early, so UpdateBlockedIsVisible and the express
                        // search button handling at the end are skipped; StopActInd is called
                        // first so the indicator is stopped on this path too.
                        await DisplayGammeNotes();
                        await StopActInd();
                        return;
                    }
                    else 
                    {
                        SwipeInfoIsVisible = false;

                        // Id mode is switched to creation mode before the notes are displayed.
                        if 
                            (
                                memoModeCreaOrIdOrGamme == "Id"
                                )
                            StartCreaMode();

                        DisplayNotes();
                    } 

                    await StopActInd();
                }
#endregion

                #region Make Express Search
                else if (App.ExpressOrNotExpressSearch == "ExpressSearch"
                    )
                {
                    // With an express search tonic the position is cleared to -1 and the shown
                    // number to 0, and the next/previous buttons are hidden until a chord is
                    // chosen.
                    selectedBasicChordIndex = -1; // Deactivate red selection
                    SelectedBasicChordNum = 0;
                    await RefreshButtonAsyncCmd(); // Update display with all notes of chord offs
                    BtNextPreviousIsVisible = false;
                                        
                }

                else
                {
                    StartCreaMode();
                }
                #endregion

                await UpdateBlockedIsVisible(); // Checks if Next and Previous buttons are blocked

                #region For express search the refresh button is off
                if (App.ExpressOrNotExpressSearch == "ExpressSearch")
                {
                    BtRefreshIsVisible = false;
                    // In express search the next/previous button and label are shown only when
                    // DisplayTonic is not empty.
                    BtNextPreviousIsVisible = LabelNextPreviousIsVisible = DisplayTonic != "";
                }  
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Maps one or two lit chord colour button indices to a basic chord colour index, returning
        /// -1 when no mapping exists.
        /// </summary>
        private int ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(int indexOfChordColorOn, 
                                                                            int indexOfChordColorToGetOn // ToGetOn to not confuse with ToTurnOn  
                                                                            )
        {
            List<int> cp0cp1 = [indexOfChordColorOn, indexOfChordColorToGetOn];
                      
            // Indexed by button index 0 to 15; entries of -1 have no single-colour mapping, and
            // any index outside 0..15 throws IndexOutOfRangeException.
            int[] dataConvers0 = [1, 2, 3, -1, -1, 4, 5, -1, 6, 7, 8, -1, 9, -1, -1, 10];
            #region Quick convertion for one color on
            // With no first colour lit the table alone decides, so (-1, 5) returns 4 and (-1, 3)
            // returns -1.
            if (indexOfChordColorOn == -1) return dataConvers0[indexOfChordColorToGetOn];
            #endregion
                      
            #region case 2 lights on
            // Each pair is tested with Contains on both values, so order does not matter: (8, 1)
            // and (1, 8) both return 11.
            if (cp0cp1.Contains(1) && cp0cp1.Contains(8)) return 11;
            if (cp0cp1.Contains(1) && cp0cp1.Contains(10)) return 12;
            if (cp0cp1.Contains(1) && cp0cp1.Contains(12)) return 13;
            if (cp0cp1.Contains(1) && cp0cp1.Contains(15)) return 14;
            if (cp0cp1.Contains(2) && cp0cp1.Contains(10)) return 15;
            #endregion
                      
            return -1;
        }

        /// <summary>
        /// Opens a chord that is not taken from a basic list, shares it by name, then navigates to
        /// the single chord page when the key is "oneChord" and to the chords page otherwise.
        /// </summary>
        public async Task OpenAndShareNotBasicChordAsync(KeyValuePair<string, Chord> data) // string is name of page
        {
            string pageSender = data.Key;
            Chord chordToOpen = data.Value;

            // Express search is left first so the chord opens in the normal main page state.
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
                await BackToMainPageCmd();

            await RefreshButtonAsyncCmd();


            await OpenChordAsync(chordToOpen);
            if (!App.onVerifyQuizz
                && App.ExpressOrNotExpressSearch != "ExpressSearch"
                )
                BtRefreshIsVisible = true;

            await RecenterChord(chordToOpen);
            await UpdateBlockedIsVisible();
            await PressDisplayChordAsyncCmd();

            await ShareChordAsync(chordToOpen.Name);

            await RunActInd();
            if (pageSender == "oneChord")
                await Transvers.NavigateToOneChordAsync(chordToOpen);
            else
                await Transvers.NavigateToChordsAsync(false);
            await StopActInd();
        }
         
        /// <summary>
        /// Opens a basic chord found by its colour and tonic, loading its list so next/previous
        /// work, then shares and navigates like the other share methods.
        /// </summary>
        public async Task OpenAndShareBasicChordColorAsync(KeyValuePair<String, Chord> data) // string is name of page
        {
            string pageSender = data.Key;
            Chord c = data.Value;

            BtNextPreviousIsVisible = true;
            await RefreshButtonAsyncCmd();
            // Shown number 0 marks that the chord was opened by colour rather than by position in
            // the list.
            SelectedBasicChordNum = 0;

            int tonicIndex = Transvers.ConvertTonicToNumBt(c.Tonic);
            // Array.IndexOf returns -1 when ChordColor is not in allBasicChordNames, so the colour
            // must match an entry for the lookup below to succeed.
            int basicBtColorIndex = Array.IndexOf(BasicChords.allBasicChordNames, c.ChordColor);
            selectedBasicListOfChords = BasicChords.allBasic_Chords_list[basicBtColorIndex][tonicIndex];
            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            scrollPartition = await GetScrollPartition();

            await OpenChordAsync(c);
            if (!App.onVerifyQuizz && !NumFretScrollIsVisible
                && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;
           
            await RecenterChord(c);
            await UpdateBlockedIsVisible();
            await PressDisplayChordAsyncCmd();

            await ShareChordAsync(c.Name);

            await RunActInd();
            if (pageSender == "oneChord")
                await Transvers.NavigateToOneChordAsync(c);
            else
                await Transvers.NavigateToChordsAsync(false);
            await StopActInd();
        }

        /// <summary>
        /// The array holds tonic index, colour index and chord position, in that order.
        /// </summary>
        public async Task OpenAndShareBasicChordAsync(KeyValuePair<String, int[]> data) // string is name of page
        {
            String pageSender = data.Key;
            int[] tonicIndexAndBasicBtColorIndexAndChordIndex = data.Value;

            BtNextPreviousIsVisible = true;
           
            await RefreshButtonAsyncCmd();
 
            selectedBasicChordIndex = tonicIndexAndBasicBtColorIndexAndChordIndex[2];
            SelectedBasicChordNum = selectedBasicChordIndex + 1;
            // The outer list is chosen by colour (element 1) and the inner by tonic (element 0);
            // for [3, 1, 2] that is list 1, sub-list 3, chord 2, shown as number 3.
            List<List<Chord>> basic_Chords_list = BasicChords.allBasic_Chords_list[tonicIndexAndBasicBtColorIndexAndChordIndex[1]];
            selectedBasicListOfChords = basic_Chords_list[tonicIndexAndBasicBtColorIndexAndChordIndex[0]];

            selectedBasicChord = selectedBasicListOfChords[selectedBasicChordIndex];
            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            scrollPartition = await GetScrollPartition();

            await OpenChordAsync(selectedBasicChord);
            await RecenterChord(selectedBasicChord);
            if (!App.onVerifyQuizz && !NumFretScrollIsVisible
                && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;
        
            await UpdateBlockedIsVisible();
            await PressDisplayChordAsyncCmd();

            await ShareChordAsync(selectedBasicChord.Name);

            await RunActInd();
            if (pageSender == "oneChord")
                await Transvers.NavigateToOneChordAsync(selectedBasicChord);
            else
                await Transvers.NavigateToChordsAsync(false);
            await StopActInd();
        }
 
        /// <summary>
        /// Opens a chord that belongs to no basic list: counters and the picture are cleared and
        /// next/previous are hidden before it opens.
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
            if (!App.onVerifyQuizz && !NumFretScrollIsVisible
                && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;
         
            await UpdateBlockedIsVisible();

            // Colour buttons, tonic buttons and mute crosses are cleared after opening, since this
            // chord has no basic colour or tonic selection.
            LightOffAllChordColorBt();
            LightOffAllTonicBt();
            RemoveMuteCrossPositions();
        }
        /// <summary>
        /// Unlike the share variant, this also keeps the colour index and the chord itself in
        /// fields that TonicButtonCmd reads for express search.
        /// </summary>
        public async Task OpenBasicChordColorAsync(Chord c)
        {
            if (c == null)
                return;

            BtNextPreviousIsVisible = true;
            await RefreshButtonAsyncCmd();
            SelectedBasicChordNum = 0;

            int tonicIndex = Transvers.ConvertTonicToNumBt(c.Tonic);                
            selectedBasicChord_ColorIndex = Array.IndexOf(BasicChords.allBasicChordNames, c.ChordColor);
            selectedBasicListOfChords = BasicChords.allBasic_Chords_list[selectedBasicChord_ColorIndex][tonicIndex];
            selectedBasicChord = c;
            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            scrollPartition = await GetScrollPartition();

            await OpenChordAsync(c);
            if (!App.onVerifyQuizz && !NumFretScrollIsVisible
                && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;

            await RecenterChord(c);
            await UpdateBlockedIsVisible();
        }

        public async Task OpenBasicChordAsync(int[] tonicIndexAndBasicBtColorIndexAndChordIndex)
        {
            BtNextPreviousIsVisible = true;

            // The bypass flag applies to one call only: it is cleared when used, so the next call
            // refreshes again.
            if (byPassRefreshButton)
                byPassRefreshButton = false; 
            else
            {
                await RefreshButtonAsyncCmd();
            }
            #region for Raz button
            selectedBasicChordIndex = tonicIndexAndBasicBtColorIndexAndChordIndex[2];
            SelectedBasicChordNum = selectedBasicChordIndex + 1;
            List<List<Chord>> basic_Chords_list = BasicChords.allBasic_Chords_list[tonicIndexAndBasicBtColorIndexAndChordIndex[1]];
            selectedBasicListOfChords = basic_Chords_list[tonicIndexAndBasicBtColorIndexAndChordIndex[0]];
            BasicListOfChordsCount = selectedBasicListOfChords.Count;

            // An out-of-range position such as -1 leaves the previously selected chord unchanged
            // and only resets the display: tonic button lit, no picture, no mute crosses.
            if (selectedBasicChordIndex < 0 || selectedBasicChordIndex > BasicListOfChordsCount)
            {
                #region update display to have no chord
                LightOnTonicBt();
                ChordPicSource = "";
                RemoveMuteCrossPositions();
                #endregion
             }
              else
            {
                selectedBasicChord = selectedBasicListOfChords[selectedBasicChordIndex];

                #region colorChord index
                // Stores the colour index found from the chord's colour name so a later express
                // search tonic press reuses it.
                selectedBasicChord_ColorIndex = Array.IndexOf(BasicChords.allBasicChordNames, selectedBasicChord.ChordColor);
                #endregion
                #region Get scroll partition
                scrollPartition = await GetScrollPartition();
                #endregion

                await OpenChordAsync(selectedBasicChord);
                if (!App.onVerifyQuizz && !NumFretScrollIsVisible
                    && App.ExpressOrNotExpressSearch != "ExpressSearch")
                    BtRefreshIsVisible = true;

                await RecenterChord(selectedBasicChord);
            }

            #endregion
            UpdateBlockedIsVisible(); // Checks if Next and Previous buttons are blocked
        }

        /// <summary>
        /// Always opens the first chord of the list chosen by colour (element 1) and tonic (element
        /// 0).
        /// </summary>
        public async Task DisplayBasicChord(int[] tonicIndexAndBasicBtColorIndex) // only for Express search
        {
            BtNextPreviousIsVisible = true;

            await RefreshButtonAsyncCmd();
          
            #region for Raz button
            selectedBasicChordIndex = 0;
            SelectedBasicChordNum = selectedBasicChordIndex + 1;
            List<List<Chord>> basic_Chords_list = BasicChords.allBasic_Chords_list[tonicIndexAndBasicBtColorIndex[1]];
            selectedBasicListOfChords = basic_Chords_list[tonicIndexAndBasicBtColorIndex[0]];
            selectedBasicChord = selectedBasicListOfChords[0];
            BasicListOfChordsCount = selectedBasicListOfChords.Count;
            scrollPartition = await GetScrollPartition();

            await OpenChordAsync(selectedBasicChord);
            // Called during express search, this condition fails, so the refresh button stays
            // hidden.
            if (!App.onVerifyQuizz && !NumFretScrollIsVisible
                && App.ExpressOrNotExpressSearch != "ExpressSearch")
                BtRefreshIsVisible = true;
        
            await RecenterChord(selectedBasicChord);
  
            #endregion
            await UpdateBlockedIsVisible();
        }

        public int GetIndexOfBasicChordList()
        {
            // Collects each usual chord colour index whose button background is white.
            List<int> onChordColors = [];
            #region determine chordColors colors on
            foreach (int i in App.usualChordcolorsList)
                if (BtChordColorBackgroundColor(i) == Colors.White)
                    onChordColors.Add(i);
            #endregion

            return 0;
        }
        #endregion
    }
}
