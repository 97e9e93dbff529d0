/*
 * Holds one Chord as read-only Data, set once by the constructor.
 */
using DorveMex.MVVMModel;

namespace DorveMex.Messages;
public class OpenBasicChordColorMessage
{
    public Chord Data { get; }

    public OpenBasicChordColorMessage(Chord data)
    {
        Data = data;
    }
}
