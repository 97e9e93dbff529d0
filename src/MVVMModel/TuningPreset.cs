/*
 * Holds one saved tuning preset: the six-string Tuning, the display name, and the text form of its
 * notes, settable directly or through the constructor.
 */
namespace DorveMex.MVVMModel
{
    public class TuningPreset
    {
        public Tuning Tuning { get; set; }
        public string TuningName { get; set; }
        public string TuningNotes { get; set; }
        public TuningPreset() { }
        public TuningPreset(Tuning tuning, string tuningName, string tuningNotes)
        {
            this.Tuning = tuning;
            this.TuningName = tuningName;
            this.TuningNotes = tuningNotes;
        }
    }
}
