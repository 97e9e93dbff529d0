using DorveMex.MVVMViewModel;
using DorveMex.Resources.Lang;

namespace DorveMex.MVVMView;

public partial class QuestionPage : ContentPage
{
	/// <summary>
	/// Dies ist die Übungsseite, auf der geübt werden kann.
	/// </summary>
	QuestionVM questionVM;
	public QuestionPage()
	{
		InitializeComponent();
		// Title is read after InitializeComponent, so it carries whatever the XAML set; before
		// that call it would still be unset.
		questionVM = new QuestionVM(Title);
		BindingContext = questionVM;
		// noch Texte initialisieren
	    if (App.leftOrRightHanded == "LeftHanded")
		{
			// Each toggle is labelled with the mode it switches to, the opposite of the current
			// one.
			questionVM.ChangeToLHorToRHText = LangResource.ChangeToRH;
		}
		else
		{
			questionVM.ChangeToLHorToRHText = LangResource.ChangeToLH; ;
		}
		if (App.silentOrSonoreMode == "SilentMode")
		{
			questionVM.ChangeSilentOrSonoreModeText = LangResource.ChangeToSonoreMode;
		}
		else
		{
			questionVM.ChangeSilentOrSonoreModeText = LangResource.ChangeToSilentMode;
		}
		if (App.notesOrIntervalsMode == "NotesMode")
		{
			questionVM.ChangeNotesOrIntervalsModeText = LangResource.ChangeToIntervalsMode;
		}
		else
		{
			questionVM.ChangeNotesOrIntervalsModeText = LangResource.ChangeToNotesMode;
		}
	}
	/// <summary>
	/// Beim erscheinen vom Dialog, den ViewModel aufrufen, auf der Seite zu lokalisieren.
	/// </summary>
	protected override void OnAppearing()
	{
		base.OnAppearing();
		NavigationPage.SetBackButtonTitle(this, LangResource.Back);
		// The flag guards against starting a second blink loop each time the page reappears; it is
		// set before the call, so the loop sees it already true.
		if (!questionVM.doBlinkTransposerIcon)
		{
			questionVM.doBlinkTransposerIcon = true;
			// Not awaited, so OnAppearing returns while blinking continues in the background.
			questionVM.MakeBlinkTransposerIconAsync();
		}
	}
	protected override void OnDisappearing()
	{
		base.OnDisappearing();
	}
}
