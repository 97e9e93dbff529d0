/*
 * Checks the shared Transvers helpers directly, after Start.App has run so that the program's
 * static state is in place. The tests cover the two-way mapping between chord-colour names and
 * interval signatures, the position search for a chord and its checks against the tuning, tuning
 * strings with their octaves and names, and user chords read back after a restart on the same data
 * folder.
 */
using DorveMex.MVVMModel;
using Xunit;
using static DorveMex.MVVMModel.Chord;

namespace DorveMex.Tests;

// The shared rules the jobs rest on: chord naming, the chord search, tunings, saved chords.
public class CoreTests
{
    [Fact]
    public void AChordColourIsNamedFromItsShapeAndBack()
    {
        Start.App();
        // Signatures are semitones above the tonic: 0 4 7 is the major triad, which is named
        // Basic, and 0 3 7 10 is named m 7.
        Assert.Equal("Basic", Transvers.SignatureToChordsName(new[] { 0, 4, 7 }));
        Assert.Equal(new[] { 0, 3, 7, 10 }, Transvers.ChordsNameToSignature("m 7"));
        // A name with its parts in another order maps to the same signature, which then gives the
        // usual name back.
        Assert.Equal("m 7", Transvers.SignatureToChordsName(Transvers.ChordsNameToSignature("7 m")));
        Assert.Empty(Transvers.ChordsNameToSignature("no such colour"));
    }

    [Fact]
    public void TheSearchFindsOpenCMajorAndNoPositionSoundsANoteOutsideTheChord()
    {
        Start.App();
        // The 0 and 4 bound the frets, as the check below requires every sounded fret to stay
        // within 0..4.
        var positions = Transvers.GetChordListFromRelativeFingerings("C", "Basic", "E A D G B E", "0", 0, 4, Note.C, true);

        // This is x32010, with -1 marking the low E string as not played.
        Assert.Contains(positions, c => c.CapoAndFretGuitStr == "0*-1*3*2*0*1*0");
        var tuning = Transvers.ConvertTuningStrToTuning("E A D G B E");
        foreach (var chord in positions)
        {
            var frets = chord.CapoAndFretGuitStr.Split('*').Skip(1).Select(int.Parse).ToArray();
            for (int guitStr = 1; guitStr <= 6; guitStr++)
            {
                if (frets[guitStr - 1] < 0) continue;
                // A fret adds semitones to the open string: A2 on string 2 plus 3 gives C3, and C
                // is one of the chord's notes.
                var note = Transvers.ConvertNoteAndOctToNote(tuning.TuningOneStr(guitStr) + frets[guitStr - 1], guitStr);
                Assert.Contains(note, new[] { Note.C, Note.E, Note.G });
                Assert.InRange(frets[guitStr - 1], 0, 4);
            }
        }
    }

    [Fact]
    public void ATuningStringGetsTheOctavesNearestTheStandardStrings()
    {
        Start.App();
        var dadgad = Transvers.ConvertTuningStrToTuning("D A D G A D");
        Assert.Equal(new[] { NoteAndOct.D2, NoteAndOct.A2, NoteAndOct.D3, NoteAndOct.G3, NoteAndOct.A3, NoteAndOct.D4 },
            Enumerable.Range(1, 6).Select(dadgad.TuningOneStr));
        Assert.Equal("D A D G A D", Transvers.ConvertTuningToTuningStr(dadgad));
        Assert.Equal("Standard", Transvers.GiveTuningName("E A D G B E"));
    }

    [Fact]
    public void UserChordsAndTheirTagsAreReadBackAfterARestart()
    {
        var data = Directory.CreateTempSubdirectory("dorvemex").FullName;
        Start.App(data);
        var chord = new Chord("C*0*E A D G B E*16-34-51-65-81u", "Basic", "", "0", "3", "0*0", "µ23§81µsongµ23§81µcamp");
        Transvers.AddToUserChordsAndUpdateTheChordInDevice(chord);

        Start.App(data);
        // Tags are compared on their own, beside Equals.
        Assert.Contains(App.userChords, c => c.Equals(chord) && c.Tags == chord.Tags);
        // All tags come back in the order they were stored on the chord.
        Assert.Equal(new[] { "song", "camp" }, App.allTags);
    }
}
