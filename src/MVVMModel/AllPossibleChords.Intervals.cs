/*
 * Holds chord shapes as sets of note distances from a root, then files them by name into lookup
 * tables. Each shape is a SortedSet<int> field, kept in ascending order with duplicates dropped.
 * Every shape contains 0 for the root, and no value goes above 11. InitializeChordsDictionarys
 * first adds each shape under a display name to the dictionary for its note count, from two notes
 * up to seven. It then copies all those entries into AllChords and sets the ready flag. Until that
 * method has run once, every dictionary is empty, so any name lookup fails.
 */
using System.Collections.Generic;

namespace DorveMex.MVVMModel
{
    /// <summary>
    /// Every member is static, so all callers share one set of shapes and dictionaries for the life
    /// of the program. The shape fields are created by static initializers in the order they are
    /// written. That happens before any static method runs, so InitializeChordsDictionarys never
    /// sees a null set.
    /// </summary>
    public class AllPossibleChords
    {
        // guitar notes are numbered with there distance to the E0 note (that is the lowest E on the guitar)
        //  F0/E#0 is number 1, G0 is number 3, A1 is number 5, B1 is number 7, C1 is number 8 and so on
        // a chord is defined by a collection of such numbers
        // for a basic triad, you need to have the base note 0, the major third 4 and the perfect fifth 7, but most chords need much more tweaking


        // 1-5
        private static readonly SortedSet<int> _5 = new SortedSet<int> { 0, 7 };


        // 3-Basic chordtypes
        public static readonly SortedSet<int> _basic = new SortedSet<int> { 0, 4, 7 };
        /// <summary>
        /// The minor triad differs from _basic only by its third, 3 instead of 4. With the
        /// numbering above and a root of 5, it gives 5, 8 and 12, where the major triad gives 5, 9
        /// and 12.
        /// </summary>
        private static readonly SortedSet<int> _m = new SortedSet<int> { 0, 3, 7 };
        /// <summary>
        /// The third is dropped and 2 takes its place. This gives a three-note shape with no 3 or 4
        /// in it.
        /// </summary>
        private static readonly SortedSet<int> _Sus2 = new SortedSet<int> { 0, 2, 7 };
        /// <summary>
        /// Same idea as _Sus2, but 5 stands in for the third. The three triad variants therefore
        /// differ only in their middle value: 2, 3, 4 or 5.
        /// </summary>
        private static readonly SortedSet<int> _Sus4 = new SortedSet<int> { 0, 5, 7 };
        /// <summary>
        /// The fifth is raised from 7 to 8, so the three notes are spaced 4 apart. Adding 4 to each
        /// value and wrapping at 12 gives {4, 8, 0}, which is the same set. A note collection
        /// matching this shape therefore matches it from three different roots.
        /// </summary>
        public static readonly SortedSet<int> _Aug = new SortedSet<int> { 0, 4, 8 };
        /// <summary>
        /// Lowers the fifth to 6 and keeps the major third 4. It differs from _Dim only by that
        /// third.
        /// </summary>
        public static readonly SortedSet<int> _b5 = new SortedSet<int> { 0, 4, 6 };
        /// <summary>
        /// Pairs the minor third 3 with the raised fifth 8. Across the three-note shapes, the
        /// thirds 2, 3, 4 and 5 are combined with the fifths 6, 7 and 8.
        /// </summary>
        private static readonly SortedSet<int> _mAug = new SortedSet<int> { 0, 3, 8 };
        /// <summary>
        /// Minor third plus lowered fifth, giving steps of 3 and 3 above the root.
        /// </summary>
        public static readonly SortedSet<int> _Dim = new SortedSet<int> { 0, 3, 6 };      // with b5
        /// <summary>
        /// Combines the 2 that replaces the third with the raised fifth 8.
        /// </summary>
        private static readonly SortedSet<int> _Sus2Aug = new SortedSet<int> { 0, 2, 8 };
        /// <summary>
        /// Combines the 2 that replaces the third with the lowered fifth 6.
        /// </summary>
        private static readonly SortedSet<int> _Sus2b5 = new SortedSet<int> { 0, 2, 6 };
        /// <summary>
        /// Public, like _basic, _Aug, _b5 and _Dim, so code outside the class can read it directly.
        /// The private shapes can be reached from outside only through the dictionaries, after
        /// InitializeChordsDictionarys has run.
        /// </summary>
        public static readonly SortedSet<int> _Sus4Aug = new SortedSet<int> { 0, 5, 8 };
        /// <summary>
        /// Combines 5 in place of the third with the lowered fifth 6. The values 5 and 6 sit next
        /// to each other here.
        /// </summary>
        private static readonly SortedSet<int> _Sus4b5 = new SortedSet<int> { 0, 5, 6 };



        // 4-Basic chordtypes

        public static readonly SortedSet<int> _b9 = new SortedSet<int> { 0, 1, 4, 7 };
        /// <summary>
        /// Four-note shapes add one value to a triad. Extensions above the octave are stored
        /// reduced by 12, so the added ninth is 2 here rather than 14. In the same way, 1 stands
        /// for b9, 3 for #9, 5 for 11, 6 for #11, 8 for b13 and 9 for 13.
        /// </summary>
        private static readonly SortedSet<int> _Add9 = new SortedSet<int> { 0, 2, 4, 7 };
        /// <summary>
        /// Holds both 3 and 4. The dictionary files it as "#9", so 3 is read here as a raised ninth
        /// next to the major third, not as a minor third.
        /// </summary>
        private static readonly SortedSet<int> _d9 = new SortedSet<int> { 0, 3, 4, 7 };
        /// <summary>
        /// Adds 5 to the major triad, so 4, 5 and 7 sit within three steps of each other.
        /// </summary>
        private static readonly SortedSet<int> _Add11 = new SortedSet<int> { 0, 4, 5, 7 };
        /// <summary>
        /// Adds 6 to the major triad. As a four-note shape it is labeled #11, not b5, because the
        /// fifth 7 is still present.
        /// </summary>
        private static readonly SortedSet<int> _d11 = new SortedSet<int> { 0, 4, 6, 7 };
        /// <summary>
        /// The added 8 lies right above the fifth 7. Compared with _Aug, the 7 is kept here rather
        /// than replaced.
        /// </summary>
        private static readonly SortedSet<int> _b6 = new SortedSet<int> { 0, 4, 7, 8 };
        /// <summary>
        /// The major triad plus 9. The seven-note sets reuse the same 9 under the label 13.
        /// </summary>
        private static readonly SortedSet<int> _6 = new SortedSet<int> { 0, 4, 7, 9 };
        /// <summary>
        /// Adds 10 to the major triad. Most later shapes with a 10 in them carry "7", "9", "11" or
        /// "13" in their key names.
        /// </summary>
        private static readonly SortedSet<int> _7 = new SortedSet<int> { 0, 4, 7, 10 };
        /// <summary>
        /// Adds 11, one below the octave. On a root of 3 it gives 3, 7, 10 and 14.
        /// </summary>
        public static readonly SortedSet<int> _Maj7 = new SortedSet<int> { 0, 4, 7, 11 };
        /// <summary>
        /// From here the minor-based four-note shapes follow. They repeat the major-based ones
        /// above with 3 in place of 4.
        /// </summary>
        private static readonly SortedSet<int> _mb9 = new SortedSet<int> { 0, 1, 3, 7 };
        /// <summary>
        /// Minor triad with 2 added. The sorted order puts the added value before the third.
        /// </summary>
        private static readonly SortedSet<int> _mAdd9 = new SortedSet<int> { 0, 2, 3, 7 };
        private static readonly SortedSet<int> _mAdd11 = new SortedSet<int> { 0, 3, 5, 7 };
        private static readonly SortedSet<int> _md11 = new SortedSet<int> { 0, 3, 6, 7 };
        private static readonly SortedSet<int> _mb6 = new SortedSet<int> { 0, 3, 7, 8 };
        private static readonly SortedSet<int> _m6 = new SortedSet<int> { 0, 3, 7, 9 };
        /// <summary>
        /// Minor triad plus 10. It shares 0, 3 and 10 with _DemiDim7 and differs only in the fifth,
        /// 7 against 6.
        /// </summary>
        private static readonly SortedSet<int> _m7 = new SortedSet<int> { 0, 3, 7, 10 };
        /// <summary>
        /// Minor third with 11 on top.
        /// </summary>
        private static readonly SortedSet<int> _mMaj7 = new SortedSet<int> { 0, 3, 7, 11 };
        /// <summary>
        /// The 2-for-third shapes with a fourth value follow. Each keeps 0, 2 and 7 and adds one of
        /// 6, 8, 9, 10 or 11.
        /// </summary>
        private static readonly SortedSet<int> _Sus2d11 = new SortedSet<int> { 0, 2, 6, 7 };
        private static readonly SortedSet<int> _Sus2b6 = new SortedSet<int> { 0, 2, 7, 8 };
        private static readonly SortedSet<int> _Sus26 = new SortedSet<int> { 0, 2, 7, 9 };
        private static readonly SortedSet<int> _Sus27 = new SortedSet<int> { 0, 2, 7, 10 };
        private static readonly SortedSet<int> _Sus2Maj7 = new SortedSet<int> { 0, 2, 7, 11 };
        /// <summary>
        /// Holds both 2 and 5. Its dictionary key calls it a Sus4 shape with Add9, so 2 is read
        /// here as the ninth, not as a replacement third.
        /// </summary>
        private static readonly SortedSet<int> _Sus4Add9 = new SortedSet<int> { 0, 2, 5, 7 };
        private static readonly SortedSet<int> _Sus4b9 = new SortedSet<int> { 0, 1, 5, 7 };
        private static readonly SortedSet<int> _Sus4b6 = new SortedSet<int> { 0, 5, 7, 8 };
        private static readonly SortedSet<int> _Sus46 = new SortedSet<int> { 0, 5, 7, 9 };
        private static readonly SortedSet<int> _Sus47 = new SortedSet<int> { 0, 5, 7, 10 };
        private static readonly SortedSet<int> _Sus4Maj7 = new SortedSet<int> { 0, 5, 7, 11 };
        /// <summary>
        /// From here the raised-fifth four-note shapes follow. In each of them 8 takes the place of
        /// 7.
        /// </summary>
        private static readonly SortedSet<int> _Augb9 = new SortedSet<int> { 0, 1, 4, 8 };
        private static readonly SortedSet<int> _AugAdd9 = new SortedSet<int> { 0, 2, 4, 8 };
        private static readonly SortedSet<int> _Augd9 = new SortedSet<int> { 0, 3, 4, 8 };
        private static readonly SortedSet<int> _AugAdd11 = new SortedSet<int> { 0, 4, 5, 8 };
        /// <summary>
        /// Holds 4, 6 and 8, each two apart, on top of the root.
        /// </summary>
        private static readonly SortedSet<int> _b5b6 = new SortedSet<int> { 0, 4, 6, 8 };     // b5b6 = Aug7b5b9
        private static readonly SortedSet<int> _Aug6 = new SortedSet<int> { 0, 4, 8, 9 };
        private static readonly SortedSet<int> _Aug7 = new SortedSet<int> { 0, 4, 8, 10 };
        private static readonly SortedSet<int> _AugMaj7 = new SortedSet<int> { 0, 4, 8, 11 };
        /// <summary>
        /// The shapes built on _b5 follow, each with 6 in place of the fifth.
        /// </summary>
        private static readonly SortedSet<int> _b5b9 = new SortedSet<int> { 0, 1, 4, 6 };      // with b5
        private static readonly SortedSet<int> _b5Add9 = new SortedSet<int> { 0, 2, 4, 6 };
        private static readonly SortedSet<int> _b5d9 = new SortedSet<int> { 0, 3, 4, 6 };
        private static readonly SortedSet<int> _b56 = new SortedSet<int> { 0, 4, 6, 9 };
        private static readonly SortedSet<int> _b57 = new SortedSet<int> { 0, 4, 6, 10 };
        private static readonly SortedSet<int> _b5Maj7 = new SortedSet<int> { 0, 4, 6, 11 };
        /// <summary>
        /// From here the minor shapes with raised fifth follow (3 with 8), then those with lowered
        /// fifth (3 with 6).
        /// </summary>
        private static readonly SortedSet<int> _mAugb9 = new SortedSet<int> { 0, 1, 3, 8 };
        private static readonly SortedSet<int> _mAugAdd9 = new SortedSet<int> { 0, 2, 3, 8 };
        private static readonly SortedSet<int> _mAugAdd11 = new SortedSet<int> { 0, 3, 5, 8 };
        private static readonly SortedSet<int> _mb5b6 = new SortedSet<int> { 0, 3, 6, 8 };
        private static readonly SortedSet<int> _mAug6 = new SortedSet<int> { 0, 3, 8, 9 };
        private static readonly SortedSet<int> _mAug7 = new SortedSet<int> { 0, 3, 8, 10 };
        private static readonly SortedSet<int> _mAugMaj7 = new SortedSet<int> { 0, 3, 8, 11 };
        private static readonly SortedSet<int> _mb5b9 = new SortedSet<int> { 0, 1, 3, 6 };
        private static readonly SortedSet<int> _mb5Add9 = new SortedSet<int> { 0, 2, 3, 6 };
        private static readonly SortedSet<int> _mb5Add11 = new SortedSet<int> { 0, 3, 5, 6 };
        /// <summary>
        /// The values are spaced evenly by 3. Adding 3 to each and wrapping at 12 gives {3, 6, 9,
        /// 0}, the same set. Any four notes that match it therefore match from four different
        /// roots.
        /// </summary>
        public static readonly SortedSet<int> _Dim7 = new SortedSet<int> { 0, 3, 6, 9 };           // with b5
        /// <summary>
        /// Differs from _Dim7 only in its top value, 10 instead of 9.
        /// </summary>
        public static readonly SortedSet<int> _DemiDim7 = new SortedSet<int> { 0, 3, 6, 10 };      // with b5
        /// <summary>
        /// Minor third, lowered fifth and 11 on top.
        /// </summary>
        private static readonly SortedSet<int> _mb5Maj7 = new SortedSet<int> { 0, 3, 6, 11 };      // with b5
        /// <summary>
        /// From here the four-note shapes that mix 2 or 5 in place of the third with 6 or 8 in
        /// place of the fifth follow.
        /// </summary>
        private static readonly SortedSet<int> _Sus2b5b6 = new SortedSet<int> { 0, 2, 6, 8 };
        private static readonly SortedSet<int> _Sus2Aug6 = new SortedSet<int> { 0, 2, 8, 9 };
        private static readonly SortedSet<int> _Sus2Aug7 = new SortedSet<int> { 0, 2, 8, 10 };
        private static readonly SortedSet<int> _Sus2AugMaj7 = new SortedSet<int> { 0, 2, 8, 11 };
        private static readonly SortedSet<int> _Sus2b56 = new SortedSet<int> { 0, 2, 6, 9 };
        private static readonly SortedSet<int> _Sus2b57 = new SortedSet<int> { 0, 2, 6, 10 };
        private static readonly SortedSet<int> _Sus2b5Maj7 = new SortedSet<int> { 0, 2, 6, 11 };
        private static readonly SortedSet<int> _Sus4Augb9 = new SortedSet<int> { 0, 1, 5, 8 };
        private static readonly SortedSet<int> _Sus4AugAdd9 = new SortedSet<int> { 0, 2, 5, 8 };
        private static readonly SortedSet<int> _Sus4b5b6 = new SortedSet<int> { 0, 5, 6, 8 };
        private static readonly SortedSet<int> _Sus4Aug6 = new SortedSet<int> { 0, 5, 8, 9 };
        private static readonly SortedSet<int> _Sus4Aug7 = new SortedSet<int> { 0, 5, 8, 10 };
        private static readonly SortedSet<int> _Sus4AugMaj7 = new SortedSet<int> { 0, 5, 8, 11 };
        /// <summary>
        /// Holds 5 and 6 together with 1, so three of its four values lie within a step of one
        /// another.
        /// </summary>
        private static readonly SortedSet<int> _Sus4b5b9 = new SortedSet<int> { 0, 1, 5, 6 };
        private static readonly SortedSet<int> _Sus4b56 = new SortedSet<int> { 0, 5, 6, 9 };
        private static readonly SortedSet<int> _Sus4b57 = new SortedSet<int> { 0, 5, 6, 10 };
        private static readonly SortedSet<int> _Sus4b5Maj7 = new SortedSet<int> { 0, 5, 6, 11 };
        /// <summary>
        /// The last four-note shape. It holds 2, 5 and 6, and its key in FourNotesChords is "Sus4
        /// b5 Add9".
        /// </summary>
        public static readonly SortedSet<int> _Sus4b5Add9 = new SortedSet<int> { 0, 2, 5, 6 };


        // 5-basic chordtypes

        private static readonly SortedSet<int> _mMaj13AugNo9No11 = new SortedSet<int> { 0, 3, 8, 9, 11 };
        /// <summary>
        /// These first two five-note shapes sit before the rest of the group. The dictionary also
        /// adds them out of group order, and that order does not change which dictionary they land
        /// in.
        /// </summary>
        private static readonly SortedSet<int> _Sus27b13 = new SortedSet<int> { 0, 2, 7, 8, 10 };
        /// <summary>
        /// From here the five-note shapes build on the major triad with two added values, reduced
        /// below 12 as in the four-note group.
        /// </summary>
        private static readonly SortedSet<int> _b9d9 = new SortedSet<int> { 0, 1, 3, 4, 7 };
        private static readonly SortedSet<int> _b9Add11 = new SortedSet<int> { 0, 1, 4, 5, 7 };
        private static readonly SortedSet<int> _b9d11 = new SortedSet<int> { 0, 1, 4, 6, 7 };
        private static readonly SortedSet<int> _b6b9 = new SortedSet<int> { 0, 1, 4, 7, 8 };
        /// <summary>
        /// The major triad with 1 and 9 added. Its key "6 b9" treats 9 as a sixth, not a
        /// thirteenth, because there is no 10.
        /// </summary>
        private static readonly SortedSet<int> _6b9 = new SortedSet<int> { 0, 1, 4, 7, 9 };
        private static readonly SortedSet<int> _7b9 = new SortedSet<int> { 0, 1, 4, 7, 10 };
        private static readonly SortedSet<int> _Add9Add11 = new SortedSet<int> { 0, 2, 4, 5, 7 };
        private static readonly SortedSet<int> _Add9d11 = new SortedSet<int> { 0, 2, 4, 6, 7 };
        private static readonly SortedSet<int> _b6Add9 = new SortedSet<int> { 0, 2, 4, 7, 8 };
        private static readonly SortedSet<int> _6Add9 = new SortedSet<int> { 0, 2, 4, 7, 9 };
        /// <summary>
        /// _7 with 2 added. It is public, so code outside the class can use it without going
        /// through a dictionary.
        /// </summary>
        public static readonly SortedSet<int> _9 = new SortedSet<int> { 0, 2, 4, 7, 10 };
        /// <summary>
        /// _Maj7 with 2 added. It is filed under the key "Maj9", not a name built from its field
        /// name.
        /// </summary>
        private static readonly SortedSet<int> _Maj7Add9 = new SortedSet<int> { 0, 2, 4, 7, 11 };
        private static readonly SortedSet<int> _d9d11 = new SortedSet<int> { 0, 3, 4, 6, 7 };
        private static readonly SortedSet<int> _b6d9 = new SortedSet<int> { 0, 3, 4, 7, 8 };
        private static readonly SortedSet<int> _6d9 = new SortedSet<int> { 0, 3, 4, 7, 9 };
        private static readonly SortedSet<int> _7d9 = new SortedSet<int> { 0, 3, 4, 7, 10 };
        private static readonly SortedSet<int> _Maj7d9 = new SortedSet<int> { 0, 3, 4, 7, 11 };
        private static readonly SortedSet<int> _b6Add11 = new SortedSet<int> { 0, 4, 5, 7, 8 };
        private static readonly SortedSet<int> _6Add11 = new SortedSet<int> { 0, 4, 5, 7, 9 };
        /// <summary>
        /// _7 with 5 added and no 2. The dictionary key marks this with "(No9)" so that it differs
        /// from the six-note "11".
        /// </summary>
        private static readonly SortedSet<int> _7Add11 = new SortedSet<int> { 0, 4, 5, 7, 10 };
        private static readonly SortedSet<int> _Maj7Add11 = new SortedSet<int> { 0, 4, 5, 7, 11 };
        private static readonly SortedSet<int> _6d11 = new SortedSet<int> { 0, 4, 6, 7, 9 };
        private static readonly SortedSet<int> _7d11 = new SortedSet<int> { 0, 4, 6, 7, 10 };
        private static readonly SortedSet<int> _Maj7d11 = new SortedSet<int> { 0, 4, 6, 7, 11 };
        private static readonly SortedSet<int> _7b13 = new SortedSet<int> { 0, 4, 7, 8, 10 };
        private static readonly SortedSet<int> _Maj7b13 = new SortedSet<int> { 0, 4, 7, 8, 11 };
        /// <summary>
        /// Holds both 9 and 10. Its key "13  (No9)(No11)" keeps it apart from the "13" entries that
        /// have more values.
        /// </summary>
        private static readonly SortedSet<int> _7Add13 = new SortedSet<int> { 0, 4, 7, 9, 10 };
        private static readonly SortedSet<int> _Maj7Add13 = new SortedSet<int> { 0, 4, 7, 9, 11 };
        /// <summary>
        /// From here the minor counterparts of the shapes above follow, each with 3 in place of 4.
        /// </summary>
        private static readonly SortedSet<int> _mb9Add11 = new SortedSet<int> { 0, 1, 3, 5, 7 };
        private static readonly SortedSet<int> _mb9d11 = new SortedSet<int> { 0, 1, 3, 6, 7 };
        private static readonly SortedSet<int> _mb6b9 = new SortedSet<int> { 0, 1, 3, 7, 8 };
        private static readonly SortedSet<int> _m6b9 = new SortedSet<int> { 0, 1, 3, 7, 9 };
        private static readonly SortedSet<int> _m7b9 = new SortedSet<int> { 0, 1, 3, 7, 10 };
        private static readonly SortedSet<int> _mAdd9Add11 = new SortedSet<int> { 0, 2, 3, 5, 7 };
        private static readonly SortedSet<int> _mAdd9d11 = new SortedSet<int> { 0, 2, 3, 6, 7 };
        private static readonly SortedSet<int> _mb6Add9 = new SortedSet<int> { 0, 2, 3, 7, 8 };
        private static readonly SortedSet<int> _m6Add9 = new SortedSet<int> { 0, 2, 3, 7, 9 };
        /// <summary>
        /// Minor triad with 10 and 2 added. It is public and filed as "m 9".
        /// </summary>
        public static readonly SortedSet<int> _m9 = new SortedSet<int> { 0, 2, 3, 7, 10 };
        private static readonly SortedSet<int> _mMaj7Add9 = new SortedSet<int> { 0, 2, 3, 7, 11 };
        private static readonly SortedSet<int> _mb6Add11 = new SortedSet<int> { 0, 3, 5, 7, 8 };
        private static readonly SortedSet<int> _m6Add11 = new SortedSet<int> { 0, 3, 5, 7, 9 };
        private static readonly SortedSet<int> _m7Add11 = new SortedSet<int> { 0, 3, 5, 7, 10 };
        private static readonly SortedSet<int> _mMaj7Add11 = new SortedSet<int> { 0, 3, 5, 7, 11 };
        private static readonly SortedSet<int> _m6d11 = new SortedSet<int> { 0, 3, 6, 7, 9 };
        private static readonly SortedSet<int> _m7d11 = new SortedSet<int> { 0, 3, 6, 7, 10 };
        private static readonly SortedSet<int> _mMaj7d11 = new SortedSet<int> { 0, 3, 6, 7, 11 };
        private static readonly SortedSet<int> _m7b13 = new SortedSet<int> { 0, 3, 7, 8, 10 };
        private static readonly SortedSet<int> _mMaj7b13 = new SortedSet<int> { 0, 3, 7, 8, 11 };
        private static readonly SortedSet<int> _m7Add13 = new SortedSet<int> { 0, 3, 7, 9, 10 };
        private static readonly SortedSet<int> _mMaj7Add13 = new SortedSet<int> { 0, 3, 7, 9, 11 };
        /// <summary>
        /// The five-note shapes based on 2 or 5 in place of the third follow.
        /// </summary>
        private static readonly SortedSet<int> _Sus26d11 = new SortedSet<int> { 0, 2, 6, 7, 9 };
        private static readonly SortedSet<int> _Sus27d11 = new SortedSet<int> { 0, 2, 6, 7, 10 };
        private static readonly SortedSet<int> _Sus2Maj7d11 = new SortedSet<int> { 0, 2, 6, 7, 11 };
        private static readonly SortedSet<int> _Sus2Maj7b13 = new SortedSet<int> { 0, 2, 7, 8, 11 };
        private static readonly SortedSet<int> _Sus4b6b9 = new SortedSet<int> { 0, 1, 5, 7, 8 };
        private static readonly SortedSet<int> _Sus46b9 = new SortedSet<int> { 0, 1, 5, 7, 9 };
        private static readonly SortedSet<int> _Sus47b9 = new SortedSet<int> { 0, 1, 5, 7, 10 };
        private static readonly SortedSet<int> _Sus4Maj7b13 = new SortedSet<int> { 0, 5, 7, 8, 11 };
        private static readonly SortedSet<int> _Sus47b13 = new SortedSet<int> { 0, 5, 7, 8, 10 };
        /// <summary>
        /// The raised-fifth five-note shapes follow. Most of them keep 8 and leave out 7.
        /// </summary>
        private static readonly SortedSet<int> _Augb9d9 = new SortedSet<int> { 0, 1, 3, 4, 8 };
        private static readonly SortedSet<int> _Augb9Add11 = new SortedSet<int> { 0, 1, 4, 5, 8 };
        /// <summary>
        /// Holds both 6 and 8 with the major third. The key "b5 b6 b9" reads 8 as a flat sixth
        /// here, not as a raised fifth.
        /// </summary>
        private static readonly SortedSet<int> _b5b6b9 = new SortedSet<int> { 0, 1, 4, 6, 8 };
        private static readonly SortedSet<int> _Aug6b9 = new SortedSet<int> { 0, 1, 4, 8, 9 };
        private static readonly SortedSet<int> _Aug7b9 = new SortedSet<int> { 0, 1, 4, 8, 10 };
        private static readonly SortedSet<int> _AugAdd9Add11 = new SortedSet<int> { 0, 2, 4, 5, 8 };
        private static readonly SortedSet<int> _b5b6Add9 = new SortedSet<int> { 0, 2, 4, 6, 8 };
        private static readonly SortedSet<int> _Aug6Add9 = new SortedSet<int> { 0, 2, 4, 8, 9 };
        private static readonly SortedSet<int> _AugMaj7Add9 = new SortedSet<int> { 0, 2, 4, 8, 11 };
        private static readonly SortedSet<int> _b5b6d9 = new SortedSet<int> { 0, 3, 4, 6, 8 };
        private static readonly SortedSet<int> _Aug6d9 = new SortedSet<int> { 0, 3, 4, 8, 9 };
        private static readonly SortedSet<int> _Aug7d9 = new SortedSet<int> { 0, 3, 4, 8, 10 };
        private static readonly SortedSet<int> _AugMaj7d9 = new SortedSet<int> { 0, 3, 4, 8, 11 };
        private static readonly SortedSet<int> _Aug6Add11 = new SortedSet<int> { 0, 4, 5, 8, 9 };
        private static readonly SortedSet<int> _Aug7Add11 = new SortedSet<int> { 0, 4, 5, 8, 10 };
        private static readonly SortedSet<int> _AugMaj7Add11 = new SortedSet<int> { 0, 4, 5, 8, 11 };
        private static readonly SortedSet<int> _Aug6d11 = new SortedSet<int> { 0, 4, 6, 8, 9 };
        /// <summary>
        /// The shapes with 4 and 6 and no 7 follow. The keys put "b5" after the seventh label, as
        /// in "7 b5 b13".
        /// </summary>
        private static readonly SortedSet<int> _b57b13 = new SortedSet<int> { 0, 4, 6, 8, 10 };
        private static readonly SortedSet<int> _b5Maj7b13 = new SortedSet<int> { 0, 4, 6, 8, 11 };
        private static readonly SortedSet<int> _AugMaj7Add13 = new SortedSet<int> { 0, 4, 8, 9, 11 };
        private static readonly SortedSet<int> _b5b9d9 = new SortedSet<int> { 0, 1, 3, 4, 6 };
        private static readonly SortedSet<int> _b56b9 = new SortedSet<int> { 0, 1, 4, 6, 9 };
        private static readonly SortedSet<int> _b57b9 = new SortedSet<int> { 0, 1, 4, 6, 10 };
        private static readonly SortedSet<int> _b56Add9 = new SortedSet<int> { 0, 2, 4, 6, 9 };
        /// <summary>
        /// Public. Its values run 0, 2, 4, 6 and 10, two apart except for the last step of 4.
        /// </summary>
        public static readonly SortedSet<int> _b59 = new SortedSet<int> { 0, 2, 4, 6, 10 };
        private static readonly SortedSet<int> _b5Maj7Add9 = new SortedSet<int> { 0, 2, 4, 6, 11 };
        private static readonly SortedSet<int> _b56d9 = new SortedSet<int> { 0, 3, 4, 6, 9 };
        private static readonly SortedSet<int> _b57d9 = new SortedSet<int> { 0, 3, 4, 6, 10 };
        private static readonly SortedSet<int> _b5Maj7d9 = new SortedSet<int> { 0, 3, 4, 6, 11 };
        private static readonly SortedSet<int> _b57Add13 = new SortedSet<int> { 0, 4, 6, 9, 10 };
        private static readonly SortedSet<int> _b5Maj7Add13 = new SortedSet<int> { 0, 4, 6, 9, 11 };
        /// <summary>
        /// The minor five-note shapes with raised or lowered fifth follow.
        /// </summary>
        private static readonly SortedSet<int> _mAugb9Add11 = new SortedSet<int> { 0, 1, 3, 5, 8 };
        private static readonly SortedSet<int> _mb5b6b9 = new SortedSet<int> { 0, 1, 3, 6, 8 };
        private static readonly SortedSet<int> _mAug6b9 = new SortedSet<int> { 0, 1, 3, 8, 9 };
        private static readonly SortedSet<int> _mAug7b9 = new SortedSet<int> { 0, 1, 3, 8, 10 };
        private static readonly SortedSet<int> _mAugAdd9Add11 = new SortedSet<int> { 0, 2, 3, 5, 8 };
        private static readonly SortedSet<int> _mb5b6Add9 = new SortedSet<int> { 0, 2, 3, 6, 8 };
        private static readonly SortedSet<int> _mAug6Add9 = new SortedSet<int> { 0, 2, 3, 8, 9 };
        /// <summary>
        /// Public. Its key is "m Aug 9", and the values are those of _m9 with the 7 raised to 8.
        /// </summary>
        public static readonly SortedSet<int> _mAug9 = new SortedSet<int> { 0, 2, 3, 8, 10 };
        private static readonly SortedSet<int> _mAugMaj7Add9 = new SortedSet<int> { 0, 2, 3, 8, 11 };
        private static readonly SortedSet<int> _mb5b6Add11 = new SortedSet<int> { 0, 3, 5, 6, 8 };
        private static readonly SortedSet<int> _mAug6Add11 = new SortedSet<int> { 0, 3, 5, 8, 9 };
        private static readonly SortedSet<int> _mAug7Add11 = new SortedSet<int> { 0, 3, 5, 8, 10 };
        /// <summary>
        /// The last of the five-note group above. The next group holds five-note shapes as well, so
        /// all of them end up in FiveNotesChords.
        /// </summary>
        private static readonly SortedSet<int> _mAugMaj7Add11 = new SortedSet<int> { 0, 3, 5, 8, 11 };





        // 6-basic chordtypes
        // only those with a 7-basic missing note (thus excluded sus4 and/or sus2) 

        public static readonly SortedSet<int> _Dim7b13 = new SortedSet<int> { 0, 3, 6, 8, 9 };      // [7-basic notes] minus sus4 = 6-basic chord
        /// <summary>
        /// Unlike most fields, this name has no leading underscore. The dictionary refers to it by
        /// this exact name, so a rename has to change both places.
        /// </summary>
        private static readonly SortedSet<int> DemiDim7b13 = new SortedSet<int> { 0, 3, 6, 8, 10 }; // [7-basic notes] minus sus4 = 6-basic chord        

        /// <summary>
        /// Holds 3 and 6 with 8 and 11. Its key reads 6 as #11 and 8 as the raised fifth.
        /// </summary>
        private static readonly SortedSet<int> _mAugMaj7d11 = new SortedSet<int> { 0, 3, 6, 8, 11 }; // [7-basic notes] minus sus2 = 6-basic chord        

        /// <summary>
        /// Holds 1, 3, 5 and 6, all below the fifth position 7.
        /// </summary>
        private static readonly SortedSet<int> _mb5b9Add11 = new SortedSet<int> { 0, 1, 3, 5, 6 };       // [7-basic notes] minus sus2 = 6-basic chord          
        public static readonly SortedSet<int> _DemiDim7b9 = new SortedSet<int> { 0, 1, 3, 6, 10 };      // [7-basic notes] minus sus4 = 6-basic chord       
        /// <summary>
        /// Minor third, lowered fifth and both 2 and 5, with no 7 and no 10.
        /// </summary>
        private static readonly SortedSet<int> _mb5Add9Add11 = new SortedSet<int> { 0, 2, 3, 5, 6 };
        /// <summary>
        /// _Dim7 with 2 added. It is filed as "Dim9".
        /// </summary>
        public static readonly SortedSet<int> _Dim7Add9 = new SortedSet<int> { 0, 2, 3, 6, 9 };

        /// <summary>
        /// _Dim7 with 1 added instead of 2. It is filed as "Dim7 b9".
        /// </summary>
        public static readonly SortedSet<int> _Dim7b9 = new SortedSet<int> { 0, 1, 3, 6, 9 };      // [7-basic notes] minus sus4 = 6-basic chord  
        /// <summary>
        /// Minor third, lowered fifth, 2 and 11.
        /// </summary>
        private static readonly SortedSet<int> _mb5Maj7Add9 = new SortedSet<int> { 0, 2, 3, 6, 11 };      // [7-basic notes] minus sus4 = 6-basic chord  

        /// <summary>
        /// Holds 5, 6 and 10. Its key "1/2Dim11  (No9)" notes that 2 is left out.
        /// </summary>
        private static readonly SortedSet<int> _mb57Add11 = new SortedSet<int> { 0, 3, 5, 6, 10 };       // [7-basic notes] minus sus2 = 6-basic chord          
        private static readonly SortedSet<int> _mb5Maj7Add11 = new SortedSet<int> { 0, 3, 5, 6, 11 };       // [7-basic notes] minus sus2 = 6-basic chord    
        /// <summary>
        /// _DemiDim7 with 9 added. The key "1/2Dim13  (No9)(No11)" keeps it apart from the six- and
        /// seven-note 1/2Dim13 entries.
        /// </summary>
        private static readonly SortedSet<int> _mb57Add13 = new SortedSet<int> { 0, 3, 6, 9, 10 };       // [7-basic notes] minus sus4 = 6-basic chord    

        /// <summary>
        /// _DemiDim7 with 2 added. It is filed as "1/2Dim9".
        /// </summary>
        public static readonly SortedSet<int> _DemiDim7Add9 = new SortedSet<int> { 0, 2, 3, 6, 10 };      // [7-basic notes] minus sus4 = 6-basic chord 
        /// <summary>
        /// Holds both 9 and 11. It is filed under "m Maj13 b5  (No9)(No11)".
        /// </summary>
        public static readonly SortedSet<int> _mMaj13b5No9No11 = new SortedSet<int> { 0, 3, 6, 9, 11 };      // [7-basic notes] minus sus2 = 6-basic chord

        /// <summary>
        /// From here the five-note shapes holding 2 or 5 together with 6 or 8 follow. The flat and
        /// raised fifth can appear side by side.
        /// </summary>
        private static readonly SortedSet<int> _Sus4b5Add9b13 = new SortedSet<int> { 0, 2, 5, 6, 8 };
        private static readonly SortedSet<int> _Sus2Aug6d11 = new SortedSet<int> { 0, 2, 6, 8, 9 };
        private static readonly SortedSet<int> _Sus2Aug7d11 = new SortedSet<int> { 0, 2, 6, 8, 10 };
        private static readonly SortedSet<int> _Sus2AugMaj7d11 = new SortedSet<int> { 0, 2, 6, 8, 11 };
        /// <summary>
        /// Holds 2, 5, 8 and 10. It is public and filed as "Sus4 Aug 9".
        /// </summary>
        public static readonly SortedSet<int> _Sus4Aug9 = new SortedSet<int> { 0, 2, 5, 8, 10 };
        private static readonly SortedSet<int> _Sus4b56Add9 = new SortedSet<int> { 0, 2, 5, 6, 9 };
        /// <summary>
        /// Holds 2, 5, 6 and 10. It is public and filed as "Sus4 9 b5".
        /// </summary>
        public static readonly SortedSet<int> _Sus4b59 = new SortedSet<int> { 0, 2, 5, 6, 10 };
        private static readonly SortedSet<int> _Sus4b5Maj7Add9 = new SortedSet<int> { 0, 2, 5, 6, 11 };
        private static readonly SortedSet<int> _Sus4b5b9b13 = new SortedSet<int> { 0, 1, 5, 6, 8 };
        private static readonly SortedSet<int> _Sus4Aug6b9 = new SortedSet<int> { 0, 1, 5, 8, 9 };
        private static readonly SortedSet<int> _Sus4Aug7b9 = new SortedSet<int> { 0, 1, 5, 8, 10 };
        /// <summary>
        /// Holds 5, 6, 8 and 9, four neighboring values above the root.
        /// </summary>
        public static readonly SortedSet<int> _Sus4Aug6d11 = new SortedSet<int> { 0, 5, 6, 8, 9 };
        private static readonly SortedSet<int> _Sus4Aug7d11 = new SortedSet<int> { 0, 5, 6, 8, 10 };
        private static readonly SortedSet<int> _Sus4AugMaj7d11 = new SortedSet<int> { 0, 5, 6, 8, 11 };
        private static readonly SortedSet<int> _Sus4b56b9 = new SortedSet<int> { 0, 1, 5, 6, 9 };
        private static readonly SortedSet<int> _Sus4b57b9 = new SortedSet<int> { 0, 1, 5, 6, 10 };
        /// <summary>
        /// _Dim7 with 5 added. It is filed as "Dim11  (No9)" because 2 is left out.
        /// </summary>
        public static readonly SortedSet<int> _mb56Add11 = new SortedSet<int> { 0, 3, 5, 6, 9 };


        // 7-basic chordtypes

        private static readonly SortedSet<int> _Aug7Add9 = new SortedSet<int> { 0, 2, 4, 8, 10 };
        /// <summary>
        /// From here the sets have six values. Each is filed in SixNotesChords, except for the
        /// seven-value sets further down.
        /// </summary>
        private static readonly SortedSet<int> _6Add9Add11 = new SortedSet<int> { 0, 2, 4, 5, 7, 9 };
        private static readonly SortedSet<int> _6Augb9d9 = new SortedSet<int> { 0, 1, 3, 4, 8, 9 };
        private static readonly SortedSet<int> _6b9d9 = new SortedSet<int> { 0, 1, 3, 4, 7, 9 };
        private static readonly SortedSet<int> _7b9d9 = new SortedSet<int> { 0, 1, 3, 4, 7, 10 };
        private static readonly SortedSet<int> _6b9Add11 = new SortedSet<int> { 0, 1, 4, 5, 7, 9 };
        private static readonly SortedSet<int> _7b9Add11 = new SortedSet<int> { 0, 1, 4, 5, 7, 10 };
        private static readonly SortedSet<int> _6b9d11 = new SortedSet<int> { 0, 1, 4, 6, 7, 9 };
        private static readonly SortedSet<int> _7b9d11 = new SortedSet<int> { 0, 1, 4, 6, 7, 10 };
        private static readonly SortedSet<int> _7b9b13 = new SortedSet<int> { 0, 1, 4, 7, 8, 10 };
        private static readonly SortedSet<int> _7b9Add13 = new SortedSet<int> { 0, 1, 4, 7, 9, 10 };
        /// <summary>
        /// Holds 2, 4, 5, 7 and 8, with no 9, 10 or 11.
        /// </summary>
        private static readonly SortedSet<int> _Add9Add11b13 = new SortedSet<int> { 0, 2, 4, 5, 7, 8 }; // not a real chord form that term sounds better than its equivalent Add9Add13
        /// <summary>
        /// _9 with 5 added. It is public, and its key "11" is plain, while the five-note form with
        /// no 2 carries "(No9)".
        /// </summary>
        public static readonly SortedSet<int> _11 = new SortedSet<int> { 0, 2, 4, 5, 7, 10 };
        private static readonly SortedSet<int> _Maj7Add9Add11 = new SortedSet<int> { 0, 2, 4, 5, 7, 11 };
        private static readonly SortedSet<int> _6Add9d11 = new SortedSet<int> { 0, 2, 4, 6, 7, 9 };
        private static readonly SortedSet<int> _9d11 = new SortedSet<int> { 0, 2, 4, 6, 7, 10 };
        private static readonly SortedSet<int> _Maj7Add9d11 = new SortedSet<int> { 0, 2, 4, 6, 7, 11 };
        /// <summary>
        /// _9 with 8 added. It is filed as "9 b13".
        /// </summary>
        private static readonly SortedSet<int> _9b13 = new SortedSet<int> { 0, 2, 4, 7, 8, 10 };
        /// <summary>
        /// A minor shape placed among the major ones. It holds 2, 3, 7, 8 and 11 and is filed as "m
        /// Maj9 b13".
        /// </summary>
        private static readonly SortedSet<int> _mMaj7Add9b13 = new SortedSet<int> { 0, 2, 3, 7, 8, 11 };
        private static readonly SortedSet<int> _Maj7Add9b13 = new SortedSet<int> { 0, 2, 4, 7, 8, 11 };
        /// <summary>
        /// _Maj7 with 2 and 9. The key "Maj13  (No11)" records that 5 is absent.
        /// </summary>
        private static readonly SortedSet<int> _Maj7Add9Add13 = new SortedSet<int> { 0, 2, 4, 7, 9, 11 };
        private static readonly SortedSet<int> _6d9d11 = new SortedSet<int> { 0, 3, 4, 6, 7, 9 };
        private static readonly SortedSet<int> _7d9d11 = new SortedSet<int> { 0, 3, 4, 6, 7, 10 };
        private static readonly SortedSet<int> _Maj7d9d11 = new SortedSet<int> { 0, 3, 4, 6, 7, 11 };
        private static readonly SortedSet<int> _7d9b13 = new SortedSet<int> { 0, 3, 4, 7, 8, 10 };
        private static readonly SortedSet<int> _7d9Add13 = new SortedSet<int> { 0, 3, 4, 7, 9, 10 };
        private static readonly SortedSet<int> _Maj7d9Add13 = new SortedSet<int> { 0, 3, 4, 7, 9, 11 };
        private static readonly SortedSet<int> _7Add11b13 = new SortedSet<int> { 0, 4, 5, 7, 8, 10 };
        private static readonly SortedSet<int> _7Add11Add13 = new SortedSet<int> { 0, 4, 5, 7, 9, 10 };
        /// <summary>
        /// Holds 4, 5, 8, 9 and 11, with 8 in place of 7. It is filed as "Aug Maj13  (No9)".
        /// </summary>
        private static readonly SortedSet<int> _Maj13AugNo9 = new SortedSet<int> { 0, 4, 5, 8, 9, 11 };
        private static readonly SortedSet<int> _Maj7Add11Add13 = new SortedSet<int> { 0, 4, 5, 7, 9, 11 };
        private static readonly SortedSet<int> _7d11Add13 = new SortedSet<int> { 0, 4, 6, 7, 9, 10 };
        private static readonly SortedSet<int> _Maj7d11Add13 = new SortedSet<int> { 0, 4, 6, 7, 9, 11 };
        /// <summary>
        /// From here the six-note minor shapes follow, each with 3 and no 4.
        /// </summary>
        private static readonly SortedSet<int> _mb9Add11b13 = new SortedSet<int> { 0, 1, 3, 5, 7, 8 };
        private static readonly SortedSet<int> _m6b9Add11 = new SortedSet<int> { 0, 1, 3, 5, 7, 9 };
        private static readonly SortedSet<int> _m7b9Add11 = new SortedSet<int> { 0, 1, 3, 5, 7, 10 };
        private static readonly SortedSet<int> _m6b9d11 = new SortedSet<int> { 0, 1, 3, 6, 7, 9 };
        private static readonly SortedSet<int> _m7b9d11 = new SortedSet<int> { 0, 1, 3, 6, 7, 10 };
        private static readonly SortedSet<int> _m7b9b13 = new SortedSet<int> { 0, 1, 3, 7, 8, 10 };
        private static readonly SortedSet<int> _m7b9Add13 = new SortedSet<int> { 0, 1, 3, 7, 9, 10 };
        private static readonly SortedSet<int> _mAdd9Add11b13 = new SortedSet<int> { 0, 2, 3, 5, 7, 8 };
        private static readonly SortedSet<int> _m6Add9Add11 = new SortedSet<int> { 0, 2, 3, 5, 7, 9 };
        /// <summary>
        /// _m9 with 5 added. It is public and filed as "m 11".
        /// </summary>
        public static readonly SortedSet<int> _m11 = new SortedSet<int> { 0, 2, 3, 5, 7, 10 };
        private static readonly SortedSet<int> _mMaj7Add9Add11 = new SortedSet<int> { 0, 2, 3, 5, 7, 11 };
        private static readonly SortedSet<int> _m6Add9d11 = new SortedSet<int> { 0, 2, 3, 6, 7, 9 };
        private static readonly SortedSet<int> _m9d11 = new SortedSet<int> { 0, 2, 3, 6, 7, 10 };
        private static readonly SortedSet<int> _m9b13 = new SortedSet<int> { 0, 2, 3, 7, 8, 10 };
        /// <summary>
        /// Public. It matches _7Add9Add13 on the next line except for 3 in place of 4.
        /// </summary>
        public static readonly SortedSet<int> _m7Add9Add13 = new SortedSet<int> { 0, 2, 3, 7, 9, 10 };
        /// <summary>
        /// Public. It is _9 with 9 added and is filed as "13  (No11)".
        /// </summary>
        public static readonly SortedSet<int> _7Add9Add13 = new SortedSet<int> { 0, 2, 4, 7, 9, 10 };
        private static readonly SortedSet<int> _mMaj7Add9Add13 = new SortedSet<int> { 0, 2, 3, 7, 9, 11 };
        private static readonly SortedSet<int> _m7Add11b13 = new SortedSet<int> { 0, 3, 5, 7, 8, 10 };
        private static readonly SortedSet<int> _mMaj7Add11b13 = new SortedSet<int> { 0, 3, 5, 7, 8, 11 };
        /// <summary>
        /// Holds 3, 5, 7, 9 and 10. It is filed as "m 13  (No9)".
        /// </summary>
        private static readonly SortedSet<int> _m67Add11Add13 = new SortedSet<int> { 0, 3, 5, 7, 9, 10 };
        private static readonly SortedSet<int> _mMaj7Add11Add13 = new SortedSet<int> { 0, 3, 5, 7, 9, 11 };
        private static readonly SortedSet<int> _m7d11Add13 = new SortedSet<int> { 0, 3, 6, 7, 9, 10 };
        private static readonly SortedSet<int> _mMaj7d11Add13 = new SortedSet<int> { 0, 3, 6, 7, 9, 11 };
        /// <summary>
        /// From here the six-note altered shapes follow, mixing 1, 3, 6 and 8 with 4 or with 5.
        /// </summary>
        private static readonly SortedSet<int> _Sus47b9b13 = new SortedSet<int> { 0, 1, 5, 7, 8, 10 };
        private static readonly SortedSet<int> _b5b9d9b13 = new SortedSet<int> { 0, 1, 3, 4, 6, 8 };
        private static readonly SortedSet<int> _Aug7b9d9 = new SortedSet<int> { 0, 1, 3, 4, 8, 10 };
        private static readonly SortedSet<int> _Aug7b9Add11 = new SortedSet<int> { 0, 1, 4, 5, 8, 10 };
        private static readonly SortedSet<int> _Aug6b9d11 = new SortedSet<int> { 0, 1, 4, 6, 8, 9 };
        private static readonly SortedSet<int> _b57b9b13 = new SortedSet<int> { 0, 1, 4, 6, 8, 10 };
        private static readonly SortedSet<int> _Aug6Add9Add11 = new SortedSet<int> { 0, 2, 4, 5, 8, 9 };
        private static readonly SortedSet<int> _Aug11 = new SortedSet<int> { 0, 2, 4, 5, 8, 10 };  // not a real chord form that term sounds better than its equivalent Add9Add13
        /// <summary>
        /// Public. It holds 2, 4, 5, 8 and 11 and is filed as "Aug Maj11".
        /// </summary>
        public static readonly SortedSet<int> _AugMaj7Add9Add11 = new SortedSet<int> { 0, 2, 4, 5, 8, 11 };
        private static readonly SortedSet<int> _Aug6Add9d11 = new SortedSet<int> { 0, 2, 4, 6, 8, 9 };
        /// <summary>
        /// Holds 2, 4, 6, 8 and 10, so every value is even. Together with 0, it is six values
        /// spaced two apart.
        /// </summary>
        private static readonly SortedSet<int> _b59b13 = new SortedSet<int> { 0, 2, 4, 6, 8, 10 };
        private static readonly SortedSet<int> _b5Maj7Add9b13 = new SortedSet<int> { 0, 2, 4, 6, 8, 11 };
        private static readonly SortedSet<int> _AugMaj7Add9Add13 = new SortedSet<int> { 0, 2, 4, 8, 9, 11 };
        private static readonly SortedSet<int> _Aug6d9d11 = new SortedSet<int> { 0, 3, 4, 6, 8, 9 };
        private static readonly SortedSet<int> _b57d9b13 = new SortedSet<int> { 0, 3, 4, 6, 8, 10 };
        private static readonly SortedSet<int> _b5Maj7d9b13 = new SortedSet<int> { 0, 3, 4, 6, 8, 11 };
        private static readonly SortedSet<int> _AugMaj7d11Add13 = new SortedSet<int> { 0, 4, 6, 8, 9, 11 };
        private static readonly SortedSet<int> _b56b9d9 = new SortedSet<int> { 0, 1, 3, 4, 6, 9 };
        private static readonly SortedSet<int> _b57b9d9 = new SortedSet<int> { 0, 1, 3, 4, 6, 10 };
        private static readonly SortedSet<int> _b57b9Add13 = new SortedSet<int> { 0, 1, 4, 6, 9, 10 };
        private static readonly SortedSet<int> _b57Add9Add13 = new SortedSet<int> { 0, 2, 4, 6, 9, 10 };
        private static readonly SortedSet<int> _b5Maj7Add9Add13 = new SortedSet<int> { 0, 2, 4, 6, 9, 11 };
        private static readonly SortedSet<int> _b57d9Add13 = new SortedSet<int> { 0, 3, 4, 6, 9, 10 };
        private static readonly SortedSet<int> _b5Maj7d9Add13 = new SortedSet<int> { 0, 3, 4, 6, 9, 11 };
        /// <summary>
        /// From here the six-note minor shapes with raised or lowered fifth follow.
        /// </summary>
        private static readonly SortedSet<int> _mb5b9Add11b13 = new SortedSet<int> { 0, 1, 3, 5, 6, 8 };
        private static readonly SortedSet<int> _mAug6b9Add11 = new SortedSet<int> { 0, 1, 3, 5, 8, 9 };
        private static readonly SortedSet<int> _mAug7b9Add11 = new SortedSet<int> { 0, 1, 3, 5, 8, 10 };
        /// <summary>
        /// Public. It and the next field differ only in their top value, 9 against 10.
        /// </summary>
        public static readonly SortedSet<int> _mAug6b9d11 = new SortedSet<int> { 0, 1, 3, 6, 8, 9 };
        public static readonly SortedSet<int> _mAug7b9d11 = new SortedSet<int> { 0, 1, 3, 6, 8, 10 };
        private static readonly SortedSet<int> _mb5Add9Add11b13 = new SortedSet<int> { 0, 2, 3, 5, 6, 8 };
        private static readonly SortedSet<int> _mAug6Add9Add11 = new SortedSet<int> { 0, 2, 3, 5, 8, 9 };
        private static readonly SortedSet<int> _mAug11 = new SortedSet<int> { 0, 2, 3, 5, 8, 10 };  // not a real chord form that term sounds better than its equivalent m11
        private static readonly SortedSet<int> _mAugMaj7Add9Add11 = new SortedSet<int> { 0, 2, 3, 5, 8, 11 };
        /// <summary>
        /// Public. It holds 2, 3, 6, 8 and 9 and is filed as "m Aug 6 Add9 #11".
        /// </summary>
        public static readonly SortedSet<int> _mAug6Add9d11 = new SortedSet<int> { 0, 2, 3, 6, 8, 9 };
        private static readonly SortedSet<int> _mb57Add9b13 = new SortedSet<int> { 0, 2, 3, 6, 8, 10 };
        private static readonly SortedSet<int> _mb5Maj7Add9b13 = new SortedSet<int> { 0, 2, 3, 6, 8, 11 };
        /// <summary>
        /// Public. It holds 3, 5, 6, 8 and 9, with no 7, 10 or 11.
        /// </summary>
        public static readonly SortedSet<int> _mb5b6Add11Add13 = new SortedSet<int> { 0, 3, 5, 6, 8, 9 };
        private static readonly SortedSet<int> _mb57Add11b13 = new SortedSet<int> { 0, 3, 5, 6, 8, 10 };
        private static readonly SortedSet<int> _mb5Maj7Add11b13 = new SortedSet<int> { 0, 3, 5, 6, 8, 11 };
        private static readonly SortedSet<int> _mAugMaj7Add11Add13 = new SortedSet<int> { 0, 3, 5, 8, 9, 11 };
        private static readonly SortedSet<int> _mb56b9Add11 = new SortedSet<int> { 0, 1, 3, 5, 6, 9 };
        private static readonly SortedSet<int> _mb57b9Add11 = new SortedSet<int> { 0, 1, 3, 5, 6, 10 };
        private static readonly SortedSet<int> _mb57b9Add13 = new SortedSet<int> { 0, 1, 3, 6, 9, 10 };
        /// <summary>
        /// Public. It is _Dim7 with 2 and 5 added and is filed as "Dim11".
        /// </summary>
        public static readonly SortedSet<int> _mb56Add9Add11 = new SortedSet<int> { 0, 2, 3, 5, 6, 9 };
        /// <summary>
        /// Public. It is _DemiDim7 with 2 and 5 added and is filed as "1/2Dim11".
        /// </summary>
        public static readonly SortedSet<int> _mb57Add9Add11 = new SortedSet<int> { 0, 2, 3, 5, 6, 10 };  // not a real chord form that term sounds better than its equivalent 1/2Dim13 
        private static readonly SortedSet<int> _mb57Add9Add13 = new SortedSet<int> { 0, 2, 3, 6, 9, 10 };
        private static readonly SortedSet<int> _mb5Maj7Add9Add13 = new SortedSet<int> { 0, 2, 3, 6, 9, 11 };
        private static readonly SortedSet<int> _mb57Add11Add13 = new SortedSet<int> { 0, 3, 5, 6, 9, 10 };
        private static readonly SortedSet<int> _mb5Maj7Add11Add13 = new SortedSet<int> { 0, 3, 5, 6, 9, 11 };
        /// <summary>
        /// From here the last six-note shapes, which pair 5 with 6, follow.
        /// </summary>
        private static readonly SortedSet<int> _Sus4Aug6Add9d11 = new SortedSet<int> { 0, 2, 5, 6, 8, 9 };
        /// <summary>
        /// Public. It is _Sus4b59 with 8 added.
        /// </summary>
        public static readonly SortedSet<int> _Sus4b59b13 = new SortedSet<int> { 0, 2, 5, 6, 8, 10 };
        /// <summary>
        /// Public. It holds 2, 5, 6, 8 and 11.
        /// </summary>
        public static readonly SortedSet<int> _Sus4b5Maj7Add9b13 = new SortedSet<int> { 0, 2, 5, 6, 8, 11 };
        /// <summary>
        /// Six values despite the "13" in its name. It is filed in SixNotesChords as "13 b5".
        /// </summary>
        private static readonly SortedSet<int> _13b5 = new SortedSet<int> { 0, 2, 5, 6, 9, 10 };
        private static readonly SortedSet<int> _Sus4b57b9b13 = new SortedSet<int> { 0, 1, 5, 6, 8, 10 };
        /// <summary>
        /// The last six-value set. It holds 1, 4, 5, 7 and 8 and is filed as "b9 Add11 b13".
        /// </summary>
        private static readonly SortedSet<int> _b9Add11b13 = new SortedSet<int> { 0, 1, 4, 5, 7, 8 };
        /// <summary>
        /// From here every set has seven values, and each is added to SevenNotesChords.
        /// </summary>
        private static readonly SortedSet<int> _7d9d11Add13 = new SortedSet<int> { 0, 3, 4, 6, 7, 9, 10 };
        private static readonly SortedSet<int> _m7Add9d11Add13 = new SortedSet<int> { 0, 2, 3, 6, 7, 9, 10 };
        private static readonly SortedSet<int> _mb57Add9Add11Add13 = new SortedSet<int> { 0, 2, 3, 5, 6, 9, 10 };
        private static readonly SortedSet<int> _mb56Add9Add11b13 = new SortedSet<int> { 0, 2, 3, 5, 6, 8, 9 };
        private static readonly SortedSet<int> _Maj7Add9Add11b13 = new SortedSet<int> { 0, 2, 4, 5, 7, 8, 11 };
        private static readonly SortedSet<int> _AugMaj7Add9Add11Add13 = new SortedSet<int> { 0, 2, 4, 5, 8, 9, 11 };
        private static readonly SortedSet<int> _AugSus4Maj7Add9d11Add13 = new SortedSet<int> { 0, 2, 5, 6, 8, 9, 11 };
        private static readonly SortedSet<int> _mb56b9Add11b13 = new SortedSet<int> { 0, 1, 3, 5, 6, 8, 9 };
        private static readonly SortedSet<int> _mb57b9Add11Add13 = new SortedSet<int> { 0, 1, 3, 5, 6, 9, 10 };
        private static readonly SortedSet<int> _m7b9d11Add13 = new SortedSet<int> { 0, 1, 3, 6, 7, 9, 10 };
        private static readonly SortedSet<int> _7b9d11Add13 = new SortedSet<int> { 0, 1, 4, 6, 7, 9, 10 };
        private static readonly SortedSet<int> _mMaj7Add9Add11b13 = new SortedSet<int> { 0, 2, 3, 5, 7, 8, 11 };
        private static readonly SortedSet<int> _mAugMaj7Add9Add11Add13 = new SortedSet<int> { 0, 2, 3, 5, 8, 9, 11 };
        /// <summary>
        /// Holds 1, 3, 4, 6, 8 and 9 and no 7. It is filed as "Aug 6 b9 #9 #11".
        /// </summary>
        private static readonly SortedSet<int> _Aug6b9d9d11 = new SortedSet<int> { 0, 1, 3, 4, 6, 8, 9 };
        private static readonly SortedSet<int> _b57b9d9Add13 = new SortedSet<int> { 0, 1, 3, 4, 6, 9, 10 };
        private static readonly SortedSet<int> _AugMaj7d9d11Add13 = new SortedSet<int> { 0, 3, 4, 6, 8, 9, 11 };
        private static readonly SortedSet<int> _mAugMaj7Add9d11Add13 = new SortedSet<int> { 0, 2, 3, 6, 8, 9, 11 };
        private static readonly SortedSet<int> _7b9d9Add13 = new SortedSet<int> { 0, 1, 3, 4, 7, 9, 10 };
        private static readonly SortedSet<int> _7b9Add11Add13 = new SortedSet<int> { 0, 1, 4, 5, 7, 9, 10 };
        private static readonly SortedSet<int> _mb5Maj7Add9Add11b13 = new SortedSet<int> { 0, 2, 3, 5, 6, 8, 11 };
        private static readonly SortedSet<int> _6b9d9d11 = new SortedSet<int> { 0, 1, 3, 4, 6, 7, 9 };
        private static readonly SortedSet<int> _mMaj7Add9d11Add13 = new SortedSet<int> { 0, 2, 3, 6, 7, 9, 11 };
        private static readonly SortedSet<int> _mMaj7b5Add9Add11Add13 = new SortedSet<int> { 0, 2, 3, 5, 6, 9, 11 };
        private static readonly SortedSet<int> _Maj7d9d11Add13 = new SortedSet<int> { 0, 3, 4, 6, 7, 9, 11 };
        private static readonly SortedSet<int> _7b9Add11b13 = new SortedSet<int> { 0, 1, 4, 5, 7, 8, 10 };
        private static readonly SortedSet<int> _7b9d9b13 = new SortedSet<int> { 0, 1, 3, 4, 7, 8, 10 };
        private static readonly SortedSet<int> _7b9d9d11 = new SortedSet<int> { 0, 1, 3, 4, 6, 7, 10 };
        private static readonly SortedSet<int> _b57b9d9b13 = new SortedSet<int> { 0, 1, 3, 4, 6, 8, 10 };
        private static readonly SortedSet<int> _mb57b9Add11b13 = new SortedSet<int> { 0, 1, 3, 5, 6, 8, 10 };
        private static readonly SortedSet<int> _m7b9Add11b13 = new SortedSet<int> { 0, 1, 3, 5, 7, 8, 10 };
        private static readonly SortedSet<int> _m7b9Add11Add13 = new SortedSet<int> { 0, 1, 3, 5, 7, 9, 10 };
        private static readonly SortedSet<int> _mb511b13 = new SortedSet<int> { 0, 2, 3, 5, 6, 8, 10 };   // not a real chord form that term sounds better than its equivalent 1/2Dim13
        private static readonly SortedSet<int> _m11b13 = new SortedSet<int> { 0, 2, 3, 5, 7, 8, 10 };  // not a real chord form that term sounds better than its equivalent m13
        /// <summary>
        /// Public. It is _m11 with 9 added and is filed as "m 13".
        /// </summary>
        public static readonly SortedSet<int> _m13 = new SortedSet<int> { 0, 2, 3, 5, 7, 9, 10 };
        private static readonly SortedSet<int> _7Add9Add11b13 = new SortedSet<int> { 0, 2, 4, 5, 7, 8, 10 };
        /// <summary>
        /// Public. It is _11 with 9 added and is filed as "13".
        /// </summary>
        public static readonly SortedSet<int> _13 = new SortedSet<int> { 0, 2, 4, 5, 7, 9, 10 };
        /// <summary>
        /// Public. It is _13 with 6 in place of 5 and is filed as "13 #11".
        /// </summary>
        public static readonly SortedSet<int> _7Add9d11Add13 = new SortedSet<int> { 0, 2, 4, 6, 7, 9, 10 };
        private static readonly SortedSet<int> _AugMaj7Add9d11Add13 = new SortedSet<int> { 0, 2, 4, 6, 8, 9, 11 };
        private static readonly SortedSet<int> _mMaj7Add9Add11Add13 = new SortedSet<int> { 0, 2, 3, 5, 7, 9, 11 };
        private static readonly SortedSet<int> _Maj7Add9Add11Add13 = new SortedSet<int> { 0, 2, 4, 5, 7, 9, 11 };
        /// <summary>
        /// The last seven-value set. It is _Maj7Add9Add11Add13 with 6 in place of 5.
        /// </summary>
        private static readonly SortedSet<int> _Maj7Add9d11Add13 = new SortedSet<int> { 0, 2, 4, 6, 7, 9, 11 };







        // all chordtypes

        public static readonly Dictionary<string, SortedSet<int>> AllChords = new Dictionary<string, SortedSet<int>>();

        /// <summary>
        /// One dictionary per set size. In every entry added below, the set's member count matches
        /// the number in the dictionary's name. The values are the same SortedSet objects as the
        /// fields, not copies. A change to a set's contents through any dictionary is therefore
        /// seen through the field, through the other dictionaries and through AllChords.
        /// </summary>
        public static readonly Dictionary<string, SortedSet<int>> TwoNotesChords = new Dictionary<string, SortedSet<int>>();
        /// <summary>
        /// Filled with the three-value shapes, twelve entries in all.
        /// </summary>
        public static readonly Dictionary<string, SortedSet<int>> ThreeNotesChords = new Dictionary<string, SortedSet<int>>();
        /// <summary>
        /// Filled with the four-value shapes.
        /// </summary>
        public static readonly Dictionary<string, SortedSet<int>> FourNotesChords = new Dictionary<string, SortedSet<int>>();
        /// <summary>
        /// Filled with the five-value shapes. These come from both the five- and six-labeled field
        /// groups, plus _Aug7Add9.
        /// </summary>
        public static readonly Dictionary<string, SortedSet<int>> FiveNotesChords = new Dictionary<string, SortedSet<int>>();
        /// <summary>
        /// Filled with the six-value shapes.
        /// </summary>
        public static readonly Dictionary<string, SortedSet<int>> SixNotesChords = new Dictionary<string, SortedSet<int>>();
        /// <summary>
        /// Filled with the seven-value shapes, the largest sets defined here.
        /// </summary>
        public static readonly Dictionary<string, SortedSet<int>> SevenNotesChords = new Dictionary<string, SortedSet<int>>();


        /// <summary>
        /// Public and writable. It is set to true only at the end of InitializeChordsDictionarys,
        /// after all seven dictionaries are full. Nothing in that method reads it.
        /// </summary>
        public static bool ChordsDictionarysAllReadyInitialized = false;

        /// <summary>
        /// Fills the six size dictionaries with fixed names and then copies every entry into
        /// AllChords. Dictionary.Add throws ArgumentException on a key that is already present. A
        /// second call would therefore throw at the first Add, because "5" is already in
        /// TwoNotesChords. Such a call also leaves the flag false.
        /// </summary>
        public static void InitializeChordsDictionarys()
        {
            // The only two-value entry, the root and 7. Keys are display strings, and spaces and
            // suffixes count as part of the key.
            TwoNotesChords.Add("5", _5);

            // The major triad is keyed "Basic", not with an empty string. Every other key builds
            // on letters and numbers.
            ThreeNotesChords.Add("Basic", _basic);
            ThreeNotesChords.Add("m", _m);
            ThreeNotesChords.Add("Sus2", _Sus2);
            ThreeNotesChords.Add("Sus4", _Sus4);
            ThreeNotesChords.Add("Aug", _Aug);
            ThreeNotesChords.Add("b5", _b5);
            ThreeNotesChords.Add("m Aug", _mAug);
            ThreeNotesChords.Add("Dim", _Dim);
            ThreeNotesChords.Add("Sus2 Aug", _Sus2Aug);
            ThreeNotesChords.Add("Sus2 b5", _Sus2b5);
            ThreeNotesChords.Add("Sus4 Aug", _Sus4Aug);
            ThreeNotesChords.Add("Sus4 b5", _Sus4b5);

            // Keys use "#" and "b" where field names use "d" and "b". "#9" maps to _d9, so a name
            // lookup must use these strings, not the field names.
            FourNotesChords.Add("b9", _b9);
            FourNotesChords.Add("Add9", _Add9);
            FourNotesChords.Add("#9", _d9);
            FourNotesChords.Add("Add11", _Add11);
            FourNotesChords.Add("#11", _d11);
            FourNotesChords.Add("b6", _b6);
            FourNotesChords.Add("6", _6);
            FourNotesChords.Add("7", _7);
            FourNotesChords.Add("Maj7", _Maj7);
            FourNotesChords.Add("m b9", _mb9);
            FourNotesChords.Add("m Add9", _mAdd9);
            FourNotesChords.Add("m Add11", _mAdd11);
            FourNotesChords.Add("m #11", _md11);
            FourNotesChords.Add("m b6", _mb6);
            FourNotesChords.Add("m 6", _m6);
            FourNotesChords.Add("m 7", _m7);
            FourNotesChords.Add("m Maj7", _mMaj7);
            FourNotesChords.Add("Sus4 Add9", _Sus4Add9);
            FourNotesChords.Add("Sus2 #11", _Sus2d11);
            FourNotesChords.Add("Sus2 b6", _Sus2b6);
            FourNotesChords.Add("Sus2 6", _Sus26);
            FourNotesChords.Add("Sus2 7", _Sus27);
            FourNotesChords.Add("Sus2 Maj7", _Sus2Maj7);
            FourNotesChords.Add("Sus4 b9", _Sus4b9);
            FourNotesChords.Add("Sus4 b6", _Sus4b6);
            FourNotesChords.Add("Sus4 6", _Sus46);
            FourNotesChords.Add("Sus4 7", _Sus47);
            FourNotesChords.Add("Sus4 Maj7", _Sus4Maj7);
            FourNotesChords.Add("Aug b9", _Augb9);
            FourNotesChords.Add("Aug Add9", _AugAdd9);
            FourNotesChords.Add("Aug #9", _Augd9);
            FourNotesChords.Add("Aug Add11", _AugAdd11);
            FourNotesChords.Add("b5 b6", _b5b6);
            FourNotesChords.Add("Aug 6", _Aug6);
            FourNotesChords.Add("Aug 7", _Aug7);
            FourNotesChords.Add("Aug Maj7", _AugMaj7);
            FourNotesChords.Add("b5 b9", _b5b9);
            FourNotesChords.Add("b5 Add9", _b5Add9);
            FourNotesChords.Add("b5 #9", _b5d9);
            // From here the key order can differ from the field name, as in "6 b5" for _b56. The
            // keys are the names callers see.
            FourNotesChords.Add("6 b5", _b56);
            FourNotesChords.Add("7 b5", _b57);
            FourNotesChords.Add("Maj7 b5", _b5Maj7);
            FourNotesChords.Add("m Aug b9", _mAugb9);
            FourNotesChords.Add("m Aug Add9", _mAugAdd9);
            FourNotesChords.Add("m Aug Add11", _mAugAdd11);
            FourNotesChords.Add("m b5 b6", _mb5b6);
            FourNotesChords.Add("m Aug 6", _mAug6);
            FourNotesChords.Add("m Aug 7", _mAug7);
            FourNotesChords.Add("m Aug Maj7", _mAugMaj7);
            FourNotesChords.Add("m b5 b9", _mb5b9);
            FourNotesChords.Add("m b5 Add9", _mb5Add9);
            FourNotesChords.Add("m b5 Add11", _mb5Add11);
            FourNotesChords.Add("Dim7", _Dim7);
            FourNotesChords.Add("1/2Dim7", _DemiDim7);
            FourNotesChords.Add("m Maj7 b5", _mb5Maj7);
            FourNotesChords.Add("Sus2 b5 b6", _Sus2b5b6);
            FourNotesChords.Add("Sus2 Aug 6", _Sus2Aug6);
            FourNotesChords.Add("Sus2 Aug 7", _Sus2Aug7);
            FourNotesChords.Add("Sus2 Aug Maj7", _Sus2AugMaj7);
            FourNotesChords.Add("Sus2 6 b5", _Sus2b56);
            FourNotesChords.Add("Sus2 7 b5", _Sus2b57);
            FourNotesChords.Add("Sus2 Maj7 b5", _Sus2b5Maj7);
            FourNotesChords.Add("Sus4 Aug b9", _Sus4Augb9);
            FourNotesChords.Add("Sus4 Aug Add9", _Sus4AugAdd9);
            FourNotesChords.Add("Sus4 b5 b6", _Sus4b5b6);
            FourNotesChords.Add("Sus4 Aug 6", _Sus4Aug6);
            FourNotesChords.Add("Sus4 Aug 7", _Sus4Aug7);
            FourNotesChords.Add("Sus4 Aug Maj7", _Sus4AugMaj7);
            FourNotesChords.Add("Sus4 b5 b9", _Sus4b5b9);
            FourNotesChords.Add("Sus4 b5 Add9", _Sus4b5Add9);
            FourNotesChords.Add("Sus4 6 b5", _Sus4b56);
            FourNotesChords.Add("Sus4 7 b5", _Sus4b57);
            FourNotesChords.Add("Sus4 Maj7 b5", _Sus4b5Maj7);

            // These entries are added first, ahead of the rest of the five-value group. Adding
            // them here does not affect which dictionary they land in.
            FiveNotesChords.Add("Sus4 Maj7 b13", _Sus4Maj7b13);
            FiveNotesChords.Add("Sus2 Maj7 b13", _Sus2Maj7b13);

            FiveNotesChords.Add("Sus2 7 b13", _Sus27b13);

            // "Aug 9" uses _Aug7Add9, which is declared among the seven-labeled fields but has
            // five values.
            FiveNotesChords.Add("Aug 9", _Aug7Add9);
            FiveNotesChords.Add("Aug 6 Add9", _Aug6Add9);
            FiveNotesChords.Add("b9 #9", _b9d9);
            FiveNotesChords.Add("b9 Add11", _b9Add11);
            FiveNotesChords.Add("b9 #11", _b9d11);
            FiveNotesChords.Add("b6 b9", _b6b9);
            FiveNotesChords.Add("6 b9", _6b9);
            FiveNotesChords.Add("7 b9", _7b9);
            FiveNotesChords.Add("Add9 Add11", _Add9Add11);
            FiveNotesChords.Add("Add9 #11", _Add9d11);
            FiveNotesChords.Add("b6 Add9", _b6Add9);
            FiveNotesChords.Add("6 Add9", _6Add9);
            FiveNotesChords.Add("9", _9);
            // The two spaces before "(No9)" are part of the key. A lookup with a single space will
            // not find it.
            FiveNotesChords.Add("m Aug Maj13  (No9)(No11)", _mMaj13AugNo9No11);
            FiveNotesChords.Add("Maj9", _Maj7Add9);
            FiveNotesChords.Add("#9 #11", _d9d11);
            FiveNotesChords.Add("b6 #9", _b6d9);
            FiveNotesChords.Add("6 #9", _6d9);
            FiveNotesChords.Add("7 #9", _7d9);
            FiveNotesChords.Add("Maj7 #9", _Maj7d9);
            FiveNotesChords.Add("b6 Add11", _b6Add11);
            FiveNotesChords.Add("6 Add11", _6Add11);
            // "11  (No9)" and the six-note "11" are different keys. That difference is what lets
            // both go into AllChords without a duplicate-key exception.
            FiveNotesChords.Add("11  (No9)", _7Add11);
            FiveNotesChords.Add("Maj11  (No9)", _Maj7Add11);
            FiveNotesChords.Add("6 #11", _6d11);
            FiveNotesChords.Add("7 #11", _7d11);
            FiveNotesChords.Add("Maj7 #11", _Maj7d11);
            FiveNotesChords.Add("7 b13", _7b13);
            FiveNotesChords.Add("Maj7 b13", _Maj7b13);
            FiveNotesChords.Add("13  (No9)(No11)", _7Add13);
            FiveNotesChords.Add("Maj13  (No9)(No11)", _Maj7Add13);
            FiveNotesChords.Add("m b9 Add11", _mb9Add11);
            FiveNotesChords.Add("m b9 #11", _mb9d11);
            FiveNotesChords.Add("m b6 b9", _mb6b9);
            FiveNotesChords.Add("m 6 b9", _m6b9);
            FiveNotesChords.Add("m 7 b9", _m7b9);
            FiveNotesChords.Add("m Add9 Add11", _mAdd9Add11);
            FiveNotesChords.Add("m Add9 #11", _mAdd9d11);
            FiveNotesChords.Add("m b6 Add9", _mb6Add9);
            FiveNotesChords.Add("m 6 Add9", _m6Add9);
            FiveNotesChords.Add("m 9", _m9);
            FiveNotesChords.Add("m Maj9", _mMaj7Add9);
            FiveNotesChords.Add("m b6 Add11", _mb6Add11);
            FiveNotesChords.Add("m 6 Add11", _m6Add11);
            FiveNotesChords.Add("m 11  (No9)", _m7Add11);
            FiveNotesChords.Add("m Maj11  (No9)", _mMaj7Add11);
            FiveNotesChords.Add("m 6 #11", _m6d11);
            FiveNotesChords.Add("m 7 #11", _m7d11);
            FiveNotesChords.Add("m Maj7 #11", _mMaj7d11);
            FiveNotesChords.Add("m 7 b13", _m7b13);
            FiveNotesChords.Add("m Maj7 b13", _mMaj7b13);
            FiveNotesChords.Add("m 13  (No9)(No11)", _m7Add13);
            FiveNotesChords.Add("m Maj13  (No9)(No11)", _mMaj7Add13);
            FiveNotesChords.Add("Sus2 6 #11", _Sus26d11);
            FiveNotesChords.Add("Sus2 7 #11", _Sus27d11);
            FiveNotesChords.Add("Sus2 Maj7 #11", _Sus2Maj7d11);
            FiveNotesChords.Add("Sus4 b6 b9", _Sus4b6b9);
            FiveNotesChords.Add("Sus4 6 b9", _Sus46b9);
            FiveNotesChords.Add("Sus4 7 b9", _Sus47b9);
            FiveNotesChords.Add("Sus4 7 b13", _Sus47b13);
            FiveNotesChords.Add("Aug b9 #9", _Augb9d9);
            FiveNotesChords.Add("Aug b9 Add11", _Augb9Add11);
            FiveNotesChords.Add("b5 b6 b9", _b5b6b9);
            FiveNotesChords.Add("Aug 6 b9", _Aug6b9);
            FiveNotesChords.Add("Aug 7 b9", _Aug7b9);
            FiveNotesChords.Add("Aug Add9 Add11", _AugAdd9Add11);
            FiveNotesChords.Add("b5 b6 Add9", _b5b6Add9);
            FiveNotesChords.Add("Aug Maj9", _AugMaj7Add9);
            FiveNotesChords.Add("b5 b6 #9", _b5b6d9);
            FiveNotesChords.Add("Aug 6 #9", _Aug6d9);
            FiveNotesChords.Add("Aug 7 #9", _Aug7d9);
            FiveNotesChords.Add("Aug Maj7 #9", _AugMaj7d9);
            FiveNotesChords.Add("Aug 6 Add11", _Aug6Add11);
            FiveNotesChords.Add("Aug 11  (No9)", _Aug7Add11);
            FiveNotesChords.Add("Aug Maj11  (No9)", _AugMaj7Add11);
            FiveNotesChords.Add("Aug 6 #11 ", _Aug6d11);
            FiveNotesChords.Add("7 b5 b13", _b57b13);
            FiveNotesChords.Add("Maj7 b5 b13", _b5Maj7b13);
            FiveNotesChords.Add("Aug Maj13  (No9)(No11)", _AugMaj7Add13);
            FiveNotesChords.Add("b5 b9 #9", _b5b9d9);
            FiveNotesChords.Add("6 b5 b9", _b56b9);
            FiveNotesChords.Add("7 b5 b9", _b57b9);
            FiveNotesChords.Add("6 b5 Add9", _b56Add9);
            FiveNotesChords.Add("9 b5", _b59);
            FiveNotesChords.Add("Maj9 b5", _b5Maj7Add9);
            FiveNotesChords.Add("6 b5 #9", _b56d9);
            FiveNotesChords.Add("7 b5 #9", _b57d9);
            FiveNotesChords.Add("Maj7 b5 #9", _b5Maj7d9);
            FiveNotesChords.Add("13 b5  (No9)(No11)", _b57Add13);
            FiveNotesChords.Add("Maj13 b5  (No9)(No11)", _b5Maj7Add13);
            FiveNotesChords.Add("m Aug b9 Add11", _mAugb9Add11);
            FiveNotesChords.Add("m b5 b6 b9", _mb5b6b9);
            FiveNotesChords.Add("m Aug 6 b9", _mAug6b9);
            FiveNotesChords.Add("m Aug 7 b9", _mAug7b9);
            FiveNotesChords.Add("m Aug Add9 Add11", _mAugAdd9Add11);
            FiveNotesChords.Add("m b5 b6 Add9", _mb5b6Add9);
            FiveNotesChords.Add("m Aug 6 Add9", _mAug6Add9);
            FiveNotesChords.Add("m Aug 9", _mAug9);
            FiveNotesChords.Add("m Aug Maj9", _mAugMaj7Add9);
            FiveNotesChords.Add("m b5 b6 Add11", _mb5b6Add11);
            FiveNotesChords.Add("m Aug 6 Add11", _mAug6Add11);
            FiveNotesChords.Add("m Aug 11  (No9)", _mAug7Add11);
            FiveNotesChords.Add("m Aug Maj11  (No9)", _mAugMaj7Add11);
            // From here the fields from the six-labeled group are added. Each has five values, so
            // all of them belong in FiveNotesChords.
            FiveNotesChords.Add("Dim7 b13", _Dim7b13);
            // Uses the field declared without a leading underscore.
            FiveNotesChords.Add("1/2Dim7 b13", DemiDim7b13);
            FiveNotesChords.Add("m Aug Maj7 #11", _mAugMaj7d11);
            FiveNotesChords.Add("m b5 b9 Add11", _mb5b9Add11);
            FiveNotesChords.Add("1/2Dim9", _DemiDim7Add9);
            FiveNotesChords.Add("1/2Dim7 b9", _DemiDim7b9);
            FiveNotesChords.Add("m b5 Add9 Add11", _mb5Add9Add11);
            FiveNotesChords.Add("Dim9", _Dim7Add9);
            FiveNotesChords.Add("Dim7 b9", _Dim7b9);
            FiveNotesChords.Add("m Maj9 b5", _mb5Maj7Add9);
            FiveNotesChords.Add("1/2Dim11  (No9)", _mb57Add11);
            FiveNotesChords.Add("m Maj11 b5  (No9)", _mb5Maj7Add11);
            FiveNotesChords.Add("1/2Dim13  (No9)(No11)", _mb57Add13);
            FiveNotesChords.Add("m Maj13 b5  (No9)(No11)", _mMaj13b5No9No11);
            FiveNotesChords.Add("Sus4 b5 Add9 b13", _Sus4b5Add9b13);
            FiveNotesChords.Add("Sus2 Aug 6 #11", _Sus2Aug6d11);
            FiveNotesChords.Add("Sus2 Aug 7 #11", _Sus2Aug7d11);
            FiveNotesChords.Add("Sus2 Aug Maj7 #11", _Sus2AugMaj7d11);
            FiveNotesChords.Add("Sus4 Aug 9", _Sus4Aug9);
            FiveNotesChords.Add("Sus4 6 b5 Add9", _Sus4b56Add9);
            FiveNotesChords.Add("Sus4 9 b5", _Sus4b59);
            FiveNotesChords.Add("Sus4 Maj9 b5", _Sus4b5Maj7Add9);
            FiveNotesChords.Add("Sus4 b5 b9 b13", _Sus4b5b9b13);
            FiveNotesChords.Add("Sus4 Aug 6 b9", _Sus4Aug6b9);
            FiveNotesChords.Add("Sus4 Aug 7 b9", _Sus4Aug7b9);
            FiveNotesChords.Add("Sus4 Aug 6 #11", _Sus4Aug6d11);
            FiveNotesChords.Add("Sus4 Aug 7 #11", _Sus4Aug7d11);
            FiveNotesChords.Add("Sus4 Aug Maj7 #11", _Sus4AugMaj7d11);
            FiveNotesChords.Add("Sus4 6 b5 b9", _Sus4b56b9);
            FiveNotesChords.Add("Sus4 7 b5 b9", _Sus4b57b9);
            // The last five-value entry. Its key "Dim11  (No9)" differs from the six-value
            // "Dim11".
            FiveNotesChords.Add("Dim11  (No9)", _mb56Add11);

            // The six-value entries start here. Their keys must also differ from every key in the
            // other size dictionaries, because AllChords takes all of them.
            SixNotesChords.Add("13 b5", _13b5);
            SixNotesChords.Add("Aug 6 Add9 Add11", _Aug6Add9Add11);
            SixNotesChords.Add("6 Add9 Add11", _6Add9Add11);
            SixNotesChords.Add("1/2Dim9 b13", _mb57Add9b13);
            SixNotesChords.Add("1/2Dim13  (No11)", _mb57Add9Add13);
            SixNotesChords.Add("Aug 6 b9 #9", _6Augb9d9);
            SixNotesChords.Add("6 b9 #9", _6b9d9);
            SixNotesChords.Add("7 b9 #9", _7b9d9);
            SixNotesChords.Add("6 b9 Add11", _6b9Add11);
            SixNotesChords.Add("11 b9", _7b9Add11);
            SixNotesChords.Add("6 b9 #11", _6b9d11);
            SixNotesChords.Add("7 b9 #11", _7b9d11);
            SixNotesChords.Add("7 b9 b13", _7b9b13);
            SixNotesChords.Add("13 b9  (No11)", _7b9Add13);
            SixNotesChords.Add("Add9 Add11 b13", _Add9Add11b13);
            // The plain "11" key, for _11.
            SixNotesChords.Add("11", _11);
            SixNotesChords.Add("Maj11", _Maj7Add9Add11);
            SixNotesChords.Add("6 Add9 #11", _6Add9d11);
            SixNotesChords.Add("9 #11", _9d11);
            SixNotesChords.Add("Maj9 #11", _Maj7Add9d11);
            SixNotesChords.Add("9 b13", _9b13);
            SixNotesChords.Add("m Maj9 b13", _mMaj7Add9b13);
            SixNotesChords.Add("Maj9 b13", _Maj7Add9b13);
            SixNotesChords.Add("Maj13  (No11)", _Maj7Add9Add13);
            SixNotesChords.Add("6 #9 #11", _6d9d11);
            SixNotesChords.Add("7 #9 #11", _7d9d11);
            SixNotesChords.Add("Maj7 #9 #11", _Maj7d9d11);
            SixNotesChords.Add("7 #9 b13", _7d9b13);
            SixNotesChords.Add("13 #9  (No11)", _7d9Add13);
            SixNotesChords.Add("Maj13 #9  (No11)", _Maj7d9Add13);
            SixNotesChords.Add("11 b13  (No9)", _7Add11b13);
            SixNotesChords.Add("13  (No9)", _7Add11Add13);
            SixNotesChords.Add("Aug Maj13  (No9)", _Maj13AugNo9);
            SixNotesChords.Add("Maj13  (No9)", _Maj7Add11Add13);
            SixNotesChords.Add("13 #11  (No9)", _7d11Add13);
            SixNotesChords.Add("Maj13 #11  (No9)", _Maj7d11Add13);
            SixNotesChords.Add("m b9 Add11 b13", _mb9Add11b13);
            SixNotesChords.Add("m 6 b9 Add11", _m6b9Add11);
            SixNotesChords.Add("m 11 b9", _m7b9Add11);
            SixNotesChords.Add("m 6 b9 #11", _m6b9d11);
            SixNotesChords.Add("m 7 b9 #11", _m7b9d11);
            SixNotesChords.Add("m 7 b9 b13", _m7b9b13);
            SixNotesChords.Add("m 13 b9  (No11)", _m7b9Add13);
            SixNotesChords.Add("m Add9 Add11 b13", _mAdd9Add11b13);
            SixNotesChords.Add("m 6 Add9 Add11", _m6Add9Add11);
            SixNotesChords.Add("m 11", _m11);
            SixNotesChords.Add("m Maj11", _mMaj7Add9Add11);
            SixNotesChords.Add("m 6 Add9 #11", _m6Add9d11);
            SixNotesChords.Add("m 9 #11", _m9d11);
            SixNotesChords.Add("m 9 b13", _m9b13);
            SixNotesChords.Add("m 13  (No11)", _m7Add9Add13);
            // "13  (No11)" here, "13  (No9)" above and "13" in SevenNotesChords are three distinct
            // keys for three distinct sets.
            SixNotesChords.Add("13  (No11)", _7Add9Add13);
            SixNotesChords.Add("m Maj13  (No11)", _mMaj7Add9Add13);
            SixNotesChords.Add("m 11 b13  (No9)", _m7Add11b13);
            SixNotesChords.Add("m Maj11 b13  (No9)", _mMaj7Add11b13);
            SixNotesChords.Add("m 13  (No9)", _m67Add11Add13);
            SixNotesChords.Add("m Maj13  (No9)", _mMaj7Add11Add13);
            // The spacing here differs from the others, "m 13  #11 (No9)". An exact-string lookup
            // must match it character for character.
            SixNotesChords.Add("m 13  #11 (No9)", _m7d11Add13);
            SixNotesChords.Add("m Maj13 #11  (No9)", _mMaj7d11Add13);
            SixNotesChords.Add("Sus4 7 b9 b13", _Sus47b9b13);
            SixNotesChords.Add("b5 b9 #9 b13", _b5b9d9b13);
            SixNotesChords.Add("Aug 7 b9 #9", _Aug7b9d9);
            SixNotesChords.Add("Aug 11 b9", _Aug7b9Add11);
            SixNotesChords.Add("Aug 6 b9 #11", _Aug6b9d11);
            SixNotesChords.Add("7 b5 b9 b13", _b57b9b13);
            SixNotesChords.Add("Aug 11", _Aug11);
            SixNotesChords.Add("Aug Maj11", _AugMaj7Add9Add11);
            SixNotesChords.Add("Aug 6 Add9 #11", _Aug6Add9d11);
            SixNotesChords.Add("9 b5 b13", _b59b13);
            SixNotesChords.Add("Maj9 b5 b13", _b5Maj7Add9b13);
            SixNotesChords.Add("Aug Maj13  (No11)", _AugMaj7Add9Add13);
            SixNotesChords.Add("Aug 6 #9 #11", _Aug6d9d11);
            SixNotesChords.Add("7 b5 #9 b13", _b57d9b13);
            SixNotesChords.Add("Maj7 b5 #9 b13", _b5Maj7d9b13);
            SixNotesChords.Add("Aug Maj13 #11  (No9)", _AugMaj7d11Add13);
            SixNotesChords.Add("6 b5 b9 #9", _b56b9d9);
            SixNotesChords.Add("7 b5 b9 #9", _b57b9d9);
            SixNotesChords.Add("13 b5 b9  (No11)", _b57b9Add13);
            SixNotesChords.Add("13 b5  (No11)", _b57Add9Add13);
            SixNotesChords.Add("Maj13 b5  (No11)", _b5Maj7Add9Add13);
            SixNotesChords.Add("13 b5 #9  (No11)", _b57d9Add13);
            SixNotesChords.Add("Maj13 b5 #9  (No11)", _b5Maj7d9Add13);
            SixNotesChords.Add("m b5 b9 Add11 b13", _mb5b9Add11b13);
            SixNotesChords.Add("m Aug 6 b9 Add11", _mAug6b9Add11);
            SixNotesChords.Add("m Aug 11 b9", _mAug7b9Add11);
            SixNotesChords.Add("m Aug 6 b9 #11", _mAug6b9d11);
            SixNotesChords.Add("m Aug 7 b9 #11", _mAug7b9d11);
            SixNotesChords.Add("m b5 Add9 Add11 b13", _mb5Add9Add11b13);
            SixNotesChords.Add("m Aug 6 Add9 Add11", _mAug6Add9Add11);
            SixNotesChords.Add("m Aug 11", _mAug11);
            SixNotesChords.Add("m Aug Maj11", _mAugMaj7Add9Add11);
            SixNotesChords.Add("m Aug 6 Add9 #11", _mAug6Add9d11);
            SixNotesChords.Add("m Maj9 b5 b13", _mb5Maj7Add9b13);
            SixNotesChords.Add("m b5 b6 Add11 Add13", _mb5b6Add11Add13);
            SixNotesChords.Add("1/2Dim11 b13  (No9)", _mb57Add11b13);
            SixNotesChords.Add("m Maj11 b5 b13  (No9)", _mb5Maj7Add11b13);
            SixNotesChords.Add("m Aug Maj13  (No9)", _mAugMaj7Add11Add13);
            SixNotesChords.Add("m 6 b5 b9 Add11", _mb56b9Add11);
            SixNotesChords.Add("1/2Dim11 b9", _mb57b9Add11);
            SixNotesChords.Add("1/2Dim13 b9  (No11)", _mb57b9Add13);
            SixNotesChords.Add("Dim11", _mb56Add9Add11);
            SixNotesChords.Add("1/2Dim11", _mb57Add9Add11);
            SixNotesChords.Add("m Maj13 b5  (No11)", _mb5Maj7Add9Add13);
            SixNotesChords.Add("1/2Dim13  (No9)", _mb57Add11Add13);
            SixNotesChords.Add("m Maj13 b5  (No9)", _mb5Maj7Add11Add13);
            SixNotesChords.Add("Sus4 Aug 6 Add9 #11", _Sus4Aug6Add9d11);
            SixNotesChords.Add("Sus4 9 b5 b13", _Sus4b59b13);
            SixNotesChords.Add("Sus4 Maj9 b5 b13", _Sus4b5Maj7Add9b13);
            SixNotesChords.Add("Sus4 7 b5 b9 b13", _Sus4b57b9b13);
            SixNotesChords.Add("b9 Add11 b13", _b9Add11b13);

            // The seven-value entries start here.
            SevenNotesChords.Add("13 #9 #11", _7d9d11Add13);
            SevenNotesChords.Add("1/2Dim13", _mb57Add9Add11Add13);
            SevenNotesChords.Add("Dim11 b13", _mb56Add9Add11b13);
            SevenNotesChords.Add("Dim11 b9 b13", _mb56b9Add11b13);
            SevenNotesChords.Add("1/2Dim13 b9", _mb57b9Add11Add13);
            SevenNotesChords.Add("13 b9 #11", _7b9d11Add13);
            SevenNotesChords.Add("m Aug Maj13", _mAugMaj7Add9Add11Add13);
            SevenNotesChords.Add("Aug 6 b9 #9 #11", _Aug6b9d9d11);
            SevenNotesChords.Add("13 b5 b9 #9  (No11)", _b57b9d9Add13);
            SevenNotesChords.Add("Aug Maj13 #9 #11", _AugMaj7d9d11Add13);
            SevenNotesChords.Add("m Aug Maj13 #11", _mAugMaj7Add9d11Add13);
            SevenNotesChords.Add("13 b9 #9  (No11)", _7b9d9Add13);
            SevenNotesChords.Add("13 b9", _7b9Add11Add13);
            SevenNotesChords.Add("6 b9 #9 #11", _6b9d9d11);
            SevenNotesChords.Add("m Maj13 #11", _mMaj7Add9d11Add13);
            SevenNotesChords.Add("m Maj13 b5", _mMaj7b5Add9Add11Add13);
            SevenNotesChords.Add("Maj13 #9 #11", _Maj7d9d11Add13);
            SevenNotesChords.Add("7 b9 #9 b13", _7b9d9b13);
            SevenNotesChords.Add("7 b9 #9 #11", _7b9d9d11);
            SevenNotesChords.Add("11 b9 b13", _7b9Add11b13);
            SevenNotesChords.Add("m 13 b9 #11", _m7b9d11Add13);
            SevenNotesChords.Add("m 13 #11", _m7Add9d11Add13);
            SevenNotesChords.Add("Aug Maj13", _AugMaj7Add9Add11Add13);
            SevenNotesChords.Add("m Maj11 b5 b13", _mb5Maj7Add9Add11b13);
            SevenNotesChords.Add("Maj11 b13", _Maj7Add9Add11b13);
            SevenNotesChords.Add("m Maj11 b13", _mMaj7Add9Add11b13);
            SevenNotesChords.Add("m Maj13", _mMaj7Add9Add11Add13);
            SevenNotesChords.Add("Maj13", _Maj7Add9Add11Add13);
            SevenNotesChords.Add("m 13", _m13);
            SevenNotesChords.Add("m 13 b9", _m7b9Add11Add13);
            // The plain "13" key, for _13.
            SevenNotesChords.Add("13", _13);
            SevenNotesChords.Add("m 11 b13", _m11b13);
            SevenNotesChords.Add("m 11 b9 b13", _m7b9Add11b13);
            SevenNotesChords.Add("11 b13", _7Add9Add11b13);
            SevenNotesChords.Add("1/2Dim11 b13", _mb511b13);
            SevenNotesChords.Add("1/2Dim11 b9 b13", _mb57b9Add11b13);
            SevenNotesChords.Add("Aug Maj13 #11", _AugMaj7Add9d11Add13);
            SevenNotesChords.Add("Maj13 #11", _Maj7Add9d11Add13);
            SevenNotesChords.Add("7 b5 b9 #9 b13", _b57b9d9b13);
            SevenNotesChords.Add("13 #11", _7Add9d11Add13);


            // Runs only after all six size dictionaries are full, so AllChords receives every
            // entry added above. Any key repeated across two size dictionaries makes Add throw
            // here, partway through the copy.
            foreach ( var keyValuePair in TwoNotesChords)
            {
                AllChords.Add(keyValuePair.Key, keyValuePair.Value);
            }
            // Same copy for the three-value shapes, which share their set objects with
            // ThreeNotesChords.
            foreach (var keyValuePair in ThreeNotesChords)
            {
                AllChords.Add(keyValuePair.Key, keyValuePair.Value);
            }
            // Same copy for the four-value shapes.
            foreach (var keyValuePair in FourNotesChords)
            {
                AllChords.Add(keyValuePair.Key, keyValuePair.Value);
            }
            // Same copy for the five-value shapes.
            foreach (var keyValuePair in FiveNotesChords)
            {
                AllChords.Add(keyValuePair.Key, keyValuePair.Value);
            }
            // Same copy for the six-value shapes.
            foreach (var keyValuePair in SixNotesChords)
            {
                AllChords.Add(keyValuePair.Key, keyValuePair.Value);
            }
            // Same copy for the seven-value shapes, the last group added.
            foreach (var keyValuePair in SevenNotesChords)
            {
                AllChords.Add(keyValuePair.Key, keyValuePair.Value);
            }


            // Reached only if every Add above succeeded. If an exception occurs, the flag stays
            // false, but any entries already added remain in the dictionaries.
            ChordsDictionarysAllReadyInitialized = true;
        }
    }
}
