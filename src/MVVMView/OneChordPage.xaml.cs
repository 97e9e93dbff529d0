/*
 * Displays one chord and its tags, with the view model holding the page's tag list and entry
 * controls. Appearing loads note audio, then starts the transposer icon blink if its flag is
 * clear. Disappearing saves tags and user chords through Transvers.
 */
using DorveMex.MVVMModel;
using DorveMex.MVVMViewModel;
using DorveMex.Services;
namespace DorveMex.MVVMView;

public partial class OneChordPage : ContentPage
{
    OneChordVM oneChordVM;
    public OneChordPage(Chord theChord)
    {
        InitializeComponent();
        oneChordVM = new OneChordVM(theChord, TagsListView, TagEntry);
        BindingContext = oneChordVM;
        Transvers.UpdateTags();
    }
    void OnTagSelected(object sender, SelectedItemChangedEventArgs e)
    {
        // Non-string selections are ignored.
        if (e.SelectedItem is string seltag)
        {
            oneChordVM.DoBlinkTagBtsAsyncCommand.Execute(seltag);
        }
    }
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await ServiceHelper.GetService<AudioBankService>().LoadNotesAsync(App.staticAllNotesAndOctaves);
        if (!oneChordVM.doBlinkTransposerIcon)
        {
            // Setting the flag before starting the blink keeps a repeated appearance from
            // launching a second blink.
            oneChordVM.doBlinkTransposerIcon = true;
            oneChordVM.MakeBlinkTransposerIconAsync();
        }
    }
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        Transvers.UpdateTags();
        Transvers.UpdateUserChordsInDevice();
    }
}
