using DorveMex.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorveMex.Tests;

// Starts the program as the host does, each test with its own saved data.
public static class Start
{
    public static HostApp App(string dataFolder = null)
    {
        var host = new HostApp();
        host.Start(dataFolder ?? Directory.CreateTempSubdirectory("dorvemex").FullName);
        return host;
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
