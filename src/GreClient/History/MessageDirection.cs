/*
 * Enum that marks a recorded message as incoming or outgoing.
 */
namespace GreClient.History
{
    public enum MessageDirection
    {
        Incoming,
        Outgoing
    }
}
