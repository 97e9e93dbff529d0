/*
 * Pairs a string key with a Chord in read-only Data, set once by the constructor.
 */
using DorveMex.MVVMModel;
using System.Collections.Generic;

namespace DorveMex.Messages;
public class OpenAndShareNotBasicChordMessage
{
    public KeyValuePair<string, Chord> Data { get; }

    public OpenAndShareNotBasicChordMessage(KeyValuePair<string, Chord> data)
    {
        Data = data;
    }
}
