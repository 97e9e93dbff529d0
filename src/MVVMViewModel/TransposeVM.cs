using CommunityToolkit.Mvvm.Input;
using DorveMex.Resources.Lang;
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

    public TransposeVM(string title)
    {
        App.staticPageName = title;
        SetHauteurCasesEtCVPeakAreaInsets(false);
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
}
