/*
 * Opens the help page from whatever page is shown, through the BaseVM help command, and works its
 * buttons for site, mail, hand, sound mode and language. Console output records the launcher and
 * mail calls, and Start.Answering supplies the reply to the language prompt. A second Start.App
 * over the same data directory reads each setting back, with the texts in French.
 */
using System.Globalization;
using DorveMex.Host;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;

namespace DorveMex.Tests;

// Settings and help: language, hand and sound mode, site, mail; each setting kept for the next start.
public class SettingsTests
{
    static QuestionsVM OpenSettings(HostApp host)
    {
        ((BaseVM)host.CurrentPage.BindingContext).NavigationToHelpCommand.Execute(null);
        host.Settle();
        // The page opened for help must be QuestionsPage, bound to QuestionsVM.
        return Assert.IsType<QuestionsVM>(Assert.IsType<QuestionsPage>(host.CurrentPage).BindingContext);
    }

    [Fact]
    public void TheSettingsPageChangesLanguageHandAndSoundAndOpensSiteAndMail()
    {
        var host = Start.App();
        OpenSettings(host);
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        // The finally restores the console even when a tap throws, so later output is not written
        // into the local writer.
        try
        {
            host.Tap(host.Find("Website"));
            // Settings are reopened after each tap that leaves the page; switching hand lands on
            // MainPage.
            OpenSettings(host);
            host.Tap(host.Find("Send us your feedback"));
            host.Tap(host.Find("Switch to left-handed"));
            host.Settle();
            Assert.IsType<MainPage>(host.CurrentPage);
            OpenSettings(host);
            host.Tap(host.Find("Switch to silent mode"));
            host.Settle();
            OpenSettings(host);
            // The using disposes the answer source at the end of the try block, after the language
            // prompt has been answered.
            using var answers = Start.Answering(() => "French");
            host.Tap(host.Find("Change language"));
            host.Settle();
        }
        finally { Console.SetOut(console); }

        Assert.Equal("fr", CultureInfo.DefaultThreadCurrentUICulture.Name);
        Assert.Contains("[launcher] open https://website.example/", output.ToString());
        Assert.Contains("[email] to : Message from the app", output.ToString());
        Assert.Equal(("LeftHanded", "SilentMode"), (App.leftOrRightHanded, App.silentOrSonoreMode));
    }

    [Fact]
    public void EachSettingIsReadBackAtTheNextStartInTheLanguageChosen()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        var host = Start.App(data);
        // One answer source serves the whole loop, and each command runs on a freshly opened
        // settings page.
        using (Start.Answering(() => "French"))
            foreach (var command in new Func<QuestionsVM, System.Windows.Input.ICommand>[] { vm => vm.ChangeLanguageCommand, vm => vm.LeftOrRightHandedCommand, vm => vm.SilentOrSonoreModeCommand })
            {
                command(OpenSettings(host)).Execute(null);
                host.Settle();
            }

        // The restart reads language, hand and sound mode from the data directory, and the texts
        // below show the interface came up in French.
        host = Start.App(data);
        Assert.Equal(("fr", "fr", "LeftHanded", "SilentMode"), (App.userPrefLanguage, CultureInfo.DefaultThreadCurrentUICulture.Name, App.leftOrRightHanded, App.silentOrSonoreMode));
        Assert.Equal(("Créer", "Mon compte"), (((Button)host.Find("BtCrea")).Text, ((Button)host.Find("BtMyAccount")).Text));
        var settings = OpenSettings(host);
        Assert.Equal(("Passer en mode droitier", "Passer en mode sonore", "Changer de langue"), (settings.ChangeToLHorToRHText, settings.ChangeSilentOrSonoreModeText, settings.ChangeLanguageText));
        // No setting is saved under a key of the version before subscriptions.
        Assert.Equal(StorageConstants.MaybeUserBeforeSub, App.memoUserStatus);
    }
}
