/*
 * Write-only hook for handing an implementer the new game state.
 */
namespace GreClient.Rules.Annotations
{
    public interface INeedMtgGameState_New
    {
    
        MtgGameState newState { set; }
    }
}
