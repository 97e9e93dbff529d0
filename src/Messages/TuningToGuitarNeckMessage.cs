/*
 * Carries a Tuning as read-only Data, set once by the constructor.
 */
using DorveMex.MVVMModel;

namespace DorveMex.Messages;
public class TuningToGuitarNeckMessage
{
    public Tuning Data { get; }

    public TuningToGuitarNeckMessage(Tuning data)
    {
        Data = data;
    }
}
