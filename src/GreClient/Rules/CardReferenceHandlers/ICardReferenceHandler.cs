/*
 * Contract that sets up references from a given game state.
 */
namespace GreClient.Rules.CardReferenceHandlers
{
    public interface ICardReferenceHandler
    {
        void SetupReferences(MtgGameState gameState);
    }
}
