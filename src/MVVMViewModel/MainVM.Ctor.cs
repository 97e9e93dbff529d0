using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DorveMex.Messages;
using DorveMex.Services;
using Plugin.Maui.AppRating;

namespace DorveMex.MVVMViewModel;

public partial class MainVM : BaseVM
{
    /// <summary>
    /// MainPage gives the views of its XAML that the view model moves or fills: the neck's scroll
    /// view and its two grids (head and frets), the quiz panel, the mode swipe view and the three
    /// chord pictures. The audio bank and the rating service come from the app's services.
    /// </summary>
    public MainVM(ScrollView scrollViewManche, Grid gridManche, Grid gridHautDeManche, ScrollView scrollViewQuizz, SwipeView modeSwipeView, Image picOver, Image picUnder, Image picXXX)
        : base(IPlatformApplication.Current.Services.GetRequiredService<IAppRating>())
    {
        this.scrollViewManche = scrollViewManche;
        GridManche = gridManche;
        GridHautDeManche = gridHautDeManche;
        this.scrollViewQuizz = scrollViewQuizz;
        this.modeSwipeView = modeSwipeView;
        PicOver = picOver;
        PicUnder = picUnder;
        PicXXX = picXXX;
        audioBank = IPlatformApplication.Current.Services.GetRequiredService<AudioBankService>();
        wantedNotes = new SortedList<int, int>();
        staticHeigthFrets15 = App.staticHeigthFrets[15];
        tonicButtonsMarginL = (App.staticColumnLatDWidth - ((2 * ((App.staticColumnLatGWidth * 0.5) - App.largeurManche / 30)) + 2)) / 4;
        chordColorButtonWidth = ChordColor_ButtonWidth;

        Initialize();
        picDisplayTimer.Elapsed += OnpicDisplayTimerElapsed;

        // The 96 note cells (6 strings x frets 0 to 15) get their taps before they go on the neck.
        gridNote = new Grid[96];
        Initialize96Notes();
        GridNoteTappedCommand = new AsyncRelayCommand<int>(OnGridNoteTapped);
        GridNoteDoubleTappedCommand = new RelayCommand<int>(OnGridNoteDoubleTapped);
        InitializeGuitarNoteGestureRecognizers();

        scrollViewManche.Scrolled += async (s, e) =>
        {
            GetScrollDirection(e);
            await Scrolling();
        };

        WeakReferenceMessenger.Default.Register<LorRhandedMessage>(this, OnLorRhandedMessageReceived);
        WeakReferenceMessenger.Default.Register<OpenBasicChordMessage>(this, OnOpenBasicChordMessageMessageReceived);
        WeakReferenceMessenger.Default.Register<OpenBasicChordColorMessage>(this, OnOpenBasicChordColorMessageMessageReceived);
        WeakReferenceMessenger.Default.Register<OpenNotBasicChordMessage>(this, OnOpenNotBasicChordMessageMessageReceived);
        WeakReferenceMessenger.Default.Register<OpenAndShareBasicChordMessage>(this, OnOpenAndShareBasicChordMessageMessageReceived);
        WeakReferenceMessenger.Default.Register<OpenAndShareBasicChordColorMessage>(this, OnOpenAndShareBasicChordColorMessageMessageReceived);
        WeakReferenceMessenger.Default.Register<OpenAndShareNotBasicChordMessage>(this, OnOpenAndShareNotBasicChordMessageMessageReceived);
        WeakReferenceMessenger.Default.Register<TuningToGuitarNeckMessage>(this, OnTuningPresetSelectedForGuitarNeckMessageMessageReceived);
    }
}
