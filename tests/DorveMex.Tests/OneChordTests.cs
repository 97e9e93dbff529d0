/*
 * Drives the one-chord page through the test host: each test saves the chord shown on the neck,
 * which opens that page, then edits its tags through the tag entry and the view model's commands.
 * The checks read the view model, the stored Tags string (each tag preceded by Mark), and the
 * static App.userChords and App.allTags lists, which a new Start.App call over the same data
 * directory reloads.
 */
using DorveMex.Host;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;

namespace DorveMex.Tests;

public class OneChordTests
{
    const string Mark = "µ23§81µ";

    // The neck saves the chord it shows (+) and opens it on the one-chord page.
    static OneChordVM SaveChordOnTheNeck(HostApp host)
    {
        host.Tap(host.Find("BtSave"));
        host.Settle();
        Assert.IsType<OneChordPage>(host.CurrentPage);
        return (OneChordVM)host.CurrentPage.BindingContext;
    }

    static void WriteTag(HostApp host, string tag)
    {
        // A tag is committed only by the OK tap, and Settle lets the save land before the caller
        // asserts.
        host.Type(host.Find("TagEntry"), tag);
        host.Tap(host.Find("BtOkTag"));
        host.Settle();
    }

    [Fact]
    public void ATagWrittenOnTheOneChordPageIsSavedWithTheChordAndSurvivesARestart()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        var host = Start.App(data);
        var vm = SaveChordOnTheNeck(host);

        WriteTag(host, "Jazz");

        Assert.Equal(new[] { "Jazz" }, vm.OneChordTagsSource);
        Assert.True(vm.TagsBtGridIsVisible);
        // Starting again over the same directory reloads the static App lists from storage, so the
        // asserts below read saved data.
        Start.App(data);
        var saved = Assert.Single(App.userChords);
        Assert.True(saved.Equals(vm.TheChord));
        Assert.Equal(Mark + "Jazz", saved.Tags);
        Assert.Equal(new[] { "Jazz" }, App.allTags);
    }

    [Fact]
    public void TagsAreKeptInTheChordsTagsNewestFirstInTheList()
    {
        var host = Start.App();
        var vm = SaveChordOnTheNeck(host);

        WriteTag(host, "Jazz");
        // The spaces around Blues are expected to be trimmed. The newer tag comes first in
        // OneChordTagsSource but last in Tags.
        WriteTag(host, " Blues ");

        Assert.Equal(Mark + "Jazz" + Mark + "Blues", vm.TheChord.Tags);
        Assert.Equal(new[] { "Blues", "Jazz" }, vm.OneChordTagsSource);
        Assert.Equal(2, Chord.GetAllTagsForOneChord(App.userChords.Single()).Count);
    }

    [Fact]
    public void RenamingATagReplacesItAndACancelledRenameKeepsIt()
    {
        var host = Start.App();
        var vm = SaveChordOnTheNeck(host);
        WriteTag(host, "Jazz");
        WriteTag(host, "Blues");

        // Starting a rename puts the tag's text in the entry, and the OK tap writes the new name
        // at the end of Tags.
        vm.TapModifTagCommand.Execute("Jazz");
        Assert.Equal("Jazz", vm.TagEntryText);
        WriteTag(host, "Bebop");

        Assert.Equal(new[] { "Bebop", "Blues" }, vm.OneChordTagsSource);
        Assert.Equal(Mark + "Blues" + Mark + "Bebop", App.userChords.Single().Tags);

        // After the cancelled rename, Blues is still there but now last in Tags.
        vm.TapModifTagCommand.Execute("Blues");
        host.Tap(host.Find("BtCancelTag"));
        host.Settle();
        Assert.Equal(Mark + "Bebop" + Mark + "Blues", App.userChords.Single().Tags);
    }

    [Fact]
    public void DeletingTagsRemovesThemAndTheLastOneTakesTheChordOutOfTheUserChords()
    {
        var host = Start.App();
        var vm = SaveChordOnTheNeck(host);
        WriteTag(host, "Jazz");
        WriteTag(host, "Blues");

        vm.DeleteTagCommand.Execute("Jazz");
        Assert.Equal(Mark + "Blues", App.userChords.Single().Tags);
        Assert.Equal(new[] { "Blues" }, App.allTags);

        // Removing the last tag also drops the chord from App.userChords and empties App.allTags.
        vm.DeleteTagCommand.Execute("Blues");
        Assert.Empty(vm.OneChordTagsSource);
        Assert.Empty(App.userChords);
        Assert.Empty(App.allTags);
    }

    [Fact]
    public void ATagAlreadyOnTheChordIsRefusedWithTheAppsMessageAndABlankTagIsNotSaved()
    {
        var host = Start.App();
        var vm = SaveChordOnTheNeck(host);
        WriteTag(host, "Jazz");
        // Console output is captured only around the duplicate write, where the refusal message is
        // printed.
        var output = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);

        WriteTag(host, "Jazz");
        Console.SetOut(output);
        // A blank tag leaves the list and Tags unchanged and clears the entry.
        WriteTag(host, "   ");

        Assert.Contains("This tag already exists.", log.ToString());
        Assert.Equal(new[] { "Jazz" }, vm.OneChordTagsSource);
        Assert.Equal(Mark + "Jazz", vm.TheChord.Tags);
        Assert.Equal("", vm.TagEntryText);
    }
}
