/*
 * Handles the chord-picture animation, the fretboard tap wiring, the neck scroll direction, play
 * and swipe, quiz help and quiz checking, and switching between the Crea, Id and Gamme modes. A
 * timer tick starts a fade loop on PicOver when the picture list has entries and display is
 * switched on. The loop re-reads selectedBasicChord and cancelPicOverOpacityAnimation after every
 * await, so turning pictures off stops it at its next check. Quiz checking compares the guesses
 * with TheQuizzChord, then puts the screen into a verify state through App.onVerifyQuizz and
 * colors button borders as right or wrong. Gamme display compares the current note set with the
 * target set and only adds or removes the notes that differ.
 */
using DorveMex.MVVMModel;
using Microsoft.Maui.Controls;
using DorveMex.Resources.Lang;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using Plugin.InAppBilling;

namespace DorveMex.MVVMViewModel
{
    public partial class MainVM : BaseVM
    {
        #region DisplayPicBoolAsync function, its sister AnimatePicOverOpacity, DisplayPicBoolAsyncCmd, StopDisplayPicBoolAsync

        /// <summary>
        /// Implies the 2 images PicOver and PicUnder. Initialize a timer, of 5 secondes.
        /// At a certain interval, 
        /// when the 'chordPicList' is not empty, call the async command AnimatePicOverOpacity
        /// to display the pic of the chord
        /// </summary>
        private void OnpicDisplayTimerElapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            // A MAUI view reports -1 for Width and Height until it has been laid out, so ticks are
            // ignored until both images have a real size.
            if (PicOver.Width == -1 || PicOver.Height == -1 || PicUnder.Width == -1 || PicUnder.Height == -1)
            {
                // still in the Initialize process in HighBannerPage, binding are not okay 
                return;
            }
            // Both conditions are needed: an empty list means no pictures were built for the
            // chord, and DisplayPicBool is false after the user stops the display.
            if (chordPicList.Count != 0 && DisplayPicBool)
            {
                // The cancel flag is cleared before each run, so a run stops only if something
                // sets the flag again while it is going. System.Timers raises Elapsed on a pool
                // thread, so the animation is posted to the UI thread and the tick returns without
                // waiting for it.
                cancelPicOverOpacityAnimation = false;
                // Démarrer l'opération asynchrone dans le thread UI via BeginInvokeOnMainThread
                MainThread.BeginInvokeOnMainThread(async () => await AnimatePicOverOpacity());
            }
        }

        /// <summary>
        /// Update PicOver (pic over) and PicUnder by decreasing then
        /// increase their opacity,and change the source progressively. 
        /// </summary>
        private async Task AnimatePicOverOpacity()
        {
            // When cancelled at entry, the only work done is stopping the activity indicator in
            // the else branch.
            if (!cancelPicOverOpacityAnimation == true)
            {

                // All three images go back to full opacity first, because
                // StopDisplayPicBoolAsyncCmd leaves them at 0.
                PicUnder.Opacity = PicOver.Opacity = PicXXX.Opacity = 1;

                string boucleChordId;

                // With no selected chord the run ends at once and leaves the indicators as they
                // are.
                if (selectedBasicChord is not null)
                    boucleChordId = selectedBasicChord.Id;
                else
                    return;
                // Only a chord Id containing '*' lets the run go on. The same null test and '*'
                // test come back after every await, so a chord change ends the run.
                if (boucleChordId.Contains('*'))
                    boucleChordId.Split("*");
                else
                    return;

                int achord;
                // Three passes. Each pass fades PicOver to 0.7 in 300 ms, waits 500 - 150 * achord
                // ms, fades back to 1 in 200 ms, then holds for 1500 ms. Pass 0 takes
                // 300+500+200+1500 = 2500 ms, pass 1 takes 2350 ms and pass 2 takes 2200 ms, about
                // 7 s in all.
                for (achord = 0; achord < 3; achord++)
                // boucle on chord  
                {

                    await PicOver.FadeTo(0.7d, 300);

                    if (selectedBasicChord is not null)
                        boucleChordId = selectedBasicChord.Id;
                    else
                        return;
                    if (boucleChordId.Contains('*'))
                        boucleChordId.Split("*");
                    else
                        return;
                    // An exit after any await hides the loading indicator and stops the activity
                    // indicator, so no spinner is left running when the fade is interrupted.
                    if (cancelPicOverOpacityAnimation == true || boucleChordId != selectedBasicChord.Id)
                    {
                        ImageLoadingIndicatorIsVisible = false;
                        await StopActInd();
                        return;
                    }
                    // The pause gets shorter on each pass: 500, 350, then 200 ms.
                    await Task.Delay(500 - 150 * achord);
                    if (selectedBasicChord is not null)
                        boucleChordId = selectedBasicChord.Id;
                    else
                        return;
                    if (boucleChordId.Contains('*'))
                        boucleChordId.Split("*");
                    else
                        return;
                    if (cancelPicOverOpacityAnimation == true || boucleChordId != selectedBasicChord.Id)
                    {
                        ImageLoadingIndicatorIsVisible = false;
                        await StopActInd();
                        return;
                    }
                    // Fades back to full opacity. The next block repeats the cancel check before
                    // the long hold.
                    await PicOver.FadeTo(1, 200);

                    if (selectedBasicChord is not null)
                        boucleChordId = selectedBasicChord.Id;
                    else
                        return;
                    if (boucleChordId.Contains('*'))
                        boucleChordId.Split("*");
                    else
                        return;
                    if (cancelPicOverOpacityAnimation == true || boucleChordId != selectedBasicChord.Id)
                    {
                        ImageLoadingIndicatorIsVisible = false;
                        await StopActInd();
                        return;
                    }
                    // Holds at full opacity for 1.5 s, the longest step of each pass.
                    await Task.Delay(1500);
                    if (selectedBasicChord is not null)
                        boucleChordId = selectedBasicChord.Id;
                    else
                        return;
                    if (boucleChordId.Contains('*'))
                        boucleChordId.Split("*");
                    else
                        return;
                    if (cancelPicOverOpacityAnimation == true || boucleChordId != selectedBasicChord.Id)
                    {
                        ImageLoadingIndicatorIsVisible = false;
                        await StopActInd();
                        return;
                    }
                }


                // Checks again after the loop before the closing fade, with the same exit path as
                // inside the loop.
                if (selectedBasicChord is not null)
                    boucleChordId = selectedBasicChord.Id;
                else
                    return;
                if (cancelPicOverOpacityAnimation == true || boucleChordId != selectedBasicChord.Id)
                {
                    ImageLoadingIndicatorIsVisible = false;
                    await StopActInd();
                    return;
                }
                await PicOver.FadeTo(0.85d, 100);

                if (selectedBasicChord is not null)
                    boucleChordId = selectedBasicChord.Id;
                else
                    return;
                if (boucleChordId.Contains('*'))
                    boucleChordId.Split("*");
                else
                    return;
                if (cancelPicOverOpacityAnimation == true || boucleChordId != selectedBasicChord.Id)
                {
                    ImageLoadingIndicatorIsVisible = false;
                    await StopActInd();
                    return;
                }


            }
            else
            {
                // The cancelled path clears only the activity indicator. The opacity and the
                // sources are handled by StopDisplayPicBoolAsyncCmd.
                await StopActInd();
            }
        }

        /// <summary>
        /// Launch the animation loop on the pics in the command bar at the bottom of the main screen
        /// </summary>
        public async Task DisplayPicBoolAsyncCmd()
        {
            // Runs only when element 2 of the array returned by Transvers.IndexIfIsBasicChord for
            // the selected chord is not -1. Otherwise the command does nothing.
            if (Transvers.IndexIfIsBasicChord(selectedBasicChord)[2] != -1)
            {

                // The indicator and the picture area are made visible before the internet check,
                // so with no connection the toast shows and both stay visible.
                ImageLoadingIndicatorIsVisible = true;
                ChordPicIsVisible = true;
                if (!Transvers.IsInternetAvailable())
                {
                    await Transvers.Toast(DorveMex.Resources.Lang.LangResource.NoInternetForPics, 5, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                    return;
                }
                // The choice to show pictures is stored and saved on the device through
                // Transvers.SaveUserPrefDisplayPiscInDevice.
                App.displayPicsOrDontDisplayPics = "DisplayPics";
                Transvers.SaveUserPrefDisplayPiscInDevice();
                // Clearing the flag and setting DisplayPicBool lets the next timer tick pass its
                // test and start a fade run once LoadImageAsync has run.
                cancelPicOverOpacityAnimation = false;
                DisplayPicBool = true;
                await LoadImageAsync(selectedBasicChord);
            }
        }

        /// <summary>
        /// Interrupt the animation loop. Display the two image em() (empty).
        /// </summary>
        public async Task StopDisplayPicBoolAsyncCmd()
        {
            // Stops the activity indicator first, then sets the cancel flag. A running
            // AnimatePicOverOpacity sees the flag at its next check after an await.
            await StopActInd();
            ChordPicIsVisible = false;
            cancelPicOverOpacityAnimation = true;   // Asynchrone cancel
            ImageLoadingIndicatorIsVisible = false;
            // Saves the choice not to show pictures, so it is kept on the device the same way the
            // display command keeps its choice.
            App.displayPicsOrDontDisplayPics = "DontDisplayPics";
            Transvers.SaveUserPrefDisplayPiscInDevice();
            DisplayPicBool = false;
            PicUnder.Opacity = PicOver.Opacity = PicXXX.Opacity = 0;
            // Aborts the animation registered under the name "FadeTo" on PicOver, so a fade in
            // progress ends without waiting out its duration. The opacity is set to 0 on both
            // sides of the abort.
            PicOver.AbortAnimation("FadeTo");
            PicUnder.Opacity = PicOver.Opacity = PicXXX.Opacity = 0;
            // Both picture sources are cleared, so no old chord image is left behind the hidden
            // views.
            ChordPicSource = ChordPicXXXSource = "";
            // The command task stays pending for one more second after the visual reset.
            await Task.Delay(1000);
        }

        /// <summary>
        /// Fill the list of the pic names of the selected chord that will be displayed
        /// </summary>
        private async Task PopulatechordPicListAsync(Chord item)
        {
            // An empty Id returns before the list is cleared, so the pictures of the previous
            // chord stay in chordPicList.
            if (item.Id == "")
                return;

            #region Clean the list
            // Before clearing, each entry that is a StreamImageSource with a stream getter has its
            // stream opened and disposed.
            for (var i = 0; i < chordPicList.Count; i++)
            {
                if (((ImageSource)chordPicList[i]) is StreamImageSource streamImage && streamImage.Stream is not null)
                {
                    using var stream = await streamImage.Stream(CancellationToken.None);
                    stream.Dispose(); // Assurez-vous que les ressources sont libérées
                }
            }
            chordPicList.Clear();
            #endregion

            // chordcolorsuffix stays empty for any chord color not listed below, so those names
            // get no color suffix.
            string memo, ticonrl = "https://chord-pics.example/pic_", chordcolorsuffix = "";
            // This method also changes selectedBasicChord, the value AnimatePicOverOpacity watches
            // to detect a chord change.
            selectedBasicChord = item;
            if (selectedBasicChord is null)
                return;
            var chordcolor = selectedBasicChord.ChordColor;
            if (selectedBasicChord is null)
                return;
            // A '#' in the tonic becomes 'd', so "C#" gives "Cd".
            var tonicsuffix = selectedBasicChord.Tonic.Replace("#", "d");
            // A fixed suffix is chosen for each listed chord color. "7" gets the same suffix as "m
            // 7", but only when the tonic is E.
            if (chordcolor == "m 7" || (chordcolor == "7" && tonicsuffix == "E"))
                chordcolorsuffix = @"5003";
            else if (chordcolor == "m 6")
                chordcolorsuffix = @"5005";
            else if (chordcolor == "m Maj7")
                chordcolorsuffix = @"5006";
            else if (chordcolor == "m Add9")
                chordcolorsuffix = @"5007";
            else if (chordcolor == "Sus4 7")
                chordcolorsuffix = @"5011";
            // Builds the part of the name for the chord. Tonic "F#" with color "m 7" gives "Fd" +
            // "m7" = "Fdm7", because spaces are removed and the color is lowercased.
            var ticonrlsuffixe = selectedBasicChord.Tonic.Replace("#", "d") + chordcolor.Replace(" ", "").ToLower();

            // Adds one name for each index from 1 to BasicListOfChordsCount. Indices up to 9 get a
            // leading "0" so the number always has two digits: i = 3 gives "...Fdm703", and i = 12
            // gives "...Fdm712". The picture size setting and the color suffix are then added to
            // the end.
            for (var i = 1; i <= BasicListOfChordsCount; i++)

            {

                if (i <= 9)
                    memo = ticonrl + ticonrlsuffixe + "0";
                else
                    memo = ticonrl + ticonrlsuffixe;
                var file = memo + i.ToString() + App.staticHighOrLightpicSize + chordcolorsuffix;
                chordPicList.Add(file);

            }
        }

        #endregion

        #region Gesture.Recognizer on grids

        /// <summary>
        /// Adding a gesture recognizer (tap simple or tap double) on one GridNote child of the neck
        /// </summary>
        private void InitializeOneGuitarNoteGestureRecognizers(int n)
        {
            // The note number gives a fret and a string. The string is the grid column and the
            // fret the row. Fret 0 goes into GridHautDeManche, and fret f from 1 up goes into
            // GridManche at row f - 1, so fret 3 lands in row 2.
            int f = Transvers.ConvertNumToFret(n);
            int s = Transvers.ConvertNumToGuitString(n);
            if (f == 0)
                GridHautDeManche.Add(gridNote[n], s, f);
            else
                GridManche.Add(gridNote[n], s, f - 1);
            // The single-tap and double-tap recognizers both carry n as their parameter, so each
            // command knows which note was touched.
            var oneTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1,
                Command = GridNoteTappedCommand,
                CommandParameter = n // Passer le numéro de la note
            };
            var doubleTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 2,
                Command = GridNoteDoubleTappedCommand,
                CommandParameter = n // Passer le numéro de la note
            };
            gridNote[n].GestureRecognizers.Add(oneTap);
            gridNote[n].GestureRecognizers.Add(doubleTap);
        }

        /// <summary>
        /// Initializa all tap and double tap on the grid notes of the fretboard
        /// </summary>
        private void InitializeGuitarNoteGestureRecognizers()
        {
            // Wires the 96 note grids numbered 0 to 95. Each one is added to a neck grid and gets
            // both recognizers.
            for (int n = 0; n <= 95; n++)
                InitializeOneGuitarNoteGestureRecognizers(n);
        }

        /// <summary>
        /// Action in case of double tap on a grid note of the fretboard
        /// </summary>
        private void OnGridNoteDoubleTapped(int n)
        {
            // In Gamme mode a double tap is ignored unless App.ExpressOrNotExpressSearch is
            // "ExpressSearch".
            if (memoModeCreaOrIdOrGamme == "Gamme" && App.ExpressOrNotExpressSearch == "NotExpressSearch")
                return;
            else
                GuitarNoteDoubleTapCmd(n);
        }

        #endregion

        #region NoteGammeButtonCmd to light the note button in gamme mode, OnGridnoteTapped and GuitarNoteAsyncCmd to light the notes in the neck

        /// <summary>
        /// Finger and add to the sign the note of the gamme (xaml sens)
        /// </summary>
        private async Task NoteGammeButtonCmd(string s)
        {
            // The button passes its number as a string. null is ignored, and any text that is not
            // an integer makes int.Parse throw.
            if (s is null)
                return;
            int i = int.Parse(s);
            // 12 is folded to 0, so the button sent as "12" toggles the same note as "0".
            if (i == 12) i = 0;
            // Toggles the note: one already in currentGammeSign is removed. Otherwise the NI and
            // refresh buttons are shown before the note is added.
            if (currentGammeSign.Contains(i))
            {
                await RemoveOneGammeNote(i);
            }
            else
            {
                Bt_NI_IsVisible = true;
                BtRefreshIsVisible = true;
                await AddOneGammeNote(i);
            }
        }

        /// <summary>
        /// Action in case of single tap on a grid note of the fretboard
        /// </summary>
        private async Task OnGridNoteTapped(int n)
        {
            // A single tap goes straight to GuitarNoteAsyncCmd with the note number.
            await GuitarNoteAsyncCmd(n);

        }
        #endregion

        #region GetScrollDirection

        /// <summary>
        /// Function that detect the direction of the neck scroll up or down
        /// </summary>
        public void GetScrollDirection(ScrolledEventArgs e)
        {
            // Récuperer la nouvelle position verticale du scroll
            double newScrollY = e.ScrollY;

            // Calculer la différence de position
            if (Math.Abs(newScrollY - previousScrollY) > sensitivityThreshold)
            {
                // A larger ScrollY is recorded as "Down" and a smaller one as "Up".
                // previousScrollY is updated on every event, even below the threshold, so only the
                // jump between two events counts: with a threshold of 5, steps of 3 never change
                // the direction.
                if (newScrollY > previousScrollY)
                {
                    App.scrollUpOrDown = "Down";
                }
                else
                {
                    if (newScrollY < previousScrollY)
                        App.scrollUpOrDown = "Up";
                }

            }
            // Stored after the comparison, so the next event is measured from this position.
            previousScrollY = newScrollY;
        }

        #endregion

        #region SwipeToPlayAsyncCmd and PlayAsyncCmd

        /// <summary>
        /// Launch the sound of the chord recognized by the fretboard content
        /// </summary>
        private async Task SwipeToPlayAsyncCmd(string LorR)
        {
            // The 100 ms pause gives cancelPlay time to be set. If it is set, the flag is reset
            // and this one swipe plays nothing.
            await Task.Delay(100);
            if (cancelPlay is true)
            {
                cancelPlay = false;
                return;
            }
            // A left swipe with left-handed setting, or a right swipe with right-handed setting,
            // plays "LtoHigh". Every other case plays "HtoLow". The value goes back to "LtoHigh"
            // afterwards, so other plays use that default.
            LeftToHighOrHighToLow = (LorR == "Left" && App.leftOrRightHanded == "LeftHanded") || (LorR == "Right" && App.leftOrRightHanded == "RightHanded") ? "LtoHigh" : "HtoLow";
            await PlayAsyncCmd("Fast");
            LeftToHighOrHighToLow = "LtoHigh";
        }

        /// <summary>
        /// Launch the sound of the chord recognized by the fretboard content
        /// </summary>
        private async Task PlayAsyncCmd(string fastOrSlow)
        {
            // A null or empty speed counts as "Fast".
            if (string.IsNullOrEmpty(fastOrSlow))
            {
                fastOrSlow = "Fast";
            }
            // In quiz mode nothing plays until EnoughToGuessQuizzToast allows it. With no quiz
            // chord yet, UpdateQuizzChordCmd runs. Otherwise the existing chord is replayed and
            // the quiz view scrolls, except while an answer is being checked.
            if (OnQuizz == true)
            {
                if (!EnoughToGuessQuizzToast())
                    return;
                if (TheQuizzChord is null)
                {
                    await UpdateQuizzChordCmd(fastOrSlow);
                }
                else
                {
                    await PlaySlowOrFastMainVM_Async(TheQuizzChord, fastOrSlow);
                    if (App.onVerifyQuizz is false)
                    {
                        await ScrollQuizz();
                    }
                }
            }
            else
            {
                // Outside the quiz, the chord is read from the notes on the fretboard and stored
                // in CurrentChord before it plays.
                CurrentChord = ReadTheChordOnTheFretBoard(false);
                await PlaySlowOrFastMainVM_Async(CurrentChord, fastOrSlow);
            }
        }

        #endregion

        #region QuizzHelpCmd replace here the code behind

        /// <summary>
        /// "Choose" shows the general quiz help. "Id" picks a message from how many tonics and
        /// chord colors are left to guess. The pairs (0, more than 1) and (more than 1, 0) match no
        /// branch and show nothing.
        /// </summary>
        private async Task QuizzHelpCmd(string i)
        {

            if (string.IsNullOrEmpty(i))
            {
                return;
            }
            if (i == "Choose") // CHOOSE
            {
                await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_Help, "OK");
            }
            else if (i == "Id") // ID
            {
                // The branches where more than one answer is possible need a quiz chord. Without
                // one, a toast asks the user to press play and no help is shown.
                int QuizzTonicToGuessNumber = NumberOfTonicToGuess();
                int QuizzChordColorToGuessNumber = NumberOfChordColorToGuess();
                if ((QuizzTonicToGuessNumber == 1) && (QuizzChordColorToGuessNumber > 1))
                {
                    if (TheQuizzChord is null)
                    {
                        await Transvers.Toast(LangResource.Quizz_Toast_PressPlay, 4, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                        return;
                    }
                    else
                        await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_HelpId_t1, "OK");
                }
                else
                if ((QuizzTonicToGuessNumber == 0) && (QuizzChordColorToGuessNumber == 0))
                {
                    await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_Toast_t0_cc0, "OK");
                }
                else
                if ((QuizzTonicToGuessNumber == 1) && (QuizzChordColorToGuessNumber == 0))
                {
                    await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_Toast_t1_cc0, "OK");
                }
                else
                if ((QuizzTonicToGuessNumber == 0) && (QuizzChordColorToGuessNumber == 1))
                {
                    await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_Toast_t0_cc1, "OK");
                }
                else
                if ((QuizzTonicToGuessNumber == 1) && (QuizzChordColorToGuessNumber == 1))
                {
                    await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_Toast_t1_cc1, "OK");
                }
                else
                if ((QuizzTonicToGuessNumber > 1) && (QuizzChordColorToGuessNumber == 1))
                {
                    if (TheQuizzChord is null)
                    {
                        await Transvers.Toast(LangResource.Quizz_Toast_PressPlay, 4, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                        return;
                    }
                    else
                        await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_HelpId_cc1, "OK");
                }
                else
                if ((QuizzTonicToGuessNumber > 1) && (QuizzChordColorToGuessNumber > 1))
                {
                    if (TheQuizzChord is null)
                    {
                        await Transvers.Toast(LangResource.Quizz_Toast_PressPlay, 4, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                        return;
                    }
                    else
                        await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_HelpId_tMultccMult, "OK");
                }
            }
        }

        #endregion

        #region LongPressTonicButtonAsyncCmd

        /// <summary>
        /// A long press on a tonic selects it as the quiz guess, but only in quiz mode and not
        /// while an answer is being checked.
        /// </summary>
        private async Task LongPressTonicButtonAsyncCmd(string i)
        {
            if (string.IsNullOrEmpty(i))
                return;
            if (App.onVerifyQuizz == true)
                return;
            if (OnQuizz)
                TonicSelectQuizzCmd(i);
        }

        #endregion

        #region QuizzVerify

        private async Task QuizzVerifyAsyncCmd()
        {
            // When one of the four cases with at most one tonic and one color to guess applies,
            // the matching message is shown and nothing is checked. This test runs only when
            // App.currentAppMainPage is not null.
            int QuizzTonicToGuessNumber = NumberOfTonicToGuess();
            int QuizzChordColorToGuessNumber = NumberOfChordColorToGuess();
            if (App.currentAppMainPage is not null)
            {
                if ((QuizzTonicToGuessNumber == 0) && (QuizzChordColorToGuessNumber == 0))
                {
                    await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_Toast_t0_cc0, "OK");
                    return;
                }
                else if ((QuizzTonicToGuessNumber == 1) && (QuizzChordColorToGuessNumber == 0))
                {
                    await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_Toast_t1_cc0, "OK");
                    return;
                }
                else if ((QuizzTonicToGuessNumber == 0) && (QuizzChordColorToGuessNumber == 1))
                {
                    await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_Toast_t0_cc1, "OK");
                    return;
                }
                else if ((QuizzTonicToGuessNumber == 1) && (QuizzChordColorToGuessNumber == 1))
                {
                    await App.currentAppMainPage.DisplayAlert(LangResource.Help, LangResource.Quizz_Toast_t1_cc1, "OK");
                    return;
                }
            }
            // Checking needs a chord that has been played. Without one, a toast asks the user to
            // press play.
            if (TheQuizzChord is null)
            {
                await Transvers.Toast(LangResource.Quizz_Toast_PressPlay, 4, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                return;
            }
            // Sets the verify state used elsewhere, for example in PlayAsyncCmd and
            // LongPressTonicButtonAsyncCmd, and hides the editing and navigation buttons.
            App.onVerifyQuizz = true;
            BtSaveIsVisible = BtRefreshIsVisible = BtTuningPresetsIsVisible = BtSaveTuningIsVisible = BtInvertIsVisible = BtRefreshIsVisible = BtShareIsVisible = BtSaveIsVisible = BtVoirIsVisible = false;
            Bt_NI_IsVisible = true;
            TuningViewIsVisible = false;
            MyAccountFromQuizIsVisible = false;
            BtNAVtoMancheFromQuizIsVisible = false;
            BtNavToGuitarNeckIsVisible = false;

            // The answer is right when the chord colors match through
            // Transvers.ChordColorsAreTheSame and either the tonic guess equals TonicFormatted or
            // only one tonic was possible. A wrong answer shows a toast only when a color was
            // guessed (not " "), so an empty guess gets no message.
            if (Transvers.ChordColorsAreTheSame(TheQuizzChord.ChordColor, QuizzChordColorGuess)
                && (QuizzTonicGuess == TheQuizzChord.TonicFormatted || QuizzTonicToGuessNumber == 1)
                )
                await Transvers.Toast(LangResource.Quizz_GoodAnswer, 3, App.static4XLsizeScaled, App.ColorValidation);
            else if (QuizzChordColorGuess != " ")
                await Transvers.Toast(LangResource.Quizz_BadAnswer, 3, App.static4XLsizeScaled, App.ColorUnValidation);
            // The guessed button indices are kept before RefreshButtonAsyncCmd runs, and the
            // border marking below uses them.
            SetMemoTonicQuizzGuess();
            SetMemoChordColorQuizzGuess();
            await RefreshButtonAsyncCmd();
            Transvers.numberOfQuizPlay++;
            await scrollViewQuizz.ScrollToAsync(GridTonicsViewXtranslateTo, QuizzScrollViewContentHeight, false);
            scrollViewQuizzUserScrollToPlayAgain = true;
            await scrollViewQuizz.TranslateTo(App.staticToCenter, -scrollViewQuizz.Height - HighBannerHeight + QuizzQuitGridHeight, easing: Easing.CubicIn);
            // Opens and centers the correct chord on the neck, so the button backgrounds reflect
            // the answer before the borders are judged.
            await OpenChordAsync(TheQuizzChord);
            await RecenterChord(TheQuizzChord);
            UpdateBlockedIsVisible();
            // One ninth of the screen height left after the banner and status bar, less
            // staticMsize. With 900, 90, 30 and 10 this gives 780 / 9 - 10 ≈ 76.7.
            QuizzQuitGridHeight = (App.screenHeight - App.staticHighBannerHeight - App.staticStatusBarHeight) / 9 - App.staticMsize;

            // A guessed tonic button whose background is still transparent gets a border 4 wide in
            // App.ColorUnValidation. Otherwise, when more than one tonic was possible, it gets a
            // border 6 wide in App.ColorValidation.
            if (QuizzTonicGuess != "")
            {
                if (BtTonicBackgroundColor(memoNumBtTonicQuizzGuess) == Microsoft.Maui.Graphics.Colors.Transparent)
                {
                    RefreshBtTonicBorderWidth(memoNumBtTonicQuizzGuess, 4);
                    RefreshBtTonicBorderColor(memoNumBtTonicQuizzGuess, App.ColorUnValidation);
                }
                else
                if (QuizzTonicToGuessNumber > 1 && QuizzTonicGuess != "")
                {
                    RefreshBtTonicBorderWidth(memoNumBtTonicQuizzGuess, 6);
                    RefreshBtTonicBorderColor(memoNumBtTonicQuizzGuess, App.ColorValidation);
                }
            }
            // Each guessed chord-color button is marked by the same rule, using the chord-color
            // border setters.
            foreach (int n in memoChordColorQuizzGuess)
            {
                if (BtChordColorBackgroundColor(n) == Microsoft.Maui.Graphics.Colors.Transparent)
                {
                    RefreshBtChordColorBorderWidth(n, 4);
                    RefreshBtChordColorBorderColor(n, App.ColorUnValidation);
                }
                else if (QuizzChordColorToGuessNumber > 1 && QuizzChordColorGuess != " ")
                {
                    RefreshBtChordColorBorderWidth(n, 6);
                    RefreshBtChordColorBorderColor(n, App.ColorValidation);
                }
            }
            AllNotSelectedButtonsChordColorTextInWhite();
            AllNotSelectedButtonsTonicTextInWhite();
            // Sets the reset button text to the "play again" label for the next round.
            BtResetOrPlayAgainText = LangResource.Quizz_Again;
        }

        /// <summary>
        /// Clears the right/wrong borders on the 12 tonic buttons, indices 0 to 11, and the 25
        /// chord-color buttons, indices 0 to 24.
        /// </summary>
        private void ClearBorderQuizzValidation()
        {
            for (int i = 0; i < 12; i++)
            {
                RefreshBtTonicBorderWidth(i, 0);
                RefreshBtTonicBorderColor(i, Microsoft.Maui.Graphics.Colors.Transparent);
            }
            for (int i = 0; i < 25; i++)
            {
                RefreshBtChordColorBorderWidth(i, 0);
                RefreshBtChordColorBorderColor(i, Microsoft.Maui.Graphics.Colors.Transparent);
            }

        }

        #endregion

        #region Different GridGamme management: StartCreaMode, StartIdMode, StartGammeMode, ShowGammeFromGammeAsyncCmd, ShowGammeFromGammeModeAsyncCmd

        /// <summary>
        /// Initialiaze visibility of grid gamme for mode Crea
        /// </summary>
        public async Task StartCreaMode()
        {
            // In each Start mode method, the grab color of the active mode turns white and the
            // other two turn aqua. Crea mode shows both the tonic grid and the chord-color grid.
            HideGridGammeNotes();
            memoModeCreaOrIdOrGamme = "Crea";
            if (SelectedNotes.Count != 0)
                await DressOrRemoveUnSelectedCauseCreaOrNot();
            GrabQUIZcolor = Colors.Aqua;
            GrabGAMMEcolor = Colors.Aqua;
            GrabCREAcolor = Colors.White;
            ShowGridTonics();
            ShowGridChordsColor();
            LabelBigNumFretIsVisible = false;
            BtCapoIsVisible = true;
            BtBackToMainPageIsVisible = false;
            GridQuizCreaGammeBtIsVisible = false;
            BaseGroupeMainVisibleOrNotIsVisible = false;
            NeckColor = (Color)App.currentApp.Resources["CreaIdMancheColor"];
            BtNextPreviousIsVisible = false;
            // The close cross and the grab width are set only outside the quiz, so the quiz keeps
            // its own layout.
            if (OnQuizz is false)
            {
                CrossCloseCreaIsVisible = true;
                CrossCloseGammeIsVisible = false;
                GrabWidth = App.static6XLsize;
            }
        }

        /// <summary>
        /// Initialiaze visibility of grid gamme for mode Id
        /// </summary>
        public async Task StartIdMode()
        {
            // In Id mode all three grab colors stay aqua, because no Id grab color is set.
            HideGridGammeNotes();
            memoModeCreaOrIdOrGamme = "Id";
            if (SelectedNotes.Count != 0)
                await DressOrRemoveUnSelectedCauseCreaOrNot();
            GrabQUIZcolor = Colors.Aqua;
            GrabCREAcolor = Colors.Aqua;
            GrabGAMMEcolor = Colors.Aqua;
            if (OnQuizz is false && App.ExpressOrNotExpressSearch != "ExpressSearch")
            {
                // Outside the quiz and express search, the target signature is taken from the
                // selected note values. SortedSet drops duplicates and sorts them, so {7, 0, 4, 0}
                // becomes {0, 4, 7}.
                wantedChordSignature = new SortedSet<int>(SelectedNotes.Values);
                HideGridTonics();
                HideGridChordsColor();
                CrossCloseQuizIsVisible = false;
            }
            CrossCloseCreaIsVisible = false;
            CrossCloseGammeIsVisible = false;
            LabelBigNumFretIsVisible = false;
            BtCapoIsVisible = true;
            BtBackToMainPageIsVisible = false;
            GridQuizCreaGammeBtIsVisible = false;
            BaseGroupeMainVisibleOrNotIsVisible = false;
            NeckColor = (Color)App.currentApp.Resources["CreaIdMancheColor"];
            BtNextPreviousIsVisible = false;
            // GrabWidth is set here regardless of quiz mode, unlike in the Crea and Gamme methods.
            GrabWidth = App.static8XLsize;

        }

        /// <summary>
        /// Initialiaze visibility of grid gamme for mode Gamme
        /// </summary>
        public async Task StartGammeModeAsync()

        {
            // Clears the gamme buttons, the note array, the signature and both labels before
            // entering the mode, so every Gamme session starts empty.
            InterruptDisplayInv();
            BtSaveIsVisible = BtShareIsVisible = BtVoirIsVisible = false;
            LightOffAllGammeNoteBt();
            this.sortedArrayOfGammeNotesOnTheNeck = [];
            this.currentGammeSign.Clear();
            GridGammeNameText = "";
            GridGammeModeText = "";
            App.ExpressCreaOrNotExpressCrea = "NotExpressCrea";
            memoModeCreaOrIdOrGamme = "Gamme";
            GrabQUIZcolor = Colors.Aqua;
            GrabCREAcolor = Colors.Aqua;
            GrabGAMMEcolor = Colors.White;
            GridGammeNameIsVisible = false;
            BtCapoIsVisible = false;
            LabelBigNumFretIsVisible = true;
            BtBackToMainPageIsVisible = false;
            GridQuizCreaGammeBtIsVisible = false;
            BaseGroupeMainVisibleOrNotIsVisible = false;
            NeckColor = (Color)App.currentApp.Resources["GammeMancheColor"];
            BtNextPreviousIsVisible = false;
            if (!OnQuizz)
            {
                CrossCloseGammeIsVisible = true;
                CrossCloseCreaIsVisible = false;
                GrabWidth = App.static6XLsize;
            }
            ShowGridTonics();
            ShowGridGammeNotes();
            await DisplayGammeNotes();
            // The invert button depends on how many notes currentGammeSign holds after
            // DisplayGammeNotes has run.
            BtInvertIsVisible = currentGammeSign.Count > 1;
        }

        /// <summary>
        /// Fingers the neck following the gamme set by the user in gamme page
        /// </summary>
        /// <param name="g">The gamme to show</param>
        public async Task ShowGammeFromGammeAsyncCmd(Gamme g)
        {
            // A null gamme or a blank name does nothing. Otherwise the name is converted to a
            // gamme and its first mode is shown.
            if (g is null)
                return;
            var GNN = g.NameGamme;
            if (string.IsNullOrWhiteSpace(GNN))
                return;
            await ShowGammeFromGammeModeAsyncCmd(TransversGamme.ConvertGammeNameToGamme(GNN).Modes[0]);
        }

        /// <summary>
        /// Clear the notes in the gamme, and change the list of notes accordingly
        /// </summary>
        /// <param name="oldGamme">The chord signature to remove</param>
        /// <param name="newGamme">The chord signature to add</param>
        private async Task AddAndRemoveToGetNewGamme(SortedSet<int> oldGamme, SortedSet<int> newGamme)
        {
            // With no previous notes, every target note is lit and added, button 12 is lit as
            // well, and the new set becomes selectedChordSignature before the notes are drawn.
            if (oldGamme is null || oldGamme.Count == 0)
            {
                currentGammeSign.Clear();
                foreach (var i in newGamme)
                {
                    LightOnGammeNoteBt(i);
                    this.currentGammeSign.Add(i);
                }
                LightOnGammeNoteBt(12);
                this.selectedChordSignature = newGamme;
                await DisplayGammeNotes();
                return;
            }
            // Otherwise two differences are computed. Old {0,2,4,5,7,9,11} and new
            // {0,2,3,5,7,8,10} give remove {4,9,11} and add {3,8,10}, so shared notes are not
            // touched.
            SortedSet<int> signToRemove = new SortedSet<int>();
            SortedSet<int> signToAdd = new SortedSet<int>();
            foreach (var i in oldGamme)
            {
                if (!newGamme.Contains(i))
                {
                    signToRemove.Add(i);
                }
            }
            foreach (var i in newGamme)
            {
                if (!oldGamme.Contains(i))
                {
                    signToAdd.Add(i);
                }
            }
            // After each removal or addition the mode is checked again. Leaving Gamme mode stops
            // the update part way.
            foreach (var i in signToRemove)
            {
                RemoveOneGammeNote(i);
                if (memoModeCreaOrIdOrGamme != "Gamme")
                    return;
            }
            // Gives control back once between the removals and the additions.
            await Task.Yield();
            foreach (var i in signToAdd)
            {
                AddOneGammeNote(i);
                if (memoModeCreaOrIdOrGamme != "Gamme")
                    return;
            }
        }

        /// <summary>
        /// Fingers the neck following the gamme mode
        /// </summary>
        /// <param name="gM">The gamme mode to show</param>
        public async Task ShowGammeFromGammeModeAsyncCmd(GammeMode gM)
        {
            if (gM is null)
                return;
            // The activity indicator runs from the start until the notes are updated, and the list
            // button state is toggled.
            await RunActInd();
            IsButtonGammeListClicked = !IsButtonGammeListClicked;
            CurrentGammeMode = gM;
            ListGammeIsVisible = false;
            GridGammeMatchIsVisible = false;
            // The mode is converted to its gamme for the name label and to a note list for the
            // fretboard.
            var g = TransversGamme.ConvertGammeModeToGamme(gM);
            GridGammeNameText = g.NameGamme;
            GridGammeModeText = gM.NameMode;
            GridGammeNameIsVisible = true;
            var signToShow = TransversGamme.ConvertGammeModeToSignList(gM);
            // Optimize : keep only the notes that are not on the fretboard and to be added
            //            and remove those to be removed
            await AddAndRemoveToGetNewGamme(this.currentGammeSign, signToShow);
            BtInvertIsVisible = true;
            await StopActInd();
        }

        #endregion
    }
}
