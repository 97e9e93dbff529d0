/*
 * Wraps a single Chord in a read-only Data property set by the constructor.
 */
using DorveMex.MVVMModel;

namespace DorveMex.Messages;
public class OpenNotBasicChordMessage
{
    public Chord Data { get; }

    public OpenNotBasicChordMessage(Chord data)
    {
        Data = data;
    }
}
