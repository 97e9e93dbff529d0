using DorveMex.codeBehind.services;
using DorveMex.codeBehind.viewmodels;
using DorveMex.codeBehind.views;

namespace DorveMex;

public partial class NavPage : ContentPage {

    public ModelView modelview = new ModelView();
    public VMNavigation vmNavigation = new VMNavigation();

    public NavPage() {
        InitializeComponent();
            // This must executed in constructor or with expilicit loading before page displaying,
            // NOT in onApearing because this event is triggered only if already displayed, default toggling location (N) disabled.
        this.BindingContext = modelview; // databinding for toggled attribute, activability defaultLocation...
        // Keys are loaded during construction, before the page first appears, together with the
        // binding context above.
        modelview.vFbAccessClassProperty.getKeys();

        
        

    }

    //appearing = initial or default value configured by user,
    //null for refresh in case configuration modif during app execution.
    protected override async void OnAppearing() {
        base.OnAppearing();
    }
    async protected override void OnDisappearing() {   //stop the current sound and dispose to free memory
        // Awaited before base.OnDisappearing so the playing sound is stopped and released as the
        // page goes away.
        await modelview.soundService.disposeSound();

        base.OnDisappearing();
    }



    private void Locations_toggled(object sender, ToggledEventArgs e) {
        //when page just displayed and reference data initialized, must be refined (location=sound because of variable chord notes?)
        vmNavigation.maqamAndLocationDisplay(modelview); 
    }

    private void HButton_clicked(object sender, EventArgs e) {
        vmNavigation.hButtonClicked(modelview);
    } //Method
    public void QButton_clicked(object sender, EventArgs e) {
        // Passes the sender along so the navigation logic can read the chord from the button's
        // CommandParameter.
        this.vmNavigation.qButtonClicked(sender, e, modelview);
    }

    private void OptionButton_clicked(object sender, EventArgs e) { //EventArgs with top right button configured
        // Opens options as a modal page sharing the same model view, so changes made there show up
        // on this page.
        Navigation.PushModalAsync(new Option(modelview));
    } //Method

    public void Sound_hoverIn(object? sender, Microsoft.Maui.Controls.SelectionChangingEventArgs e) {  
    }

    private void Multiple_tap(object? sender, Microsoft.Maui.Controls.SelectionChangingEventArgs e) {

    }
}
