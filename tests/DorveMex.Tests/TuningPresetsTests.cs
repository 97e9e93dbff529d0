/*
 * Opens the tuning presets page through MainVM's command and runs its commands directly, with Run
 * settling the host after each one. A preset is built with CreateTuningsCommand and per-string
 * TuneUp and TuneDown steps, whose parameter is the string number. It is then saved to the front
 * of TuningPresetsSource, renamed, sent to the neck or the chord search, and deleted. Restarts
 * over the same data directory show what App.tuningPresets keeps.
 */
using DorveMex.Host;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;
using static DorveMex.MVVMModel.Chord;

namespace DorveMex.Tests;

// The tuning presets screen, reached from the neck's "Tuning presets" button.
public class TuningPresetsTests
{
    static (HostApp host, TuningPresetsVM vm) OpenPresets(string data = null)
    {
        var host = Start.App(data);
        ((MainVM)host.CurrentPage.BindingContext).NavigationToTuningsCommand.Execute(null);
        host.Settle();
        return (host, (TuningPresetsVM)Assert.IsType<TuningPresetsPage>(host.CurrentPage).BindingContext);
    }

    static void Run(HostApp host, System.Windows.Input.ICommand command, object parameter = null)
    {
        command.Execute(parameter);
        host.Settle();
    }

    [Fact]
    public void APresetIsCreatedTunedSavedRenamedSentToTheNeckKeptAfterARestartAndDeleted()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        var (host, vm) = OpenPresets(data);
        Assert.Equal(new[] { "Standard" }, vm.TuningPresetsSource.Select(p => p.TuningName));

        Run(host, vm.CreateTuningsCommand);
        // Two steps down on string 1 turn the new preset's E into D, so the saved notes read D A D
        // G B E.
        Run(host, vm.TuneDownCommand, "1");
        Run(host, vm.TuneDownCommand, "1");
        Assert.True(vm.BtSaveTuningIsVisible);
        Run(host, vm.SaveTuningButtonCommand);
        // The newest preset sits at index 0 and becomes the selected one.
        var saved = vm.TuningPresetsSource[0];
        Assert.Equal("D A D G B E", saved.TuningNotes);
        Assert.Same(saved, vm.SelectedTuning);

        // Tuning after saving leaves the saved preset untouched: its string 6 stays E4.
        Run(host, vm.TuneDownCommand, "6");
        Assert.Equal(NoteAndOct.E4, saved.Tuning.Corde06);

        Run(host, vm.RenamePresetTuningCommand);
        vm.ModifTuningEntryText = "Drop D";
        Run(host, vm.OkModifTuningCommand);
        Assert.Equal("Drop D", vm.TuningPresetsSource[0].TuningName);

        Run(host, vm.SendTuningPresetToGuitarNeckCommand);
        var neck = (MainVM)Assert.IsType<MainPage>(host.CurrentPage).BindingContext;
        Assert.Equal("Drop D", neck.CurrentTuningName);

        (host, vm) = OpenPresets(data);
        // The renamed preset comes back first, with string 1 at D2.
        Assert.Equal(new[] { "Drop D", "Standard" }, vm.TuningPresetsSource.Select(p => p.TuningName));
        Assert.Equal(NoteAndOct.D2, vm.TuningPresetsSource[0].Tuning.Corde01);
        vm.SelectedTuning = vm.TuningPresetsSource[0];
        Run(host, vm.DeletePresetTuningCommand);
        // The restart proves the deletion was stored.
        Start.App(data);
        Assert.Equal(new[] { "Standard" }, App.tuningPresets.Select(p => p.TuningName));
    }

    [Fact]
    public void APresetSentToTheChordSearchIsTheTuningItSearchesIn()
    {
        var (host, vm) = OpenPresets();
        Run(host, vm.CreateTuningsCommand);
        Run(host, vm.TuneDownCommand, "1");
        Run(host, vm.TuneDownCommand, "1");
        Run(host, vm.SaveTuningButtonCommand);
        Run(host, vm.SendTuningPresetToChordPositionsCommand);
        var chords = (ChordsVM)Assert.IsType<ChordsPage>(host.CurrentPage).BindingContext;
        Assert.Equal("D A D G B E", chords.TuningWanted);

        // Every chord the search finds must carry the sent tuning.
        Run(host, chords.TonicButtonCommand, "5");
        Run(host, chords.ChordColorButtonCommand, "24");
        Run(host, chords.LaunchSearchBtCommand);
        Assert.NotEmpty(chords.DisplayChords);
        Assert.All(chords.DisplayChords, c => Assert.Equal("D A D G B E", c.Tuning));
    }

    [Fact]
    public void AFactoryNameIsRefusedWithTheAppsAlertAndAKnownTuningCannotBeSavedAgain()
    {
        var (host, vm) = OpenPresets();
        int alerts = 0;
        // Each alert calls the answer function, so alerts counts them. Renaming to the factory
        // name Standard gives one alert and keeps the name drawn from the notes.
        using var answers = Start.Answering(() => { alerts++; return "ok"; });
        Run(host, vm.CreateTuningsCommand);
        Run(host, vm.TuneUpCommand, "3");
        Run(host, vm.SaveTuningButtonCommand);
        Run(host, vm.RenamePresetTuningCommand);
        vm.ModifTuningEntryText = "Standard";
        Run(host, vm.OkModifTuningCommand);
        Assert.Equal(1, alerts);
        Assert.Equal("E A Eb G B E", vm.TuningPresetsSource[0].TuningName);

        // Stepping string 3 down and back up lands on a tuning already saved. The save button
        // hides, the label shows that preset's name, and no third preset appears.
        Run(host, vm.TuneDownCommand, "3");
        Run(host, vm.TuneUpCommand, "3");
        Assert.False(vm.BtSaveTuningIsVisible);
        Assert.Equal("E A Eb G B E", vm.LabelPresetTuningNameText);
        Assert.Equal(2, vm.TuningPresetsSource.Count);
    }

    [Fact]
    public void AStringIsTunedAcrossTheOctaveAndStopsAtItsLimits()
    {
        var (host, vm) = OpenPresets();
        Run(host, vm.CreateTuningsCommand);
        // Three semitone steps up take string 2 from A to C.
        for (int i = 0; i < 3; i++) Run(host, vm.TuneUpCommand, "2");
        Assert.Equal("E C D G B E", vm.LabelPresetTuningNameText);
        Run(host, vm.SaveTuningButtonCommand);
        Assert.Equal(NoteAndOct.C3, vm.TuningPresetsSource[0].Tuning.Corde02);
        Run(host, vm.TuneDownCommand, "2");
        Assert.Equal("E B D G B E", vm.LabelPresetTuningNameText);

        // Ten steps up end on B2 and twenty down end on A1, short of where the steps would reach,
        // so tuning stops at string 1's limits.
        for (int i = 0; i < 10; i++) Run(host, vm.TuneUpCommand, "1");
        Run(host, vm.SaveTuningButtonCommand);
        Assert.Equal(NoteAndOct.B2, vm.TuningPresetsSource[0].Tuning.Corde01);
        for (int i = 0; i < 20; i++) Run(host, vm.TuneDownCommand, "1");
        Run(host, vm.SaveTuningButtonCommand);
        Assert.Equal(NoteAndOct.A1, vm.TuningPresetsSource[0].Tuning.Corde01);
    }
}
