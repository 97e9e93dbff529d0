/*
 * Carries a string key paired with an int array as read-only Data.
 */
namespace DorveMex.Messages;
public class OpenAndShareBasicChordMessage
{
    public KeyValuePair<string, int[]> Data { get; }

    public OpenAndShareBasicChordMessage(KeyValuePair<string, int[]> data)
    {
        Data = data;
    }
}
