using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Storage;
using Maui.AppStoreInfo;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Plugin.Maui.AppRating;
using static DorveMex.MVVMViewModel.ObservableChord;
using static Microsoft.Maui.ApplicationModel.Permissions;

#if ANDROID
using _Microsoft.Android.Resource.Designer;
using Android;
#endif

#if IOS
using UIKit;
using Foundation;
using CoreGraphics;
#endif

namespace DorveMex.MVVMView;

public partial class MainPage : ContentPage
{
    int NbOfDiatForObservableChord = 0;
    List<DisplayAreasPositionsPerChord> ListTempPosOfDiatForObservableChord;
    List<int> ListTempPosOfDiatForObservableSyle;

    private TapModResetDico _tempTapModResetDico;

    // Initialise Position on Fretboard
    private DataSharingFromOldSave _FRETBOARD_VM2_PosOnTheFretboard = new();

    // ACTIONS ******************************************************************

    public MainPage()
    {
        InitializeComponent();

        BindingContext = new MainVM();
    }

    #region Actions Buttons General's class  

    private void OnOpenSettings_LabelPageClicked(object sender, EventArgs e)
    {
        // A chapter can have several sections, regardless of the studying exercice
        Globals.CurrentLabelChapValue = (sender as Label).Text;

        Globals.CurrentChapTitle = ((MainVM)this.BindingContext).PageReadingTitleList[Array.IndexOf(
                                    ((MainVM)this.BindingContext).PageReadingDataList.ToArray(),
                                    Globals.CurrentLabelChapValue)];

        ((MainVM)this.BindingContext).VisibleBlackBackground = true;  //  CAN'T BE  CHANGE
        ((MainVM)this.BindingContext).SettingsPageIsVisible = true;
    }

    #endregion
    #region Actions Buttons Liste d'accords de base
    private void OnPreviousChord01Clicked(object sender, EventArgs e)
    {
        // Save cursor position
        Globals.NumFretScrollValue = Convert.ToInt32(((MainVM)this.BindingContext).NumFretScroll);

        // Chords of pressed label returns to Padding
        ((MainVM)this.BindingContext).PreviousChord01Padding = new Thickness(4, 0, 4, 0);
        // Delete chords of the displayed scale
        ListOfChords.BasicListOfChordsMAUI.RemoveAt(ShadowsManage.ShadowsList.Count);
        // Delete shadow
        ShadowsManage.ShadowsList[0].IsVisible = false;
        ShadowsManage.ShadowsList.RemoveAt(0);

        if (Convert.ToInt32(((MainVM)this.BindingContext).BasicListOfChordsCount) == 1)
        {
            ((MainVM)this.BindingContext).PreviousChord01IsVisible = false;
            ((MainVM)this.BindingContext).PreviousChord02IsVisible = false;
            ((MainVM)this.BindingContext).PreviousChord03IsVisible = false;
            ((MainVM)this.BindingContext).PreviousChord04IsVisible = false;
            ((MainVM)this.BindingContext).PreviousChord05IsVisible = false;

            ((MainVM)this.BindingContext).BlueLineSwitchIsVisible = false;
        }

        ((MainVM)this.BindingContext).BasicListOfChordsCount--;
    }
    private void OnPreviousChord02Clicked(object sender, EventArgs e)
    {
        // Save cursor position
        Globals.NumFretScrollValue = Convert.ToInt32(((MainVM)this.BindingContext).NumFretScroll);

        ((MainVM)this.BindingContext).PreviousChord02Padding = new Thickness(4, 0, 4, 0);
        ((MainVM)this.BindingContext).SelectedBasicChordNum = Convert.ToInt32(((MainVM)this.BindingContext).BasicListOfChordsCount - 1);

        ListOfChords.BasicListOfChordsMAUI.RemoveAt(((MainVM)this.BindingContext).SelectedBasicChordNum);
        ShadowsManage.ShadowsList[((MainVM)this.BindingContext).SelectedBasicChordNum].IsVisible = false;
        ShadowsManage.ShadowsList.RemoveAt(((MainVM)this.BindingContext).SelectedBasicChordNum);

        ((MainVM)this.BindingContext).PreviousChord02IsVisible = false;
        ((MainVM)this.BindingContext).BasicListOfChordsCount--;
    }
    private void OnPreviousChord03Clicked(object sender, EventArgs e)
    {
        // Save cursor position
        Globals.NumFretScrollValue = Convert.ToInt32(((MainVM)this.BindingContext).NumFretScroll);

        ((MainVM)this.BindingContext).PreviousChord03Padding = new Thickness(4, 0, 4, 0);
        ((MainVM)this.BindingContext).SelectedBasicChordNum = Convert.ToInt32(((MainVM)this.BindingContext).BasicListOfChordsCount - 1);

        ListOfChords.BasicListOfChordsMAUI.RemoveAt(((MainVM)this.BindingContext).SelectedBasicChordNum);
        ShadowsManage.ShadowsList[((MainVM)this.BindingContext).SelectedBasicChordNum].IsVisible = false;//Shadow
        ShadowsManage.ShadowsList.RemoveAt(((MainVM)this.BindingContext).SelectedBasicChordNum);

        ((MainVM)this.BindingContext).PreviousChord03IsVisible = false; //IsVisible  =↓
        ((MainVM)this.BindingContext).BasicListOfChordsCount--;
    }
    private void OnPreviousChord04Clicked(object sender, EventArgs e)
    {
        // Save cursor position
        Globals.NumFretScrollValue = Convert.ToInt32(((MainVM)this.BindingContext).NumFretScroll);

        ((MainVM)this.BindingContext).PreviousChord04Padding = new Thickness(4, 0, 4, 0);
        ((MainVM)this.BindingContext).SelectedBasicChordNum = Convert.ToInt32(((MainVM)this.BindingContext).BasicListOfChordsCount - 1);

        ListOfChords.BasicListOfChordsMAUI.RemoveAt(((MainVM)this.BindingContext).SelectedBasicChordNum);
        ShadowsManage.ShadowsList[((MainVM)this.BindingContext).SelectedBasicChordNum].IsVisible = false;//Shadow
        ShadowsManage.ShadowsList.RemoveAt(((MainVM)this.BindingContext).SelectedBasicChordNum);

        ((MainVM)this.BindingContext).PreviousChord04IsVisible = false; //IsVisible  =↓
        ((MainVM)this.BindingContext).BasicListOfChordsCount--;
    }
    private void OnPreviousChord05Clicked(object sender, EventArgs e)
    {
        // Save cursor position
        Globals.NumFretScrollValue = Convert.ToInt32(((MainVM)this.BindingContext).NumFretScroll);

        ((MainVM)this.BindingContext).PreviousChord05Padding = new Thickness(4, 0, 4, 0);
        ((MainVM)this.BindingContext).SelectedBasicChordNum = Convert.ToInt32(((MainVM)this.BindingContext).BasicListOfChordsCount - 1);

        ListOfChords.BasicListOfChordsMAUI.RemoveAt(((MainVM)this.BindingContext).SelectedBasicChordNum);
        ShadowsManage.ShadowsList[((MainVM)this.BindingContext).SelectedBasicChordNum].IsVisible = false;//Shadow
        ShadowsManage.ShadowsList.RemoveAt(((MainVM)this.BindingContext).SelectedBasicChordNum);

        ((MainVM)this.BindingContext).PreviousChord05IsVisible = false; //IsVisible  =↓
        ((MainVM)this.BindingContext).BasicListOfChordsCount--;
    }

    #endregion

    #region Bouton Valider | Play | Display | Tempo (ℒ ℯ 𝓉'𝓈 𝐫𝓊𝓃 𝕚𝕥 ༼ つ ◕_◕ ༽つ)

    private async void BtValiderButton_Clicked(object sender, EventArgs e)
    {
        Globals.ConfirmationFlag = true;

        await ValidateTheDisplayedScale();

        SetPreviousChordsDisplay();

        ((MainVM)this.BindingContext).FormationIsVisible = false;
        ((MainVM)this.BindingContext).TitleYourFormationIsVisible = false;

        ((MainVM)this.BindingContext).BlackBlueLabelStopStudyIsVisible = true;

        ((MainVM)this.BindingContext).NotAddChordTap = false;
        ((MainVM)this.BindingContext).AddChordTapCount = 3;
        ((MainVM)this.BindingContext).AddChordTapIsVisible = false;

        ((MainVM)this.BindingContext).AnswerTonicSelf = null;

        ((MainVM)this.BindingContext).BoolInterfaceIsVisible = true;

        ((MainVM)this.BindingContext).AnswerWhiteChromaticColor = Colors.White;
        ((MainVM)this.BindingContext).ChromaticAnswerTextColor = Color.FromArgb("#818181");
        ((MainVM)this.BindingContext).AnswerWhiteDiatonicColor = Colors.White;
        ((MainVM)this.BindingContext).DiatonicAnswerTextColor = Color.FromArgb("#818181");
    }
    private async void PlayButton_Clicked(object sender, EventArgs e)
    {
        #region If wanted\Custom
        // Custom
        if ((bool)((MainVM)this.BindingContext).CustomSelectionCommand.ExtendedExecute(null))
        {
            Globals.ProgramStepValue = 5;
            ((MainVM)this.BindingContext).Play2SessionIsVisible = true;
            MainPageHelpers.ResetToWriteFormationInstead();

            ((MainVM)this.BindingContext).FormationIsVisible = true;
            // RC
            await RollbackTheDisplayedScale();

            ((MainVM)this.BindingContext).BoolFormationAddChord =
            ((MainVM)this.BindingContext).FormationVallueSelect.BoolFormationAddChord;

            ((MainVM)this.BindingContext).BoolFormationChangeChord =
             ((MainVM)this.BindingContext).FormationVallueSelect.BoolFormationChangeChord;

            ((MainVM)this.BindingContext).BoolFormationRemoveChord =
             ((MainVM)this.BindingContext).FormationVallueSelect.BoolFormationRemoveChord;

            ((MainVM)this.BindingContext).BlueLineSwitchIsVisible = true;
            // Because the scale keep its shape
            ShadowsManage.SetNotShadowCursorColor();
        }
        else if (((MainVM)this.BindingContext).Formation1IsVisible)
        {
            // Your formation
            ((MainVM)this.BindingContext).RandomFormationCommand.Execute(null);
            await RollbackTheDisplayedScale();

            // RC
            if (Globals.CurrentChapTitle == MainVM.sPageCreateScale1 && Globals.ProgramStepValue == 1)
                Globals.ProgramStepValue = 0;
            else
                Globals.ProgramStepValue = 5;

            ((MainVM)this.BindingContext).FormationIsVisible = true;
            ((MainVM)this.BindingContext).Formation1IsVisible = false;

            ((MainVM)this.BindingContext).BlueLineSwitchIsVisible = true;
            // Because the scale keep its shape
            ShadowsManage.SetNotShadowCursorColor();
        }
        #endregion

        // Play 2 session - save VBBRMAUI and save scale for more easy compare after formation
        if (Globals.ProgramStepValue == 1 || Globals.ProgramStepValue == 2)
        {
            if (Globals.ProgramStepValue == 1)
            {
                BasicListOfMAUIChords BasicListOfChordsMAUI = new();
                // Save the created scale
                try
                {
                    // Save MAUI for see  if formation add scale
                    ObservableCollection<ObservableChord> CopyBVMAUICreaGamm1 = EndListOfChords.CopyBasicListOfChordsMAUI(
                            Globals.CurrentKeysDictionary[Globals.sCreatedScaleForCreationSession]);

                    // To see inside the ObservableCollection when reload - 1 MAUI - EOFV
                    if (Globals.DebugModeShortVersion)
                        foreach (var item in CopyBVMAUICreaGamm1)
                        {
                            Debug.WriteLine("--- Save MAUI for see  if formation add scale");
                            LogListViewItems(new Point(item.X4, item.Y4));
                            LogListViewItems(new Point(item.X8, item.Y8));
                            LogListViewItems(new Point(item.XX, item.YY));
                            Debug.WriteLine("--- --- --- --- --- --- --- --- --- --- ");
                        }
                    Debug.WriteLine("--- Save MAUI for see  if formation add scale");
                    Map<CreaGamm1>(CopyBVMAUICreaGamm1);
                    Debug.WriteLine("--- --- --- --- --- --- --- --- --- --- ");

                    BasicListOfChordsMAUI.BasicListOfChords = CopyBVMAUICreaGamm1;
                    BasicListOfChordsMAUI.Save(Globals.FCreaGamm1);
                }
                catch (Exception ex)
                { App.Current.MainPage.DisplaySnackbar($"Something is bad1 {ex.Message}"); }
            }

            await RollbackTheDisplayedScale();

            int size = ((MainVM)this.BindingContext).Formation1ValueSelect.Split(' ')[0].GetByteCount();

            if (Globals.ProgramStepValue == 1)
            {
                // save Formation selected
                Globals.OldPlaySessionFormationValue = ((MainVM)this.BindingContext).Formation1ValueSelect.Substring(size + 1);
                SaveTheNameOfTheChordFile(Globals.OldPlaySessionFormationValue);
            }
            else if (Globals.ProgramStepValue == 2)
            {
                // Display new chords if you change formation
                if ("▸ " + Globals.OldPlaySessionFormationValue != ((MainVM)this.BindingContext).Formation1ValueSelect)
                {
                    Globals.OldPlaySessionFormationValue = "▸ " + Globals.OldPlaySessionFormationValue;
                    // Therefore only altered chords are saved
                    ((MainVM)this.BindingContext).TempoIsVisible = true;

                    ((MainVM)this.BindingContext).TempoCommand.Execute(null);

                    while (PlayEffectClass.ChordsToBeReloaded.Length > 0)
                    {
                        string value = PlayEffectClass.ChordsToBeReloaded.Last().ToString();
                        PlayEffectClass.ChordsToBeReloaded = PlayEffectClass.ChordsToBeReloaded[..^1]; // remove here before

                        string opening = PlayEffectClass.ChordsToBeReloadedName[..1];
                        string[] names = PlayEffectClass.ChordsToBeReloadedName[1..^1].Split(',');   //without []
                        string closing = PlayEffectClass.ChordsToBeReloadedName[^1..];

                        int i = Array.IndexOf(names, (int.Parse(value) + 2).ToString());

                        List<string> nameList = names.ToList();
                        nameList.RemoveAt(i);
                        names = nameList.ToArray();

                        PlayEffectClass.ChordsToBeReloadedName = opening + string.Join(',', names) + closing;

                        (((MainVM)this.BindingContext).TempoCommand._execute as Func<Task>)();
                    }
                    Globals.ActivateThePlay = true;

                    await ValidateTheDisplayedScale();

                    ((MainVM)this.BindingContext).TempoIsVisible = false;
                }
                else
                    Globals.OldPlaySessionFormationValue = "▸ " + Globals.OldPlaySessionFormationValue;
            }

            // Show scale in datatable
            _ = ((MainVM)this.BindingContext).OpenFileToDataTableCommand.ExtendedExecute(true);
        }
        else if (Globals.ProgramStepValue == 4 || Globals.ProgramStepValue == 5)
        {
            int size = ((MainVM)this.BindingContext).Formation1ValueSelect.Split(' ')[0].GetByteCount();
            Globals.OldPlaySessionFormationValue = ((MainVM)this.BindingContext).Formation1ValueSelect.Replace(Globals.OldPlaySessionFormationValue,
                ((MainVM)this.BindingContext).Formation1ValueSelect.Substring(size + 1));
        }

        ((MainVM)this.BindingContext).FormationVallueSelect = ((MainVM)this.BindingContext).Formation1ValueSelect; // 0 = "" (When tap on random and after)
        ((MainVM)this.BindingContext).FormationRandomizeOrder = ((MainVM)this.BindingContext).Formation1RandomizeOrder;

        ((MainVM)this.BindingContext).Formation1IsVisible = false;
        ((MainVM)this.BindingContext).OpeningTheSettingsBoolean = false;

        ((MainVM)this.BindingContext).VisibleBlackBackground = false; // CAN'T BE  CHANGE
        ((MainVM)this.BindingContext).SettingsPageIsVisible = false;

        // Show how add scale
        if (Globals.ProgramStepValue == 2 &&
            Globals.IsFormationSelected)
        {
            Globals.ProgramStepValue = 3;      // Allows not counting number of attempts in this round of formation and add mod color pattrern

            BasicListOfMAUIChords BasicListOfChordsMAUI = new();
            try
            {
                // Replace scale game display by 
                ObservableCollection<ObservableChord> CopyBVMAUICreaGamm1 = BasicListOfChordsMAUI.Load(Globals.FCreaGamm1).BasicListOfChords;

                // To see inside the ObservableCollection when reload - 1 MAUI - EOFV
                if (Globals.DebugModeShortVersion)
                    foreach (var item in CopyBVMAUICreaGamm1)
                    {
                        Debug.WriteLine("--- Show how formation add scale");
                        LogListViewItems(new Point(item.X4, item.Y4));
                        LogListViewItems(new Point(item.X8, item.Y8));
                        LogListViewItems(new Point(item.XX, item.YY));
                        Debug.WriteLine("--- --- --- --- --- --- --- --- ---");
                    }

                List<string> tab = new();
                for (int i = 0; i < CopyBVMAUICreaGamm1.Count; i++)
                {
                    tab.Add("DP" + (CopyBVMAUICreaGamm1[i].Diag + 1));
                    // the point are written in reverse
                }
                Debug.WriteLine("--- Show how formation add scale");
                Map<CreaGamm5>(tab);
                Debug.WriteLine("--- --- --- --- ---");
            }
            catch (Exception ex)
            { App.Current.MainPage.DisplaySnackbar($"Something is bad2 {ex.Message}"); }

            // Transfer on general fretboard's MAUI
            _ = ((MainVM)this.BindingContext).TranferOldSaveCommand.ExtendedExecute(false);

            ((MainVM)this.BindingContext).TonicPositionIsVisible = true;
            ((MainVM)this.BindingContext).FormationIsVisible = false;

            // Delete difficulty counters
            Globals.ConfirmationFlag = true;
            Globals.ProgramStepValue = 0;
            Globals.NumberOfChordsForAutoriseShuffle1 = 0;
            Globals.NumberOfChordsForAutoriseShuffle2 = 0;

            // Play in shuffle and with the one by one feature
            ((MainVM)this.BindingContext).ArticulationTempoCommand.Execute(null);
        }
        else if (Globals.ProgramStepValue == 4)
        {
            Globals.ProgramStepValue = 0;

            ((MainVM)this.BindingContext).RandomFormationCommand.Execute(null);

            ((MainVM)this.BindingContext).TonicPositionIsVisible = true;
        }

        ((MainVM)this.BindingContext).CoverIsVisible = false;

        ((MainVM)this.BindingContext).RunReset2 = true;
    }

    private async void DisplayButton_Clicked(object sender, EventArgs e)
    {
        switch (await MainPressed(true))
        {
            case 0: // Return                        
                return;

            case 1: // if Formation's mode            
                if (App.Current.MainPage is null || (bool)((MainVM)this.BindingContext).CustomSelectionCommand.ExtendedExecute(null)) break;
                else
                {
                    ((MainVM)this.BindingContext).Formation1ValueSelect = ((MainVM)this.BindingContext).FormationVallueSelect;
                    ((MainVM)this.BindingContext).Formation1RandomizeOrder = ((MainVM)this.BindingContext).FormationRandomizeOrder;
                }
                break;

            default:
                break;
        }

        if (Globals.RememberChord != "")
        {
            Globals.ListOfChordsAndChangeChordsValuePerStudyType[2][Globals.CurrentStudyTypeIntValue]
                += Globals.RememberChord + ";";
            Globals.ListOfChordsAndChangeChordsValuePerStudyType[2][Globals.CurrentStudyTypeIntValue] =
                Globals.ListOfChordsAndChangeChordsValuePerStudyType[2][Globals.CurrentStudyTypeIntValue][..^1];

            Globals.ListOfChordsAndChangeChordsValuePerStudyType[3][Globals.CurrentStudyTypeIntValue]
                += ((MainVM)this.BindingContext).DisplayPicBool + ";";
            Globals.ListOfChordsAndChangeChordsValuePerStudyType[3][Globals.CurrentStudyTypeIntValue] =
                Globals.ListOfChordsAndChangeChordsValuePerStudyType[3][Globals.CurrentStudyTypeIntValue][..^1];
            Globals.RememberChord = "";
        }

        ((MainVM)this.BindingContext).CoverIsVisible = false;
        Globals.IsFormationSelected = false;

        ((MainVM)this.BindingContext).TempoCommand.Execute(null);
    }

    private async void TempoButton_Clicked(object sender, EventArgs e)
    {
        ((MainVM)this.BindingContext).TempoIsVisible = true;
        ((MainVM)this.BindingContext).TempoCommand.Execute(null);
        ((MainVM)this.BindingContext).TempoIsVisible = false;

        Globals.ConfirmationFlag = true;

        await ValidateTheDisplayedScale();
    }

    #endregion

    #region Reset and refresh button - StopPlay (together but independs (◕‿◕)♡)
    private void BtResetButton_Clicked(object sender, EventArgs e)
    {
        _ = ((MainVM)this.BindingContext).TonicityResetLabel1Command.ExtendedExecute(null);
        ((MainVM)this.BindingContext).RunReset = false;
        ((MainVM)this.BindingContext).RunReset2 = true;
    }

    private void StopPlayButton_Clicked(object sender, EventArgs e)
    {
        ShadowsManage.ShadowsList.ForEach((ele) =>
        {
            ele.IsVisible = false;
        });

        if (((MainVM)this.BindingContext).RoundCompleted)
        {
            Globals.NumberOfTriesForIncTone2 = 0;

            Globals.ConfirmationFlag = true;
            ((MainVM)this.BindingContext).TitleYourFormationIsVisible = false;

            ((MainVM)this.BindingContext).MauiAppThemeBinding = AppTheme.Light;
            ((MainVM)this.BindingContext).LabelStopStudyTextColor = Color.FromArgb("#009BC0");

            _ = ((MainVM)this.BindingContext).TonicityResetLabel1Command.ExtendedExecute(null);
            ((MainVM)this.BindingContext).RunReset = false;
            ((MainVM)this.BindingContext).RunReset2 = true;

            ((MainVM)this.BindingContext).FormationIsVisible = false;

            ((MainVM)this.BindingContext).Play2SessionIsVisible = false;

            ((MainVM)this.BindingContext).BoolInterfaceIsVisible = true;
        }
        else if (Globals.ConfirmationFlag)
        {
            if ((bool)((MainVM)this.BindingContext).CustomSelectionCommand.ExtendedExecute(null))
            {
                ((MainVM)this.BindingContext).FormationIsVisible = false;
                ((MainVM)this.BindingContext).Play2SessionIsVisible = false;

                if (Globals.DebugModeShortVersion)
                    Debug.WriteLine(">" + ObservableChord.NameOfSaveChordFile);
            }
            else if (((MainVM)this.BindingContext).Formation1IsVisible)
            {
                ((MainVM)this.BindingContext).FormationVallueSelect = "";

                ((MainVM)this.BindingContext).FormationIsVisible = false;
                ((MainVM)this.BindingContext).Play2SessionIsVisible = false;
                ((MainVM)this.BindingContext).Formation1IsVisible = false;

                if (Globals.DebugModeShortVersion)
                    Debug.WriteLine(">" + ObservableChord.NameOfSaveChordFile);
            }
            else if (Globals.CurrentChapTitle != MainVM.sPageReading4 && Globals.CurrentChapTitle != MainVM.sPageReading5 &&
                Globals.CurrentChapTitle != MainVM.sPageCreateScale1 && Globals.CurrentChapTitle != MainVM.sPageCreateScale2 &&
                Globals.CurrentChapTitle != MainVM.sPageCreateScale3) // to allow custom, formation but when not in div without
            {
                LoadTheSettings();
            }
        }

        ((MainVM)this.BindingContext).BoolInterfaceIsVisible = true;

        ((MainVM)this.BindingContext).ImageButtonRunCommand.Execute(null);

        ((MainVM)this.BindingContext).Play2SessionIsVisible = false;
        ((MainVM)this.BindingContext).CoverIsVisible = false;
        ((MainVM)this.BindingContext).BlackBlueLabelPreviousIsVisible = false;

        if (Globals.CurrentChapTitle == MainVM.sPageCreateScale1)
        {
            Globals.ProgramStepValue = 1;
        }
    }

    #endregion

    #region Shift ± all accords and Display's Pick Command (put chord in puts ↓ tap in chrono)

    private void ShiftPlusButton_Clicked(object sender, EventArgs e)
    {
        Globals.ConfirmationFlag = true;

        OnShiftPlusClicked(null, null);
    }

    private void ShiftMinusButton_Clicked(object sender, EventArgs e)
    {
        Globals.ConfirmationFlag = true;
        OnShiftMinusClicked(null, null);
    }

    private async void DisplayPickButton_Clicked(object sender, EventArgs e)
    {
        await MainPressed(false);
    }

    #endregion

    #region Tap a button and it's celebrated - TONIC buttons control
    private async void LabelSelfTonic_Tapped(object sender, EventArgs e)
    {
        if (((MainVM)this.BindingContext).BlackAndWhiteLabelStopStudyVisible)
            await HowIndicatePosition(((MainVM)this.BindingContext).AnswerTonicSelf, ((MainVM)this.BindingContext).FormationVallueSelect);
    }

    #endregion

    #region Zoom In-Out On scroll fretboard
    private void PlusButton_Clicked(object sender, EventArgs e)
    {
        if (--ObservableChord.NFScaleZoom == 0)
            ObservableChord.NFScaleZoom = 1;

        _ = ((MainVM)this.BindingContext).PlusButtonCommand.ExecuteAsync(null);
    }

    private void MinusButton_Clicked(object sender, EventArgs e)
    {
        if (++ObservableChord.NFScaleZoom == 8)
            ObservableChord.NFScaleZoom = 7;

        _ = ((MainVM)this.BindingContext).PlusButtonCommand.ExecuteAsync(null);
    }

    #endregion
    #region Buttons Read | Utilisation ♪♫ (≧◡≦)♡ 
    private void OnScaleChordsLabelClicked(object sender, EventArgs e)
    {
        // To avoid malfunction - Sequences of clicks and page changes
        if (((MainVM)this.BindingContext).SettingsPageIsVisible)
            return;

        ((MainVM)this.BindingContext).SettingsPageIsVisible = true;
    }

    #endregion Read

    #region Zone pour les accords + Label réglages droite à cocher

    private async void MissingBtconfirmLabelClicked(object sender, EventArgs e)
    {
        if (((MainVM)this.BindingContext).RoundCompleted)
        {
            ((MainVM)this.BindingContext).FinishRoundPageIsVisible = false;
            ((MainVM)this.BindingContext).FinishRoundPopupScaleX = 0.99;
            ((MainVM)this.BindingContext).FinishRoundPopupScaleY = 0.99;

            if (App.Current.MainPage is not null)
            {
                if (DeviceInfo.Platform == DevicePlatform.Android)
                    App.Current.MainPage.BackgroundColor = Colors.Black;
                else if (DeviceInfo.Platform == DevicePlatform.iOS)
                    App.Current.MainPage.BackgroundColor = Colors.White;
            }

            Globals.ShadowCursorValue = "";
            Globals.NumberOfTriesForIncTone2 = 0;

            #region Switch Red = Dark = ✅ ✔    or Blue = Light = ✓

            MainVM.StateOfPlay state = MainVM.SwitchStateOfTheScale();

            if (state == MainVM.StateOfPlay.GreenDark || state == MainVM.StateOfPlay.BlueLight)
            {
                ((MainVM)this.BindingContext).MauiAppThemeBinding = AppTheme.Light;
                ((MainVM)this.BindingContext).LabelStopStudyTextColor = Color.FromArgb("#009BC0");

                MainVM.SwitchRedDarkGreenTickLightBlue(false, Globals.sGreenTickLight);
            }
            else if (state == MainVM.StateOfPlay.RedDark)
            {
                ((MainVM)this.BindingContext).MauiAppThemeBinding = AppTheme.Dark;
                ((MainVM)this.BindingContext).LabelStopStudyTextColor = Colors.Red;

                MainVM.SwitchRedDarkGreenTickLightBlue(false, Globals.sRedLight);
            }

            #endregion


            ((MainVM)this.BindingContext).RoundCompleted = false;
            ((MainVM)this.BindingContext).ListOfChoiceRank = ""; //Rank Difficulties

            ((MainVM)this.BindingContext).BlueLineSwitchIsVisible = true;

            FileCustom FC = new();
            int NumberOfButFormation = FC.LoadFormationFileName().Length;
            if (((MainVM)this.BindingContext).SelectedFormationLocalStorage >= NumberOfButFormation ||
                (Globals.SaveBtRoundCompletedTrue > Globals.NumberOfShuffle - 1 &&
                Globals.TitleBtRoundCompletedTrueSave == Globals.AppTextDico["_NumSession"]!) ||
                (Globals.SaveBtRoundCompletedTrue > Globals.NumberOfValidation - 1 &&
                Globals.TitleBtRoundCompletedTrueSave != Globals.AppTextDico["_NumSession"]!))
            { await PlayTheSequence(true); }
            else if (((MainVM)this.BindingContext).SelectedFormationLocalStorage < NumberOfButFormation)
            {
                string l = "; "; // List for formationsList

                for (int i = 0; i < NumberOfButFormation; i++)
                {
                    Globals.FormationValuePerChapType[Globals.CurrentStudyTypeIntValue] = l = string.Join(';', FC.FormationsList);
                    if (((MainVM)this.BindingContext).SelectedFormationLocalStorage != NumberOfButFormation)
                    {
                        ((MainVM)this.BindingContext).SelectedFormationLocalStorage++;
                        ((MainVM)this.BindingContext).Formation1ValueSelect = FC.FormationsList[((MainVM)this.BindingContext).SelectedFormationLocalStorage];
                    }
                    else
                    {
                        ((MainVM)this.BindingContext).SelectedFormationLocalStorage = 0;
                        ((MainVM)this.BindingContext).Formation1ValueSelect = FC.FormationsList[((MainVM)this.BindingContext).SelectedFormationLocalStorage];
                    }

                    if (FC.LoadFormationFileName().ToList().IndexOf(((MainVM)this.BindingContext).Formation1ValueSelect) != -1)
                        break;
                }

                Globals.FormationValuePerChapType[Globals.CurrentStudyTypeIntValue] =
               ((MainVM)this.BindingContext).Formation1ValueSelect + $";{l};{1}";
            }
        }
        else if (!Globals.ConfirmationFlag) // new only if select accords
        {
            SetPreviousChordsDisplay();

            ((MainVM)this.BindingContext).SettingsPageIsVisible = false;
            ((MainVM)this.BindingContext).VisibleBlackBackground = false;

            ShadowsManage.ShadowsList.ForEach(ele =>
            {
                ele.IsVisible = false;
            });

            await ((MainVM)this.BindingContext).CurrentChapterCommand.ExecuteAsync(null);
        }
        else
            Globals.ConfirmationFlag = false; // remove ResetChord
    }
    #endregion

    #region Randomise Formation - After first Formation 1 - end Formation 2 session - CMD

    // Randomise formation, play next session formation, Formation2 CMD (You're welcome Suggah ◕‿◕⁀*・゚✧* ʚ(◍⃙ᗨ(◍⃙ᗨ)◍⃙)ɞ *✧゚・⁀*◕‿◕)✌︎━|
    /// <summary>
    /// 1 - Hide & randomise the source code chord. 2 - Randomise and place in the cards the answer from the source code.
    /// 3 - Change colors formation code. 4 - Randomise formation while play. 5 - Shuffle after formation. 6 - Manage Cmd Button Tonic
    /// </summary>
    private async Task RandomFormation()
    {
        // Always play formation when displayed
        ((MainVM)this.BindingContext).FormationIsVisible = true;

        if (((MainVM)this.BindingContext).FormationVallueSelect ==
               Globals.AppTextDico["_RandomFormationVoice1"] || ((MainVM)this.BindingContext).FormationVallueSelect ==
               Globals.TurnQuestionnaryDico[Globals.AppTextDico["_RandomFormationVoice2"]!])
        {
            // 4- Shuffle allow
            // Used the third and print the 2nd formation if differents but it's not the same
            string[] formationlist = new FileCustom().LoadFormationFileName();
            string before = ((MainVM)this.BindingContext).Formation1ValueSelect;
            Random random = new();

            do
            {
                //Randomize message 3
                ((MainVM)this.BindingContext).FormationVallueSelect = Globals.TurnQuestionnaryDico[Globals.AppTextDico["_TurnQuestionnaryVoice1"]!]
                    + "; " + formationlist[random.Next(0, formationlist.Length)];
                // Last message for Instagram message and in-game formation
                ((MainVM)this.BindingContext).Formation1ValueSelect =
                    Globals.AppTextDico["_RandomFormationVoice2"]!
                    + Globals.TurnFormationDico[Globals.AppTextDico["_TurnFormationVoice"]!]
                    + "; " + ((MainVM)this.BindingContext).FormationVallueSelect[(((MainVM)this.BindingContext).FormationVallueSelect.LastIndexOf(' ')+1)..];
            }
            while (before == ((MainVM)this.BindingContext).Formation1ValueSelect);

            Globals.OldPlaySessionFormationValue =
                ((MainVM)this.BindingContext).Formation1ValueSelect
                    .Substring(((MainVM)this.BindingContext).Formation1ValueSelect.LastIndexOf(' ')); // remove name qnd keep file number path (multi path requiered)

            ((MainVM)this.BindingContext).Formation1IsVisible = false;
            ((MainVM)this.BindingContext).FormationVallueSelect = "";
        }

        if (Globals.CurrentChapTitle != MainVM.sPageReading6 && Globals.CurrentChapTitle !=
            MainVM.sPageCreateScale1 && Globals.CurrentChapTitle != MainVM.sPageCreateScale2 &&
            Globals.CurrentChapTitle != MainVM.sPageCreateScale3 || Globals.RetryButtonIsClicked == true) // to allow custom, formation and not in div
        {
            if (Globals.WantItInRetryButton)
            {
                Globals.WantItInRetryButton = false;
            }

            if (Globals.RandomFormationAnd3rdSession || Globals.RetryButtonIsClicked)
            {
                _ = ((MainVM)this.BindingContext).OpenFileToDataTableCommand.ExtendedExecute(true);
                ((MainVM)this.BindingContext).FormationIsVisible = true;
            }

            // display and play wellform chords formation
            if (((MainVM)this.BindingContext).FormationIsVisible)
            {
                string newvalue;
                Point[] value;

                // 5- Shuffle after formation
                Point[] destination = new Point[50]; // for asset panel

                // "90" Remove before "1;= DP10;1" in order to convert in Point2 for "(int)point2.Y,(int)point2.X"
                if (Globals.SolfedgeListIntervalValuePerChapType[Globals.CurrentStudyTypeIntValue] != Globals.INTERVALLES_SOLFEGE[0])
                    newvalue = ((MainVM)this.BindingContext).FormationVallueSelect.Substring(4) + ";1;1;1";
                else
                    newvalue = ((MainVM)this.BindingContext).FormationVallueSelect.Substring(4) + ";1";

                Point[] value1 = new Point[2];

                // Convert labels' value to Integer
                if (!Globals.RandomFormationAnd3rdSession)
                {
                    // Can't be complet string char because: "ÆD10;1;1;1;false" and also format 
                    //"solfegeListInterval" with n°on this option. Nothing preceed ✓ D2:2;1;1;true;1 ▸▸▸▸ 2 + "DIAG "
                    //If random (in play), set same VBBRMAUI as playable

                    value = ConvertRandomValue((valuerandom =>
                    {
                        value1[0] = new Point(Convert.ToInt32(valuerandom.X), Convert.ToInt32(valuerandom.Y));
                        value1[1] = valuerandom;
                        return value1;
                    }));
                }
                else
                {
                    // Can't be complet string char because: "ÆD10;1;1;1;false" and also format 
                    //"solfegeListInterval" with n°on this option. Nothing preceed ✓ D2:2;1;1;true ▸▸▸▸ 2 + "DIAG "

                    value = ConvertRandomValue((valuerandom =>
                    {
                        value1[0] = new Point(Convert.ToInt32(valuerandom.X), Convert.ToInt32(valuerandom.Y));
                        value1[1] = valuerandom;
                        return value1;
                    }));
                }

                // 1 - Hide & randomise the source code chord
                //     create a layer and remove/and/randomise/the/answer/after/from/the/sauce/code/when/play
                RandomFormationVBBRMAUIAndShape(newvalue, destination, value1);

                // 2 - Randomise and place in the cards the answer from the source code
                destination = await RandomFormationCmdBtVBBR(newvalue, destination, value1);

                // 3 - change colors formation code
                if (!((MainVM)this.BindingContext).FormationIsVisible && Globals.ProgramStepValue != 7)
                {
                    // shadownToBePlace = answer // Replace this/this/chord ; make the motivation low
                    SetColorModFormation(destination);
                    if (!ShadowsManage.ShadowsList[0].IsVisible)
                        ShadowsManage.Init();
                }

                ((MainVM)this.BindingContext).FormationVallueSelect = "";
                ((MainVM)this.BindingContext).FormationIsVisible = false;

                if (!((MainVM)this.BindingContext).FormationIsVisible)
                    await Task.Delay(GetTimeoutTime(((MainVM)this.BindingContext).FormationRandomizeOrder[
                        ((MainVM)this.BindingContext).FormationRandomizeOrder.Keys.ToArray()[0]].
                        ElementAt(((MainVM)this.BindingContext).LimitOfChordsIndex), 0, 530, 0, 0));
            }
        }
        else
        {
            // 6- Manage  Tonic Command Button after after play 1 formation or others
            if (((MainVM)this.BindingContext).CurrentChapTitle == MainVM.sPageReading6 ||
                ((MainVM)this.BindingContext).CurrentChapTitle == MainVM.sPageCreateScale1 ||
                ((MainVM)this.BindingContext).CurrentChapTitle == MainVM.sPageCreateScale2 ||
                ((MainVM)this.BindingContext).CurrentChapTitle == MainVM.sPageCreateScale3)
            {
                Debug.WriteLine("◦◦◦ HowIndicatePosition overhere in sPageReading6 (last page)");
                // Never active here because datatable isn't visible here
                if (((MainVM)this.BindingContext).DataTableIsVisible)
                    await HowIndicatePosition(((MainVM)this.BindingContext).AnswerTonicSelf, ((MainVM)this.BindingContext).FormationVallueSelect);
            }

            FileCustom FC = new();
            int NumberOfButFormation = FC.LoadFormationFileName().Length;

            if (((MainVM)this.BindingContext).SelectedFormationLocalStorage >= NumberOfButFormation)
            {
                string value = "";
                if (Globals.CurrentChapTitle != MainVM.sPageReading6)
                {
                    // 5- Shuffle after formation allow
                    if (Globals.RandomFormationAndShuffle && Globals.ProgramStepValue != 3)
                    {
                        value = (bool)((MainVM)this.BindingContext).FormationVallueSelect.Contains('1') ?
                            Globals.AppTextDico["_SessionListen"]!
                            : Globals.AppTextDico["_SessionListen"] + $"{((MainVM)this.BindingContext).FormationVallueSelect[(((MainVM)this.BindingContext).FormationVallueSelect.LastIndexOf(' ') + 1)..]}";
                        ((MainVM)this.BindingContext).FormationVallueSelect = "";

                        await ShufflePlay(((MainVM)this.BindingContext).BasicListOfChordsCount);
                    }
                    else if (!Globals.RandomFormationAndShuffle && Globals.ProgramStepValue != 3)
                    {
                        value = (bool)((MainVM)this.BindingContext).FormationVallueSelect.Contains('1') ?
                            Globals.AppTextDico["_SessionListen"]!
                            : Globals.AppTextDico["_SessionListen"] + $"{((MainVM)this.BindingContext).FormationVallueSelect[(((MainVM)this.BindingContext).FormationVallueSelect.LastIndexOf(' ') + 1)..]}";
                        ((MainVM)this.BindingContext).FormationVallueSelect = "";

                        await ShufflePlay(((MainVM)this.BindingContext).BasicListOfChordsCount);
                    }

                    if (!((MainVM)this.BindingContext).ListenSessionLabel.Contains('('))
                        ((MainVM)this.BindingContext).ListenSessionLabel = value;

                    ((MainVM)this.BindingContext).FormationIsVisible = false;
                }

                ((MainVM)this.BindingContext).OpeningTheSettingsBoolean = false;
                ((MainVM)this.BindingContext).VisibleBlackBackground = false; // CAN'T BE  CHANGE
                ((MainVM)this.BindingContext).SettingsPageIsVisible = false;

                if (((MainVM)this.BindingContext).CurrentChapTitle == MainVM.sPageReading6)
                    ((MainVM)this.BindingContext).RunReset2 = true;
            }
            else
            {
                ((MainVM)this.BindingContext).FormationIsVisible = true;
                ((MainVM)this.BindingContext).BoolInterfaceIsVisible = false;

                if (((MainVM)this.BindingContext).CurrentChapTitle == MainVM.sPageReading6)
                    ((MainVM)this.BindingContext).RunReset2 = true;
            }
        }

        if ((Globals.CurrentChapTitle == MainVM.sPageReading6 || Globals.CurrentChapTitle == MainVM.sPageCreateScale1 || Globals.CurrentChapTitle == MainVM.sPageCreateScale2 ||
            Globals.CurrentChapTitle == MainVM.sPageCreateScale3) && Globals.RandomFormationAnd3rdSession != true)
        {
            if (Globals.DressingSetIsVisible != true && Globals.DoneQuestionaryIsVisible != true &&
                Globals.FlagNoPickNoIntExer != true && Globals.FlagNotIntSecond != true)
            {
                ((MainVM)this.BindingContext).FormationVallueSelect = "";

                Globals.DressingSetIsVisible = false;
                Globals.DoneQuestionaryIsVisible = false;
                Globals.FlagNoPickNoIntExer = false;
            }

            if (((MainVM)this.BindingContext).SelectedFormationLocalStorage >= new FileCustom().LoadFormationFileName().Length)
                if (!((MainVM)this.BindingContext).ListenSessionLabel.Contains('('))
                    if (Globals.DressingSetIsVisible != true && Globals.DoneQuestionaryIsVisible != true &&
                        Globals.FlagNoPickNoIntExer != true && Globals.FlagNotIntSecond != true)
                        ((MainVM)this.BindingContext).ListenSessionLabel = Globals.AppTextDico["_SessionListen"]!;
        }
    }
    #endregion
}
