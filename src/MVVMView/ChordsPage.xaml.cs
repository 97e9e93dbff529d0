/*
 * Runs the chord search page. The constructor builds the list's item, header, footer and
 * suggestion templates in code, gives the page's controls to a new ChordsVM and binds to it. Each
 * time the page appears, it may replay a search stored in App.OpenMainPageFromOnBoarding when that
 * string contains "Find". It also restores the saved scroll position and scrolls the chord color
 * view down and back up. The scroll handler is attached when the page appears and removed when it
 * leaves, at which point the view model is also cleaned up.
 */
using Microsoft.Maui.Graphics;
using static DorveMex.Transvers;
using DorveMex.Resources.Lang;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class ChordsPage : ContentPage
{
    ChordsVM chordsVM;
    /// <summary>
    /// Set from each new page's ChordsColView, so the most recently built page replaces it for
    /// every instance.
    /// </summary>
    public static ChordsColorView cColorV;

    public ChordsPage(bool byPassUpdateChords)
	{
        InitializeComponent();
        ChordsCollectionView.ItemTemplate = new DataTemplate(LoadDataTemplate);
        ChordsCollectionView.HeaderTemplate = CreateSearchInfosTemplate();
        ChordsCollectionView.FooterTemplate = CreateMoreResultsTemplate();
        BindableLayout.SetItemTemplate(TagsSuggestionsAllChords, TagSuggestionButtonTemplate);
        BindableLayout.SetItemTemplate(TuningSuggestionsStackLayout, new DataTemplate(CreateTuningSuggestionView));
        // The view model is given the controls themselves, so it is created only after
        // InitializeComponent and the templates are set.
        chordsVM = new ChordsVM(Title, TagSearchBar, TuningSearchBar, ChordsCollectionView, byPassUpdateChords, TagsSuggestionsAllChordsSV, TuningSuggestionsSV);
        BindingContext = chordsVM;
        chordsVM.OpenPage = false;
        cColorV = ChordsColView;
    }
    protected override async void OnAppearing()
    {
        base.OnAppearing();

        NavigationPage.SetBackButtonTitle(this, LangResource.Back);

        if (App.OpenMainPageFromOnBoarding.Contains("Find"))
        {
            chordsVM.byPassOnBoardingBandeauBlink = false;
            chordsVM.OnboardingTextBandeauIsVisible = true;
            chordsVM.OnboardingBandeauHautIsVisible = true;
            chordsVM.OnboardingContinueBtIsVisible = false;
            chordsVM.OnboardingActIndIsRunning = true;

            // The last search launched in search page is launched
            string capoWanted = App.OpenMainPageFromOnBoarding.Split("*")[5];
            await chordsVM.FretAsyncCmd(capoWanted);
            string chordColor = App.OpenMainPageFromOnBoarding.Split("*")[4];

            chordsVM.TuningNameWanted = App.OpenMainPageFromOnBoarding.Split("*")[1];
            chordsVM.TuningWanted = App.OpenMainPageFromOnBoarding.Split("*")[2];
            // int.Parse throws if field 3 is not an integer.
            int tonic = int.Parse(App.OpenMainPageFromOnBoarding.Split("*")[3]);
            chordsVM.TonicButtonCmd(tonic.ToString());
            if (chordColor != "")
            {
                int chordColorNum;
                // A color containing a space is taken as two elements. Only the first two parts
                // are used, each turned into a button number and applied in order.
                if (chordColor.Contains(' '))
                {
                    chordColorNum = ConvertChordColorElementToNumBt(chordColor.Split(' ')[0]);
                    await chordsVM.ChordColorButtonAsyncCmd(chordColorNum.ToString());
                    chordColorNum = ConvertChordColorElementToNumBt(chordColor.Split(' ')[1]);
                    await chordsVM.ChordColorButtonAsyncCmd(chordColorNum.ToString());
                }
                else
                {
                    chordColorNum = ConvertChordColorElementToNumBt(chordColor);
                    await chordsVM.ChordColorButtonAsyncCmd(chordColorNum.ToString());
                }
            }
            await chordsVM.LaunchSearchBtCmd();
        }

        // Saved indexes 0 and 1 leave scrollTo at 0, so nothing scrolls. A saved 12 waits 100 ms,
        // centers item 12 without animation and sets App.byPassChordListScroll.
        int scrollTo = 0;
        if (memoVisibleChordIndex != 1 && memoVisibleChordIndex != 0)
        {
            scrollTo = memoVisibleChordIndex;
        }
        // This is removed in OnDisappearing, so each appearance leaves exactly one handler
        // attached.
        ChordsCollectionView.Scrolled += OnChordScrolled;
        if (scrollTo != 0)
        {
            await Task.Delay(100);
            ChordsCollectionView.ScrollTo(scrollTo, position: ScrollToPosition.Center, animate: false);
            App.byPassChordListScroll = true;
        }

        // Blink transposer button the 1st time the page is opened
        if (!chordsVM.doBlinkTransposerIcon)
        {
            chordsVM.doBlinkTransposerIcon = true;
            chordsVM.MakeBlinkTransposerIconAsync();
        }

        // Toast message
        chordsVM.GetDisplayToastFullMode();

        await Task.Delay(50);
        // Scroll to chord colors up and down, to ensure that sCrollable graduation are visible
        if (cColorV != null)
        {
            // Animates down to MainPage.staticChordColorScrollHeight and back to the top.
            await cColorV.scrollView.ScrollToAsync(0, MainPage.staticChordColorScrollHeight, true);
            await cColorV.scrollView.ScrollToAsync(0, 0, true);
        }

        // During onboarding, the first find text appears and the banner blinks after 2 seconds,
        // and the continue button shows 3 seconds later.
        if (App.OpenMainPageFromOnBoarding.Contains("Find"))
        {
            await Task.Delay(2000);
            chordsVM.OnBoardingFindTextIsVisible01 = true;
            chordsVM.MakeOnBoardingBandeauBlink();
            await Task.Delay(3000);
            chordsVM.OnboardingContinueBtIsVisible = true;
        }
    }
    private void OnChordScrolled(object sender, ItemsViewScrolledEventArgs e)
    {
        chordsVM.OnChordListScrolled();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Detaching here keeps a later OnAppearing from adding a second handler.
        ChordsCollectionView.Scrolled -= OnChordScrolled;
        chordsVM.ToastFullModeIsVisible = false;
        chordsVM.CleanupWeakReference();
    }

    private void BankListView_Scrolled(object sender, ItemsViewScrolledEventArgs e)
    {
        // The center index saved here is read by OnAppearing on the next appearance to restore the
        // position.
        memoVisibleChordIndex = e.CenterItemIndex;
    }

    /// <summary>
    /// Each read creates a new template. Every button shows its item and passes it as the parameter
    /// to TagsSuggestionTapedCommand. Height, font size and the command are read once from the
    /// suggestion layout's BindingContext.
    /// </summary>
    private DataTemplate TagSuggestionButtonTemplate => new DataTemplate(() =>
    {
        var button = new Button();

        button.SetBinding(Button.TextProperty, new Binding("."));
        button.SetBinding(VisualElement.HeightRequestProperty,
            new Binding("BindingContext.HighBannerHeight", BindingMode.OneTime, source: TagsSuggestionsAllChords));
        button.Margin = new Thickness(0, 2, 0, 0);
        button.SetBinding(Button.FontSizeProperty,
            new Binding("BindingContext.X3Lsize", BindingMode.OneTime, source: TagsSuggestionsAllChords));
        button.TextColor = Colors.Black;
        button.BackgroundColor = Colors.Aqua;
        button.HorizontalOptions = LayoutOptions.Fill;
        button.SetBinding(Button.CommandProperty,
            new Binding("BindingContext.TagsSuggestionTapedCommand", BindingMode.OneTime, source: TagsSuggestionsAllChords));
        button.SetBinding(Button.CommandParameterProperty, new Binding("."));

        return button;
    });
}
