/*
 * Has no members, so an instance carries nothing beyond its own type.
 */
namespace DorveMex.Messages;
public class LorRhandedMessage
{
}
