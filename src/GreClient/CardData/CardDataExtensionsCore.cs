/*
 * Builds a placeholder CardData: a public card instance in a public Revealed zone, paired with
 * printing data from an optional record.
 */
using GreClient.Rules;
using System;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.CardData
{
	public static class CardDataExtensionsCore
	{
		public static CardData CreateBlank(CardPrintingRecord? record = null)
		{
			var mtgCardInstance = new MtgCardInstance
			{
				Zone = new MtgZone
				{
					Type = ZoneType.Revealed,
					Visibility = Visibility.Public
				},
				Visibility = Visibility.Public
			};
			// Without a record the shared blank printing is used; otherwise the record is wrapped
			// with null card and ability providers.
			CardPrintingData printing = record == null ? CardPrintingData.Blank : new CardPrintingData((CardPrintingRecord)record, NullCardDataProvider.Default, NullAbilityDataProvider.Default);

			return new CardData(mtgCardInstance, printing);
		}
	}
}
