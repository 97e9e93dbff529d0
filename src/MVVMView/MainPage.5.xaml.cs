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
		BindingContext = new MainVM(ScrollViewManche, GridManche, GridHautDeManche, ScrollViewQuizz, ModeSwipeView, PicOver, PicUnder, PicXXX);
	}

	/// <summary>
	/// Each appearance of the neck loads the note sounds the audio bank plays, counts one more
	/// access of the main page and checks whether to ask for a rating.
	/// </summary>
	protected override async void OnAppearing()
	{
		base.OnAppearing();
		await ServiceHelper.GetService<AudioBankService>().LoadNotesAsync(App.staticAllNotesAndOctaves);
		Transvers.numberOfMainPageAccess++;
		((MainVM)BindingContext).CheckAppCountAndRate();
	}
}
