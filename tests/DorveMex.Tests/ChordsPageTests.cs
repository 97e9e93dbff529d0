/*
 * Exercises the chord search page through its ChordsVM commands, settling after each one so that
 * asynchronous work is finished before the next assertion. OpenSearch resets the remembered last
 * search and the shown chords, then opens the page with the neck's command. SearchAMinor builds on
 * it to give an A minor result, which most tests then filter by fret zone, inversion, capo, tag or
 * tuning. Frets and Bass read a chord's fields back into fret numbers and the lowest note, so the
 * assertions check the results themselves and not only the view model's flags.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;
using DorveMex.Messages;
using DorveMex.Host;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;
using static DorveMex.MVVMModel.Chord;

namespace DorveMex.Tests;

// The chord search: the search as the page runs it, then the filters it rests on.
public class ChordsPageTests
{
    // Opens the search with the navigation bar's command, as the neck does, on a fresh last search.
    static (HostApp host, ChordsVM vm) OpenSearch(string data = null)
    {
        var host = Start.App(data);
        // The page restores its last search from this eight-entry array; setting it gives every
        // test the same starting values, whatever an earlier test left behind.
        Transvers.memoChordsPage = new[] { "", "Basic", "", "E A D G B E", "0", "1", "0", "Standard" };
        App.memoDisplayChords.Clear();
        Run(host, ((BaseVM)host.CurrentPage.BindingContext).NavToFullSearchCommand);
        return (host, (ChordsVM)Assert.IsType<ChordsPage>(host.CurrentPage).BindingContext);
    }

    static void Run(HostApp host, ICommand command, object parameter = null)
    {
        command.Execute(parameter);
        host.Settle();
    }

    // A then m, then Search.
    static (HostApp host, ChordsVM vm) SearchAMinor(string data = null)
    {
        var (host, vm) = OpenSearch(data);
        // The tests below expect tonic button "0" to give A and colour button "1" to give m.
        Run(host, vm.TonicButtonCommand, "0");
        Run(host, vm.ChordColorButtonCommand, "1");
        Run(host, vm.LaunchSearchBtCommand);
        return (host, vm);
    }

    /// <summary>
    /// CapoAndFretGuitStr holds the capo, then one fret per string, joined by '*', as in
    /// "0*-1*3*2*0*1*0". Skipping the first field leaves the six frets, and the tests skip negative
    /// ones as strings that are not played.
    /// </summary>
    static int[] Frets(Chord c) => c.CapoAndFretGuitStr.Split('*').Skip(1).Select(int.Parse).ToArray();

    static Note Bass(Chord c)
    {
        var tuning = Transvers.ConvertTuningStrToTuning(c.Tuning);
        // NumNotes joins note numbers with '-'; the number with the smallest NoteAndOct in the
        // chord's tuning is the bass. For C major 19-34-48-65-80 in standard tuning, that is 19,
        // fret 3 of the A string, which gives C.
        return Transvers.ConvertNumNoteToNote(c.NumNotes.Split('-').Select(int.Parse).MinBy(n => Transvers.ConvertNumNoteToNoteAndOct(n, tuning, false)), tuning, false);
    }

    [Fact]
    public void ATonicAndAChordColourListThePositionsOfThatChord()
    {
        var (host, vm) = SearchAMinor();

        Assert.True(vm.ListOfChordsIsVisible);
        Assert.NotEmpty(vm.DisplayChords);
        Assert.All(vm.DisplayChords, c => Assert.Equal(("A", "m", "E A D G B E"), (c.Tonic, c.ChordColor, c.Tuning)));
        // ResultsSize is the count as text, so it must follow every change to DisplayChords.
        Assert.Equal(vm.DisplayChords.Count.ToString(), vm.ResultsSize);
        // Each card names the note of each string played: the open A string, "0", is an A.
        Assert.Matches(@"Label ""0""\s+Label ""A""", host.Render());

        // Dim takes every other colour button, "Basic" (24) among them; taken off, it gives them back.
        Run(host, vm.ChordColorButtonCommand, "1");
        Run(host, vm.ChordColorButtonCommand, "3");
        // BtChordColorTextColor24 is the Basic button's text colour: DarkSlateGray while Dim has
        // taken it, and Aqua once it is given back.
        Assert.Equal(Colors.DarkSlateGray, vm.BtChordColorTextColor24);
        Run(host, vm.ChordColorButtonCommand, "3");
        Assert.Equal(Colors.Aqua, vm.BtChordColorTextColor24);
    }

    [Fact]
    public void AChordOrATuningSentFromAnotherScreenOpensTheSearchOnIt()
    {
        var host = Start.App();
        var neck = (BaseVM)host.CurrentPage.BindingContext;
        // The fifth constructor argument, "3", must come back as FretWanted, and the chord's own
        // Id must be among the results.
        neck.selectedBasicChord = new Chord("C*0*E A D G B E*19-34-48-65-80", "Basic", "", "1", "3", "0*0", "");
        Run(host, neck.NavToFullSearchCommand);
        var vm = (ChordsVM)host.CurrentPage.BindingContext;
        Assert.Equal(("C", "3"), (vm.TonicStr, vm.FretWanted));
        Assert.Contains(vm.DisplayChords, c => c.NumNotes == "19-34-48-65-80");

        var dadgad = new TuningPreset(Transvers.ConvertTuningStrToTuning("D A D G A D"), "DADGAD", "D A D G A D");
        // The navigation is not awaited, so the tuning message is sent while it is still pending;
        // Settle then lets both finish before the page is read.
        _ = TransversNavigation.NavigateToChordsAsync(true);
        WeakReferenceMessenger.Default.Send(new TuningToChordPositionsMessage(dadgad));
        host.Settle();
        vm = (ChordsVM)host.CurrentPage.BindingContext;
        Assert.Equal(("D A D G A D", "DADGAD"), (vm.TuningWanted, vm.TuningNameWanted));
    }

    [Fact]
    public void AFretZoneKeepsEveryFrettedNoteWithinTwoFretsOfIt()
    {
        var (host, vm) = SearchAMinor();
        Run(host, vm.FretCommand, "7");

        Assert.NotEmpty(vm.DisplayChords);
        // Zone 7 keeps fretted notes within 5..9, two frets on each side; open strings and strings
        // not played are left out of the check.
        Assert.All(vm.DisplayChords.SelectMany(Frets).Where(f => f > 0), f => Assert.InRange(f, 5, 9));

        // Zone 15 is cleared like the others, so it can be chosen again.
        Run(host, vm.FretCommand, "15");
        Run(host, vm.FretCommand, "3");
        // Choosing 3 between the two choices of 15 must reset the 15 button; otherwise the second
        // tap would not select it again.
        Run(host, vm.FretCommand, "15");
        Assert.Equal("15", vm.FretWanted);
    }

    [Fact]
    public void AnInversionPutsItsChordNoteInTheBassAndInvertWrapsAfterTheLastOne()
    {
        var (host, vm) = SearchAMinor();
        Run(host, vm.InvBtCommand, "1");
        Assert.NotEmpty(vm.DisplayChords);
        // A minor is A C E, so inversion 1 puts C in the bass; Invert then moves to 2 (E in the
        // bass) and from there back to 0.
        Assert.All(vm.DisplayChords, c => Assert.Equal(Note.C, Bass(c)));

        Run(host, vm.InvertCommand);
        Assert.Equal("2", vm.InversionWanted);
        Assert.All(vm.DisplayChords, c => Assert.Equal(Note.E, Bass(c)));
        Run(host, vm.InvertCommand);
        Assert.Equal("0", vm.InversionWanted);

        // m 13 has seven notes: from the seventh inversion, Invert wraps to the root too.
        Run(host, vm.ChordColorButtonCommand, "22");
        // Inversion "6" is the last of m 13's seven notes when the root position counts as 0.
        Run(host, vm.InvBtCommand, "6");
        Run(host, vm.InvertCommand);
        Assert.Equal("0", vm.InversionWanted);
    }

    [Fact]
    public void ACapoGivesPositionsAboveItAndRaisesTheFretZoneToIt()
    {
        var (host, vm) = SearchAMinor();
        Run(host, vm.CapoSearchCommand);
        // Taking capo 5 also moves the fret zone up to 5.
        Run(host, vm.CapoSuggestionTapedCommand, "5");
        Assert.Equal("5", vm.FretWanted);
        Run(host, vm.LaunchSearchBtCommand);

        Assert.NotEmpty(vm.DisplayChords);
        Assert.All(vm.DisplayChords, c => Assert.Equal("5", c.Capo));
        // Frets here are counted from the nut, so a string left open above the capo reads 5 rather
        // than 0; for that reason zeros are not excluded from the 5..7 check.
        Assert.All(vm.DisplayChords.SelectMany(Frets).Where(f => f >= 0), f => Assert.InRange(f, 5, 7));
    }

    [Fact]
    public void ATagListsTheUserChordsCarryingItAndGoesWithItsLastChord()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        Start.App(data);
        // Two user chords with one tag each are saved before OpenSearch starts the program again
        // on the same folder and reads them back.
        Transvers.AddToUserChordsAndUpdateTheChordInDevice(new Chord("A*0*E A D G B E*50-65-80u", "m", "", "0", "2", "0*0", "µ23§81µcamp"));
        Transvers.AddToUserChordsAndUpdateTheChordInDevice(new Chord("C*0*E A D G B E*19-34-48-65-80u", "Basic", "", "0", "3", "0*0", "µ23§81µsong"));
        var (host, vm) = OpenSearch(data);

        Run(host, vm.TagSearchBarFocusedCommand);
        // Suggestions come back in the order the chords were saved.
        Assert.Equal(new[] { "camp", "song" }, vm.TagsSuggestions);
        Run(host, vm.TagsSuggestionTapedCommand, "camp");
        Assert.Equal("A*0*E A D G B E*50-65-80u", Assert.Single(vm.DisplayChords).Id);

        using var answers = Start.Answering(() => "yes");
        // Deleting the only chord that carries camp must remove the tag from App.allTags and clear
        // the tag field.
        Run(host, vm.DeleteChordCommand, vm.DisplayChords[0]);
        Assert.DoesNotContain("camp", App.allTags);
        Assert.Equal("", vm.TagWanted);
    }

    [Fact]
    public void AnotherTuningGivesItsOwnPositions()
    {
        var (host, vm) = SearchAMinor();
        App.tuningPresets.Add(new TuningPreset(Transvers.ConvertTuningStrToTuning("D A D G A D"), "DADGAD", "D A D G A D"));
        // The added preset reaches the page only after UpdateAllTagsAndTunings; the suggestion
        // parameter is the tuning's notes and its name joined by '*'.
        vm.UpdateAllTagsAndTunings();
        Run(host, vm.TuningSuggestionTapedCommand, "D A D G A D*DADGAD");

        Assert.Equal("DADGAD", vm.TuningNameWanted);
        Assert.NotEmpty(vm.DisplayChords);
        Assert.All(vm.DisplayChords, c => Assert.Equal("D A D G A D", c.Tuning));
    }
}
