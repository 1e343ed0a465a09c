/*
 * Lists purchase currencies with fixed numeric values from 0 to 11, where None is 0.
 */
namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public enum PurchaseCurrency
	{
		None = 0,
		RMT = 1,
		Gold = 2,
		Gem = 3,
		wcCommon = 4,
		wcUncommon = 5,
		wcRare = 6,
		wcMythicRare = 7,
		SealedToken = 8,
		DraftToken = 9,
		Voucher = 10,
		Ticket = 11
	}
}
