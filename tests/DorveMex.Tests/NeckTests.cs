/*
 * Runs the guitar-neck jobs through MainVM commands on a program started with chosen saved
 * preferences, settling after each step and reading the console where sounds, shares, snackbars
 * and the rating print. Neck resets App and Transvers statics, then writes the preferences into a
 * fresh folder's preferences.json; IdNeck adds the non-express search preference that the
 * chord-reading tests use. Num maps a string and fret to the number the neck grid uses, and Tap
 * sends such numbers to the grid command one at a time. Printed captures the console around an
 * action and settles three times, so work queued by other work also finishes.
 */
using System.Text.Json;
using DorveMex.Host;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;
using Xunit;
using static DorveMex.MVVMModel.Chord;

namespace DorveMex.Tests;

// The guitar-neck jobs, each through the MainVM that MainPage builds at the start.
public class NeckTests
{
    // Starts the program with these saved preferences; the neck is the page shown. The state an
    // earlier start of this test process left in statics is put back as a new process has it.
    static (HostApp host, MainVM vm) Neck(params (string key, string value)[] prefs)
    {
        // One process runs every test, so flags that an earlier test left set would otherwise
        // change how this start behaves.
        App.onVerifyQuizz = App.onQuizz = Transvers.FromBtDisplay = false;
        App.byPassAvoidDoublon = App.byPassShowAllGuitNotesAndTextChordColor = false;
        App.ExpressCreaOrNotExpressCrea = "NotExpressCrea";
        App.userScroll = true;
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        File.WriteAllText(Path.Combine(data, "preferences.json"),
            JsonSerializer.Serialize(prefs.ToDictionary(p => p.key, p => JsonSerializer.Serialize(p.value))));
        var host = Start.App(data);
        return (host, (MainVM)host.CurrentPage.BindingContext);
    }

    static (HostApp host, MainVM vm) IdNeck(params (string key, string value)[] prefs) =>
        Neck(prefs.Append((StorageConstants.UserPrefExpressSearch, "NotExpressSearch")).ToArray());

    // What the app prints (sounds, shares, toasts) while the action runs.
    static string Printed(HostApp host, Action action, int quietMs = 400)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        // Three settles in a row let work that other queued work starts also finish within the
        // capture.
        try { action(); host.Settle(quietMs); host.Settle(quietMs); host.Settle(quietMs); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>
    /// Each string takes 16 numbers, frets 0 to 15: string 2 fret 3 is 16 + 3 = 19, the C in open C
    /// major's Id.
    /// </summary>
    static int Num(int guitStr, int fret) => (guitStr - 1) * 16 + fret;

    // Open C major: A string fret 3, D fret 2, G open, B fret 1, high E open.
    static readonly int[] CMajor = { Num(2, 3), Num(3, 2), Num(4, 0), Num(5, 1), Num(6, 0) };

    static void Tap(HostApp host, MainVM vm, params int[] nums)
    {
        foreach (int n in nums)
        {
            vm.GridNoteTappedCommand.Execute(n);
            host.Settle();
        }
    }

    [Fact]
    public void TheAppOpensOnTheNeckInTheSavedLanguage()
    {
        var (host, vm) = Neck((StorageConstants.UserPrefLanguage, "fr"));

        Assert.IsType<MainPage>(host.CurrentPage);
        Assert.Equal("fr", System.Globalization.CultureInfo.CurrentUICulture.Name);
        // 90 cells here and 6 above them add up to 96, six strings of 16 numbers as Num counts
        // them; only cells with two gesture recognizers are counted.
        Assert.Equal(90, ((Grid)host.Find("GridManche")).Children.OfType<Grid>().Count(g => g.GestureRecognizers.Count == 2));
        Assert.Equal(6, ((Grid)host.Find("GridHautDeManche")).Children.OfType<Grid>().Count(g => g.GestureRecognizers.Count == 2));
        vm.NavigationToTuningsCommand.Execute(null);
        host.Settle();
        Assert.IsNotType<MainPage>(host.CurrentPage);
    }

    [Fact]
    public void NotesTappedOnTheNeckNameTheChord()
    {
        var (host, vm) = IdNeck();
        Tap(host, vm, CMajor);

        Assert.Equal("C", vm.DisplayTonic);
        // A major chord read from the neck shows an empty colour, while the search names the same
        // colour Basic.
        Assert.Equal("", vm.DisplayChordColor);
        Assert.Equal("C*0*E A D G B E*19-34-48-65-80", vm.CurrentChord.Id);
    }

    [Fact]
    public void TonicAndColourButtonsPutTheChordOnTheNeckAndStepThroughItsPositions()
    {
        var (host, vm) = Neck();
        // Tonic buttons count semitones from A, so "3" is C; in the quiz below, "10" is G.
        vm.TonicButtonCommand.Execute("3");
        host.Settle();
        vm.ChordColorButtonCommand.Execute("1");
        host.Settle();
        Assert.Equal("C", vm.DisplayTonic);
        Assert.Equal("m", vm.DisplayChordColor);
        Assert.Equal(1, vm.SelectedBasicChordNum);

        // The arrows are shown, and a press shows the arrow's next image.
        host.Tap(host.Find(">"));
        host.Settle();
        Assert.Equal(2, vm.SelectedBasicChordNum);
        host.Tap(host.Find("<"));
        host.Settle();
        Assert.Equal(1, vm.SelectedBasicChordNum);

        vm.BackToMainPageCommand.Execute(null);
        host.Settle();
        // Inverting C minor is expected to show Eb, its third.
        vm.InvertCommand.Execute(null);
        host.Settle();
        Assert.Equal("Eb", vm.DisplayTonic);
    }

    [Fact]
    public void TheCapoGoesOnAFretAndComesOff()
    {
        var (host, vm) = IdNeck();
        // A second click on the same fret takes the capo off.
        vm.CapoClickedCommand.Execute("3");
        host.Settle();
        Assert.True(vm.CapoIsVisible03);

        vm.CapoClickedCommand.Execute("3");
        host.Settle();
        Assert.False(vm.CapoIsVisible03);
    }

    [Fact]
    public void StringsAreTunedBackToStandardAndSavedAsAPreset()
    {
        var (host, vm) = IdNeck();
        // String 1 is the low E: two semitone steps down give D, and the tuning name shows it.
        vm.TuneDownCommand.Execute("1");
        host.Settle();
        vm.TuneDownCommand.Execute("1");
        host.Settle();
        Assert.Equal("D A D G B E", vm.CurrentTuningName);

        vm.SaveTuningButtonCommand.Execute(null);
        host.Settle();
        Assert.Equal("D A D G B E", App.tuningPresets[0].TuningNotes);
        // Tuning string 6 up after the save must not reach the saved preset, which still has E4 on
        // that string.
        vm.TuneUpCommand.Execute("6");
        host.Settle();
        Assert.Equal(NoteAndOct.D2, App.tuningPresets[0].Tuning.Corde01);
        Assert.Equal(NoteAndOct.E4, App.tuningPresets[0].Tuning.Corde06);

        vm.BackToStandardTuningCommand.Execute(null);
        host.Settle();
        Assert.Equal("Standard", vm.CurrentTuningName);
    }

    [Fact]
    public void AScaleIsShownOnTheNeckAndPlayed()
    {
        var (host, vm) = IdNeck();
        // The C at string 2 fret 3 sets the scale's starting note, so the fast play begins with C3
        // then D3.
        Tap(host, vm, Num(2, 3));
        vm.ModeGammeStartOrQuitCommand.Execute(null);
        host.Settle();
        vm.ShowGammeFromGammeModeAsyncCommand.Execute(App.staticAllScales[2].Modes[0]);
        host.Settle();
        Assert.Equal("Major", vm.GridGammeNameText);

        string printed = Printed(host, () => vm.PlayGammeCommand.Execute("Fast"));
        Assert.Contains("[audio] play C3.mp3", printed);
        Assert.Contains("[audio] play D3.mp3", printed);

        // Leaving the scale puts back the chord read before it, and none once its notes were taken off.
        vm.ModeGammeStartOrQuitCommand.Execute(null);
        host.Settle();
        vm.RefreshButtonCommand.Execute(null);
        host.Settle();
        Tap(host, vm, CMajor);
        // Tapping the same notes again takes them off, so the first pass expects the C chord back
        // and the second expects no tonic.
        foreach (string tonic in new[] { "C", "" })
        {
            vm.ModeGammeStartOrQuitCommand.Execute(null);
            host.Settle();
            vm.ModeGammeStartOrQuitCommand.Execute(null);
            host.Settle();
            Assert.Equal(tonic, vm.DisplayTonic);
            Tap(host, vm, CMajor);
        }
    }

    // Silent mode, switched in the settings: a note tapped on the neck makes no sound.
    static void SwitchSoundMode(HostApp host, MainVM vm)
    {
        vm.NavigationToHelpCommand.Execute(null);
        host.Settle();
        ((QuestionsVM)host.CurrentPage.BindingContext).SilentOrSonoreModeCommand.Execute(null);
        host.Settle();
        host.Back();
        host.Settle();
    }

    [Fact]
    public void TheChordIsPlayedAndInSilentModeATappedNoteIsNotHeard()
    {
        var (host, vm) = IdNeck();
        Tap(host, vm, CMajor);
        string printed = Printed(host, () => vm.PlayCommand.Execute("Fast"));
        // Fast play sounds every note of x32010, from C3 on the A string up to E4 on the high E
        // string.
        foreach (string note in new[] { "C3", "E3", "G3", "C4", "E4" })
            Assert.Contains($"[audio] play {note}.mp3", printed);

        SwitchSoundMode(host, vm);
        // Num(1, 0) is the open low E; once the mode is switched back, fret 3 on that string plays
        // G2.
        Assert.DoesNotContain("[audio]", Printed(host, () => Tap(host, vm, Num(1, 0))));
        SwitchSoundMode(host, vm);
        Assert.Contains("[audio] play G2.mp3", Printed(host, () => Tap(host, vm, Num(1, 3))));
    }

    [Fact]
    public void NotesOrIntervalsAndTheLeftHandedNeck()
    {
        var (host, vm) = IdNeck();
        Tap(host, vm, CMajor);
        vm.NotesOrIntervalsModeCommand.Execute(null);
        host.Settle();
        Assert.Equal("IntervalsMode", App.notesOrIntervalsMode);

        // A left-hander sees the neck mirrored: the C shape is tapped on strings 7 - s.
        (host, vm) = IdNeck((StorageConstants.UserPrefLeftOrRightHanded, "LeftHanded"));
        // The mapping is applied to each number, and the chord must get the same Id as the
        // right-handed one, so readings are kept in right-handed numbers.
        Tap(host, vm, CMajor.Select(Transvers.ConvertNumNoteLHtoRHorRHtoLH).ToArray());
        Assert.Equal("C*0*E A D G B E*19-34-48-65-80", vm.CurrentChord.Id);
    }

    [Fact]
    public void TheQuizPlaysAChordAndChecksTheAnswer()
    {
        var (host, vm) = IdNeck();
        vm.QuizzStartOrQuitCommand.Execute("StartOrQuit");
        host.Settle();
        Assert.True(vm.GridQuizzIsVisible);
        foreach (string tonic in new[] { "3", "10" })
            vm.TonicSelectQuizzCommand.Execute(tonic);
        foreach (string colour in new[] { "24", "1" })
            vm.ChordColorSelectQuizzCommand.Execute(colour);
        vm.UpdateQuizzChordCommand.Execute("Fast");
        host.Settle();
        Chord asked = vm.TheQuizzChord;
        Assert.Contains(asked.Tonic, new[] { "C", "G" });
        Assert.Contains(asked.ChordColor, new[] { "Basic", "m" });

        // Tapping the asked chord's own tonic and colour buttons makes the check print the
        // right-answer snackbar.
        vm.TonicButtonCommand.Execute(asked.Tonic == "C" ? "3" : "10");
        host.Settle();
        vm.ChordColorButtonCommand.Execute(asked.ChordColor == "m" ? "1" : "24");
        host.Settle();
        Assert.Contains("[snackbar] Right answer!", Printed(host, () => vm.QuizzVerifyCommand.Execute(null)));

        vm.QuizzAgainOrResetCommand.Execute(null);
        host.Settle();
        vm.QuizzStartOrQuitCommand.Execute("StartOrQuit");
        host.Settle();
        // Reset and then StartOrQuit must hide the quiz grid again.
        Assert.False(vm.GridQuizzIsVisible);
    }

    [Fact]
    public void TheChordIsSharedSavedAndABasicChordHasItsPicture()
    {
        var (host, vm) = Neck();
        // With no chord read yet, the neck shows the picture of the first basic A position.
        Assert.Equal("pic_Abasic01L", vm.ChordPicSource.Split('/').Last());

        vm.BackToMainPageCommand.Execute(null);
        host.Settle();
        // Sharing prints the path of an image file whose name ends in A.png.
        Assert.Matches(@"\[share\] file .*A\.png", Printed(host, () => vm.ShareCommand.Execute(null)));
        vm.SaveChordCommand.Execute(null);
        host.Settle();
        Assert.IsNotType<MainPage>(host.CurrentPage);
    }

    [Fact]
    public void TheRatingIsAskedOnABackToTheNeckAfterAChordPicture()
    {
        var (host, vm) = Neck();
        using var answers = Start.Answering(() => "Yes");
        // Pushing any page and going Back to the neck is enough to trigger the prompt, which the
        // Yes answer completes.
        host.CurrentPage.Navigation.PushAsync(new ContentPage());
        host.Settle();
        // The prompt's answer is read on another thread (ContinueWith): give it time.
        string printed = Printed(host, () => host.Back(), 1500);
        Assert.Contains("[store-rating] in-app rating asked", printed);
        Assert.Equal("Done", App.userPrefAlertRating);
    }

    // The rules the jobs rest on.

    [Fact]
    public void ARefusedNoteIsUndoneAndTheChordOfTheNotesKeptIsNamed()
    {
        var (host, vm) = IdNeck();
        // C on string 2 with the open D string reads as C Sus2; C# at string 5 fret 2 fits no
        // chord, so it is undone and the name stays.
        Tap(host, vm, Num(2, 3), Num(3, 0));
        Assert.Contains("[snackbar] No chord with these notes.", Printed(host, () => Tap(host, vm, Num(5, 2))));
        Assert.Equal(("C", "Sus2"), (vm.DisplayTonic, vm.DisplayChordColor));

        vm.RefreshButtonCommand.Execute(null);
        host.Settle();
        // A minor seven, x02010, A first.
        Tap(host, vm, Num(2, 0), Num(3, 2), Num(4, 0), Num(5, 1), Num(6, 0));
        Assert.Equal(("A", "m 7"), (vm.DisplayTonic, vm.DisplayChordColor));
    }

    [Fact]
    public void AMajorChordReadFromTheNeckIsFoundAmongTheBasicPositions()
    {
        var (host, vm) = Neck();
        // The open A string alone reads as A major, matched to the second basic position and its
        // picture.
        Tap(host, vm, Num(2, 0));
        Assert.Equal(2, vm.SelectedBasicChordNum);
        Assert.Equal("pic_Abasic02L", vm.ChordPicSource.Split('/').Last());
    }

    [Fact]
    public void ACapoAndATuneUpMoveTheNotesOfTheNeck()
    {
        var (host, vm) = IdNeck();
        vm.CapoClickedCommand.Execute("2");
        host.Settle();
        // With the capo on 2, fret 1 of string 2 lies below it and is ignored, while fret 3 is
        // kept.
        Tap(host, vm, Num(2, 1));
        Assert.Empty(vm.SelectedNotes);
        Tap(host, vm, Num(2, 3));
        Assert.Equal(new[] { Num(2, 3) }, vm.SelectedNotes.Keys);

        vm.TuneUpCommand.Execute("6");
        host.Settle();
        Assert.Equal("E A D G B F", vm.CurrentTuningName);
        // Tuning string 6 up turns E4 into F4, so its open note number now gives F4.
        Assert.Equal(NoteAndOct.F4, Transvers.ConvertNumNoteToNoteAndOct(Num(6, 0), Transvers.ConvertTuningStrToTuning("E A D G B F"), true));
    }

    [Fact]
    public void AQuizAnswerIsGoodWhenItsColourAndTonicAreTheChords()
    {
        var (host, vm) = IdNeck();
        vm.QuizzStartOrQuitCommand.Execute("StartOrQuit");
        host.Settle();
        foreach (string tonic in new[] { "3", "10" })
            vm.TonicSelectQuizzCommand.Execute(tonic);
        foreach (string colour in new[] { "24", "1" })
            vm.ChordColorSelectQuizzCommand.Execute(colour);
        vm.UpdateQuizzChordCommand.Execute("Fast");
        host.Settle();
        Chord asked = vm.TheQuizzChord;

        // The tonics are swapped on purpose while the colour matches, so the check must print the
        // wrong-answer snackbar.
        vm.TonicButtonCommand.Execute(asked.Tonic == "C" ? "10" : "3");
        host.Settle();
        vm.ChordColorButtonCommand.Execute(asked.ChordColor == "m" ? "1" : "24");
        host.Settle();
        Assert.Contains("[snackbar] Wrong answer", Printed(host, () => vm.QuizzVerifyCommand.Execute(null)));
    }
}
