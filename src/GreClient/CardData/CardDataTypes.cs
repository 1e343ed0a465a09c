namespace GreClient.CardData
{
	public enum CardFrameKey
	{
		White,
		Blue,
		Black,
		Red,
		Green,
		Gold,
		Colorless
	}

	/// <summary>
	/// The holders that the frame rules name; 0 is any other holder.
	/// </summary>
	public enum CardHolderType
	{
		Examine = 1,
		CardBrowserDefault,
		CardBrowserViewDismiss,
		Reveal
	}

	public class CardTextColorSettings
	{
	}
}
