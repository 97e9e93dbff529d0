using DorveMex.MVVMViewModel;
using Microsoft.Maui.Storage;

namespace DorveMex.MVVMView;

public partial class TransposePage : ContentPage
{
    private TransposeVM transposeVM;

    public TransposePage()
    {
        // Title comes from the XAML, so the view model must be built after InitializeComponent or
        // it gets an empty title.
        InitializeComponent();

        // Wires every view to TransposeVM through compiled bindings. Must run after
        // InitializeComponent, because the named views it binds are created there and are still
        // null before it.
        SetTransposerBindings();
        transposeVM = new TransposeVM(Title);
        this.BindingContext = transposeVM;
        App.transposerGridY = transposerGrid.Y;
    }

    private void OnPositionChangedCVG(object sender, PositionChangedEventArgs e)
    {
        var previousPosition = e.PreviousPosition;
        var currentPosition = e.CurrentPosition;
        // Saves the view model's position, not e.CurrentPosition, so the stored value follows the
        // binding.
        Preferences.Set("CVGposition", transposeVM.CVGPosition.ToString());
    }

    private void OnPositionChangedCVD(object sender, PositionChangedEventArgs e)
    {
        var previousPosition = e.PreviousPosition;
        var currentPosition = e.CurrentPosition;
        Preferences.Set("CVDposition", transposeVM.CVDPosition.ToString());
    }
    
    protected override void OnAppearing()
    {
        base.OnAppearing();

        //iOS back button fix
        NavigationPage.SetBackButtonTitle(this, DorveMex.Resources.Lang.LangResource.Back);

        // Trasposizioni precedenti per Guida G e bordone D
        string prevTranspose1 = Preferences.Get("CVGposition", "0");
        // Defaults apply on first launch: melody position 0, drone position 7. int.Parse throws if
        // a stored value is not an integer.
        string prevTranspose2 = Preferences.Get("CVDposition", "7");
        string[] prevTransposePosition = new string[] { prevTranspose1, prevTranspose2 };
        // Order matters: element 0 is the melody (G) position, element 1 the drone (D) position.
        int[] result = Array.ConvertAll(prevTransposePosition, s => int.Parse(s));
        transposeVM.SetCVpositions(result);
        
        // breve messaggio per indicare il transposer
        transposeVM.GetDisplayToastTransposePage();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        MainThread.BeginInvokeOnMainThread(async () =>
        {
            // The flag stops a second blink loop from starting on repeated page exits.
            if (!transposeVM.doBlinkTransposerIcon)
            {
                transposeVM.doBlinkTransposerIcon = true;
                transposeVM.MakeBlinkTransposerIconAsync();
            }
        });
    }

}
