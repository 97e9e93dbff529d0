using CommunityToolkit.Mvvm.Input;

namespace DorveMex.MVVMViewModel;

/// <summary>
/// View model of the circle of fifths: one wheel of the twelve keys (QuinteNotes), each key
/// between its neighbours a fifth below and a fifth above.
/// </summary>
public class QuinteVM : BaseVM
{
    const string stopToastCircleOfQKey = "UserPrefStopToastCircleOfQ";

    // The hint stays until the user asks not to see it again.
    private bool circleOfQtoastIsVisible = Preferences.Get(stopToastCircleOfQKey, "") != "Stop";
    public bool CircleOfQtoastIsVisible { get { return circleOfQtoastIsVisible; } set { SetPropertyValue(ref circleOfQtoastIsVisible, value); } }

    public AsyncRelayCommand MyAccountFromQuinteCommand => new AsyncRelayCommand(MyAccountFromQuinteAsyncCmd);
    public RelayCommand StopCircleOfQtoastCommand => new RelayCommand(StopCircleOfQtoastCmd);

    public QuinteVM(string title)
    {
        App.staticPageName = title;
        SetHauteurCasesEtCVPeakAreaInsets(false);
    }

    public void SetQCVposition(int position)
    {
        SetmemoQCVposition(position);
        QCVPosition = memoQCVposition;
    }

    public async Task MyAccountFromQuinteAsyncCmd()
    {
        await TransversNavigation.NavigateToAccountAsync(App.staticPageName);
    }

    public void StopCircleOfQtoastCmd()
    {
        CircleOfQtoastIsVisible = false;
        // Saved on the device, so the hint stays off in later sessions.
        Preferences.Set(stopToastCircleOfQKey, "Stop");
    }
}
