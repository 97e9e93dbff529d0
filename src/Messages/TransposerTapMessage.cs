/*
 * Internal wrapper holding one string as read-only Data, set at construction.
 */
namespace DorveMex.Messages;
internal class TransposerTapMessage
{
    public string Data { get; }

    public TransposerTapMessage(string data)
    {
        Data = data;
    }
}
