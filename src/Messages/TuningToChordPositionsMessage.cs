/*
 * Carries a TuningPreset as read-only Data, set once by the constructor.
 */
using DorveMex.MVVMModel;

namespace DorveMex.Messages;
public class TuningToChordPositionsMessage
{
    public TuningPreset Data { get; }

    public TuningToChordPositionsMessage(TuningPreset data)
    {
        Data = data;
    }
}
