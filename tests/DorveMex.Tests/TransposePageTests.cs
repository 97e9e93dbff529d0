using DorveMex.Host;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;

namespace DorveMex.Tests;

// J15: the transposer, opened from the navigation bar.
public class TransposePageTests
{
    static TransposeVM OpenTransposer(HostApp host)
    {
        host.Tap(host.Find("BtNavToTransposer"));
        host.Settle();
        return (TransposeVM)Assert.IsType<TransposePage>(host.CurrentPage).BindingContext;
    }

    [Fact]
    public void TheWheelsShowTheIntervalAndTheNotesOfTheStringsAndKeepTheirPlaces()
    {
        var host = Start.App();
        var vm = OpenTransposer(host);
        Assert.Equal("A → E : Fifth", vm.IntervalText);

        host.Select(host.Find("CVG"), 3);
        host.Swipe(host.Find("CVD"), SwipeDirection.Left);
        host.Tap(host.Find("Ropes@10,1"));
        host.Settle();
        Assert.Equal("C → F : Fourth", vm.IntervalText);
        Assert.Equal("C → F   F → Bb", vm.RopesNotesText);

        host.Back();
        host.Settle();
        vm = OpenTransposer(host);
        Assert.Equal((3, 8), (vm.CVGPosition, vm.CVDPosition));
        Assert.Equal("C → F   F → Bb", vm.RopesNotesText);
    }

    [Fact]
    public void IntervalsAreCountedUpwardAcrossTheOctave()
    {
        Assert.Equal(3, TransposeVM.Semitones(10, 1));
        Assert.Equal(11, TransposeVM.Semitones(1, 0));
        Assert.Equal(0, TransposeVM.Semitones(5, 5));

        var vm = OpenTransposer(Start.App());
        vm.SetCVpositions(new[] { 10, 1 });
        Assert.Equal("G → Bb : Minor third", vm.IntervalText);
        // The strings below the key reach back over the octave: string 0 is 4 semitones down.
        vm.RopeTapedCommand.Execute("12");
        Assert.Equal("Eb → F#   G → Bb", vm.RopesNotesText);
    }

    // A tapped note of a wheel sounds, unless the app is in silent mode.
    [Fact]
    public void ATappedNoteSoundsUnlessTheAppIsSilent()
    {
        var host = Start.App();
        OpenTransposer(host);
        host.Select(host.Find("CVG"), 4);
        Assert.Equal("Cd3", Start.Played(host, "C#"));
        App.silentOrSonoreMode = "SilentMode";
        Assert.Equal("", Start.Played(host, "C#"));
    }

    [Fact]
    public void TheWheelsAndStringsAreKeptAfterARestart()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        var vm = OpenTransposer(Start.App(data));
        vm.SetCVpositions(new[] { 2, 11 });
        vm.RopeTapedCommand.Execute("7");

        vm = OpenTransposer(Start.App(data));
        Assert.Equal((2, 11), (vm.CVGPosition, vm.CVDPosition));
        Assert.Equal(0, vm.TransposerOpacity07);
        Assert.Equal("B → G#   D → B", vm.RopesNotesText);
    }
}
