/*
 * Classifies a card type as a permanent type or not.
 */
using System;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.CardData
{
	public static class CardTypeExtensions
	{
		public static Boolean IsPermanent(this CardType cardType)
		{
			switch (cardType)
			{
				case CardType.Artifact:
				case CardType.Battle:
				case CardType.Creature:
				case CardType.Enchantment:
				case CardType.Land:
				case CardType.Planeswalker:
					return true;
				// Any other type, including values outside these six, counts as non-permanent.
				default:
					return false;
			}
		}
	}
}
