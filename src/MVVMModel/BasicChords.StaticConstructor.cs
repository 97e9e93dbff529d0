namespace DorveMex.MVVMModel
{
    public partial class BasicChords
    {
        /// <summary>
        /// The colour of each list of allBasic_Chords_list, as the chords are named
        /// (AllPossibleChords): "A" is "Basic", "mA" is "m", "m7->A" is "m 7". The index is the
        /// first index of allBasic_Chords_list.
        /// </summary>
        public readonly static string[] allBasicChordColors;

        // The group of twelve names of allBasicChordNames of each list, in the order of the lists
        // of this class (basic, Sus2, m, Sus4, 5, ...), which MainVM's basic colour indexes follow.
        static readonly int[] namesGroupOfList = { 0, 2, 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };

        /// <summary>
        /// Every basic chord is found on the neck: for each colour and tonic, the positions of the
        /// chord in standard tuning without capo, tonic in the bass, from the nut to fret 15.
        /// </summary>
        static BasicChords()
        {
            allBasicChordColors = new string[allBasicChordNames.Length / 12];
            allBasic_Chords_list = new List<List<List<Chord>>>();
            for (int t = 0; t < allBasicChordColors.Length; t++)
            {
                string name = allBasicChordNames[namesGroupOfList[t] * 12];
                string colour = name.Contains("->") ? name.Split("->")[0] : name.Substring(0, name.Length - 1);
                // "mMaj7" is the colour of the buttons "m" and "Maj7", the longest element first.
                var elements = new List<string>();
                for (string rest = colour; rest != ""; rest = rest.Substring(elements[^1].Length))
                    elements.Add(App.AllChordColors.Where(c => rest.StartsWith(c, StringComparison.Ordinal)).MaxBy(c => c.Length));
                allBasicChordColors[t] = elements.Count == 0 ? "Basic" : Transvers.GetSimplifiedChordColor(string.Join(" ", elements));

                var chordsOfColour = new List<List<Chord>>();
                for (int tonic = 0; tonic < 12; tonic++)
                {
                    chordsOfColour.Add(Transvers.GetChordListFromRelativeFingerings(((Chord.Note)tonic).ToString(), allBasicChordColors[t], Transvers.ConvertTuningToTuningStr(App.STANDARDTUNING), "0", 0, 15, (Chord.Note)tonic, true));
                }
                allBasic_Chords_list.Add(chordsOfColour);
            }
        }
    }
}
