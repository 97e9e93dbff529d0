/*
 * Fills the chord interval tables in the static constructor, which runs before any static member
 * of AllPossibleChords is used. Each table is a list of distinct values from 0 to 11 in ascending
 * order, starting at 0. The tables are grouped by length, from two entries up to seven. After the
 * tables, the constructor creates seven empty string-keyed dictionaries and sets the readiness
 * flag to false. Any code that fills those dictionaries from these tables therefore runs only
 * after every table holds its values.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;

using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Layouts;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Alerts;

using Plugin.Maui.Audio;

using DorveMex.MVVMModel;
using static DorveMex.MVVMModel.PageWaveKeyBoardModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using static DorveMex.MVVMModel.ArpeggioPatternHandler;
using Microsoft.Maui.Animations;
using System.Reflection.Emit;

namespace DorveMex.MVVMModel
{
    public partial class AllPossibleChords
    {
        /// <summary>
        /// The runtime runs a static constructor at most once, on the first access to a static
        /// member or the first instance creation, and blocks other threads until it finishes. If
        /// any assignment here threw, every later use of the type would raise
        /// TypeInitializationException. Every value is a literal, so the only work is allocation.
        /// </summary>
        static AllPossibleChords()
        {
            // _5 is the only two-entry list. Every list below keeps the same shape: it starts at
            // 0, its values rise strictly, and no value exceeds 11.
            _5 = [0, 7];
            // The three-entry lists run from here through _Sus4b5, and each varies only the two
            // upper values above 0. The numbers line up with semitone distances above a root
            // within one octave: [0, 4, 7] is the major triad and [0, 3, 7] is the minor one.
            _basic = [0, 4, 7];
            _m = [0, 3, 7];
            _Sus2 = [0, 2, 7];
            _Sus4 = [0, 5, 7];
            // _Aug is evenly spaced: its steps are 4, 4, then 4 more back to 12. Measuring from
            // any of its notes gives the same list again. Starting at 4, the values 4, 8 and 0
            // become 0, 4 and 8.
            _Aug = [0, 4, 8];
            _b5 = [0, 4, 6];
            _mAug = [0, 3, 8];
            // _Dim steps by 3 and 3, and then needs 6 to reach 12. Unlike _Dim7 further down,
            // restarting it from another note gives a different list.
            _Dim = [0, 3, 6];
            _Sus2Aug = [0, 2, 8];
            _Sus2b5 = [0, 2, 6];
            _Sus4Aug = [0, 5, 8];
            _Sus4b5 = [0, 5, 6];
            // The four-entry lists start here and run through _Sus4b5Add9. They are grouped by the
            // three-note family they extend, not sorted numerically. For example, _Sus4b5Add9 [0,
            // 2, 5, 6] comes after _Sus4b5Maj7 [0, 5, 6, 11].
            _b9 = [0, 1, 4, 7];
            _Add9 = [0, 2, 4, 7];
            // _d9 holds both 3 and 4, so the presence of 3 does not by itself place a list in the
            // minor family. The grouping follows the names, not any single value.
            _d9 = [0, 3, 4, 7];
            _Add11 = [0, 4, 5, 7];
            _d11 = [0, 4, 6, 7];
            _b6 = [0, 4, 7, 8];
            // Different entries can be rotations of one another. Restart _6 [0, 4, 7, 9] from its
            // 9: subtracting 9 modulo 12 turns 9, 0, 4 and 7 into 0, 3, 7 and 10, which is exactly
            // _m7.
            _6 = [0, 4, 7, 9];
            _7 = [0, 4, 7, 10];
            _Maj7 = [0, 4, 7, 11];
            _mb9 = [0, 1, 3, 7];
            _mAdd9 = [0, 2, 3, 7];
            _mAdd11 = [0, 3, 5, 7];
            _md11 = [0, 3, 6, 7];
            _mb6 = [0, 3, 7, 8];
            _m6 = [0, 3, 7, 9];
            _m7 = [0, 3, 7, 10];
            _mMaj7 = [0, 3, 7, 11];
            _Sus2d11 = [0, 2, 6, 7];
            _Sus2b6 = [0, 2, 7, 8];
            _Sus26 = [0, 2, 7, 9];
            _Sus27 = [0, 2, 7, 10];
            _Sus2Maj7 = [0, 2, 7, 11];
            _Sus4Add9 = [0, 2, 5, 7];
            _Sus4b9 = [0, 1, 5, 7];
            _Sus4b6 = [0, 5, 7, 8];
            _Sus46 = [0, 5, 7, 9];
            _Sus47 = [0, 5, 7, 10];
            _Sus4Maj7 = [0, 5, 7, 11];
            _Augb9 = [0, 1, 4, 8];
            _AugAdd9 = [0, 2, 4, 8];
            _Augd9 = [0, 3, 4, 8];
            _AugAdd11 = [0, 4, 5, 8];
            _b5b6 = [0, 4, 6, 8];
            _Aug6 = [0, 4, 8, 9];
            _Aug7 = [0, 4, 8, 10];
            _AugMaj7 = [0, 4, 8, 11];
            _b5b9 = [0, 1, 4, 6];
            _b5Add9 = [0, 2, 4, 6];
            _b5d9 = [0, 3, 4, 6];
            _b56 = [0, 4, 6, 9];
            _b57 = [0, 4, 6, 10];
            _b5Maj7 = [0, 4, 6, 11];
            _mAugb9 = [0, 1, 3, 8];
            _mAugAdd9 = [0, 2, 3, 8];
            _mAugAdd11 = [0, 3, 5, 8];
            _mb5b6 = [0, 3, 6, 8];
            _mAug6 = [0, 3, 8, 9];
            _mAug7 = [0, 3, 8, 10];
            _mAugMaj7 = [0, 3, 8, 11];
            _mb5b9 = [0, 1, 3, 6];
            _mb5Add9 = [0, 2, 3, 6];
            _mb5Add11 = [0, 3, 5, 6];
            // _Dim7 steps by 3 four times to close the octave. Restarting it from 3, 6 or 9
            // reproduces [0, 3, 6, 9], so the list matches itself from all four of its notes.
            _Dim7 = [0, 3, 6, 9];
            // _DemiDim7 is _m6 [0, 3, 7, 9] restarted from 9. Subtracting 9 modulo 12 gives 0, 3,
            // 6 and 10 after sorting.
            _DemiDim7 = [0, 3, 6, 10];
            _mb5Maj7 = [0, 3, 6, 11];
            _Sus2b5b6 = [0, 2, 6, 8];
            _Sus2Aug6 = [0, 2, 8, 9];
            _Sus2Aug7 = [0, 2, 8, 10];
            _Sus2AugMaj7 = [0, 2, 8, 11];
            _Sus2b56 = [0, 2, 6, 9];
            _Sus2b57 = [0, 2, 6, 10];
            _Sus2b5Maj7 = [0, 2, 6, 11];
            _Sus4Augb9 = [0, 1, 5, 8];
            _Sus4AugAdd9 = [0, 2, 5, 8];
            _Sus4b5b6 = [0, 5, 6, 8];
            _Sus4Aug6 = [0, 5, 8, 9];
            _Sus4Aug7 = [0, 5, 8, 10];
            _Sus4AugMaj7 = [0, 5, 8, 11];
            _Sus4b5b9 = [0, 1, 5, 6];
            _Sus4b56 = [0, 5, 6, 9];
            _Sus4b57 = [0, 5, 6, 10];
            _Sus4b5Maj7 = [0, 5, 6, 11];
            _Sus4b5Add9 = [0, 2, 5, 6];

            // 5 notes scales
            _mMaj13AugNo9No11 = [0, 3, 8, 9, 11];
            _Sus27b13 = [0, 2, 7, 8, 10];
            _b9d9 = [0, 1, 3, 4, 7];
            _b9Add11 = [0, 1, 4, 5, 7];
            _b9d11 = [0, 1, 4, 6, 7];
            _b6b9 = [0, 1, 4, 7, 8];
            _6b9 = [0, 1, 4, 7, 9];
            _7b9 = [0, 1, 4, 7, 10];
            _Add9Add11 = [0, 2, 4, 5, 7];
            _Add9d11 = [0, 2, 4, 6, 7];
            _b6Add9 = [0, 2, 4, 7, 8];
            _6Add9 = [0, 2, 4, 7, 9];
            // _9 is _7 [0, 4, 7, 10] with 2 inserted. _m9 below follows the same pattern: _m7 [0,
            // 3, 7, 10] plus 2.
            _9 = [0, 2, 4, 7, 10];
            _Maj7Add9 = [0, 2, 4, 7, 11];
            _d9d11 = [0, 3, 4, 6, 7];
            _b6d9 = [0, 3, 4, 7, 8];
            _6d9 = [0, 3, 4, 7, 9];
            _7d9 = [0, 3, 4, 7, 10];
            _Maj7d9 = [0, 3, 4, 7, 11];
            _b6Add11 = [0, 4, 5, 7, 8];
            _6Add11 = [0, 4, 5, 7, 9];
            _7Add11 = [0, 4, 5, 7, 10];
            _Maj7Add11 = [0, 4, 5, 7, 11];
            _6d11 = [0, 4, 6, 7, 9];
            _7d11 = [0, 4, 6, 7, 10];
            _Maj7d11 = [0, 4, 6, 7, 11];
            _7b13 = [0, 4, 7, 8, 10];
            _Maj7b13 = [0, 4, 7, 8, 11];
            _7Add13 = [0, 4, 7, 9, 10];
            _Maj7Add13 = [0, 4, 7, 9, 11];
            _mb9Add11 = [0, 1, 3, 5, 7];
            _mb9d11 = [0, 1, 3, 6, 7];
            _mb6b9 = [0, 1, 3, 7, 8];
            _m6b9 = [0, 1, 3, 7, 9];
            _m7b9 = [0, 1, 3, 7, 10];
            _mAdd9Add11 = [0, 2, 3, 5, 7];
            _mAdd9d11 = [0, 2, 3, 6, 7];
            _mb6Add9 = [0, 2, 3, 7, 8];
            _m6Add9 = [0, 2, 3, 7, 9];
            _m9 = [0, 2, 3, 7, 10];
            _mMaj7Add9 = [0, 2, 3, 7, 11];
            _mb6Add11 = [0, 3, 5, 7, 8];
            _m6Add11 = [0, 3, 5, 7, 9];
            _m7Add11 = [0, 3, 5, 7, 10];
            _mMaj7Add11 = [0, 3, 5, 7, 11];
            _m6d11 = [0, 3, 6, 7, 9];
            _m7d11 = [0, 3, 6, 7, 10];
            _mMaj7d11 = [0, 3, 6, 7, 11];
            _m7b13 = [0, 3, 7, 8, 10];
            _mMaj7b13 = [0, 3, 7, 8, 11];
            _m7Add13 = [0, 3, 7, 9, 10];
            _mMaj7Add13 = [0, 3, 7, 9, 11];
            _Sus26d11 = [0, 2, 6, 7, 9];
            _Sus27d11 = [0, 2, 6, 7, 10];
            _Sus2Maj7d11 = [0, 2, 6, 7, 11];
            _Sus2Maj7b13 = [0, 2, 7, 8, 11];
            _Sus4b6b9 = [0, 1, 5, 7, 8];
            _Sus46b9 = [0, 1, 5, 7, 9];
            _Sus47b9 = [0, 1, 5, 7, 10];
            _Sus4Maj7b13 = [0, 5, 7, 8, 11];
            _Sus47b13 = [0, 5, 7, 8, 10];
            _Augb9d9 = [0, 1, 3, 4, 8];
            _Augb9Add11 = [0, 1, 4, 5, 8];
            _b5b6b9 = [0, 1, 4, 6, 8];
            _Aug6b9 = [0, 1, 4, 8, 9];
            _Aug7b9 = [0, 1, 4, 8, 10];
            _AugAdd9Add11 = [0, 2, 4, 5, 8];
            _b5b6Add9 = [0, 2, 4, 6, 8];
            _Aug6Add9 = [0, 2, 4, 8, 9];
            _AugMaj7Add9 = [0, 2, 4, 8, 11];
            _b5b6d9 = [0, 3, 4, 6, 8];
            _Aug6d9 = [0, 3, 4, 8, 9];
            _Aug7d9 = [0, 3, 4, 8, 10];
            _AugMaj7d9 = [0, 3, 4, 8, 11];
            _Aug6Add11 = [0, 4, 5, 8, 9];
            _Aug7Add11 = [0, 4, 5, 8, 10];
            _AugMaj7Add11 = [0, 4, 5, 8, 11];
            _Aug6d11 = [0, 4, 6, 8, 9];
            _b57b13 = [0, 4, 6, 8, 10];
            _b5Maj7b13 = [0, 4, 6, 8, 11];
            _AugMaj7Add13 = [0, 4, 8, 9, 11];
            _b5b9d9 = [0, 1, 3, 4, 6];
            _b56b9 = [0, 1, 4, 6, 9];
            _b57b9 = [0, 1, 4, 6, 10];
            _b56Add9 = [0, 2, 4, 6, 9];
            _b59 = [0, 2, 4, 6, 10];
            _b5Maj7Add9 = [0, 2, 4, 6, 11];
            _b56d9 = [0, 3, 4, 6, 9];
            _b57d9 = [0, 3, 4, 6, 10];
            _b5Maj7d9 = [0, 3, 4, 6, 11];
            _b57Add13 = [0, 4, 6, 9, 10];
            _b5Maj7Add13 = [0, 4, 6, 9, 11];
            _mAugb9Add11 = [0, 1, 3, 5, 8];
            _mb5b6b9 = [0, 1, 3, 6, 8];
            _mAug6b9 = [0, 1, 3, 8, 9];
            _mAug7b9 = [0, 1, 3, 8, 10];
            _mAugAdd9Add11 = [0, 2, 3, 5, 8];
            _mb5b6Add9 = [0, 2, 3, 6, 8];
            _mAug6Add9 = [0, 2, 3, 8, 9];
            _mAug9 = [0, 2, 3, 8, 10];
            _mAugMaj7Add9 = [0, 2, 3, 8, 11];
            _mb5b6Add11 = [0, 3, 5, 6, 8];
            _mAug6Add11 = [0, 3, 5, 8, 9];
            _mAug7Add11 = [0, 3, 5, 8, 10];
            _mAugMaj7Add11 = [0, 3, 5, 8, 11];
            _Dim7b13 = [0, 3, 6, 8, 9];
            // This entry keeps its own name form and, like the rest, is a five-entry list starting
            // at 0 and rising to 10.
            DemiDim7b13 = [0, 3, 6, 8, 10];
            _mAugMaj7d11 = [0, 3, 6, 8, 11];
            _mb5b9Add11 = [0, 1, 3, 5, 6];
            _DemiDim7b9 = [0, 1, 3, 6, 10];
            _mb5Add9Add11 = [0, 2, 3, 5, 6];
            _Dim7Add9 = [0, 2, 3, 6, 9];
            _Dim7b9 = [0, 1, 3, 6, 9];
            _mb5Maj7Add9 = [0, 2, 3, 6, 11];
            _mb57Add11 = [0, 3, 5, 6, 10];
            _mb5Maj7Add11 = [0, 3, 5, 6, 11];
            _mb57Add13 = [0, 3, 6, 9, 10];
            _DemiDim7Add9 = [0, 2, 3, 6, 10];
            _mMaj13b5No9No11 = [0, 3, 6, 9, 11];
            _Sus4b5Add9b13 = [0, 2, 5, 6, 8];
            _Sus2Aug6d11 = [0, 2, 6, 8, 9];
            _Sus2Aug7d11 = [0, 2, 6, 8, 10];
            _Sus2AugMaj7d11 = [0, 2, 6, 8, 11];
            _Sus4Aug9 = [0, 2, 5, 8, 10];
            _Sus4b56Add9 = [0, 2, 5, 6, 9];
            _Sus4b59 = [0, 2, 5, 6, 10];
            _Sus4b5Maj7Add9 = [0, 2, 5, 6, 11];
            _Sus4b5b9b13 = [0, 1, 5, 6, 8];
            _Sus4Aug6b9 = [0, 1, 5, 8, 9];
            _Sus4Aug7b9 = [0, 1, 5, 8, 10];
            _Sus4Aug6d11 = [0, 5, 6, 8, 9];
            _Sus4Aug7d11 = [0, 5, 6, 8, 10];
            _Sus4AugMaj7d11 = [0, 5, 6, 8, 11];
            _Sus4b56b9 = [0, 1, 5, 6, 9];
            _Sus4b57b9 = [0, 1, 5, 6, 10];
            _mb56Add11 = [0, 3, 5, 6, 9];
            _Aug7Add9 = [0, 2, 4, 8, 10];
            // The six-entry lists start here and run through _b9Add11b13. _6Add9Add11 [0, 2, 4, 5,
            // 7, 9] is the five-entry _6Add9 [0, 2, 4, 7, 9] with 5 inserted between 4 and 7.
            _6Add9Add11 = [0, 2, 4, 5, 7, 9];
            _6Augb9d9 = [0, 1, 3, 4, 8, 9];
            _6b9d9 = [0, 1, 3, 4, 7, 9];
            _7b9d9 = [0, 1, 3, 4, 7, 10];
            _6b9Add11 = [0, 1, 4, 5, 7, 9];
            _7b9Add11 = [0, 1, 4, 5, 7, 10];
            _6b9d11 = [0, 1, 4, 6, 7, 9];
            _7b9d11 = [0, 1, 4, 6, 7, 10];
            _7b9b13 = [0, 1, 4, 7, 8, 10];
            _7b9Add13 = [0, 1, 4, 7, 9, 10];
            _Add9Add11b13 = [0, 2, 4, 5, 7, 8];
            // _11 is _9 [0, 2, 4, 7, 10] with 5 inserted, giving [0, 2, 4, 5, 7, 10].
            _11 = [0, 2, 4, 5, 7, 10];
            _Maj7Add9Add11 = [0, 2, 4, 5, 7, 11];
            _6Add9d11 = [0, 2, 4, 6, 7, 9];
            _9d11 = [0, 2, 4, 6, 7, 10];
            _Maj7Add9d11 = [0, 2, 4, 6, 7, 11];
            _9b13 = [0, 2, 4, 7, 8, 10];
            _mMaj7Add9b13 = [0, 2, 3, 7, 8, 11];
            _Maj7Add9b13 = [0, 2, 4, 7, 8, 11];
            _Maj7Add9Add13 = [0, 2, 4, 7, 9, 11];
            _6d9d11 = [0, 3, 4, 6, 7, 9];
            _7d9d11 = [0, 3, 4, 6, 7, 10];
            _Maj7d9d11 = [0, 3, 4, 6, 7, 11];
            _7d9b13 = [0, 3, 4, 7, 8, 10];
            _7d9Add13 = [0, 3, 4, 7, 9, 10];
            _Maj7d9Add13 = [0, 3, 4, 7, 9, 11];
            _7Add11b13 = [0, 4, 5, 7, 8, 10];
            _7Add11Add13 = [0, 4, 5, 7, 9, 10];
            _Maj13AugNo9 = [0, 4, 5, 8, 9, 11];
            _Maj7Add11Add13 = [0, 4, 5, 7, 9, 11];
            _7d11Add13 = [0, 4, 6, 7, 9, 10];
            _Maj7d11Add13 = [0, 4, 6, 7, 9, 11];
            _mb9Add11b13 = [0, 1, 3, 5, 7, 8];
            _m6b9Add11 = [0, 1, 3, 5, 7, 9];
            _m7b9Add11 = [0, 1, 3, 5, 7, 10];
            _m6b9d11 = [0, 1, 3, 6, 7, 9];
            _m7b9d11 = [0, 1, 3, 6, 7, 10];
            _m7b9b13 = [0, 1, 3, 7, 8, 10];
            _m7b9Add13 = [0, 1, 3, 7, 9, 10];
            _mAdd9Add11b13 = [0, 2, 3, 5, 7, 8];
            _m6Add9Add11 = [0, 2, 3, 5, 7, 9];
            _m11 = [0, 2, 3, 5, 7, 10];
            _mMaj7Add9Add11 = [0, 2, 3, 5, 7, 11];
            _m6Add9d11 = [0, 2, 3, 6, 7, 9];
            _m9d11 = [0, 2, 3, 6, 7, 10];
            _m9b13 = [0, 2, 3, 7, 8, 10];
            _m7Add9Add13 = [0, 2, 3, 7, 9, 10];
            _7Add9Add13 = [0, 2, 4, 7, 9, 10];
            _mMaj7Add9Add13 = [0, 2, 3, 7, 9, 11];
            _m7Add11b13 = [0, 3, 5, 7, 8, 10];
            _mMaj7Add11b13 = [0, 3, 5, 7, 8, 11];
            _m67Add11Add13 = [0, 3, 5, 7, 9, 10];
            _mMaj7Add11Add13 = [0, 3, 5, 7, 9, 11];
            _m7d11Add13 = [0, 3, 6, 7, 9, 10];
            _mMaj7d11Add13 = [0, 3, 6, 7, 9, 11];
            _Sus47b9b13 = [0, 1, 5, 7, 8, 10];
            _b5b9d9b13 = [0, 1, 3, 4, 6, 8];
            _Aug7b9d9 = [0, 1, 3, 4, 8, 10];
            _Aug7b9Add11 = [0, 1, 4, 5, 8, 10];
            _Aug6b9d11 = [0, 1, 4, 6, 8, 9];
            _b57b9b13 = [0, 1, 4, 6, 8, 10];
            _Aug6Add9Add11 = [0, 2, 4, 5, 8, 9];
            _Aug11 = [0, 2, 4, 5, 8, 10];
            _AugMaj7Add9Add11 = [0, 2, 4, 5, 8, 11];
            _Aug6Add9d11 = [0, 2, 4, 6, 8, 9];
            // _b59b13 steps by 2 six times and lands back on 12. Restarting it from any of its
            // values yields the same six numbers, just as _Dim7 does with steps of 3.
            _b59b13 = [0, 2, 4, 6, 8, 10];
            _b5Maj7Add9b13 = [0, 2, 4, 6, 8, 11];
            _AugMaj7Add9Add13 = [0, 2, 4, 8, 9, 11];
            _Aug6d9d11 = [0, 3, 4, 6, 8, 9];
            _b57d9b13 = [0, 3, 4, 6, 8, 10];
            _b5Maj7d9b13 = [0, 3, 4, 6, 8, 11];
            _AugMaj7d11Add13 = [0, 4, 6, 8, 9, 11];
            _b56b9d9 = [0, 1, 3, 4, 6, 9];
            _b57b9d9 = [0, 1, 3, 4, 6, 10];
            _b57b9Add13 = [0, 1, 4, 6, 9, 10];
            _b57Add9Add13 = [0, 2, 4, 6, 9, 10];
            _b5Maj7Add9Add13 = [0, 2, 4, 6, 9, 11];
            _b57d9Add13 = [0, 3, 4, 6, 9, 10];
            _b5Maj7d9Add13 = [0, 3, 4, 6, 9, 11];
            _mb5b9Add11b13 = [0, 1, 3, 5, 6, 8];
            _mAug6b9Add11 = [0, 1, 3, 5, 8, 9];
            _mAug7b9Add11 = [0, 1, 3, 5, 8, 10];
            _mAug6b9d11 = [0, 1, 3, 6, 8, 9];
            _mAug7b9d11 = [0, 1, 3, 6, 8, 10];
            _mb5Add9Add11b13 = [0, 2, 3, 5, 6, 8];
            _mAug6Add9Add11 = [0, 2, 3, 5, 8, 9];
            _mAug11 = [0, 2, 3, 5, 8, 10];
            _mAugMaj7Add9Add11 = [0, 2, 3, 5, 8, 11];
            _mAug6Add9d11 = [0, 2, 3, 6, 8, 9];
            _mb57Add9b13 = [0, 2, 3, 6, 8, 10];
            _mb5Maj7Add9b13 = [0, 2, 3, 6, 8, 11];
            _mb5b6Add11Add13 = [0, 3, 5, 6, 8, 9];
            _mb57Add11b13 = [0, 3, 5, 6, 8, 10];
            _mb5Maj7Add11b13 = [0, 3, 5, 6, 8, 11];
            _mAugMaj7Add11Add13 = [0, 3, 5, 8, 9, 11];
            _mb56b9Add11 = [0, 1, 3, 5, 6, 9];
            _mb57b9Add11 = [0, 1, 3, 5, 6, 10];
            _mb57b9Add13 = [0, 1, 3, 6, 9, 10];
            _mb56Add9Add11 = [0, 2, 3, 5, 6, 9];
            _mb57Add9Add11 = [0, 2, 3, 5, 6, 10];
            _mb57Add9Add13 = [0, 2, 3, 6, 9, 10];
            _mb5Maj7Add9Add13 = [0, 2, 3, 6, 9, 11];
            _mb57Add11Add13 = [0, 3, 5, 6, 9, 10];
            _mb5Maj7Add11Add13 = [0, 3, 5, 6, 9, 11];
            _Sus4Aug6Add9d11 = [0, 2, 5, 6, 8, 9];
            _Sus4b59b13 = [0, 2, 5, 6, 8, 10];
            _Sus4b5Maj7Add9b13 = [0, 2, 5, 6, 8, 11];
            // _13b5 [0, 2, 5, 6, 9, 10] holds 5 but not 4. It follows the same ascending,
            // zero-based shape as its neighbours.
            _13b5 = [0, 2, 5, 6, 9, 10];
            _Sus4b57b9b13 = [0, 1, 5, 6, 8, 10];
            _b9Add11b13 = [0, 1, 4, 5, 7, 8];
            // The seven-entry lists run from here to the end and are the longest in the class.
            // Each still starts at 0 and uses at most seven of the twelve possible values.
            _7d9d11Add13 = [0, 3, 4, 6, 7, 9, 10];
            _m7Add9d11Add13 = [0, 2, 3, 6, 7, 9, 10];
            _mb57Add9Add11Add13 = [0, 2, 3, 5, 6, 9, 10];
            _mb56Add9Add11b13 = [0, 2, 3, 5, 6, 8, 9];
            _Maj7Add9Add11b13 = [0, 2, 4, 5, 7, 8, 11];
            _AugMaj7Add9Add11Add13 = [0, 2, 4, 5, 8, 9, 11];
            _AugSus4Maj7Add9d11Add13 = [0, 2, 5, 6, 8, 9, 11];
            _mb56b9Add11b13 = [0, 1, 3, 5, 6, 8, 9];
            _mb57b9Add11Add13 = [0, 1, 3, 5, 6, 9, 10];
            _m7b9d11Add13 = [0, 1, 3, 6, 7, 9, 10];
            _7b9d11Add13 = [0, 1, 4, 6, 7, 9, 10];
            _mMaj7Add9Add11b13 = [0, 2, 3, 5, 7, 8, 11];
            _mAugMaj7Add9Add11Add13 = [0, 2, 3, 5, 8, 9, 11];
            _Aug6b9d9d11 = [0, 1, 3, 4, 6, 8, 9];
            _b57b9d9Add13 = [0, 1, 3, 4, 6, 9, 10];
            _AugMaj7d9d11Add13 = [0, 3, 4, 6, 8, 9, 11];
            _mAugMaj7Add9d11Add13 = [0, 2, 3, 6, 8, 9, 11];
            _7b9d9Add13 = [0, 1, 3, 4, 7, 9, 10];
            _7b9Add11Add13 = [0, 1, 4, 5, 7, 9, 10];
            _mb5Maj7Add9Add11b13 = [0, 2, 3, 5, 6, 8, 11];
            _6b9d9d11 = [0, 1, 3, 4, 6, 7, 9];
            _mMaj7Add9d11Add13 = [0, 2, 3, 6, 7, 9, 11];
            _mMaj7b5Add9Add11Add13 = [0, 2, 3, 5, 6, 9, 11];
            _Maj7d9d11Add13 = [0, 3, 4, 6, 7, 9, 11];
            _7b9Add11b13 = [0, 1, 4, 5, 7, 8, 10];
            _7b9d9b13 = [0, 1, 3, 4, 7, 8, 10];
            _7b9d9d11 = [0, 1, 3, 4, 6, 7, 10];
            _b57b9d9b13 = [0, 1, 3, 4, 6, 8, 10];
            _mb57b9Add11b13 = [0, 1, 3, 5, 6, 8, 10];
            _m7b9Add11b13 = [0, 1, 3, 5, 7, 8, 10];
            _m7b9Add11Add13 = [0, 1, 3, 5, 7, 9, 10];
            _mb511b13 = [0, 2, 3, 5, 6, 8, 10];
            _m11b13 = [0, 2, 3, 5, 7, 8, 10];
            _m13 = [0, 2, 3, 5, 7, 9, 10];
            _7Add9Add11b13 = [0, 2, 4, 5, 7, 8, 10];
            // _13 is _11 [0, 2, 4, 5, 7, 10] with 9 inserted, giving [0, 2, 4, 5, 7, 9, 10].
            _13 = [0, 2, 4, 5, 7, 9, 10];
            _7Add9d11Add13 = [0, 2, 4, 6, 7, 9, 10];
            _AugMaj7Add9d11Add13 = [0, 2, 4, 6, 8, 9, 11];
            _mMaj7Add9Add11Add13 = [0, 2, 3, 5, 7, 9, 11];
            _Maj7Add9Add11Add13 = [0, 2, 4, 5, 7, 9, 11];
            _Maj7Add9d11Add13 = [0, 2, 4, 6, 7, 9, 11];
            // Created once, because the static constructor runs once. Each dictionary maps a
            // string key to a List<int>. Nothing in this constructor adds entries, so each starts
            // with a count of zero.
            AllChords = new Dictionary<string, List<int>>();
            // The six size-named dictionaries correspond to the list lengths defined above, from
            // two up to seven entries. They are created empty here, and no table is copied into
            // them yet.
            TwoNotesChords = new Dictionary<string, List<int>>();
            ThreeNotesChords = new Dictionary<string, List<int>>();
            FourNotesChords = new Dictionary<string, List<int>>();
            FiveNotesChords = new Dictionary<string, List<int>>();
            SixNotesChords = new Dictionary<string, List<int>>();
            SevenNotesChords = new Dictionary<string, List<int>>();
            // Set last, after all seven dictionaries exist. Any code that reads the flag as false
            // therefore finds empty dictionaries rather than null references. The assignment also
            // states the starting value explicitly, even though a static bool already defaults to
            // false.
            ChordsDictionarysAllReadyInitialized = false;
        }
    }
}
