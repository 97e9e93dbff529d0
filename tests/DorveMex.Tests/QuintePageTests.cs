/*
 * Opens the circle of fifths from the navigation bar and checks it through its view model. The
 * tests cover turning the QCV wheel, hiding the hint for good, the three chords a key row plays as
 * reported by Start.Played, and the order of QuinteNotes. A second Start.App over the same data
 * directory shows what was kept.
 */
using DorveMex.Host;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;

namespace DorveMex.Tests;

// The circle of fifths, opened from the navigation bar.
public class QuintePageTests
{
    static QuinteVM OpenQuinte(HostApp host)
    {
        host.Tap(host.Find("BtNavToQuinte"));
        host.Settle();
        return (QuinteVM)Assert.IsType<QuintePage>(host.CurrentPage).BindingContext;
    }

    [Fact]
    public void TheCircleTurnsItsHintHidesForGoodAndMyAccountOpens()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        var host = Start.App(data);
        var vm = OpenQuinte(host);
        Assert.True(vm.CircleOfQtoastIsVisible);

        // One left swipe leaves QCV at position 1, which holds G.
        host.Swipe(host.Find("QCV"), SwipeDirection.Left);
        host.Tap(host.Find("BtStopCircleOfQtoast"));
        host.Settle();
        Assert.Equal("G", vm.QuinteNotes[vm.QCVPosition]);
        Assert.False(vm.CircleOfQtoastIsVisible);
        host.Back();
        host.Settle();

        // The restart shows that both the hidden hint and position 1 were stored.
        host = Start.App(data);
        vm = OpenQuinte(host);
        Assert.False(vm.CircleOfQtoastIsVisible);
        Assert.Equal(1, vm.QCVPosition);

        host.Tap(host.Find("BtMyAccountFromQuinte"));
        host.Settle();
        Assert.IsType<AccountPage>(host.CurrentPage);
    }

    // The row of a key: the key, its relative minor and the diminished chord on its seventh
    // degree, each played as three notes.
    [Fact]
    public void TheRowOfTheKeyShownPlaysItsThreeChords()
    {
        var host = Start.App();
        OpenQuinte(host);
        // Position 1 is G with Em and F#°; position 8 is G# with Fm and G°.
        host.Select(host.Find("QCV"), 1);
        Assert.Equal("G3 B3 D4", Start.Played(host, "G"));
        Assert.Equal("E4 G4 B4", Start.Played(host, "Em"));
        Assert.Equal("Fd3 A3 C4", Start.Played(host, "F#°"));
        host.Select(host.Find("QCV"), 8);
        Assert.Equal("Gd3 C4 Eb4", Start.Played(host, "G#"));
        Assert.Equal("F3 Gd3 C4", Start.Played(host, "Fm"));
        Assert.Equal("G3 Bb3 Cd4", Start.Played(host, "G°"));
    }

    [Fact]
    public void EachKeyIsAFifthAboveTheOneBefore()
    {
        var notes = OpenQuinte(Start.App()).QuinteNotes;
        // Adding 12 before the modulo keeps a negative difference in range: numbers 10 then 5 give
        // (5 - 10 + 12) % 12 = 7. The index (i + 1) % 12 compares the last key with the first,
        // closing the circle.
        for (int i = 0; i < 12; i++)
            Assert.Equal(7, (Transvers.ConvertTonicStrToNumBt(notes[(i + 1) % 12]) - Transvers.ConvertTonicStrToNumBt(notes[i]) + 12) % 12);
    }
}
