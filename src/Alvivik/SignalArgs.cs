/*
 * Empty argument class with no members.
 */
namespace Alvivik
{
    public class SignalArgs
    {
    }
}
