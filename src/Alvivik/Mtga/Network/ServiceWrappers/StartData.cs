/*
 * Empty service wrapper class with no members.
 */
namespace Alvivik.Mtga.Network.ServiceWrappers
{
    public class StartData
    {
    }
}
