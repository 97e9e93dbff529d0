/*
 * Sets up and drives part of the main fretboard screen's view model. Initialize gives the shared
 * fields their starting values. The quiz helpers map a button index to numbered opacity, color and
 * border properties. The picture methods build a list of chord picture addresses and run a timed
 * fade on the overlay image. Taps, double taps and swipes on the fretboard lead to PlayAsyncCmd,
 * which either replays the stored quiz chord or reads a new chord from the board;
 * QuizzVerifyAsyncCmd judges a guess and marks the guessed buttons, and the Start…Mode methods
 * switch between the Crea, Id and Gamme modes.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui.Core;
using DorveMex.Effects;
using DorveMex.Effects.UWP;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using static DorveMex.Transvers;
using CommunityToolkit.Maui.Views; // For MediaElement
using static DorveMex.MVVMModel.Chord; // For NoteAndOct
using System.Threading.Tasks; // For async
using DorveMex.UserControls.NewApp; //For MuteCross 
using CommunityToolkit.Maui.Markup;
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Maui.Alerts;
using Plugin.Maui.Audio;
using DorveMex.MVVMModel.Search;
using Plugin.Maui.AppRating;
using System.Timers;


namespace DorveMex.MVVMViewModel
{
	public partial class MainVM : BaseVM
	{
		/// <summary>
		/// Must run before the picture, scroll or timer methods below, since they dereference
		/// chordPicList, picDisplayTimer and the other fields created here.
		/// </summary>
		private void Initialize()
		{
			//Scrollview AlertSlide
			toCenter = 0;
			//isVisible booleans
			infosFingeringIsVisible = false;

			//strings
			capoAndFretGuitStr = "";
			chordPicSource = "";
			numNotesAndTuning = "";


			//Booleans

			displayBackGrndColor = Colors.Transparent;

			//tuning
			tuningIsVisible = true;

			//AlertSlide under gridMain
			scrollViewTranslationY = 0;

			//GridLeftBas

			btTuningPresetsIsVisible = true;
			saveTuningIsVisible = false;
			btShareIsVisible = false;
			btInvertIsVisible = false;
			btRefreshIsVisible = false;
			cancelTuningCrossIsVisible = false;
			btsaveIsVisible = false;


			//GridLeftHaut

			playIsVisible = false;

			//GridNotes
			selectedNotes = new SortedList<int, int>();

			//GridCapo
			capoToSlideUnderIsVisible = false;


			//GridTonicsView
			gridTonicsViewIsVisible = true;
			// Ten entries: the first starts at -1 and the rest at 0.
			translationCapo = new double[] { -1, 0, 0, 0, 0, 0, 0, 0, 0, 0 };

			//scrollview alerte
			alertesSlidesTranslationY = 0;

			//BlockedHdeManche
			blockedHdeMancheTranslationY = 0;

			// Mode strings in this class are compared as exact text ("Crea", "Id", "Gamme"), so
			// the spelling here must match those checks.
			nextModeCreaOrIdOrGamme = "Crea";
			//AlertSlide Sur Btools
			swipeInfoIsVisible = false;

			//GridTonicsView
			tonicsViewTranslationX = -App.staticColumnLatGWidth;

			//AquaLine
			aquaLineHeight = 0;

			//AlertSlideUnderCapo
			alertSlideUnderCapoIsVisible = false;

			//alertSlideUnderHead
			alertSlideUnderHeadIsVisible = false;

			//FretScrollView
			numFretScroll = "0";

			//FretScrollView
			//GridMute
			numFretScrollIsVisible = false;

			//GridChordsColor
			displayInvChordTextOpacity = 1;
			displayChordTextOpacity = 1;
			displayChordTextBckGrdOpacity = 1;

			// gridChordExpress
			grayChordExpress_IsVisible = false; 
			navToChordExpress_IsVisible = true; 

			//Tuning and coeffAjustement
			tuning = new Tuning(NoteAndOct.E2, NoteAndOct.A2, NoteAndOct.D3, NoteAndOct.G3, NoteAndOct.B3, NoteAndOct.E4);
			// Standard E A D G B E tuning with no capo and a neutral coefficient of 1.
			coeffAjustement = 1;

			capo = 0;



			// -1 is the "nothing selected" value for this index and for selectedBasicChordIndex
			// below.
			selectedBasicChord_TonicIndex = -1;


			selectedBasicChord_ColorIndex = 0;


			selectedBasicListOfChords = new List<Chord>();


			selectedBasicChordIndex = -1;


			allQuizzChordColorBtNum = [24, 0, 2, 1, 8, 10, 6, 9, 11, 12];


			selectedChordColorOnScreen = "";


			wantedChordColorOnButtons = "";


			byPassRefreshButton = false;


			byPassFretUnderHead = false;


			byPassGetDisplayInv = false;



			dontScrollChordColors = false;


			// Starts as an empty array rather than null, so code that reads its length works
			// before a fret range is set.
			FretRangeArray = Array.Empty<int>();


			FirstAccessOfMainPageAccess = 0;



			GridTonicsView = new Grid();


			GridChordsColorView = new ChordsColorView();


			FlexLayoutGridGammeView = new FlexLayout();



			scrollPartition = new List<double>();


			previousScrollY = 0;


			// Pixel distance GetScrollDirection needs before it changes App.scrollUpOrDown.
			sensitivityThreshold = 20;



			chordPicList = new List<string>();


			cancelPicOverOpacityAnimation = false;


			memoVisibleNoteNums = new List<int>();


			AlertPicsNoInternetDone = false;



			// Ticks every 2000 ms once DisplayPicBoolAsyncCmd starts it; each tick is handled by
			// OnpicDisplayTimerElapsed.
			picDisplayTimer = new System.Timers.Timer(2000); // Initial interval of 2 seconds

			// Centers a tonic button in the right column, then shifts it by XSsize; for example
			// 100 / 2 - 40 / 2 - 8 = 22. QuizzVerifyAsyncCmd uses this as the X scroll target.
			GridTonicsViewXtranslateTo = ColumnLatDWidth / 2 - TonicButtonWidth / 2 - XSsize;




		}

		#region Quizz Mode

		/// <summary>
		/// Routes an index 0–11 to the matching numbered opacity property; any other index falls to
		/// default and changes nothing.
		/// </summary>
		private void RefreshBtTonicQuizzOpacity(int num, double d)
		{

			switch (num)
			{
				case 0:
					BtTonicQuizzOpacity00 = d;
					break;
				case 1:
					BtTonicQuizzOpacity01 = d;
					break;
				case 2:
					BtTonicQuizzOpacity02 = d;
					break;
				case 3:
					BtTonicQuizzOpacity03 = d;
					break;
				case 4:
					BtTonicQuizzOpacity04 = d;
					break;
				case 5:
					BtTonicQuizzOpacity05 = d;
					break;
				case 6:
					BtTonicQuizzOpacity06 = d;
					break;
				case 7:
					BtTonicQuizzOpacity07 = d;
					break;
				case 8:
					BtTonicQuizzOpacity08 = d;
					break;
				case 9:
					BtTonicQuizzOpacity09 = d;
					break;
				case 10:
					BtTonicQuizzOpacity10 = d;
					break;
				case 11:
					BtTonicQuizzOpacity11 = d;
					break;
				default:
					break;
			}

		}

		/// <summary>
		/// Runs i from 1 to 12 and passes i - 1, so tonic indices 0–11 get a transparent background
		/// and aqua text.
		/// </summary>
		private void GetAllTonicButtonsOff()
		{
			for (int i = 1; i <= 12; i++)
			{
				RefreshBtTonicBackgroundColor(i - 1, Colors.Transparent);
				RefreshBtTonicTextColor(i - 1, Colors.Aqua);
			}

		}


		/// <summary>
		/// Reads the opacity for chord color button 0–24; an out-of-range index returns 0, which
		/// counts as "not fully opaque" for the caller.
		/// </summary>
		private double BtChordColorQuizzOpacity(int num)
		{
			switch (num)
			{
				case 0: return BtChordColorQuizzOpacity00;
				case 1: return BtChordColorQuizzOpacity01;
				case 2: return BtChordColorQuizzOpacity02;
				case 3: return BtChordColorQuizzOpacity03;
				case 4: return BtChordColorQuizzOpacity04;
				case 5: return BtChordColorQuizzOpacity05;
				case 6: return BtChordColorQuizzOpacity06;
				case 7: return BtChordColorQuizzOpacity07;
				case 8: return BtChordColorQuizzOpacity08;
				case 9: return BtChordColorQuizzOpacity09;
				case 10: return BtChordColorQuizzOpacity10;
				case 11: return BtChordColorQuizzOpacity11;
				case 12: return BtChordColorQuizzOpacity12;
				case 13: return BtChordColorQuizzOpacity13;
				case 14: return BtChordColorQuizzOpacity14;
				case 15: return BtChordColorQuizzOpacity15;
				case 16: return BtChordColorQuizzOpacity16;
				case 17: return BtChordColorQuizzOpacity17;
				case 18: return BtChordColorQuizzOpacity18;
				case 19: return BtChordColorQuizzOpacity19;
				case 20: return BtChordColorQuizzOpacity20;
				case 21: return BtChordColorQuizzOpacity21;
				case 22: return BtChordColorQuizzOpacity22;
				case 23: return BtChordColorQuizzOpacity23;
				case 24: return BtChordColorQuizzOpacity24;
				default: return 0;
			}
		}

		/// <summary>
		/// Toggles one chord color button in the quiz: a button at opacity 1 is dimmed to 0.4 and
		/// shown, and the stored quiz chord is dropped so the next play picks a new one; any other
		/// button is reset to opacity 1, turned off and hidden.
		/// </summary>
		private void ChordColorSelectQuizzCmd(string num)
		{
			if (num == null) return;

			QuizzTonicGuess = "";
			// A single space, not an empty string, marks "no chord color guessed";
			// QuizzVerifyAsyncCmd tests for exactly " ".
			QuizzChordColorGuess = " ";

			GetAllTonicButtonsOff(); //on eteind tous les boutons tonics qui auraient put etre allumés de force


			LightOffAllChordColorBt();


			// int.Parse throws on text that is not a number, so the command parameter must be a
			// plain index such as "7".
			int numInt = int.Parse(num);
			int numInt2 = numInt;
			if (BtChordColorQuizzOpacity(numInt2) == 1)
			{
				RefreshBtChordColorIsVisible(numInt2, true);
				RefreshBtChordColorQuizzOpacity(numInt2, 0.4);
				TheQuizzChord = null;
			}
			else
			{

				LightOffOneChordColorBt(numInt2);
				RefreshBtChordColorIsVisible(numInt2, false);
				RefreshBtChordColorQuizzOpacity(numInt2, 1);
			}


			// Setting false first makes the following true a real change, so the bound view is
			// notified and redraws the buttons.
			GridChordsColorViewIsVisible = false;
			GridChordsColorViewIsVisible = true; /*pour refresh de force de la view des boutons*/
		}



		#endregion
		/// <summary>
		/// Tonic counterpart of BtChordColorQuizzOpacity, covering indices 0–11 and returning 0
		/// otherwise.
		/// </summary>
		private double BtTonicQuizzOpacity(int num)
		{
			switch (num)
			{
				case 0: return BtTonicQuizzOpacity00;
				case 1: return BtTonicQuizzOpacity01;
				case 2: return BtTonicQuizzOpacity02;
				case 3: return BtTonicQuizzOpacity03;
				case 4: return BtTonicQuizzOpacity04;
				case 5: return BtTonicQuizzOpacity05;
				case 6: return BtTonicQuizzOpacity06;
				case 7: return BtTonicQuizzOpacity07;
				case 8: return BtTonicQuizzOpacity08;
				case 9: return BtTonicQuizzOpacity09;
				case 10: return BtTonicQuizzOpacity10;
				case 11: return BtTonicQuizzOpacity11;
				default: return 0;
			}
		}

		/// <summary>
		/// Covers 25 buttons, indices 0–24, which is the same range as the chord color buttons.
		/// </summary>
		private void LightOffAllGammeNoteBt()
		{
			for (int i = 0; i < 25; i++)
			{
				RefreshBtGammeNoteBackgroundColor(i, Colors.Transparent);
				RefreshBtGammeNoteTextColor(i, Colors.White);
			}
		}
		/// <summary>
		/// Resets every chord color button to transparent with aqua text;
		/// ClearBorderQuizzValidation handles their borders.
		/// </summary>
		private void LightOffAllChordColorBt()
		{
			for (int i = 0; i < 25; i++)
			{
				RefreshBtChordColorBackgroundColor(i, Colors.Transparent);
				RefreshBtChordColorTextColor(i, Colors.Aqua);
			}
		}

		private void LightOffOneChordColorBt(int num)
		{
			RefreshBtChordColorBackgroundColor(num, Colors.Transparent);
			RefreshBtChordColorTextColor(num, Colors.Aqua);
		}

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a pool thread, so the animation is sent to the
		/// main thread, where UI elements may be changed.
		/// </summary>
		private void OnpicDisplayTimerElapsed(object source, ElapsedEventArgs e)
		{
			if (chordPicList.Count == 0) return;


			// After StopDisplayPicBoolAsyncCmd clears DisplayPicBool, ticks do nothing even while
			// the timer keeps running.
			if (DisplayPicBool == true)
			{
				cancelPicOverOpacityAnimation = false;
				MainThread.BeginInvokeOnMainThread(async () => { await AnimatePicOverOpacity(); });

			}

		}

		/// <summary>
		/// Runs three fade cycles on PicOver, holding the dimmed state for 1000, 700 and then 400
		/// ms. With the 500 ms fade out, the 400 ms fade in and the 1500 ms hold, the cycles take
		/// 3400, 3100 and 2800 ms, and a final 300 ms fade leaves the image at 0.85.
		/// </summary>
		private async Task AnimatePicOverOpacity()
		{
			if (cancelPicOverOpacityAnimation == false)
			{

				PicOver.Opacity = 1;
				PicUnder.Opacity = 1;

				for (int i = 0; i < 3; i++)
				{
					PicUnder.Opacity = 1;
					await PicOver.FadeTo(0.7, 500); // Fade out the over picture
					await Task.Delay(1000 - (300 * i)); // Maintain over opacity to 0.7 for 1 seconde               
					await PicOver.FadeTo(1, 400); // Fade in the over picture
					await Task.Delay(1500); // Maintain over opacity to 1 for 1.5 sec      

				}

				await PicOver.FadeTo(0.85, 300);

			}







		}

		/// <summary>
		/// Needs an internet connection, since the pictures come from a remote address; without one
		/// it shows a toast and changes nothing.
		/// </summary>
		public async Task DisplayPicBoolAsyncCmd()
		{


			if (Transvers.IsInternetAvailable() == false)
			{

				await Transvers.Toast(Resources.Lang.LangResource.NoInternetForPics, 5, 10, App.static3XLsize, App.color_F);
				return;
			}
			App.displayPicsOrDontDisplayPics = "DisplayPics";

			Transvers.SaveUserPrefDisplayPiscInDevice();

			// Stop then Start restarts the 2000 ms countdown from this moment.
			picDisplayTimer.Stop();
			picDisplayTimer.Start();



			cancelPicOverOpacityAnimation = false;
			DisplayPicBool = true;
			ChordPicSource = "";
			// Aborts any running fade, then waits 100 ms so the abort settles before the opacities
			// are forced back to 1.
			PicOver.AbortAnimation("FadeTo"); // Stop the animation
			await Task.Delay(100);

			PicUnder.Opacity = 1;
			PicOver.Opacity = 1;
			await PopulatechordPicListAsync();


			// Without pictures or without a selected chord (number 0) only the cleared picture
			// remains.
			if (chordPicList.Count == 0) return;
			if (SelectedBasicChordNum == 0) return;
			RemoveMuteCrossPositions();
			// SelectedBasicChordNum counts from 1 and the list from 0, so chord 3 shows
			// chordPicList[2].
			ChordPicSource = chordPicList[SelectedBasicChordNum - 1];





			if (CurrentChord != null)
			{
				// Ids are '*'-separated, and the fifth field goes to DisplayMuteCross; for
				// "a*b*c*d*x" that is "x". Ids with fewer than five fields get no crosses.
				if (CurrentChord.Id.Split('*').Length >= 5)
				{
					DisplayMuteCross(CurrentChord.Id.Split('*')[4]); //ajout des cross de barré cass pour chaques accords de la liste de l'humain

				}
			}



		}
		/// <summary>
		/// Saves the opposite preference and hides the picture; the timer keeps running but its
		/// handler now skips work because DisplayPicBool is false.
		/// </summary>
		public async Task StopDisplayPicBoolAsyncCmd()
		{
			App.displayPicsOrDontDisplayPics = "DontDisplayPics";
			Transvers.SaveUserPrefDisplayPiscInDevice();
			DisplayPicBool = false;

			PicOver.AbortAnimation("FadeTo"); // Stop the animation if it's running
			await Task.Delay(100);

			PicUnder.Opacity = 1;
			PicOver.Opacity = 1;

			RemoveMuteCrossPositions();
			ChordPicSource = "";
		}


		/// <summary>
		/// Rebuilds chordPicList with one address for each chord in the basic list. Each address is
		/// made of a fixed prefix, the tonic with '#' replaced by 'd', the chord color without
		/// spaces in lower case, a two-digit position, the picture size setting, a color-specific
		/// suffix and a trailing '/'.
		/// </summary>
		private async Task PopulatechordPicListAsync()
		{
			// With no chord id the previous list is kept unchanged.
			if (selectedBasicChord.Id == "") return;

			// Release the streams of the previous pictures
			for (int k = 0; k < chordPicList.Count; k++)
			{
				// The strings are converted to ImageSource; only a StreamImageSource exposes a
				// stream, so any other kind yields null and is skipped.
				var streamFunc = ((ImageSource)chordPicList[k] as StreamImageSource)?.Stream;
				if (streamFunc != null)
				{
					using (System.IO.Stream stream = await streamFunc(System.Threading.CancellationToken.None))
					{
						stream.Dispose();
					}
				}
			}

			chordPicList.Clear();



			/* Gestion des memes images sur le serveur, individus differents doigts qui participent*/
			string startLine = "https://chord-pictures.example/pic_";
			string endLine = "";
			string chordColor = selectedBasicChord.ChordColor;
			string tonic = selectedBasicChord.Tonic.Replace("#", "d");


			if (chordColor == "m 7")
			{
				endLine = "5003"; //2 hands for m 7
			}
			else if (chordColor == "7" && tonic == "E")
			{
				endLine = "5003"; //2 hands for 7 in E
			}
			else if (chordColor == "m 6")
			{
				endLine = "5005"; //2 hands for m 6
			}
			else if (chordColor == "m Maj7")
			{
				endLine = "5006"; //2 hands for m Maj7
			}
			else if (chordColor == "m Add9")
			{
				endLine = "5007"; //2 hands for m Add9
			}
			else if (chordColor == "Sus4 7")
			{
				endLine = "5011"; //2 hands for Sus4 7
			}

			// For tonic "C#" and color "m 7" this gives "Cdm7".
			string coreLine = selectedBasicChord.Tonic.Replace("#", "d") + chordColor.Replace(" ", "").ToLower();

			for (int i = 1; i <= BasicListOfChordsCount; i++)
			{
				string place1 = "";

				// Pads positions 1–9 with a leading 0, so position 3 yields "Cdm703" and position
				// 12 yields "Cdm712".
				if (i <= 9)
				{
					place1 = startLine + coreLine + "0";

				}
				else
				{
					place1 = startLine + coreLine;

				}
				string chaine = place1 + (i).ToString() + App.staticHighOrLightpicSize + endLine + "/";
				chordPicList.Add(chaine);
			}

		}

		#region UTILITIES
		/// <summary>
		/// Places the 96 note cells (indices 0–95) and attaches tap handlers whose parameter is the
		/// cell index, so the commands know which cell was touched.
		/// </summary>
		public void InitializeGuitarNoteGestureRecognizers()
		{
			for (int i = 0; i <= 95; i++)
			{
				int fret = Transvers.ConvertNumToFret(i);
				int cord = Transvers.ConvertNumToGuitString(i);

				// Cells at fret 0 go to the head grid; the others go to the neck grid one row
				// higher (fret 5 lands in row 4), since that grid has no fret 0 row.
				if (fret == 0)
				{
					GridHautDeManche.Add(App.gridNote[i], cord, fret);
				}
				else
				{
					GridManche.Add(App.gridNote[i], cord, fret - 1);
				}

				TapGestureRecognizer gestureSimpleTap = new TapGestureRecognizer { NumberOfTapsRequired = 1, Command = GridNoteTappedCommand, CommandParameter = i };
				App.gridNote[i].GestureRecognizers.Add(gestureSimpleTap);

				// Single and double tap recognizers sit on the same cell, one for each command.
				TapGestureRecognizer gestureDblTap = new TapGestureRecognizer { NumberOfTapsRequired = 2, Command = GridNoteDoubleTappedCommand, CommandParameter = i };
				App.gridNote[i].GestureRecognizers.Add(gestureDblTap);
			}
		}


		/// <summary>
		/// Double taps are ignored in Gamme mode unless express search is active, just as single
		/// taps are below.
		/// </summary>
		private void OnGridNoteDoubleTapped(int n)
		{
			if (memoModeCreaOrIdOrGamme == "Gamme" && App.ExpressOrNotExpressSearch == "NotExpressSearch") return;
			GuitarNoteDoubleTapCmd(n);
		}
		private async Task OnGridNoteTapped(int n)
		{

			if (memoModeCreaOrIdOrGamme == "Gamme" && App.ExpressOrNotExpressSearch == "NotExpressSearch") return;

			await GuitarNoteAsyncCmd(n);
		}




		/// <summary>
		/// Compares each scroll event with the previous one. From 100 to 130 the change is 30,
		/// which is above 20, so the direction becomes "Down". From 130 to 140 the change is only
		/// 10, so the direction stays, but the stored position still moves to 140.
		/// </summary>
		public void GetScrollDirection(ScrolledEventArgs e)
		{
			var currentScrollY = e.ScrollY;

			// Check if the scroll change exceeds the threshold
			if (Math.Abs(currentScrollY - previousScrollY) > sensitivityThreshold)
			{

				if (currentScrollY > previousScrollY)
				{
					App.scrollUpOrDown = "Down";
				}
				else if (currentScrollY < previousScrollY)
				{
					App.scrollUpOrDown = "Up";
				}
			}

			// Update previous scroll value
			previousScrollY = currentScrollY;
		}


		/// <summary>
		/// The 100 ms delay gives a mode-change swipe time to set cancelPlay. The flag is reset
		/// when it is read, so it cancels only one play.
		/// </summary>
		private async Task SwipeRigthToPlayAsyncCmd()
		{
			await Task.Delay(100);
			if (cancelPlay == true)
			{
				cancelPlay = false; //récuperation donné apres SwipeChangeMode
				return;
			}


			// A right swipe strums low to high for right-handed players and high to low for
			// left-handed ones; SwipeLeftToPlayAsyncCmd mirrors this.
			if (App.leftOrRightHanded == "RightHanded")
			{
				LtoHighOrHtoLow = "LtoHigh";
			}
			else
			{
				LtoHighOrHtoLow = "HtoLow";
			}


			await PlayAsyncCmd("Fast");
			// Restores the default direction so later plays that do not set it strum low to high.
			LtoHighOrHtoLow = "LtoHigh";
		}


		private async Task SwipeLeftToPlayAsyncCmd()
		{
			await Task.Delay(100);
			if (cancelPlay == true)
			{
				cancelPlay = false; //récuperation donné apres SwipeChangeMode
				return;
			}


			if (App.leftOrRightHanded == "LeftHanded")
			{
				LtoHighOrHtoLow = "LtoHigh";
			}
			else
			{
				LtoHighOrHtoLow = "HtoLow";
			}


			await PlayAsyncCmd("Fast");
			LtoHighOrHtoLow = "LtoHigh";
		}

		/// <summary>
		/// Plays the fast or slow version of a chord. In the quiz it plays or replays the hidden
		/// chord; otherwise it reads the chord currently on the fretboard.
		/// </summary>
		private async Task PlayAsyncCmd(string fastOrSlow)
		{

			// A null or empty speed falls back to "Fast".
			if (string.IsNullOrEmpty(fastOrSlow)) fastOrSlow = "Fast";

			if (OnQuizz)
			{
				if (!EnoughToGuessQuizzToast()) return;



				// The first play after a reset creates the quiz chord; later plays replay the same
				// chord until TheQuizzChord is cleared.
				if (TheQuizzChord == null)
				{
					await UpdateQuizzChordCmd(fastOrSlow); // play normaly the 1st time and return the quizzChord
				}
				else
				{
					await PlaySlowOrFastMainVM_Async(TheQuizzChord, fastOrSlow); // replay the same quizzChord
					if (App.onVerifyQuizz == false) await ScrollQuizz();
				}

			}
			else
			{
				// Reads the board again on every play, so CurrentChord always follows the notes
				// that are placed now.
				CurrentChord = ReadTheChordOnTheFretBoard(false);
				await PlaySlowOrFastMainVM_Async(CurrentChord, fastOrSlow);

			}




		}
		/// <summary>
		/// "Choose" shows the general quiz help. "Id" picks a message from how many tonics and
		/// chord colors are in play, and asks the user to press play first where the answer needs a
		/// quiz chord.
		/// </summary>
		private async Task QuizzHelpCmd(string i)
		{
			if (string.IsNullOrEmpty(i)) return;
			if (i == "Choose")
			{
				await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_Help, "OK");
				return;
			}
			if (i == "Id")
			{
				int numberOfTonic = NumberOfTonicToGuess();
				int numberOfChordColor = NumberOfChordColorToGuess();
				// Combinations not listed here, such as no tonic with several chord colors, show
				// nothing.
				if (numberOfTonic == 1 && numberOfChordColor > 1)
				{
					if (TheQuizzChord == null)
					{
						await Transvers.Toast(Resources.Lang.LangResource.Quizz_Toast_PressPlay, 4, 10, App.static3XLsize, App.color_F);
						return;
					}
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_HelpId_t1, "OK");
					return;
				}
				else if (numberOfTonic == 0 && numberOfChordColor == 0)
				{
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_Toast_t0_cc0, "OK");
					return;
				}
				else if (numberOfTonic == 1 && numberOfChordColor == 0)
				{
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_Toast_t1_cc0, "OK");
					return;
				}
				else if (numberOfTonic == 0 && numberOfChordColor == 1)
				{
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_Toast_t0_cc1, "OK");
					return;
				}
				else if (numberOfTonic == 1 && numberOfChordColor == 1)
				{
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_Toast_t1_cc1, "OK");
					return;
				}
				else if (numberOfTonic > 1 && numberOfChordColor == 1)
				{
					if (TheQuizzChord == null)
					{
						await Transvers.Toast(Resources.Lang.LangResource.Quizz_Toast_PressPlay, 4, 10, App.static3XLsize, App.color_F);
						return;
					}
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_HelpId_cc1, "OK");
					return;

				}
				else if (numberOfTonic > 1 && numberOfChordColor > 1)
				{
					if (TheQuizzChord == null)
					{
						await Transvers.Toast(Resources.Lang.LangResource.Quizz_Toast_PressPlay, 4, 10, App.static3XLsize, App.color_F);
						return;
					}

					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_HelpId_tMultccMult, "OK");
					return;
				}
			}

		}

		/// <summary>
		/// Long presses are ignored while a result is shown, and outside the quiz they do nothing.
		/// </summary>
		private async Task LongPressTonicButtonAsyncCmd(string i)
		{
			if (string.IsNullOrEmpty(i)) return;
			if (App.onVerifyQuizz) return;
			if (OnQuizz) TonicSelectQuizzCmd(i);
		}
		/// <summary>
		/// Judges the quiz answer. It hides the edit buttons, rejects set-ups with too few tonics
		/// or colors and answers given before any chord was played, then shows a good or bad toast,
		/// opens and centers the real chord, and marks each guessed button with a colored border.
		/// </summary>
		private async Task QuizzVerifyAsyncCmd()
		{
			App.onVerifyQuizz = true;

			// je rend tout invisible
			BtSaveIsVisible = false;
			BtRefreshIsVisible = false;
			BtTuningPresetsIsVisible = false;
			BtSaveTuningIsVisible = false;
			BtVoirIsVisible = BtSaveIsVisible = BtShareIsVisible = BtInvertIsVisible = BtRefreshIsVisible = false;

			// When only one tonic is in play the tonic is never guessed, which is why the check
			// below accepts numberOfTonic == 1 without a tonic match.
			int numberOfTonic = NumberOfTonicToGuess();
			int numberOfChordColor = NumberOfChordColorToGuess();

			if (App.currentAppMainPage != null)
			{
				if (numberOfTonic == 0 && numberOfChordColor == 0)
				{
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_Toast_t0_cc0, "OK");
					return;
				}
				else if (numberOfTonic == 1 && numberOfChordColor == 0)
				{
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_Toast_t1_cc0, "OK");
					return;
				}
				else if (numberOfTonic == 0 && numberOfChordColor == 1)
				{
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_Toast_t0_cc1, "OK");
					return;
				}
				else if (numberOfTonic == 1 && numberOfChordColor == 1)
				{
					await App.currentAppMainPage.DisplayAlert(Resources.Lang.LangResource.Help, Resources.Lang.LangResource.Quizz_Toast_t1_cc1, "OK");
					return;
				}
			}

			if (TheQuizzChord == null)
			{
				await Transvers.Toast(Resources.Lang.LangResource.Quizz_Toast_PressPlay, 4, 10, App.static3XLsize, App.color_F);
				return;
			}






			// A correct answer needs the same chord color and either the right tonic or a single
			// tonic in play. A wrong answer gets the bad toast only if a color was guessed,
			// meaning QuizzChordColorGuess is not " "; with no guess there is no toast.
			if (Transvers.ChordColorsAreTheSame(TheQuizzChord.ChordColor, QuizzChordColorGuess)
				&& (QuizzTonicGuess == TheQuizzChord.TonicFormatted || numberOfTonic == 1))
			{
				await Transvers.Toast(Resources.Lang.LangResource.Quizz_GoodAnswer,
									3, 20, App.static4XLsizeScaled,
									App.ColorValidation);
			}
			else if (QuizzChordColorGuess != " ")
			{
				await Transvers.Toast(Resources.Lang.LangResource.Quizz_BadAnswer, 3, 20, App.static4XLsizeScaled, App.ColorUnValidation);
			}




			//Quizz
			SetMemoTonicQuizzGuess();
			// The guesses are stored before RefreshButtonAsyncCmd, so the border marking below can
			// still find the guessed buttons.
			SetMemoChordColorQuizzGuess();

			await RefreshButtonAsyncCmd();
			// Counts finished quiz rounds.
			Transvers.numberOfQuizPlay++;

			// Scrolls to the bottom of the quiz content, then slides the scroll view up out of
			// sight so the fretboard with the answer is visible.
			await scrollViewQuizz.ScrollToAsync(GridTonicsViewXtranslateTo, QuizzScrollViewContentHeight, false);//fait descendre le bas pour scroller en bas sur screenWidth
			scrollViewQuizzUserScrollToPlayAgain = true;
			await scrollViewQuizz.TranslateTo(App.staticToCenter, -scrollViewQuizz.Height - HighBannerHeight + QuizzQuitGridHeight, 250, Easing.CubicIn); //rends invisible le scrollview en montant en fin de translation
			await OpenChordAsync(TheQuizzChord);
			await RecenterChord(TheQuizzChord); //recentre pour que la note de l'accord du gauche soit visible
			await UpdateBlockedIsVisible();








			// Splits the usable height into nine and subtracts Msize; for a 900 high screen with
			// 60 of banner and 30 of status bar this is 810 / 9 - Msize = 90 - Msize.
			QuizzQuitGridHeight = (App.screenHeight - App.staticHighBannerHeight - App.staticStatusBarHeight) / 9 - App.staticMsize;


			//Borders
			if (QuizzTonicGuess != "")
			{
				// A guessed tonic whose button is still transparent after the answer chord opens
				// is marked wrong with a 4 wide red-style border; a lit one is marked right with a
				// 6 wide border only when several tonics were possible.
				if (BtTonicBackgroundColor(memoNumBtTonicQuizzGuess) == Colors.Transparent)
				{
					//FAUX
					RefreshBtTonicBorderWidth(memoNumBtTonicQuizzGuess, 4);
					RefreshBtTonicBorderColor(memoNumBtTonicQuizzGuess, App.ColorUnValidation);
				}
				else if (numberOfTonic > 1 && QuizzTonicGuess != "")
				{
					//VERT
					RefreshBtTonicBorderWidth(memoNumBtTonicQuizzGuess, 6);
					RefreshBtTonicBorderColor(memoNumBtTonicQuizzGuess, App.ColorValidation);
				}


			}

			// Applies the same wrong/right border rule to each stored chord color guess.
			foreach (int i in memoChordColorQuizzGuess)
			{
				if (BtChordColorBackgroundColor(i) == Colors.Transparent)
				{
					//FAUX
					RefreshBtChordColorBorderWidth(i, 4);
					RefreshBtChordColorBorderColor(i, App.ColorUnValidation);
				}
				else if (numberOfChordColor > 1 && QuizzChordColorGuess != " ")
				{
					//VERT
					RefreshBtChordColorBorderWidth(i, 6);
					RefreshBtChordColorBorderColor(i, App.ColorValidation);
				}
			}
			// Whitens the text of unselected buttons so the marked guesses and the answer stand
			// out.
			AllNotSelectedButtonsChordColorTextInWhite();
			AllNotSelectedButtonsTonicTextInWhite();
			BtResetOrPlayAgainText = Resources.Lang.LangResource.Quizz_Again;
		}

		/// <summary>
		/// Clears all borders set by QuizzVerifyAsyncCmd: 12 tonic buttons and 25 chord color
		/// buttons.
		/// </summary>
		private void ClearBorderQuizzValidation()
		{

			for (int i = 0; i < 12; i++)
			{
				RefreshBtTonicBorderWidth(i, 0);
				RefreshBtTonicBorderColor(i, Colors.Transparent);
			}

			for (int i = 0; i < 25; i++)
			{
				RefreshBtChordColorBorderWidth(i, 0);
				RefreshBtChordColorBorderColor(i, Colors.Transparent);
			}
		}

		/* User Modes */
		public async Task StartCreaMode()
		{
			// Crea mode shows the tonic and chord color grids and highlights its own grab in white
			// while the others stay aqua.
			HideGridGammeNotes();
			memoModeCreaOrIdOrGamme = "Crea";
			if (SelectedNotes.Count != 0)
			{
				await DressOrRemoveUnSelectedCauseCreaOrNot();
			}
			//LightOn the right border button
			GrabQUIZcolor = Colors.Aqua;
			GrabGAMMEcolor = Colors.Aqua;
			GrabCREAcolor = Colors.White;

			ShowGridTonics();
			ShowGridChordsColor();

			LabelBigNumFretIsVisible = false;
			BtCapoIsVisible = true;
			BtBackToMainPageIsVisible = false;  // for the BlockedHandGuitView
			BtNextPreviousIsVisible = false;  // for the pentatonicModes

			// In the quiz the close crosses and grab width are left as they are.
			if (OnQuizz == false)
			{
				// Do not reset on QUIZZ mode
				CrossCloseCreaIsVisible = true;
				CrossCloseGammeIsVisible = false;
				GrabWidth = App.static6XLsize;
			}
		}



		/// <summary>
		/// Id mode leaves all three grabs aqua and hides the tonic and chord color grids only
		/// outside the quiz and express search.
		/// </summary>
		public async Task StartIdMode()
		{
			HideGridGammeNotes();
			memoModeCreaOrIdOrGamme = "Id";

			if (SelectedNotes.Count != 0)
			{
				await DressOrRemoveUnSelectedCauseCreaOrNot();
			}
			//LightOn the right border button
			GrabQUIZcolor = Colors.Aqua;
			GrabCREAcolor = Colors.Aqua;
			GrabGAMMEcolor = Colors.Aqua;

			// Copies the selected notes into the wanted notes before the grids are hidden, so both
			// note sets agree.
			if (OnQuizz == false && App.ExpressOrNotExpressSearch != "ExpressSearch")
			{
				EgaliseWantedWithSelected();  //Window sync : remet wante notes as the same as selectednotes
				HideGridTonics();
				HideGridChordsColor();
				// Do not reset on QUIZZ mode

				CrossCloseQuizIsVisible = false;
			}
			CrossCloseCreaIsVisible = false;  //In Exitsearch and notexitsearch
			CrossCloseGammeIsVisible = false;  //In Exitsearch and notexitsearch

			LabelBigNumFretIsVisible = false;
			BtCapoIsVisible = true;
			BtBackToMainPageIsVisible = false;  // for the BlockedHandGuitView
			BtNextPreviousIsVisible = false;  // for the pentatonicModes

			// Id mode always uses the wider grab, even in the quiz.
			GrabWidth = App.static8XLsize;
		}


		/// <summary>
		/// Refreshes the Gamme view first, then sets the mode, shows the Gamme notes in place of
		/// the capo button and opens the last Gamme mode used.
		/// </summary>
		public async Task StartGammeModeAsync()
		{
			//RefreshColumnLat
			await GammeRefresh();
			//LightOn the right border button
			App.ExpressCreaOrNotExpressCrea = "NotExpressCrea";
			// OnGridNoteTapped and OnGridNoteDoubleTapped check this value to ignore fretboard
			// taps in this mode.
			memoModeCreaOrIdOrGamme = "Gamme";
			GrabQUIZcolor = Colors.Aqua;
			GrabCREAcolor = Colors.Aqua;
			GrabGAMMEcolor = Colors.White;

			ShowGridTonics();


			ShowGridGammeNotes();

			GridGammeNameIsVisible = true;
			BtCapoIsVisible = false;
			LabelBigNumFretIsVisible = true;
			BtBackToMainPageIsVisible = false; // for the BlockedHandGuitView
			BtNextPreviousIsVisible = false;  // for the pentatonicModes


			if (OnQuizz == false)
			{
				// Do not reset on QUIZZ mode
				CrossCloseGammeIsVisible = true;
				CrossCloseCreaIsVisible = false;
				GrabWidth = App.static6XLsize;
			}

			// With no remembered mode it opens App.pentaModeMin.
			if (App.memoGammeMode != null)
			{
				await ShowGammeFromGammeModeAsyncCmd(App.memoGammeMode);
			}
			else
			{
				await ShowGammeFromGammeModeAsyncCmd(App.pentaModeMin);
			}



		}
		#endregion
	}
}
