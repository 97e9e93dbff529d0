/*
 * Builds its own view model as the binding context and stores the calling page's name on it.
 * Appearing and disappearing keep a global flag that marks the account screen as shown. On each
 * appearance, the remembered user status decides which restore, lifetime and contact controls are
 * visible.
 */
using DorveMex.MVVMViewModel;

using Microsoft.Maui.Storage;

namespace DorveMex.MVVMView;

public partial class AccountPage : ContentPage
{
    AccountVM accountVM;
    public AccountPage(string pageFrom)
    {
        InitializeComponent();
        accountVM = new AccountVM();
        BindingContext = accountVM;
        accountVM.PageFrom = pageFrom;
    }
    private async void OnboardingFinished(object sender, EventArgs e)
    {
        Preferences.Set("HasSeenOnboarding", true);
        await TransversNavigation.NavigateToGuitarNeckAsync();
    }
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        App.onAccount = false;
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
        App.onAccount = true;
        switch (App.memoUserStatus)
        {
            case "LifeTimeUserBeforeMaJSub":
                accountVM.RestoreBtIsEnabled = true;
                accountVM.RestoreLifeTimeIsVisible = true;
                accountVM.LifeTimeIsVisible = false;
                accountVM.ContactFromAccountIsVisible = true;
                break;
            case "UserBeforeMaJButDontAskRestore":
            case "FreeLifeTime":
            // Every status but the first case lands here, null included. RestoreBtIsEnabled is not
            // set here, so it keeps any earlier value.
            default:
                accountVM.LifeTimeIsVisible = true;
                accountVM.RestoreLifeTimeIsVisible = false;
                accountVM.ContactFromAccountIsVisible = true;
                break;
        }
    }
}
