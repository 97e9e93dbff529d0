/*
 * Drives the guide page through its GuideVM and by tapping elements found by their text or name.
 * OpenGuide gets there from the help button and the Guide entry, and Run executes a command with a
 * section or page name, then settles. The page numbers, page counts and visibility flags asserted
 * after each step show how the expander commands, the previous and next commands and go-to move
 * between the six sections.
 */
using System.Windows.Input;
using DorveMex.Host;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;

namespace DorveMex.Tests;

// The guide: its six sections open and close, their pages turn and wrap, go-to leads to a named page.
public class GuideTests
{
    static GuideVM OpenGuide(HostApp host)
    {
        // "BtNavToHelp" is found by element name rather than by the text it shows.
        host.Tap(host.Find("BtNavToHelp"));
        host.Settle();
        host.Tap(host.Find("Guide"));
        host.Settle();
        return Assert.IsType<GuideVM>(Assert.IsType<GuidePage>(host.CurrentPage).BindingContext);
    }

    static void Run(HostApp host, ICommand command, string parameter)
    {
        command.Execute(parameter);
        host.Settle();
    }

    [Fact]
    public void TheGuideOpensASectionAndTurnsItsPagesFromItsButtons()
    {
        var host = Start.App();
        var vm = OpenGuide(host);
        host.Tap(host.Find("Tunings"));
        host.Settle();
        // Opening Tunings shows page 1 of 4 together with that section's first page.
        Assert.Equal((true, 1, 4, true), (vm.IsExpanded00, vm.CurrentPageNumber, vm.CurrentNumberOfPages, vm.TuningGuidePageIsVisible00));
        host.Tap(host.Find(">"));
        host.Settle();
        Assert.Equal((2, false, true), (vm.CurrentPageNumber, vm.TuningGuidePageIsVisible00, vm.TuningGuidePageIsVisible01));
        host.Tap(host.Find("<"));
        host.Tap(host.Find("Tunings"));
        host.Settle();
        Assert.Equal((false, 1), (vm.IsExpanded00, vm.CurrentPageNumber));
    }

    [Fact]
    public void EachSectionWrapsAtBothEndsAndOnlyOneSectionIsOpen()
    {
        var host = Start.App();
        var vm = OpenGuide(host);
        // These section names are the parameters that the previous and next commands take, and
        // pages holds each section's count; Crea has 8.
        string[] sections = { "Tuning", "Id", "Crea", "Express", "Full", "Transposer" };
        int[] pages = { 4, 4, 8, 4, 4, 4 };
        for (int i = 0; i < 6; i++)
        {
            Run(host, vm.ExpanderCommand, i.ToString());
            // Both open flags are compared against the index, so opening section i must close the
            // others; this covers the first and the last.
            Assert.Equal((true, true, 1, pages[i]), (vm.IsExpanded00 == (i == 0), vm.IsExpanded05 == (i == 5), vm.CurrentPageNumber, vm.CurrentNumberOfPages));
            // Previous from page 1 wraps to the last page, and Next from there wraps back to 1.
            Run(host, vm.GuidePagePreviousCommand, sections[i]);
            Assert.Equal(pages[i], vm.CurrentPageNumber);
            Run(host, vm.GuidePageNextCommand, sections[i]);
            Assert.Equal(1, vm.CurrentPageNumber);
        }
    }

    [Fact]
    public void GoToOpensTheNamedPageWithThePageCountOfItsSection()
    {
        var host = Start.App();
        var vm = OpenGuide(host);
        Run(host, vm.ExpanderCommand, "2");
        // Go-to leaves the open section: "Quinte" lands on Transposer page 4 and takes that
        // section's count of 4.
        Run(host, vm.GuidePageGoToCommand, "Quinte");
        Assert.Equal((4, 4, true), (vm.CurrentPageNumber, vm.CurrentNumberOfPages, vm.TransposerGuidePageIsVisible04));
        Run(host, vm.GuidePageNextCommand, "Transposer");
        Assert.Equal((1, true), (vm.CurrentPageNumber, vm.TransposerGuidePageIsVisible00));
        Run(host, vm.GuidePageGoToCommand, "Quiz");
        // Visibility flag numbers differ from page numbers: Crea page 7 is
        // CreaGuidePageIsVisible09.
        Assert.Equal((7, 8, true), (vm.CurrentPageNumber, vm.CurrentNumberOfPages, vm.CreaGuidePageIsVisible09));
        Run(host, vm.GuidePageGoToCommand, "Gamme");
        Assert.Equal((8, true), (vm.CurrentPageNumber, vm.CreaGuidePageIsVisible10));
        Run(host, vm.GuidePageGoToCommand, "Full");
        Assert.Equal((2, 4, true), (vm.CurrentPageNumber, vm.CurrentNumberOfPages, vm.FullGuidePageIsVisible01));
    }

    [Fact]
    public void BackFromTheLegendTheIdPagesScrollTheIdViewToTheTop()
    {
        var host = Start.App();
        var vm = OpenGuide(host);
        // The ScrollView is found by name so that its scroll position can be read directly.
        var idView = (ScrollView)host.Find("IdGuideScrollView");
        Run(host, vm.ExpanderCommand, "1");
        Run(host, vm.GuidePagePreviousCommand, "Id");
        // Two steps back from page 1 give page 3 of 4; the view is then scrolled down without
        // animation, and two steps forward go 3, 4, then wrap to 1, which must leave ScrollY at 0.
        Run(host, vm.GuidePagePreviousCommand, "Id");
        idView.ScrollToAsync(0, 300, false);
        Run(host, vm.GuidePageNextCommand, "Id");
        Run(host, vm.GuidePageNextCommand, "Id");
        Assert.Equal((1, 0d), (vm.CurrentPageNumber, idView.ScrollY));
    }
}
