/*
 * Builds the page's view model from its title, restores a saved position from preferences on each
 * appearance, saves it on leaving, and then starts the transposer icon blinking on the main
 * thread.
 */
using DorveMex.Resources.Lang;

using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class QuintePage : ContentPage
{
	QuinteVM quinteVM;

	public QuintePage()
	{
		InitializeComponent();

		// Runs after InitializeComponent so any title set in markup is already present.
		quinteVM = new QuinteVM(Title);
		BindingContext = quinteVM;

		App.quinteGridY = quinteGrid.Y;
		quinteVM.TransposerIsVisible = true;
		quinteVM.doBlinkTransposerIcon = false;
	}

	protected override void OnAppearing()
	{
		NavigationPage.SetBackButtonTitle(this, LangResource.Back);
		// Falls back to position 0 when nothing has been saved yet.
		int pos = Preferences.Get(nameof(App.QuintePosition), 0);
		quinteVM.SetQCVposition(pos);
		
	}

	protected override void OnDisappearing()
	{
		base.OnDisappearing();
		Preferences.Set(nameof(App.QuintePosition), quinteVM.QCVPosition);

		MainThread.BeginInvokeOnMainThread(() =>
		{
			// The flag is raised before the call, so a later disappearance starts no second blink
			// until the flag is cleared.
			if (!quinteVM.doBlinkTransposerIcon)
			{
				quinteVM.doBlinkTransposerIcon = true;
				quinteVM.MakeBlinkTransposerIconAsync();
			}
		});

	}
}
