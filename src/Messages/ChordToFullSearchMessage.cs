/*
 * Carries one Chord as read-only Data, fixed at construction.
 */
using DorveMex.MVVMModel;

namespace DorveMex.Messages;
public class ChordToFullSearchMessage
{
    public Chord Data { get; }

    public ChordToFullSearchMessage(Chord data)
    {
        Data = data;
    }
}
