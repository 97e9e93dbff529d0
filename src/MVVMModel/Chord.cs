namespace DorveMex.MVVMModel;

/// <summary>
/// One chord position on the neck. Id is "tonic*capo*tuning*numNotes", where numNotes is the
/// sorted cell numbers joined by "-" ("3-15-27"), followed by "u" for a user chord; a fifth field
/// may hold the mute crosses. A cell number is (string - 1) * 16 + fret, string 1 being Corde01.
/// </summary>
public class Chord
{
    public enum Note { A, Bb, B, C, Cd, D, Eb, E, F, Fd, G, Gd }

    /// <summary>
    /// Every note of the neck, one semitone apart, so +1 or -1 gives the next or previous note.
    /// The octave number changes at C. It runs from Gd1, one below the lowest open string (A1), to
    /// Eb6, one above fret 15 of the highest (B4).
    /// </summary>
    public enum NoteAndOct
    {
        Gd1,
        A1, Bb1, B1, C2, Cd2, D2, Eb2, E2, F2, Fd2, G2, Gd2,
        A2, Bb2, B2, C3, Cd3, D3, Eb3, E3, F3, Fd3, G3, Gd3,
        A3, Bb3, B3, C4, Cd4, D4, Eb4, E4, F4, Fd4, G4, Gd4,
        A4, Bb4, B4, C5, Cd5, D5, Eb5, E5, F5, Fd5, G5, Gd5,
        A5, Bb5, B5, C6, Cd6, D6, Eb6
    }

    public Chord()
    {
        Id = "";
        ChordColor = "";
        Infos = "";
        FirstFret = "";
        LastFret = "";
        CapoAndScroll = "";
        Tags = "";
    }
    public Chord(string id, string chordColor, string infos, string firstFret, string lastFret, string capoAndScroll, string tags)
    {
        Id = id;
        ChordColor = chordColor;
        Infos = infos;
        FirstFret = firstFret;
        LastFret = lastFret;
        CapoAndScroll = capoAndScroll;
        Tags = tags;
    }
    public Chord(string id, string chordColor, string infos, string firstFret, string lastFret, string capoAndScroll)
        : this(id, chordColor, infos, firstFret, lastFret, capoAndScroll, "")
    { }
    public Chord(Chord chord)
        : this(chord.Id, chord.ChordColor, chord.Infos, chord.FirstFret, chord.LastFret, chord.CapoAndScroll, chord.Tags)
    { }

    public string Id { get; set; }
    public string ChordColor { get; set; }
    public string Infos { get; set; }
    public string FirstFret { get; set; }
    public string LastFret { get; set; }
    /// <summary>
    /// "capo*scroll".
    /// </summary>
    public string CapoAndScroll { get; set; }
    /// <summary>
    /// Each tag preceded by "µ23§81µ".
    /// </summary>
    public string Tags { get; set; }

    /// <summary>
    /// The tonic as the Note names it: "C", "Cd", "Eb".
    /// </summary>
    public string Tonic => Id.Split('*')[0].Replace("#", "d");
    /// <summary>
    /// The tonic as shown: "C", "C#", "Eb".
    /// </summary>
    public string TonicFormatted => Tonic.Replace("d", "#");
    public string Capo => Id.Split('*')[1];
    /// <summary>
    /// The tuning string, e.g. "E A D G B E".
    /// </summary>
    public string Tuning => Id.Split('*')[2];
    /// <summary>
    /// The cell numbers "n-n-n", without the user mark.
    /// </summary>
    public string NumNotes => Id.Split('*')[3].Replace("u", "");
    /// <summary>
    /// "n-n-n*tuning", as OneChordVM sets it: what OneChordView reads each string's note from.
    /// </summary>
    public string NumNotesAndTuning => NumNotes + "*" + Tuning;
    /// <summary>
    /// Tonic and colour as written, "Basic" adding nothing: "C#m 7", "G".
    /// </summary>
    public string Name => TonicFormatted + ChordColor.Replace("Basic", "");

    /// <summary>
    /// "capo*f1*f2*f3*f4*f5*f6", the fret played on each string, -1 for a string not played.
    /// </summary>
    public string CapoAndFretGuitStr
    {
        get
        {
            int[] frets = [-1, -1, -1, -1, -1, -1];
            foreach (string n in NumNotes.Split('-'))
            {
                int num = int.Parse(n);
                frets[num / 16] = num % 16;
            }
            return Capo + "*" + string.Join("*", frets);
        }
    }

    /// <summary>
    /// Fret rows of the chord card: six frets, plus the capo row when there is a capo.
    /// </summary>
    public string NumRowsOnDisplay => Capo == "0" ? "6" : "7";
    /// <summary>
    /// Without a capo the added seventh row is covered.
    /// </summary>
    public bool CacheAddFretIsVisible => Capo == "0";

    /// <summary>
    /// Set by the initialisers of BasicChords.
    /// </summary>
    public string ChordName_String { get; set; }
    public int v_fret { get; set; }
    public Dictionary<string, List<int>> va_dict { get; set; }

    /// <summary>
    /// Same tonic, capo, tuning and notes; the user mark and the mute crosses don't count.
    /// </summary>
    public bool Equals(Chord chord)
    {
        if (chord == null) return false;
        return Tonic == chord.Tonic && Capo == chord.Capo && Tuning == chord.Tuning && NumNotes == chord.NumNotes;
    }

    public static List<string> GetAllTagsForOneChord(Chord chord)
    {
        return chord.Tags.Split("µ23§81µ", StringSplitOptions.RemoveEmptyEntries).ToList();
    }
}
