/*
 * View model for a settings and help page. It exposes localized labels and version numbers as
 * change-notifying properties, and commands that change app-wide preferences. Those preferences
 * live in static App fields such as silentOrSonoreMode, leftOrRightHanded and userPrefLanguage.
 * The commands write the new value there, update the matching label, persist it through Transvers,
 * and then navigate or notify. Changing the language switches the thread and default cultures
 * first, then reassigns every label so bound views redraw in the new language.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DorveMex.Resources.Lang;
using Microsoft.Maui.ApplicationModel;
namespace DorveMex.MVVMViewModel;

public class QuestionsVM : BaseVM
{
    #region Properties
    public bool DeveloperButtonIsVisible => false;
    /// <summary>
    /// Computed once per instance as a tenth of App.screenHeight, so a screen height of 800 gives
    /// 80. Later changes to App.screenHeight are not reflected, because the field is readonly.
    /// </summary>
    readonly double titleHelpHeight = App.screenHeight/10;
    public double TitleHelpHeight => titleHelpHeight;
    /// <summary>
    /// Each label is read from LangResource when the view model is created. ChangeLanguageCmd
    /// reassigns them after a culture change, and each setter raises PropertyChanged only when the
    /// text actually differs.
    /// </summary>
    private string lastVersionText = LangResource.LastVersion;
    public string LastVersionText
    {
        get => lastVersionText;
        set
        {
            if (lastVersionText != value)
            {
                lastVersionText = value;
                RaisePropertyChanged(nameof(LastVersionText));
            }
        }
    }
    private string currentVersionText = LangResource.CurrentVersion;
    public string CurrentVersionText
    {
        get => currentVersionText;
        set
        {
            if (currentVersionText != value)
            {
                currentVersionText = value;
                RaisePropertyChanged(nameof(CurrentVersionText));
            }
        }
    }
    private string getLatestVersionText = LangResource.GetLatestVersion;
    public string GetLatestVersionText
    {
        get => getLatestVersionText;
        set
        {
            if (getLatestVersionText != value)
            {
                getLatestVersionText = value;
                RaisePropertyChanged(nameof(GetLatestVersionText));
            }
        }
    }
    private string versionText = LangResource.Version;
    public string VersionText
    {
        get => versionText;
        set
        {
            if (versionText != value)
            {
                versionText = value;
                RaisePropertyChanged(nameof(VersionText));
            }
        }
    }
    /// <summary>
    /// The label names the mode the user would switch to, not the current one: in "SilentMode" it
    /// offers sonore mode, and any other value offers silent mode. SilentOrSonoreModeCmd and
    /// ChangeLanguageCmd keep the same rule.
    /// </summary>
    private string changeSilentOrSonoreMode = App.silentOrSonoreMode == "SilentMode" ? LangResource.ChangeToSonoreMode : LangResource.ChangeToSilentMode;
    public string ChangeSilentOrSonoreModeText
    {
        get => changeSilentOrSonoreMode;
        set
        {
            if (changeSilentOrSonoreMode != value)
            {
                changeSilentOrSonoreMode = value;
                RaisePropertyChanged(nameof(ChangeSilentOrSonoreModeText));
            }
        }
    }
    private string guideText = LangResource.Guide;
    public string GuideText
    {
        get => guideText;
        set
        {
            if (guideText != value)
            {
                guideText = value;
                RaisePropertyChanged(nameof(GuideText));
            }
        }
    }
    private string webSiteText = LangResource.WebSite;
    public string WebSiteText
    {
        get => webSiteText;
        set
        {
            if (webSiteText != value)
            {
                webSiteText = value;
                RaisePropertyChanged(nameof(WebSiteText));
            }
        }
    }
    private string feedBackText = LangResource.FeedBack;
    public string FeedBackText
    {
        get => feedBackText;
        set
        {
            if (feedBackText != value)
            {
                feedBackText = value;
                RaisePropertyChanged(nameof(FeedBackText));
            }
        }
    }
    private string changeLanguageText = LangResource.ChangeLanguage;
    public string ChangeLanguageText
    {
        get => changeLanguageText;
        set
        {
            if (changeLanguageText != value)
            {
                changeLanguageText = value;
                RaisePropertyChanged(nameof(ChangeLanguageText));
            }
        }
    }
    /// <summary>
    /// Offers the opposite handedness: "LeftHanded" shows the switch to right-handed, and any other
    /// value shows the switch to left-handed.
    /// </summary>
    private string changeToLHorToRHText = App.leftOrRightHanded == "LeftHanded" ? LangResource.ChangeToRH : LangResource.ChangeToLH;
    public string ChangeToLHorToRHText
    {
        get => changeToLHorToRHText;
        set
        {
            if (changeToLHorToRHText != value)
            {
                changeToLHorToRHText = value;
                RaisePropertyChanged(nameof(ChangeToLHorToRHText));
            }
        }
    }
    private string fullChordPositionsText = LangResource.ChordPositions;
    public string FullChordPositionsText
    {
        get => fullChordPositionsText;
        set
        {
            if (fullChordPositionsText != value)
            {
                fullChordPositionsText = value;
                RaisePropertyChanged(nameof(FullChordPositionsText));
            }
        }
    }
    private string guitarNeckText = LangResource.GuitarNeck;
    public string GuitarNeckText
    {
        get => guitarNeckText;
        set
        {
            if (guitarNeckText != value)
            {
                guitarNeckText = value;
                RaisePropertyChanged(nameof(GuitarNeckText));
            }
        }
    }
    /// <summary>
    /// Stays empty until the constructor copies the installed version number from App.
    /// </summary>
    private string version = "";
    public string Version
    {
        get => version;
        set
        {
            if (version != value)
            {
                version = value;
                RaisePropertyChanged(nameof(Version));
            }
        }
    }
    private string lastVersion = "";
    public string LastVersion
    {
        get => lastVersion;
        set
        {
            if (lastVersion != value)
            {
                lastVersion = value;
                RaisePropertyChanged(nameof(LastVersion));
            }
        }
    }
    /// <summary>
    /// Starts false, and GetLatestVersionCmd sets it back to false; no code in this class sets it
    /// to true.
    /// </summary>
    private bool askForNewVersionIsVisible;
    public bool AskForNewVersionIsVisible
    {
        get => askForNewVersionIsVisible;
        set
        {
            if (askForNewVersionIsVisible != value)
            {
                askForNewVersionIsVisible = value;
                RaisePropertyChanged(nameof(AskForNewVersionIsVisible));
            }
        }
    }
    /// <summary>
    /// Every read returns a fresh array of ten false entries, so values written into a returned
    /// array are not kept.
    /// </summary>
    public bool[] CapoIsVisible => new bool[10];
    #endregion

    #region Constructor
    public QuestionsVM()
    {
        // Records this page's name in shared App state under the field used for the one-chord
        // page.
        App.staticPreviousPageNameForOneChordPage = "QuestionsPage";

        // Both version numbers are copied from App statics at construction and do not refresh
        // while the page stays alive.
        Version = App.staticInstalledVersionNumber;
        LastVersion = App.staticLatestVersionNumber;
        HelpIsVisible = false;
    }
    #endregion

    #region Commands
    /// <summary>
    /// The URL arrives as the command parameter from the binding and is handed to
    /// Launcher.OpenAsync. A new command object is built on each access of the property.
    /// </summary>
    public RelayCommand<string> TapWebCommand
    {
        get
        {
            return new RelayCommand<string>(async (url) =>
            {
                await Launcher.OpenAsync(url);
            });
        }
    }
    /// <summary>
    /// These expression-bodied properties also create a new command instance every time they are
    /// read.
    /// </summary>
    public AsyncRelayCommand SilentOrSonoreModeCommand => new AsyncRelayCommand(SilentOrSonoreModeCmd);
    public AsyncRelayCommand LeftOrRightHandedCommand => new AsyncRelayCommand(LeftOrRightHandedAsyncCmd);
    public AsyncRelayCommand GetLatestVersionCommand => new AsyncRelayCommand(GetLatestVersionCmd);
    public AsyncRelayCommand NavigationToGuideCommand => new AsyncRelayCommand(NavigationToGuideAsyncCmd);
    public AsyncRelayCommand ChangeLanguageCommand => new AsyncRelayCommand(ChangeLanguageCmd);
    public RelayCommand PressLogoCommand => new RelayCommand(PressLogoCmd);
    public RelayCommand ReleaseLogoCommand => new RelayCommand(ReleaseLogoCmd);
    /// <summary>
    /// Press and release together show the symbol legend only while the logo is held down.
    /// </summary>
    void PressLogoCmd()
    {
        LegendSymbolsIsVisible = true;
    }
    void ReleaseLogoCmd()
    {
        LegendSymbolsIsVisible = false;
    }
    /// <summary>
    /// The activity indicator is started before navigation and stopped only after the navigation
    /// task completes.
    /// </summary>
    private async Task NavigationToGuideAsyncCmd()
    {
        await RunActInd();
        await TransversNavigation.NavigateToGuideAsync();
        await StopActInd(); 
    }
    /// <summary>
    /// Toggles between the two modes: "SilentMode" becomes "SonoreMode", and every other value
    /// becomes "SilentMode". The label and the toast are updated to match the new mode before the
    /// preference is saved.
    /// </summary>
    private async Task SilentOrSonoreModeCmd()
    {
        if (App.silentOrSonoreMode == "SilentMode")
        {
            App.silentOrSonoreMode = "SonoreMode";
            ChangeSilentOrSonoreModeText = LangResource.ChangeToSilentMode;
            await Transvers.Toast(LangResource.SonoreMode, 3, new Thickness(10), App.static3XLsize, App.color_F);
        }
        else
        {
            App.silentOrSonoreMode = "SilentMode";
            ChangeSilentOrSonoreModeText = LangResource.ChangeToSonoreMode;
            await Transvers.Toast(LangResource.SilentMode, 3, new Thickness(10), App.static3XLsize, App.color_F);
        }
        // Saving runs after App.silentOrSonoreMode has been changed, so the device stores the new
        // mode. Navigation then returns to the guitar neck page.
        Transvers.SaveUserPrefSilentOrSonoreModeInDevice();
        await TransversNavigation.NavigateToGuitarNeckAsync();
    }
    /// <summary>
    /// Same sequence as the sound-mode toggle: flip the App field, update the label, show a toast,
    /// save, and navigate to the guitar neck page.
    /// </summary>
    private async Task LeftOrRightHandedAsyncCmd()
    {
        if (App.leftOrRightHanded == "LeftHanded")
        {
            App.leftOrRightHanded = "RightHanded";
            ChangeToLHorToRHText = LangResource.ChangeToLH;
            await Transvers.Toast(LangResource.RightHmode, 3, new Thickness(10), App.static3XLsize, App.color_F);
        }
        else
        {
            App.leftOrRightHanded = "LeftHanded";
            ChangeToLHorToRHText = LangResource.ChangeToRH;
            await Transvers.Toast(LangResource.LeftHmode, 3, new Thickness(10), App.static3XLsize, App.color_F);
        }
        Transvers.SaveUserPrefleftOrRightHandedInDevice();
        await TransversNavigation.NavigateToGuitarNeckAsync();
        // Registered recipients of LorRhandedMessage are notified only after the navigation has
        // completed.
        WeakReferenceMessenger.Default.Send(new DorveMex.Messages.LorRhandedMessage());
    }
    /// <summary>
    /// The prompt is hidden once Transvers.GetLatestVersion has finished.
    /// </summary>
    private async Task GetLatestVersionCmd()
    {
        await Transvers.GetLatestVersion();
        AskForNewVersionIsVisible = false;
    }
    /// <summary>
    /// Méthode pour proposer la liste des langues à afficher
    /// </summary>

    private async Task ChangeLanguageCmd()
    {
        // The mapping is rebuilt before the sheet is shown, so the button texts come from each
        // entry's LanguageNameFunc. The sheet has no cancel or destruction button.
        App.InitializelanguageMapping();
        string selectedLanguage = await App.currentAppMainPage.DisplayActionSheet(
            LangResource.ChangeLanguage,
            null,
            null,
            App.languageMapping.Select(m => m.LanguageNameFunc()).ToArray());

        // A null result means the sheet was dismissed without a choice, and nothing is changed.
        if (selectedLanguage == null)
            return;

        // Single throws if no entry or more than one entry yields the chosen name. The name came
        // from this same list, so at least one entry matches.
        var newCulture = App.languageMapping
                .Single(m => m.LanguageNameFunc() == selectedLanguage)
                .CultureCode;

        // An entry with a null CultureCode keeps the current culture, while the saved preference
        // becomes "en". For example, an entry whose code is "fr" gives culture fr and saves "fr".
        var culture = newCulture != null
                      ? new System.Globalization.CultureInfo(newCulture)
                      : System.Globalization.CultureInfo.CurrentCulture;

        // Setting both the current thread and the defaults for new threads keeps later work on
        // other threads in the same culture. LocalizationResourceManager is then switched so
        // resources bound through it update as well.
        System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = culture;
        System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture;
        LocalizationResourceManager.Instance.SetCulture(culture);

        App.userPrefLanguage = newCulture ?? "en";
        Transvers.SaveUserPrefLanguageInDevice();
        // The two toggle labels are recomputed from the current modes, so they keep the "offer the
        // opposite" rule in the new language.
        if (App.leftOrRightHanded == "LeftHanded")
        {
            ChangeToLHorToRHText = LangResource.ChangeToRH;
        }
        else
        {
            ChangeToLHorToRHText = LangResource.ChangeToLH;
        }
        if (App.silentOrSonoreMode == "SilentMode")
        {
            ChangeSilentOrSonoreModeText = LangResource.ChangeToSonoreMode;
        }
        else
        {
            ChangeSilentOrSonoreModeText = LangResource.ChangeToSilentMode;
        }
        // Set here with the others so every text of this page follows the new language.
        FullChordPositionsText = LangResource.ChordPositions;
        GuitarNeckText = LangResource.GuitarNeck;
        ChangeLanguageText = LangResource.ChangeLanguage;
        FeedBackText = LangResource.FeedBack;
        VersionText = LangResource.Version;
        WebSiteText = LangResource.WebSite;
        GuideText = LangResource.Guide;
        GetLatestVersionText = LangResource.GetLatestVersion;
        CurrentVersionText = LangResource.CurrentVersion;
        LastVersionText = LangResource.LastVersion;
    }
    #endregion
}
