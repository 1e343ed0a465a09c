/*
 * Contract that turns a flavor text string into formatted text.
 */
namespace GreClient.CardData.ImportExport {
	public interface IFlavorTextFormatter
    {
	    string Format(string flavorText);
    }
}
