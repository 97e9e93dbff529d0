using DorveMex.MVVMViewModel;
using DorveMex.MVVMModel;
using DorveMex.Services;
using Microsoft.Maui.Controls.Shapes;
using Plugin.InAppBilling;
using System.Timers;

namespace DorveMex.MVVMView;
public partial class MainPage : ContentPage
{
	/// <summary>
	/// The tonic of the chord on the neck, shared by the view models.
	/// </summary>
	public static Chord.Note Tonic;
	/// <summary>
	/// Height of the tonic and chord-colour columns beside the neck: the visible neck.
	/// </summary>
	public static double staticChordColorScrollHeight = App.staticMancheScrollViewHeight;
	/// <summary>
	/// The tonic column with its title row.
	/// </summary>
	public static double staticTonicViewHeight = App.staticChordColorAndTonicTitleHeight + staticChordColorScrollHeight;

	public MainPage()
	{
		InitializeComponent();     
		// The view model is given the views of the XAML that it moves and fills, so the
		// BindingContext is set after InitializeComponent.
		var mainVM = new MainVM(ScrollViewManche, GridManche, GridHautDeManche, ScrollViewQuizz, ModeSwipeView, PicOver, PicUnder, PicXXX);
		BindingContext = mainVM;
		// The columns beside the neck are the view model's own views, which it slides in and out.
		mainVM.GridTonicsView.Add(new TonicsView());
		TonicsColumn.Content = mainVM.GridTonicsView;
		ChordsColorColumn.Content = mainVM.GridChordsColorView;
		var gammeNotes = GammeColumn.Content;
		GammeColumn.Content = mainVM.FlexLayoutGridGammeView;
		mainVM.FlexLayoutGridGammeView.Add(gammeNotes);
	}

	/// <summary>
	/// Each appearance of the neck counts one more access of the main page, checks whether to ask
	/// for a rating and loads the note sounds the audio bank plays. The first access also sets the
	/// hand and the search mode that the user left.
	/// </summary>
	protected override async void OnAppearing()
	{
		base.OnAppearing();
		var mainVM = (MainVM)BindingContext;
		Transvers.numberOfMainPageAccess++;
		mainVM.CheckAppCountAndRate();
		await ServiceHelper.GetService<AudioBankService>().LoadNotesAsync(App.staticAllNotesAndOctaves);
		if (mainVM.FirstAccessOfMainPageAccess++ == 0)
		{
			await mainVM.ConfigureLeftOrRightHanded();
			if (App.ExpressOrNotExpressSearch == "ExpressSearch")
				await mainVM.ExpressSearchAsyncCmd();
			else
				await mainVM.StartIdMode();
		}
	}
}
