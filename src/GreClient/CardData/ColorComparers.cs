using System;
using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.CardData
{
	/// <summary>
	/// White, Blue, Black, Red, Green, then Colorless.
	/// </summary>
	public class WUBRGColorComparer : IComparer<CardColor>
	{
		private static readonly CardColor[] Order = { CardColor.White, CardColor.Blue, CardColor.Black, CardColor.Red, CardColor.Green, CardColor.Colorless };

		public int Compare(CardColor x, CardColor y)
		{
			return Array.IndexOf(Order, x).CompareTo(Array.IndexOf(Order, y));
		}
	}

	/// <summary>
	/// Orders a pair of colours as the colour wheel W-U-B-R-G-W does: of two colours, the one that
	/// the other follows by one or two steps comes first, so Green goes before White and Red before
	/// White. A colour off the wheel falls back to the WUBRG order.
	/// </summary>
	public class DualColorComparer : IComparer<CardColor>
	{
		private static readonly CardColor[] Wheel = { CardColor.White, CardColor.Blue, CardColor.Black, CardColor.Red, CardColor.Green };

		private static readonly WUBRGColorComparer Fallback = new WUBRGColorComparer();

		public int Compare(CardColor x, CardColor y)
		{
			int xIndex = Array.IndexOf(Wheel, x);
			int yIndex = Array.IndexOf(Wheel, y);
			if (xIndex < 0 || yIndex < 0)
			{
				return Fallback.Compare(x, y);
			}
			int steps = (yIndex - xIndex + Wheel.Length) % Wheel.Length;
			if (steps == 0)
			{
				return 0;
			}
			return steps <= 2 ? -1 : 1;
		}
	}
}
