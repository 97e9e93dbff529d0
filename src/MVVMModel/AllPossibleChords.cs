/*
 * Holds a fixed catalogue of named integer sequences as static readonly List<int> fields of
 * AllPossibleChords, plus seven string-keyed dictionaries and a flag. Every sequence begins with
 * 0, has between one and seven elements, and uses values from -8 to 9. Many longer sequences begin
 * with the whole of a shorter one, several different names hold equal contents, and elements are
 * not kept in ascending order. The dictionaries start empty, the flag starts false, and nothing in
 * this declaration fills or changes them. All of this state is static and shared by every user of
 * the class, and readonly fixes only each field's reference, never the contents of a list or
 * dictionary.
 */
using System.Collections.Generic;

namespace DorveMex.MVVMModel
{
  public partial class AllPossibleChords
  {
    /// <summary>
    /// The only one-element list; every other list here has at least two elements, and all of them
    /// start with 0 as this one does. None of the field initializers refers to another field, so
    /// the textual order in which the runtime runs them has no effect on any value.
    /// </summary>
    private static readonly List<int> _5 = new List<int> { 0 };

    /// <summary>
    /// Public, so code outside the class can read it. Because List&lt;int&gt; is mutable, an Add or
    /// an index write through this field changes the one shared instance for every reader, even
    /// though the field itself can't be reassigned. Its two elements are both 0, and a large share
    /// of the longer lists below start with this same 0, 0 pair.
    /// </summary>
    public static readonly List<int> _basic = new List<int> { 0, 0 };
    /// <summary>
    /// Differs from _basic only in its second element. That same difference, 0 in the second slot
    /// for one name and -1 for the other with everything else equal, pairs many lists below: _9 {0,
    /// 0, -2, 4} with _m9 {0, -1, -2, 4}, and _13 with _m13.
    /// </summary>
    private static readonly List<int> _m = new List<int> { 0, -1 };
    private static readonly List<int> _Sus2 = new List<int> { 0, -2 };
    /// <summary>
    /// Its second element is positive, unlike those of _m and _Sus2. Code that reads the second
    /// slot therefore can't assume it is zero or negative.
    /// </summary>
    private static readonly List<int> _Sus4 = new List<int> { 0, 5 };
    public static readonly List<int> _Aug = new List<int> { 0, 1 };
    /// <summary>
    /// Its second element, -6, is reused as the second element of every list whose name starts with
    /// _b5, such as _b5b6 {0, -6, 3} and _b59 {0, -6, -2, 6}.
    /// </summary>
    public static readonly List<int> _b5 = new List<int> { 0, -6 };
    /// <summary>
    /// Starts with the same two values as _Sus2. The other lists named with _mAug start 0, -2 as
    /// well, but most then continue without an 8: _mAugMaj7 is {0, -2, 7}. This list is therefore
    /// not a prefix of them.
    /// </summary>
    private static readonly List<int> _mAug = new List<int> { 0, -2, 8 };
    /// <summary>
    /// Its three values are the first three of _Dim7, _DemiDim7 and of every five-element list
    /// named _Dim7… or _DemiDim7…. Each field builds its own List, so editing this one leaves those
    /// unchanged.
    /// </summary>
    public static readonly List<int> _Dim = new List<int> { 0, -4, 6 };
    private static readonly List<int> _Sus2Aug = new List<int> { 0, -3, 8 };
    private static readonly List<int> _Sus2b5 = new List<int> { 0, -3, 6 };
    /// <summary>
    /// Prefix of _Sus4Aug9, _Sus4Aug6d11, _Sus4Aug7d11, _Sus4AugMaj7d11, _Sus4Aug6Add9d11 and
    /// _AugSus4Maj7Add9d11Add13, all of which begin 0, 2, 8. It is not a prefix of _Sus4Aug6 {0, 2,
    /// 4}, _Sus4Aug7 {0, 2, 6} or _Sus4AugMaj7 {0, 2, 7}, which have no 8.
    /// </summary>
    public static readonly List<int> _Sus4Aug = new List<int> { 0, 2, 8 };
    /// <summary>
    /// Same three values in the same order as _Aug7, _Sus4Augb9 and _Sus4b57. These are four
    /// separate List objects. List&lt;int&gt;.Equals compares references, so a.Equals(b) is false
    /// between any two of them while SequenceEqual is true. A lookup that compares contents can't
    /// tell the four names apart.
    /// </summary>
    private static readonly List<int> _Sus4b5 = new List<int> { 0, 1, 6 };

    /// <summary>
    /// Starts with the _basic pair and adds one value. Each list from here through _Maj7 has this
    /// 0, 0, x shape, with x ranging from -3 up to 7.
    /// </summary>
    public static readonly List<int> _b9 = new List<int> { 0, 0, 1 };
    private static readonly List<int> _Add9 = new List<int> { 0, 0, -2 };
    private static readonly List<int> _d9 = new List<int> { 0, 0, -3 };
    private static readonly List<int> _Add11 = new List<int> { 0, 0, 5 };
    /// <summary>
    /// Equal in content to _7 {0, 0, 6}. The two are still distinct instances.
    /// </summary>
    private static readonly List<int> _d11 = new List<int> { 0, 0, 6 };
    private static readonly List<int> _b6 = new List<int> { 0, 0, 3 };
    private static readonly List<int> _6 = new List<int> { 0, 0, 4 };
    /// <summary>
    /// Same {0, 0, 6} as _d11. A search by value that stops at the first match returns whichever
    /// name it meets first.
    /// </summary>
    private static readonly List<int> _7 = new List<int> { 0, 0, 6 };
    public static readonly List<int> _Maj7 = new List<int> { 0, 0, 7 };
    /// <summary>
    /// Here begins a group that repeats the third values of the _b9 group with -1 in the second
    /// slot: _b9 {0, 0, 1} becomes _mb9 {0, -1, 1}, and _Maj7 becomes _mMaj7. Every list of the _b9
    /// group except _d9 has such a counterpart here.
    /// </summary>
    private static readonly List<int> _mb9 = new List<int> { 0, -1, 1 };
    private static readonly List<int> _mAdd9 = new List<int> { 0, -1, -2 };
    private static readonly List<int> _mAdd11 = new List<int> { 0, -1, 5 };
    private static readonly List<int> _md11 = new List<int> { 0, -1, 6 };
    private static readonly List<int> _mb6 = new List<int> { 0, -1, 3 };
    private static readonly List<int> _m6 = new List<int> { 0, -1, 4 };
    /// <summary>
    /// Equal in content to _md11 {0, -1, 6}, which sits three fields above.
    /// </summary>
    private static readonly List<int> _m7 = new List<int> { 0, -1, 6 };
    private static readonly List<int> _mMaj7 = new List<int> { 0, -1, 7 };
    private static readonly List<int> _Sus2d11 = new List<int> { 0, -2, 5 };
    /// <summary>
    /// Holds the same {0, -2, 3} as _mMaj13AugNo9No11 further down.
    /// </summary>
    private static readonly List<int> _Sus2b6 = new List<int> { 0, -2, 3 };
    private static readonly List<int> _Sus26 = new List<int> { 0, -2, 4 };
    private static readonly List<int> _Sus27 = new List<int> { 0, -2, 6 };
    private static readonly List<int> _Sus2Maj7 = new List<int> { 0, -2, 7 };
    /// <summary>
    /// The third element is lower than the second, since elements aren't stored in ascending order.
    /// Anything that reads the values in order sees 5 before -2 here.
    /// </summary>
    private static readonly List<int> _Sus4Add9 = new List<int> { 0, 5, -2 };
    private static readonly List<int> _Sus4b9 = new List<int> { 0, 5, 1 };
    private static readonly List<int> _Sus4b6 = new List<int> { 0, 5, 3 };
    private static readonly List<int> _Sus46 = new List<int> { 0, 5, 4 };
    private static readonly List<int> _Sus47 = new List<int> { 0, 5, 6 };
    private static readonly List<int> _Sus4Maj7 = new List<int> { 0, 5, 7 };
    /// <summary>
    /// Holds 1 twice, so a list's Count can exceed the number of distinct values in it. Count is 3,
    /// while Distinct() yields only 0 and 1. _Sus4b5b9 holds the same three values.
    /// </summary>
    private static readonly List<int> _Augb9 = new List<int> { 0, 1, 1 };
    /// <summary>
    /// Same {0, 1, -2} as the public _Sus4b5Add9. This one is private, so only code inside
    /// AllPossibleChords can reach it by this name.
    /// </summary>
    private static readonly List<int> _AugAdd9 = new List<int> { 0, 1, -2 };
    private static readonly List<int> _Augd9 = new List<int> { 0, 1, -3 };
    private static readonly List<int> _AugAdd11 = new List<int> { 0, 1, 5 };
    private static readonly List<int> _b5b6 = new List<int> { 0, -6, 3 };
    /// <summary>
    /// Same {0, 1, 4} as _Sus4b56.
    /// </summary>
    private static readonly List<int> _Aug6 = new List<int> { 0, 1, 4 };
    private static readonly List<int> _Aug7 = new List<int> { 0, 1, 6 };
    /// <summary>
    /// Same {0, 1, 7} as _Sus4b5Maj7.
    /// </summary>
    private static readonly List<int> _AugMaj7 = new List<int> { 0, 1, 7 };
    private static readonly List<int> _b5b9 = new List<int> { 0, -6, 1 };
    private static readonly List<int> _b5Add9 = new List<int> { 0, -6, -2 };
    private static readonly List<int> _b5d9 = new List<int> { 0, -6, -3 };
    private static readonly List<int> _b56 = new List<int> { 0, -6, 4 };
    private static readonly List<int> _b57 = new List<int> { 0, -6, 6 };
    private static readonly List<int> _b5Maj7 = new List<int> { 0, -6, 7 };
    private static readonly List<int> _mAugb9 = new List<int> { 0, -2, -1 };
    /// <summary>
    /// Holds -2 twice, so it has Count 3 but only two distinct values. It is also the prefix of
    /// _mAug9 and _mAug11, which both begin 0, -2, -2.
    /// </summary>
    private static readonly List<int> _mAugAdd9 = new List<int> { 0, -2, -2 };
    private static readonly List<int> _mAugAdd11 = new List<int> { 0, -2, 5 };
    /// <summary>
    /// First list with -8, the lowest value anywhere in the class. Every list whose name starts
    /// with _mb5 has -8 as its second element, including _mb511b13 {0, -8, 5, 8}.
    /// </summary>
    private static readonly List<int> _mb5b6 = new List<int> { 0, -8, 3 };
    private static readonly List<int> _mAug6 = new List<int> { 0, -2, 4 };
    private static readonly List<int> _mAug7 = new List<int> { 0, -2, 6 };
    private static readonly List<int> _mAugMaj7 = new List<int> { 0, -2, 7 };
    private static readonly List<int> _mb5b9 = new List<int> { 0, -8, 1 };
    private static readonly List<int> _mb5Add9 = new List<int> { 0, -8, -2 };
    private static readonly List<int> _mb5Add11 = new List<int> { 0, -8, 5 };
    /// <summary>
    /// Extends _Dim by -3. _DemiDim7 on the next line differs only in that last value, -1.
    /// _Dim7b13, _Dim7Add9 and _Dim7b9 each extend this list by one more value: 8, -2 and 1.
    /// </summary>
    public static readonly List<int> _Dim7 = new List<int> { 0, -4, 6, -3 };
    public static readonly List<int> _DemiDim7 = new List<int> { 0, -4, 6, -1 };
    private static readonly List<int> _mb5Maj7 = new List<int> { 0, -8, 7 };
    private static readonly List<int> _Sus2b5b6 = new List<int> { 0, -5, 3 };
    private static readonly List<int> _Sus2Aug6 = new List<int> { 0, -3, 4 };
    private static readonly List<int> _Sus2Aug7 = new List<int> { 0, -3, 6 };
    private static readonly List<int> _Sus2AugMaj7 = new List<int> { 0, -3, 7 };
    private static readonly List<int> _Sus2b56 = new List<int> { 0, -5, 4 };
    private static readonly List<int> _Sus2b57 = new List<int> { 0, -5, 6 };
    private static readonly List<int> _Sus2b5Maj7 = new List<int> { 0, -5, 7 };
    /// <summary>
    /// Equal to _Sus4b5, _Aug7 and _Sus4b57, all {0, 1, 6}.
    /// </summary>
    private static readonly List<int> _Sus4Augb9 = new List<int> { 0, 1, 6 };
    /// <summary>
    /// Same {0, 2, 6} as _Sus4Aug7 three fields below. Neither of them starts with the 0, 2, 8 of
    /// _Sus4Aug.
    /// </summary>
    private static readonly List<int> _Sus4AugAdd9 = new List<int> { 0, 2, 6 };
    private static readonly List<int> _Sus4b5b6 = new List<int> { 0, -4, 3 };
    private static readonly List<int> _Sus4Aug6 = new List<int> { 0, 2, 4 };
    private static readonly List<int> _Sus4Aug7 = new List<int> { 0, 2, 6 };
    private static readonly List<int> _Sus4AugMaj7 = new List<int> { 0, 2, 7 };
    /// <summary>
    /// Same {0, 1, 1} as _Augb9, repeated value included.
    /// </summary>
    private static readonly List<int> _Sus4b5b9 = new List<int> { 0, 1, 1 };
    private static readonly List<int> _Sus4b56 = new List<int> { 0, 1, 4 };
    private static readonly List<int> _Sus4b57 = new List<int> { 0, 1, 6 };
    private static readonly List<int> _Sus4b5Maj7 = new List<int> { 0, 1, 7 };
    /// <summary>
    /// Public, while _AugAdd9, which holds equal content, is private. Outside callers reach {0, 1,
    /// -2} only through this name.
    /// </summary>
    public static readonly List<int> _Sus4b5Add9 = new List<int> { 0, 1, -2 };
    /// <summary>
    /// Same {0, -2, 3} as _Sus2b6.
    /// </summary>
    private static readonly List<int> _mMaj13AugNo9No11 = new List<int> { 0, -2, 3 };
    private static readonly List<int> _Sus27b13 = new List<int> { 0, -2, 9 };
    /// <summary>
    /// Begins with _b9 and adds -1. The four-element lists that follow mostly start with the 0, 0
    /// pair, while those named with a leading m start 0, -1.
    /// </summary>
    private static readonly List<int> _b9d9 = new List<int> { 0, 0, 1, -1 };
    private static readonly List<int> _b9Add11 = new List<int> { 0, 0, 1, 5 };
    private static readonly List<int> _b9d11 = new List<int> { 0, 0, 1, -4 };
    private static readonly List<int> _b6b9 = new List<int> { 0, 0, 1, -3 };
    private static readonly List<int> _6b9 = new List<int> { 0, 0, 1, 2 };
    private static readonly List<int> _7b9 = new List<int> { 0, 0, 1, 4 };
    /// <summary>
    /// Same {0, 0, -2, -3} as _b6Add9 two fields below.
    /// </summary>
    private static readonly List<int> _Add9Add11 = new List<int> { 0, 0, -2, -3 };
    private static readonly List<int> _Add9d11 = new List<int> { 0, 0, -2, -4 };
    private static readonly List<int> _b6Add9 = new List<int> { 0, 0, -2, -3 };
    private static readonly List<int> _6Add9 = new List<int> { 0, 0, -2, 2 };
    /// <summary>
    /// Part of a prefix chain in which each list extends the one before: _Add9 {0, 0, -2}, then
    /// this list adds 4, then _11 adds 5 and _13 adds 9. _9d11, _9b13 and _7Add9Add13 also extend
    /// this list by one value each.
    /// </summary>
    public static readonly List<int> _9 = new List<int> { 0, 0, -2, 4 };
    private static readonly List<int> _Maj7Add9 = new List<int> { 0, 0, -2, 7 };
    private static readonly List<int> _d9d11 = new List<int> { 0, 0, -3, 5 };
    /// <summary>
    /// Holds -3 twice, so Distinct() leaves three of its four values.
    /// </summary>
    private static readonly List<int> _b6d9 = new List<int> { 0, 0, -3, -3 };
    private static readonly List<int> _6d9 = new List<int> { 0, 0, -3, 2 };
    private static readonly List<int> _7d9 = new List<int> { 0, 0, -3, 4 };
    private static readonly List<int> _Maj7d9 = new List<int> { 0, 0, -3, 7 };
    private static readonly List<int> _b6Add11 = new List<int> { 0, 0, 3, 5 };
    private static readonly List<int> _6Add11 = new List<int> { 0, 0, 4, 5 };
    private static readonly List<int> _7Add11 = new List<int> { 0, 0, 5, 6 };
    private static readonly List<int> _Maj7Add11 = new List<int> { 0, 0, 5, 7 };
    private static readonly List<int> _6d11 = new List<int> { 0, 0, 4, 6 };
    /// <summary>
    /// Holds the same four values as _6d11 {0, 0, 4, 6}, but with 6 and 4 swapped. A comparison
    /// that respects order tells them apart, and one that treats the lists as sets does not.
    /// </summary>
    private static readonly List<int> _7d11 = new List<int> { 0, 0, 6, 4 };
    private static readonly List<int> _Maj7d11 = new List<int> { 0, 0, 7, 6 };
    private static readonly List<int> _7b13 = new List<int> { 0, 0, 6, 8 };
    private static readonly List<int> _Maj7b13 = new List<int> { 0, 0, 7, 8 };
    private static readonly List<int> _7Add13 = new List<int> { 0, 0, 6, 9 };
    private static readonly List<int> _Maj7Add13 = new List<int> { 0, 0, 7, 9 };
    private static readonly List<int> _mb9Add11 = new List<int> { 0, -1, 1, 5 };
    private static readonly List<int> _mb9d11 = new List<int> { 0, -1, 1, -4 };
    private static readonly List<int> _mb6b9 = new List<int> { 0, -1, 1, -3 };
    private static readonly List<int> _m6b9 = new List<int> { 0, -1, 1, 2 };
    private static readonly List<int> _m7b9 = new List<int> { 0, -1, 1, 4 };
    /// <summary>
    /// Same {0, -1, -2, -3} as _mb6Add9 two fields below.
    /// </summary>
    private static readonly List<int> _mAdd9Add11 = new List<int> { 0, -1, -2, -3 };
    private static readonly List<int> _mAdd9d11 = new List<int> { 0, -1, -2, -4 };
    private static readonly List<int> _mb6Add9 = new List<int> { 0, -1, -2, -3 };
    private static readonly List<int> _m6Add9 = new List<int> { 0, -1, -2, 2 };
    /// <summary>
    /// The minor counterpart of the _9 chain: _mAdd9 {0, -1, -2}, then this list, then _m11 and
    /// _m13, each adding one value, 5 and then 9.
    /// </summary>
    public static readonly List<int> _m9 = new List<int> { 0, -1, -2, 4 };
    private static readonly List<int> _mMaj7Add9 = new List<int> { 0, -1, -2, 7 };
    private static readonly List<int> _mb6Add11 = new List<int> { 0, -1, 3, 5 };
    private static readonly List<int> _m6Add11 = new List<int> { 0, -1, 4, 5 };
    private static readonly List<int> _m7Add11 = new List<int> { 0, -1, 5, 6 };
    private static readonly List<int> _mMaj7Add11 = new List<int> { 0, -1, 5, 7 };
    private static readonly List<int> _m6d11 = new List<int> { 0, -1, 4, 6 };
    /// <summary>
    /// Same values as _m6d11 {0, -1, 4, 6} with the last two swapped, mirroring how _7d11 relates
    /// to _6d11.
    /// </summary>
    private static readonly List<int> _m7d11 = new List<int> { 0, -1, 6, 4 };
    private static readonly List<int> _mMaj7d11 = new List<int> { 0, -1, 7, 6 };
    private static readonly List<int> _m7b13 = new List<int> { 0, -1, 6, 8 };
    private static readonly List<int> _mMaj7b13 = new List<int> { 0, -1, 7, 8 };
    private static readonly List<int> _m7Add13 = new List<int> { 0, -1, 6, 9 };
    private static readonly List<int> _mMaj7Add13 = new List<int> { 0, -1, 7, 9 };
    private static readonly List<int> _Sus26d11 = new List<int> { 0, -2, 4, 6 };
    private static readonly List<int> _Sus27d11 = new List<int> { 0, -2, 6, 5 };
    private static readonly List<int> _Sus2Maj7d11 = new List<int> { 0, -2, 7, 6 };
    private static readonly List<int> _Sus2Maj7b13 = new List<int> { 0, -2, 7, 9 };
    private static readonly List<int> _Sus4b6b9 = new List<int> { 0, 5, 1, 3 };
    private static readonly List<int> _Sus46b9 = new List<int> { 0, 5, 1, 4 };
    private static readonly List<int> _Sus47b9 = new List<int> { 0, 5, 1, 6 };
    private static readonly List<int> _Sus4Maj7b13 = new List<int> { 0, 5, 7, 9 };
    private static readonly List<int> _Sus47b13 = new List<int> { 0, 5, 6, 9 };
    /// <summary>
    /// Holds 1 twice, at the second and third positions, after the shared leading 0.
    /// </summary>
    private static readonly List<int> _Augb9d9 = new List<int> { 0, 1, 1, -1 };
    private static readonly List<int> _Augb9Add11 = new List<int> { 0, 1, 1, 5 };
    private static readonly List<int> _b5b6b9 = new List<int> { 0, -6, 1, 3 };
    private static readonly List<int> _Aug6b9 = new List<int> { 0, 1, 1, 4 };
    private static readonly List<int> _Aug7b9 = new List<int> { 0, 1, 1, 6 };
    private static readonly List<int> _AugAdd9Add11 = new List<int> { 0, 1, -2, 5 };
    private static readonly List<int> _b5b6Add9 = new List<int> { 0, -6, -2, 3 };
    private static readonly List<int> _Aug6Add9 = new List<int> { 0, 1, -2, 4 };
    private static readonly List<int> _AugMaj7Add9 = new List<int> { 0, 1, -2, 7 };
    private static readonly List<int> _b5b6d9 = new List<int> { 0, -6, -3, 3 };
    private static readonly List<int> _Aug6d9 = new List<int> { 0, 1, -3, 4 };
    private static readonly List<int> _Aug7d9 = new List<int> { 0, 1, -3, 6 };
    private static readonly List<int> _AugMaj7d9 = new List<int> { 0, 1, -3, 7 };
    private static readonly List<int> _Aug6Add11 = new List<int> { 0, 1, 4, 5 };
    private static readonly List<int> _Aug7Add11 = new List<int> { 0, 1, 5, 6 };
    private static readonly List<int> _AugMaj7Add11 = new List<int> { 0, 1, 5, 7 };
    private static readonly List<int> _Aug6d11 = new List<int> { 0, 1, 4, 6 };
    private static readonly List<int> _b57b13 = new List<int> { 0, -6, 6, 8 };
    private static readonly List<int> _b5Maj7b13 = new List<int> { 0, -6, 7, 8 };
    private static readonly List<int> _AugMaj7Add13 = new List<int> { 0, 1, 7, 9 };
    private static readonly List<int> _b5b9d9 = new List<int> { 0, -6, 1, -1 };
    private static readonly List<int> _b56b9 = new List<int> { 0, -6, 1, 4 };
    private static readonly List<int> _b57b9 = new List<int> { 0, -6, 1, 6 };
    private static readonly List<int> _b56Add9 = new List<int> { 0, -6, -2, 4 };
    /// <summary>
    /// Public. _b59b13 extends it by 8, and _b5Add9 {0, -6, -2} is its own three-element prefix.
    /// </summary>
    public static readonly List<int> _b59 = new List<int> { 0, -6, -2, 6 };
    private static readonly List<int> _b5Maj7Add9 = new List<int> { 0, -6, -2, 7 };
    private static readonly List<int> _b56d9 = new List<int> { 0, -6, -3, 4 };
    private static readonly List<int> _b57d9 = new List<int> { 0, -6, -3, 6 };
    private static readonly List<int> _b5Maj7d9 = new List<int> { 0, -6, -3, 7 };
    private static readonly List<int> _b57Add13 = new List<int> { 0, -6, 6, 9 };
    private static readonly List<int> _b5Maj7Add13 = new List<int> { 0, -6, 7, 9 };
    private static readonly List<int> _mAugb9Add11 = new List<int> { 0, -2, -1, 5 };
    private static readonly List<int> _mb5b6b9 = new List<int> { 0, -8, 1, 3 };
    private static readonly List<int> _mAug6b9 = new List<int> { 0, -2, -1, 4 };
    private static readonly List<int> _mAug7b9 = new List<int> { 0, -2, -1, 6 };
    private static readonly List<int> _mAugAdd9Add11 = new List<int> { 0, -2, -2, 5 };
    private static readonly List<int> _mb5b6Add9 = new List<int> { 0, -8, -2, 3 };
    private static readonly List<int> _mAug6Add9 = new List<int> { 0, -2, -2, 4 };
    /// <summary>
    /// Public. It extends _mAugAdd9 by 6, and _mAug11 {0, -2, -2, 6, 5} extends it by 5.
    /// </summary>
    public static readonly List<int> _mAug9 = new List<int> { 0, -2, -2, 6 };
    private static readonly List<int> _mAugMaj7Add9 = new List<int> { 0, -2, -2, 7 };
    private static readonly List<int> _mb5b6Add11 = new List<int> { 0, -8, 3, 5 };
    private static readonly List<int> _mAug6Add11 = new List<int> { 0, -2, 4, 5 };
    private static readonly List<int> _mAug7Add11 = new List<int> { 0, -2, 5, 6 };
    private static readonly List<int> _mAugMaj7Add11 = new List<int> { 0, -2, 5, 7 };
    public static readonly List<int> _Dim7b13 = new List<int> { 0, -4, 6, -3, 8 };
    /// <summary>
    /// Private, unlike _Dim7b13 just above, which has the same first three values and differs in
    /// the fourth: -1 here, -3 there.
    /// </summary>
    private static readonly List<int> DemiDim7b13 = new List<int> { 0, -4, 6, -1, 8 };
    private static readonly List<int> _mAugMaj7d11 = new List<int> { 0, -2, 7, 6 };
    private static readonly List<int> _mb5b9Add11 = new List<int> { 0, -8, 1, 5 };
    public static readonly List<int> _DemiDim7b9 = new List<int> { 0, -4, 6, -1, 1 };
    private static readonly List<int> _mb5Add9Add11 = new List<int> { 0, -8, -2, 5 };
    public static readonly List<int> _Dim7Add9 = new List<int> { 0, -4, 6, -3, -2 };
    public static readonly List<int> _Dim7b9 = new List<int> { 0, -4, 6, -3, 1 };
    private static readonly List<int> _mb5Maj7Add9 = new List<int> { 0, -8, -2, 7 };
    /// <summary>
    /// Prefix of _mb57Add11b13 and _mb57Add11Add13, which add 8 and 9 respectively.
    /// </summary>
    private static readonly List<int> _mb57Add11 = new List<int> { 0, -8, 6, 5 };
    private static readonly List<int> _mb5Maj7Add11 = new List<int> { 0, -8, 7, 5 };
    private static readonly List<int> _mb57Add13 = new List<int> { 0, -8, 6, 9 };
    public static readonly List<int> _DemiDim7Add9 = new List<int> { 0, -4, 6, -1, -2 };
    /// <summary>
    /// Public. It begins with the private _mb5Maj7 {0, -8, 7} and adds 3.
    /// </summary>
    public static readonly List<int> _mMaj13b5No9No11 = new List<int> { 0, -8, 7, 3 };
    private static readonly List<int> _Sus4b5Add9b13 = new List<int> { 0, 1, -2, 8 };
    private static readonly List<int> _Sus2Aug6d11 = new List<int> { 0, -3, 4, 6 };
    private static readonly List<int> _Sus2Aug7d11 = new List<int> { 0, -3, 6, 6 };
    private static readonly List<int> _Sus2AugMaj7d11 = new List<int> { 0, -3, 7, 6 };
    public static readonly List<int> _Sus4Aug9 = new List<int> { 0, 2, 8, 6 };
    private static readonly List<int> _Sus4b56Add9 = new List<int> { 0, 1, 4, -2 };
    /// <summary>
    /// Public. _Sus4b59b13, also public, extends it by 8.
    /// </summary>
    public static readonly List<int> _Sus4b59 = new List<int> { 0, 1, -1, 6 };
    private static readonly List<int> _Sus4b5Maj7Add9 = new List<int> { 0, 1, -2, 7 };
    private static readonly List<int> _Sus4b5b9b13 = new List<int> { 0, 1, 1, 8 };
    private static readonly List<int> _Sus4Aug6b9 = new List<int> { 0, 2, 1, 4 };
    private static readonly List<int> _Sus4Aug7b9 = new List<int> { 0, 2, 1, 6 };
    /// <summary>
    /// Public five-element list. It extends _Sus4Aug by 4 and 6, and _Sus4Aug6Add9d11 extends it
    /// further by -2.
    /// </summary>
    public static readonly List<int> _Sus4Aug6d11 = new List<int> { 0, 2, 8, 4, 6 };
    private static readonly List<int> _Sus4Aug7d11 = new List<int> { 0, 2, 8, 6, 6 };
    private static readonly List<int> _Sus4AugMaj7d11 = new List<int> { 0, 2, 8, 7, 6 };
    /// <summary>
    /// Same values as _Aug6b9 {0, 1, 1, 4}, with the repeated 1 moved to the end.
    /// </summary>
    private static readonly List<int> _Sus4b56b9 = new List<int> { 0, 1, 4, 1 };
    /// <summary>
    /// Same values as _Aug7b9 {0, 1, 1, 6}, in a different order.
    /// </summary>
    private static readonly List<int> _Sus4b57b9 = new List<int> { 0, 1, 6, 1 };
    public static readonly List<int> _mb56Add11 = new List<int> { 0, -8, 4, 5 };
    private static readonly List<int> _Aug7Add9 = new List<int> { 0, 1, -2, 6 };
    private static readonly List<int> _6Add9Add11 = new List<int> { 0, 0, -2, 2, 5 };
    /// <summary>
    /// Holds -1 twice and has no 1, so its Count is 5 and its distinct values number 4.
    /// </summary>
    private static readonly List<int> _6Augb9d9 = new List<int> { 0, 0, -1, 2, -1 };
    private static readonly List<int> _6b9d9 = new List<int> { 0, 0, 1, 2, -1 };
    private static readonly List<int> _7b9d9 = new List<int> { 0, 0, 1, 4, -1 };
    private static readonly List<int> _6b9Add11 = new List<int> { 0, 0, 1, 2, 5 };
    private static readonly List<int> _7b9Add11 = new List<int> { 0, 0, 1, 4, 5 };
    private static readonly List<int> _6b9d11 = new List<int> { 0, 0, 1, 2, 6 };
    private static readonly List<int> _7b9d11 = new List<int> { 0, 0, 1, 4, 6 };
    private static readonly List<int> _7b9b13 = new List<int> { 0, 0, 1, 4, 8 };
    private static readonly List<int> _7b9Add13 = new List<int> { 0, 0, 1, 4, 9 };
    private static readonly List<int> _Add9Add11b13 = new List<int> { 0, 0, -2, -3, 8 };
    /// <summary>
    /// Public. It extends _9 by 5, and _13 extends it by 9.
    /// </summary>
    public static readonly List<int> _11 = new List<int> { 0, 0, -2, 4, 5 };
    private static readonly List<int> _Maj7Add9Add11 = new List<int> { 0, 0, -2, 7, 5 };
    private static readonly List<int> _6Add9d11 = new List<int> { 0, 0, -2, 2, 6 };
    private static readonly List<int> _9d11 = new List<int> { 0, 0, -2, 4, 6 };
    private static readonly List<int> _Maj7Add9d11 = new List<int> { 0, 0, -2, 7, 6 };
    private static readonly List<int> _9b13 = new List<int> { 0, 0, -2, 4, 8 };
    private static readonly List<int> _mMaj7Add9b13 = new List<int> { 0, -1, -2, 7, 8 };
    private static readonly List<int> _Maj7Add9b13 = new List<int> { 0, 0, -2, 7, 8 };
    private static readonly List<int> _Maj7Add9Add13 = new List<int> { 0, 0, -2, 7, 9 };
    private static readonly List<int> _6d9d11 = new List<int> { 0, 0, -3, 2, 6 };
    private static readonly List<int> _7d9d11 = new List<int> { 0, 0, -3, 4, 6 };
    private static readonly List<int> _Maj7d9d11 = new List<int> { 0, 0, -3, 7, 6 };
    private static readonly List<int> _7d9b13 = new List<int> { 0, 0, -3, 4, 8 };
    private static readonly List<int> _7d9Add13 = new List<int> { 0, 0, -3, 4, 9 };
    private static readonly List<int> _Maj7d9Add13 = new List<int> { 0, 0, -3, 7, 9 };
    private static readonly List<int> _7Add11b13 = new List<int> { 0, 0, 6, 5, 8 };
    private static readonly List<int> _7Add11Add13 = new List<int> { 0, 0, 6, 5, 9 };
    /// <summary>
    /// Same {0, 0, 7, 6, 9} as _Maj7d11Add13 three fields below.
    /// </summary>
    private static readonly List<int> _Maj13AugNo9 = new List<int> { 0, 0, 7, 6, 9 };
    private static readonly List<int> _Maj7Add11Add13 = new List<int> { 0, 0, 7, 5, 9 };
    private static readonly List<int> _7d11Add13 = new List<int> { 0, 0, 6, 4, 9 };
    private static readonly List<int> _Maj7d11Add13 = new List<int> { 0, 0, 7, 6, 9 };
    private static readonly List<int> _mb9Add11b13 = new List<int> { 0, -1, 1, 5, 8 };
    private static readonly List<int> _m6b9Add11 = new List<int> { 0, -1, 1, 2, 5 };
    private static readonly List<int> _m7b9Add11 = new List<int> { 0, -1, 1, 4, 5 };
    private static readonly List<int> _m6b9d11 = new List<int> { 0, -1, 1, 2, 6 };
    private static readonly List<int> _m7b9d11 = new List<int> { 0, -1, 1, 4, 6 };
    private static readonly List<int> _m7b9b13 = new List<int> { 0, -1, 1, 4, 8 };
    private static readonly List<int> _m7b9Add13 = new List<int> { 0, -1, 1, 4, 9 };
    private static readonly List<int> _mAdd9Add11b13 = new List<int> { 0, -1, -2, -3, 8 };
    private static readonly List<int> _m6Add9Add11 = new List<int> { 0, -1, -2, 2, 5 };
    public static readonly List<int> _m11 = new List<int> { 0, -1, -2, 4, 5 };
    private static readonly List<int> _mMaj7Add9Add11 = new List<int> { 0, -1, -2, 7, 5 };
    private static readonly List<int> _m6Add9d11 = new List<int> { 0, -1, -2, 2, 6 };
    private static readonly List<int> _m9d11 = new List<int> { 0, -1, -2, 4, 6 };
    private static readonly List<int> _m9b13 = new List<int> { 0, -1, -2, 4, 8 };
    /// <summary>
    /// Public and paired with _7Add9Add13 on the next line. The two differ only in the second
    /// element, -1 here and 0 there.
    /// </summary>
    public static readonly List<int> _m7Add9Add13 = new List<int> { 0, -1, -2, 4, 9 };
    public static readonly List<int> _7Add9Add13 = new List<int> { 0, 0, -2, 4, 9 };
    private static readonly List<int> _mMaj7Add9Add13 = new List<int> { 0, -1, -2, 7, 9 };
    private static readonly List<int> _m7Add11b13 = new List<int> { 0, -1, 6, 5, 8 };
    private static readonly List<int> _mMaj7Add11b13 = new List<int> { 0, -1, 7, 5, 8 };
    /// <summary>
    /// Same five values as _m7d11Add13 {0, -1, 6, 4, 9}, with 4 and 6 in the opposite order.
    /// </summary>
    private static readonly List<int> _m67Add11Add13 = new List<int> { 0, -1, 4, 6, 9 };
    private static readonly List<int> _mMaj7Add11Add13 = new List<int> { 0, -1, 7, 5, 9 };
    private static readonly List<int> _m7d11Add13 = new List<int> { 0, -1, 6, 4, 9 };
    private static readonly List<int> _mMaj7d11Add13 = new List<int> { 0, -1, 7, 6, 9 };
    private static readonly List<int> _Sus47b9b13 = new List<int> { 0, 5, 1, 6, 8 };
    private static readonly List<int> _b5b9d9b13 = new List<int> { 0, -6, 1, -1, 8 };
    private static readonly List<int> _Aug7b9d9 = new List<int> { 0, 1, 1, 6, -1 };
    private static readonly List<int> _Aug7b9Add11 = new List<int> { 0, 1, 1, 6, 5 };
    private static readonly List<int> _Aug6b9d11 = new List<int> { 0, 1, 1, 4, 6 };
    private static readonly List<int> _b57b9b13 = new List<int> { 0, -6, 1, 6, 8 };
    private static readonly List<int> _Aug6Add9Add11 = new List<int> { 0, 1, -2, 4, 5 };
    private static readonly List<int> _Aug11 = new List<int> { 0, 1, -2, 6, 5 };
    /// <summary>
    /// Public. _AugMaj7Add9Add11Add13 extends it by 9.
    /// </summary>
    public static readonly List<int> _AugMaj7Add9Add11 = new List<int> { 0, 1, -2, 7, 5 };
    private static readonly List<int> _Aug6Add9d11 = new List<int> { 0, 1, -2, 4, 6 };
    private static readonly List<int> _b59b13 = new List<int> { 0, -6, -2, 6, 8 };
    private static readonly List<int> _b5Maj7Add9b13 = new List<int> { 0, -6, -2, 7, 8 };
    private static readonly List<int> _AugMaj7Add9Add13 = new List<int> { 0, 1, -2, 7, 9 };
    private static readonly List<int> _Aug6d9d11 = new List<int> { 0, 1, -3, 4, 6 };
    private static readonly List<int> _b57d9b13 = new List<int> { 0, -6, -3, 6, 8 };
    private static readonly List<int> _b5Maj7d9b13 = new List<int> { 0, -6, -3, 7, 8 };
    private static readonly List<int> _AugMaj7d11Add13 = new List<int> { 0, 1, 7, 6, 9 };
    private static readonly List<int> _b56b9d9 = new List<int> { 0, -6, 1, 4, -1 };
    private static readonly List<int> _b57b9d9 = new List<int> { 0, -6, 1, 6, -1 };
    private static readonly List<int> _b57b9Add13 = new List<int> { 0, -6, 1, 6, 9 };
    private static readonly List<int> _b57Add9Add13 = new List<int> { 0, -6, -2, 6, 9 };
    private static readonly List<int> _b5Maj7Add9Add13 = new List<int> { 0, -6, -2, 7, 9 };
    private static readonly List<int> _b57d9Add13 = new List<int> { 0, -6, -3, 6, 9 };
    private static readonly List<int> _b5Maj7d9Add13 = new List<int> { 0, -6, -3, 7, 9 };
    private static readonly List<int> _mb5b9Add11b13 = new List<int> { 0, -8, 1, 5, 8 };
    private static readonly List<int> _mAug6b9Add11 = new List<int> { 0, -2, -1, 4, 5 };
    private static readonly List<int> _mAug7b9Add11 = new List<int> { 0, -2, -1, 6, 5 };
    public static readonly List<int> _mAug6b9d11 = new List<int> { 0, -2, -1, 4, 6 };
    /// <summary>
    /// Holds 6 twice, at the end, so it has Count 5 but four distinct values.
    /// </summary>
    public static readonly List<int> _mAug7b9d11 = new List<int> { 0, -2, -1, 6, 6 };
    private static readonly List<int> _mb5Add9Add11b13 = new List<int> { 0, -8, -2, 5, 8 };
    private static readonly List<int> _mAug6Add9Add11 = new List<int> { 0, -2, -2, 4, 5 };
    private static readonly List<int> _mAug11 = new List<int> { 0, -2, -2, 6, 5 };
    private static readonly List<int> _mAugMaj7Add9Add11 = new List<int> { 0, -2, -2, 7, 5 };
    public static readonly List<int> _mAug6Add9d11 = new List<int> { 0, -2, -2, 4, 6 };
    private static readonly List<int> _mb57Add9b13 = new List<int> { 0, -8, -2, 6, 8 };
    private static readonly List<int> _mb5Maj7Add9b13 = new List<int> { 0, -8, -2, 7, 8 };
    /// <summary>
    /// Public. Its first four values equal the private _mb5b6Add11 {0, -8, 3, 5}.
    /// </summary>
    public static readonly List<int> _mb5b6Add11Add13 = new List<int> { 0, -8, 3, 5, 9 };
    private static readonly List<int> _mb57Add11b13 = new List<int> { 0, -8, 6, 5, 8 };
    private static readonly List<int> _mb5Maj7Add11b13 = new List<int> { 0, -8, 7, 5, 8 };
    private static readonly List<int> _mAugMaj7Add11Add13 = new List<int> { 0, -2, 5, 7, 9 };
    private static readonly List<int> _mb56b9Add11 = new List<int> { 0, -8, 4, 1, 5 };
    private static readonly List<int> _mb57b9Add11 = new List<int> { 0, -8, 6, 1, 5 };
    private static readonly List<int> _mb57b9Add13 = new List<int> { 0, -8, 6, 1, 9 };
    /// <summary>
    /// Public. _mb56Add9Add11b13 extends it by 8. The neighbouring _mb57Add9Add11 is also public,
    /// and _mb57Add9Add11Add13 extends it by 9.
    /// </summary>
    public static readonly List<int> _mb56Add9Add11 = new List<int> { 0, -8, 4, -2, 5 };
    public static readonly List<int> _mb57Add9Add11 = new List<int> { 0, -8, 6, -2, 5 };
    private static readonly List<int> _mb57Add9Add13 = new List<int> { 0, -8, 6, -2, 9 };
    private static readonly List<int> _mb5Maj7Add9Add13 = new List<int> { 0, -8, 7, -2, 9 };
    private static readonly List<int> _mb57Add11Add13 = new List<int> { 0, -8, 6, 5, 9 };
    private static readonly List<int> _mb5Maj7Add11Add13 = new List<int> { 0, -8, 7, 5, 9 };
    /// <summary>
    /// Six elements. It repeats _Sus4Aug6d11 and ends with -2.
    /// </summary>
    private static readonly List<int> _Sus4Aug6Add9d11 = new List<int> { 0, 2, 8, 4, 6, -2 };
    public static readonly List<int> _Sus4b59b13 = new List<int> { 0, 1, -1, 6, 8 };
    public static readonly List<int> _Sus4b5Maj7Add9b13 = new List<int> { 0, 1, -2, 7, 8 };
    /// <summary>
    /// Its first three values equal those of _mAug7 {0, -2, 6}.
    /// </summary>
    private static readonly List<int> _13b5 = new List<int> { 0, -2, 6, 9 };
    private static readonly List<int> _Sus4b57b9b13 = new List<int> { 0, 1, 6, 1, 8 };
    private static readonly List<int> _b9Add11b13 = new List<int> { 0, 0, 1, 5, 8 };
    private static readonly List<int> _7d9d11Add13 = new List<int> { 0, 0, -3, 4, 6, 9 };
    private static readonly List<int> _m7Add9d11Add13 = new List<int> { 0, -1, -2, 4, 6, 9 };
    private static readonly List<int> _mb57Add9Add11Add13 = new List<int> { 0, -8, 6, -2, 5, 9 };
    private static readonly List<int> _mb56Add9Add11b13 = new List<int> { 0, -8, 4, -2, 5, 8 };
    private static readonly List<int> _Maj7Add9Add11b13 = new List<int> { 0, 0, -2, 7, 5, 8 };
    private static readonly List<int> _AugMaj7Add9Add11Add13 = new List<int> { 0, 1, -2, 7, 5, 9 };
    /// <summary>
    /// The only seven-element list in the class. It starts with _Sus4Aug {0, 2, 8} and ends with
    /// -2.
    /// </summary>
    private static readonly List<int> _AugSus4Maj7Add9d11Add13 = new List<int> { 0, 2, 8, 7, 6, 9, -2 };
    private static readonly List<int> _mb56b9Add11b13 = new List<int> { 0, -8, 4, 1, 5, 8 };
    private static readonly List<int> _mb57b9Add11Add13 = new List<int> { 0, -8, 6, 1, 5, 9 };
    private static readonly List<int> _m7b9d11Add13 = new List<int> { 0, -1, 1, 4, 6, 9 };
    private static readonly List<int> _7b9d11Add13 = new List<int> { 0, 0, 1, 4, 6, 9 };
    private static readonly List<int> _mMaj7Add9Add11b13 = new List<int> { 0, -1, -2, 7, 5, 8 };
    private static readonly List<int> _mAugMaj7Add9Add11Add13 = new List<int> { 0, -2, -2, 7, 5, 9 };
    /// <summary>
    /// Holds -1 twice, at the third and fifth positions.
    /// </summary>
    private static readonly List<int> _Aug6b9d9d11 = new List<int> { 0, 1, -1, 4, -1, 6 };
    private static readonly List<int> _b57b9d9Add13 = new List<int> { 0, -6, 1, 6, -1, 9 };
    private static readonly List<int> _AugMaj7d9d11Add13 = new List<int> { 0, 1, -3, 7, 6, 9 };
    private static readonly List<int> _mAugMaj7Add9d11Add13 = new List<int> { 0, -2, -2, 7, 6, 9 };
    private static readonly List<int> _7b9d9Add13 = new List<int> { 0, 0, 1, 4, -1, 9 };
    private static readonly List<int> _7b9Add11Add13 = new List<int> { 0, 0, 1, 4, 5, 9 };
    private static readonly List<int> _mb5Maj7Add9Add11b13 = new List<int> { 0, -8, 7, -2, 5, 8 };
    private static readonly List<int> _6b9d9d11 = new List<int> { 0, 0, 1, 2, -1, 6 };
    private static readonly List<int> _mMaj7Add9d11Add13 = new List<int> { 0, -1, -2, 7, 6, 9 };
    private static readonly List<int> _mMaj7b5Add9Add11Add13 = new List<int> { 0, -8, 7, -2, 5, 9 };
    private static readonly List<int> _Maj7d9d11Add13 = new List<int> { 0, 0, -3, 7, 6, 9 };
    private static readonly List<int> _7b9Add11b13 = new List<int> { 0, 0, 1, 4, 5, 8 };
    private static readonly List<int> _7b9d9b13 = new List<int> { 0, 0, 1, 4, -1, 8 };
    private static readonly List<int> _7b9d9d11 = new List<int> { 0, 0, 1, 4, -1, 6 };
    private static readonly List<int> _b57b9d9b13 = new List<int> { 0, -6, 1, 6, -1, 8 };
    private static readonly List<int> _mb57b9Add11b13 = new List<int> { 0, -8, 6, 1, 5, 8 };
    private static readonly List<int> _m7b9Add11b13 = new List<int> { 0, -1, 1, 4, 5, 8 };
    private static readonly List<int> _m7b9Add11Add13 = new List<int> { 0, -1, 1, 4, 5, 9 };
    /// <summary>
    /// Four elements, while most of the names around it hold six.
    /// </summary>
    private static readonly List<int> _mb511b13 = new List<int> { 0, -8, 5, 8 };
    private static readonly List<int> _m11b13 = new List<int> { 0, -1, -2, 4, 5, 8 };
    public static readonly List<int> _m13 = new List<int> { 0, -1, -2, 4, 5, 9 };
    private static readonly List<int> _7Add9Add11b13 = new List<int> { 0, 0, -2, 4, 5, 8 };
    /// <summary>
    /// Public end of the _Add9, _9, _11 chain. Its six values equal _m13's except for the second
    /// element, 0 here and -1 there.
    /// </summary>
    public static readonly List<int> _13 = new List<int> { 0, 0, -2, 4, 5, 9 };
    public static readonly List<int> _7Add9d11Add13 = new List<int> { 0, 0, -2, 4, 6, 9 };
    private static readonly List<int> _AugMaj7Add9d11Add13 = new List<int> { 0, 1, -2, 7, 6, 9 };
    private static readonly List<int> _mMaj7Add9Add11Add13 = new List<int> { 0, -1, -2, 7, 5, 9 };
    private static readonly List<int> _Maj7Add9Add11Add13 = new List<int> { 0, 0, -2, 7, 5, 9 };
    private static readonly List<int> _Maj7Add9d11Add13 = new List<int> { 0, 0, -2, 7, 6, 9 };
    /// <summary>
    /// Created empty. The target-typed new() builds a Dictionary&lt;string, List&lt;int&gt;&gt;
    /// with the default string comparer, so keys match ordinally and case-sensitively. Add with an
    /// existing key throws ArgumentException, while the indexer setter replaces the stored value.
    /// </summary>
    public static readonly Dictionary<string, List<int>> AllChords = new();
    /// <summary>
    /// Like AllChords, it starts empty and is a separate instance. If the same list is stored in
    /// two of these dictionaries, both hold one shared object, so a change made through either is
    /// seen through both.
    /// </summary>
    public static readonly Dictionary<string, List<int>> TwoNotesChords = new();
    public static readonly Dictionary<string, List<int>> ThreeNotesChords = new();
    public static readonly Dictionary<string, List<int>> FourNotesChords = new();
    public static readonly Dictionary<string, List<int>> FiveNotesChords = new();
    public static readonly Dictionary<string, List<int>> SixNotesChords = new();
    public static readonly Dictionary<string, List<int>> SevenNotesChords = new();
    /// <summary>
    /// Public, static and not readonly, so any code can set or clear it. It starts false and
    /// nothing in this declaration changes it. Since it is a separate plain field, its value by
    /// itself says nothing about what the dictionaries above hold.
    /// </summary>
    public static bool ChordsDictionarysAllReadyInitialized = false;
  }
}
