using CommunityToolkit.Maui.Animations;
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Media;
using Plugin.Maui.Audio;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using ThreadState = System.Threading.ThreadState;
using Timer = System.Timers.Timer;

namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        private async Task ChordColorButtonAsyncCmd(string i)
        {
            if (string.IsNullOrEmpty(i)) return;
            //Toujours pouvoir choisir une ou plusieurs couleurs pour créer au moins un accord de base
            if (memoModeCreaOrIdOrGamme == "Crea" && AllButtonsChordColorBackgroundAreInBlack())
                wantedChordSignature = [0, 4, 7];
            // int.Parse throws FormatException for text that is not a number. Both the text colour
            // and the list of lit buttons are read before any button changes. Every later test
            // therefore sees the state before this press. DarkSlateGray text is the mark left by
            // DisableChordColorBt.
            var iNum = int.Parse(i); var textColor = BtChordColorTextColor(iNum);
            var listOfIoBcCo = ListOfIndexOfBtsChordColorOn();
            // This guard comes after the Crea reset above, so that reset still happens for a click
            // that is then ignored.
            if (App.onVerifyQuizz) return; // On ignore les clicks sur les couleurs pendant le quizz
            // En mode Quizz, couleurs de boutons spécifiques, avec possibilité de plusieurs couleurs ensembles
            if (OnQuizz)
           { // Couleurs combinables
                if (textColor == Colors.Black){   //On revient à la couleur off (noir)
                    LightOffOneChordColorBt(iNum);
                    QuizzChordColorGuess = QuizzChordColorGuess!.Replace(App.staticBtChordsColorText[iNum], "").Trim();}
                else      // On passe à couleur on (N&B)
                {   if (App.staticBtChordsColorText[iNum] == "Basic"){
                        // Choosing Basic empties the guess and switches off every colour button.
                        // The Basic button itself is lit again just below.
                        QuizzChordColorGuess = ""; // Basic est autonome on retire les autres
                        LightOffAllChordColorBt();} // Eteint seulement les CouleursChords
                    else
                    {   if (allowCombinations)   {
                            // The first append leaves a leading space that Trim removes. For
                            // example, "" becomes "X", then "X Y".
                            QuizzChordColorGuess += " " + App.staticBtChordsColorText[iNum];
                            QuizzChordColorGuess = QuizzChordColorGuess.Trim();
                            // When click order gives a text missing from the list, it is replaced
                            // by the first listed combination that ChordColorsAreTheSame matches.
                            // With no match, the typed text is kept.
                            if (! allChordColorQuizzCombinations.Contains(QuizzChordColorGuess))
                                foreach (string s in allChordColorQuizzCombinations)
                                    if (Transvers.ChordColorsAreTheSame(s, QuizzChordColorGuess))
                                        {QuizzChordColorGuess = s; break;}
                        }
                        else      // Les bouton se comportent comme des radioBouton
                        {   LightOffAllChordColorBt();
                            QuizzChordColorGuess = App.staticBtChordsColorText[iNum];}
                        LightOffOneChordColorBt(24);  // Une fois des couleurs on cancel Basic autonome
                    }
                    // Lighting happens after the switch-off calls, so in radio mode this button is
                    // the one left on.
                    LightOnChordColorBt(iNum);   // Et éclaire le nouveau bouton
                }
            }
            else
            {   /*
                On sauvegarde le manche état actuel des notes (résulat du BusyAsync précédent)
                On commence toujours par afficher les notes de base
                Le Busy peut être stoppé en cas de nouvelle couleur : on est au début de la méthode, donc il n'y as pas d'affichage de nouvelles notes.
                */
                SortedList<int,int> memoSelectedNotes = new();
                // The selected notes, position to interval, are copied apart from SelectedNotes.
                // This lets the restore loop below still see the notes from before DisplayNotes
                // redraws the neck.
                foreach (int k in SelectedNotes.Keys) memoSelectedNotes.Add(k, SelectedNotes[k]);

                //Sélection du bouton sur lequel il est appuyé lors d'un nouveau choix de couleur et vérification que rien n'est éclairé
                if (AllTonicButtonsAreOff()) {
                    // With no tonic lit, the chord falls back to A with [0, 4, 7] and tonic button
                    // index 0.
                    wantedChordSignature = [0, 4, 7];
                    MainPage.Tonic = Chord.Note.A;
                    LightOnTonicBt();
                    selectedBasicChord_TonicIndex = 0;}
                else
                    selectedBasicChord_TonicIndex = Transvers.ConvertTonicToNumBt(MainPage.Tonic.ToString());
                // This returns before RunActInd, so no busy indicator is left running. From
                // RunActInd on, every path must reach StopActInd, either at the end of the express
                // branch or at the end of the method.
                if (textColor == Colors.DarkSlateGray) return; //Impossible d'éclairer en rouge sang un bouton qui ne correpond pas à un accord réel
                await RunActInd();
//1 *** Express
                if (App.ExpressOrNotExpressSearch == "ExpressSearch"){   //Mode ON pour la détection d'accord
                    // Stop then Start restarts the timer interval, counting from this press.
                    picDisplayTimer!.Stop(); picDisplayTimer.Start();   //Le timer lance l'affichage de l'accord toutes les demi-secondes
                    ChordPicSource = "";
                    if (textColor == Colors.Black){   //Le bouton a été auparavant en couleur
                        // Switching off the only lit button returns to colour index 0.
                        if (listOfIoBcCo.Count == 1){
                            selectedBasicChord_ColorIndex = 0;
                            try {await DisplayBasicChord([selectedBasicChord_TonicIndex, 0]); await GetLabelNextPreviousBlink();}
                            catch {/*Les timers sont plusieurs et se relancent*/}
                        }
                        else{ //On trouvé le premier bouton blanc, choix de la couleur associée et recherche de l'accord associé
                            // memoIC stays 0 when no other visible lit button is found. The
                            // pressed button is skipped because it is being switched off.
                            int memoIC = 0;
                            for (int ic = 0; ic < 25; ic++)
                                if (BtChordColorIsVisible(ic) && BtChordColorBackgroundColor(ic) == Colors.White && ic != iNum)
                                    {memoIC = ic; break;}
                            selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(-1, memoIC);
                            try {await DisplayBasicChord([selectedBasicChord_TonicIndex, selectedBasicChord_ColorIndex]); await GetLabelNextPreviousBlink();}
                            catch {/*Les timers sont plusieurs et se relancent*/}
                            wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);
                        }
                    }
                    else if (listOfIoBcCo.Count == 0)   //Aucun bouton n'est actuellement éclairé
                    {   selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(-1, iNum);
                        try {await DisplayBasicChord([selectedBasicChord_TonicIndex, selectedBasicChord_ColorIndex]); await GetLabelNextPreviousBlink();}
                        catch {/*Les timers sont plusieurs et se relancent*/}
                        wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);
                    }
                    else                                //Les boutons de No. et de couleurs éclairés correspondent bien
                    {   selectedBasicChord_ColorIndex = ConvertIndexOfBasicBtChordColorOnToBasicChordColorIndex(listOfIoBcCo.ElementAt(0), iNum);
                        try {await DisplayBasicChord([selectedBasicChord_TonicIndex, selectedBasicChord_ColorIndex]); await GetLabelNextPreviousBlink();}
                        catch {/*Les timers sont plusieurs et se relancent*/}
                        wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);
                    }
                    await StopActInd();
                    // The tonic button is lit again after the display.
                    LightOnTonicBt();   //La Tonique n'est pas modifié bien sur mais éteinte elle empêche de choisir les accords de bases
                    return;
                }
//2 *** Sauvegarde

                //Switch liste des 25 couleurs sur la modification à faire du tableau de la signature de l'accord
                //Ordre obligatoire en marche avant pour ne pas écraser des self.NoteIsVisibles positionnés
                int j;
                // Each case edits wantedChordSignature, a list of intervals above the tonic from 0
                // to 11, with [0, 4, 7] as the default chord. Black text is what
                // LightOnChordColorBt sets, so it marks a lit button being switched off, and the
                // press takes its notes away. Aqua is handled as the off state, and the press adds
                // notes. wantedChordColorOnButtons is only recomputed after the switch, so the
                // Is_9_11_ou13, Is_11 and Is_13 tests and the "#9" check below all read the chord
                // name from before this press.
                switch (iNum)
                {
                    case 0: //3ieme
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(2)) wantedChordSignature.Add(2);
                            ClearNotesAllAround([3, 4]);}
                        else if (textColor == Colors.Black){
                            if (!wantedChordSignature.Contains(4)) wantedChordSignature.Add(4);
                            ClearNotesAllAround([2]);}
                        break;
                    case 1:   //4ieme
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(3)) wantedChordSignature.Add(3);
                            ClearNotesAllAround([4]);}
                        else if (textColor == Colors.Black){
                            if (!wantedChordSignature.Contains(4)) wantedChordSignature.Add(4);
                            ClearNotesAllAround([3]);}
                        break;
                    case 2:   //5ieme
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(5)) wantedChordSignature.Add(5);
                            ClearNotesAllAround( [3, 4]);}
                        else if (textColor == Colors.Black){
                            if (!wantedChordSignature.Contains(4)) wantedChordSignature.Add(4);
                            ClearNotesAllAround([5]);}
                        break;
                    case 3:   //6ieme
                        if (textColor == Colors.Aqua){
                            // ToList passes a copy of the signature rather than the live list. The
                            // three Add calls that follow have no Contains check, so they rely on
                            // the clear having emptied the signature of 0, 3 and 6. Otherwise
                            // those intervals would appear twice.
                            ClearNotesAllAround(wantedChordSignature.ToList());//Mise à 0  des self.NoteIsVisibles autour de 4ieme et 5ieme avant 6ieme
                            wantedChordSignature.Add(0); wantedChordSignature.Add(3); wantedChordSignature.Add(6);}
                        else if (textColor == Colors.Black)
                            ReturnToBasicChordSignature();
                        break;
                    case 4: //7ieme
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(6)) wantedChordSignature.Add(6);
                            ClearNotesAllAround([7]);}
                        else if (textColor == Colors.Black){
                            if (!wantedChordSignature.Contains(7)) wantedChordSignature.Add(7);
                            ClearNotesAllAround([6]);}
                        break;
                    case 5:   //8ieme
                        if (textColor == Colors.Aqua){
                            //On supprime toutes les notes sauf la Tonique
                            ClearNotesAllAround(wantedChordSignature.ToList());//Mise à 0  des self.NoteIsVisibles autour de 4ieme et 5ieme avant 6ieme
                            // Like the sixth case, this adds 0 and 7 with no Contains check, after
                            // the whole signature has been passed to the clear.
                            wantedChordSignature.Add(0); wantedChordSignature.Add(7);}
                        else if (textColor == Colors.Black)
                            ReturnToBasicChordSignature();
                        break;
                    case 6:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(8)) wantedChordSignature.Add(8);
                            ClearNotesAllAround( [7]);}
                        else if (textColor == Colors.Black){
                            if (!wantedChordSignature.Contains(7)) wantedChordSignature.Add(7);
                            ClearNotesAllAround( [8]);}
                        break;
                    case 7:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(8)) wantedChordSignature.Add(8);}
                        else if (textColor == Colors.Black){
                            ClearNotesAllAround( [8]);}
                        break;
                    case 8:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(9)) wantedChordSignature.Add(9);}
                        else if (textColor == Colors.Black){
                            ClearNotesAllAround( [9]);}
                        break;
                    case 9:
                        if (textColor == Colors.Aqua){
                            wantedChordSignature.Remove(4);  //Ces trois notes précédentes Sus4 ou Aug ne sont plus d'actualité
                            wantedChordSignature.Remove(7);
                            wantedChordSignature.Remove(10);
                            //Pour un état reproductible on remplace TOUTES les notes par celles de la signature unique
                            foreach (int indexOfCo in AllPossibleChords._Dim7)
                                if (! wantedChordSignature.Contains(indexOfCo)) wantedChordSignature.Add(indexOfCo);
                        }
                        else if (textColor == Colors.Black)
                        {   wantedChordSignature.Remove(3);  //Ces trois notes précédentes sont dim7 9 = 7
                            wantedChordSignature.Remove(6);  //Ces trois notes précédentes sont dim7 9 = 7
                            wantedChordSignature.Remove(9);  //Ces trois notes précédentes sont dim7 9 = 7
                            // Example: [0, 3, 6, 9] loses 3, 6 and 9 and gains 4, 7 and 10, giving
                            // [0, 4, 7, 10] after the sort.
                            if (!wantedChordSignature.Contains(4)) wantedChordSignature.Add(4);
                            if (!wantedChordSignature.Contains(7)) wantedChordSignature.Add(7);
                            if (!wantedChordSignature.Contains(10)) wantedChordSignature.Add(10);}
                        break;
                    case 10:  //7ieme mineure 10
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(10)) wantedChordSignature.Add(10);}
                        else if (textColor == Colors.Black)
                            ClearNotesAllAround( [10]);
                        break;
                    case 11:  //type demi-Dim7
                        if (textColor == Colors.Aqua){
                            wantedChordSignature.Remove(4);  //Cette note précédente 4 n'est plus d'actualité
                            wantedChordSignature.Remove(7);  //Cette note précédente 7 n'est plus d'actualité
                            //Pour un état reproductible on remplace TOUTES les notes par celles de la signature unique
                            foreach (int indexOfCo in AllPossibleChords._DemiDim7 )
                                if (!wantedChordSignature.Contains(indexOfCo)) wantedChordSignature.Add(indexOfCo);}
                        else if (textColor == Colors.Black){
                            //Les trois notes précédentes enlevées correspondent juste à l'accord de 7ieme mineure
                            wantedChordSignature.Remove(3); wantedChordSignature.Remove(6);
                            //Pour revenir sur la base 7 on ajoute deux notes
                            if (!wantedChordSignature.Contains(4)) wantedChordSignature.Add(4);
                            // With the two removals above, [0, 3, 6, 10] becomes [0, 4, 7, 10]
                            // after the sort.
                            if (!wantedChordSignature.Contains(7)) wantedChordSignature.Add(7);}
                        break;
                    //Quand on ajoute le 9 il faut lui Add 2 car c'est une gamme majeure avec 2 pas Maj mais 2 pas Min
                    case 12:  //7ieme MajeureMaj
                        if (textColor == Colors.Aqua){
                            //Quelles que soient les autres url on supprime le 10.
                            //Si on veut un 9 avec accord Mineur il faut qu'on décoche la 10 au cas où il soit cochée
                            wantedChordSignature.Remove(10);
                            // Example: [0, 4, 7, 10] becomes [0, 4, 7, 11], so a 10 and an 11
                            // never stay together from this button.
                            if (!wantedChordSignature.Contains(11)) wantedChordSignature.Add(11);}
                        else if (textColor == Colors.Black){
                            // The 10 removed when this button was lit comes back only when the
                            // previous name is a 9, 11 or 13 chord.
                            if (Transvers.Is_9_11_ou13(wantedChordColorOnButtons))
                                wantedChordSignature.Add(10);
                            // A signature equal to _mb56Add9Add11 is rebuilt entirely as _Dim7
                            // after clearing. Any other signature only loses 11.
                            if (Transvers.SameChordsSignature(wantedChordSignature, AllPossibleChords._mb56Add9Add11))
                                {ClearNotesAllAround(wantedChordSignature.ToList());
                                foreach (int indexOfCo in AllPossibleChords._Dim7)
                                    if (!wantedChordSignature.Contains(indexOfCo)) wantedChordSignature.Add(indexOfCo);}
                            else
                                ClearNotesAllAround( [11]);}
                        break;
                    case 13:
                        if (textColor == Colors.Aqua)
                        {wantedChordSignature.Remove(2);
                            if (!wantedChordSignature.Contains(1)) wantedChordSignature.Add(1);}
                        else if (textColor == Colors.Black){
                            if (Transvers.Is_11(wantedChordColorOnButtons) || Transvers.Is_13(wantedChordColorOnButtons))
                                if (!(wantedChordSignature.Contains(2)))
                                    wantedChordSignature.Add(2);
                            ClearNotesAllAround( [1]);}
                        break;
                    case 14:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(2)) wantedChordSignature.Add(2);
                            // 10 is added only when neither 10 nor 11 is already present, so a
                            // seventh chosen earlier is kept. It is also skipped when the
                            // signature equals _Dim7Add9.
                            if (!wantedChordSignature.Contains(10) && !wantedChordSignature.Contains(11) && ! Transvers.SameChordsSignature(wantedChordSignature, AllPossibleChords._Dim7Add9))
                                              wantedChordSignature.Add(10);}//Add(11) ne nécessaire que pour dim7Add9
                        else if (textColor == Colors.Black)
                            ClearNotesAllAround( [2]);
                        break;
                    case 15:
                        if (textColor == Colors.Aqua){
                            if (! wantedChordSignature.Contains(2)) wantedChordSignature.Add(2);}
                        else if (textColor == Colors.Black)
                            ClearNotesAllAround( [2]);
                        break;
                    case 16:
                        if (textColor == Colors.Aqua){
                            if (Transvers.Is_11(wantedChordColorOnButtons) || Transvers.Is_13(wantedChordColorOnButtons))
                                wantedChordSignature.Remove(2);
                            if (! wantedChordSignature.Contains(3)) wantedChordSignature.Add(3);}
                        else if (textColor == Colors.Black){
                            if (Transvers.Is_11(wantedChordColorOnButtons) || Transvers.Is_13(wantedChordColorOnButtons))
                                if (!wantedChordSignature.Contains(2))
                                    wantedChordSignature.Add(2);
                            ClearNotesAllAround( [3]);}
                        break;
                    case 17:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(4)) wantedChordSignature.Add(4);}
                        else if (textColor == Colors.Black)
                            ClearNotesAllAround( [4]);
                        break;
                    case 18:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(5)) wantedChordSignature.Add(5);
                            if (!wantedChordSignature.Contains(2)) wantedChordSignature.Add(2);
                            if (!wantedChordSignature.Contains(10) && !wantedChordSignature.Contains(11) && ! Transvers.SameChordsSignature(wantedChordSignature, AllPossibleChords._mb56Add9Add11))
                                            wantedChordSignature.Add(10);}//Add(11) ne nécessaire que pour Maj6Add9
                        else if (textColor == Colors.Black)
                            ClearNotesAllAround( [5, 2]);
                        break;
                    case 19:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(5)) wantedChordSignature.Add(5);}
                        else if (textColor == Colors.Black)
                            ClearNotesAllAround( [5]);
                        break;
                    case 20:
                        if (textColor == Colors.Aqua){
                            if (Transvers.Is_13(wantedChordColorOnButtons)) wantedChordSignature.Remove(5);
                            if (!wantedChordSignature.Contains(6)) wantedChordSignature.Add(6);}
                        else if (textColor == Colors.Black){
                            if (Transvers.Is_13(wantedChordColorOnButtons)){
                                if (wantedChordColorOnButtons.Contains("#9")){
                                    wantedChordSignature.Remove(3);
                                    if (!wantedChordSignature.Contains(2)) wantedChordSignature.Add(2);}
                                if (!(wantedChordSignature.Contains(5))) wantedChordSignature.Add(5);}
                            ClearNotesAllAround( [6]);}
                        break;
                    case 21:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(8)) wantedChordSignature.Add(8);}
                        else if (textColor == Colors.Black)
                            ClearNotesAllAround( [8]);
                        break;
                    case 22:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(9)) wantedChordSignature.Add(9);
                            // Example from [0, 4, 7]: adding 9, 10, 5 and 2 gives [0, 2, 4, 5, 7,
                            // 9, 10] after the sort.
                            if (!wantedChordSignature.Contains(10) && !wantedChordSignature.Contains(11)) wantedChordSignature.Add(10);
                            if (!wantedChordSignature.Contains(5)) wantedChordSignature.Add(5);
                            if (!wantedChordSignature.Contains(2)) wantedChordSignature.Add(2);}
                        else if (textColor == Colors.Black)
                            ClearNotesAllAround( [5, 2, 9]);
                        break;
                    case 23:
                        if (textColor == Colors.Aqua){
                            if (!wantedChordSignature.Contains(9)) wantedChordSignature.Add(9);}
                        else if (textColor == Colors.Black)
                            ClearNotesAllAround( [9]);
                        break;
                }
                // Éclairage ou pas de l'état en rouge du bouton
                wantedChordSignature.Sort(); wantedChordColorOnButtons = Transvers.SignatureToChordsName(wantedChordSignature);
                SwipeInfoIsVisible = false;
                if (memoModeCreaOrIdOrGamme == "Id") StartCreaMode();
                if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch != "ExpressSearch")
                    BtRefreshIsVisible = true;
                DisplayNotes();  //Affiche les notes après l'update du tableau des signatures et l'éclairage des boutons
                    //Une fois les notes de base affichées on pose les autres si elles sont toujours là
                foreach (int n in memoSelectedNotes.Keys)
                {   j = memoSelectedNotes[n];
                    // Saved notes whose interval is no longer in selectedChordSignature are
                    // deselected, and their string's marker is refreshed. The others stay as
                    // DisplayNotes left them.
                    if (! selectedChordSignature.Contains(j)){
                        DeselectNote(n); RefreshBlockedIsVisibleHautManche(Transvers.ConvertNumToGuitString(n), true);}
                }   // Et toujours actualiser le bouton des accords de base
                RefreshButtonsChordColor();
                RefreshDisplayChord();
                //Si le busyIndicator n'est pas stoppé par la couleur en cours de traitement
                await StopActInd();   }
        }
        /// <summary>
        /// After waiting 100 ms, this toggles the button and label about every 100 ms for 300 ms,
        /// which is roughly three toggles. It then leaves both visible. Leaving express mode at any
        /// step hides them and stops. Exceptions are swallowed because overlapping timers call this
        /// again.
        /// </summary>
        private async Task GetLabelNextPreviousBlink()
        {   await Task.Delay(100);
            var startTime = DateTime.Now;
            while ((DateTime.Now - startTime).TotalMilliseconds < 300)
                try {if (App.ExpressOrNotExpressSearch != "ExpressSearch")
                    {BtNextPreviousIsVisible = false; LabelNextPreviousIsVisible = false; return;}
                    else {BtNextPreviousIsVisible = !BtNextPreviousIsVisible;
                        LabelNextPreviousIsVisible = !LabelNextPreviousIsVisible;
                        await Task.Delay(100);
                        if (App.ExpressOrNotExpressSearch != "ExpressSearch")
                            {BtNextPreviousIsVisible = false; return;}}}
                catch {/*Les timers sont plusieurs et se relancent*/}
            try {if (App.ExpressOrNotExpressSearch != "ExpressSearch")
                {BtNextPreviousIsVisible = false; LabelNextPreviousIsVisible = false; return;}
                else {BtNextPreviousIsVisible = true; LabelNextPreviousIsVisible = true;}}
            catch {/*Les timers sont plusieurs et se relancent*/}
        }
        private void DisableChordColorBt(int num)
        {   RefreshBtChordColorTextColor(num, Colors.DarkSlateGray);             //Le bouton ne doit pas être allumé
            RefreshBtChordColorBackgroundColor(num, Colors.Transparent);}        //Le bouton ne doit pas être allumé

        private void LightOnGammeNoteBt(int num)
        {RefreshBtGammeNoteBackgroundColor(num, Colors.White);
            RefreshBtGammeNoteTextColor(num, Colors.Black);}
        private void LightOnChordColorBt(int num)
        {       //Si on vérifie une correction et que le bouton est dans la correction on met un border de validation.
            // The validation border is added only while a quiz answer is being verified and the
            // button is in the remembered guess. The white and black colours are set either way.
            if (App.onVerifyQuizz && memoChordColorQuizzGuess!.Contains(num))
            {RefreshBtChordColorBorderColor(num, App.ColorValidation);
                RefreshBtChordColorBorderWidth(num, 6);}
            RefreshBtChordColorBackgroundColor(num, Colors.White);
            RefreshBtChordColorTextColor(num, Colors.Black);
        }

        /// <summary>Mise à jour de l'affichage des boutons de l'état vrai des couleurs actives</summary>
        //Comme on peut taper N fois sur une couleur qui revient au noir on passe par un tri sur les boutons affichés
        //Au premier off on prend le bouton, au deuxième c'est le même qui revient on continue à en prendre un autre
        //On prendra deux boutons lorsqu'il y en aura deux qui sont on et cohérents
        private List<int> ListOfIndexOfBtsChordColorOn()
        {List<int> IndexOfBtsChordColorOn = [];
            // All 25 buttons are tested, from 0 to 24, and hidden ones are skipped. The result is
            // in ascending order, so a caller's first element is the lowest lit index.
            for (int b = 0; b <= 24; b++)           //On teste les 25 boutons
                if (BtChordColorIsVisible(b) && BtChordColorBackgroundColor(b) == Colors.White)
                    IndexOfBtsChordColorOn.Add(b);
            return IndexOfBtsChordColorOn;
        }
        /// <summary>Donne le nombre de cases cachées par le capotastre lors du Scroll vertical</summary>
        /// <returns>Le nombre de cases cachées par le capotastre lors du Scroll vertical</returns>
        /// <param name="Scrolled">Position du Scroll</param>
        public int NbreFretsUnderCapoOrHead(double Scrolled)
        {   //Retour
            int ret = 0;
            double cumul = 0; int i = 1; //Début à la première case
            //Le Scroll max équivale à la tête de manche collée au haut de l'écran
            //On avance de case en case jusqu'à ce qu'on atteigne le Scroll max
            for (i = 1; i <= 15; i ++)
            {cumul += App.staticHeigthFrets[i];
                if (cumul > scrollMax) break;}  //Si on dépasse le Scroll max on sort du Pour avant
            cumul = 0; i = 1;
            //La case 0 - la tête - est cachée par le Capo
            //On avance de case en case jusqu'à ce qu'on ait une case de plus que Scrolled
            for (i = 1; i <= 15; i ++)
            {cumul += App.staticHeigthFrets[i];
                // The result is one less than the first fret at which the running height from fret
                // 1 exceeds Scrolled. Example: with heights 100, 90, 80 and Scrolled 150, 100 does
                // not exceed it, but 190 does at fret 2, so the result is 1. Below the first
                // fret's height the result is 0. It is also 0 when Scrolled lies beyond frets 1 to
                // 15. The method reads staticHeigthFrets[1] to [15].
                if (cumul > Scrolled)
                {ret = i - 1; break;}}
            return ret;
        }

        /// <summary>Recentre le manche sur une case après le Scroll</summary>
        //Scroll est appelé alors que le scroll est déjà terminé
        public async Task ScrollingOrNotScrolling(double Scrolled)
        {   //capo<> 0 pour être sorti de l'initialisation
            //Comparaison avec Scroll() == Scrolled pour distinguer le moment où le Scroll est levé
            if (scrollViewManche.ScrollY == Scrolled && capo != 0 && !(Scrolled < App.staticCumulHeigthFrets[capo] - AlertSlideHeight - CapoHeight))
            { //Si le Scroll est entre la case 1 et la case 2 on centre pour que la case 1 soit bien sous le Capo (sans tenir compte de sa taille)
                // Snapping only happens when ScrollY equals Scrolled, capo is not 0 and Scrolled
                // has not gone above the capo fret's position. Each fret k has a window that is
                // strictly between cumul[k] minus (AlertSlideHeight + CapoHeight) and cumul[k]
                // minus AlertSlideHeight. Inside a window, the neck snaps to the lower bound.
                // Example: cumul 300, alert 20 and capo 30 snap 251 to 279 onto 250. Only frets 1
                // to 7 are covered, and every test uses the original Scrolled.
                if (Scrolled > App.staticCumulHeigthFrets[1] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[1] - (AlertSlideHeight))
                    await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[1] - (AlertSlideHeight + CapoHeight), false);
                if (Scrolled > App.staticCumulHeigthFrets[2] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[2] - (AlertSlideHeight))
                    await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[2] - (AlertSlideHeight + CapoHeight), false);
                if (Scrolled > App.staticCumulHeigthFrets[3] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[3] - (AlertSlideHeight))
                    await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[3] - (AlertSlideHeight + CapoHeight), false);
                if (Scrolled > App.staticCumulHeigthFrets[4] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[4] - (AlertSlideHeight))
                    await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[4] - (AlertSlideHeight + CapoHeight), false);
                if (Scrolled > App.staticCumulHeigthFrets[5] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[5] - (AlertSlideHeight))
                    await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[5] - (AlertSlideHeight + CapoHeight), false);
                if (Scrolled > App.staticCumulHeigthFrets[6] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[6] - (AlertSlideHeight))
                    await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[6] - (AlertSlideHeight + CapoHeight), false);
                if (Scrolled > App.staticCumulHeigthFrets[7] - (AlertSlideHeight + CapoHeight) && Scrolled < App.staticCumulHeigthFrets[7] - (AlertSlideHeight))
                    await scrollViewManche.ScrollToAsync(0, App.staticCumulHeigthFrets[7] - (AlertSlideHeight + CapoHeight), false);
            }
        }
        /// <summary>
        /// Lorsqu'on choisit un accord durant le scroll, cette procédure affiche le texte associé
        /// Lorsqu'il y a un accord (texte de départ=vide), il s'affichera toujours en premier des accords affichés
        /// </summary>
        //L'accord du capodastre est affiché au premier 1/10 secondes, il ne doit pas l'être
        private async Task ChordFromScroll(Chord c)
        {   if (c == null || byPassChordFromScroll || !App.userScroll) { byPassChordFromScroll = false; return; }
            // The early return always clears byPassChordFromScroll, so setting it skips exactly
            // one call.
            selectedBasicChord = c;
            // IndexOf gives -1 for a chord missing from the list, which makes
            // SelectedBasicChordNum 0.
            selectedBasicChordIndex = selectedBasicListOfChords!.IndexOf(c);
            SelectedBasicChordNum = selectedBasicChordIndex + 1;
            //Pour que l'accord ne soit pas ré - affiché par ScrollPage
            byPassChordFromScroll = true;
            // The bypass stays true while OpenChordAsync runs, so calls arriving meanwhile return
            // at once.
            await OpenChordAsync(c); byPassChordFromScroll = false;
            await UpdateBlockedIsVisible();
            await StopActInd();}
        /// <summary>Permet de revenir dans le scroll et le centrage du manche 0,6 sec après l'affichage</summary>
        private void UnPauseChordFromScroll()
        {   try {Task.Delay(600).ContinueWith(_ => pauseChordFromScroll = false);}
            catch {/*Les timers sont plusieurs et se relancent*/}
        }

        /// <summary>Attend 0,5 seconde. Si pas de reste de Scrolling, recentre le manche et stoppe le Timer</summary>
        /// <returns></returns>
        private async Task RecenterChordFromScroll(bool memoUserScroll)
        {   //Recentre sur l'accord affiché
            await Task.Delay(500);
            // Work happens only when scrollStopwatch shows more than 500 ms. Otherwise nothing
            // happens in this call, including the stop.
            if (scrollStopwatch!.ElapsedMilliseconds > 500)
            {MainThread.BeginInvokeOnMainThread(async () => {
                if (scrolling && memoUserScroll && DisplayTonic != "" && !pauseChordFromScroll)
                {pauseChordFromScroll = true; UnPauseChordFromScroll();
                    await RecenterChord(selectedBasicChord!);}});//Rester centré sur l'accord pendant scrolling ne prodigue pas le confort attendu
                scrolling = false;   //pendant le scroll, true au début de Scroll_Scrolled
                //L'utilisateur va utiliser l'appli, on retire l'affichage du Switch NumFretScroll
                MainThread.BeginInvokeOnMainThread(async () => {await Task.Delay(10);
                    NumFretScrollIsVisible = false;
                    if (DisplayTonic != ""){
                        BtNextPreviousIsVisible = LabelNextPreviousIsVisible = true;
                        if (!App.onVerifyQuizz && !NumFretScrollIsVisible && App.ExpressOrNotExpressSearch == "NotExpressSearch")
                            //Il faut avoir rafraîchi l'affichage du label et la valeur du BusyArea pour réafficher le bouton Refresh
                            BtRefreshIsVisible = true;}});
                //Stop stopwatch (measures elapsed time)
                scrollStopwatch!.Stop();}}
    }
}
