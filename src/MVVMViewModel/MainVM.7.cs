using System.Text.Json;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Shapes;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using static DorveMex.Transvers;
using TouchEffect = Maui.TouchEffect.TouchEffect;
using static DorveMex.Resources.Lang.LangResource;
using static DorveMex.Resources.Lang.AppLangResource;
using static DorveMex.Resources.Lang.TransversLangResource;
using static DorveMex.Resources.Lang.TonicKeysPageLangResource;
using static DorveMex.Resources.Lang.CapoNutPageLangResource;
using static DorveMex.Resources.Lang.HomePageLangResource;
using static DorveMex.Resources.Lang.TuningPanelPanelPageLangResource;
using static DorveMex.Resources.Lang.TuningSelectPageLangResource;
using static Microsoft.Maui.ApplicationModel.MainThread;
using Color = Microsoft.Maui.Graphics.Color;
#if ANDROID
using Android.App;
using Android.Media;
using Android.Content;
using Android.Graphics;
using Android.Media.Session;
#endif

#if IOS
using AVFoundation;
using CoreGraphics;
using UIKit;
using MediaPlayer;
using MusicPlayer;
#endif

namespace DorveMex.MVVMViewModel;

public partial class MainVM : BaseVM
{
	public void DressOneNote(int n, Geometry geomNote, string tagNote, string NoteStr, double opacity)
	{
		if (n > 95) return;

		NoteStr = ConvertStrNoteAndOctToStrNote(NoteStr).Replace("#", "d");

		App.gridNote[n].Children.Clear();

		int Fret = ConvertNumToFret(n);

		Microsoft.Maui.Controls.Shapes.Path pathNoteDisk = new Microsoft.Maui.Controls.Shapes.Path();		// A B Bb C Cd etc.
        Microsoft.Maui.Controls.Shapes.Path pathSelectedDisk = new Microsoft.Maui.Controls.Shapes.Path();
        Microsoft.Maui.Controls.Shapes.Path pathNoteLetter = new Microsoft.Maui.Controls.Shapes.Path();


		Microsoft.Maui.Controls.Shapes.Path PathGeomNote = new Microsoft.Maui.Controls.Shapes.Path ();	// Geometry symbols for chords			


		Image imageTagNote = new Image ();

        #region Selected Background Circle
        pathSelectedDisk.Style = (Style)App.currentApp.Resources["DressNote"];

        // Create a halo-xaml for selected note
        pathSelectedDisk.Data = pathStrSelectedDiskGeom;
		pathSelectedDisk.Opacity = 0.6;
		pathSelectedDisk.Margin = App.staticMarginSelectedFret [Fret];
		pathSelectedDisk.StyleId = "SelectedPath";
		#endregion


		imageTagNote.Style = (Style)App.currentApp.Resources["TextColorNote"];
		imageTagNote.Source = tagNote == "" ? null : tagNote;

        #region Notes
        pathNoteLetter.Style = (Style)App.currentApp.Resources["DressNote"];

        pathNoteDisk.Style = (Style)App.currentApp.Resources["DressNote"];

		pathNoteDisk.Data = pathStrDiskNoteGeom;
		switch (NoteStr)
		{
			case "A":
				pathNoteDisk.Fill = App.color_A;
				pathNoteLetter.Data = pathStrAGeom;
				break;
			case "Bb":
				pathNoteDisk.Fill = App.colorBb;
				pathNoteLetter.Data = pathStrBbGeom;
				break;
			case "B":
				pathNoteDisk.Fill = App.color_B;
				pathNoteLetter.Data = pathStrBGeom;
				break;
			case "C":
                pathNoteDisk.Fill = App.color_C;
                pathNoteLetter.Data = pathStrCGeom;
				break;
			case "Cd":
				pathNoteDisk.Fill = App.colorCd;
				pathNoteLetter.Data = pathStrCdGeom;
				break;
			case "D":
				pathNoteDisk.Fill = App.color_D;
				pathNoteLetter.Data = pathStrDGeom;
				break;
			case "Eb":
				pathNoteDisk.Fill = App.colorEb;
				pathNoteLetter.Data = pathStrEbGeom;
				break;
			case "E":
				pathNoteDisk.Fill = App.color_E;
                pathNoteLetter.Data = pathStrEGeom;
				break;
			case "F":
				pathNoteDisk.Fill = App.color_F;
				pathNoteLetter.Data = pathStrFGeom;
				break;
			case "Fd":
				pathNoteDisk.Fill = App.colorFd;
				pathNoteLetter.Data = pathStrFdGeom;
				break;
			case "G":
				pathNoteDisk.Fill = App.color_G;
				pathNoteLetter.Data = pathStrGGeom;
				break;
			case "Gd":
				pathNoteDisk.Fill = App.colorGd;
				pathNoteLetter.Data = pathStrGdGeom;
				break;
		}
		#endregion


		#region Chords Symboles

		PathGeomNote.Style = (Style)App.currentApp.Resources["DressNote"];

		PathGeomNote.Data = App.NoShapeGeom;
		PathGeomNote.Opacity = 0.7;
		PathGeomNote.Data = geomNote;
		PathGeomNote.Fill = (PathGeomNote.Data == pathStrQuinteSymboleGeom || PathGeomNote.Data == pathStrRootSymboleGeom) ? Colors.White : Colors.Black;
        #endregion

        #region Size
        if (Fret <= 13)
            pathNoteDisk.WidthRequest = pathNoteDisk.HeightRequest = pathNoteLetter.WidthRequest = pathNoteLetter.HeightRequest = PathGeomNote.WidthRequest = PathGeomNote.HeightRequest = App.staticNotesWidth;
        else
            pathNoteDisk.WidthRequest = pathNoteDisk.HeightRequest = pathNoteLetter.WidthRequest = pathNoteLetter.HeightRequest = PathGeomNote.WidthRequest = PathGeomNote.HeightRequest = App.staticHeigthFrets[Fret];

        if (Fret <= 13)
            pathSelectedDisk.WidthRequest = pathSelectedDisk.HeightRequest = App.staticNotesWidth * 1.32;
        else
            pathSelectedDisk.WidthRequest = pathSelectedDisk.HeightRequest = App.staticHeigthFrets[Fret] * 1.32;
        #endregion


        App.gridNote[n].Add(pathNoteDisk, 0, 0);
		App.gridNote[n].Add(pathSelectedDisk, 0, 0);
		App.gridNote[n].Add(PathGeomNote, 0, 0);
		App.gridNote[n].Add(pathNoteLetter, 0, 0);
		if (!imageTagNote.Source.IsEmpty)
			App.gridNote[n].Add(imageTagNote, 0, 0);

		SelectOrDeselectOneNote(n);

		App.gridNote[n].IsVisible = true;
		App.gridNote[n].Opacity = opacity;

		if (!memoVisibleNoteNums.Contains(n)) memoVisibleNoteNums.Add(n);


	}

    public void UnDressOneNote(int n)
    {
        App.gridNote[n].Clear();
        if (memoVisibleNoteNums.Contains(n)) memoVisibleNoteNums.Remove(n);
    }

    public void UnDressAllNotes()
    {
            foreach (var n in memoVisibleNoteNums.ToList())
            {
				BeginInvokeOnMainThread(() =>
				{
					UnDressOneNote(n);
				});
            }
            memoVisibleNoteNums.Clear();
	}
	private void InterruptDisplayInv()
	{
		lastAskForDisplayInv = DateTime.Now;
	}


}

#region GammeRefresh
partial class MainVM
{
	async Task GammeRefresh()
	{
		InterruptDisplayInv();
		UnDressAllNotes();
		await DeselectAllSelectedNotes();
		ClearAllBlocked();
		BtInvertIsVisible = BtRefreshIsVisible = BtShareIsVisible = BtSaveIsVisible = BtVoirIsVisible = false;
	}
}
#endregion

#region RefreshButtonAsyncCmd
partial class MainVM
{

	async Task RefreshButtonAsyncCmd()
	{

		// memoStateBeforeGammeInterlude is used in the gammes questions for go back before pressing interlude
		memoStateBeforeGammeInterlude = null;


		selectedBasicChord_ColorIndex = 0;

		InterruptDisplayInv();

		UnDressAllNotes();
        await DeselectAllSelectedNotes();
        ClearAllBlocked();

		GetAllTonicButtonsOff();

		// Wanted notes
		wantedChordSignature.Clear();
		wantedNotes.Clear();
		wantedChordColorOnButtons = "";

		selectedBasicChord = new Chord();

		LightOffAllChordColorBt();
		BtRefreshIsVisible = false;
        LabelNextPreviousIsVisible = false;
        BtNextPreviousIsVisible = false;
		CurrentChord = null;
		App.userScroll = false;
		if (!byPassAutoScroll)
			await scrollViewManche.ScrollToAsync(00, 0, false);
		SelectedBasicChordNum = 0;

		RemoveMuteCrossPositions();

		ChordPicSource = "";

		ClearDisplayAllAboutTheChord();
		App.userScroll = true;
	}

}
#endregion

#region Id Or Crea Cmds

partial class MainVM
{


	void EgaliseWantedWithSelected()
	{
		int rtChordSign;
		bool trouve = false;

		// this function removes from the wanted notes the signatures that are not among the selected notes
		List<int> removedList = new List<int>();

		for (int i = wantedChordSignature.Count - 1; i >= 0; i--)
		{
			trouve = false;
			rtChordSign = wantedChordSignature[i];
			for (int j = 0; j < SelectedNotes.Count; j++)
			{
				if (SelectedNotes.Values[j] == rtChordSign)
				{
					trouve = true;
					break;
				}
			}
			if (!trouve)
			{
				removedList.Add(rtChordSign);
				wantedChordSignature.RemoveAt(i);
			}
		}

		for (int i = wantedNotes.Count - 1; i >= 0; i--)
		{
			if (removedList.Contains(wantedNotes.Values[i]))
				wantedNotes.RemoveAt(i);
		}

		RefreshButtonsChordColor();
	}

	#region TonicQuizz

	private bool AllTonicQuizzAreSelected()
	{
		for (int i = 0; i < 12; i++)
		{
			if (!BtTonicIsVisible(i)) return false;
		}
		return true;
	}
	#endregion

	#region ChordColorQuizz

	private bool AllChordColorQuizzAreSelected()
	{
		if (!BtChordColorIsVisible24 ||
			!BtChordColorIsVisible00 ||
			!BtChordColorIsVisible01 ||
			!BtChordColorIsVisible02 ||
			!BtChordColorIsVisible06 ||
			!BtChordColorIsVisible08 ||
			!BtChordColorIsVisible09 ||
			!BtChordColorIsVisible10 ||
			!BtChordColorIsVisible11 ||
			!BtChordColorIsVisible12)
			return false;
		else
			return true;
	}

	private void AllChordColorQuizzCmd()
	{
		ChordColorSelectQuizzCmd("24");
		ChordColorSelectQuizzCmd("0");
		ChordColorSelectQuizzCmd("1");
		ChordColorSelectQuizzCmd("2");
		ChordColorSelectQuizzCmd("6");
		ChordColorSelectQuizzCmd("8");
		ChordColorSelectQuizzCmd("9");
		ChordColorSelectQuizzCmd("10");
		ChordColorSelectQuizzCmd("11");
		ChordColorSelectQuizzCmd("12");
	}
    private void CombinaisonsQuizzCmd()
    {
        CombinaisonTextYesOrNo = CombinaisonTextYesOrNo == Yes ? No : Yes;
    }
    #endregion

    #region Tonic and ChordColor Quizz

    private void AllTonicQuizzCmd()
    {
        for (int i = 0; i < 12; i++)
        {
            TonicSelectQuizzCmd(i.ToString());
        }
        TheQuizzChord = null;
    }


    private async Task UpdateQuizzChordCmd(string fastOrSlow)
    {
        if (String.IsNullOrEmpty(fastOrSlow)) return;


        // A tonic must be selected to play
        if (NumberOfTonicToGuess() == 0 && NumberOfChordColorToGuess() != 0)
        {
			await Toast(Quizz_Toast_t0, 4, 10, App.static2XLsize, App.color_F);
            return;
        }
        else if (NumberOfTonicToGuess() == 0 && NumberOfChordColorToGuess() == 0)
        {
			await Toast(Quizz_Toast_t0_cc0, 4, 10, App.static2XLsize, App.color_F);
            return;
		}

		// Reset bt colors
		LightOffAllTonicBt();
		LightOffAllChordColorBt();
		QuizzTonicGuess = "";
		QuizzChordColorGuess = " ";

		List<Chord.Note> tonicNoteList = new List<Chord.Note>();
		List<string> chordColorList;


		// Select wanted tonics list
		for (int i = 0; i < 12; i++)
		{
			if (BtTonicQuizzOpacity(i) != 1)
			{
				RefreshBtTonicIsVisible(i, true);
				tonicNoteList.Add(ConvertNumBtToTonicNote(i));
			}
		}

		if (tonicNoteList.Count == 0) return;



			await RunActInd();

		// Select wanted chord color list
		chordColorList = new List<string>();
        for (int i = 0; i < 25; i++)
        {
            if (BtChordColorQuizzOpacity(i) != 1)
            {
                RefreshBtChordColorIsVisible(i, true);
                chordColorList.Add(App.AllChordColors[i]);
            }
        }



        if (allowCombinations)
        {

			List<string> savedChordColorList = new List<string>(chordColorList);
			chordColorList.Clear();

			foreach (var str in allChordColorQuizzCombinations)			// for each chordColor in the pool (loaded just before)
			{
				var chordCombToBuild = str.Split(' ', StringSplitOptions.None).ToList();
				var allEltsInSavedLst = true;

				foreach (string CoC in chordCombToBuild)			// for each of the chordColors in the combination
				{
						if (!savedChordColorList.Contains(CoC))		// if not saved by user
							allEltsInSavedLst = false;
				}

				if (allEltsInSavedLst)
					chordColorList.Add(str);							// in this case no selected chordColor for the combination has been forget, i keep the combination

			}

            if (savedChordColorList.Contains("Basic"))
                chordColorList.Add("Basic");

        }

        // FINAL RETURN another quizz chord
        TheQuizzChord = GetOneRandomChordFromRelativeFingerings(tonicNoteList, chordColorList, "E A D G B E", "0");


		LtoHighOrHtoLow = "LtoHigh";
		await PlaySlowOrFastMainVM_Async(TheQuizzChord, fastOrSlow);


		await ScrollQuizz();

		StopActInd();

    }


	// This Cmd handles the tonic buttons during the quizz
	private void TonicSelectQuizzCmd(string num)
	{
		if (num == null) return;
		QuizzTonicGuess = "";
		QuizzChordColorGuess = " ";
		GetAllTonicButtonsOff();
		LightOffAllChordColorBt();

		int NumInt = int.Parse(num);

		if (BtTonicQuizzOpacity(NumInt) == 1)
		{
			RefreshBtTonicIsVisible(NumInt, true);
			RefreshBtTonicQuizzOpacity(NumInt, 0.4);
			TheQuizzChord = null;
		}
		else
		{
			RefreshBtTonicIsVisible(NumInt, false);
			RefreshBtTonicQuizzOpacity(NumInt, 1);
		}

		GridTonicsViewIsVisible = false;
		GridTonicsViewIsVisible = true;
		TheQuizzChord = null;
		NumberOfTonicToGuess();

	}


	#endregion Tonic and ChordColor Quizz

	#region Tuning

	private void SaveTuningButtonCmd()
	{
		// Cannot save a tuning if it is std tuning or if it is a tuning already saved on user device
		if (!BtSaveTuningIsVisible) return;

		string tuningName = tuning.Name();
		string tuningTxt = ConvertTuningToTuningStr(tuning);
		TuningPreset tuningPreset = new TuningPreset(tuning, tuningName, tuningTxt);
		App.tuningPresets.Insert(0, tuningPreset);
		SaveTuningPresetInDevice();
		BtSaveTuningIsVisible = false;
		Toast(YourTuning_HasBeenSaved01 + " ''" + tuningName + "'' " + YourTuning_HasBeenSaved02, 2, 10, App.static3XLsize, App.color_F);
	}


	#endregion Tuning

	#region Capo

	private void ClearCapo()
	{
		for (int i = 1; i <= 9; i++)
		{
            RefreshCapoIsVisible(i, false);
		}
	}

	private void DeselectNotesOnCapo()
	{
		SortedList<int, int> RemoveList = new();
		foreach (var item in SelectedNotes)
		{
            if (ConvertNumToFret(item.Key) == capo)
            {
                RemoveList.Add(item.Key, item.Value);
            }
		}
		foreach (var item in RemoveList)
		{
			DeselectNote(item.Key);
            RefreshBlockedIsVisibleHautManche(ConvertNumToGuitString(item.Key), true);
		}
    }

	private void CapoClickedCmd(string i)
	{
		// Do Nothing when the search is not a express search
		if (String.IsNullOrEmpty(i) || App.ExpressOrNotExpressSearch == "ExpressSearch") return;

		int NewCapoInt;

		// to force recliq on the same capo
		NewCapoInt = int.Parse(i);

		if (NewCapoInt == 0)
			return;
		else if (capo != NewCapoInt)
		{
			if (capo != 0)
			{
                if (LastFret - capo > 5)
                {
					DeselectNotesOnCapo();
                }

                RefreshLabelVeryBigNumFretIsVisible(capo, false);

				capo = 0;
				for (int j = 0; j <= 95; j++)
				{
					App.gridNote[j].IsVisible = true;
				}


			}

			// No swith case here
			capo = NewCapoInt;

			RefreshLabelVeryBigNumFretIsVisible(capo, true);
			OnNeckScroll(scrollViewManche.ScrollY);

			ClearCapo();
			RefreshCapoIsVisible(capo, true);

            #region ID mode
            if (memoModeCreaOrIdOrGamme == "Id")
			{
				// Updating wantedNotes list
				List<int> wantedNotesKeysCopy = wantedNotes.Keys.ToList();
				foreach (int num in wantedNotesKeysCopy)
				{
					if (ConvertNumToFret(num) < NewCapoInt)
					{
						UnDressOneNote(num);
						DeselectNote(num);
                        RefreshBlockedIsVisibleHautManche(ConvertNumToGuitString(num), true);

					}
				}

				wantedChordSignature.Clear();
				wantedNotes.Clear();

				if (selectedChordSignature.Count != 0)
				{
					foreach (var item in selectedChordSignature)
					{
						if (!wantedChordSignature.Contains(item))
							wantedChordSignature.Add(item);
					}
					wantedChordSignature.Sort();
					for (int k = 0; k <= 95; k++)
					{
						int currentNum = ConvertNumNoteToSign(MainPage.Tonic, k, tuning, false);

						if (wantedChordSignature.Contains(currentNum))
							wantedNotes.Add(k, currentNum);
					}
				}
				else
					LightOffTonicBt();
			}

			#endregion
			else if (memoModeCreaOrIdOrGamme == "Crea")
			{
				foreach (int num in wantedNotes.Keys)
				{
					if (ConvertNumToFret(num) < NewCapoInt)
					{
						UnDressOneNote(num); DeselectNote(num);
                        RefreshBlockedIsVisibleHautManche(ConvertNumToGuitString(num), true);
					}
				}
			}

			RefreshDisplayChord();
			DisplayNotes();

		}
		else
		{
			BlockedHdeMancheTranslationY = 0;
            if (LastFret - capo > 5)
            {
                DeselectNotesOnCapo();
            }

            RefreshLabelVeryBigNumFretIsVisible(capo, false);

			// cancel the capo buy pressing twice
			capo = 0;
			RefreshCapoIsVisible(NewCapoInt, false);
			for (int j = 0; j <= 95; j++)
			{
				App.gridNote[j].IsVisible = true;
			}
			DisplayNotes();

		}

		CalculeFirstFretAndLastFret();
	}

	#endregion Capo


	#region ScrollTo

	private double CalculScrollToTotalyShowFret(int Fret)
	{
		if (App.staticCumulHeigthFrets[Fret] < App.staticMancheScrollViewHeight) return 0;
		return App.staticCumulHeigthFrets[Fret] - App.staticMancheScrollViewHeight;
	}

		public double CalculScrollToCenterChord(int firstFret, int lastFret)
	{
		double _scrollToNewPosition = 0;
		double HeightOfCapoArea = 0;

		if (capo != 0)
			HeightOfCapoArea = App.staticCumulHeigthFrets[capo - 1];

		if (firstFret == -1)
			CalculeFirstFretAndLastFret();
		else
		{
			FirstFret = firstFret;
			LastFret = lastFret;         // et prennent les nouvelles valeurs de First/Last
		}

		double hAtFirstFretHeigth = 0;                  // On parcours le manche grace à cumulHeigthFrets
		for (int i = 0; i < FirstFret; i++)             // Et on comptabilise les hauteurs des cases en pixel
            hAtFirstFretHeigth += App.staticHeigthFrets[i];

        double hAtLastFretHeigth = hAtFirstFretHeigth;

        for (int i = FirstFret; i < LastFret; i++)
		if (i != -1)
			hAtLastFretHeigth += App.staticHeigthFrets[i]; 

		double middleChordeAtPixel = (hAtFirstFretHeigth + hAtLastFretHeigth) / 2;
		double middleManche = App.staticMancheScrollViewHeight / 2;


		if (middleChordeAtPixel > middleManche)
			_scrollToNewPosition = middleChordeAtPixel - middleManche; // par defaut le scroll enleve la moitié de la hauteur du scrollview, que l'on réajoute, on gagne de la puissance de calcul

		if (middleChordeAtPixel > App.hauteurManche - middleManche)
			_scrollToNewPosition = scrollMax;

		// fix to restore down visibility to top frets after a search with capo
		if (_scrollToNewPosition < HeightOfCapoArea)
			_scrollToNewPosition = HeightOfCapoArea;

		if (FirstFret - capo == 1)
			_scrollToNewPosition = HeightOfCapoArea;

		return _scrollToNewPosition;
	}


	#endregion

	#region Share
	private async Task ShareChordAsync(string chordName)
	{
		if (Screenshot.IsCaptureSupported)
		{
			await PressDisplayChordAsyncCmd();

			var bytes = StreamToBytes(await (await Screenshot.CaptureAsync()).OpenReadAsync(ScreenshotFormat.Png));
			var filename = chordName + ".png";
			var path = System.IO.Path.Combine(FileSystem.CacheDirectory, filename);

			File.WriteAllBytes(path, bytes);
			var shareFileRequest = new ShareFileRequest { Title = "Fabulus Guitar Chords : " + chordName, File = new ShareFile(path) };
			await Share.RequestAsync(shareFileRequest);
			DontDisplayAlertLongPress = true;

			await ReleaseDisplayChordAsyncCmd();
			DontDisplayAlertLongPress = false;
		}
	}

	private async Task ShareAsyncCmd()
	{
		await RunActInd();

		CurrentChord = ReadTheChordOnTheFretBoard(false);

		if (CurrentChord == null)
		{
			StopActInd();
			return;
		}

        bool memoVisibility = BtNextPreviousIsVisible;

        // Hide
        BtBackToMainPageIsVisible = false;
		NumFretScrollIsVisible = false;
		BtInvertIsVisible = false;
		LabelNextPreviousIsVisible = false;
		BtNextPreviousIsVisible = false;

		// Function PressDisplayChordAsyncCmd and ReleaseDisplayChordAsyncCmd is used to deactivate the displayAlert feature
		// When you press this screen it will not display name, and Bassette note etc.

		// Share				
		Chord chordToShare = CurrentChord;
		try
		{
			if (chordToShare != null)
				await ShareChordAsync(chordToShare.Name);
		}
		catch
		{
			// Access to share not given, we come back to the initial screen
            DontDisplayAlertLongPress = true;
            await ReleaseDisplayChordAsyncCmd();
			DontDisplayAlertLongPress = false;
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                BtBackToMainPageIsVisible = true;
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
			BtInvertIsVisible = false;
		}

		if (memoVisibility)
		{
            BtNextPreviousIsVisible = true;
            LabelNextPreviousIsVisible = true;
        }

        StopActInd();

    }
		#region QuizzCommand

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

	private void SetMemoTonicQuizzGuess()
	{
		for (int i = 0; i < 12; i++)
		{
			if (BtTonicBackgroundColor(i) == Colors.White)
			{
				memoNumBtTonicQuizzGuess = i;
				return;
			}
		}
	}


    #endregion QuizzCommand

	

}
#endregion Share
#endregion


#region ChordsChannel

partial class MainVM
{
	#endregion ChordsChannel


	#region TuningsChannel
	private void DressTuningView()
	{
		if (tuning.IsStandard())
		{
			AquaLineHeight = 0;
			CancelTuningCrossIsVisible = false;
		}
		else
		{
			AquaLineHeight = App.staticHeigthFrets[15] / 2;
			CancelTuningCrossIsVisible = true;
		}

		// change buttons tuner colors
		string[] str = ConvertTuningToTuningStr(tuning).Split(' ', StringSplitOptions.None);
		for (int i = 0; i < 6; i++)
		{
			int STRi;
			if (App.leftOrRightHanded == "LeftHanded")
				STRi = 5 - i;
			else
				STRi = i;

			string strTuningNote = ConvertStrNoteAndOctToStrNote(str[STRi]);
			RefreshTuneButtonTextPath(i + 1, GetPathStrFormNoteStr(strTuningNote));

			Chord.Note noteTuning = (Chord.Note)Enum.Parse(typeof(Chord.Note), strTuningNote.Replace("#", "d"));
			ChangeTuneButtonColor(i + 1, noteTuning);
		}
	}

	#endregion TuningsChannel

}


#region OpenChordAsync
partial class MainVM
{

	public async Task OpenChordAsync(Chord item)
	{
		if (item == null || item.Id == "") return;

		CurrentChord = item;
		RemoveMuteCrossPositions();

		// 0) Do nothing if the selected chord is already the currently displayed chord in the frets board
		if (memoVisibleChord != null)
		{
			var tab = item.Id.Split("*", StringSplitOptions.None);
			if (tab[0] + "*" + tab[1] + "*" + tab[2] + "*" + tab[3] == memoVisibleChord.Id)
			{
				return;
			}
		}

		OpeningChordAsync = true;

		if (App.ExpressOrNotExpressSearch == "ExpressSearch")
			PicOver.Opacity = 1;

		// 1) Deselect selected Notes
		await DeselectAllSelectedNotes();
		memoVisibleChord = item;

		// 2) Press custom bt if necessary
		// Because custom bt are displayed during express search
		if (memoModeCreaOrIdOrGamme == "Crea" || memoModeCreaOrIdOrGamme == "Gamme")
		{
			if (App.ExpressOrNotExpressSearch != "ExpressSearch")
			{
				StartIdMode();
				if (SelectedNotes.Count == 0) LightOffTonicBt();
			}
		}

		// 3) Setting associated parameters bellow

		// 3.a) Record this chord tonic information, and load it widgets (bt)
		MainPage.Tonic = ConvertStrNoteToNote(item.Tonic);
		if (App.ExpressOrNotExpressSearch != "ExpressSearch"
			|| BasicListOfChordsCount != 0)
			LightOnTonicBt();

		// 3.b) Record this chord tuning information, and display it (TuningView)
		tuning = ConvertTuningStrToTuning(item.Tuning);
		DressTuningView();

		// 3.c) record the capo bt light, and the previous capo bt that must be dressed
		// case 1 the same capo bt pressed twice (directly on capoBtClicked Cmd)
		// case 2 when a guitar tuner app with capo bt is pressed 
		// this also update the nut dressing if the capoBtClickedCmd can't be call directly

		// case1 
		if (capo != 0)
			CapoClickedCmd(capo.ToString());

		// case 2
		if (!string.IsNullOrEmpty(item.Capo))
		{
			CapoClickedCmd(item.Capo);
			capo = Int32.Parse(item.Capo);
		}

		Transvers.OnChordsPage = false;

		await DisplayChordNotesAsync(item);


		// -----------------------------------------Picture format chord here--------------------------------------------
		if (App.ExpressOrNotExpressSearch == "ExpressSearch" && DisplayPicBool)
		{
			// test network
			// Quit if there is no network

			if (!IsInternetAvailable())
			{
				if (!AlertPicsNoInternetDone && App.currentAppMainPage != null)
				{
					await App.currentAppMainPage.DisplayAlert(Alert, AlertPicsNoInternet, "OK");
					AlertPicsNoInternetDone = true;
				}
				RemoveMuteCrossPositions();
			}
			else
			{
				ChordPicSource = "";  // for refresh
				AlertPicsNoInternetDone = false;
				await PopulatechordPicListAsync();

				if (chordPicList.Count != 0 && selectedBasicChordNum != 0)
				{
					picDisplayTimer.Stop();
					picDisplayTimer.Start();

					PicOver.AbortAnimation("FadeTo");
						await Task.Delay(100);
					PicUnder.Opacity = 1;
					PicOver.Opacity = 1;

					RemoveMuteCrossPositions();
					ChordPicSource = chordPicList[SelectedBasicChordNum - 1];

					Transvers.numberOfChordPicShown++;    // This variable is tested into the "BumperAd.cs" Class

				}
				if (item.Id.Split("*", StringSplitOptions.None).Length >= 5)
					DisplayMuteCross(item.Id.Split("*", StringSplitOptions.None)[4]);

			}
		}
		OpeningChordAsync = false;
	}

	private void RemoveMuteCrossPositions()
	{
		foreach (int noteNum in memoMuteCrossPositions)
		{
			App.gridNote[noteNum].Children.Clear();          // To remove muteCrosses
		}
		memoMuteCrossPositions.Clear();
	}

}
#endregion
