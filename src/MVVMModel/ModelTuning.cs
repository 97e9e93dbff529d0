using static DorveMex.MVVMModel.Chord;

namespace DorveMex.MVVMModel;

public class Tuning
{
    public Tuning()
    { }
    public Tuning(NoteAndOct corde01, NoteAndOct corde02, NoteAndOct corde03, NoteAndOct corde04, NoteAndOct corde05, NoteAndOct corde06)
    {
        Corde01 = corde01;
        Corde02 = corde02;
        Corde03 = corde03;
        Corde04 = corde04;
        Corde05 = corde05;
        Corde06 = corde06;
    }
    
    public NoteAndOct Corde01 { get; set; }
    public NoteAndOct Corde02 { get; set; }
    public NoteAndOct Corde03 { get; set; }
    public NoteAndOct Corde04 { get; set; }
    public NoteAndOct Corde05 { get; set; }
    public NoteAndOct Corde06 { get; set; }

    /// <summary>
    /// Strings are numbered 1 to 6, with 1 as the low E in standard tuning. Any other number falls
    /// back to string 1 rather than throwing.
    /// </summary>
    public NoteAndOct TuningOneStr(int NumStr)
    {
        switch (NumStr)
        {
            case 1: return Corde01;
            case 2: return Corde02;
            case 3: return Corde03;
            case 4: return Corde04;
            case 5: return Corde05;
            case 6: return Corde06;
            default: return Corde01;
        }
    }

    /// <summary>
    /// The name comes from turning the tuning into its string form and looking that string up.
    /// </summary>
    public string Name()
    {
        string tuningStr = Transvers.ConvertTuningToTuningStr(this);
        return Transvers.GiveTuningName(tuningStr);
    }

    /// <summary>
    /// True only for E2 A2 D3 G3 B3 E4 in that order from string 1 to string 6.
    /// </summary>
    public bool IsStandard()
    {
        if (Corde01 == NoteAndOct.E2 &&
            Corde02 == NoteAndOct.A2 &&
            Corde03 == NoteAndOct.D3 &&
            Corde04 == NoteAndOct.G3 &&
            Corde05 == NoteAndOct.B3 &&
            Corde06 == NoteAndOct.E4)
        {
            return true;
        }
        return false;
    }

}

// TuningPreset stands whole in TuningPreset.cs (the fuller copy, with a parameterless
// constructor); this copy is kept out of the build.
#if false
/// <summary>
/// Pairs a tuning with its display name and its notes text.
/// </summary>
public class TuningPreset
{
    public Tuning Tuning { get; set; }
    public string TuningName { get; set; }
    public string TuningNotes { get; set; }


    public TuningPreset(Tuning tuning, string tuningName, string tuningNotes)
    {
        Tuning = tuning;
        TuningName = tuningName;
        TuningNotes = tuningNotes; 
    }

}
#endif
