using CommunityToolkit.Mvvm.Input;
using DorveMex.Resources.Lang;
using System.Runtime.CompilerServices;
using static DorveMex.MVVMModel.Chord;

namespace DorveMex.MVVMViewModel;

/// <summary>
/// View model of the transposer: two wheels of the twelve notes (CVG on the left, CVD on the
/// right) and fourteen strings across them. String 4 faces the key of each wheel; string n
/// faces the note n - 4 semitones from it.
/// </summary>
public class TransposeVM : BaseVM
{
    // A to G#, spelled as TransposerNotesDataTemplateSelector expects.
    public string[] Notes { get; } = Enum.GetValues<Note>().Select(Transvers.ConvertNoteToDieseStrNote).ToArray();

    public RelayCommand<string> RopeTapedCommand => new RelayCommand<string>(RopeTapedCmd);

    // The interval from the key of the left wheel to the key of the right wheel, e.g. "A → E : Fifth".
    public string IntervalText => $"{Notes[CVGPosition]} → {Notes[CVDPosition]} : {Transvers.SignatureElementToRoleInChord(Semitones(CVGPosition, CVDPosition))}";

    // For each string selected, the note of the left wheel and the one of the right wheel it faces.
    // Strings 12 and 13 are strings 0 and 1 an octave higher and go with them.
    public string RopesNotesText => string.Join("   ", Enumerable.Range(0, 12).Where(n => RopeTransposerHeight(n) != dixiemeHauteurCases)
                                                                          .Select(n => $"{NoteOfRope(CVGPosition, n)} → {NoteOfRope(CVDPosition, n)}"));

    public TransposeVM(string title)
    {
        App.staticPageName = title;
        SetHauteurCasesEtCVPeakAreaInsets(false);
    }

    // Semitones up from one wheel position to the other, 0 to 11.
    public static int Semitones(int from, int to)
    {
        return ((to - from) % 12 + 12) % 12;
    }

    private string NoteOfRope(int position, int rope)
    {
        return Notes[((position + rope - 4) % 12 + 12) % 12];
    }

    public void SetCVpositions(int[] positions)
    {
        SetmemoCVpositions(positions);
        CVGPosition = memoCVpositions[0];
        CVDPosition = memoCVpositions[1];
    }

    // Brief message that tells how to use the transposer.
    public async Task GetDisplayToastTransposePage()
    {
        await Transvers.Toast(LangResource.Transposer0, 5, App.static3XLsize, App.color_F);
    }

    protected override void RaisePropertyChanged([CallerMemberName] string propertyName = "")
    {
        base.RaisePropertyChanged(propertyName);
        if (propertyName == nameof(CVGPosition) || propertyName == nameof(CVDPosition) || propertyName.StartsWith(nameof(RopeTransposerHeight)))
        {
            base.RaisePropertyChanged(nameof(IntervalText));
            base.RaisePropertyChanged(nameof(RopesNotesText));
        }
    }
}
