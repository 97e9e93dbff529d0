using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

/// <summary>
/// Page permettant de gérer les présets d'accordage.
/// </summary>
public partial class TuningPresetsPage : ContentPage
{
	/// <summary>
	/// ViewModel de la page Tuning Presets
	/// </summary>
	TuningPresetsVM tuningPresetsVM;

	/// <summary>
    /// Constructeur
    /// </summary>
	public TuningPresetsPage()
	{
		//Initialisation des Composants
		InitializeComponent();
		// PresetsTuningList exists only after InitializeComponent, so the template must be
		// assigned afterwards.
		PresetsTuningList.ItemTemplate = CreatePresetTemplate();
		//Initialisation du view model
		tuningPresetsVM = new TuningPresetsVM(PresetsTuningList, EntryModifTuning);
        //Mise en place du BindingContext
        this.BindingContext = tuningPresetsVM;

    }

	/// <summary>
    /// Méthode appelée lors de l'affichage de la page
    /// </summary>
    protected override void OnAppearing()
    {
        // Calls the base first so the page appearing logic runs before the scroll sequence.
        base.OnAppearing();
		//Scroll au bout de la liste si sur IOS (bug natif)
		if (DeviceInfo.Platform == DevicePlatform.iOS)
		{		
            // Scrolling to the last index first and then back to 0 makes the native list lay out
            // its items before the visible top is set. If the source is empty, Count-1 is -1.
            PresetsTuningList.ScrollTo(tuningPresetsVM.TuningPresetsSource.Count-1, position: ScrollToPosition.Start, animate: false);
            PresetsTuningList.ScrollTo(0, position: ScrollToPosition.Start, animate: true);
        }
		//Autres platformes
		else
		{
            // Queued on the main thread so the scrolls run after the appearing pass rather than
            // inside it.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
				//Scroll au bout de la liste, sans animation
                PresetsTuningList.ScrollTo(tuningPresetsVM.TuningPresetsSource.Count - 1, position: ScrollToPosition.Start, animate: false);
				//Délai
				await Task.Delay(50);
                //Scroll en haut en passant par le préset 5 (semble plus fonctionnel sur Android)
                PresetsTuningList.ScrollTo(5, position: ScrollToPosition.Start, animate: true);
                // The short delays let each scroll settle before the next one starts. The hop
                // through index 5 assumes the list holds more than five presets.
                await Task.Delay(50);
                PresetsTuningList.ScrollTo(0, position: ScrollToPosition.Start, animate: true);
            });
        } 
    }

	/// <summary>
	/// Méthode appelée à la disparition de la page
	/// </summary>
    protected override void OnDisappearing()
    {
		base.OnDisappearing();
    }

}
