using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls;

namespace DorveMex
{
    public partial class App : Application
    {
        /// <summary>
        /// Each entry is a compiled, strongly typed binding whose source is a BaseVM; the array is
        /// static, so one set of binding objects serves every App instance. Several properties
        /// appear more than once, so the array carries one entry per consumer rather than per
        /// distinct value. Entries are distinguished only by their position in the array, so
        /// reordering, inserting or removing an entry shifts every entry after it.
        /// </summary>
        static readonly BindingBase[] ResourceBindings =
        {
            Binding.Create(static (BaseVM vm) => vm.AlertSlideHeight),
            Binding.Create(static (BaseVM vm) => vm.AlertSlideHeight),
            Binding.Create(static (BaseVM vm) => vm.AlertFretHeight),
            Binding.Create(static (BaseVM vm) => vm.AlertFretHeight),
            Binding.Create(static (BaseVM vm) => vm.X3LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.TonicButtonWidth),
            Binding.Create(static (BaseVM vm) => vm.X2LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.ColumnLatGWidthScaled),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.TonicButtonWidth),
            Binding.Create(static (BaseVM vm) => vm.X2LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.TonicButtonWidth),
            Binding.Create(static (BaseVM vm) => vm.X6LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.FullSearchFretBtWidth),
            Binding.Create(static (BaseVM vm) => vm.X6LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.FullSearchFretBtWidth),
            Binding.Create(static (BaseVM vm) => vm.X6LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.FullSearchFretBtWidth),
            Binding.Create(static (BaseVM vm) => vm.X6LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.FullSearchFretBtWidth),
            Binding.Create(static (BaseVM vm) => vm.X5LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.FullSearchInvBtWidth),
            Binding.Create(static (BaseVM vm) => vm.XLsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.RowHeightFret15),
            Binding.Create(static (BaseVM vm) => vm.BtCapoIsVisible),
            Binding.Create(static (BaseVM vm) => vm.X2Lsize),
            Binding.Create(static (BaseVM vm) => vm.X2Lsize),
            Binding.Create(static (BaseVM vm) => vm.BtCapoIsVisible),
            Binding.Create(static (BaseVM vm) => vm.LabelBigNumFretIsVisible),
            Binding.Create(static (BaseVM vm) => vm.X5LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.LabelVeryBigNumFretTranslationY),
            Binding.Create(static (BaseVM vm) => vm.X6LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.X2Lsize),
            Binding.Create(static (BaseVM vm) => vm.X6LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.TonicButtonWidth),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.ChordColorAndTonicButtonHeight),
            Binding.Create(static (BaseVM vm) => vm.CapoHeight),
            Binding.Create(static (BaseVM vm) => vm.LargeurManche),
            Binding.Create(static (BaseVM vm) => vm.FullSearchFretBtWidth),
            Binding.Create(static (BaseVM vm) => vm.FullSearchCapoWidth),
            Binding.Create(static (BaseVM vm) => vm.FullSearchCapoWidth),
            Binding.Create(static (BaseVM vm) => vm.XLsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.X3LsizeScaled),
            Binding.Create(static (BaseVM vm) => vm.FullSearchFretBtWidth),
            Binding.Create(static (BaseVM vm) => vm.X3Lsize),
            Binding.Create(static (BaseVM vm) => vm.Lsize),
            Binding.Create(static (BaseVM vm) => vm.Lsize),
            Binding.Create(static (BaseVM vm) => vm.CapoHeight),
            Binding.Create(static (BaseVM vm) => vm.LargeurManche),
            Binding.Create(static (BaseVM vm) => vm.NotesWidth),
            Binding.Create(static (BaseVM vm) => vm.X2Lsize),
            Binding.Create(static (BaseVM vm) => vm.ChordsButtonStyleHeight),
        };

        // Another app's start (SearchViewModel, AppShell): kept out of the build; App.StartupAndBbNoteTemplate.cs holds this app's constructor.
#if false
        /// <summary>
        /// Keeps the injected search view model referenced for the lifetime of the application
        /// object, even though App itself does not read it after construction.
        /// </summary>
        SearchViewModel viewModel;
        /// <summary>
        /// The SearchViewModel arrives through the constructor, so the app's service container must
        /// be able to build one before App can be created.
        /// </summary>
        public App(SearchViewModel vm)
        {
            // Must run before anything touches the resources or controls that the XAML half of
            // this partial class declares, because they do not exist until this call returns.
            InitializeComponent();

            // The shell becomes the root page here, which makes it the app's start page.
            MainPage = new AppShell();

            // Stored only after the shell exists, so nothing during AppShell construction can
            // reach the view model through this field.
            viewModel = vm;
        }
#endif
    }
}
