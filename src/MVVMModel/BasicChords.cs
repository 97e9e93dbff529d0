/*
 * Holds a static catalogue of chord entries: a flat array of 192 chord names in sixteen groups of
 * twelve roots (A, Bb, B, C, C#, D, Eb, E, F, F#, G, G#), then, for each chord type, single Chord
 * fields per root, a List<Chord> per root, a List<List<Chord>> per type, and one three-level
 * List<List<List<Chord>>> at the top. Only the A, Bb and B entries and basic_C01 are built here,
 * through object initializers that set ChordName_String, sometimes v_fret, and a va_dict of string
 * keys mapped to integer arrays. Every other Chord and every list is readonly static with no
 * initializer, so C# lets only a static constructor of this class assign it. Static field
 * initializers run in textual order before any static constructor body, so the built chords exist
 * before any list can be filled. The name array puts the m group before Sus2, while the field
 * declarations put Sus2 first, so a name-to-list lookup cannot follow field order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DorveMex.MVVMModel
{
    /// <summary>
    /// The class to provide the basic chord type names and their chords.
    /// </summary>
    public partial class BasicChords
    {
        /// <summary>
        /// The name list of all basic chords.
        /// </summary>
        public readonly static string[] allBasicChordNames = new string[]
        {
            "A", "Bb", "B", "C", "C#", "D", "Eb", "E", "F", "F#", "G", "G#",

            "mA", "mBb", "mB", "mC", "mC#", "mD", "mEb", "mE", "mF", "mF#", "mG", "mG#",

            "Sus2->A", "Sus2->Bb", "Sus2->B", "Sus2->C", "Sus2->C#", "Sus2->D", "Sus2->Eb", "Sus2->E", "Sus2->F", "Sus2->F#", "Sus2->G",
            "Sus2->G#",

            "Sus4->A", "Sus4->Bb", "Sus4->B", "Sus4->C", "Sus4->C#", "Sus4->D", "Sus4->Eb", "Sus4->E", "Sus4->F", "Sus4->F#", "Sus4->G",
            "Sus4->G#",

            "5->A", "5->Bb", "5->B", "5->C", "5->C#", "5->D", "5->Eb", "5->E", "5->F", "5->F#", "5->G", "5->G#",

            "Aug->A", "Aug->Bb", "Aug->B", "Aug->C", "Aug->C#", "Aug->D", "Aug->Eb", "Aug->E", "Aug->F", "Aug->F#", "Aug->G",
            "Aug->G#",

            "6->A", "6->Bb", "6->B", "6->C", "6->C#", "6->D", "6->Eb", "6->E", "6->F", "6->F#", "6->G", "6->G#",

            "Dim7->A", "Dim7->Bb", "Dim7->B", "Dim7->C", "Dim7->C#", "Dim7->D", "Dim7->Eb", "Dim7->E", "Dim7->F", "Dim7->F#", "Dim7->G",
            "Dim7->G#",

            "7->A", "7->Bb", "7->B", "7->C", "7->C#", "7->D", "7->Eb", "7->E", "7->F", "7->F#", "7->G", "7->G#",

            "Maj7->A", "Maj7->Bb", "Maj7->B", "Maj7->C", "Maj7->C#", "Maj7->D", "Maj7->Eb", "Maj7->E", "Maj7->F", "Maj7->F#", "Maj7->G",
            "Maj7->G#",

            "Add9->A", "Add9->Bb", "Add9->B", "Add9->C", "Add9->C#", "Add9->D", "Add9->Eb", "Add9->E", "Add9->F", "Add9->F#", "Add9->G",
            "Add9->G#",

            "m6->A", "m6->Bb", "m6->B", "m6->C", "m6->C#", "m6->D", "m6->Eb", "m6->E", "m6->F", "m6->F#", "m6->G", "m6->G#",

            "m7->A", "m7->Bb", "m7->B", "m7->C", "m7->C#", "m7->D", "m7->Eb", "m7->E", "m7->F", "m7->F#", "m7->G", "m7->G#",

            "mMaj7->A", "mMaj7->Bb", "mMaj7->B", "mMaj7->C", "mMaj7->C#", "mMaj7->D", "mMaj7->Eb", "mMaj7->E", "mMaj7->F",
            "mMaj7->F#", "mMaj7->G", "mMaj7->G#",

            "mAdd9->A", "mAdd9->Bb", "mAdd9->B", "mAdd9->C", "mAdd9->C#", "mAdd9->D", "mAdd9->Eb", "mAdd9->E", "mAdd9->F", "mAdd9->F#",
            "mAdd9->G", "mAdd9->G#",

            "7Sus4->A", "7Sus4->Bb", "7Sus4->B", "7Sus4->C", "7Sus4->C#", "7Sus4->D", "7Sus4->Eb", "7Sus4->E", "7Sus4->F", "7Sus4->F#", "7Sus4->G",
            "7Sus4->G#"
        };

        #region A Chord List

        /// <summary>
        /// The basic A chord.
        /// </summary>
        public readonly static Chord basic_A01 = new()
        {
            ChordName_String = "A",

            va_dict = new()
            {
                ["E2NMV"] = [0053],
                ["A2NMV"] = [0103],
                ["D3NMV"] = [0203],
                ["G3NMV"] = [0303],

                ["B3NMV"] = [0500330, 1005030, 2007030],
                ["e3NMV"] = [0008000, 1005000, 2099000],

                ["E3MV"] = [0052],
                ["A3MV"] = [0102],
                ["D4MV"] = [0202],
                ["G4MV"] = [0302],

                ["B4MV"] = [0500770, 1005510, 2007770],
                ["e4MV"] = [0006310, 1005010, 2099990],

                ["E4HV"] = [0051],
                ["A4HV"] = [0101],
                ["D5HV"] = [0201],
                ["G5HV"] = [0301],

                ["B5HV"] = [0500990, 1005220, 2007990],
                ["e5HV"] = [0004310, 1005020, 2099990]
            }
        };

        /// <summary>
        /// The second basic A chord.
        /// </summary>
        public readonly static Chord basic_A02 = new()
        {
            ChordName_String = "A",

            va_dict = new()
            {
                ["E2NMV"] = [0003],
                ["A2NMV"] = [0104],
                ["D3NMV"] = [0204],
                ["G3NMV"] = [0304],

                ["B3NMV"] = [0500430, 1007040, 2009040],
                ["e3NMV"] = [0112000, 1003200, 2009700],

                ["E3MV"] = [0002],
                ["A3MV"] = [0103],
                ["D4MV"] = [0203],
                ["G4MV"] = [0303],

                ["B4MV"] = [0500870, 1006520, 2008870],
                ["e4MV"] = [0005310, 1004010, 2099990],

                ["E4HV"] = [0001],
                ["A4HV"] = [0102],
                ["D5HV"] = [0202],
                ["G5HV"] = [0302],

                ["B5HV"] = [0501090, 1005520, 2007990],
                ["e5HV"] = [0004310, 1005020, 2099990],
            }
        };

        /// <summary>
        /// The third basic A chord.
        /// </summary>
        public readonly static Chord basic_A03 = new()
        {
            ChordName_String = "A",

            v_fret = 7,

            va_dict = new()
            {
                ["E2NMV"] = [0505],
                ["A2NMV"] = [0105],
                ["D3NMV"] = [0205],
                ["G3NMV"] = [0305],

                ["B3NMV"] = [0502340, 1003070, 2007030],
                ["e3NMV"] = [0108000, 1005000, 2099000],

                ["E3MV"] = [0504],
                ["A3MV"] = [0104],
                ["D4MV"] = [0204],
                ["G4MV"] = [0304],

                ["B4MV"] = [0500890, 1007530, 2007870],
                ["e4MV"] = [0005310, 1005010, 2099990],

                ["E4HV"] = [0503],
                ["A4HV"] = [0103],
                ["D5HV"] = [0203],
                ["G5HV"] = [0303],

                ["B5HV"] = [0500990, 1005210, 2007995],
                ["e5HV"] = [0005311, 1005025, 2099995]
            }
        };

        /// <summary>
        /// The fourth basic A chord.
        /// </summary>
        public readonly static Chord basic_A04 = new()
        {
            ChordName_String = "A",

            v_fret = 7,

            va_dict = new()
            {
                ["E2NMV"] = [0506],
                ["A2NMV"] = [0106],
                ["D3NMV"] = [0206],
                ["G3NMV"] = [0306],

                ["B3NMV"] = [0502340, 1003090, 2009040],
                ["e3NMV"] = [0112000, 1005000, 2099234],

                ["E3MV"] = [0504],
                ["A3MV"] = [0104],
                ["D4MV"] = [0204],
                ["G4MV"] = [0304],

                ["B4MV"] = [0500580, 1008730, 2008760],
                ["e4MV"] = [0005000, 1005010, 2099990],

                ["E4HV"] = [0503],
                ["A4HV"] = [0103],
                ["D5HV"] = [0203],
                ["G5HV"] = [0303],

                ["B5HV"] = [0501090, 1005565, 2007997],
                ["e5HV"] = [0005313, 1005027, 2099997]
            }
        };

        /// <summary>
        /// The fifth basic A chord.
        /// </summary>
        public readonly static Chord basic_A05 = new()
        {
            ChordName_String = "A",

            v_fret = 7,

            va_dict = new()
            {
                ["E2NMV"] = [0509],
                ["A2NMV"] = [0109],
                ["D3NMV"] = [0209],
                ["G3NMV"] = [0309],

                ["B3NMV"] = [0508020, 1004080, 2007030],
                ["e3NMV"] = [0305000, 1005000, 2099000],

                ["E3MV"] = [0508],
                ["A3MV"] = [0109],
                ["D4MV"] = [0208],
                ["G4MV"] = [0308],

                ["B4MV"] = [0500790, 1007540, 2008890],
                ["e4MV"] = [0005310, 1006520, 2099990],

                ["E4HV"] = [0507],
                ["A4HV"] = [0108],
                ["D5HV"] = [0207],
                ["G5HV"] = [0307],

                ["B5HV"] = [0501090, 1005220, 2007997],
                ["e5HV"] = [0005313, 1005025, 2099997]
            }
        };

        /// <summary>
        /// The sixth basic A chord.
        /// </summary>
        public readonly static Chord basic_A06 = new()
        {
            ChordName_String = "A",

            v_fret = 7,

            va_dict = new()
            {
                ["E2NMV"] = [0510],
                ["A2NMV"] = [0110],
                ["D3NMV"] = [0210],
                ["G3NMV"] = [0310],

                ["B3NMV"] = [0508020, 1004080, 2009040],
                ["e3NMV"] = [0301000, 1005000, 2099234],

                ["E3MV"] = [0508],
                ["A3MV"] = [0109],
                ["D4MV"] = [0208],
                ["G4MV"] = [0308],

                ["B4MV"] = [0500590, 1006530, 2008890],
                ["e4MV"] = [0005000, 1005010, 2099990],

                ["E4HV"] = [0507],
                ["A4HV"] = [0108],
                ["D5HV"] = [0207],
                ["G5HV"] = [0307],

                ["B5HV"] = [0501090, 1005565, 2007996],
                ["e5HV"] = [0005313, 1005027, 2099997]
            }
        };

        /// <summary>
        /// The seventh basic A chord.
        /// </summary>
        public readonly static Chord basic_A07 = new()
        {
            ChordName_String = "A",

            v_fret = 11,

            va_dict = new()
            {
                ["E2NMV"] = [0053],
                ["A2NMV"] = [0103],
                ["D3NMV"] = [0203],
                ["G3NMV"] = [0307],

                ["B3NMV"] = [0791030, 1003030, 2005530, 3007580],
                ["e3NMV"] = [0901000, 1006300, 2099000],

                ["E3MV"] = [0052],
                ["A3MV"] = [0102],
                ["D4MV"] = [0202],
                ["G4MV"] = [0306],

                ["B4MV"] = [0791510, 1005010, 2005010, 3007510],
                ["e4MV"] = [0900000, 1006310, 2099990],

                ["E4HV"] = [0051],
                ["A4HV"] = [0101],
                ["D5HV"] = [0201],
                ["G5HV"] = [0305],

                ["B5HV"] = [0791220, 1005020, 2005020, 3007220],
                ["e5HV"] = [0904310, 1005020, 2099990]
            }
        };

        /// <summary>
        /// The eighth basic A chord.
        /// </summary>
        public readonly static Chord basic_A08 = new()
        {
            ChordName_String = "A",

            v_fret = 11,

            va_dict = new()
            {
                ["E2NMV"] = [0003],
                ["A2NMV"] = [0104],
                ["D3NMV"] = [0204],
                ["G3NMV"] = [0307],

                ["B3NMV"] = [0631050, 1003050, 2005580, 3007030],
                ["e3NMV"] = [0496000, 1003200, 2099700],

                ["E3MV"] = [0002],
                ["A3MV"] = [0103],
                ["D4MV"] = [0203],
                ["G4MV"] = [0306],

                ["B4MV"] = [0626520, 1005020, 2005520, 3007020],
                ["e4MV"] = [0489310, 1004010, 2099990],

                ["E4HV"] = [0001],
                ["A4HV"] = [0102],
                ["D5HV"] = [0202],
                ["G5HV"] = [0305],

                ["B5HV"] = [0626890, 1005020, 2005560, 3007100],
                ["e5HV"] = [0484310, 1005020, 2099990]
            }
        };

        /// <summary>
        /// The ninth basic A chord.
        /// </summary>
        public readonly static Chord basic_A09 = new()
        {
            ChordName_String = "A",

            v_fret = 11,

            va_dict = new()
            {
                ["E2NMV"] = [0505],
                ["A2NMV"] = [0105],
                ["D3NMV"] = [0205],
                ["G3NMV"] = [0309],

                ["B3NMV"] = [0729030, 1003070, 2005530, 3007030],
                ["e3NMV"] = [0901000, 1005000, 2099000],

                ["E3MV"] = [0508],
                ["A3MV"] = [0104],
                ["D4MV"] = [0204],
                ["G4MV"] = [0308],

                ["B4MV"] = [0790520, 1007560, 2005530, 3007030],
                ["e4MV"] = [0900000, 1006310, 2099990],

                ["E4HV"] = [0503],
                ["A4HV"] = [0103],
                ["D5HV"] = [0203],
                ["G5HV"] = [0303],

                ["B5HV"] = [0790990, 1005020, 2005560, 3007100],
                ["e5HV"] = [0904320, 1005030, 2099995]
            }
        };

        /// <summary>
        /// The tenth basic A chord.
        /// </summary>
        public readonly static Chord basic_A10 = new()
        {
            ChordName_String = "A",

            v_fret = 11,

            va_dict = new()
            {
                ["E2NMV"] = [0506],
                ["A2NMV"] = [0105],
                ["D3NMV"] = [0209],
                ["G3NMV"] = [0309],

                ["B3NMV"] = [0724020, 1003090, 2009040],
                ["e3NMV"] = [0371000, 1005000, 2099234],

                ["E3MV"] = [0508],
                ["A3MV"] = [0104],
                ["D4MV"] = [0208],
                ["G4MV"] = [0308],

                ["B4MV"] = [0789890, 1007530, 2005780, 3008650],
                ["e4MV"] = [0900000, 1005010, 2099990],

                ["E4HV"] = [0503],
                ["A4HV"] = [0103],
                ["D5HV"] = [0203],
                ["G5HV"] = [0303],

                ["B5HV"] = [0790990,  1005552, 2005563, 3007100],
                ["e5HV"] = [0907333, 1007353, 2099993]
            }
        };

        /// <summary>
        /// Has no initializer, so it reads as null until a static constructor of this class assigns
        /// it; code that touches it earlier gets null, not an empty list. The ten A fields above
        /// share its root in their names. Their v_fret is not set in A01 and A02, is 7 for A03–A06
        /// and is 11 for A07–A10. From A07 on, some multi-value arrays hold four items instead of
        /// three, so code walking these arrays has to go by their Length rather than a fixed size.
        /// Leading zeros in the integer literals are cosmetic: C# reads 0053 as 53.
        /// </summary>
        public readonly static List<Chord> basic_A_list;
        #endregion

        #region BB Chord List

        /// <summary>
        /// The basic Bb chord.
        /// </summary>
        public readonly static Chord basic_Bb01 = new()
        {
            ChordName_String = "Bb",

            v_fret = 1,

            va_dict = new()
            {
                ["E2NMV"] = [0011],
                ["A2NMV"] = [0111],
                ["D3NMV"] = [0211],
                ["G3NMV"] = [0311],

                ["B3NMV"] = [0601000, 1801110, 2801110],
                ["e3NMV"] = [0901000, 1005000, 2099009],

                ["E3MV"] = [0111],
                ["A3MV"] = [0111],
                ["D4MV"] = [0211],
                ["G4MV"] = [0311],

                ["B4MV"] = [0687720, 1801225, 2801010],
                ["e4MV"] = [0900000, 1006310, 2099990],

                ["E4HV"] = [0011],
                ["A4HV"] = [0111],
                ["D5HV"] = [0211],
                ["G5HV"] = [0311],

                ["B5HV"] = [0765510, 1801225, 2801230],
                ["e5HV"] = [0900004, 1005020, 2099990]
            }
        };

        /// <summary>
        /// The second basic Bb chord.
        /// </summary>
        public readonly static Chord basic_Bb02 = new()
        {
            ChordName_String = "Bb",

            v_fret = 1,

            va_dict = new()
            {
                ["E2NMV"] = [0010],
                ["A2NMV"] = [0110],
                ["D3NMV"] = [0211],
                ["G3NMV"] = [0311],

                ["B3NMV"] = [0601000, 1802110, 2803111],
                ["e3NMV"] = [0901000, 1005000, 2099909],

                ["E3MV"] = [0110],
                ["A3MV"] = [0110],
                ["D4MV"] = [0211],
                ["G4MV"] = [0311],

                ["B4MV"] = [0687720, 1805220, 2801013],
                ["e4MV"] = [0900004, 1007530, 2099990],

                ["E4HV"] = [0010],
                ["A4HV"] = [0110],
                ["D5HV"] = [0211],
                ["G5HV"] = [0311],

                ["B5HV"] = [0765510, 1801220, 2801230],
                ["e5HV"] = [0900004, 1005020, 2099990]
            }
        };

        /// <summary>
        /// The third basic Bb chord.
        /// </summary>
        public readonly static Chord basic_Bb03 = new()
        {
            ChordName_String = "Bb",

            v_fret = 1,

            va_dict = new()
            {
                ["E2NMV"] = [0009],
                ["A2NMV"] = [0109],
                ["D3NMV"] = [0210],
                ["G3NMV"] = [0310],

                ["B3NMV"] = [0502020, 1802020, 2802020, 3801010],
                ["e3NMV"] = [1113003, 1203001, 2205000, 3204313],

                ["E3MV"] = [0109],
                ["A3MV"] = [0109],
                ["D4MV"] = [0210],
                ["G4MV"] = [0310],

                ["B4MV"] = [0502020, 1802020, 2802020, 3801013],
                ["e4MV"] = [1000000, 1205010, 2206310, 3208310],

                ["E4HV"] = [0008],
                ["A4HV"] = [0108],
                ["D5HV"] = [0209],
                ["G5HV"] = [0309],

                ["B5HV"] = [0502020, 1802020, 2802020, 3801013],
                ["e5HV"] = [1007004, 1205020, 2206310, 3208310]
            }
        };

        /// <summary>
        /// The forth basic Bb chord.
        /// </summary>
        public readonly static Chord basic_Bb04 = new()
        {
            ChordName_String = "Bb",

            v_fret = 1,

            va_dict = new()
            {
                ["E2NMV"] = [0011],
                ["A2NMV"] = [0111],
                ["D3NMV"] = [0211],
                ["G3NMV"] = [0311],

                ["B3NMV"] = [0905020, 1006030, 2803010],
                ["e3NMV"] = [1113003, 1203001, 2205000, 3204313],

                ["E3MV"] = [0111],
                ["A3MV"] = [0111],
                ["D4MV"] = [0211],
                ["G4MV"] = [0311],

                ["B4MV"] = [0780000, 1801012, 2807514, 3801010],
                ["e4MV"] = [1000000, 1205010, 2206313, 3208313],

                ["E4HV"] = [0011],
                ["A4HV"] = [0111],
                ["D5HV"] = [0211],
                ["G5HV"] = [0311],

                ["B5HV"] = [0687711, 1801225, 2801230, 3801013],
                ["e5HV"] = [1007004, 1005024, 2099990, 3208313]
            }
        };

        /// <summary>
        /// The fifth basic Bb chord.
        /// </summary>
        public readonly static Chord basic_Bb05 = new()
        {
            ChordName_String = "Bb",

            v_fret = 1,

            va_dict = new()
            {
                ["E2NMV"] = [0013],
                ["A2NMV"] = [0113],
                ["D3NMV"] = [0213],
                ["G3NMV"] = [0313],

                ["B3NMV"] = [0605000, 1803220, 2806010],
                ["e3NMV"] = [0900000, 1007316, 2099311],

                ["E3MV"] = [0112],
                ["A3MV"] = [0113],
                ["D4MV"] = [0213],
                ["G4MV"] = [0313],

                ["B4MV"] = [0605000, 1803220, 2806030],
                ["e4MV"] = [0903240, 1007516, 2099316],

                ["E4HV"] = [0012],
                ["A4HV"] = [0112],
                ["D5HV"] = [0212],
                ["G5HV"] = [0312],

                ["B5HV"] = [0605000, 1803220, 2806010],
                ["e5HV"] = [0900000, 1007323, 2099322]
            }
        };

        /// <summary>
        /// The sixth basic Bb chord.
        /// </summary>
        public readonly static Chord basic_Bb06 = new()
        {
            ChordName_String = "Bb",

            v_fret = 1,

            va_dict = new()
            {
                ["E2NMV"] = [0013],
                ["A2NMV"] = [0109],
                ["D3NMV"] = [0211],
                ["G3NMV"] = [0313],

                ["B3NMV"] = [0505000, 1805220, 2803010],
                ["e3NMV"] = [0990000, 1007310, 2099311],

                ["E3MV"] = [0112],
                ["A3MV"] = [0109],
                ["D4MV"] = [0211],
                ["G4MV"] = [0313],

                ["B4MV"] = [0505000, 1805360, 2803013],
                ["e4MV"] = [0907234, 1007514, 2099314],

                ["E4HV"] = [0012],
                ["A4HV"] = [0108],
                ["D5HV"] = [0210],
                ["G5HV"] = [0312],

                ["B5HV"] = [0505000, 1805470, 2803010],
                ["e5HV"] = [0907324, 1005020, 2099322]
            }
        };

        /// <summary>
        /// The seventh basic Bb chord.
        /// </summary>
        public readonly static Chord basic_Bb07 = new()
        {
            ChordName_String = "Bb",

            v_fret = 6,

            va_dict = new()
            {
                ["E2NMV"] = [0019],
                ["A2NMV"] = [0113],
                ["D3NMV"] = [0213],
                ["G3NMV"] = [0312],

                ["B3NMV"] = [0802030, 1003060, 2803010],
                ["e3NMV"] = [0011313, 1101310, 2103010],

                ["E3MV"] = [0112],
                ["A3MV"] = [0113],
                ["D4MV"] = [0213],
                ["G4MV"] = [0312],

                ["B4MV"] = [0598010, 1803220, 2806030],
                ["e4MV"] = [0000000, 1107525, 2099010],

                ["E4HV"] = [0018],
                ["A4HV"] = [0112],
                ["D5HV"] = [0212],
                ["G5HV"] = [0311],

                ["B5HV"] = [0598000, 1803220, 2806010],
                ["e5HV"] = [0000000, 1107323, 2099322]
            }
        };

        /// <summary>
        /// The eighth basic Bb chord.
        /// </summary>
        public readonly static Chord basic_Bb08 = new()
        {
            ChordName_String = "Bb",

            v_fret = 6,

            va_dict = new()
            {
                ["E2NMV"] = [0019],
                ["A2NMV"] = [0106],
                ["D3NMV"] = [0211],
                ["G3NMV"] = [0312],

                ["B3NMV"] = [0639020, 1801010, 2803030],
                ["e3NMV"] = [0011313, 1005000, 2103310],

                ["E3MV"] = [0112],
                ["A3MV"] = [0109],
                ["D4MV"] = [0211],
                ["G4MV"] = [0313],

                ["B4MV"] = [0494910, 1805370, 2803010],
                ["e4MV"] = [0001234, 1107024, 2099310],

                ["E4HV"] = [0018],
                ["A4HV"] = [0108],
                ["D5HV"] = [0210],
                ["G5HV"] = [0311],

                ["B5HV"] = [0487220, 1805360, 2803000],
                ["e5HV"] = [0000234, 1104014, 2099010]
            }
        };

        /// <summary>
        /// Readonly fixes only the reference. Once assigned, the List&lt;Chord&gt; still accepts
        /// Add, Remove and Clear, and because the field is public, any caller can make those
        /// changes. The eight Bb fields above set v_fret to 1 for Bb01–Bb06 and to 6 for Bb07–Bb08.
        /// Bb03 and Bb04 carry four-item arrays under several keys, while most other Bb keys hold
        /// three or one, so no single array length holds across the Bb entries.
        /// </summary>
        public readonly static List<Chord> basic_Bb_list;
        #endregion

        #region B Chord List

        /// <summary>
        /// The basic B Major chord.
        /// </summary>
        public readonly static Chord basic_B01 = new()
        {
            ChordName_String = "B",

            v_fret = 2,

            va_dict = new()
            {
                ["E2NMV"] = [0022],
                ["A2NMV"] = [0222],
                ["D3NMV"] = [0422],
                ["G3NMV"] = [0622],

                ["B3NMV"] = [0802206, 1004302, 2005402],
                ["e3NMV"] = [0802206, 1004302, 2008892],

                ["E3MV"] = [0221],
                ["A3MV"] = [0222],
                ["D4MV"] = [0422],
                ["G4MV"] = [0621],

                ["B4MV"] = [0802206, 1004410, 2005602],
                ["e4MV"] = [0805526, 1004402, 2008892],

                ["E4HV"] = [0122],
                ["A4HV"] = [0222],
                ["D5HV"] = [0422],
                ["G5HV"] = [0722],

                ["B5HV"] = [0802206, 1004520, 2005722],
                ["e5HV"] = [0805646, 1004402, 2008892]
            }
        };

        /// <summary>
        /// The second basic B Major chord.
        /// </summary>
        public readonly static Chord basic_B02 = new()
        {
            ChordName_String = "B",

            v_fret = 2,

            va_dict = new()
            {
                ["E2NMV"] = [0024],
                ["A2NMV"] = [0224],
                ["D3NMV"] = [0424],
                ["G3NMV"] = [0624],

                ["B3NMV"] = [0802206, 1004310, 2005422],
                ["e3NMV"] = [0802206, 1005010, 2008892],

                ["E3MV"] = [0223],
                ["A3MV"] = [0224],
                ["D4MV"] = [0424],
                ["G4MV"] = [0623],

                ["B4MV"] = [0802206, 1004420, 2005622],
                ["e4MV"] = [0805526, 1005010, 2008892],

                ["E4HV"] = [0222],
                ["A4HV"] = [0223],
                ["D5HV"] = [0423],
                ["G5HV"] = [0722],

                ["B5HV"] = [0802206, 1004530, 2005742],
                ["e5HV"] = [0805646, 1005010, 2008892]
            }
        };

        /// <summary>
        /// The third basic B Major chord.
        /// </summary>
        public readonly static Chord basic_B03 = new()
        {
            ChordName_String = "B",

            v_fret = 2,

            va_dict = new()
            {
                ["E2NMV"] = [0024],
                ["A2NMV"] = [0224],
                ["D3NMV"] = [0421],
                ["G3NMV"] = [0628],

                ["B3NMV"] = [0802206, 1004310, 2005422],
                ["e3NMV"] = [0802206, 1007040, 2008892],

                ["E3MV"] = [0223],
                ["A3MV"] = [0223],
                ["D4MV"] = [0421],
                ["G4MV"] = [0625],

                ["B4MV"] = [0802206, 1004410, 2005602],
                ["e4MV"] = [0805526, 1004402, 2008892],

                ["E4HV"] = [0222],
                ["A4HV"] = [0222],
                ["D5HV"] = [0421],
                ["G5HV"] = [0725],

                ["B5HV"] = [0802206, 1004520, 2005722],
                ["e5HV"] = [0805646, 1004402, 2008892]
            }
        };

        /// <summary>
        /// The forth basic B Major chord.
        /// </summary>
        public readonly static Chord basic_B04 = new()
        {
            ChordName_String = "B",

            v_fret = 7,

            va_dict = new()
            {
                ["E2NMV"] = [0028],
                ["A2NMV"] = [0228],
                ["D3NMV"] = [0428],
                ["G3NMV"] = [0623],

                ["B3NMV"] = [0037036, 1004080, 2005577],
                ["e3NMV"] = [0907036, 1004080, 2098897],

                ["E3MV"] = [0227],
                ["A3MV"] = [0227],
                ["D4MV"] = [0427],
                ["G4MV"] = [0624],

                ["B4MV"] = [0036526, 1004090, 2005690],
                ["e4MV"] = [0905526, 1002072, 2098897],

                ["E4HV"] = [0226],
                ["A4HV"] = [0226],
                ["D5HV"] = [0426],
                ["G5HV"] = [0726],

                ["B5HV"] = [0036646, 1004100, 2005800],
                ["e5HV"] = [0905646, 1002072, 2098897]
            }
        };

        /// <summary>
        /// The fifth basic B Major chord.
        /// </summary>
        public readonly static Chord basic_B05 = new()
        {
            ChordName_String = "B",

            v_fret = 7,

            va_dict = new()
            {
                ["E2NMV"] = [0031],
                ["A2NMV"] = [0231],
                ["D3NMV"] = [0431],
                ["G3NMV"] = [0627],

                ["B3NMV"] = [0031716, 1007080, 2005577],
                ["e3NMV"] = [1007716, 1007080, 2098897],

                ["E3MV"] = [0230],
                ["A3MV"] = [0231],
                ["D4MV"] = [0430],
                ["G4MV"] = [0628],

                ["B4MV"] = [0031206, 1007080, 2005580],
                ["e4MV"] = [1005526, 1005082, 2098897],

                ["E4HV"] = [0229],
                ["A4HV"] = [0229],
                ["D5HV"] = [0429],
                ["G5HV"] = [0729],

                ["B5HV"] = [0031326, 1007080, 2005580],
                ["e5HV"] = [1005646, 1006082, 2098897]
            }
        };

        /// <summary>
        /// The sixth basic B Major chord.
        /// </summary>
        public readonly static Chord basic_B06 = new()
        {
            ChordName_String = "B",

            v_fret = 7,

            va_dict = new()
            {
                ["E2NMV"] = [0031],
                ["A2NMV"] = [0231],
                ["D3NMV"] = [0428],
                ["G3NMV"] = [0625],

                ["B3NMV"] = [0031716, 1004080, 2005577],
                ["e3NMV"] = [1007716, 1007040, 2098897],

                ["E3MV"] = [0230],
                ["A3MV"] = [0230],
                ["D4MV"] = [0427],
                ["G4MV"] = [0626],

                ["B4MV"] = [0031206, 1004080, 2005580],
                ["e4MV"] = [1005526, 1004072, 2098897],

                ["E4HV"] = [0229],
                ["A4HV"] = [0229],
                ["D5HV"] = [0426],
                ["G5HV"] = [0729],

                ["B5HV"] = [0031326, 1004080, 2005580],
                ["e5HV"] = [1005646, 1004072, 2098897]
            }
        };

        /// <summary>
        /// The seventh basic B Major chord.
        /// </summary>
        public readonly static Chord basic_B07 = new()
        {
            ChordName_String = "B",

            v_fret = 11,

            va_dict = new()
            {
                ["E2NMV"] = [0022],
                ["A2NMV"] = [0222],
                ["D3NMV"] = [0422],
                ["G3NMV"] = [0630],

                ["B3NMV"] = [0955336, 1001011, 2003331, 3004333],
                ["e3NMV"] = [0802206, 1002204, 2003302, 3008892],

                ["E3MV"] = [0221],
                ["A3MV"] = [0221],
                ["D4MV"] = [0421],
                ["G4MV"] = [0632],

                ["B4MV"] = [0955116, 1001456, 2003115, 3049457],
                ["e4MV"] = [0805526, 1054402, 2008892],

                ["E4HV"] = [0122],
                ["A4HV"] = [0122],
                ["D5HV"] = [0421],
                ["G5HV"] = [0635],

                ["B5HV"] = [0954896, 1005721, 2007436, 3005873],
                ["e5HV"] = [0805646, 1056403, 2008892]
            }
        };

        /// <summary>
        /// The eighth basic B Major chord.
        /// </summary>
        public readonly static Chord basic_B08 = new()
        {
            ChordName_String = "B",

            v_fret = 11,

            va_dict = new()
            {
                ["E2NMV"] = [0024],
                ["A2NMV"] = [0224],
                ["D3NMV"] = [0424],
                ["G3NMV"] = [0633],

                ["B3NMV"] = [0149016, 1000010, 2003015, 3006010],
                ["e3NMV"] = [0806340, 1008640, 2008892],

                ["E3MV"] = [0223],
                ["A3MV"] = [0223],
                ["D4MV"] = [0423],
                ["G4MV"] = [0632],

                ["B4MV"] = [0163440, 1000010, 2002010, 3005010],
                ["e4MV"] = [0817040, 1008630, 2008882],

                ["E4HV"] = [0222],
                ["A4HV"] = [0222],
                ["D5HV"] = [0422],
                ["G5HV"] = [0632],

                ["B5HV"] = [0178360, 1000010, 2002010, 3004010],
                ["e5HV"] = [0827740, 1008630, 2008882]
            }
        };

        /// <summary>
        /// Reads as null until a static constructor assigns it. The eight B fields above set v_fret
        /// to 2 for B01–B03, to 7 for B04–B06 and to 11 for B07–B08. That is the same
        /// non-decreasing run by field number seen in the Bb group, so ordering B entries by field
        /// number also orders them by v_fret. This stays true only while new entries keep that
        /// pattern.
        /// </summary>
        public readonly static List<Chord> basic_B_list;
        #endregion

        #region C Chord List

        /// <summary>
        /// The basic C Major chord.
        /// </summary>
        public readonly static Chord basic_C01 = new()
        {
            ChordName_String = "C",

            v_fret = 3,

            va_dict = new()
            {
                ["E2NMV"] = [0033],
                ["A2NMV"] = [0231],
                ["D3NMV"] = [0532],
                ["G3NMV"] = [0232],
                ["B3NMV"] = [1000010],

                ["E3MV"] = [0332],
                ["A3MV"] = [0331],
                ["D4MV"] = [0431],
                ["G4MV"] = [0632],
                ["B4MV"] = [0004310],

                ["E4HV"] = [0232],
                ["A4HV"] = [0231],
                ["D5HV"] = [0332],
                ["G5HV"] = [0431],
                ["B5HV"] = [0004310]
            }
        };

        /// <summary>
        /// Declares eight more C fields, C02 through C09, with no initializers; with basic_C01 that
        /// makes nine C fields. Only a static constructor can give them values. Since field
        /// initializers run first, basic_C01 is already built when such a constructor body starts.
        /// basic_C01's va_dict holds fifteen keys, five per group and none starting with "e", while
        /// each A, Bb and B entry holds eighteen. Code reading va_dict therefore has to check for a
        /// key rather than assume a fixed key set.
        /// </summary>
        public readonly static Chord basic_C02, basic_C03, basic_C04, basic_C05, basic_C06, basic_C07, basic_C08, basic_C09;
        /// <summary>
        /// Per-root list for C. The bare name "C" sits at index 3 of allBasicChordNames, since the
        /// roots run A, Bb, B, C and so on from offset 0.
        /// </summary>
        public readonly static List<Chord> basic_C_list;
        #endregion

        #region Other Major Chord Lists

        /// <summary>
        /// Nine Cd fields, Cd01 to Cd09. Like every Chord in this region, none has an initializer,
        /// so each keeps the default value of Chord until a static constructor assigns it.
        /// </summary>
        public readonly static Chord basic_Cd01, basic_Cd02, basic_Cd03, basic_Cd04, basic_Cd05, basic_Cd06, basic_Cd07, basic_Cd08, basic_Cd09;
        /// <summary>
        /// Per-root list for Cd. Readonly pins only the reference, so the list's contents can still
        /// be changed through this public field after assignment.
        /// </summary>
        public readonly static List<Chord> basic_Cd_list;
        /// <summary>
        /// Ten D fields. The region groups the roots from Cd to Gd on alternating lines: a Chord
        /// line, then the list for that root.
        /// </summary>
        public readonly static Chord basic_D01, basic_D02, basic_D03, basic_D04, basic_D05, basic_D06, basic_D07, basic_D08, basic_D09, basic_D10;
        /// <summary>
        /// Per-root list for D. In allBasicChordNames the bare "D" is at index 5, root offset 5 in
        /// the A, Bb, B, C, C#, D order. Any lookup from a name to a list has to reproduce that
        /// offset.
        /// </summary>
        public readonly static List<Chord> basic_D_list;
        /// <summary>
        /// Nine Eb fields, Eb01 to Eb09, with no initializers.
        /// </summary>
        public readonly static Chord basic_Eb01, basic_Eb02, basic_Eb03, basic_Eb04, basic_Eb05, basic_Eb06, basic_Eb07, basic_Eb08, basic_Eb09;
        /// <summary>
        /// Per-root list for Eb; "Eb" is at index 6 in allBasicChordNames.
        /// </summary>
        public readonly static List<Chord> basic_Eb_list;
        /// <summary>
        /// Eleven E fields, E01 to E11. Counts differ from root to root, so code indexing a root
        /// list at a fixed position must check Count first.
        /// </summary>
        public readonly static Chord basic_E01, basic_E02, basic_E03, basic_E04, basic_E05, basic_E06, basic_E07, basic_E08, basic_E09, basic_E10, basic_E11;
        /// <summary>
        /// Per-root list for E; "E" is at index 7 in allBasicChordNames.
        /// </summary>
        public readonly static List<Chord> basic_E_list;
        /// <summary>
        /// Nine F fields, F01 to F09.
        /// </summary>
        public readonly static Chord basic_F01, basic_F02, basic_F03, basic_F04, basic_F05, basic_F06, basic_F07, basic_F08, basic_F09;
        /// <summary>
        /// Per-root list for F; "F" is at index 8.
        /// </summary>
        public readonly static List<Chord> basic_F_list;
        /// <summary>
        /// Nine Fd fields, Fd01 to Fd09.
        /// </summary>
        public readonly static Chord basic_Fd01, basic_Fd02, basic_Fd03, basic_Fd04, basic_Fd05, basic_Fd06, basic_Fd07, basic_Fd08, basic_Fd09;
        /// <summary>
        /// Per-root list for Fd. It sits at offset 9 if it follows the same root order as the name
        /// array.
        /// </summary>
        public readonly static List<Chord> basic_Fd_list;
        /// <summary>
        /// Thirteen G fields, G01 to G13, the most of any root in the major group; Bb, B and Gd
        /// have eight each.
        /// </summary>
        public readonly static Chord basic_G01, basic_G02, basic_G03, basic_G04, basic_G05, basic_G06, basic_G07, basic_G08, basic_G09, basic_G10, basic_G11, basic_G12, basic_G13;
        /// <summary>
        /// Per-root list for G; "G" is at index 10.
        /// </summary>
        public readonly static List<Chord> basic_G_list;
        /// <summary>
        /// Eight Gd fields, Gd01 to Gd08.
        /// </summary>
        public readonly static Chord basic_Gd01, basic_Gd02, basic_Gd03, basic_Gd04, basic_Gd05, basic_Gd06, basic_Gd07, basic_Gd08;
        /// <summary>
        /// Per-root list for Gd, the twelfth and last root of the major group.
        /// </summary>
        public readonly static List<Chord> basic_Gd_list;
        /// <summary>
        /// Aggregate for the major group. Its element type, List&lt;Chord&gt;, matches basic_A_list
        /// through basic_Gd_list, twelve lists in all. The Chord fields declared for this group
        /// total 113: A 10, Bb 8, B 8, C 9, Cd 9, D 10, Eb 9, E 11, F 9, Fd 9, G 13, Gd 8. Like the
        /// per-root lists, it reads as null until a static constructor assigns it.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_basic_Chords_list;
        #endregion

        #region Sus2 Chord Lists

        /// <summary>
        /// Eight Sus2 A fields. Unlike every other region, this one declares the Chord fields of
        /// all twelve roots first and their lists afterward, so a root's list is not on the line
        /// after its chords.
        /// </summary>
        public readonly static Chord basic_Sus2_A01, basic_Sus2_A02, basic_Sus2_A03, basic_Sus2_A04, basic_Sus2_A05, basic_Sus2_A06, basic_Sus2_A07, basic_Sus2_A08;
        /// <summary>
        /// Ten Sus2 Bb fields, Bb01 to Bb10.
        /// </summary>
        public readonly static Chord basic_Sus2_Bb01, basic_Sus2_Bb02, basic_Sus2_Bb03, basic_Sus2_Bb04, basic_Sus2_Bb05, basic_Sus2_Bb06, basic_Sus2_Bb07, basic_Sus2_Bb08, basic_Sus2_Bb09, basic_Sus2_Bb10;
        /// <summary>
        /// Nine Sus2 B fields.
        /// </summary>
        public readonly static Chord basic_Sus2_B01, basic_Sus2_B02, basic_Sus2_B03, basic_Sus2_B04, basic_Sus2_B05, basic_Sus2_B06, basic_Sus2_B07, basic_Sus2_B08, basic_Sus2_B09;
        /// <summary>
        /// Eleven Sus2 C fields, C01 to C11.
        /// </summary>
        public readonly static Chord basic_Sus2_C01, basic_Sus2_C02, basic_Sus2_C03, basic_Sus2_C04, basic_Sus2_C05, basic_Sus2_C06, basic_Sus2_C07, basic_Sus2_C08, basic_Sus2_C09, basic_Sus2_C10, basic_Sus2_C11;
        /// <summary>
        /// Nine Sus2 Cd fields.
        /// </summary>
        public readonly static Chord basic_Sus2_Cd01, basic_Sus2_Cd02, basic_Sus2_Cd03, basic_Sus2_Cd04, basic_Sus2_Cd05, basic_Sus2_Cd06, basic_Sus2_Cd07, basic_Sus2_Cd08, basic_Sus2_Cd09;
        /// <summary>
        /// Nine Sus2 D fields.
        /// </summary>
        public readonly static Chord basic_Sus2_D01, basic_Sus2_D02, basic_Sus2_D03, basic_Sus2_D04, basic_Sus2_D05, basic_Sus2_D06, basic_Sus2_D07, basic_Sus2_D08, basic_Sus2_D09;
        /// <summary>
        /// Nine Sus2 Eb fields.
        /// </summary>
        public readonly static Chord basic_Sus2_Eb01, basic_Sus2_Eb02, basic_Sus2_Eb03, basic_Sus2_Eb04, basic_Sus2_Eb05, basic_Sus2_Eb06, basic_Sus2_Eb07, basic_Sus2_Eb08, basic_Sus2_Eb09;
        /// <summary>
        /// Nine Sus2 E fields.
        /// </summary>
        public readonly static Chord basic_Sus2_E01, basic_Sus2_E02, basic_Sus2_E03, basic_Sus2_E04, basic_Sus2_E05, basic_Sus2_E06, basic_Sus2_E07, basic_Sus2_E08, basic_Sus2_E09;
        /// <summary>
        /// Twelve Sus2 F fields, F01 to F12.
        /// </summary>
        public readonly static Chord basic_Sus2_F01, basic_Sus2_F02, basic_Sus2_F03, basic_Sus2_F04, basic_Sus2_F05, basic_Sus2_F06, basic_Sus2_F07, basic_Sus2_F08, basic_Sus2_F09, basic_Sus2_F10, basic_Sus2_F11, basic_Sus2_F12;
        /// <summary>
        /// Eleven Sus2 Fd fields.
        /// </summary>
        public readonly static Chord basic_Sus2_Fd01, basic_Sus2_Fd02, basic_Sus2_Fd03, basic_Sus2_Fd04, basic_Sus2_Fd05, basic_Sus2_Fd06, basic_Sus2_Fd07, basic_Sus2_Fd08, basic_Sus2_Fd09, basic_Sus2_Fd10, basic_Sus2_Fd11;
        /// <summary>
        /// Thirteen Sus2 G fields, the largest Sus2 root; A has the fewest, eight.
        /// </summary>
        public readonly static Chord basic_Sus2_G01, basic_Sus2_G02, basic_Sus2_G03, basic_Sus2_G04, basic_Sus2_G05, basic_Sus2_G06, basic_Sus2_G07, basic_Sus2_G08, basic_Sus2_G09, basic_Sus2_G10, basic_Sus2_G11, basic_Sus2_G12, basic_Sus2_G13;
        /// <summary>
        /// Nine Sus2 Gd fields.
        /// </summary>
        public readonly static Chord basic_Sus2_Gd01, basic_Sus2_Gd02, basic_Sus2_Gd03, basic_Sus2_Gd04, basic_Sus2_Gd05, basic_Sus2_Gd06, basic_Sus2_Gd07, basic_Sus2_Gd08, basic_Sus2_Gd09;
        /// <summary>
        /// First Sus2 per-root list. "Sus2-&gt;A" is at index 24 of allBasicChordNames, because
        /// Sus2 is the third group of twelve there, after the bare majors (0–11) and the m names
        /// (12–23). In field order, though, Sus2 comes right after the majors.
        /// </summary>
        public readonly static List<Chord> basic_Sus2_A_list;
        public readonly static List<Chord> basic_Sus2_Bb_list;
        public readonly static List<Chord> basic_Sus2_B_list;
        /// <summary>
        /// Sus2 C list; "Sus2-&gt;C" is at index 24 + 3 = 27.
        /// </summary>
        public readonly static List<Chord> basic_Sus2_C_list;
        public readonly static List<Chord> basic_Sus2_Cd_list;
        public readonly static List<Chord> basic_Sus2_D_list;
        public readonly static List<Chord> basic_Sus2_Eb_list;
        /// <summary>
        /// Sus2 E list; "Sus2-&gt;E" is at index 24 + 7 = 31.
        /// </summary>
        public readonly static List<Chord> basic_Sus2_E_list;
        public readonly static List<Chord> basic_Sus2_F_list;
        public readonly static List<Chord> basic_Sus2_Fd_list;
        public readonly static List<Chord> basic_Sus2_G_list;
        /// <summary>
        /// Sus2 Gd list, last in the group; the matching name slot is index 35, which closes the
        /// Sus2 range 24–35.
        /// </summary>
        public readonly static List<Chord> basic_Sus2_Gd_list;
        /// <summary>
        /// Aggregate for Sus2. Its twelve per-root lists sit on the lines above, and the Sus2 Chord
        /// fields declared here total 119. It stays null until a static constructor assigns it.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_Sus2_Chords_list;
        #endregion

        #region m Chord Lists

        /// <summary>
        /// Eleven m A fields. Their names in allBasicChordNames run "mA" to "mG#" with no "-&gt;"
        /// separator, unlike the groups from Sus2 on. Splitting a name on "-&gt;" therefore yields
        /// one piece for both the major and the m groups.
        /// </summary>
        public readonly static Chord basic_m_A01, basic_m_A02, basic_m_A03, basic_m_A04, basic_m_A05, basic_m_A06, basic_m_A07, basic_m_A08, basic_m_A09, basic_m_A10, basic_m_A11;
        /// <summary>
        /// m A list; "mA" is at index 12, the first slot of the m range 12–23.
        /// </summary>
        public readonly static List<Chord> basic_m_A_list;
        /// <summary>
        /// Eleven m Bb fields.
        /// </summary>
        public readonly static Chord basic_m_Bb01, basic_m_Bb02, basic_m_Bb03, basic_m_Bb04, basic_m_Bb05, basic_m_Bb06, basic_m_Bb07, basic_m_Bb08, basic_m_Bb09, basic_m_Bb10, basic_m_Bb11;
        public readonly static List<Chord> basic_m_Bb_list;
        /// <summary>
        /// Eleven m B fields.
        /// </summary>
        public readonly static Chord basic_m_B01, basic_m_B02, basic_m_B03, basic_m_B04, basic_m_B05, basic_m_B06, basic_m_B07, basic_m_B08, basic_m_B09, basic_m_B10, basic_m_B11;
        public readonly static List<Chord> basic_m_B_list;
        /// <summary>
        /// Eleven m C fields; "mC" is at index 15.
        /// </summary>
        public readonly static Chord basic_m_C01, basic_m_C02, basic_m_C03, basic_m_C04, basic_m_C05, basic_m_C06, basic_m_C07, basic_m_C08, basic_m_C09, basic_m_C10, basic_m_C11;
        public readonly static List<Chord> basic_m_C_list;
        /// <summary>
        /// Ten m Cd fields.
        /// </summary>
        public readonly static Chord basic_m_Cd01, basic_m_Cd02, basic_m_Cd03, basic_m_Cd04, basic_m_Cd05, basic_m_Cd06, basic_m_Cd07, basic_m_Cd08, basic_m_Cd09, basic_m_Cd10;
        public readonly static List<Chord> basic_m_Cd_list;
        /// <summary>
        /// Twelve m D fields, tied with F for the most in this group.
        /// </summary>
        public readonly static Chord basic_m_D01, basic_m_D02, basic_m_D03, basic_m_D04, basic_m_D05, basic_m_D06, basic_m_D07, basic_m_D08, basic_m_D09, basic_m_D10, basic_m_D11, basic_m_D12;
        public readonly static List<Chord> basic_m_D_list;
        /// <summary>
        /// Ten m Eb fields.
        /// </summary>
        public readonly static Chord basic_m_Eb01, basic_m_Eb02, basic_m_Eb03, basic_m_Eb04, basic_m_Eb05, basic_m_Eb06, basic_m_Eb07, basic_m_Eb08, basic_m_Eb09, basic_m_Eb10;
        public readonly static List<Chord> basic_m_Eb_list;
        /// <summary>
        /// Ten m E fields; "mE" is at index 19.
        /// </summary>
        public readonly static Chord basic_m_E01, basic_m_E02, basic_m_E03, basic_m_E04, basic_m_E05, basic_m_E06, basic_m_E07, basic_m_E08, basic_m_E09, basic_m_E10;
        public readonly static List<Chord> basic_m_E_list;
        /// <summary>
        /// Twelve m F fields.
        /// </summary>
        public readonly static Chord basic_m_F01, basic_m_F02, basic_m_F03, basic_m_F04, basic_m_F05, basic_m_F06, basic_m_F07, basic_m_F08, basic_m_F09, basic_m_F10, basic_m_F11, basic_m_F12;
        public readonly static List<Chord> basic_m_F_list;
        /// <summary>
        /// Eleven m Fd fields.
        /// </summary>
        public readonly static Chord basic_m_Fd01, basic_m_Fd02, basic_m_Fd03, basic_m_Fd04, basic_m_Fd05, basic_m_Fd06, basic_m_Fd07, basic_m_Fd08, basic_m_Fd09, basic_m_Fd10, basic_m_Fd11;
        public readonly static List<Chord> basic_m_Fd_list;
        /// <summary>
        /// Eleven m G fields.
        /// </summary>
        public readonly static Chord basic_m_G01, basic_m_G02, basic_m_G03, basic_m_G04, basic_m_G05, basic_m_G06, basic_m_G07, basic_m_G08, basic_m_G09, basic_m_G10, basic_m_G11;
        public readonly static List<Chord> basic_m_G_list;
        /// <summary>
        /// Ten m Gd fields; "mG#" at index 23 ends the m range.
        /// </summary>
        public readonly static Chord basic_m_Gd01, basic_m_Gd02, basic_m_Gd03, basic_m_Gd04, basic_m_Gd05, basic_m_Gd06, basic_m_Gd07, basic_m_Gd08, basic_m_Gd09, basic_m_Gd10;
        public readonly static List<Chord> basic_m_Gd_list;
        /// <summary>
        /// Aggregate for the m group. The m Chord fields declared above total 130: A, Bb, B, C, Fd
        /// and G have 11 each, Cd, Eb, E and Gd have 10, and D and F have 12.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_m_Chords_list;
        #endregion

        #region Sus4 Chord Lists

        /// <summary>
        /// Thirteen Sus4 A fields, the most of any Sus4 root; Cd has the fewest at seven.
        /// </summary>
        public readonly static Chord basic_Sus4_A01, basic_Sus4_A02, basic_Sus4_A03, basic_Sus4_A04, basic_Sus4_A05, basic_Sus4_A06, basic_Sus4_A07, basic_Sus4_A08, basic_Sus4_A09, basic_Sus4_A10, basic_Sus4_A11, basic_Sus4_A12, basic_Sus4_A13;
        /// <summary>
        /// Sus4 A list; "Sus4-&gt;A" is at index 36, the start of the Sus4 range 36–47.
        /// </summary>
        public readonly static List<Chord> basic_Sus4_A_list;
        /// <summary>
        /// Nine Sus4 Bb fields.
        /// </summary>
        public readonly static Chord basic_Sus4_Bb01, basic_Sus4_Bb02, basic_Sus4_Bb03, basic_Sus4_Bb04, basic_Sus4_Bb05, basic_Sus4_Bb06, basic_Sus4_Bb07, basic_Sus4_Bb08, basic_Sus4_Bb09;
        public readonly static List<Chord> basic_Sus4_Bb_list;
        /// <summary>
        /// Twelve Sus4 B fields.
        /// </summary>
        public readonly static Chord basic_Sus4_B01, basic_Sus4_B02, basic_Sus4_B03, basic_Sus4_B04, basic_Sus4_B05, basic_Sus4_B06, basic_Sus4_B07, basic_Sus4_B08, basic_Sus4_B09, basic_Sus4_B10, basic_Sus4_B11, basic_Sus4_B12;
        public readonly static List<Chord> basic_Sus4_B_list;
        /// <summary>
        /// Ten Sus4 C fields; "Sus4-&gt;C" is at index 39.
        /// </summary>
        public readonly static Chord basic_Sus4_C01, basic_Sus4_C02, basic_Sus4_C03, basic_Sus4_C04, basic_Sus4_C05, basic_Sus4_C06, basic_Sus4_C07, basic_Sus4_C08, basic_Sus4_C09, basic_Sus4_C10;
        public readonly static List<Chord> basic_Sus4_C_list;
        /// <summary>
        /// Seven Sus4 Cd fields.
        /// </summary>
        public readonly static Chord basic_Sus4_Cd01, basic_Sus4_Cd02, basic_Sus4_Cd03, basic_Sus4_Cd04, basic_Sus4_Cd05, basic_Sus4_Cd06, basic_Sus4_Cd07;
        public readonly static List<Chord> basic_Sus4_Cd_list;
        public readonly static Chord basic_Sus4_D01, basic_Sus4_D02, basic_Sus4_D03, basic_Sus4_D04, basic_Sus4_D05, basic_Sus4_D06, basic_Sus4_D07, basic_Sus4_D08, basic_Sus4_D09, basic_Sus4_D10;
        public readonly static List<Chord> basic_Sus4_D_list;
        /// <summary>
        /// Eight Sus4 Eb fields.
        /// </summary>
        public readonly static Chord basic_Sus4_Eb01, basic_Sus4_Eb02, basic_Sus4_Eb03, basic_Sus4_Eb04, basic_Sus4_Eb05, basic_Sus4_Eb06, basic_Sus4_Eb07, basic_Sus4_Eb08;
        public readonly static List<Chord> basic_Sus4_Eb_list;
        /// <summary>
        /// Eleven Sus4 E fields; "Sus4-&gt;E" is at index 36 + 7 = 43.
        /// </summary>
        public readonly static Chord basic_Sus4_E01, basic_Sus4_E02, basic_Sus4_E03, basic_Sus4_E04, basic_Sus4_E05, basic_Sus4_E06, basic_Sus4_E07, basic_Sus4_E08, basic_Sus4_E09, basic_Sus4_E10, basic_Sus4_E11;
        public readonly static List<Chord> basic_Sus4_E_list;
        public readonly static Chord basic_Sus4_F01, basic_Sus4_F02, basic_Sus4_F03, basic_Sus4_F04, basic_Sus4_F05, basic_Sus4_F06, basic_Sus4_F07, basic_Sus4_F08, basic_Sus4_F09, basic_Sus4_F10;
        public readonly static List<Chord> basic_Sus4_F_list;
        public readonly static Chord basic_Sus4_Fd01, basic_Sus4_Fd02, basic_Sus4_Fd03, basic_Sus4_Fd04, basic_Sus4_Fd05, basic_Sus4_Fd06, basic_Sus4_Fd07, basic_Sus4_Fd08, basic_Sus4_Fd09, basic_Sus4_Fd10;
        public readonly static List<Chord> basic_Sus4_Fd_list;
        /// <summary>
        /// Eleven Sus4 G fields.
        /// </summary>
        public readonly static Chord basic_Sus4_G01, basic_Sus4_G02, basic_Sus4_G03, basic_Sus4_G04, basic_Sus4_G05, basic_Sus4_G06, basic_Sus4_G07, basic_Sus4_G08, basic_Sus4_G09, basic_Sus4_G10, basic_Sus4_G11;
        public readonly static List<Chord> basic_Sus4_G_list;
        public readonly static Chord basic_Sus4_Gd01, basic_Sus4_Gd02, basic_Sus4_Gd03, basic_Sus4_Gd04, basic_Sus4_Gd05, basic_Sus4_Gd06, basic_Sus4_Gd07, basic_Sus4_Gd08, basic_Sus4_Gd09, basic_Sus4_Gd10;
        public readonly static List<Chord> basic_Sus4_Gd_list;
        /// <summary>
        /// Aggregate for Sus4. Its declared Chord fields total 121 across the twelve root lists
        /// above, and like the other aggregates it stays null until a static constructor sets it.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_Sus4_Chords_list;
        #endregion

        #region 5 Chord Lists

        /// <summary>
        /// Twelve 5 A fields. The group's names in allBasicChordNames are written "5-&gt;A" to
        /// "5-&gt;G#", using the digit as the type part before "-&gt;".
        /// </summary>
        public readonly static Chord basic_5_A01, basic_5_A02, basic_5_A03, basic_5_A04, basic_5_A05, basic_5_A06, basic_5_A07, basic_5_A08, basic_5_A09, basic_5_A10, basic_5_A11, basic_5_A12;
        /// <summary>
        /// 5 A list; "5-&gt;A" is at index 48, the start of the range 48–59.
        /// </summary>
        public readonly static List<Chord> basic_5_A_list;
        public readonly static Chord basic_5_Bb01, basic_5_Bb02, basic_5_Bb03, basic_5_Bb04, basic_5_Bb05, basic_5_Bb06, basic_5_Bb07, basic_5_Bb08, basic_5_Bb09, basic_5_Bb10, basic_5_Bb11, basic_5_Bb12;
        public readonly static List<Chord> basic_5_Bb_list;
        public readonly static Chord basic_5_B01, basic_5_B02, basic_5_B03, basic_5_B04, basic_5_B05, basic_5_B06, basic_5_B07, basic_5_B08, basic_5_B09, basic_5_B10, basic_5_B11, basic_5_B12;
        public readonly static List<Chord> basic_5_B_list;
        /// <summary>
        /// Thirteen 5 C fields, tied with D and E for the most in this group.
        /// </summary>
        public readonly static Chord basic_5_C01, basic_5_C02, basic_5_C03, basic_5_C04, basic_5_C05, basic_5_C06, basic_5_C07, basic_5_C08, basic_5_C09, basic_5_C10, basic_5_C11, basic_5_C12, basic_5_C13;
        public readonly static List<Chord> basic_5_C_list;
        /// <summary>
        /// Eleven 5 Cd fields.
        /// </summary>
        public readonly static Chord basic_5_Cd01, basic_5_Cd02, basic_5_Cd03, basic_5_Cd04, basic_5_Cd05, basic_5_Cd06, basic_5_Cd07, basic_5_Cd08, basic_5_Cd09, basic_5_Cd10, basic_5_Cd11;
        public readonly static List<Chord> basic_5_Cd_list;
        /// <summary>
        /// Thirteen 5 D fields; "5-&gt;D" is at index 53.
        /// </summary>
        public readonly static Chord basic_5_D01, basic_5_D02, basic_5_D03, basic_5_D04, basic_5_D05, basic_5_D06, basic_5_D07, basic_5_D08, basic_5_D09, basic_5_D10, basic_5_D11, basic_5_D12, basic_5_D13;
        public readonly static List<Chord> basic_5_D_list;
        public readonly static Chord basic_5_Eb01, basic_5_Eb02, basic_5_Eb03, basic_5_Eb04, basic_5_Eb05, basic_5_Eb06, basic_5_Eb07, basic_5_Eb08, basic_5_Eb09, basic_5_Eb10, basic_5_Eb11;
        public readonly static List<Chord> basic_5_Eb_list;
        /// <summary>
        /// Thirteen 5 E fields.
        /// </summary>
        public readonly static Chord basic_5_E01, basic_5_E02, basic_5_E03, basic_5_E04, basic_5_E05, basic_5_E06, basic_5_E07, basic_5_E08, basic_5_E09, basic_5_E10, basic_5_E11, basic_5_E12, basic_5_E13;
        public readonly static List<Chord> basic_5_E_list;
        public readonly static Chord basic_5_F01, basic_5_F02, basic_5_F03, basic_5_F04, basic_5_F05, basic_5_F06, basic_5_F07, basic_5_F08, basic_5_F09, basic_5_F10, basic_5_F11;
        public readonly static List<Chord> basic_5_F_list;
        /// <summary>
        /// Ten 5 Fd fields, tied with Gd for the fewest in this group.
        /// </summary>
        public readonly static Chord basic_5_Fd01, basic_5_Fd02, basic_5_Fd03, basic_5_Fd04, basic_5_Fd05, basic_5_Fd06, basic_5_Fd07, basic_5_Fd08, basic_5_Fd09, basic_5_Fd10;
        public readonly static List<Chord> basic_5_Fd_list;
        public readonly static Chord basic_5_G01, basic_5_G02, basic_5_G03, basic_5_G04, basic_5_G05, basic_5_G06, basic_5_G07, basic_5_G08, basic_5_G09, basic_5_G10, basic_5_G11;
        public readonly static List<Chord> basic_5_G_list;
        public readonly static Chord basic_5_Gd01, basic_5_Gd02, basic_5_Gd03, basic_5_Gd04, basic_5_Gd05, basic_5_Gd06, basic_5_Gd07, basic_5_Gd08, basic_5_Gd09, basic_5_Gd10;
        public readonly static List<Chord> basic_5_Gd_list;
        /// <summary>
        /// Aggregate for the 5 group. Its declared Chord fields total 139: A, Bb and B have 12
        /// each, C, D and E have 13, Cd, Eb, F and G have 11, and Fd and Gd have 10.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_5_Chords_list;
        #endregion

        #region Aug Chord Lists

        /// <summary>
        /// Seventeen Aug A fields, A01 to A17. Aug roots carry more fields than those of any other
        /// type.
        /// </summary>
        public readonly static Chord basic_Aug_A01, basic_Aug_A02, basic_Aug_A03, basic_Aug_A04, basic_Aug_A05, basic_Aug_A06, basic_Aug_A07, basic_Aug_A08, basic_Aug_A09, basic_Aug_A10, basic_Aug_A11, basic_Aug_A12, basic_Aug_A13, basic_Aug_A14, basic_Aug_A15, basic_Aug_A16, basic_Aug_A17;
        /// <summary>
        /// Aug A list; "Aug-&gt;A" is at index 60, the start of the range 60–71.
        /// </summary>
        public readonly static List<Chord> basic_Aug_A_list;
        /// <summary>
        /// Fifteen Aug Bb fields.
        /// </summary>
        public readonly static Chord basic_Aug_Bb01, basic_Aug_Bb02, basic_Aug_Bb03, basic_Aug_Bb04, basic_Aug_Bb05, basic_Aug_Bb06, basic_Aug_Bb07, basic_Aug_Bb08, basic_Aug_Bb09, basic_Aug_Bb10, basic_Aug_Bb11, basic_Aug_Bb12, basic_Aug_Bb13, basic_Aug_Bb14, basic_Aug_Bb15;
        public readonly static List<Chord> basic_Aug_Bb_list;
        /// <summary>
        /// Seventeen Aug B fields.
        /// </summary>
        public readonly static Chord basic_Aug_B01, basic_Aug_B02, basic_Aug_B03, basic_Aug_B04, basic_Aug_B05, basic_Aug_B06, basic_Aug_B07, basic_Aug_B08, basic_Aug_B09, basic_Aug_B10, basic_Aug_B11, basic_Aug_B12, basic_Aug_B13, basic_Aug_B14, basic_Aug_B15, basic_Aug_B16, basic_Aug_B17;
        public readonly static List<Chord> basic_Aug_B_list;
        /// <summary>
        /// Nineteen Aug C fields, C01 to C19, the largest count of any single root in this class.
        /// </summary>
        public readonly static Chord basic_Aug_C01, basic_Aug_C02, basic_Aug_C03, basic_Aug_C04, basic_Aug_C05, basic_Aug_C06, basic_Aug_C07, basic_Aug_C08, basic_Aug_C09, basic_Aug_C10, basic_Aug_C11, basic_Aug_C12, basic_Aug_C13, basic_Aug_C14, basic_Aug_C15, basic_Aug_C16, basic_Aug_C17, basic_Aug_C18, basic_Aug_C19;
        /// <summary>
        /// Aug C list; "Aug-&gt;C" is at index 63.
        /// </summary>
        public readonly static List<Chord> basic_Aug_C_list;
        /// <summary>
        /// Sixteen Aug Cd fields.
        /// </summary>
        public readonly static Chord basic_Aug_Cd01, basic_Aug_Cd02, basic_Aug_Cd03, basic_Aug_Cd04, basic_Aug_Cd05, basic_Aug_Cd06, basic_Aug_Cd07, basic_Aug_Cd08, basic_Aug_Cd09, basic_Aug_Cd10, basic_Aug_Cd11, basic_Aug_Cd12, basic_Aug_Cd13, basic_Aug_Cd14, basic_Aug_Cd15, basic_Aug_Cd16;
        public readonly static List<Chord> basic_Aug_Cd_list;
        public readonly static Chord basic_Aug_D01, basic_Aug_D02, basic_Aug_D03, basic_Aug_D04, basic_Aug_D05, basic_Aug_D06, basic_Aug_D07, basic_Aug_D08, basic_Aug_D09, basic_Aug_D10, basic_Aug_D11, basic_Aug_D12, basic_Aug_D13, basic_Aug_D14, basic_Aug_D15, basic_Aug_D16;
        public readonly static List<Chord> basic_Aug_D_list;
        /// <summary>
        /// Fourteen Aug Eb fields, tied with G for the fewest Aug fields.
        /// </summary>
        public readonly static Chord basic_Aug_Eb01, basic_Aug_Eb02, basic_Aug_Eb03, basic_Aug_Eb04, basic_Aug_Eb05, basic_Aug_Eb06, basic_Aug_Eb07, basic_Aug_Eb08, basic_Aug_Eb09, basic_Aug_Eb10, basic_Aug_Eb11, basic_Aug_Eb12, basic_Aug_Eb13, basic_Aug_Eb14;
        public readonly static List<Chord> basic_Aug_Eb_list;
        public readonly static Chord basic_Aug_E01, basic_Aug_E02, basic_Aug_E03, basic_Aug_E04, basic_Aug_E05, basic_Aug_E06, basic_Aug_E07, basic_Aug_E08, basic_Aug_E09, basic_Aug_E10, basic_Aug_E11, basic_Aug_E12, basic_Aug_E13, basic_Aug_E14, basic_Aug_E15, basic_Aug_E16;
        public readonly static List<Chord> basic_Aug_E_list;
        /// <summary>
        /// Fifteen Aug F fields.
        /// </summary>
        public readonly static Chord basic_Aug_F01, basic_Aug_F02, basic_Aug_F03, basic_Aug_F04, basic_Aug_F05, basic_Aug_F06, basic_Aug_F07, basic_Aug_F08, basic_Aug_F09, basic_Aug_F10, basic_Aug_F11, basic_Aug_F12, basic_Aug_F13, basic_Aug_F14, basic_Aug_F15;
        public readonly static List<Chord> basic_Aug_F_list;
        public readonly static Chord basic_Aug_Fd01, basic_Aug_Fd02, basic_Aug_Fd03, basic_Aug_Fd04, basic_Aug_Fd05, basic_Aug_Fd06, basic_Aug_Fd07, basic_Aug_Fd08, basic_Aug_Fd09, basic_Aug_Fd10, basic_Aug_Fd11, basic_Aug_Fd12, basic_Aug_Fd13, basic_Aug_Fd14, basic_Aug_Fd15, basic_Aug_Fd16;
        public readonly static List<Chord> basic_Aug_Fd_list;
        public readonly static Chord basic_Aug_G01, basic_Aug_G02, basic_Aug_G03, basic_Aug_G04, basic_Aug_G05, basic_Aug_G06, basic_Aug_G07, basic_Aug_G08, basic_Aug_G09, basic_Aug_G10, basic_Aug_G11, basic_Aug_G12, basic_Aug_G13, basic_Aug_G14;
        public readonly static List<Chord> basic_Aug_G_list;
        public readonly static Chord basic_Aug_Gd01, basic_Aug_Gd02, basic_Aug_Gd03, basic_Aug_Gd04, basic_Aug_Gd05, basic_Aug_Gd06, basic_Aug_Gd07, basic_Aug_Gd08, basic_Aug_Gd09, basic_Aug_Gd10, basic_Aug_Gd11, basic_Aug_Gd12, basic_Aug_Gd13, basic_Aug_Gd14, basic_Aug_Gd15;
        public readonly static List<Chord> basic_Aug_Gd_list;
        /// <summary>
        /// Aggregate for Aug. Its declared Chord fields total 190, more than any other type, so it
        /// is the largest inner list if each root list is filled from its own fields.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_Aug_Chords_list;
        #endregion

        #region 6 Chord Lists

        /// <summary>
        /// Nine 6 A fields.
        /// </summary>
        public readonly static Chord basic_6_A01, basic_6_A02, basic_6_A03, basic_6_A04, basic_6_A05, basic_6_A06, basic_6_A07, basic_6_A08, basic_6_A09;
        /// <summary>
        /// 6 A list; "6-&gt;A" is at index 72, the start of the range 72–83.
        /// </summary>
        public readonly static List<Chord> basic_6_A_list;
        public readonly static Chord basic_6_Bb01, basic_6_Bb02, basic_6_Bb03, basic_6_Bb04, basic_6_Bb05, basic_6_Bb06, basic_6_Bb07;
        public readonly static List<Chord> basic_6_Bb_list;
        /// <summary>
        /// Five 6 B fields, the fewest in this group along with C, Cd, D and Fd.
        /// </summary>
        public readonly static Chord basic_6_B01, basic_6_B02, basic_6_B03, basic_6_B04, basic_6_B05;
        public readonly static List<Chord> basic_6_B_list;
        public readonly static Chord basic_6_C01, basic_6_C02, basic_6_C03, basic_6_C04, basic_6_C05;
        public readonly static List<Chord> basic_6_C_list;
        public readonly static Chord basic_6_Cd01, basic_6_Cd02, basic_6_Cd03, basic_6_Cd04, basic_6_Cd05;
        public readonly static List<Chord> basic_6_Cd_list;
        public readonly static Chord basic_6_D01, basic_6_D02, basic_6_D03, basic_6_D04, basic_6_D05;
        public readonly static List<Chord> basic_6_D_list;
        public readonly static Chord basic_6_Eb01, basic_6_Eb02, basic_6_Eb03, basic_6_Eb04, basic_6_Eb05, basic_6_Eb06;
        public readonly static List<Chord> basic_6_Eb_list;
        /// <summary>
        /// Seven 6 E fields.
        /// </summary>
        public readonly static Chord basic_6_E01, basic_6_E02, basic_6_E03, basic_6_E04, basic_6_E05, basic_6_E06, basic_6_E07;
        public readonly static List<Chord> basic_6_E_list;
        public readonly static Chord basic_6_F01, basic_6_F02, basic_6_F03, basic_6_F04, basic_6_F05, basic_6_F06;
        public readonly static List<Chord> basic_6_F_list;
        public readonly static Chord basic_6_Fd01, basic_6_Fd02, basic_6_Fd03, basic_6_Fd04, basic_6_Fd05;
        public readonly static List<Chord> basic_6_Fd_list;
        /// <summary>
        /// Ten 6 G fields, G01 to G10, the most in this group.
        /// </summary>
        public readonly static Chord basic_6_G01, basic_6_G02, basic_6_G03, basic_6_G04, basic_6_G05, basic_6_G06, basic_6_G07, basic_6_G08, basic_6_G09, basic_6_G10;
        public readonly static List<Chord> basic_6_G_list;
        public readonly static Chord basic_6_Gd01, basic_6_Gd02, basic_6_Gd03, basic_6_Gd04, basic_6_Gd05, basic_6_Gd06;
        public readonly static List<Chord> basic_6_Gd_list;
        /// <summary>
        /// Aggregate for the 6 group. Its declared Chord fields total 76, the same total as Dim7
        /// and Add9.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_6_Chords_list;
        #endregion

        #region Dim7 Chord Lists

        /// <summary>
        /// Seven Dim7 A fields.
        /// </summary>
        public readonly static Chord basic_Dim7_A01, basic_Dim7_A02, basic_Dim7_A03, basic_Dim7_A04, basic_Dim7_A05, basic_Dim7_A06, basic_Dim7_A07;
        /// <summary>
        /// Dim7 A list; "Dim7-&gt;A" is at index 84, the start of the range 84–95.
        /// </summary>
        public readonly static List<Chord> basic_Dim7_A_list;
        /// <summary>
        /// Five Dim7 Bb fields.
        /// </summary>
        public readonly static Chord basic_Dim7_Bb01, basic_Dim7_Bb02, basic_Dim7_Bb03, basic_Dim7_Bb04, basic_Dim7_Bb05;
        public readonly static List<Chord> basic_Dim7_Bb_list;
        public readonly static Chord basic_Dim7_B01, basic_Dim7_B02, basic_Dim7_B03, basic_Dim7_B04, basic_Dim7_B05, basic_Dim7_B06;
        public readonly static List<Chord> basic_Dim7_B_list;
        public readonly static Chord basic_Dim7_C01, basic_Dim7_C02, basic_Dim7_C03, basic_Dim7_C04, basic_Dim7_C05;
        public readonly static List<Chord> basic_Dim7_C_list;
        public readonly static Chord basic_Dim7_Cd01, basic_Dim7_Cd02, basic_Dim7_Cd03, basic_Dim7_Cd04, basic_Dim7_Cd05;
        public readonly static List<Chord> basic_Dim7_Cd_list;
        public readonly static Chord basic_Dim7_D01, basic_Dim7_D02, basic_Dim7_D03, basic_Dim7_D04, basic_Dim7_D05, basic_Dim7_D06;
        public readonly static List<Chord> basic_Dim7_D_list;
        public readonly static Chord basic_Dim7_Eb01, basic_Dim7_Eb02, basic_Dim7_Eb03, basic_Dim7_Eb04, basic_Dim7_Eb05;
        public readonly static List<Chord> basic_Dim7_Eb_list;
        /// <summary>
        /// Twelve Dim7 E fields, E01 to E12, more than twice the count of most Dim7 roots.
        /// </summary>
        public readonly static Chord basic_Dim7_E01, basic_Dim7_E02, basic_Dim7_E03, basic_Dim7_E04, basic_Dim7_E05, basic_Dim7_E06, basic_Dim7_E07, basic_Dim7_E08, basic_Dim7_E09, basic_Dim7_E10, basic_Dim7_E11, basic_Dim7_E12;
        /// <summary>
        /// Dim7 E list; "Dim7-&gt;E" is at index 84 + 7 = 91.
        /// </summary>
        public readonly static List<Chord> basic_Dim7_E_list;
        public readonly static Chord basic_Dim7_F01, basic_Dim7_F02, basic_Dim7_F03, basic_Dim7_F04, basic_Dim7_F05, basic_Dim7_F06;
        public readonly static List<Chord> basic_Dim7_F_list;
        /// <summary>
        /// Eight Dim7 Fd fields.
        /// </summary>
        public readonly static Chord basic_Dim7_Fd01, basic_Dim7_Fd02, basic_Dim7_Fd03, basic_Dim7_Fd04, basic_Dim7_Fd05, basic_Dim7_Fd06, basic_Dim7_Fd07, basic_Dim7_Fd08;
        public readonly static List<Chord> basic_Dim7_Fd_list;
        public readonly static Chord basic_Dim7_G01, basic_Dim7_G02, basic_Dim7_G03, basic_Dim7_G04, basic_Dim7_G05;
        public readonly static List<Chord> basic_Dim7_G_list;
        public readonly static Chord basic_Dim7_Gd01, basic_Dim7_Gd02, basic_Dim7_Gd03, basic_Dim7_Gd04, basic_Dim7_Gd05, basic_Dim7_Gd06;
        public readonly static List<Chord> basic_Dim7_Gd_list;
        /// <summary>
        /// Aggregate for Dim7. Its declared Chord fields total 76: E has 12, Fd 8, A 7, B, D, F and
        /// Gd 6 each, and Bb, C, Cd, Eb and G 5 each.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_Dim7_Chords_list;
        #endregion

        #region 7 Chord Lists

        /// <summary>
        /// Nine 7 A fields.
        /// </summary>
        public readonly static Chord basic_7_A01, basic_7_A02, basic_7_A03, basic_7_A04, basic_7_A05, basic_7_A06, basic_7_A07, basic_7_A08, basic_7_A09;
        /// <summary>
        /// 7 A list; "7-&gt;A" is at index 96, since 7 is the ninth group of twelve.
        /// </summary>
        public readonly static List<Chord> basic_7_A_list;
        public readonly static Chord basic_7_Bb01, basic_7_Bb02, basic_7_Bb03, basic_7_Bb04, basic_7_Bb05, basic_7_Bb06, basic_7_Bb07, basic_7_Bb08, basic_7_Bb09, basic_7_Bb10;
        public readonly static List<Chord> basic_7_Bb_list;
        public readonly static Chord basic_7_B01, basic_7_B02, basic_7_B03, basic_7_B04, basic_7_B05, basic_7_B06, basic_7_B07, basic_7_B08, basic_7_B09, basic_7_B10;
        public readonly static List<Chord> basic_7_B_list;
        /// <summary>
        /// Eleven 7 C fields.
        /// </summary>
        public readonly static Chord basic_7_C01, basic_7_C02, basic_7_C03, basic_7_C04, basic_7_C05, basic_7_C06, basic_7_C07, basic_7_C08, basic_7_C09, basic_7_C10, basic_7_C11;
        /// <summary>
        /// 7 C list; "7-&gt;C" is at index 96 + 3 = 99.
        /// </summary>
        public readonly static List<Chord> basic_7_C_list;
        public readonly static Chord basic_7_Cd01, basic_7_Cd02, basic_7_Cd03, basic_7_Cd04, basic_7_Cd05, basic_7_Cd06, basic_7_Cd07, basic_7_Cd08, basic_7_Cd09, basic_7_Cd10;
        public readonly static List<Chord> basic_7_Cd_list;
        public readonly static Chord basic_7_D01, basic_7_D02, basic_7_D03, basic_7_D04, basic_7_D05, basic_7_D06, basic_7_D07, basic_7_D08, basic_7_D09, basic_7_D10;
        public readonly static List<Chord> basic_7_D_list;
        public readonly static Chord basic_7_Eb01, basic_7_Eb02, basic_7_Eb03, basic_7_Eb04, basic_7_Eb05, basic_7_Eb06, basic_7_Eb07, basic_7_Eb08;
        public readonly static List<Chord> basic_7_Eb_list;
        /// <summary>
        /// Twelve 7 E fields, the most in this group.
        /// </summary>
        public readonly static Chord basic_7_E01, basic_7_E02, basic_7_E03, basic_7_E04, basic_7_E05, basic_7_E06, basic_7_E07, basic_7_E08, basic_7_E09, basic_7_E10, basic_7_E11, basic_7_E12;
        public readonly static List<Chord> basic_7_E_list;
        /// <summary>
        /// Eight 7 F fields, tied with Eb and Fd for the fewest.
        /// </summary>
        public readonly static Chord basic_7_F01, basic_7_F02, basic_7_F03, basic_7_F04, basic_7_F05, basic_7_F06, basic_7_F07, basic_7_F08;
        public readonly static List<Chord> basic_7_F_list;
        public readonly static Chord basic_7_Fd01, basic_7_Fd02, basic_7_Fd03, basic_7_Fd04, basic_7_Fd05, basic_7_Fd06, basic_7_Fd07, basic_7_Fd08;
        public readonly static List<Chord> basic_7_Fd_list;
        public readonly static Chord basic_7_G01, basic_7_G02, basic_7_G03, basic_7_G04, basic_7_G05, basic_7_G06, basic_7_G07, basic_7_G08, basic_7_G09, basic_7_G10;
        public readonly static List<Chord> basic_7_G_list;
        public readonly static Chord basic_7_Gd01, basic_7_Gd02, basic_7_Gd03, basic_7_Gd04, basic_7_Gd05, basic_7_Gd06, basic_7_Gd07, basic_7_Gd08, basic_7_Gd09;
        public readonly static List<Chord> basic_7_Gd_list;
        /// <summary>
        /// Aggregate for the 7 group. Its declared Chord fields total 115, across the name range
        /// 96–107.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_7_Chords_list;
        #endregion

        #region Maj7 Chord Lists

        /// <summary>
        /// Twelve Maj7 A fields.
        /// </summary>
        public readonly static Chord basic_Maj7_A01, basic_Maj7_A02, basic_Maj7_A03, basic_Maj7_A04, basic_Maj7_A05, basic_Maj7_A06, basic_Maj7_A07, basic_Maj7_A08, basic_Maj7_A09, basic_Maj7_A10, basic_Maj7_A11, basic_Maj7_A12;
        /// <summary>
        /// Maj7 A list; "Maj7-&gt;A" is at index 108, the start of the range 108–119.
        /// </summary>
        public readonly static List<Chord> basic_Maj7_A_list;
        public readonly static Chord basic_Maj7_Bb01, basic_Maj7_Bb02, basic_Maj7_Bb03, basic_Maj7_Bb04, basic_Maj7_Bb05, basic_Maj7_Bb06, basic_Maj7_Bb07, basic_Maj7_Bb08;
        public readonly static List<Chord> basic_Maj7_Bb_list;
        public readonly static Chord basic_Maj7_B01, basic_Maj7_B02, basic_Maj7_B03, basic_Maj7_B04, basic_Maj7_B05, basic_Maj7_B06, basic_Maj7_B07, basic_Maj7_B08;
        public readonly static List<Chord> basic_Maj7_B_list;
        /// <summary>
        /// Fourteen Maj7 C fields, C01 to C14, the most in this group.
        /// </summary>
        public readonly static Chord basic_Maj7_C01, basic_Maj7_C02, basic_Maj7_C03, basic_Maj7_C04, basic_Maj7_C05, basic_Maj7_C06, basic_Maj7_C07, basic_Maj7_C08, basic_Maj7_C09, basic_Maj7_C10, basic_Maj7_C11, basic_Maj7_C12, basic_Maj7_C13, basic_Maj7_C14;
        public readonly static List<Chord> basic_Maj7_C_list;
        public readonly static Chord basic_Maj7_Cd01, basic_Maj7_Cd02, basic_Maj7_Cd03, basic_Maj7_Cd04, basic_Maj7_Cd05, basic_Maj7_Cd06, basic_Maj7_Cd07, basic_Maj7_Cd08;
        public readonly static List<Chord> basic_Maj7_Cd_list;
        public readonly static Chord basic_Maj7_D01, basic_Maj7_D02, basic_Maj7_D03, basic_Maj7_D04, basic_Maj7_D05, basic_Maj7_D06, basic_Maj7_D07, basic_Maj7_D08;
        public readonly static List<Chord> basic_Maj7_D_list;
        /// <summary>
        /// Five Maj7 Eb fields, the fewest in this group.
        /// </summary>
        public readonly static Chord basic_Maj7_Eb01, basic_Maj7_Eb02, basic_Maj7_Eb03, basic_Maj7_Eb04, basic_Maj7_Eb05;
        public readonly static List<Chord> basic_Maj7_Eb_list;
        /// <summary>
        /// Ten Maj7 E fields.
        /// </summary>
        public readonly static Chord basic_Maj7_E01, basic_Maj7_E02, basic_Maj7_E03, basic_Maj7_E04, basic_Maj7_E05, basic_Maj7_E06, basic_Maj7_E07, basic_Maj7_E08, basic_Maj7_E09, basic_Maj7_E10;
        public readonly static List<Chord> basic_Maj7_E_list;
        public readonly static Chord basic_Maj7_F01, basic_Maj7_F02, basic_Maj7_F03, basic_Maj7_F04, basic_Maj7_F05, basic_Maj7_F06, basic_Maj7_F07, basic_Maj7_F08, basic_Maj7_F09;
        public readonly static List<Chord> basic_Maj7_F_list;
        /// <summary>
        /// Six Maj7 Fd fields.
        /// </summary>
        public readonly static Chord basic_Maj7_Fd01, basic_Maj7_Fd02, basic_Maj7_Fd03, basic_Maj7_Fd04, basic_Maj7_Fd05, basic_Maj7_Fd06;
        public readonly static List<Chord> basic_Maj7_Fd_list;
        public readonly static Chord basic_Maj7_G01, basic_Maj7_G02, basic_Maj7_G03, basic_Maj7_G04, basic_Maj7_G05, basic_Maj7_G06, basic_Maj7_G07, basic_Maj7_G08;
        public readonly static List<Chord> basic_Maj7_G_list;
        public readonly static Chord basic_Maj7_Gd01, basic_Maj7_Gd02, basic_Maj7_Gd03, basic_Maj7_Gd04, basic_Maj7_Gd05, basic_Maj7_Gd06, basic_Maj7_Gd07, basic_Maj7_Gd08, basic_Maj7_Gd09, basic_Maj7_Gd10;
        public readonly static List<Chord> basic_Maj7_Gd_list;
        /// <summary>
        /// Aggregate for Maj7. Its declared Chord fields total 106, the same total as the 7 group
        /// has without its 9 Gd and 10 Bb entries.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_Maj7_Chords_list;
        #endregion

        #region Add9 Chord Lists

        /// <summary>
        /// Eleven Add9 A fields, far more than the four to seven most Add9 roots have.
        /// </summary>
        public readonly static Chord basic_Add9_A01, basic_Add9_A02, basic_Add9_A03, basic_Add9_A04, basic_Add9_A05, basic_Add9_A06, basic_Add9_A07, basic_Add9_A08, basic_Add9_A09, basic_Add9_A10, basic_Add9_A11;
        /// <summary>
        /// Add9 A list; "Add9-&gt;A" is at index 120, the start of the range 120–131.
        /// </summary>
        public readonly static List<Chord> basic_Add9_A_list;
        public readonly static Chord basic_Add9_Bb01, basic_Add9_Bb02, basic_Add9_Bb03, basic_Add9_Bb04, basic_Add9_Bb05;
        public readonly static List<Chord> basic_Add9_Bb_list;
        /// <summary>
        /// Four Add9 B fields, tied with F and Fd for the fewest.
        /// </summary>
        public readonly static Chord basic_Add9_B01, basic_Add9_B02, basic_Add9_B03, basic_Add9_B04;
        public readonly static List<Chord> basic_Add9_B_list;
        public readonly static Chord basic_Add9_C01, basic_Add9_C02, basic_Add9_C03, basic_Add9_C04, basic_Add9_C05, basic_Add9_C06, basic_Add9_C07;
        public readonly static List<Chord> basic_Add9_C_list;
        public readonly static Chord basic_Add9_Cd01, basic_Add9_Cd02, basic_Add9_Cd03, basic_Add9_Cd04, basic_Add9_Cd05;
        public readonly static List<Chord> basic_Add9_Cd_list;
        public readonly static Chord basic_Add9_D01, basic_Add9_D02, basic_Add9_D03, basic_Add9_D04, basic_Add9_D05, basic_Add9_D06, basic_Add9_D07;
        public readonly static List<Chord> basic_Add9_D_list;
        public readonly static Chord basic_Add9_Eb01, basic_Add9_Eb02, basic_Add9_Eb03, basic_Add9_Eb04, basic_Add9_Eb05, basic_Add9_Eb06, basic_Add9_Eb07;
        public readonly static List<Chord> basic_Add9_Eb_list;
        /// <summary>
        /// Ten Add9 E fields.
        /// </summary>
        public readonly static Chord basic_Add9_E01, basic_Add9_E02, basic_Add9_E03, basic_Add9_E04, basic_Add9_E05, basic_Add9_E06, basic_Add9_E07, basic_Add9_E08, basic_Add9_E09, basic_Add9_E10;
        public readonly static List<Chord> basic_Add9_E_list;
        /// <summary>
        /// Four Add9 F fields.
        /// </summary>
        public readonly static Chord basic_Add9_F01, basic_Add9_F02, basic_Add9_F03, basic_Add9_F04;
        public readonly static List<Chord> basic_Add9_F_list;
        public readonly static Chord basic_Add9_Fd01, basic_Add9_Fd02, basic_Add9_Fd03, basic_Add9_Fd04;
        public readonly static List<Chord> basic_Add9_Fd_list;
        public readonly static Chord basic_Add9_G01, basic_Add9_G02, basic_Add9_G03, basic_Add9_G04, basic_Add9_G05, basic_Add9_G06, basic_Add9_G07;
        public readonly static List<Chord> basic_Add9_G_list;
        public readonly static Chord basic_Add9_Gd01, basic_Add9_Gd02, basic_Add9_Gd03, basic_Add9_Gd04, basic_Add9_Gd05;
        public readonly static List<Chord> basic_Add9_Gd_list;
        /// <summary>
        /// Aggregate for Add9. Its declared Chord fields total 76.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_Add9_Chords_list;
        #endregion

        #region m6 Chord Lists

        /// <summary>
        /// Eight m6 A fields. From here on the m-prefixed types use "-&gt;" in their names, for
        /// example "m6-&gt;A", unlike the plain m group.
        /// </summary>
        public readonly static Chord basic_m6_A01, basic_m6_A02, basic_m6_A03, basic_m6_A04, basic_m6_A05, basic_m6_A06, basic_m6_A07, basic_m6_A08;
        /// <summary>
        /// m6 A list; "m6-&gt;A" is at index 132, the start of the range 132–143.
        /// </summary>
        public readonly static List<Chord> basic_m6_A_list;
        public readonly static Chord basic_m6_Bb01, basic_m6_Bb02, basic_m6_Bb03, basic_m6_Bb04, basic_m6_Bb05, basic_m6_Bb06, basic_m6_Bb07;
        public readonly static List<Chord> basic_m6_Bb_list;
        public readonly static Chord basic_m6_B01, basic_m6_B02, basic_m6_B03, basic_m6_B04, basic_m6_B05, basic_m6_B06;
        public readonly static List<Chord> basic_m6_B_list;
        public readonly static Chord basic_m6_C01, basic_m6_C02, basic_m6_C03, basic_m6_C04, basic_m6_C05, basic_m6_C06;
        public readonly static List<Chord> basic_m6_C_list;
        public readonly static Chord basic_m6_Cd01, basic_m6_Cd02, basic_m6_Cd03, basic_m6_Cd04, basic_m6_Cd05, basic_m6_Cd06;
        public readonly static List<Chord> basic_m6_Cd_list;
        /// <summary>
        /// Eight m6 D fields.
        /// </summary>
        public readonly static Chord basic_m6_D01, basic_m6_D02, basic_m6_D03, basic_m6_D04, basic_m6_D05, basic_m6_D06, basic_m6_D07, basic_m6_D08;
        public readonly static List<Chord> basic_m6_D_list;
        public readonly static Chord basic_m6_Eb01, basic_m6_Eb02, basic_m6_Eb03, basic_m6_Eb04, basic_m6_Eb05, basic_m6_Eb06;
        public readonly static List<Chord> basic_m6_Eb_list;
        /// <summary>
        /// Nine m6 E fields; "m6-&gt;E" is at index 132 + 7 = 139.
        /// </summary>
        public readonly static Chord basic_m6_E01, basic_m6_E02, basic_m6_E03, basic_m6_E04, basic_m6_E05, basic_m6_E06, basic_m6_E07, basic_m6_E08, basic_m6_E09;
        public readonly static List<Chord> basic_m6_E_list;
        public readonly static Chord basic_m6_F01, basic_m6_F02, basic_m6_F03, basic_m6_F04, basic_m6_F05, basic_m6_F06, basic_m6_F07;
        public readonly static List<Chord> basic_m6_F_list;
        public readonly static Chord basic_m6_Fd01, basic_m6_Fd02, basic_m6_Fd03, basic_m6_Fd04, basic_m6_Fd05, basic_m6_Fd06;
        public readonly static List<Chord> basic_m6_Fd_list;
        /// <summary>
        /// Nine m6 G fields.
        /// </summary>
        public readonly static Chord basic_m6_G01, basic_m6_G02, basic_m6_G03, basic_m6_G04, basic_m6_G05, basic_m6_G06, basic_m6_G07, basic_m6_G08, basic_m6_G09;
        public readonly static List<Chord> basic_m6_G_list;
        public readonly static Chord basic_m6_Gd01, basic_m6_Gd02, basic_m6_Gd03, basic_m6_Gd04, basic_m6_Gd05, basic_m6_Gd06, basic_m6_Gd07;
        public readonly static List<Chord> basic_m6_Gd_list;
        /// <summary>
        /// Aggregate for m6. Its declared Chord fields total 85.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_m6_Chords_list;
        #endregion

        #region m7 Chord Lists

        /// <summary>
        /// Eleven m7 A fields.
        /// </summary>
        public readonly static Chord basic_m7_A01, basic_m7_A02, basic_m7_A03, basic_m7_A04, basic_m7_A05, basic_m7_A06, basic_m7_A07, basic_m7_A08, basic_m7_A09, basic_m7_A10, basic_m7_A11;
        /// <summary>
        /// m7 A list; "m7-&gt;A" is at index 144, the start of the range 144–155.
        /// </summary>
        public readonly static List<Chord> basic_m7_A_list;
        public readonly static Chord basic_m7_Bb01, basic_m7_Bb02, basic_m7_Bb03, basic_m7_Bb04, basic_m7_Bb05, basic_m7_Bb06, basic_m7_Bb07, basic_m7_Bb08, basic_m7_Bb09, basic_m7_Bb10, basic_m7_Bb11;
        public readonly static List<Chord> basic_m7_Bb_list;
        public readonly static Chord basic_m7_B01, basic_m7_B02, basic_m7_B03, basic_m7_B04, basic_m7_B05, basic_m7_B06, basic_m7_B07, basic_m7_B08, basic_m7_B09, basic_m7_B10, basic_m7_B11;
        public readonly static List<Chord> basic_m7_B_list;
        public readonly static Chord basic_m7_C01, basic_m7_C02, basic_m7_C03, basic_m7_C04, basic_m7_C05, basic_m7_C06, basic_m7_C07, basic_m7_C08, basic_m7_C09;
        public readonly static List<Chord> basic_m7_C_list;
        /// <summary>
        /// Twelve m7 Cd fields, tied with E for the most in this group.
        /// </summary>
        public readonly static Chord basic_m7_Cd01, basic_m7_Cd02, basic_m7_Cd03, basic_m7_Cd04, basic_m7_Cd05, basic_m7_Cd06, basic_m7_Cd07, basic_m7_Cd08, basic_m7_Cd09, basic_m7_Cd10, basic_m7_Cd11, basic_m7_Cd12;
        public readonly static List<Chord> basic_m7_Cd_list;
        public readonly static Chord basic_m7_D01, basic_m7_D02, basic_m7_D03, basic_m7_D04, basic_m7_D05, basic_m7_D06, basic_m7_D07, basic_m7_D08, basic_m7_D09;
        public readonly static List<Chord> basic_m7_D_list;
        public readonly static Chord basic_m7_Eb01, basic_m7_Eb02, basic_m7_Eb03, basic_m7_Eb04, basic_m7_Eb05, basic_m7_Eb06, basic_m7_Eb07, basic_m7_Eb08, basic_m7_Eb09;
        public readonly static List<Chord> basic_m7_Eb_list;
        /// <summary>
        /// Twelve m7 E fields.
        /// </summary>
        public readonly static Chord basic_m7_E01, basic_m7_E02, basic_m7_E03, basic_m7_E04, basic_m7_E05, basic_m7_E06, basic_m7_E07, basic_m7_E08, basic_m7_E09, basic_m7_E10, basic_m7_E11, basic_m7_E12;
        public readonly static List<Chord> basic_m7_E_list;
        public readonly static Chord basic_m7_F01, basic_m7_F02, basic_m7_F03, basic_m7_F04, basic_m7_F05, basic_m7_F06, basic_m7_F07, basic_m7_F08, basic_m7_F09;
        public readonly static List<Chord> basic_m7_F_list;
        /// <summary>
        /// Eight m7 Fd fields.
        /// </summary>
        public readonly static Chord basic_m7_Fd01, basic_m7_Fd02, basic_m7_Fd03, basic_m7_Fd04, basic_m7_Fd05, basic_m7_Fd06, basic_m7_Fd07, basic_m7_Fd08;
        public readonly static List<Chord> basic_m7_Fd_list;
        public readonly static Chord basic_m7_G01, basic_m7_G02, basic_m7_G03, basic_m7_G04, basic_m7_G05, basic_m7_G06, basic_m7_G07, basic_m7_G08, basic_m7_G09;
        public readonly static List<Chord> basic_m7_G_list;
        public readonly static Chord basic_m7_Gd01, basic_m7_Gd02, basic_m7_Gd03, basic_m7_Gd04, basic_m7_Gd05, basic_m7_Gd06, basic_m7_Gd07, basic_m7_Gd08;
        public readonly static List<Chord> basic_m7_Gd_list;
        /// <summary>
        /// Aggregate for m7. Its declared Chord fields total 118.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_m7_Chords_list;
        #endregion

        #region mMaj7 Chord Lists

        /// <summary>
        /// Five mMaj7 A fields, tied with Fd for the fewest in this group.
        /// </summary>
        public readonly static Chord basic_mMaj7_A01, basic_mMaj7_A02, basic_mMaj7_A03, basic_mMaj7_A04, basic_mMaj7_A05;
        /// <summary>
        /// mMaj7 A list; "mMaj7-&gt;A" is at index 156, the start of the range 156–167.
        /// </summary>
        public readonly static List<Chord> basic_mMaj7_A_list;
        public readonly static Chord basic_mMaj7_Bb01, basic_mMaj7_Bb02, basic_mMaj7_Bb03, basic_mMaj7_Bb04, basic_mMaj7_Bb05, basic_mMaj7_Bb06;
        public readonly static List<Chord> basic_mMaj7_Bb_list;
        public readonly static Chord basic_mMaj7_B01, basic_mMaj7_B02, basic_mMaj7_B03, basic_mMaj7_B04, basic_mMaj7_B05, basic_mMaj7_B06;
        public readonly static List<Chord> basic_mMaj7_B_list;
        public readonly static Chord basic_mMaj7_C01, basic_mMaj7_C02, basic_mMaj7_C03, basic_mMaj7_C04, basic_mMaj7_C05, basic_mMaj7_C06, basic_mMaj7_C07;
        public readonly static List<Chord> basic_mMaj7_C_list;
        public readonly static Chord basic_mMaj7_Cd01, basic_mMaj7_Cd02, basic_mMaj7_Cd03, basic_mMaj7_Cd04, basic_mMaj7_Cd05, basic_mMaj7_Cd06;
        public readonly static List<Chord> basic_mMaj7_Cd_list;
        public readonly static Chord basic_mMaj7_D01, basic_mMaj7_D02, basic_mMaj7_D03, basic_mMaj7_D04, basic_mMaj7_D05, basic_mMaj7_D06;
        public readonly static List<Chord> basic_mMaj7_D_list;
        public readonly static Chord basic_mMaj7_Eb01, basic_mMaj7_Eb02, basic_mMaj7_Eb03, basic_mMaj7_Eb04, basic_mMaj7_Eb05, basic_mMaj7_Eb06;
        public readonly static List<Chord> basic_mMaj7_Eb_list;
        /// <summary>
        /// Ten mMaj7 E fields, the most in this group.
        /// </summary>
        public readonly static Chord basic_mMaj7_E01, basic_mMaj7_E02, basic_mMaj7_E03, basic_mMaj7_E04, basic_mMaj7_E05, basic_mMaj7_E06, basic_mMaj7_E07, basic_mMaj7_E08, basic_mMaj7_E09, basic_mMaj7_E10;
        public readonly static List<Chord> basic_mMaj7_E_list;
        /// <summary>
        /// Eight mMaj7 F fields.
        /// </summary>
        public readonly static Chord basic_mMaj7_F01, basic_mMaj7_F02, basic_mMaj7_F03, basic_mMaj7_F04, basic_mMaj7_F05, basic_mMaj7_F06, basic_mMaj7_F07, basic_mMaj7_F08;
        public readonly static List<Chord> basic_mMaj7_F_list;
        public readonly static Chord basic_mMaj7_Fd01, basic_mMaj7_Fd02, basic_mMaj7_Fd03, basic_mMaj7_Fd04, basic_mMaj7_Fd05;
        public readonly static List<Chord> basic_mMaj7_Fd_list;
        public readonly static Chord basic_mMaj7_G01, basic_mMaj7_G02, basic_mMaj7_G03, basic_mMaj7_G04, basic_mMaj7_G05, basic_mMaj7_G06;
        public readonly static List<Chord> basic_mMaj7_G_list;
        public readonly static Chord basic_mMaj7_Gd01, basic_mMaj7_Gd02, basic_mMaj7_Gd03, basic_mMaj7_Gd04, basic_mMaj7_Gd05, basic_mMaj7_Gd06, basic_mMaj7_Gd07;
        public readonly static List<Chord> basic_mMaj7_Gd_list;
        /// <summary>
        /// Aggregate for mMaj7. Its declared Chord fields total 78.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_mMaj7_Chords_list;
        #endregion

        #region mAdd9 Chord Lists

        /// <summary>
        /// Ten mAdd9 A fields.
        /// </summary>
        public readonly static Chord basic_mAdd9_A01, basic_mAdd9_A02, basic_mAdd9_A03, basic_mAdd9_A04, basic_mAdd9_A05, basic_mAdd9_A06, basic_mAdd9_A07, basic_mAdd9_A08, basic_mAdd9_A09, basic_mAdd9_A10;
        /// <summary>
        /// mAdd9 A list; "mAdd9-&gt;A" is at index 168, the start of the range 168–179.
        /// </summary>
        public readonly static List<Chord> basic_mAdd9_A_list;
        public readonly static Chord basic_mAdd9_Bb01, basic_mAdd9_Bb02, basic_mAdd9_Bb03, basic_mAdd9_Bb04, basic_mAdd9_Bb05, basic_mAdd9_Bb06;
        public readonly static List<Chord> basic_mAdd9_Bb_list;
        public readonly static Chord basic_mAdd9_B01, basic_mAdd9_B02, basic_mAdd9_B03, basic_mAdd9_B04, basic_mAdd9_B05, basic_mAdd9_B06;
        public readonly static List<Chord> basic_mAdd9_B_list;
        /// <summary>
        /// Eight mAdd9 C fields.
        /// </summary>
        public readonly static Chord basic_mAdd9_C01, basic_mAdd9_C02, basic_mAdd9_C03, basic_mAdd9_C04, basic_mAdd9_C05, basic_mAdd9_C06, basic_mAdd9_C07, basic_mAdd9_C08;
        public readonly static List<Chord> basic_mAdd9_C_list;
        public readonly static Chord basic_mAdd9_Cd01, basic_mAdd9_Cd02, basic_mAdd9_Cd03, basic_mAdd9_Cd04;
        public readonly static List<Chord> basic_mAdd9_Cd_list;
        public readonly static Chord basic_mAdd9_D01, basic_mAdd9_D02, basic_mAdd9_D03, basic_mAdd9_D04;
        public readonly static List<Chord> basic_mAdd9_D_list;
        public readonly static Chord basic_mAdd9_Eb01, basic_mAdd9_Eb02, basic_mAdd9_Eb03, basic_mAdd9_Eb04;
        public readonly static List<Chord> basic_mAdd9_Eb_list;
        public readonly static Chord basic_mAdd9_E01, basic_mAdd9_E02, basic_mAdd9_E03, basic_mAdd9_E04, basic_mAdd9_E05, basic_mAdd9_E06;
        public readonly static List<Chord> basic_mAdd9_E_list;
        public readonly static Chord basic_mAdd9_F01, basic_mAdd9_F02, basic_mAdd9_F03, basic_mAdd9_F04, basic_mAdd9_F05;
        public readonly static List<Chord> basic_mAdd9_F_list;
        /// <summary>
        /// Three mAdd9 Fd fields, tied with G for the fewest in this group.
        /// </summary>
        public readonly static Chord basic_mAdd9_Fd01, basic_mAdd9_Fd02, basic_mAdd9_Fd03;
        public readonly static List<Chord> basic_mAdd9_Fd_list;
        /// <summary>
        /// Three mAdd9 G fields.
        /// </summary>
        public readonly static Chord basic_mAdd9_G01, basic_mAdd9_G02, basic_mAdd9_G03;
        public readonly static List<Chord> basic_mAdd9_G_list;
        public readonly static Chord basic_mAdd9_Gd01, basic_mAdd9_Gd02, basic_mAdd9_Gd03, basic_mAdd9_Gd04;
        public readonly static List<Chord> basic_mAdd9_Gd_list;
        /// <summary>
        /// Aggregate for mAdd9. Its declared Chord fields total 63.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_mAdd9_Chords_list;
        #endregion

        #region 7Sus4 Chord Lists

        /// <summary>
        /// Nine fields for the 7Sus4 region's A root. Field and per-root list names here spell the
        /// type Sus47, while the region heading, the aggregate field and the entries in
        /// allBasicChordNames spell it 7Sus4. A text search for one spelling will not find the
        /// other.
        /// </summary>
        public readonly static Chord basic_Sus47_A01, basic_Sus47_A02, basic_Sus47_A03, basic_Sus47_A04, basic_Sus47_A05, basic_Sus47_A06, basic_Sus47_A07, basic_Sus47_A08, basic_Sus47_A09;
        /// <summary>
        /// Sus47 A list; "7Sus4-&gt;A" is at index 180, the start of the last range, 180–191.
        /// </summary>
        public readonly static List<Chord> basic_Sus47_A_list;
        public readonly static Chord basic_Sus47_Bb01, basic_Sus47_Bb02, basic_Sus47_Bb03, basic_Sus47_Bb04;
        public readonly static List<Chord> basic_Sus47_Bb_list;
        public readonly static Chord basic_Sus47_B01, basic_Sus47_B02, basic_Sus47_B03, basic_Sus47_B04, basic_Sus47_B05;
        public readonly static List<Chord> basic_Sus47_B_list;
        public readonly static Chord basic_Sus47_C01, basic_Sus47_C02, basic_Sus47_C03, basic_Sus47_C04, basic_Sus47_C05;
        public readonly static List<Chord> basic_Sus47_C_list;
        public readonly static Chord basic_Sus47_Cd01, basic_Sus47_Cd02, basic_Sus47_Cd03, basic_Sus47_Cd04, basic_Sus47_Cd05;
        public readonly static List<Chord> basic_Sus47_Cd_list;
        public readonly static Chord basic_Sus47_D01, basic_Sus47_D02, basic_Sus47_D03, basic_Sus47_D04, basic_Sus47_D05;
        public readonly static List<Chord> basic_Sus47_D_list;
        public readonly static Chord basic_Sus47_Eb01, basic_Sus47_Eb02, basic_Sus47_Eb03, basic_Sus47_Eb04;
        public readonly static List<Chord> basic_Sus47_Eb_list;
        /// <summary>
        /// Six Sus47 E fields, the most in this group after A.
        /// </summary>
        public readonly static Chord basic_Sus47_E01, basic_Sus47_E02, basic_Sus47_E03, basic_Sus47_E04, basic_Sus47_E05, basic_Sus47_E06;
        public readonly static List<Chord> basic_Sus47_E_list;
        public readonly static Chord basic_Sus47_F01, basic_Sus47_F02, basic_Sus47_F03, basic_Sus47_F04;
        public readonly static List<Chord> basic_Sus47_F_list;
        public readonly static Chord basic_Sus47_Fd01, basic_Sus47_Fd02, basic_Sus47_Fd03, basic_Sus47_Fd04;
        public readonly static List<Chord> basic_Sus47_Fd_list;
        public readonly static Chord basic_Sus47_G01, basic_Sus47_G02, basic_Sus47_G03, basic_Sus47_G04;
        public readonly static List<Chord> basic_Sus47_G_list;
        /// <summary>
        /// Three Sus47 Gd fields, the fewest in this group.
        /// </summary>
        public readonly static Chord basic_Sus47_Gd01, basic_Sus47_Gd02, basic_Sus47_Gd03;
        /// <summary>
        /// Sus47 Gd list; "7Sus4-&gt;G#" at index 191 is the last entry of allBasicChordNames.
        /// </summary>
        public readonly static List<Chord> basic_Sus47_Gd_list;
        /// <summary>
        /// Aggregate for the 7Sus4 region. It is the sixteenth per-type aggregate, and sixteen also
        /// matches the number of twelve-name groups in allBasicChordNames (16 × 12 = 192). Its
        /// declared Chord fields total 58, the smallest type total here.
        /// </summary>
        public readonly static List<List<Chord>> allBasic_7Sus4_Chords_list;
        #endregion

        /// <summary>
        /// Top-level collection. Its element type, List&lt;List&lt;Chord&gt;&gt;, matches the
        /// sixteen per-type aggregates such as allBasic_basic_Chords_list and
        /// allBasic_m_Chords_list, giving three levels: chord type, then root, then single Chord.
        /// It reads as null until a static constructor assigns it. Because the per-type aggregates
        /// are declared with Sus2 before m, while allBasicChordNames lists m before Sus2, an index
        /// into this list and an index into the name array only agree if the assignment order makes
        /// them agree.
        /// </summary>
        public readonly static List<List<List<Chord>>> allBasic_Chords_list;

        /// <summary>
        /// Private list of ints, reachable only from code inside BasicChords. Readonly lets only a
        /// static constructor assign it, and until then it reads as null.
        /// </summary>
        private readonly static List<int> _m;
        /// <summary>
        /// Private int list like _m, with the same readonly and null-until-assigned rules.
        /// </summary>
        private readonly static List<int> _Sus2;
        /// <summary>
        /// Private int list like _m.
        /// </summary>
        private readonly static List<int> _Sus4;
        /// <summary>
        /// Public, unlike _m, _Sus2, _Sus4, _mAug and _Sus2Aug, so code outside the class can read
        /// it. Because List&lt;int&gt; is mutable, such code can also add or remove items despite
        /// readonly. The underscore prefix does not mean private here.
        /// </summary>
        public readonly static List<int> _Aug;
        /// <summary>
        /// Private int list with the same rules as _m.
        /// </summary>
        private readonly static List<int> _mAug;
        /// <summary>
        /// Private int list with the same rules as _m.
        /// </summary>
        private readonly static List<int> _Sus2Aug;
        /// <summary>
        /// Public like _Aug, so any caller can read this list and change its contents once it has
        /// been assigned. Before that it reads as null.
        /// </summary>
        public readonly static List<int> _Sus4Aug;
    }
}
