/*
 * Drives the My Account page through a started HostApp, checking both view-model state and the
 * console, where the billing, rating, alert and email code print what they did. OpenAccount
 * reaches the page from the current page's command, and Run captures printed lines around an
 * action. The restore tests start the program twice on one data folder, so a preference set
 * between the two starts is read back as saved state. Alerts are answered through Start.Answering
 * for as long as each test's scope lasts.
 */
using DorveMex.Host;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;

namespace DorveMex.Tests;

// My Account: the section of the user's status, restoring an access, contact; the rating prompt.
public class AccountTests
{
    /// <summary>
    /// The binding context is cast to BaseVM, so this works from any page whose view model derives
    /// from it; the test fails unless an AccountPage bound to an AccountVM is shown after settling.
    /// </summary>
    static AccountVM OpenAccount(HostApp host)
    {
        ((BaseVM)host.CurrentPage.BindingContext).MyAccountFromQuizCommand.Execute(null);
        host.Settle();
        return Assert.IsType<AccountVM>(Assert.IsType<AccountPage>(host.CurrentPage).BindingContext);
    }

    static string Run(HostApp host, Action act)
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Console.Out is process-wide, so the finally block restores it even when the action
        // throws; swapping it is workable only because test parallelization is disabled for the
        // assembly.
        Console.SetOut(output);
        try
        {
            act();
            // An alert's answer may go on on another thread (ContinueWith): give it time.
            host.Settle(1500);
        }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    [Fact]
    public void AnEarlierUserAsksToRestoreTheStoreFindsNoPurchaseAndWritesToUs()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        // The first start only sets the program up on this folder so the preference can be set;
        // the second start reads it as saved state.
        Start.App(data);
        Preferences.Set(StorageConstants.Language, "fr"); // left by the version before subscriptions
        var host = Start.App(data);
        var vm = OpenAccount(host);
        // With a language saved and no status, the restore choice must be both shown and usable.
        Assert.True(vm.RestoreLifeTimeIsVisible && vm.RestoreBtIsEnabled);
        using var answers = Start.Answering(() => "OK");

        // The billing class holds no purchase here, so the restore ends on the sorry alert and the
        // status stays the one for earlier users.
        var printed = Run(host, () => host.Tap(host.Find("Restore my access")));
        Assert.Contains("[billing] 0 purchase(s) found", printed);
        Assert.Contains("[alert] Sorry: Use the store account of your purchase.", printed);
        Assert.Equal(StorageConstants.LifeTimeUserBeforeMaJSub, App.memoUserStatus);
        Assert.Contains("[email]", Run(host, () => host.Tap(host.Find("Write to us"))));
    }

    [Fact]
    public void ASavedStatusShowsItsSectionAndARestoreWithNoPurchaseLeavesIt()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        Start.App(data);
        Preferences.Set(StorageConstants.UserStatus, "FreeLifeTime");
        var host = Start.App(data);
        var vm = OpenAccount(host);
        Assert.Equal(("FreeLifeTime", false, true, true), (App.memoUserStatus, vm.RestoreLifeTimeIsVisible, vm.LifeTimeIsVisible, vm.ContactFromAccountIsVisible));

        using var answers = Start.Answering(() => "OK");
        // Starting again on the same folder after the restore shows that the saved status was not
        // overwritten.
        Run(host, () => vm.SecureCommand.Execute(null));
        Start.App(data);
        Assert.Equal("FreeLifeTime", App.memoUserStatus);
    }

    [Fact]
    public void AfterEnoughVisitsOfTheNeckTheRatingIsAskedOnceThroughTheStoreStandIn()
    {
        var host = Start.App();
        using var answers = Start.Answering(() => "Yes");
        var printed = Run(host, () =>
        {
            // Six account visits, each followed by Back; the prompt must appear on exactly one
            // printed line, and the Yes answer must end with the rating marked Done.
            for (int i = 0; i < 6; i++)
            {
                OpenAccount(host);
                host.Back();
                host.Settle();
            }
        });
        Assert.Single(printed.Split('\n'), line => line.Contains("Do you like this app?"));
        Assert.Contains("[store-rating] in-app rating asked", printed);
        Assert.Equal("Done", App.userPrefAlertRating);
    }
}
