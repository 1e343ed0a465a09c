/*
 * Write-only hook for handing an implementer the old game state.
 */
namespace GreClient.Rules.Annotations
{
    public interface INeedMtgGameState_Old
    {
    
        MtgGameState oldState { set; }
    }
}
