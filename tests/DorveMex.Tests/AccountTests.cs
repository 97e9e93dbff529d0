using DorveMex.Host;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;

namespace DorveMex.Tests;

// My Account (J18): the section of the user's status, restoring an access, contact; the rating prompt (J19).
public class AccountTests
{
    static AccountVM OpenAccount(HostApp host)
    {
        ((BaseVM)host.CurrentPage.BindingContext).MyAccountFromQuizCommand.Execute(null);
        host.Settle();
        return Assert.IsType<AccountVM>(Assert.IsType<AccountPage>(host.CurrentPage).BindingContext);
    }

    static string Run(HostApp host, Action act)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        act();
        // An alert's answer may go on on another thread (ContinueWith): give it time.
        host.Settle(1500);
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        return output.ToString();
    }

    [Fact]
    public void AnEarlierUserAsksToRestoreTheStoreFindsNoPurchaseAndWritesToUs()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        Start.App(data);
        Preferences.Set(StorageConstants.Language, "fr"); // left by the version before subscriptions
        var host = Start.App(data);
        var vm = OpenAccount(host);
        Assert.True(vm.RestoreLifeTimeIsVisible && vm.RestoreBtIsEnabled);
        Alerts.ReadAnswer = () => "OK";

        var printed = Run(host, () => host.Tap(host.Find("Restore my access")));
        Assert.Contains("[billing] 0 purchase(s) found", printed);
        Assert.Contains("[alert] Sorry: Use the store account of your purchase.", printed);
        Assert.Equal(StorageConstants.LifeTimeUserBeforeMaJSub, App.memoUserStatus);
        Assert.Contains("[email]", Run(host, () => host.Tap(host.Find("Write to us"))));
    }

    [Theory]
    [InlineData(null, null, StorageConstants.MaybeUserBeforeSub)]
    [InlineData(StorageConstants.AlertSilentModeOnOrOff, "On", StorageConstants.LifeTimeUserBeforeMaJSub)]
    [InlineData(StorageConstants.UserStatus, "FreeLifeTime", "FreeLifeTime")]
    public void EachStatusShowsItsSectionAndARestoreWithNoPurchaseLeavesIt(string key, string value, string status)
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        Start.App(data);
        if (key != null) Preferences.Set(key, value);
        var host = Start.App(data);
        var vm = OpenAccount(host);
        bool restore = status == StorageConstants.LifeTimeUserBeforeMaJSub;
        Assert.Equal((status, restore, !restore, true), (App.memoUserStatus, vm.RestoreLifeTimeIsVisible, vm.LifeTimeIsVisible, vm.ContactFromAccountIsVisible));

        Alerts.ReadAnswer = () => "OK";
        Run(host, () => vm.SecureCommand.Execute(null));
        Start.App(data);
        Assert.Equal(status, App.memoUserStatus);
        Assert.Equal(key == StorageConstants.UserStatus, Preferences.ContainsKey(StorageConstants.UserStatus));
    }

    [Fact]
    public void AfterEnoughVisitsOfTheNeckTheRatingIsAskedOnceThroughTheStoreStandIn()
    {
        // The counters of uses start at 0, as in a new process.
        Transvers.numberOfMainPageAccess = Transvers.numberOfChordPicShown = Transvers.numberOfChordsSearch = Transvers.numberOfTuningPresetsChange = Transvers.numberOfQuizPlay = 0;
        var host = Start.App();
        Alerts.ReadAnswer = () => "Yes";
        var printed = Run(host, () =>
        {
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
