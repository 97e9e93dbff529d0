using DorveMex.MVVMModel;
using DorveMex.Resources.Lang;
using static DorveMex.MVVMModel.Chord;

namespace DorveMex;

/// <summary>
/// Shared helpers of the pages: chord colours and signatures, chord search, tuning and note
/// conversions, and the state the pages pass to each other. A signature is a set of semitones
/// (0 to 11) above the tonic. A note number is (string - 1) * 16 + fret, string 1 being Corde01.
/// </summary>
public static partial class Transvers
{
    /// <summary>
    /// The twelve semitones above the root, in order: (int)Sign.Quinte is 7.
    /// </summary>
    public enum Sign { Root, m9, j9, d9, Tierce, j11, b5, Quinte, b6, j13, b7, j7 }

    #region State shared by the pages
    /// <summary>
    /// Last search of the chords page: tonic, colour, tag, tuning, capo, fret, inversion, tuning
    /// name. A null entry keeps the page's own value. It starts as the page's reset value.
    /// </summary>
    public static string[] memoChordsPage = new string[] { "", "Basic", "", "E A D G B E", "0", "1", "0", "Standard" };
    /// <summary>
    /// Index of the chord centred in the chords page's list, to scroll back to it on the next visit.
    /// </summary>
    public static int memoVisibleChordIndex;
    public static bool JustComingFromAnOtherPage;
    /// <summary>
    /// True while a chord is drawn from a button: its note numbers are then already right-handed.
    /// </summary>
    public static bool FromBtDisplay;
    public static bool SoundFromChordsPage;
    public static bool SoundFromOneChordPage;
    public static bool OpenFromChordsPage;
    // Compteurs pour la demande de note de l'appli
    public static int numberOfChordPicShown;
    public static int numberOfChordsSearch;
    public static int numberOfMainPageAccess;
    public static int numberOfQuizPlay;
    public static int numberOfTuningPresetsChange;
    #endregion

    #region Chord colours, signatures and names
    /// <summary>
    /// AllPossibleChords.AllChords, filled on first use.
    /// </summary>
    private static Dictionary<string, SortedSet<int>> AllChords
    {
        get
        {
            if (!AllPossibleChords.ChordsDictionarysAllReadyInitialized)
                AllPossibleChords.InitializeChordsDictionarys();
            return AllPossibleChords.AllChords;
        }
    }

    /// <summary>
    /// The chord name of the signature, "" when it has none: {0, 4, 7} gives "Basic", {0, 3, 7,
    /// 10} gives "m 7".
    /// </summary>
    public static string SignatureToChordsName(IEnumerable<int> signature)
    {
        foreach (var chord in AllChords)
        {
            if (chord.Value.SetEquals(signature))
                return chord.Key;
        }
        return "";
    }

    /// <summary>
    /// The signature of a colour written in any button order ("7 m" as "m 7"); an empty set when
    /// no chord has that colour. The set is a copy.
    /// </summary>
    public static SortedSet<int> ChordsNameToSignature(string chordColor)
    {
        if (AllChords.TryGetValue(GetSimplifiedChordColor(chordColor), out SortedSet<int> signature))
            return new SortedSet<int>(signature);
        return new SortedSet<int>();
    }

    /// <summary>
    /// The button texts of a colour, sorted; "Basic" adds none.
    /// </summary>
    private static List<string> ChordColorElements(string chordColor)
    {
        return GetFullChordName_Maj_Dim(chordColor).Split(' ', StringSplitOptions.RemoveEmptyEntries)
            .Where(element => element != "Basic").Order(StringComparer.Ordinal).ToList();
    }

    /// <summary>
    /// Same buttons whatever their order: "7 m" and "m 7", "Maj9" and "9 Maj7", "Basic" and "".
    /// </summary>
    public static bool ChordColorsAreTheSame(string chordColor1, string chordColor2)
    {
        return ChordColorElements(chordColor1).SequenceEqual(ChordColorElements(chordColor2));
    }

    /// <summary>
    /// Writes the colour with the button texts: "Maj9" becomes "Maj7 9", "Dim11" "Dim7 11" and
    /// "1/2Dim13" "1/2Dim7 13"; the other words and the spacing are kept.
    /// </summary>
    public static string GetFullChordName_Maj_Dim(string chordColor)
    {
        string[] elements = chordColor.Split(' ');
        for (int i = 0; i < elements.Length; i++)
        {
            foreach (string seventh in new[] { "Maj", "1/2Dim", "Dim" })
            {
                string extension = elements[i].StartsWith(seventh) ? elements[i].Substring(seventh.Length) : "";
                if (extension == "9" || extension == "11" || extension == "13")
                {
                    elements[i] = seventh + "7 " + extension;
                    break;
                }
            }
        }
        return string.Join(' ', elements);
    }

    /// <summary>
    /// The chord name with the same buttons ("m 7" for "7 m", "Maj9" for "Maj7 9"); the colour
    /// itself when no chord has these buttons.
    /// </summary>
    public static string GetSimplifiedChordColor(string chordColor)
    {
        if (AllChords.ContainsKey(chordColor))
            return chordColor;
        foreach (string name in AllChords.Keys)
        {
            if (ChordColorsAreTheSame(name, chordColor))
                return name;
        }
        return chordColor;
    }

    /// <summary>
    /// True when pressing the button still gives a chord name.
    /// </summary>
    public static bool ShouldEnableButtonChordsColor(string buttonText, string chordColor)
    {
        string wantedChordColor = chordColor + " " + buttonText;
        return AllChords.Keys.Any(name => ChordColorsAreTheSame(name, wantedChordColor));
    }

    /// <summary>
    /// The chord-colour button showing this text, -1 if none.
    /// </summary>
    public static int ConvertChordColorElementToNumBt(string chordColorElement)
    {
        return Array.IndexOf(App.AllChordColors, chordColorElement);
    }

    /// <summary>
    /// The semitone a colour button marks on the neck, -1 for a text that marks none.
    /// </summary>
    public static int ConvertChordColorElementToSignature(string chordColorElement)
    {
        switch (chordColorElement)
        {
            case "b9": return 1;
            case "Sus2": case "9": case "Add9": return 2;
            case "m": case "#9": return 3;
            case "Basic": case "b11": return 4;
            case "Sus4": case "11": case "Add11": return 5;
            case "Dim": case "b5": case "#11": return 6;
            case "5": return 7;
            case "Aug": case "b6": case "b13": return 8;
            case "6": case "Dim7": case "13": case "Add13": return 9;
            case "7": case "1/2Dim7": return 10;
            case "Maj7": return 11;
            default: return -1;
        }
    }

    public static int ConvertNumChordColorBtToSignature(int numBt)
    {
        return ConvertChordColorElementToSignature(App.AllChordColors[numBt]);
    }

    /// <summary>
    /// Picture name of a colour word: '#' becomes 'd' and a bare number gets a "j": "#9" gives
    /// "d9", "9" gives "j9", "Add9" stays "Add9".
    /// </summary>
    public static string ConvertDieseTodAndAddj(string chordColorElement)
    {
        string name = chordColorElement.Replace("#", "d");
        return int.TryParse(name, out _) ? "j" + name : name;
    }

    /// <summary>
    /// True when a word of the colour is one of the extensions, alone or after Maj, Dim or 1/2Dim
    /// ("9", "Maj9", "1/2Dim11"): these chords hold their seventh. Add9, b9 or #9 don't count.
    /// </summary>
    private static bool HasExtension(string chordColor, params string[] extensions)
    {
        return chordColor.Split(' ').Any(element => extensions.Any(extension =>
            element == extension || element == "Maj" + extension || element == "Dim" + extension || element == "1/2Dim" + extension));
    }

    public static bool Is_9_11_ou13(string chordColor)
    {
        return HasExtension(chordColor, "9", "11", "13");
    }

    public static bool Is_11(string chordColor)
    {
        return HasExtension(chordColor, "11");
    }

    public static bool Is_13(string chordColor)
    {
        return HasExtension(chordColor, "13");
    }

    public static bool SameSortedSetOfInt(SortedSet<int> signature1, SortedSet<int> signature2)
    {
        return signature1.SetEquals(signature2);
    }

    public static Note SignatureToNote(Note tonic, int sign)
    {
        return (Note)(((int)tonic + sign) % 12);
    }

    /// <summary>
    /// Name of the role of a semitone in the chord: 0 tonic, 4 major third, 7 fifth...
    /// </summary>
    public static string SignatureElementToRoleInChord(int sign)
    {
        switch (sign)
        {
            case 0: return LangResource.Tonic;
            case 1: return LangResource.SecondDim;
            case 2: return LangResource.Second;
            case 3: return LangResource.MinorThird;
            case 4: return LangResource.MajorThird;
            case 5: return LangResource.Fourth;
            case 6: return LangResource.FifthDim;
            case 7: return LangResource.Fifth;
            case 8: return LangResource.FifthAug;
            case 9: return LangResource.Sixte;
            case 10: return LangResource.MinorSeven;
            case 11: return LangResource.MajorSeven;
            default: return "";
        }
    }

    public static int GetItemInSortedSet(SortedSet<int> sortedSet, int index)
    {
        return sortedSet.ElementAt(index);
    }

    /// <summary>
    /// The signature seen from its note sign: sign becomes 0.
    /// </summary>
    private static SortedSet<int> RotateSignature(SortedSet<int> signature, int sign)
    {
        return new SortedSet<int>(signature.Select(s => (s - sign + 12) % 12));
    }

    /// <summary>
    /// Next inversion: the next note above the tonic becomes the tonic. (C, {0, 4, 7}) gives (E,
    /// {0, 3, 8}), then (G, {0, 5, 9}), then (C, {0, 4, 7}) again.
    /// </summary>
    public static KeyValuePair<Note, SortedSet<int>> NextRenversement(Note tonic, SortedSet<int> signature)
    {
        int sign = signature.FirstOrDefault(s => s > 0);
        return new KeyValuePair<Note, SortedSet<int>>(SignatureToNote(tonic, sign), RotateSignature(signature, sign));
    }

    /// <summary>
    /// Every other note of the chord taken as tonic, with the signature seen from it.
    /// </summary>
    public static List<KeyValuePair<Note, SortedSet<int>>> GetAllInvInt(Note tonic, SortedSet<int> signature)
    {
        var inversions = new List<KeyValuePair<Note, SortedSet<int>>>();
        foreach (int sign in signature)
        {
            if (sign != 0)
                inversions.Add(new KeyValuePair<Note, SortedSet<int>>(SignatureToNote(tonic, sign), RotateSignature(signature, sign)));
        }
        return inversions;
    }

    /// <summary>
    /// The other names of the chord: each inversion that has a chord name, as (tonic, [infos,
    /// colour]). C {0, 4, 7, 9} gives ("A", ["", "m 7"]).
    /// </summary>
    public static List<KeyValuePair<string, string[]>> ConvertAllInvIntToString(List<KeyValuePair<Note, SortedSet<int>>> inversions)
    {
        var names = new List<KeyValuePair<string, string[]>>();
        foreach (var inversion in inversions)
        {
            string chordColor = SignatureToChordsName(inversion.Value);
            if (chordColor != "")
                names.Add(new KeyValuePair<string, string[]>(ConvertNoteToDieseStrNote(inversion.Key), new[] { "", chordColor }));
        }
        return names;
    }

    /// <summary>
    /// Notes a chord may leave out, tried from the fewest: the fifth, the tonic, the major then
    /// the minor third.
    /// </summary>
    private static readonly int[][] leftOutNotes =
    {
        new[] { 7 }, new[] { 0 }, new[] { 4 }, new[] { 3 },
        new[] { 0, 7 }, new[] { 4, 7 }, new[] { 3, 7 }, new[] { 0, 4 }, new[] { 0, 3 },
        new[] { 0, 4, 7 }, new[] { 0, 3, 7 }
    };

    /// <summary>
    /// For a signature with no name: adds the tonic, third or fifth it lacks until it has one.
    /// Returns {infos, colour}, infos telling what was added ("Sans Quinte"; OneChordVM and
    /// GetInfosWithNiNi translate it); {"", ""} when no name is found. {0, 4, 10} gives {"Sans
    /// Quinte", "7"}.
    /// </summary>
    public static string[] ChordNameAddingAllSignatures(SortedSet<int> signature)
    {
        bool hasThird = signature.Contains(3) || signature.Contains(4);
        foreach (int[] notes in leftOutNotes)
        {
            if (notes.Any(sign => sign == 3 || sign == 4 ? hasThird : signature.Contains(sign)))
                continue;
            var fullSignature = new SortedSet<int>(signature);
            fullSignature.UnionWith(notes);
            string chordColor = SignatureToChordsName(fullSignature);
            if (chordColor != "")
            {
                string infos = string.Join(" ", notes.Select(sign => sign == 0 ? "Sans Tonique" : sign == 7 ? "Sans Quinte" : "Sans Tierce"));
                return new[] { infos, chordColor };
            }
        }
        return new[] { "", "" };
    }

    /// <summary>
    /// Infos in the user's language. A null infos stays null.
    /// </summary>
    public static string GetInfosWithNiNi(string infos)
    {
        return infos?.Replace("Sans Quinte", LangResource.NoFifth).Replace("Sans Tierce", LangResource.NoThird).Replace("Sans Tonique", LangResource.NoTonic);
    }

    /// <summary>
    /// Colour as shown: No9 and No11 in the user's language.
    /// </summary>
    public static string TranslateNo9No11(string chordColor)
    {
        return chordColor.Replace("No9", LangResource.NoNine).Replace("No11", LangResource.NoEleven);
    }

    /// <summary>
    /// {tonic button, index of its colour in BasicChords.allBasicChordColors, index of the equal
    /// chord in BasicChords.allBasic_Chords_list}; -1 where there is none. [2] != -1 means a basic
    /// chord. A major chord read from the neck has the colour "" where the catalogue has "Basic".
    /// </summary>
    public static int[] IndexIfIsBasicChord(Chord chord)
    {
        int tonicBt = ConvertTonicStrToNumBt(chord.Tonic);
        int colorIndex = Array.FindIndex(BasicChords.allBasicChordColors, color => ChordColorsAreTheSame(color, chord.ChordColor));
        int chordIndex = -1;
        if (tonicBt != -1 && colorIndex != -1)
            chordIndex = BasicChords.allBasic_Chords_list[colorIndex][tonicBt].FindIndex(basicChord => basicChord.Equals(chord));
        return new[] { tonicBt, colorIndex, chordIndex };
    }
    #endregion

    #region Chord search
    /// <summary>
    /// The frets of a fret zone of the chords page: two below to two above it, not below the
    /// capo nor above 15. ("0", "7") gives [5, 9], ("3", "3") [3, 5].
    /// </summary>
    public static int[] GetWantedRange(string capo, string fret)
    {
        int wantedFret = int.Parse(fret);
        return new[] { Math.Max(int.Parse(capo), wantedFret - 2), Math.Min(15, wantedFret + 2) };
    }

    /// <summary>
    /// Frets a hand holds at once, one finger each: from the lowest fretted fret to three above.
    /// </summary>
    private const int maxFretSpan = 3;

    /// <summary>
    /// Every playable position of the chord with the given tuning and capo: each string is muted
    /// (-1), open at the capo, or fretted from startFret to endFret on a note of the chord.
    /// A position plays every note of the chord and no other, on three strings or more, with at
    /// most one muted string between played ones; at most four fingers hold it, one of them
    /// barring the lowest fret when needed, within four frets. A zone starting above the capo
    /// needs a fretted note. When bassNoteWanted, its lowest note is bassNote. Sorted by first
    /// fret.
    /// </summary>
    public static List<Chord> GetChordListFromRelativeFingerings(string tonic, string chordColor, string tuningStr, string capo, int startFret, int endFret, Note bassNote, bool bassNoteWanted)
    {
        var chords = new List<Chord>();
        Tuning tuning = ConvertTuningStrToTuning(tuningStr);
        Note root = ConvertStrNoteToNote(tonic);
        string chordName = GetSimplifiedChordColor(chordColor);
        HashSet<Note> chordNotes = ChordsNameToSignature(chordName).Select(sign => SignatureToNote(root, sign)).ToHashSet();
        int capoFret = int.Parse(capo);
        // Chaque note de l'accord demande une corde
        if (chordNotes.Count == 0 || chordNotes.Count > 6)
            return chords;

        // Les cases possibles sur chaque corde
        var stringFrets = new List<int>[6];
        for (int guitStr = 1; guitStr <= 6; guitStr++)
        {
            stringFrets[guitStr - 1] = new List<int> { -1 };
            for (int fret = capoFret; fret <= Math.Min(endFret, 15); fret++)
            {
                if ((fret == capoFret || fret >= startFret) && chordNotes.Contains(ConvertNoteAndOctToNote(tuning.TuningOneStr(guitStr) + fret, guitStr)))
                    stringFrets[guitStr - 1].Add(fret);
            }
        }

        int[] frets = new int[6];
        void AddFingerings(int guitStrIndex, int lowestFret, int highestFret)
        {
            if (guitStrIndex == 6)
            {
                if (IsPlayable(frets, capoFret, startFret, tuning, chordNotes, bassNote, bassNoteWanted))
                    chords.Add(FingeringToChord(frets, root, chordName, capoFret, tuning));
                return;
            }
            foreach (int fret in stringFrets[guitStrIndex])
            {
                int lowest = lowestFret, highest = highestFret;
                if (fret > capoFret)
                {
                    lowest = Math.Min(lowest, fret);
                    highest = Math.Max(highest, fret);
                    if (highest - lowest > maxFretSpan)
                        continue;
                }
                frets[guitStrIndex] = fret;
                AddFingerings(guitStrIndex + 1, lowest, highest);
            }
        }
        AddFingerings(0, int.MaxValue, int.MinValue);

        return chords.OrderBy(chord => int.Parse(chord.FirstFret)).ToList();
    }

    private static bool IsPlayable(int[] frets, int capoFret, int startFret, Tuning tuning, HashSet<Note> chordNotes, Note bassNote, bool bassNoteWanted)
    {
        List<int> played = Enumerable.Range(0, 6).Where(i => frets[i] != -1).ToList();
        if (played.Count < 3)
            return false;
        // Une seule corde étouffée entre deux cordes jouées
        if (played.Last() - played.First() + 1 - played.Count > 1)
            return false;
        if (startFret > capoFret && !played.Any(i => frets[i] > capoFret))
            return false;

        List<int> numNotes = played.Select(i => ConvertGuitStrAndFretToNum(i + 1, frets[i])).ToList();
        if (!chordNotes.SetEquals(numNotes.Select(n => ConvertNumNoteToNote(n, tuning, true))))
            return false;
        if (bassNoteWanted && ConvertNumNoteToNote(numNotes.MinBy(n => ConvertNumNoteToNoteAndOct(n, tuning, true)), tuning, true) != bassNote)
            return false;
        return CanBeFingered(frets, capoFret);
    }

    /// <summary>
    /// Four fingers, or a barre at the lowest fretted fret plus three fingers. The barre presses
    /// every string between its first and last, so none of them may be open or muted.
    /// </summary>
    private static bool CanBeFingered(int[] frets, int capoFret)
    {
        List<int> fretted = Enumerable.Range(0, 6).Where(i => frets[i] > capoFret).ToList();
        if (fretted.Count <= 4)
            return true;
        int barreFret = fretted.Min(i => frets[i]);
        int first = fretted.First(i => frets[i] == barreFret);
        int last = fretted.Last(i => frets[i] == barreFret);
        for (int i = first; i <= last; i++)
        {
            if (frets[i] < barreFret)
                return false;
        }
        return 1 + fretted.Count(i => frets[i] > barreFret) <= 4;
    }

    private static Chord FingeringToChord(int[] frets, Note root, string chordColor, int capoFret, Tuning tuning)
    {
        List<int> numNotes = new List<int>();
        List<int> frettedFrets = new List<int>();
        for (int i = 0; i < 6; i++)
        {
            if (frets[i] == -1)
                continue;
            numNotes.Add(ConvertGuitStrAndFretToNum(i + 1, frets[i]));
            if (frets[i] != capoFret)
                frettedFrets.Add(frets[i]);
        }
        int firstFret = frettedFrets.Count == 0 ? 0 : frettedFrets.Min();
        int lastFret = frettedFrets.Count == 0 ? 0 : frettedFrets.Max();
        string id = ConvertNoteToDieseStrNote(root) + "*" + capoFret + "*" + ConvertTuningToTuningStr(tuning) + "*" + string.Join("-", numNotes);
        return new Chord(id, chordColor, "", firstFret.ToString(), lastFret.ToString(), GiveCapoAndScroll(capoFret, firstFret, lastFret), "");
    }

    /// <summary>
    /// The saved chords matching every criterion given; an empty criterion matches all. The fret
    /// zone holds the chord's fretted notes (a chord with none sits at the capo); the inversion
    /// is the chord's lowest note, taken in the colour's signature.
    /// </summary>
    public static List<Chord> GetChordListFromUserChords(string tonic, string chordColor, string tag, string tuning, string capo, string fret, string inversion)
    {
        var chords = new List<Chord>();
        foreach (Chord chord in App.userChords)
        {
            if (!string.IsNullOrEmpty(tag) && !Chord.GetAllTagsForOneChord(chord).Contains(tag))
                continue;
            if (!string.IsNullOrEmpty(tonic) && chord.Tonic != tonic.Replace("#", "d"))
                continue;
            if (!string.IsNullOrEmpty(chordColor) && !ChordColorsAreTheSame(chord.ChordColor, chordColor))
                continue;
            if (!string.IsNullOrEmpty(tuning) && chord.Tuning != tuning)
                continue;
            if (!string.IsNullOrEmpty(capo) && chord.Capo != capo)
                continue;

            int[] numNotes = ConvertStrArraytoIntArray(chord.NumNotes.Split('-'));
            if (!string.IsNullOrEmpty(fret))
            {
                int[] range = GetWantedRange(chord.Capo, fret);
                int capoFret = int.Parse(chord.Capo);
                int[] chordFrets = numNotes.Select(n => n.ConvertNumToFret()).Where(f => f != capoFret).DefaultIfEmpty(capoFret).ToArray();
                if (chordFrets.Min() < range[0] || chordFrets.Max() > range[1])
                    continue;
            }
            if (!string.IsNullOrEmpty(inversion) && !string.IsNullOrEmpty(tonic) && !string.IsNullOrEmpty(chordColor))
            {
                Note bassNote = SignatureToNote(ConvertStrNoteToNote(tonic), GetItemInSortedSet(ChordsNameToSignature(chordColor), int.Parse(inversion)));
                Tuning chordTuning = ConvertTuningStrToTuning(chord.Tuning);
                int lowestNumNote = numNotes.MinBy(n => ConvertNumNoteToNoteAndOct(n, chordTuning, true));
                if (ConvertNumNoteToNote(lowestNumNote, chordTuning, true) != bassNote)
                    continue;
            }
            chords.Add(chord);
        }
        return chords;
    }

    /// <summary>
    /// A random position of a random tonic and colour from the lists, the tonic in the bass;
    /// another pair is tried while one has no position. Null when none has.
    /// </summary>
    public static Chord GetOneRandomChordFromRelativeFingerings(List<Note> tonics, List<string> chordColors, string tuningStr, string capo, int startFret, int endFret)
    {
        var pairs = tonics.SelectMany(tonic => chordColors.Select(chordColor => (tonic, chordColor))).OrderBy(_ => Random.Shared.Next()).ToList();
        foreach (var (tonic, chordColor) in pairs)
        {
            List<Chord> chords = GetChordListFromRelativeFingerings(tonic.ToString(), chordColor, tuningStr, capo, startFret, endFret, tonic, true);
            if (chords.Count != 0)
                return chords[Random.Shared.Next(chords.Count)];
        }
        return null;
    }

    /// <summary>
    /// "notes*name" of each tuning preset, without repeats.
    /// </summary>
    public static List<string> GetAllTuningsAndNames()
    {
        return App.tuningPresets.Select(preset => preset.TuningNotes + "*" + preset.TuningName).Distinct().ToList();
    }
    #endregion

    #region Neck, notes and tunings
    public static int ConvertNumToFret(this int numNote)
    {
        return numNote % 16;
    }

    public static int ConvertNumToGuitString(this int numNote)
    {
        return numNote / 16 + 1;
    }

    public static int ConvertGuitStrAndFretToNum(int guitStr, int fret)
    {
        return (guitStr - 1) * 16 + fret;
    }

    /// <summary>
    /// The caller has already mirrored the string for a left-handed neck.
    /// </summary>
    public static int ConvertGuitStrAndFretToNumForTuneUpOrDown(int guitStr, int fret)
    {
        return ConvertGuitStrAndFretToNum(guitStr, fret);
    }

    /// <summary>
    /// Same fret on the mirrored string (1 and 6, 2 and 5, 3 and 4): 5 gives 85 and 85 gives 5.
    /// </summary>
    public static int ConvertNumNoteLHtoRHorRHtoLH(int numNote)
    {
        return ConvertGuitStrAndFretToNum(7 - numNote.ConvertNumToGuitString(), numNote.ConvertNumToFret());
    }

    public static int[] ConvertNumNotesLHtoRHorRHtoLH(int[] numNotes)
    {
        return numNotes.Select(ConvertNumNoteLHtoRHorRHtoLH).ToArray();
    }

    public static int[] ConvertStrArraytoIntArray(string[] strArray)
    {
        return strArray.Select(int.Parse).ToArray();
    }

    /// <summary>
    /// The note sounding at this note number. A number of the neck as shown is read on the
    /// mirrored string when the app is left-handed; rightHandedNum says the number is already
    /// right-handed (a chord's notes), as MainVM passes it. Standard tuning, 37 gives G3.
    /// </summary>
    public static NoteAndOct ConvertNumNoteToNoteAndOct(int numNote, Tuning tuning, bool rightHandedNum)
    {
        int guitStr = numNote.ConvertNumToGuitString();
        if (App.leftOrRightHanded == "LeftHanded" && !rightHandedNum)
            guitStr = 7 - guitStr;
        return tuning.TuningOneStr(guitStr) + numNote.ConvertNumToFret();
    }

    /// <summary>
    /// "C4", "Cd3": the key and mp3 name of the note.
    /// </summary>
    public static string ConvertNumNoteToNoteAndOctStr(int numNote, Tuning tuning)
    {
        return ConvertNumNoteToNoteAndOct(numNote, tuning, false).ToString();
    }

    public static Note ConvertNumNoteToNote(int numNote, Tuning tuning, bool rightHandedNum)
    {
        return ConvertNoteAndOctToNote(ConvertNumNoteToNoteAndOct(numNote, tuning, rightHandedNum), numNote.ConvertNumToGuitString());
    }

    /// <summary>
    /// The note name without octave: "Cd".
    /// </summary>
    public static string ConvertNumNoteToNoteStr(int numNote, Tuning tuning)
    {
        return ConvertNumNoteToNote(numNote, tuning, false).ToString();
    }

    /// <summary>
    /// Semitones (0 to 11) from the tonic up to the note at this note number.
    /// </summary>
    public static int ConvertNumNoteToSign(Note tonic, int numNote, Tuning tuning, bool rightHandedNum)
    {
        return ((int)ConvertNumNoteToNote(numNote, tuning, rightHandedNum) - (int)tonic + 12) % 12;
    }

    /// <summary>
    /// Drops the octave: "Cd3" gives "Cd", "E" stays "E".
    /// </summary>
    public static string ConvertStrNoteAndOctToStrNote(this string strNoteAndOct)
    {
        return strNoteAndOct.TrimEnd("0123456789".ToCharArray());
    }

    /// <summary>
    /// "Cd", "C#", "Bb" or "E".
    /// </summary>
    public static Note ConvertStrNoteToNote(string strNote)
    {
        return Enum.Parse<Note>(strNote.Replace("#", "d"));
    }

    public static Note ConvertNoteAndOctToNote(NoteAndOct noteAndOct, int numStr)
    {
        return ConvertStrNoteToNote(noteAndOct.ToString().ConvertStrNoteAndOctToStrNote());
    }

    /// <summary>
    /// One semitone up ("Next") or down: ("B2", "Next") gives "C3".
    /// </summary>
    public static string ConvertNoteAndOctStrToNextOrPreviousNoteAndOctStr(string strNoteAndOct, string nextOrPrevious)
    {
        NoteAndOct noteAndOct = Enum.Parse<NoteAndOct>(strNoteAndOct);
        return (nextOrPrevious == "Next" ? noteAndOct + 1 : noteAndOct - 1).ToString();
    }

    /// <summary>
    /// The same note an octave up: "A3" gives "A4".
    /// </summary>
    public static string GetOneStrNoteAndOctaveOCTAVE(string strNoteAndOct)
    {
        string strNote = strNoteAndOct.ConvertStrNoteAndOctToStrNote();
        return strNote + (int.Parse(strNoteAndOct.Substring(strNote.Length)) + 1);
    }

    /// <summary>
    /// "C#", "Eb": the spelling shown and used in chord and tuning strings.
    /// </summary>
    public static string ConvertNoteToDieseStrNote(Note note)
    {
        return note.ToString().Replace("d", "#");
    }

    public static string ConvertNoteToNoDieseStrNote(Note note)
    {
        return note.ToString();
    }

    /// <summary>
    /// The colour of a natural note; white for the others, which take the colours of their
    /// neighbours.
    /// </summary>
    public static Color ConvertNoteToColor(Note note)
    {
        switch (note)
        {
            case Note.A: return App.color_A;
            case Note.B: return App.color_B;
            case Note.C: return App.color_C;
            case Note.D: return App.color_D;
            case Note.E: return App.color_E;
            case Note.F: return App.color_F;
            case Note.G: return App.color_G;
            default: return Colors.White;
        }
    }

    /// <summary>
    /// Tonic buttons 0 to 11 go from A to G#.
    /// </summary>
    public static Note ConvertNumBtToTonicNote(int numBt)
    {
        return (Note)numBt;
    }

    public static string ConvertNumBtToTonicStr(int numBt)
    {
        return ConvertNoteToDieseStrNote(ConvertNumBtToTonicNote(numBt));
    }

    /// <summary>
    /// The tonic button of "Cd" or "C#", -1 for a text that is no note.
    /// </summary>
    public static int ConvertTonicStrToNumBt(string tonicStr)
    {
        return Array.IndexOf(Enum.GetNames<Note>(), tonicStr.Replace("#", "d"));
    }

    /// <summary>
    /// The notes of strings 1 to 6 without octave: "E A D G B E".
    /// </summary>
    public static string ConvertTuningToTuningStr(Tuning tuning)
    {
        return string.Join(" ", Enumerable.Range(1, 6).Select(guitStr => ConvertNoteToDieseStrNote(ConvertNoteAndOctToNote(tuning.TuningOneStr(guitStr), guitStr))));
    }

    /// <summary>
    /// Each string gets the octave that puts it from 6 semitones below to 5 above its standard
    /// note: "D A D G A D" gives D2 A2 D3 G3 A3 D4.
    /// </summary>
    public static Tuning ConvertTuningStrToTuning(string tuningStr)
    {
        string[] strNotes = tuningStr.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var strings = new NoteAndOct[6];
        for (int guitStr = 1; guitStr <= 6; guitStr++)
        {
            NoteAndOct standard = App.STANDARDTUNING.TuningOneStr(guitStr);
            int up = ((int)ConvertStrNoteToNote(strNotes[guitStr - 1]) - (int)ConvertNoteAndOctToNote(standard, guitStr) + 12) % 12;
            strings[guitStr - 1] = standard + (up > 5 ? up - 12 : up);
        }
        return new Tuning(strings[0], strings[1], strings[2], strings[3], strings[4], strings[5]);
    }

    /// <summary>
    /// "Standard" for the standard tuning, else the name of the preset with these notes, else the
    /// notes themselves.
    /// </summary>
    public static string GiveTuningName(string tuningStr)
    {
        if (tuningStr == ConvertTuningToTuningStr(App.STANDARDTUNING))
            return "Standard";
        TuningPreset preset = App.tuningPresets.FirstOrDefault(p => p.TuningNotes == tuningStr);
        return preset != null ? preset.TuningName : tuningStr;
    }

    private static bool SameTuning(Tuning tuning1, Tuning tuning2)
    {
        return Enumerable.Range(1, 6).All(guitStr => tuning1.TuningOneStr(guitStr) == tuning2.TuningOneStr(guitStr));
    }

    /// <summary>
    /// The name of the preset holding this tuning, else the name given by its notes.
    /// </summary>
    public static string TuningToTuningName(Tuning tuning)
    {
        TuningPreset preset = App.tuningPresets.FirstOrDefault(p => SameTuning(p.Tuning, tuning));
        return preset != null ? preset.TuningName : GiveTuningName(ConvertTuningToTuningStr(tuning));
    }

    /// <summary>
    /// True for the standard tuning and for a tuning already saved as a preset.
    /// </summary>
    public static bool TuningAlreadyThere(Tuning tuning)
    {
        return tuning.IsStandard() || App.tuningPresets.Any(p => SameTuning(p.Tuning, tuning));
    }
    #endregion

    #region Scales, display and files
    /// <summary>
    /// Position of the value in the sorted set, -1 if absent: ({0, 4, 7}, 7) gives 2.
    /// </summary>
    public static int IndexOf(SortedSet<int> sortedSet, int value)
    {
        return sortedSet.ToList().IndexOf(value);
    }

    public static SortedSet<int>[] InsertAt(SortedSet<int>[] array, int index, SortedSet<int> item)
    {
        var list = array.ToList();
        list.Insert(index, item);
        return list.ToArray();
    }

    public static SortedSet<int>[] RemoveAt(SortedSet<int>[] array, int index)
    {
        var list = array.ToList();
        list.RemoveAt(index);
        return list.ToArray();
    }

    /// <summary>
    /// "capo*scroll" for the chord card, which shows six frets above the capo: the card scrolls
    /// only when the last fret is beyond them.
    /// </summary>
    public static string GiveCapoAndScroll(int capo, int firstFret, int lastFret)
    {
        return capo + "*" + Math.Max(0, lastFret - capo - 6);
    }

    public static double RoundToNearestTen(double value)
    {
        return Math.Round(value / 10) * 10;
    }

    public static byte[] StreamToBytes(Stream stream)
    {
        using var memoryStream = new MemoryStream();
        stream.CopyTo(memoryStream);
        return memoryStream.ToArray();
    }
    #endregion
}
