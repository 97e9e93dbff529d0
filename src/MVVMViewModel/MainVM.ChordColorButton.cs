/*
 * Turns taps on the chord-colour buttons into a chord signature (a sorted set of integers) and
 * opens the matching chord, and handles fretboard scrolling. ChordColorButtonAsyncCmd takes one of
 * three paths: quiz mode only edits the guess text and button lighting; ExpressSearch opens the
 * first basic chord through OpenFirstBasicChordAsync; otherwise a switch edits
 * wantedChordSignature and the result is named and redrawn. The buttons' text colour doubles as
 * their state: black means lit, aqua means it can be added, and dark slate gray means disabled.
 * The scroll members snap the fretboard position near the capo and reopen a chord when the user
 * scrolls to a new one.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using DorveMex.MVVMView;
using static DorveMex.MVVMModel.AllPossibleChords;
using static DorveMex.MVVMModel.BasicChords;
using Chord = DorveMex.MVVMModel.Chord;
using static DorveMex.MVVMModel.Chord;

using Microsoft.Maui.Controls.Shapes;

namespace DorveMex.MVVMViewModel;

public partial class MainVM : BaseVM
{
    #region MemberFields
   

    /// <summary>
    /// Snapshotted notes whose value is missing from this set are deselected at the end of
    /// ChordColorButtonAsyncCmd.
    /// </summary>
    SortedSet<int> selectedChordSignature = [];
    /// <summary>
    /// The chord being built from the buttons. It is reset to {0, 4, 7} when creating with no
    /// button on or when no tonic is on, edited by the switch in ChordColorButtonAsyncCmd, and
    /// turned into wantedChordColorOnButtons by SignatureToChordsName. Because it is a SortedSet,
    /// adding a value already present or removing one that is absent does nothing.
    /// </summary>
    public SortedSet<int> wantedChordSignature = [];



    /// <summary>
    /// Button indexes that LightOnChordColorBt checks during quiz verification to draw the
    /// validation border.
    /// </summary>
    List<int> memoChordColorQuizzGuess = [];
    #endregion

    # region OpenFirstBasicChord

    /// <summary>
    /// Expects [tonicIndex, colorIndex] and resets the browser to the first chord of that list. For
    /// example [3, 2] selects allBasic_Chords_list[2][3], with index 0 shown to the user as number
    /// 1. An array shorter than two elements throws IndexOutOfRangeException.
    /// </summary>
    public async Task OpenFirstBasicChordAsync(int[] tonicIndexAndBasicBtColorIndex)
    {
        BtNextPreviousIsVisible = true ;

        // The refresh runs first, so the button state is reset before the new list is loaded.
        await RefreshButtonAsyncCmd();

        selectedBasicChordIndex = 0;
        SelectedBasicChordNum = selectedBasicChordIndex + 1;

        // The outer index is the colour and the inner one the tonic, the reverse of the argument
        // order.
        selectedBasicListOfChords = allBasic_Chords_list[tonicIndexAndBasicBtColorIndex[1]][tonicIndexAndBasicBtColorIndex[0]];

        selectedBasicChord = selectedBasicListOfChords[0];

        BasicListOfChordsCount = selectedBasicListOfChords.Count;

        scrollPartition = await GetScrollPartition();

        // A blank Chord is passed both times; the chord actually shown comes from the state
        // selectedBasicChord and the list set above.
        await OpenChordAsync(new Chord());
        await RecenterChord(new Chord());

        // Quand on arrive de la page Qizz, on ne veut pas voir s'afficher les boutons de recentrage intempestif lors de l'affichage du premeri accord basic
        // Quand on arrive de la page Sonothèque/Create, pareil
        if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
        {
            BtRefreshIsVisible = true;
        }
        // Runs last so the blocked-fret markers reflect the chord that was just opened.
        UpdateBlockedIsVisible();
    }

    public int GetIndexOfBasicChordList()
    {
       List<int> list = new();

        foreach (var num in App.usualChordcolorsList)
        {
            if(BtChordColorBackgroundColor(num) == Colors.White) { // On ajoute les boutons dont le fond est blanc
                list.Add(num);
            }
        }
        return 0;
    }
    # endregion OpenFirstBasicChord

    #region ChordColorButtonAsyncCmd
    /// <summary>
    /// Takes the button number as a string. Nothing happens on null or empty, and int.Parse throws
    /// on any other non-numeric text. Every exit that follows RunActInd reaches a StopActInd call,
    /// but that call may be skipped by the ExpressSearch and DisplayPicBool condition.
    /// </summary>
    public async Task ChordColorButtonAsyncCmd(string i)
    {
        if (string.IsNullOrEmpty(i))
        {
            return;
        }

        // This runs before the quiz guards, so the Crea reset takes effect even while a quiz is
        // being verified.
        if (memoModeCreaOrIdOrGamme == "Crea")
        {
            if (AllButtonsChordColorBackgroundAreInBlack())
            {
                wantedChordSignature = [0, 4, 7]; //Majeur
            }
        }

        int num = int.Parse(i);    // Le num de la grille
        Color textColor = BtChordColorTextColor(num);        // Couleur du texte du bouton

        // Captured before any button is lit or turned off, so later branches see which buttons
        // were on before this tap.
        List<int> listOfIoBcCo = ListOfIndexOfBtsChordColorOn();

        // Quand des touches sont bloquées, on empêche certaines actions
        if (App.onVerifyQuizz)
        {
            // Verifying a quiz freezes the buttons; apart from the Crea reset above, nothing
            // changes.
            return;
        }
        // Tous les cas du QUIZZ
        if (OnQuizz)
        {
            // CAS NORMAL = ON A CLIQUE UNE 2ème fois SUR UNE TOUCHE VERTE
            if (textColor == Colors.Black)
            {

                LightOffOneChordColorBt(num);
                // Replace removes every occurrence of the label and Trim only cleans the ends. For
                // example, "min 7" without "7" becomes "min".
                QuizzChordColorGuess = QuizzChordColorGuess.Replace(App.staticBtChordsColorText[num], "").Trim();
            }
            else
            {
                // CAS NORMAL = ON VIENT DE CLIQUER SUR 'BASIC'
                if (App.staticBtChordsColorText[num] == "Basic")
                {
                    QuizzChordColorGuess = "";
                    LightOffAllChordColorBt();
                }
                else
                {
                    // CAS ONDIVD
                    if (allowCombinations)
                    {
                        // The label is appended, so "min" followed by "7" gives "min 7". If that
                        // exact text is not a listed combination, the first combination that
                        // ChordColorsAreTheSame accepts replaces it. If none is accepted, the
                        // appended text is kept.
                        QuizzChordColorGuess += " " + App.staticBtChordsColorText[num]; // On écrit ce qu'a choisi l'ondividu
                        QuizzChordColorGuess = QuizzChordColorGuess.Trim();
                        if (!allChordColorQuizzCombinations.Contains(QuizzChordColorGuess))
                        {
                            foreach (var chordColorQuizz in allChordColorQuizzCombinations) // On le corrige en établissant la liste des combinaisons possibles
                            {
                                if (Transvers.ChordColorsAreTheSame(chordColorQuizz, QuizzChordColorGuess))
                                {
                                    QuizzChordColorGuess = chordColorQuizz;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without combinations only one button is on at a time, so the guess
                        // becomes just this label.
                        LightOffAllChordColorBt();
                        QuizzChordColorGuess = App.staticBtChordsColorText[num]; // On écrit ce qu'a choisi l'ondividu
                    }
                    // Button 24 is turned off for every non-Basic pick.
                    LightOffOneChordColorBt(24);
                }
                // Reached in every case except a second tap, including the Basic one, so the
                // tapped button always ends lit.
                LightOnChordColorBt(num);
            }

            // Correction de ChordColorQuizzGuess - Correspondance avec BtsChordColor
            // ====================================================================================
            //   texteBt1Cc  | texteBt2Cc  | ChordColorQuizzGuess
            //   ------------------------------------------------
            //   maj         |             | maj                   ce qu'a choisi l'ondividu
            //               | 7           | 7
            //               | maj         | maj
            //   maj         | 7           | maj 7
            //   ------------------------------------------------
            //   min         |             | min                 ce qu'a choisi l'ondividu
            //               | 7           | 7
            //               | maj         | maj
            //   min         | 7           | min 7
            //   min         | maj         | min maj
            //   min         | maj         | min maj 7
            //   ------------------------------------------------
            //    = en allowCombinations = False ========================
            //    BtsCc
            //    (   maj    )            | maj         | maj             ce qu'a choisi l'ondividu
            //    (   maj 7  )            | maj 7       | maj 7
            //    (   min    )            | min         | min
            //    (   min 7  )            | min 7       | min 7
            //    (   min maj)            | min maj     | min maj
            //    (   min maj 7)          | min maj 7   | min maj 7
            //    ----------------------------------------
            // ====================================================================================

            return;
        }

        // Notes filles du basique que l'on enlève pour avoir un accord plus clair 
        SortedList<int, int> memoSelectedNotes = [];
        // The copy keeps the notes selected before this tap, and iterating it at the end means the
        // loop does not depend on changes DeselectNote might make to SelectedNotes.
        foreach (var key in SelectedNotes.Keys)
        {
            memoSelectedNotes.Add(key, SelectedNotes[key]);
        }

        // TOUS LES CAS POSSIBLES
        if (AllTonicButtonsAreOff())
        {
            // With no tonic lit, the chord defaults to A with the {0, 4, 7} signature and tonic
            // index 0, so the later lookups always have a tonic.
            wantedChordSignature = [0, 4, 7]; //Majeur
            MainPage.Tonic = Note.A;
            LightOnTonicBt();
            selectedBasicChord_TonicIndex = 0;
        }
        else
        {
            // The tonic's enum name is converted to its button number, which then serves as the
            // tonic index into the basic-chord lists.
            selectedBasicChord_TonicIndex = Transvers.ConvertTonicStrToNumBt(MainPage.Tonic.ToString());
        }

        if (textColor == Colors.DarkSlateGray)
        {
            // Disabled buttons (see DisableChordColorBt) stop here. The default tonic may already
            // have been applied, but the activity indicator has not yet started.
            return;
        }

        await RunActInd();

        if (App.ExpressOrNotExpressSearch == "ExpressSearch")
        {
            // ExpressSearch never edits the signature; it only chooses which basic-chord list to
            // open.
            ChordPicSource = "";

            // CAS ONDIVD
            // -----------
            if (textColor == Colors.Black)
            {
                // Only the tapped button was on, so turning it off goes back to colour index 0.
                if (listOfIoBcCo.Count == 1)
                {
                    selectedBasicChord_ColorIndex = 0;
                    try
                    {
                        await OpenFirstBasicChordAsync([selectedBasicChord_TonicIndex, 0]);
                        await GetLabelNextPreviousBlink();
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // Looks for the lowest-numbered visible lit button other than the tapped one.
                    // If there is none, my_num stays 0.
                    int my_num = 0;
                    for ( int i1 = 0; i1 <= 24; i1++)
                    {
                        if (BtChordColorIsVisible(i1) && BtChordColorBackgroundColor(i1) == Colors.White && i1 != num)
                        {
                            my_num = i1;
                            break;
                        }
                    }
                    // The -1 first argument means no second lit button is combined with my_num.
                    selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(-1, my_num);
                    try
                    {
                        await OpenFirstBasicChordAsync([selectedBasicChord_TonicIndex, selectedBasicChord_ColorIndex]);
                        await GetLabelNextPreviousBlink();
                    }
                    catch { };

                    wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);
                }

            }
            // CAS NORMAL = ON A CLIQUE UNE TOUCHE VERTE
            // -----------
            else
            {
                if (listOfIoBcCo.Count == 0)
                {
                    // No button was on, so the colour index comes from the tapped button alone.
                    selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(-1, num);
                    try
                    {
                        await OpenFirstBasicChordAsync([selectedBasicChord_TonicIndex, selectedBasicChord_ColorIndex]);
                        await GetLabelNextPreviousBlink();
                    }
                    catch
                    {

                    }

                    wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);
                }
                else
                {
                    // The lowest lit index (the list is built in ascending order) is combined with
                    // the tapped button. Failures while opening or blinking are swallowed, and the
                    // name is still recomputed.
                    selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(listOfIoBcCo.ElementAt(0), num);
                    try
                    {
                        await OpenFirstBasicChordAsync([selectedBasicChord_TonicIndex, selectedBasicChord_ColorIndex]);
                        await GetLabelNextPreviousBlink();
                    }
                    catch
                    {

                    }
                    wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);
                }
            }
            // This branch is entered only in ExpressSearch, so unless the mode changed during the
            // awaits, the indicator stops only when DisplayPicBool is false.
            if (App.ExpressOrNotExpressSearch != "ExpressSearch" || !DisplayPicBool)
            {
                await StopActInd();
            }
            LightOnTonicBt();

            return;
        }

        // In each case an aqua text colour adds values to the signature and black removes them or
        // restores others. Any other colour, and any num outside 0 to 23, leaves the signature
        // unchanged. Checks on wantedChordColorOnButtons still see the name from before this tap,
        // because it is recomputed only after the switch.
        switch (num)
        {
            case 0:    // Flat Jazz : b9                                                     ! -------- Intervalle 1
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(2);            // Dièse Jazz : 9             
                    ClearNotesAllAround([3, 4]);     // Mineure Jazz : b9
                }
                else if (textColor == Colors.Black)
                {
                    // Black here means the button was on; 4 is put back and the values listed for
                    // ClearNotesAllAround are handed to it.
                    wantedChordSignature.Add(4);
                    ClearNotesAllAround([2]);    // Dièse Jazz : #9
                }
                break;

            case 1:    // Mineure Jazz : b9                                                  ! -------- Intervalle 2
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(3);            // Mineure Jazz : b9         
                    ClearNotesAllAround([4]);    // Dièse Jazz : #9
                }
                else if (textColor == Colors.Black)
                {
                    wantedChordSignature.Add(4);
                    ClearNotesAllAround([3]);    // Mineure Jazz : b9
                }
                break;

            case 2:    // Dièse Jazz : #9                                                    ! -------- Intervalle 3
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(5);            // Dièse Jazz : #9            
                    ClearNotesAllAround([3, 4]);    // Mineure Jazz : b9
                }
                else if (textColor == Colors.Black)
                {
                    wantedChordSignature.Add(4);
                    ClearNotesAllAround([5]);    // Mineure Jazz : b9
                }
                break;

            case 3:    // Majeur                                                             ! -------- Intervalle 4
                if (textColor == Colors.Aqua)
                {                             // Sus4           11th  :  4
                    // The spread passes a new array holding the current values, and the set then
                    // receives 0, 3 and 6 whatever it held before.
                    ClearNotesAllAround([.. wantedChordSignature]);
                    wantedChordSignature.Add(0);
                    wantedChordSignature.Add(3);
                    wantedChordSignature.Add(6);
                }
                else if (textColor == Colors.Black)
                {
                    // Turning off cases 3 and 5 delegates to ReturnToBasicChordSignature instead
                    // of removing single values.
                    ReturnToBasicChordSignature();
                }
                break;

            case 4:    // Flat Jazz : #11                                                    ! -------- Intervalle 5
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(6);           // #11
                    ClearNotesAllAround([7]);   // Majeur
                }
                else if (textColor == Colors.Black)
                {
                    wantedChordSignature.Add(7);
                    ClearNotesAllAround([6]);   // #11
                }
                break;

            case 5:    // Majeur                                                             ! -------- Intervalle 6
                if (textColor == Colors.Aqua)
                {                              // Sus4           b13   :  8
                    ClearNotesAllAround([.. wantedChordSignature]);
                    wantedChordSignature.Add(0);
                    wantedChordSignature.Add(7);
                }
                else if (textColor == Colors.Black)
                {
                    ReturnToBasicChordSignature();
                }
                break;

            case 6:    // Flat Jazz : #11                                                    ! -------- Intervalle 7
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(8);           // 13            
                    ClearNotesAllAround([7]);   // Majeur
                }
                else if (textColor == Colors.Black)
                {
                    wantedChordSignature.Add(7);
                    ClearNotesAllAround([8]);   // 13
                }
                break;

            case 7:    // Flat Jazz : #11                                                    ! -------- Intervalles 7/8
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(8);           // 13            
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([8]);   // 13
                }
                break;

            case 8:    // Flat Jazz : #11                                                    ! -------- Intervalle 9
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(9);            // Dim            
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([9]);   // Dim
                }
                break;

            case 9:    // Dim                                                                ! -------- Intervalle 10
                if (textColor == Colors.Aqua)
                {
                    // Trace from {0, 4, 7, 10}: removing 4, 7 and 10 leaves {0}, and the members
                    // of _Dim7 are then added.
                    wantedChordSignature.Remove(4);
                    wantedChordSignature.Remove(7);
                    wantedChordSignature.Remove(10);
                    foreach (int add in _Dim7)
                    {
                        wantedChordSignature.Add(add);
                    }
                }
                else if (textColor == Colors.Black)
                {
                    // This is the reverse of the aqua branch. For example {0, 3, 6, 9} becomes {0,
                    // 4, 7, 10}.
                    wantedChordSignature.Remove(3);
                    wantedChordSignature.Remove(6);
                    wantedChordSignature.Remove(9);
                    wantedChordSignature.Add(4);
                    wantedChordSignature.Add(7);
                    wantedChordSignature.Add(10);
                }
                break;

            case 10:    // Flat Jazz : 7                                                     ! -------- Intervalle 11
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(10);
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([10]);
                }
                break;

            case 11:    // Mineure Jazz : Half Dim 7                                          ! -------- Intervalle 12
                if (textColor == Colors.Aqua)
                {
                    // From {0, 4, 7, 10}, removing 4 and 7 leaves {0, 10} before the members of
                    // _DemiDim7 are added.
                    wantedChordSignature.Remove(4);
                    wantedChordSignature.Remove(7);
                    foreach (int add in _DemiDim7)
                    {
                        wantedChordSignature.Add(add);
                    }
                }
                else if (textColor == Colors.Black)
                {
                    wantedChordSignature.Remove(3);
                    wantedChordSignature.Remove(6);
                    wantedChordSignature.Add(4);
                    wantedChordSignature.Add(7);
                }
                break;

            case 12:    // Flat Jazz : 11                                                    ! -------- Intervalle 13
                if (textColor == Colors.Aqua)
                {
                    // Swaps 10 for 11. For example {0, 4, 7, 10} becomes {0, 4, 7, 11}.
                    wantedChordSignature.Remove(10);
                    wantedChordSignature.Add(11);   // 11            
                }
                else if (textColor == Colors.Black)
                {
                    // When the previous name is a 9, 11 or 13 chord, 10 is put back before
                    // anything else.
                    if (Transvers.Is_9_11_ou13(wantedChordColorOnButtons))
                    {
                        wantedChordSignature.Add(10);
                    }
                    // When the signature equals _mb56Add9Add11, it is replaced by the _Dim7
                    // members; otherwise only 11 is handed to ClearNotesAllAround.
                    if (Transvers.SameSortedSetOfInt(wantedChordSignature, _mb56Add9Add11)) // Allegra Min7/11
                    {
                        ClearNotesAllAround([.. wantedChordSignature]);
                        foreach (int i11 in _Dim7)
                        {
                            wantedChordSignature.Add(i11);
                        }
                    }
                    else
                    {
                        ClearNotesAllAround([11]);   // 11
                    }
                }
                break;

            case 13:   // Flat Jazz : 11                                                      ! -------- Intervalle 14
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Remove(2);
                    wantedChordSignature.Add(1);
                }
                else if (textColor == Colors.Black)
                {
                    // With an 11 or 13 name, turning this off restores 2, which the aqua branch
                    // removed.
                    if (Transvers.Is_11(wantedChordColorOnButtons) || Transvers.Is_13(wantedChordColorOnButtons))
                    {
                        wantedChordSignature.Add(2);
                    }
                    ClearNotesAllAround([1]);
                }
                break;

            case 14:    // Dim 7 Add 9                                                       ! -------- Intervalle 15
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(2);
                    // 10 is added unless 11 is already present or the set equals _Dim7Add9. For
                    // example {0, 4, 7} becomes {0, 2, 4, 7, 10}, while {0, 4, 7, 11} becomes {0,
                    // 2, 4, 7, 11}.
                    if (!wantedChordSignature.Contains(11) && !Transvers.SameSortedSetOfInt(wantedChordSignature, _Dim7Add9))
                    {
                        wantedChordSignature.Add(10);
                    }
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([2]);
                }
                break;

            case 15:    // Addd 9                                                            ! -------- Intervalle 16
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(2);
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([2]);
                }
                break;

            case 16:   // Add #9                                                              ! -------- Intervalle 17
                if (textColor == Colors.Aqua)
                {
                    // For an 11 or 13 name, 2 is dropped so that 3 takes its place, and the black
                    // branch below restores it.
                    if (Transvers.Is_11(wantedChordColorOnButtons) || Transvers.Is_13(wantedChordColorOnButtons))
                    {
                        wantedChordSignature.Remove(2);
                    }
                    wantedChordSignature.Add(3);
                }
                else if (textColor == Colors.Black)
                {
                    if (Transvers.Is_11(wantedChordColorOnButtons) || Transvers.Is_13(wantedChordColorOnButtons))
                    {
                        wantedChordSignature.Add(2);
                    }
                    ClearNotesAllAround([3]);
                }
                break;

            case 17:    // Flat Jazz : #11                                                   ! -------- Intervalle 18
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(4);
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([4]);
                }
                break;

            case 18:    // Add #11                                                           ! -------- Intervalle 19
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(5);
                    wantedChordSignature.Add(2);
                    // Trace from {0, 4, 7}: this gives {0, 2, 4, 5, 7, 10}, and 10 is skipped when
                    // 11 is present or the set equals _mb56Add9Add11.
                    if (!wantedChordSignature.Contains(11) && !Transvers.SameSortedSetOfInt(wantedChordSignature, _mb56Add9Add11))
                    {
                        wantedChordSignature.Add(10);
                    }
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([5, 2]);
                }
                break;

            case 19:    // Flat Jazz : #11                                                   ! -------- Intervalle 20
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(5);
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([5]);
                }
                break;

            case 20:   // Add b13                                                             ! -------- Intervalle 21
                if (textColor == Colors.Aqua)
                {
                    // On a 13 name, 5 gives way to 6. The black branch puts 5 back and, if the
                    // name holds "#9", also swaps 3 back to 2.
                    if (Transvers.Is_13(wantedChordColorOnButtons))
                    {
                        wantedChordSignature.Remove(5);
                    }
                    wantedChordSignature.Add(6);
                }
                else if (textColor == Colors.Black)
                {
                    if (Transvers.Is_13(wantedChordColorOnButtons))
                    {
                        if (wantedChordColorOnButtons.Contains("#9"))
                        {
                            wantedChordSignature.Remove(3);
                            wantedChordSignature.Add(2);
                        }
                        wantedChordSignature.Add(5);
                    }
                    ClearNotesAllAround([6]);
                }
                break;

            case 21:    // Flat Jazz : #11                                                   ! -------- Intervalle 22
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(8);
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([8]);
                }
                break;

            case 22:    // Add 13                                                            ! -------- Intervalle 23
                if (textColor == Colors.Aqua)
                {
                    // Trace from {0, 4, 7}: this gives {0, 2, 4, 5, 7, 9, 10}, or {0, 2, 4, 5, 7,
                    // 9, 11} when 11 was already in the set.
                    wantedChordSignature.Add(9);
                    if (!wantedChordSignature.Contains(11))
                    {
                        wantedChordSignature.Add(10);
                    }
                    wantedChordSignature.Add(5);
                    wantedChordSignature.Add(2);
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([5, 2, 9]);
                }
                break;

            case 23:    // Flat Jazz : #11                                                   ! -------- Intervalle 24
                if (textColor == Colors.Aqua)
                {
                    wantedChordSignature.Add(9);
                }
                else if (textColor == Colors.Black)
                {
                    ClearNotesAllAround([9]);
                }
                break;
        }

        // The name is computed only now, so the next tap's Is_11, Is_13 and Is_9_11_ou13 checks
        // work on this result.
        wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);
        SwipeInfoIsVisible = false;

        if (memoModeCreaOrIdOrGamme == "Id")
        {
            // A change made in Id mode moves the page into creation mode.
            await StartCreaMode();
        }

        // Quand on arrive de la page Qizz, on ne veut pas voir s'afficher les boutons de recentrage intempestif lors de l'affichage du premeri accord basic
        // Quand on arrive de la page Sonothèque/Create, pareil
        if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch" && !App.OpenMainPageFromOnBoarding.Contains("Create"))
        {
            // Not shown when opened from the onboarding Create entry, during quiz verification,
            // with the fret scroll visible, or in ExpressSearch.
            BtRefreshIsVisible = true;
        }

        Bt_NI_IsVisible = true;

        // DisplayNotes runs before the cleanup loop, so the comparison below uses
        // selectedChordSignature as it stands after the redraw.
        DisplayNotes();

        // Gom memoSelectedNotePrevious et DeNote
        foreach (var key in memoSelectedNotes.Keys)
        {
            var note = memoSelectedNotes[key];
            // The value is tested, not the key. Keys are positions, which ConvertNumToGuitString
            // turns into a string for the blocked-marker refresh.
            if (!selectedChordSignature.Contains(note))
            {
                DeselectNote(key);
                RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(key), true);
            }
        }
        // The buttons are refreshed after the notes so that their colours match the final
        // signature.
        RefreshButtonsChordColor();
        RefreshDisplayChord();

        if (App.ExpressOrNotExpressSearch != "ExpressSearch" || !DisplayPicBool)
        {
            await StopActInd();
        }
    }

    /// <summary>
    /// After a 100 ms pause, both controls toggle every 100 ms for about 300 ms, roughly three
    /// flips. They then end visible in ExpressSearch and hidden otherwise. Leaving ExpressSearch
    /// partway through hides both at once and returns.
    /// </summary>
    async Task GetLabelNextPreviousBlink()
    {
        await Task.Delay(100);
        DateTime startTime = DateTime.Now;
        while ((DateTime.Now - startTime).TotalMilliseconds < 300)
        {
            try
            {
                if (App.ExpressOrNotExpressSearch != "ExpressSearch")
                {
                    BtNextPreviousIsVisible = false;
                    LabelNextPreviousIsVisible = false;
                    return;
                }
                // Both are flipped together, so any mismatch between them present on entry remains
                // during the blink.
                BtNextPreviousIsVisible = !BtNextPreviousIsVisible;
                LabelNextPreviousIsVisible = !LabelNextPreviousIsVisible;
                await Task.Delay(100);
                if (App.ExpressOrNotExpressSearch != "ExpressSearch")
                {
                    BtNextPreviousIsVisible = false;
                    LabelNextPreviousIsVisible = false;
                    return;
                }
            }
            catch
            {

            }
        }
        // This final assignment fixes the end state, however many toggles the timing allowed.
        try
        {
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                LabelNextPreviousIsVisible = BtNextPreviousIsVisible = true;
            }
            else
            {
                LabelNextPreviousIsVisible = BtNextPreviousIsVisible = false;
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// The dark slate gray text set here is the value that ChordColorButtonAsyncCmd treats as
    /// disabled and ignores.
    /// </summary>
    private void DisableChordColorBt(int num)
    {
        RefreshBtChordColorTextColor(num, Colors.DarkSlateGray);
        RefreshBtChordColorBackgroundColor(num, Colors.Transparent);
    }

    /// <summary>
    /// Turns a scale-note button on with a white background and black text.
    /// </summary>
    private void LightOnGammeNoteBt(int num)
    {
        RefreshBtGammeNoteBackgroundColor(num, Colors.White);
        RefreshBtGammeNoteTextColor(num, Colors.Black);
    }

    /// <summary>
    /// The border is added only during quiz verification and only for indexes in
    /// memoChordColorQuizzGuess. The white background and black text are always set, and the rest
    /// of the file reads them as "on".
    /// </summary>
    private void LightOnChordColorBt(int num)
    {
        if (App.onVerifyQuizz) // Bouton correspondant au résultat du quizz : II l'a là !
        {
            if (memoChordColorQuizzGuess.Contains(num))
            {
                RefreshBtChordColorBorderColor(num, App.ColorValidation);
                RefreshBtChordColorBorderWidth(num, 6);
            }
        }
        RefreshBtChordColorBackgroundColor(num, Colors.White);
        RefreshBtChordColorTextColor(num, Colors.Black);
    }

    /// <summary>
    /// Scans all 25 indexes from 0 to 24 in ascending order, so the first element is the lowest lit
    /// visible button. Hidden buttons are skipped even if their background is white.
    /// </summary>
    List<int> ListOfIndexOfBtsChordColorOn()
    {
        List<int> list = [];
        for (int i = 0; i <= 24; i++)
        {
            if (BtChordColorIsVisible(i))
            {
                if (BtChordColorBackgroundColor(i) == Colors.White)
                {
                    list.Add(i);
                }
            }
        }
        return list;
    }
    #endregion ChordColorButtonAsyncCmd

    #region ScrollViewStuff

    /// <summary>
    /// Returns how many whole frets lie above the Scrolled offset, from the cumulative heights of
    /// frets 1 to 15. For example, with heights of 100 each and Scrolled = 250, the sum passes 250
    /// at fret 3, so the result is 2. Offsets inside the first fret, and offsets beyond all 15
    /// frets, both return 0.
    /// </summary>
    public int NbreFretsUnderCapoOrHead(double Scrolled)
    {
        // Calcul de la frette placée sous le Scrolled de 'Scrolled'
        int nbre = 0;
        double cHF = 0;

        for (int i = 1; i <= 15; i++)
        {
            cHF += App.staticHeigthFrets[i];
            if (cHF > scrollMax)
            {

                break;
            }
        }

        // Calcul de Nbre
        cHF = 0;
        // staticHeigthFrets is read from index 1, so it must hold at least 16 entries.
        for (int i = 1; i <= 15; i++)
        {
            cHF += App.staticHeigthFrets[i];
            if (cHF > Scrolled) // Traitement des gestes lent sur l'écran mais aussi des inerties de fin de mouvement qui vont au delà de 200 pixels
            {
                nbre = i - 1;
                break;
            }
        }
        return nbre;
    }

    public async Task ScrollingOrNotScrolling(double Scrolled)
    {
        // BASIC CHORD SCROLLING : Deal hidden part under Capo - LORSQU'UN ACCORD BASIQUE EST OUVERT
        if (scrollViewManche.ScrollY == Scrolled) // Le décalage correspond au haut de la kas, on n'écrit l'instruction que si on est bien en haut de page Fretboard
        {
            // Snapping applies only with a capo set and only when Scrolled matches the view's
            // current ScrollY. Positions above the capo threshold are left alone.
            if (capo != 0) // At the beginning, Capo may be at 0
            {
                if (!(Scrolled < App.staticCumulHeigthFrets[capo] - AlertSlideHeight - CapoHeight))
                {
                    // Each of frets 1 to 7 has a band just under its cumulative height. For
                    // example, with a cumulative height of 300, AlertSlideHeight 20 and CapoHeight
                    // 30, the band is (250, 280). Scrolled = 265 snaps to 250 without animation,
                    // while the band edges themselves are left unchanged.
                    if (Scrolled > App.staticCumulHeigthFrets[1] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[1] - AlertSlideHeight)
                    {
                        await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[1] - (AlertSlideHeight + CapoHeight), false); // En dessous de la frette d'avant, on va à la frette d'avant
                    }
                    if (Scrolled > App.staticCumulHeigthFrets[2] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[2] - AlertSlideHeight)
                    {
                        await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[2] - (AlertSlideHeight + CapoHeight), false); // En dessous de la frette d'avant, on va à la frette d'avant
                    }
                    if (Scrolled > App.staticCumulHeigthFrets[3] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[3] - AlertSlideHeight)
                    {
                        await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[3] - (AlertSlideHeight + CapoHeight), false); // En dessous de la frette d'avant, on va à la frette d'avant
                    }
                    if (Scrolled > App.staticCumulHeigthFrets[4] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[4] - AlertSlideHeight)
                    {
                        await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[4] - (AlertSlideHeight + CapoHeight), false); // En dessous de la frette d'avant, on va à la frette d'avant
                    }
                    if (Scrolled > App.staticCumulHeigthFrets[5] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[5] - AlertSlideHeight)
                    {
                        await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[5] - (AlertSlideHeight + CapoHeight), false); // En dessous de la frette d'avant, on va à la frette d'avant
                    }
                    if (Scrolled > App.staticCumulHeigthFrets[6] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[6] - AlertSlideHeight)
                    {
                        await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[6] - (AlertSlideHeight + CapoHeight), false); // En dessous de la frette d'avant, on va à la frette d'avant
                    }
                    if (Scrolled > App.staticCumulHeigthFrets[7] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[7] - AlertSlideHeight)
                    {
                        await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[7] - (AlertSlideHeight + CapoHeight), false); // En dessous de la frette d'avant, on va à la frette d'avant
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opens the chord reached by scrolling, but only for a user scroll, outside the bypass, and
    /// when the chord differs from the one on the fretboard.
    /// </summary>
    async Task ChordFromScroll(Chord chord)
    {
        // The activity indicator starts before the early returns below; only the first of them
        // stops it.
        await RunActInd();
        string chordId;
        string[] tokens;
        // An Id without '*' stops the indicator and returns; a null chord also takes this exit.
        if (chord != null && chord.Id.Contains('*'))
        {
            tokens = chord.Id.Split("*");
        }
        else
        {
            await StopActInd();
            return;
        }
        // Only the first four '*'-separated fields are compared. For example "a*b*c*d*e" becomes
        // "a*b*c*d". An Id with fewer than three separators throws here.
        chordId = tokens[0] + "*" + tokens[1] + "*" + tokens[2] + "*" + tokens[3];

        // L'accord affiché - d'origine par un click sur une image ou un clic sur un 'Bt Accueil de BasicChord
        CurrentChord = ReadTheChordOnTheFretBoard(false);
        // An empty id when nothing can be read ensures that any scrolled chord counts as
        // different.
        string oldChordId = CurrentChord == null ? "" : CurrentChord.Id;
        
        // On ne redessine pas l'accord s'il n'a pas changé - if oldChordId == chordId
        // Meme si on remonte vers le haut de page, l'accord ne change pas et les diagrammes restent à leur place - if byPassChordFromScroll

        if (chord == null || byPassChordFromScroll || !App.userScroll || (oldChordId == chordId && PicOver.Width != -1))  // Lorsque d'une position scroll redonne la même valeur que la précédente toutes les 0,5 secondes juste derrrière, ca dégage-- PicOver.Width -1 >> Animation lancée pour OndVidual
        {
            // Every skip also clears the bypass flag, so only one call is suppressed for each
            // setting.
            byPassChordFromScroll = false;
            return;
        }
        // The flag stays true while OpenChordAsync runs, so a call arriving meanwhile takes the
        // early return above.
        byPassChordFromScroll = true;
        // In ExpressSearch a blank Chord is opened instead of the scrolled one, leaving the choice
        // to the current basic-chord state.
        if (App.ExpressOrNotExpressSearch == "ExpressSearch")
        {
            await OpenChordAsync(new Chord());
        }
        else
        {
            await OpenChordAsync(chord);
        }

        // Cleared before the blocked markers are refreshed, so the next scroll event is processed
        // normally.
        byPassChordFromScroll = false;
        UpdateBlockedIsVisible();
        if (App.ExpressOrNotExpressSearch != "ExpressSearch" || !DisplayPicBool)
        {
            await StopActInd();
        }
    }

    private void UnPauseChordFromScroll()
    {
        try
        {
            Task.Delay(600);
            pauseChordFromScroll = false;
        }
        catch
        {

        }

    }
    #endregion ScrollViewStuff
}
