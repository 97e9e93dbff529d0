/*
 * Holds the caller's int array itself, not a copy, as read-only Data.
 */
namespace DorveMex.Messages;
public class OpenBasicChordMessage
{
    public int[] Data { get; }

    public OpenBasicChordMessage(int[] data)
    {
        Data = data;
    }
}
