/*
 * Turns scale and mode definitions into semitone offsets and note names, and marks which
 * scale-and-mode entries of a list should show a border. ConvertGammeModeToSignList and
 * ConvertGammeModeToSignListMode rebase a mode's signs on its FirstSign. GetGammes tests a set of
 * such offsets against every mode in App.staticAllScales and returns (gamme, mode) pairs of the
 * same shape that SetBordersInListForGamme reads. SetBordersInListForGamme clears the static
 * visibility flags and then sets them again. The note-naming methods add a tonic's index to
 * offsets and look the results up in a 25-note table running from C3 to C5; the list-building ones
 * drop anything past either end.
 */
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.MVVMViewModel;


namespace DorveMex
{
    public class TransversGamme
    {

        /// <summary>
        /// Shared static flags, one per scale-and-mode entry. GammeXX follows the order of the
        /// outer cases in SetBordersInListForGamme (00 Pentatonic through 08 Augmented), and ModeYY
        /// follows the order of the inner cases. In this class they are written only by
        /// CLearBordersInListForGamme and SetBordersInListForGamme, so they describe the last list
        /// passed to the latter.
        /// </summary>
        public static bool borderInListForGamme00Mode01IsVisible = false;
        public static bool borderInListForGamme00Mode02IsVisible = false;
        public static bool borderInListForGamme00Mode03IsVisible = false;
        public static bool borderInListForGamme00Mode04IsVisible = false;
        public static bool borderInListForGamme00Mode05IsVisible = false;

        public static bool borderInListForGamme01Mode01IsVisible = false;
        public static bool borderInListForGamme01Mode02IsVisible = false;
        public static bool borderInListForGamme01Mode03IsVisible = false;
        public static bool borderInListForGamme01Mode04IsVisible = false;
        public static bool borderInListForGamme01Mode05IsVisible = false;

        public static bool borderInListForGamme02Mode01IsVisible = false;
        public static bool borderInListForGamme02Mode02IsVisible = false;
        public static bool borderInListForGamme02Mode03IsVisible = false;
        public static bool borderInListForGamme02Mode04IsVisible = false;
        public static bool borderInListForGamme02Mode05IsVisible = false;
        public static bool borderInListForGamme02Mode06IsVisible = false;
        public static bool borderInListForGamme02Mode07IsVisible = false;

        public static bool borderInListForGamme03Mode01IsVisible = false;
        public static bool borderInListForGamme03Mode02IsVisible = false;
        public static bool borderInListForGamme03Mode03IsVisible = false;
        public static bool borderInListForGamme03Mode04IsVisible = false;
        public static bool borderInListForGamme03Mode05IsVisible = false;
        public static bool borderInListForGamme03Mode06IsVisible = false;
        public static bool borderInListForGamme03Mode07IsVisible = false;

        public static bool borderInListForGamme04Mode01IsVisible = false;
        public static bool borderInListForGamme04Mode02IsVisible = false;
        public static bool borderInListForGamme04Mode03IsVisible = false;
        public static bool borderInListForGamme04Mode04IsVisible = false;
        public static bool borderInListForGamme04Mode05IsVisible = false;
        public static bool borderInListForGamme04Mode06IsVisible = false;
        public static bool borderInListForGamme04Mode07IsVisible = false;

        public static bool borderInListForGamme05Mode01IsVisible = false;
        public static bool borderInListForGamme05Mode02IsVisible = false;
        public static bool borderInListForGamme05Mode03IsVisible = false;
        public static bool borderInListForGamme05Mode04IsVisible = false;
        public static bool borderInListForGamme05Mode05IsVisible = false;
        public static bool borderInListForGamme05Mode06IsVisible = false;
        public static bool borderInListForGamme05Mode07IsVisible = false;

        public static bool borderInListForGamme06Mode01IsVisible = false;
        public static bool borderInListForGamme06Mode02IsVisible = false;

        public static bool borderInListForGamme07Mode01IsVisible = false;


        public static bool borderInListForGamme08Mode01IsVisible = false;
        public static bool borderInListForGamme08Mode02IsVisible = false;


        /// <summary>
        /// Chromatic table where an entry's index is its distance in semitones from C3: index 0 is
        /// C3, 12 is C4 and 24 is C5, so any computed offset outside 0..24 has no note. The helpers
        /// below repeat this order in local arrays, and their 12 note names are its first octave
        /// without the digit.
        /// </summary>
        public static readonly List<string> staticAllNotesAndOctavesGammeSelected = new List<string>
        {
            "C3", "Cd3", "D3", "Eb3", "E3", "F3", "Fd3", "G3", "Gd3", "A3", "Bb3", "B3",
            "C4", "Cd4", "D4", "Eb4", "E4", "F4", "Fd4", "G4", "Gd4", "A4", "Bb4", "B4",
            "C5"
        };


        /// <summary>
        /// Inserts note into liste and keeps it in ascending table order, as long as liste already
        /// is in that order; a note that is not in the table leaves liste unchanged.
        /// </summary>
        public static void InsertNoteAndOctaveInGamme(List<string> liste, string note)
        {
            // On vérifie que la note est valide
            if (!staticAllNotesAndOctavesGammeSelected.Contains(note))
                return;

            int index = staticAllNotesAndOctavesGammeSelected.IndexOf(note);

            for (int i = 0; i < liste.Count; i++)
            {
                // Entries not in the table give IndexOf -1 and are never larger, so they are
                // stepped over. An equal entry is not larger either, so a note already present is
                // added again right after it. Example: [C3, E3, G3] with D3 (index 2) stops at E3
                // (index 4) and gives [C3, D3, E3, G3].
                if (staticAllNotesAndOctavesGammeSelected.IndexOf(liste[i]) > index)
                {
                    liste.Insert(i, note);
                    return;
                }
            }

            // Si c'est la plus grande note
            liste.Add(note);
        }

        /// <summary>
        /// Returns the name of the note that lies sign semitones above the tonic taken in the C3
        /// octave. An unknown tonicStr falls back to index 0 (C), and a sum outside 0..24 makes the
        /// list indexer throw ArgumentOutOfRangeException. Example: tonic "A" (index 9) with sign 4
        /// gives index 13, "Cd4".
        /// </summary>
        public static string GetGammeStrNoteAndOctaveFromOneSign(int sign, string tonicStr)
        {
            string[] allNotes = { "C", "Cd", "D", "Eb", "E", "F", "Fd", "G", "Gd", "A", "Bb", "B" };
            // Trouver l'index de la tonique
            var indexTonic = 0;
            for (int i = 0; i < 12; i++)
            {
                if (allNotes[i] == tonicStr)
                {
                    indexTonic = i;
                    break;
                }
            }
            indexTonic = indexTonic + sign;
            return TransversGamme.staticAllNotesAndOctavesGammeSelected[indexTonic];
        }

        /// <summary>
        /// Rebases each sign on the mode's FirstSign so that the first sign becomes 0, then returns
        /// the results in ascending order with duplicates kept. Null comes back when either the
        /// sign list or FirstSign is missing. Example: signs [0, 2, 4, 5, 7, 9, 11] with FirstSign
        /// 2 turn -2 into 10 and give [0, 2, 3, 5, 7, 9, 10].
        /// </summary>
        public static List<int>? ConvertGammeModeToSignListMode(GammeMode gM)
        {
            List<int> signList = new List<int>();
            if (gM.SignListGamme == null || gM.FirstSign == null)
            {
                return null;
            }
            int sign = 0;
            foreach (var s in gM.SignListGamme)
            {
                sign = s - (int)gM.FirstSign;
                // A single +12 wraps differences from -1 to -12 into 11 down to 0; a lower
                // difference would remain negative.
                if (sign < 0)
                {
                    sign = sign + 12;
                }
                signList.Add(sign);
            }
            signList.Sort();
            return signList;
        }

        /// <summary>
        /// Places a set of offsets on the tonic and names the resulting notes. Null input gives
        /// null, and an unknown tonicStr counts as C. Example: tonic "G" (7) with {0, 4, 7} gives
        /// 7, 11 and 14, that is G3, B3 and D4.
        /// </summary>
        public static List<string>? GetLikeAgammeStrNoteAndOctave(SortedSet<int> signatures, string tonicStr)
        {
            if (signatures == null)
            {
                return null;
            }

            string[] allNotes = { "C", "Cd", "D", "Eb", "E", "F", "Fd", "G", "Gd", "A", "Bb", "B" };

            // Liste triée de toutes les notes avec octaves pour l'affichage
            string[] allNotesAndOctaves = {
                "C3", "Cd3", "D3", "Eb3", "E3", "F3", "Fd3", "G3", "Gd3", "A3", "Bb3", "B3",
                "C4", "Cd4", "D4", "Eb4", "E4", "F4", "Fd4", "G4", "Gd4", "A4", "Bb4", "B4",
                "C5"
            };
            // Trouver l'index de la tonique
            var indexTonic = 0;

            for (int i = 0; i < 12; i++)
            {
                if (allNotes[i] == tonicStr)
                {
                    indexTonic = i;
                    break;
                }
            }
            // A SortedSet keeps the shifted offsets ascending and drops repeats, so the names come
            // out in pitch order without a further sort.
            SortedSet<int> signList = new SortedSet<int>();
            int s = 0;
            foreach (var sign in signatures)
            {
                s = indexTonic + sign;
                signList.Add(s);
            }

            // Construire la liste triée des notes strings correspondant aux valeurs
            List<string> gammeStrNotes = new List<string>();
            foreach (var s1 in signList)
            {
                // Offsets that land below 0 or above 24 have no table entry and are left out
                // without any error.
                if (s1 >= 0 && s1 < allNotesAndOctaves.Length)
                {
                    gammeStrNotes.Add(allNotesAndOctaves[s1]);
                }
            }
            return gammeStrNotes;
        }

        // Version avec la gammeMode
        public static List<string>? GetGammeStrNoteAndOctave(GammeMode gM, string tonicStr) //e.g. "C"
        {
            // Does the same mapping as GetLikeAgammeStrNoteAndOctave, but takes the offsets from
            // the mode through ConvertGammeModeToSignList, which reads SignListGamme and FirstSign
            // without checking them for null. Example: tonic "D" (2) with mode offsets {0, 2, 3,
            // 5, 7, 9, 10} gives 2 through 12, that is D3, E3, F3, G3, A3, B3 and C4.
            string[] allNotes = new string[] { "C", "Cd", "D", "Eb", "E", "F", "Fd", "G", "Gd", "A", "Bb", "B" };
            // Liste triée de toutes les notes avec octaves pour l'affichage
            string[] allNotesAndOctaves = {
                "C3", "Cd3", "D3", "Eb3", "E3", "F3", "Fd3", "G3", "Gd3", "A3", "Bb3", "B3",
                "C4", "Cd4", "D4", "Eb4", "E4", "F4", "Fd4", "G4", "Gd4", "A4", "Bb4", "B4",
                "C5"
            };
            if (gM == null) { return null; }

            // Trouver l'index de la tonique
            var indexTonic = 0;
            for (int i = 0; i < 12; i++)
            {
                if (allNotes[i] == tonicStr)
                {
                    indexTonic = i;
                    break;
                }
            }

            SortedSet<int>? signList = ConvertGammeModeToSignList(gM);
            if (signList == null) { return null; }

            List<int>? gammeInt = new List<int>();
            int s = 0;
            foreach (var sign in signList)
            {
                s = indexTonic + sign;
                gammeInt.Add(s);
            }

            // Construire la liste des notes strings correspondant aux valeurs
            List<string> gammeStrNotes = new List<string>();

            gammeInt.Sort();
            foreach (var s1 in gammeInt)
            {
                if (s1 >= 0 && s1 < allNotesAndOctaves.Length)
                {
                    gammeStrNotes.Add(allNotesAndOctaves[s1]);
                }
            }
            return gammeStrNotes;
        }


        /// <summary>
        /// Resets every one of the 43 border flags to false, including those that a later
        /// SetBordersInListForGamme call will not touch.
        /// </summary>
        public static void CLearBordersInListForGamme()
        {
            borderInListForGamme00Mode01IsVisible = false;
            borderInListForGamme00Mode02IsVisible = false;
            borderInListForGamme00Mode03IsVisible = false;
            borderInListForGamme00Mode04IsVisible = false;
            borderInListForGamme00Mode05IsVisible = false;

            borderInListForGamme01Mode01IsVisible = false;
            borderInListForGamme01Mode02IsVisible = false;
            borderInListForGamme01Mode03IsVisible = false;
            borderInListForGamme01Mode04IsVisible = false;
            borderInListForGamme01Mode05IsVisible = false;

            borderInListForGamme02Mode01IsVisible = false;
            borderInListForGamme02Mode02IsVisible = false;
            borderInListForGamme02Mode03IsVisible = false;
            borderInListForGamme02Mode04IsVisible = false;
            borderInListForGamme02Mode05IsVisible = false;
            borderInListForGamme02Mode06IsVisible = false;
            borderInListForGamme02Mode07IsVisible = false;

            borderInListForGamme03Mode01IsVisible = false;
            borderInListForGamme03Mode02IsVisible = false;
            borderInListForGamme03Mode03IsVisible = false;
            borderInListForGamme03Mode04IsVisible = false;
            borderInListForGamme03Mode05IsVisible = false;
            borderInListForGamme03Mode06IsVisible = false;
            borderInListForGamme03Mode07IsVisible = false;

            borderInListForGamme04Mode01IsVisible = false;
            borderInListForGamme04Mode02IsVisible = false;
            borderInListForGamme04Mode03IsVisible = false;
            borderInListForGamme04Mode04IsVisible = false;
            borderInListForGamme04Mode05IsVisible = false;
            borderInListForGamme04Mode06IsVisible = false;
            borderInListForGamme04Mode07IsVisible = false;

            borderInListForGamme05Mode01IsVisible = false;
            borderInListForGamme05Mode02IsVisible = false;
            borderInListForGamme05Mode03IsVisible = false;
            borderInListForGamme05Mode04IsVisible = false;
            borderInListForGamme05Mode05IsVisible = false;
            borderInListForGamme05Mode06IsVisible = false;
            borderInListForGamme05Mode07IsVisible = false;

            borderInListForGamme06Mode01IsVisible = false;
            borderInListForGamme06Mode02IsVisible = false;

            borderInListForGamme07Mode01IsVisible = false;


            borderInListForGamme08Mode01IsVisible = false;
            borderInListForGamme08Mode02IsVisible = false;
        }


        /// <summary>
        /// Rebuilds the flags from a list of (gamme, mode) pairs. All flags are cleared first so
        /// that entries from an earlier list do not stay visible. Each pair whose names equal one
        /// of the literal cases, exactly and case-sensitively, then turns its flag on. Pairs with
        /// unknown names change nothing, several pairs can set several flags, and an empty list
        /// leaves all flags off.
        /// </summary>
        public static void SetBordersInListForGamme(List<Tuple<Gamme, GammeMode>> gammeTupleList)
        {
            CLearBordersInListForGamme();
            foreach (var tupleItem in gammeTupleList)
            {
                string gamme = tupleItem.Item1.NameGamme;
                // The outer case picks the GammeXX group and the inner case picks the ModeYY
                // number, so the same mode name, such as "Dorian", maps to different flags under
                // different gammes.
                switch (gamme)
                {
                    case "Pentatonic":
                        switch (tupleItem.Item2.NameMode)
                        {
                            case "Major":
                                borderInListForGamme00Mode01IsVisible = true;
                                break;
                            case "Dorian":
                                borderInListForGamme00Mode02IsVisible = true;
                                break;
                            case "Phrygian":
                                borderInListForGamme00Mode03IsVisible = true;
                                break;
                            case "Mixolydian":
                                borderInListForGamme00Mode04IsVisible = true;
                                break;
                            case "Minor":
                                borderInListForGamme00Mode05IsVisible = true;
                                break;
                        }
                        break;
                    case "Blues":
                        switch (tupleItem.Item2.NameMode)
                        {
                            case "Major":
                                borderInListForGamme01Mode01IsVisible = true;
                                break;
                            case "Dorian":
                                borderInListForGamme01Mode02IsVisible = true;
                                break;
                            case "Phrygian":
                                borderInListForGamme01Mode03IsVisible = true;
                                break;
                            case "Mixolydian":
                                borderInListForGamme01Mode04IsVisible = true;
                                break;
                            case "Minor":
                                borderInListForGamme01Mode05IsVisible = true;
                                break;
                        }
                        break;
                    case "Major":
                        switch (tupleItem.Item2.NameMode)
                        {
                            case "Major":
                                borderInListForGamme02Mode01IsVisible = true;
                                break;
                            case "Dorian":
                                borderInListForGamme02Mode02IsVisible = true;
                                break;
                            case "Phrygian":
                                borderInListForGamme02Mode03IsVisible = true;
                                break;
                            case "Lydian":
                                borderInListForGamme02Mode04IsVisible = true;
                                break;
                            case "Mixolydian":
                                borderInListForGamme02Mode05IsVisible = true;
                                break;
                            case "Natural Minor":
                                borderInListForGamme02Mode06IsVisible = true;
                                break;
                            case "Locrian":
                                borderInListForGamme02Mode07IsVisible = true;
                                break;
                        }
                        break;
                    case "Melodic minor":
                        switch (tupleItem.Item2.NameMode)
                        {
                            case "Ionian":
                                borderInListForGamme03Mode01IsVisible = true;
                                break;
                            case "Dorian b2":
                                borderInListForGamme03Mode02IsVisible = true;
                                break;
                            case "Lydian augmented":
                                borderInListForGamme03Mode03IsVisible = true;
                                break;
                            case "Lydian dominant":
                                borderInListForGamme03Mode04IsVisible = true;
                                break;
                            case "Mixolydian b6":
                                borderInListForGamme03Mode05IsVisible = true;
                                break;
                            case "Aeolian b5":
                                borderInListForGamme03Mode06IsVisible = true;
                                break;
                            case "Super locrian":
                                borderInListForGamme03Mode07IsVisible = true;
                                break;
                        }
                        break;
                    case "Harmonic minor":
                        switch (tupleItem.Item2.NameMode)
                        {
                            case "Ionian":
                                borderInListForGamme04Mode01IsVisible = true;
                                break;
                            case "Locrian 6":
                                borderInListForGamme04Mode02IsVisible = true;
                                break;
                            case "Lonian augmented":
                                borderInListForGamme04Mode03IsVisible = true;
                                break;
                            case "Dorian #11":
                                borderInListForGamme04Mode04IsVisible = true;
                                break;
                            case "Phrygian dominant":
                                borderInListForGamme04Mode05IsVisible = true;
                                break;
                            case "Lydian #2":
                                borderInListForGamme04Mode06IsVisible = true;
                                break;
                            case "Super locrian bb7":
                                borderInListForGamme04Mode07IsVisible = true;
                                break;
                        }
                        break;
                    case "Harmonic Major":
                        switch (tupleItem.Item2.NameMode)
                        {
                            case "Ionian":
                                borderInListForGamme05Mode01IsVisible = true;
                                break;
                            case "Dorian":
                                borderInListForGamme05Mode02IsVisible = true;
                                break;
                            case "Phrygian":
                                borderInListForGamme05Mode03IsVisible = true;
                                break;
                            case "Lydian":
                                borderInListForGamme05Mode04IsVisible = true;
                                break;
                            case "Mixolydian":
                                borderInListForGamme05Mode05IsVisible = true;
                                break;
                            case "Aeolian":
                                borderInListForGamme05Mode06IsVisible = true;
                                break;
                            case "Locrian":
                                borderInListForGamme05Mode07IsVisible = true;
                                break;
                        }
                        break;
                    case "Diminished":
                        switch (tupleItem.Item2.NameMode)
                        {
                            case "Whole-half":
                                borderInListForGamme06Mode01IsVisible = true;
                                break;
                            case "Half-whole":
                                borderInListForGamme06Mode02IsVisible = true;
                                break;
                        }
                        break;

                    case "Whole tone":
                        // This gamme has a single mode, so an if on its name takes the place of an
                        // inner switch.
                        if (tupleItem.Item2.NameMode == "Whole tone")
                        {
                            borderInListForGamme07Mode01IsVisible = true;
                        }
                        break;
                    case "Augmented":
                        switch (tupleItem.Item2.NameMode)
                        {
                            case "Augmented":
                                borderInListForGamme08Mode01IsVisible = true;
                                break;
                            case "Inverted augmented":
                                borderInListForGamme08Mode02IsVisible = true;
                                break;
                        }
                        break;
                }
            }
        }


        // This method finds all the matching gammes and modes.
        // It returns a tuple the List of the matching gammes and the gamme and mode RIGHT
        public static Tuple<List<Tuple<Gamme, GammeMode>>, Tuple<Gamme, GammeMode>> GetGammes(SortedSet<int> signList)
        {
            // Collects every mode of every gamme in App.staticAllScales whose offsets, rebased on
            // the mode's FirstSign, contain all of signList, so signList must use the same 0-based
            // offsets. The second item is an exact match, or null if there is none; it is
            // overwritten on each exact match, so the last one in enumeration order wins. Example:
            // {0, 4, 7} matches any mode that contains 0, 4 and 7, and is exact only for a mode
            // whose offsets are {0, 4, 7}.
            List<Tuple<Gamme, GammeMode>> GammeModesTupleList = new List<Tuple<Gamme, GammeMode>>();

            Tuple<Gamme, GammeMode> gammeRightItemItem = null;

            foreach (var gamme in App.staticAllScales)
            {
                foreach (var mode in gamme.Modes)
                {
                    var modeSignList = ConvertGammeModeToSignList(mode);
                    // The count test rejects early, since a larger set cannot fit inside a smaller
                    // one; the Except test then checks inclusion. An empty signList passes for
                    // every mode.
                    if ((signList.Count <= modeSignList.Count) && signList.Except(modeSignList).ToList().Count == 0)
                    {
                        GammeModesTupleList.Add(new Tuple<Gamme, GammeMode>(gamme, mode));
                        // Since inclusion already holds one way, an empty reverse difference means
                        // the two sets are equal.
                        if (modeSignList.Except(signList).ToList().Count == 0)
                        {
                            gammeRightItemItem = new Tuple<Gamme, GammeMode>(gamme, mode);
                        }
                    }
                }
            }
            return new Tuple<List<Tuple<Gamme, GammeMode>>, Tuple<Gamme, GammeMode>>(GammeModesTupleList, gammeRightItemItem);
        }

        /// <summary>
        /// Set version of ConvertGammeModeToSignListMode. It uses the same rebasing on FirstSign
        /// and the same single +12 wrap, but duplicates collapse and the order comes from the
        /// SortedSet. It has no null check, so SignListGamme and FirstSign must be set.
        /// </summary>
        public static SortedSet<int> ConvertGammeModeToSignList(GammeMode gM)
        {
            SortedSet<int> signList = new SortedSet<int>();
            int sign = 0;
            foreach (var s in gM.SignListGamme)
            {
                sign = s - (int)gM.FirstSign;
                if (sign < 0) { sign = sign + 12; };
                signList.Add(sign);
            }
            return signList;
        }

        /// <summary>
        /// Looks up a gamme by exact name in App.staticAllScales and returns the first match. With
        /// no match it returns a new default Gamme rather than null, so a null test cannot detect a
        /// miss.
        /// </summary>
        public static Gamme ConvertGammeNameToGamme(String gN)
        {
            Gamme maGamme = new Gamme();
            foreach (var gamme in App.staticAllScales)
            {
                if (gamme.NameGamme == gN)
                {
                    return gamme;
                }
            }
            return maGamme;
        }

        /// <summary>
        /// Returns the first gamme whose SignList compares == to the mode's SignListGamme. If none
        /// does, it returns a new default Gamme instead of null.
        /// </summary>
        public static Gamme ConvertGammeModeToGamme(GammeMode gM)
        {
            Gamme maGamme = new Gamme();
            foreach (var gamme in App.staticAllScales)
            {
                if (gamme.SignList == gM.SignListGamme)
                {
                    return gamme;
                }
            }
            return maGamme;
        }


    }


}
