/*
 * Carries a string key paired with a Chord as read-only Data, fixed at construction.
 */
using DorveMex.MVVMModel;
using System.Collections.Generic;

namespace DorveMex.Messages;
public class OpenAndShareBasicChordColorMessage
{
    public KeyValuePair<string, Chord> Data { get; }

    public OpenAndShareBasicChordColorMessage(KeyValuePair<string, Chord> data)
    {
        Data = data;
    }
}
