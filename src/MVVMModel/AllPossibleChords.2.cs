/*
 * Builds the class's static chord tables, mapping chord-name strings to chord members of the
 * class, with one table for each chord size from two notes up to seven. The six size tables are
 * filled first. Each is then copied in turn into the combined AllChords table, and only after the
 * last copy is ChordsDictionarysAllReadyInitialized set to true. All these tables and the flag are
 * static, so one run serves every instance and caller in the process. The method never reads the
 * flag itself, so its callers must make sure it runs only once.
 */
using Plugin.Maui.Audio;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Input;
using System.Timers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Runtime.Serialization.Json;

namespace DorveMex.MVVMModel
{
    public partial class AllPossibleChords
    {
        /// <summary>
        /// Fills everything in a fixed order: the size tables by rising note count, then AllChords
        /// from those tables in the same order, then the flag. Each Add stores whatever the named
        /// static member holds at the moment of the call. Keys are whole strings compared as
        /// written, including spaces, symbols such as "#" and "/", and the order of words. The key
        /// text and the member name often differ in spelling or word order. Lookups go only by the
        /// key, so renaming a member never changes its key.
        /// </summary>
        public static void InitializeChordsDictionarys()
        {
            // The two-note table has a single entry, "5" (root plus fifth). Because every table is
            // later merged into AllChords, no other table may reuse the exact string "5".
            TwoNotesChords.Add("5", _5);

            // Twelve three-note entries: the triads and their suspended, augmented and
            // flattened-fifth variants. For example, "Sus4 b5" is root, fourth and flat fifth,
            // which is three notes, so it sits here and not with the four-note chords.
            ThreeNotesChords.Add("Basic", _basic);
            ThreeNotesChords.Add("m", _m);
            ThreeNotesChords.Add("Sus2", _Sus2);
            ThreeNotesChords.Add("Sus4", _Sus4);
            ThreeNotesChords.Add("Aug", _Aug);
            ThreeNotesChords.Add("b5", _b5);
            ThreeNotesChords.Add("m Aug", _mAug);
            // "Dim" is the three-note triad. "Dim7" in the four-note table is a separate key with
            // its own value, because keys are matched as whole strings and a shared prefix does
            // not clash.
            ThreeNotesChords.Add("Dim", _Dim);
            ThreeNotesChords.Add("Sus2 Aug", _Sus2Aug);
            ThreeNotesChords.Add("Sus2 b5", _Sus2b5);
            ThreeNotesChords.Add("Sus4 Aug", _Sus4Aug);
            ThreeNotesChords.Add("Sus4 b5", _Sus4b5);

            // Four-note entries: a triad or suspended triad with one added or altered tone. Worked
            // check: "m 7" is root, minor third, fifth and minor seventh, four notes in all. "m 9"
            // adds the ninth, so it belongs to the five-note table.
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
            // Suspended entries combine the same way as the plain ones. For example, "Sus4 Add9"
            // is root, fourth, fifth and ninth, four notes.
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
            // Entries whose triad has a flattened fifth start with "b5" in the key, while the
            // minor ones further down use "m b5". Since matching is exact, "b5 b6" and "m b5 b6"
            // are two separate entries.
            FourNotesChords.Add("b5 b6", _b5b6);
            FourNotesChords.Add("Aug 6", _Aug6);
            FourNotesChords.Add("Aug 7", _Aug7);
            FourNotesChords.Add("Aug Maj7", _AugMaj7);
            FourNotesChords.Add("b5 b9", _b5b9);
            FourNotesChords.Add("b5 Add9", _b5Add9);
            FourNotesChords.Add("b5 #9", _b5d9);
            // Word order in the key does not follow the member name. "6 b5" stores _b56, "7 b5"
            // stores _b57 and "Maj7 b5" stores _b5Maj7, so a lookup must use the key's own order.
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
            // "1/2Dim7" is an ordinary string key that contains a slash. It and "Dim7" just above
            // are distinct entries with distinct values.
            FourNotesChords.Add("1/2Dim7", _DemiDim7);
            FourNotesChords.Add("m Maj7 b5", _mb5Maj7);
            FourNotesChords.Add("Sus2 b5 b6", _Sus2b5b6);
            FourNotesChords.Add("Sus2 Aug 6", _Sus2Aug6);
            FourNotesChords.Add("Sus2 Aug 7", _Sus2Aug7);
            FourNotesChords.Add("Sus2 Aug Maj7", _Sus2AugMaj7);
            FourNotesChords.Add("Sus2 6 b5", _Sus2b56);
            FourNotesChords.Add("Sus2 7 b5", _Sus2b57);
            FourNotesChords.Add("Sus2 Maj7 b5", _Sus2b5Maj7);
            // The suspended augmented and suspended flat-fifth four-note chords fill the end of
            // this table. For example, "Sus4 Aug 7" is root, fourth, sharp fifth and minor
            // seventh.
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

            // The five-note table opens with three suspended chords that carry both a seventh and
            // a b13. For example, "Sus4 Maj7 b13" is root, fourth, fifth, major seventh and flat
            // thirteenth, five notes.
            FiveNotesChords.Add("Sus4 Maj7 b13", _Sus4Maj7b13);
            FiveNotesChords.Add("Sus2 Maj7 b13", _Sus2Maj7b13);
            FiveNotesChords.Add("Sus2 7 b13", _Sus27b13);

            // Some keys use the short chord-symbol spelling while the member keeps a spelled-out
            // form. "Aug 9" stores _Aug7Add9, and further down "Maj9" stores _Maj7Add9 and "9"
            // stores _9.
            FiveNotesChords.Add("Aug 9", _Aug7Add9);
            FiveNotesChords.Add("Aug 6 Add9", _Aug6Add9);
            // Two altered ninths can share one chord. "b9 #9" is root, third, fifth, flat ninth
            // and sharp ninth, five notes.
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
            FiveNotesChords.Add("m Aug Maj13  (No9)(No11)", _mMaj13AugNo9No11);
            FiveNotesChords.Add("Maj9", _Maj7Add9);
            FiveNotesChords.Add("#9 #11", _d9d11);
            FiveNotesChords.Add("b6 #9", _b6d9);
            FiveNotesChords.Add("6 #9", _6d9);
            FiveNotesChords.Add("7 #9", _7d9);
            FiveNotesChords.Add("Maj7 #9", _Maj7d9);
            FiveNotesChords.Add("b6 Add11", _b6Add11);
            FiveNotesChords.Add("6 Add11", _6Add11);
            // Keys that leave out tones carry a suffix after two spaces, as in "11  (No9)". That
            // spacing is part of the key, so a lookup written with one space does not match this
            // entry. "11  (No9)" is root, third, fifth, minor seventh and eleventh, five notes.
            // The full "11", which adds the ninth, is in the six-note table.
            FiveNotesChords.Add("11  (No9)", _7Add11);
            FiveNotesChords.Add("Maj11  (No9)", _Maj7Add11);
            FiveNotesChords.Add("6 #11", _6d11);
            FiveNotesChords.Add("7 #11", _7d11);
            FiveNotesChords.Add("Maj7 #11", _Maj7d11);
            FiveNotesChords.Add("7 b13", _7b13);
            FiveNotesChords.Add("Maj7 b13", _Maj7b13);
            // "13  (No9)(No11)" here, "13  (No9)" and "13  (No11)" in the six-note table, and "13"
            // in the seven-note table all share one base name. Only the suffix keeps them apart
            // once every table is merged into AllChords, so dropping a suffix would make two
            // tables add the same key.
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
            // The suspended five-note chords here pair a sixth or seventh with b9 or b13. For
            // example, "Sus4 7 b9" is root, fourth, fifth, minor seventh and flat ninth.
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
            // The minor augmented five-note entries follow. For example, "m Aug 9" is root, minor
            // third, sharp fifth, minor seventh and ninth.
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
            // The diminished five-note entries add one tone to the four-note "Dim7" or "1/2Dim7".
            // For example, "Dim7 b13" is four notes plus b13, five in all.
            FiveNotesChords.Add("Dim7 b13", _Dim7b13);
            FiveNotesChords.Add("1/2Dim7 b13", DemiDim7b13);
            FiveNotesChords.Add("m Aug Maj7 #11", _mAugMaj7d11);
            FiveNotesChords.Add("m b5 b9 Add11", _mb5b9Add11);
            // "1/2Dim9" stores _DemiDim7Add9, and a few lines on "1/2Dim11  (No9)" and "1/2Dim13
            // (No9)(No11)" store members named with mb57. A key's prefix does not tell which
            // member name it maps to.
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
            // "Dim11  (No9)" stores _mb56Add11 and is the last five-note entry. "Dim11", which
            // adds the ninth, follows in the six-note table.
            FiveNotesChords.Add("Dim11  (No9)", _mb56Add11);

            // Six-note entries: mostly a seventh or sixth chord with two further tones. For
            // example, "9 #11" is root, third, fifth, minor seventh, ninth and sharp eleventh, six
            // notes.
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
            // "11" is the full eleventh, ninth included: root, third, fifth, minor seventh, ninth
            // and eleventh, six notes. It is the counterpart of the five-note "11  (No9)".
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
            // "Aug Maj13  (No9)" stores _Maj13AugNo9, while "Maj13  (No9)" on the next line stores
            // _Maj7Add11Add13. The keys differ only by "Aug ", and matching is exact, so both
            // survive the merge.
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
            // "13  (No11)" keeps the ninth and drops the eleventh, six notes. It differs from "13
            // (No9)" earlier in this table only in the suffix, and both must stay distinct for the
            // merge.
            SixNotesChords.Add("13  (No11)", _7Add9Add13);
            SixNotesChords.Add("m Maj13  (No11)", _mMaj7Add9Add13);
            SixNotesChords.Add("m 11 b13  (No9)", _m7Add11b13);
            SixNotesChords.Add("m Maj11 b13  (No9)", _mMaj7Add11b13);
            SixNotesChords.Add("m 13  (No9)", _m67Add11Add13);
            SixNotesChords.Add("m Maj13  (No9)", _mMaj7Add11Add13);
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
            // The minor flat-fifth and minor augmented six-note entries follow. For example, "m
            // Aug 11" is root, minor third, sharp fifth, minor seventh, ninth and eleventh.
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
            // "Dim11" stores _mb56Add9Add11, six notes. Adding b13 gives "Dim11 b13" in the
            // seven-note table.
            SixNotesChords.Add("Dim11", _mb56Add9Add11);
            SixNotesChords.Add("1/2Dim11", _mb57Add9Add11);
            SixNotesChords.Add("m Maj13 b5  (No11)", _mb5Maj7Add9Add13);
            SixNotesChords.Add("1/2Dim13  (No9)", _mb57Add11Add13);
            SixNotesChords.Add("m Maj13 b5  (No9)", _mb5Maj7Add11Add13);
            SixNotesChords.Add("Sus4 Aug 6 Add9 #11", _Sus4Aug6Add9d11);
            SixNotesChords.Add("Sus4 9 b5 b13", _Sus4b59b13);
            SixNotesChords.Add("Sus4 Maj9 b5 b13", _Sus4b5Maj7Add9b13);
            SixNotesChords.Add("Sus4 7 b5 b9 b13", _Sus4b57b9b13);
            // "b9 Add11 b13" is the last six-note entry. A new name added to any table must not
            // match a key already in any other table, or the merge below would add it twice.
            SixNotesChords.Add("b9 Add11 b13", _b9Add11b13);

            // Seven-note entries: a seventh chord with three further tones. For example, "13 #9
            // #11" is root, third, fifth, minor seventh, sharp ninth, sharp eleventh and
            // thirteenth, seven notes.
            SevenNotesChords.Add("13 #9 #11", _7d9d11Add13);
            // "1/2Dim13" is the full form of the six-note "1/2Dim13  (No11)" and "1/2Dim13
            // (No9)". Its key has no suffix because no tone is left out.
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
            // "m Maj13 b5" stores _mMaj7b5Add9Add11Add13, while the six-note "m Maj13 b5  (No11)"
            // stores _mb5Maj7Add9Add13. Members for related keys are not named in one pattern.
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
            // "13" and "m 13" are the full thirteenth chords, so they carry no suffix.
            SevenNotesChords.Add("13", _13);
            SevenNotesChords.Add("m 11 b13", _m11b13);
            SevenNotesChords.Add("m 11 b9 b13", _m7b9Add11b13);
            SevenNotesChords.Add("11 b13", _7Add9Add11b13);
            SevenNotesChords.Add("1/2Dim11 b13", _mb511b13);
            SevenNotesChords.Add("1/2Dim11 b9 b13", _mb57b9Add11b13);
            SevenNotesChords.Add("Aug Maj13 #11", _AugMaj7Add9d11Add13);
            SevenNotesChords.Add("Maj13 #11", _Maj7Add9d11Add13);
            // "7 b5 b9 #9 b13" is root, third, flat fifth, minor seventh, flat ninth, sharp ninth
            // and flat thirteenth, seven notes.
            SevenNotesChords.Add("7 b5 b9 #9 b13", _b57b9d9b13);
            SevenNotesChords.Add("13 #11", _7Add9d11Add13);


            // The six copy loops run in rising note-count order and add each table's pairs to
            // AllChords unchanged. The size tables keep their own entries, so afterwards a name is
            // in both its size table and AllChords.
            foreach (var item in TwoNotesChords)
            {
                AllChords.Add(item.Key, item.Value);
            }
            // Because everything lands in one table, a name must be unique across all six size
            // tables, not only within its own.
            foreach (var item in ThreeNotesChords)
            {
                AllChords.Add(item.Key, item.Value);
            }
            foreach (var item in FourNotesChords)
            {
                AllChords.Add(item.Key, item.Value);
            }
            // The five-note table is the largest group copied here, 137 entries.
            foreach (var item in FiveNotesChords)
            {
                AllChords.Add(item.Key, item.Value);
            }
            foreach (var item in SixNotesChords)
            {
                AllChords.Add(item.Key, item.Value);
            }
            // With every Add succeeding, the tables supply 1, 12, 73, 137, 110 and 40 entries, so
            // 373 names are copied into AllChords.
            foreach (var item in SevenNotesChords)
            {
                AllChords.Add(item.Key, item.Value);
            }

            // Set last, so it becomes true only after every table and every copy has been filled.
            // If any Add throws part-way, the method exits before this line and the flag keeps its
            // earlier value. Since the method never checks the flag, a caller that runs it twice
            // would add every name again.
            ChordsDictionarysAllReadyInitialized = true;
        }
    }
}
