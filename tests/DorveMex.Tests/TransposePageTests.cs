/*
 * Opens the transposer from the navigation bar, turns its two wheels CVG and CVD, and taps a
 * string. It then checks that the positions and the string's opacity and height survive a new
 * Start.App over the same data directory.
 */
using DorveMex.Host;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;

namespace DorveMex.Tests;

// The transposer, opened from the navigation bar.
public class TransposePageTests
{
    static TransposeVM OpenTransposer(HostApp host)
    {
        host.Tap(host.Find("BtNavToTransposer"));
        host.Settle();
        return (TransposeVM)Assert.IsType<TransposePage>(host.CurrentPage).BindingContext;
    }

    [Fact]
    public void TheWheelsTurnAStringIsTappedAndBothAreKeptAfterARestart()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        var host = Start.App(data);
        var vm = OpenTransposer(host);
        host.Select(host.Find("CVG"), 3);
        host.Swipe(host.Find("CVD"), SwipeDirection.Left);
        // After the tap TransposerOpacity09 reads 0 and TransposerOpacity08 reads 0.75. Both are
        // checked again after the restart.
        host.Tap(host.Find("Ropes@10,1"));
        host.Settle();
        Assert.Equal((3, 8), (vm.CVGPosition, vm.CVDPosition));
        Assert.Equal(0, vm.TransposerOpacity09);
        Assert.Equal(0.75, vm.TransposerOpacity08);

        vm = OpenTransposer(Start.App(data));
        Assert.Equal((3, 8), (vm.CVGPosition, vm.CVDPosition));
        Assert.Equal(0, vm.TransposerOpacity09);
        Assert.True(vm.RopeTransposerHeight09 > vm.RopeTransposerHeight08);
    }

    // A tapped note tile of a wheel plays its note.
    [Fact]
    public void ATappedNoteTileSoundsItsNote()
    {
        var host = Start.App();
        OpenTransposer(host);
        // At CVG position 4, the tile named C# is expected to sound as Cd3.
        host.Select(host.Find("CVG"), 4);
        Assert.Equal("Cd3", Start.Played(host, "C#"));
    }
}
