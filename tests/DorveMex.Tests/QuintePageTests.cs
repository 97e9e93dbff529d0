using DorveMex.Host;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;

namespace DorveMex.Tests;

// J16: the circle of fifths, opened from the navigation bar.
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

        host.Swipe(host.Find("QCV"), SwipeDirection.Left);
        host.Tap(host.Find("BtStopCircleOfQtoast"));
        host.Settle();
        Assert.Equal("G", vm.QuinteNotes[vm.QCVPosition]);
        Assert.False(vm.CircleOfQtoastIsVisible);
        host.Back();
        host.Settle();

        host = Start.App(data);
        vm = OpenQuinte(host);
        Assert.False(vm.CircleOfQtoastIsVisible);
        Assert.Equal(1, vm.QCVPosition);

        host.Tap(host.Find("BtMyAccountFromQuinte"));
        host.Settle();
        Assert.IsType<AccountPage>(host.CurrentPage);
    }

    [Fact]
    public void EachKeyIsAFifthAboveTheOneBefore()
    {
        var notes = OpenQuinte(Start.App()).QuinteNotes;
        for (int i = 0; i < 12; i++)
            Assert.Equal(7, TransposeVM.Semitones(Transvers.ConvertTonicStrToNumBt(notes[i]), Transvers.ConvertTonicStrToNumBt(notes[(i + 1) % 12])));
    }
}
