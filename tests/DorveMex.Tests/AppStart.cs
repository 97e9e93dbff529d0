using System.Globalization;
using DorveMex.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorveMex.Tests;

// Starts the program as the host does, each test with its own saved data.
public static class Start
{
    static readonly CultureInfo processCulture = CultureInfo.CurrentCulture;

    public static HostApp App(string dataFolder = null)
    {
        // As in a new process, the language an earlier start chose is not kept and the uses are
        // counted from zero.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = null;
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = processCulture;
        Transvers.numberOfChordPicShown = Transvers.numberOfMainPageAccess = Transvers.numberOfQuizPlay = Transvers.numberOfChordsSearch = Transvers.numberOfTuningPresetsChange = 0;
        var host = new HostApp();
        host.Start(dataFolder ?? Directory.CreateTempSubdirectory("dorvemex").FullName);
        return host;
    }

    // Alerts are answered so until the returned scope ends, then as before.
    public static IDisposable Answering(Func<string> answer)
    {
        var before = Alerts.ReadAnswer;
        Alerts.ReadAnswer = answer;
        return new Scope(() => Alerts.ReadAnswer = before);
    }

    sealed class Scope(Action end) : IDisposable { public void Dispose() => end(); }

    // The note files the app plays while the element named or reading this text is tapped.
    public static string Played(HostApp host, string text)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { host.Tap(host.Find(text)); host.Settle(); }
        finally { Console.SetOut(console); }
        return string.Join(" ", System.Text.RegularExpressions.Regex.Matches(output.ToString(), @"\[audio\] play (\w+)\.mp3").Select(m => m.Groups[1].Value));
    }
}

public class AppStartTests
{
    [Fact]
    public void TheProgramStartsOnANavigationPage()
    {
        var host = Start.App();
        Assert.IsType<NavigationPage>(host.Window.Page);
        Assert.Same(host.Window.Page, DorveMex.App.currentAppMainPage);
        Assert.NotNull(host.CurrentPage);
    }
}
