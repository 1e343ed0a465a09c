/*
 * Static extension helpers that classify card data by its linked faces (split, adventure,
 * double-faced, prototype, room), decide whether printings are collectible using three shared
 * static lists, work out the frame colors and frame key of a card, compare a game instance with
 * its printing, find the ability printing behind an ability object, and turn titles that carry
 * readings in full-width parentheses into rich-text markup. Most classifiers reject null, then
 * test LinkedFaceType, then either count linked printings or, when an instance exists, check its
 * object type and the zones of its linked face instances. GetFrameColors uses HasChangedColor,
 * IsForcedColorless and the predictive-mana helpers, and
 * DoesInstanceDifferMeaningfullyFromPrinting reuses HasChangedColor and IsBasicLand. The static
 * lists must be filled before the collectibility checks give meaningful answers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Pooling;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtga.Extensions;
using Alvivik.Mtga.Wrapper;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.Rules;
namespace GreClient.CardData
{
	public static class CardUtilities
	{
		/// <summary>
		/// Public, mutable and shared by every caller; it starts empty. In this class only
		/// orig_IsCardCraftable reads it.
		/// </summary>
		public static List<uint> NonCraftableCardList = new List<uint>();

		/// <summary>
		/// GrpIds read by CanCardExistInDeck and orig_IsCardCraftable. List.Contains does a linear
		/// scan on each call.
		/// </summary>
		public static List<uint> NonCollectibleCardList = new List<uint>();

		/// <summary>
		/// Expansion codes, matched by exact string equality through List.Contains.
		/// </summary>
		public static List<string> UnreleasedSets = new List<string>();

		/// <summary>
		/// Orders mana-derived colors in GetFrameColors when there are not exactly two of them;
		/// _dualColorComparer is used when there are exactly two.
		/// </summary>
		private static IComparer<CardColor> _wubrgComparer = new WUBRGColorComparer();

		private static IComparer<CardColor> _dualColorComparer = new DualColorComparer();

		/// <summary>
		/// True only for the four wildcard GrpId constants.
		/// </summary>
		public static bool IsWildcard(uint GrpId)
		{
			if (GrpId == Constants.GRP_ID_WILDCARD_COMMON || GrpId == Constants.GRP_ID_WILDCARD_UNCOMMON || GrpId == Constants.GRP_ID_WILDCARD_RARE || GrpId == Constants.GRP_ID_WILDCARD_MYTHICRARE)
			{
				return true;
			}
			return false;
		}

		public static bool IsSplitCard(this ICardDataAdapter model, bool ignoreInstances = false)
		{
			if (model == null)
			{
				return false;
			}
			if (model.LinkedFaceType != LinkedFace.SplitCard)
			{
				return false;
			}
			// When instance data is ignored or absent, or the object is itself a SplitCard, the
			// answer comes from printings alone: every linked printing must be a split half and
			// there must be exactly two, so three halves give false. Otherwise the instance's own
			// check decides.
			if (ignoreInstances || model.Instance == null || model.ObjectType == GameObjectType.SplitCard)
			{
				foreach (CardPrintingData linkedFacePrinting in model.LinkedFacePrintings)
				{
					if (linkedFacePrinting.LinkedFaceType != LinkedFace.SplitHalfCard)
					{
						return false;
					}
				}
				return model.LinkedFacePrintings.Count == 2;
			}
			return model.Instance.IsSplitCard();
		}

		public static bool IsFuseCard(this ICardDataAdapter model)
		{
			if (IsSplitCard(model))
			{
				// Needs the fuse ability on a split card, judged with instance data.
				return model.Abilities.Exists((AbilityPrintingData x) => x.Id == Constants.ABIL_ID_FUSE);
			}
			return false;
		}

		/// <summary>
		/// A split half links to one printing, its parent. With an instance, it must also be a
		/// split copy object whose single linked face instance sits in a zone of the same type.
		/// </summary>
		public static bool IsSplitHalf(this ICardDataAdapter model, bool ignoreInstances = false)
		{
			if (model == null)
			{
				return false;
			}
			if (model.LinkedFaceType != LinkedFace.SplitHalfCard)
			{
				return false;
			}
			if (model.Instance == null)
			{
				return model.LinkedFacePrintings.Count == 1;
			}
			// This object-type test comes before ignoreInstances is checked, so a half whose
			// instance is not a split copy is rejected even when instances are ignored.
			if (model.ObjectType != GameObjectType.SplitCopyLeft && model.ObjectType != GameObjectType.SplitCopyRight)
			{
				return false;
			}
			if (ignoreInstances)
			{
				return model.LinkedFacePrintings.Count == 1;
			}
			if (model.Instance.LinkedFaceInstances.Count != 1)
			{
				return false;
			}
			// Example: half on the stack while its linked instance is in the graveyard gives
			// false, because the zone types differ.
			return model.Instance.Zone.Type == model.Instance.LinkedFaceInstances[0].Zone.Type;
		}

		/// <summary>
		/// Same pattern as IsSplitHalf, but the instance must be a Card object or a token copy. A
		/// SplitCard object is judged on its printing count alone.
		/// </summary>
		public static bool IsAdventureCard(this ICardDataAdapter model, bool ignoreInstances = false)
		{
			if (model == null)
			{
				return false;
			}
			if (model.LinkedFaceType != LinkedFace.AdventureCard)
			{
				return false;
			}
			if (model.Instance == null)
			{
				return model.LinkedFacePrintings.Count == 1;
			}
			if (model.ObjectType == GameObjectType.SplitCard)
			{
				return model.LinkedFacePrintings.Count == 1;
			}
			if (model.ObjectType != GameObjectType.Card && !IsTokenCopy(model))
			{
				return false;
			}
			if (ignoreInstances)
			{
				return model.LinkedFacePrintings.Count == 1;
			}
			if (model.Instance.LinkedFaceInstances.Count != 1)
			{
				return false;
			}
			return model.Instance.Zone.Type == model.Instance.LinkedFaceInstances[0].Zone.Type;
		}

		/// <summary>
		/// The sub card must be an AdventureRight object or a token copy. If its parent object is a
		/// SplitCard, only the printing count is checked; IsObjectType returns false for a null
		/// parent.
		/// </summary>
		public static bool IsAdventureSubCard(this ICardDataAdapter model, bool ignoreInstances = false)
		{
			if (model == null)
			{
				return false;
			}
			if (model.LinkedFaceType != LinkedFace.AdventureSubCard)
			{
				return false;
			}
			if (model.Instance == null)
			{
				return model.LinkedFacePrintings.Count == 1;
			}
			if (model.ObjectType != GameObjectType.AdventureRight && !IsTokenCopy(model))
			{
				return false;
			}
			if (ignoreInstances || model.Parent.IsObjectType(GameObjectType.SplitCard))
			{
				return model.LinkedFacePrintings.Count == 1;
			}
			if (model.Instance.LinkedFaceInstances.Count != 1)
			{
				return false;
			}
			return model.Instance.Zone.Type == model.Instance.LinkedFaceInstances[0].Zone.Type;
		}

		/// <summary>
		/// An Ability object never counts, even when its linked face type is a front or back face.
		/// </summary>
		public static bool IsMDFCCard(this ICardDataAdapter model)
		{
			if (model == null)
			{
				return false;
			}
			if (model.ObjectType == GameObjectType.Ability)
			{
				return false;
			}
			if (model.LinkedFaceType != LinkedFace.MDFCFaceCard && model.LinkedFaceType != LinkedFace.MDFCBackFaceCard)
			{
				return false;
			}
			return model.LinkedFacePrintings.Count == 1;
		}

		/// <summary>
		/// Prototype body and spell each link to exactly one other printing.
		/// </summary>
		public static bool IsPrototypeParent(this ICardDataAdapter card)
		{
			if (card == null)
			{
				return false;
			}
			return card.LinkedFaceType == LinkedFace.PrototypeBody && card.LinkedFacePrintings.Count == 1;
		}

		public static bool IsPrototypeChild(this ICardDataAdapter card)
		{
			if (card == null)
			{
				return false;
			}
			return card.LinkedFaceType == LinkedFace.PrototypeSpell && card.LinkedFacePrintings.Count == 1;
		}

		/// <summary>
		/// A room parent links to exactly two printings and a room child to exactly one.
		/// </summary>
		public static bool IsRoomParent(this ICardDataAdapter card)
		{
			if (card == null)
			{
				return false;
			}
			if (card.LinkedFaceType == LinkedFace.RoomCard)
			{
				return card.LinkedFacePrintings.Count == 2;
			}
			return false;
		}

		public static bool IsRoomChild(this ICardDataAdapter card)
		{
			if (card == null)
			{
				return false;
			}
			if (card.LinkedFaceType == LinkedFace.RoomChildCard)
			{
				return card.LinkedFacePrintings.Count == 1;
			}
			return false;
		}

		public static bool IsLeftRoom(this ICardDataAdapter card)
		{
			return card.IsRoomFacet(0);
		}

		public static bool IsRightRoom(this ICardDataAdapter card)
		{
			return card.IsRoomFacet(1);
		}

		/// <summary>
		/// The child's single linked printing must be a two-face room parent. facetIdx 0 is left
		/// and 1 is right. Example: parent LinkedFaceGrpIds [101, 102] and child GrpId 102 make the
		/// child the right room.
		/// </summary>
		private static bool IsRoomFacet(this ICardDataAdapter card, int facetIdx)
		{
			if (!card.IsRoomChild())
			{
				return false;
			}
			CardPrintingData cardPrintingData = card.LinkedFacePrintings[0];
			if (cardPrintingData == null || cardPrintingData.LinkedFaceType != LinkedFace.RoomCard || cardPrintingData.LinkedFacePrintings.Count != 2)
			{
				return false;
			}
			return cardPrintingData.LinkedFaceGrpIds[facetIdx] == card.GrpId;
		}

		public static bool IsLeftSplitHalf(this ICardDataAdapter card)
		{
			return card.IsSplitFacet(0);
		}

		public static bool IsRightSplitHalf(this ICardDataAdapter card)
		{
			return card.IsSplitFacet(1);
		}

		/// <summary>
		/// Same as IsRoomFacet, for split halves. IsSplitHalf is called with instance checks
		/// active.
		/// </summary>
		private static bool IsSplitFacet(this ICardDataAdapter card, int facetIdx)
		{
			if (!card.IsSplitHalf())
			{
				return false;
			}
			CardPrintingData cardPrintingData = card.LinkedFacePrintings[0];
			if (cardPrintingData == null || cardPrintingData.LinkedFaceType != LinkedFace.SplitCard || cardPrintingData.LinkedFacePrintings.Count != 2)
			{
				return false;
			}
			return cardPrintingData.LinkedFaceGrpIds[facetIdx] == card.GrpId;
		}

		/// <summary>
		/// Maps a linked face type to a GameObjectType. Split and room parents choose left or right
		/// by faceIndex: 0 is left and any other value is right. Example: (RoomCard, 1) gives
		/// RoomRight.
		/// </summary>
		public static GameObjectType LinkedFaceToObject(LinkedFace linkedFaceType, int faceIndex = 0, bool isAToken = false)
		{
			switch (linkedFaceType)
			{
			case LinkedFace.SplitHalfCard:
				return GameObjectType.SecondaryCard;
			case LinkedFace.SplitCard:
				if (faceIndex != 0)
				{
					return GameObjectType.SplitCopyRight;
				}
				return GameObjectType.SplitCopyLeft;
			case LinkedFace.AdventureSubCard:
				return GameObjectType.Card;
			case LinkedFace.AdventureCard:
				return GameObjectType.AdventureRight;
			case LinkedFace.PrototypeBody:
				return GameObjectType.Prototype;
			case LinkedFace.MDFCBackFaceCard:
				return GameObjectType.MDFCBackFace;
			case LinkedFace.RoomChildCard:
				return GameObjectType.Card;
			case LinkedFace.RoomCard:
				if (faceIndex != 0)
				{
					return GameObjectType.RoomRight;
				}
				return GameObjectType.RoomLeft;
			// Every other face type, including MDFCFaceCard and PrototypeSpell, becomes Card, or
			// Token when isAToken is set.
			default:
				if (!isAToken)
				{
					return GameObjectType.Card;
				}
				return GameObjectType.Token;
			}
		}

		/// <summary>
		/// True only for a Token object whose instance is a copy or an object copy.
		/// </summary>
		private static bool IsTokenCopy(ICardDataAdapter cardData)
		{
			if (cardData == null)
			{
				return false;
			}
			MtgCardInstance instance = cardData.Instance;
			if (instance == null)
			{
				return false;
			}
			if ((!instance.IsCopy && !instance.IsObjectCopy) || instance.ObjectType != GameObjectType.Token)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// For an ability object, returns a wrapper that points at the card or token the ability
		/// belongs to, or at its source printing when there is no parent. In every other case the
		/// model comes back unchanged.
		/// </summary>
		public static ICardDataAdapter CreateAbilityModData(ICardDataAdapter model)
		{
			if (CanCreateModData(model))
			{
				MtgCardInstance mtgCardInstance = model.Parent;
				CardPrintingData objectSourcePrinting = model.Instance.ObjectSourcePrinting;
				ModCardDataWrapper wrappedData = ModCardDataWrapper.GetWrappedData(model);
				if (mtgCardInstance != null)
				{
					// Climbs the parent chain until it reaches a card or token, or an instance
					// with no parent. Example: ability → ability → card stops at the card.
					for (; !mtgCardInstance.IsCardOrToken() && mtgCardInstance.Parent != null; mtgCardInstance = mtgCardInstance.Parent)
					{
					}
					// If the top of the chain is neither a card nor a token, the wrapper is
					// dropped and the unwrapped model is returned.
					if (mtgCardInstance.IsCardOrToken())
					{
						wrappedData.SetParentOverride(mtgCardInstance);
						return wrappedData;
					}
				}
				else if (objectSourcePrinting != null)
				{
					// CanCreateModData requires ObjectSourcePrinting when Parent is null, so this
					// branch is always taken in that case.
					wrappedData.SetSourcePrintingOverride(objectSourcePrinting);
					return wrappedData;
				}
			}
			return model;
		}

		/// <summary>
		/// Token objects count here, in addition to everything IsCard accepts.
		/// </summary>
		private static bool IsCardOrToken(this MtgCardInstance instance)
		{
			if (!instance.IsCard())
			{
				return instance.IsObjectType(GameObjectType.Token);
			}
			return true;
		}

		private static bool IsObjectType(this MtgCardInstance instance, GameObjectType objectType)
		{
			if (instance != null)
			{
				return instance.ObjectType == objectType;
			}
			return false;
		}

		/// <summary>
		/// Card, SecondaryCard and both split copies count as cards; null does not.
		/// </summary>
		public static bool IsCard(this MtgCardInstance instance)
		{
			if (instance == null)
			{
				return false;
			}
			if (instance.ObjectType != GameObjectType.Card && instance.ObjectType != GameObjectType.SecondaryCard && instance.ObjectType != GameObjectType.SplitCopyLeft)
			{
				return instance.ObjectType == GameObjectType.SplitCopyRight;
			}
			return true;
		}

		/// <summary>
		/// Needs an Ability object with both an instance and a printing, plus either a parent or a
		/// source printing to point the wrapper at.
		/// </summary>
		private static bool CanCreateModData(ICardDataAdapter model)
		{
			if (model != null)
			{
				if (model.Instance != null && model.Printing != null && model.ObjectType == GameObjectType.Ability)
				{
					if (model.Parent == null)
					{
						return model.Instance.ObjectSourcePrinting != null;
					}
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Lays a title out vertically with one base character per line. Each parenthesised reading
		/// is shrunk, raised and kept after its base character. Example "AB（xy）": A, newline, B,
		/// then a size-30 block with x at voffset 1em followed by a -0.9em space, then y at voffset
		/// 0em, with no newline after the final close parenthesis.
		/// </summary>
		public static string FormatComplexTitleVertical(string text)
		{
			string formatted = string.Empty;
			int readingLength = 0;
			int readingPosition = 1;
			bool inReading = false;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '（')
				{
					inReading = true;
					int closeIndex = text.IndexOf('）', i);
					// Math.Max keeps the divisor at least 1. The size is 100 divided by the
					// reading length, capped at 30: length 2 gives 30, length 4 gives 25, and
					// length 5 gives 20.
					readingLength = Math.Max(1, closeIndex - i - 1);
					formatted += "<size=SIZE_REPLACE%><font=Font_Hiragana_JP>".Replace("SIZE_REPLACE", Math.Min(100 / readingLength, 30).ToString());
					readingPosition = 1;
					continue;
				}
				if (text[i] == '）')
				{
					inReading = false;
					formatted += "</font></size>";
					if (i != text.Length - 1)
					{
						formatted += Environment.NewLine;
					}
					continue;
				}
				if (inReading)
				{
					// A one-character reading is raised by a fixed 1em and gets no spacing tag.
					if (readingLength == 1)
					{
						formatted += $"<voffset={readingLength}em>{text[i]}</voffset>";
						continue;
					}
					// Characters step down one em each. For a 3-character reading the offsets are
					// 2, 1 and 0, and a negative space follows each character except the last.
					int offset = readingLength - readingPosition;
					formatted += $"<voffset={offset}em>{text[i]}</voffset>";
					if (offset >= 1)
					{
						formatted = formatted + "<space=" + (-0.9f).ToString(CultureInfo.InvariantCulture) + "em>";
					}
					readingPosition++;
					continue;
				}
				char c = text[i];
				// The long-vowel mark is swapped for a vertical bar glyph so it reads correctly in
				// a column.
				c = ((c == 'ー') ? '┃' : c);
				formatted += c;
				// No newline goes before an opening parenthesis, which keeps a reading on the line
				// of its base character.
				if (text.Length > i + 1 && text[i + 1] != '（')
				{
					formatted += Environment.NewLine;
				}
			}
			// Only an empty input leaves the result empty, and the input is then returned as is. A null
			// input throws earlier, at text.Length.
			if (string.IsNullOrEmpty(formatted))
			{
				return text;
			}
			return formatted;
		}

		/// <summary>
		/// Inline version: each reading becomes a shrunk, raised span after its base text, followed
		/// by a positive space. The text is returned unchanged if it has no opening parenthesis.
		/// </summary>
		public static string FormatComplexTitle(string text)
		{
			string formatted = text;
			if (formatted.Contains("（"))
			{
				for (int i = 0; i < formatted.Length; i++)
				{
					if (formatted[i] != '（')
					{
						continue;
					}
					int closeIndex = formatted.IndexOf('）', i);
					int readingLength = closeIndex - i - 1;
					string openTag = "<space=-0.7em><voffset=0.8em><size=SIZE_REPLACE%><font=Font_Hiragana_JP>".Replace("SIZE_REPLACE", Math.Min(100 / readingLength, 30).ToString());
					// Earlier parentheses have already been replaced, so the first remaining one
					// is the one at i.
					formatted = new Regex(Regex.Escape("（")).Replace(formatted, openTag, 1);
					Regex regex = new Regex(Regex.Escape("）"));
					// One-character readings get 0.6em of trailing space and longer ones get
					// 0.3em.
					float trailingSpace = ((readingLength == 1) ? 0.6f : 0.3f);
					string closeTag = "</font></size></voffset><space=Xem>".Replace("X", trailingSpace.ToString(CultureInfo.InvariantCulture));
					formatted = regex.Replace(formatted, closeTag, 1);
					// closeIndex - i - 2 is the reading length minus one. With the loop's i++, the
					// scan resumes just past the inserted close tag. Example: reading length 2
					// moves i to i + openTag.Length + 2 + closeTag.Length.
					i += openTag.Length + (closeIndex - i - 2) + closeTag.Length;
				}
			}
			return formatted;
		}

		/// <summary>
		/// Drops every parenthesised run of word characters, parentheses included. Example:
		/// "AB（xy）C" becomes "ABC".
		/// </summary>
		public static string RemoveHiragana(string cardTitle)
		{
			return new Regex("(（\\w+）)").Replace(cardTitle, "");
		}

		private static IEnumerable<int> AllIndexesOf(this string str, string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				throw new ArgumentException("the string to find may not be empty", "value");
			}
			for (int index = 0; (index = str.IndexOf(value, index, StringComparison.Ordinal)) != -1; index += value.Length)
			{
				yield return index;
			}
		}

		public static bool IsCardCraftable(CardPrintingData cardPrintingData)
		{
			return true;
		}

		/// <summary>
		/// A primary printing that CanCardExistInDeck also accepts.
		/// </summary>
		public static bool IsCardCollectible(CardPrintingData cardPrintingData)
		{
			if (cardPrintingData == null)
			{
				return false;
			}
			if (!cardPrintingData.IsPrimaryCard)
			{
				return false;
			}
			if (!CanCardExistInDeck(cardPrintingData))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rejects null, printings from UnreleasedSets and GrpIds in NonCollectibleCardList. While
		/// both lists are empty, every non-null printing passes.
		/// </summary>
		public static bool CanCardExistInDeck(CardPrintingData cardPrintingData)
		{
			if (cardPrintingData == null)
			{
				return false;
			}
			if (UnreleasedSets.Contains(cardPrintingData.ExpansionCode))
			{
				return false;
			}
			if (NonCollectibleCardList.Contains(cardPrintingData.GrpId))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null adapter gives false; otherwise its instance and printing are checked together.
		/// </summary>
		public static bool IsBasicLand(ICardDataAdapter cardDataAdapter)
		{
			if (cardDataAdapter == null)
			{
				return false;
			}
			return IsBasicLand(cardDataAdapter.Instance, cardDataAdapter.Printing);
		}

		public static bool IsBasicLand(MtgCardInstance instance, CardPrintingData printing)
		{
			if (instance == null && printing == null)
			{
				return false;
			}
			// An instance with abilities counts as a basic land only if its single ability taps
			// for mana. An instance without abilities falls through to the printing; with no
			// printing it is not a basic land.
			if (instance?.Abilities != null && instance.Abilities.Count > 0)
			{
				if (instance.Abilities.Count != 1)
				{
					return false;
				}
				AbilityPrintingData ability = instance.Abilities[0];
				if (ability == null || ability.SubCategory != AbilitySubCategory.TapForMana)
				{
					return false;
				}
			}
			return printing != null && printing.IsBasicLand;
		}

		/// <summary>
		/// Only a printing whose type list is exactly [Land] counts. [Artifact, Land] gives false.
		/// </summary>
		public static bool IsLand(ICardDataAdapter model)
		{
			if (model?.Printing == null)
			{
				return false;
			}
			if (model.Printing.Types.Count == 1 && model.Printing.Types[0] == CardType.Land)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns a new list each call. With no printing it copies the instance colors. With no
		/// instance it uses printed colors only when there is exactly one of them, and frame colors
		/// otherwise.
		/// </summary>
		public static List<CardColor> GetFrameColors(MtgCardInstance instance, CardPrintingData printing)
		{
			if (instance == null && printing == null)
			{
				return new List<CardColor>();
			}
			if (printing == null)
			{
				return new List<CardColor>(instance.Colors);
			}
			if (instance == null)
			{
				// Example: printed colors [Red] give [Red], while colorless or two-color printings
				// fall back to FrameColors.
				if (printing.Colors.Count == 0 || printing.Colors.Count > 1)
				{
					return new List<CardColor>(printing.FrameColors);
				}
				return new List<CardColor>(printing.Colors);
			}
			// Devoid printings keep their printed frame until an effect recolors the
			// instance.
			if (printing.Abilities.ContainsId(Constants.ABIL_ID_DEVOID) && !HasChangedColor(instance, printing))
			{
				return new List<CardColor>(printing.FrameColors);
			}
			// Reached only when both instance and printing are colorless. A forced-colorless
			// instance skips this branch and ends with an empty list from the sort below instead
			// of the printed frame colors.
			if (instance.Colors.Count == 0 && printing.Colors.Count == 0 && !IsForcedColorless(instance, printing))
			{
				if (UsePredictiveManaColorsAsFrameColors(instance, printing))
				{
					List<CardColor> producibleColors = new List<CardColor>();
					foreach (ManaColor predictiveActionManaColor in GetPredictiveActionManaColors(instance))
					{
						// Generic mana is skipped. Any other non-WUBRG mana color maps to
						// CardColor.Colorless and is kept once.
						if (predictiveActionManaColor != ManaColor.Generic)
						{
							CardColor color = ConvertManaColorToCardColor(predictiveActionManaColor);
							if (!producibleColors.Contains(color))
							{
								producibleColors.Add(color);
							}
						}
					}
					IComparer<CardColor> comparer = ((producibleColors.Count == 2) ? _dualColorComparer : _wubrgComparer);
					producibleColors.Sort(comparer);
					if (producibleColors.Count <= 0)
					{
						return new List<CardColor>(printing.FrameColors);
					}
					return producibleColors;
				}
				return new List<CardColor>(printing.FrameColors);
			}
			// Instance colors are ordered by their position in the printed frame colors, with
			// colors absent from the frame moved to the end. Example: frame [White, Blue] and
			// instance [Blue, Red, White] give [White, Blue, Red].
			List<CardColor> instanceColors = new List<CardColor>(instance.Colors);
			instanceColors.Sort(delegate(CardColor lhs, CardColor rhs)
			{
				int lhsIndex = printing.FrameColors.IndexOf(lhs);
				int rhsIndex = printing.FrameColors.IndexOf(rhs);
				if (lhsIndex == -1)
				{
					lhsIndex = int.MaxValue;
				}
				if (rhsIndex == -1)
				{
					rhsIndex = int.MaxValue;
				}
				return lhsIndex.CompareTo(rhsIndex);
			});
			return instanceColors;
		}

		/// <summary>
		/// cardData must not be null.
		/// </summary>
		public static bool HasChangedColor(ICardDataAdapter cardData)
		{
			return HasChangedColor(cardData.Instance, cardData.Printing);
		}

		public static bool HasChangedColor(MtgCardInstance instance, CardPrintingData printing)
		{
			if (printing == null || instance == null)
			{
				return false;
			}
			// For devoid printings, only a Color decorator counts, and only while the
			// instance has at least one color.
			if (printing.Abilities.ContainsId(Constants.ABIL_ID_DEVOID))
			{
				if (instance.Colors.Count != 0)
				{
					return instance.Decorators.Values.SelectMany((HashSet<DecoratorType> x) => x).Contains(DecoratorType.Color);
				}
				return false;
			}
			// Tokens are compared against their frame colors; other printings are compared against
			// their printed colors, using ContainSame.
			if (printing.IsToken)
			{
				return !instance.Colors.ContainSame(printing.FrameColors);
			}
			return !instance.Colors.ContainSame(printing.Colors);
		}

		/// <summary>
		/// Lands are never forced colorless. A non-land is forced colorless when an added ability
		/// has the add-colorless-mana id.
		/// </summary>
		private static bool IsForcedColorless(MtgCardInstance instance, CardPrintingData printing)
		{
			if (!printing.IsLand)
			{
				foreach (AddedAbilityData abilityAdder in instance.AbilityAdders)
				{
					if (abilityAdder.AbilityId == Constants.ABIL_ID_ADD_COLLORLESS_MANA)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True only for a land printing on the battlefield that has an action offering a
		/// predictive mana payment.
		/// </summary>
		private static bool UsePredictiveManaColorsAsFrameColors(MtgCardInstance card, CardPrintingData printing)
		{
			if (printing == null || card == null || card.Zone == null)
			{
				return false;
			}
			if (printing.IsLand && card.Zone.Type == ZoneType.Battlefield)
			{
				return HasPredictiveManaColors(card);
			}
			return false;
		}

		private static bool HasPredictiveManaColors(MtgCardInstance card)
		{
			if (card == null)
			{
				return false;
			}
			return card.Actions.Exists((ActionInfo x) => x.HasPredictiveManaPaymentOption());
		}

		/// <summary>
		/// Yields lazily and can repeat colors; GetFrameColors removes duplicates.
		/// </summary>
		private static IEnumerable<ManaColor> GetPredictiveActionManaColors(MtgCardInstance card)
		{
			if (card == null)
			{
				yield break;
			}
			foreach (ActionInfo action in card.Actions)
			{
				foreach (ManaColor predictiveManaPaymentColor in action.GetPredictiveManaPaymentColors())
				{
					foreach (ManaColor uncombinedColor in predictiveManaPaymentColor.GetUncombinedColors())
					{
						yield return uncombinedColor;
					}
				}
			}
		}

		/// <summary>
		/// Any value other than the five colors, Generic included, maps to Colorless.
		/// </summary>
		public static CardColor ConvertManaColorToCardColor(ManaColor manaColor)
		{
			return manaColor switch
			{
				ManaColor.White => CardColor.White, 
				ManaColor.Blue => CardColor.Blue, 
				ManaColor.Black => CardColor.Black, 
				ManaColor.Red => CardColor.Red, 
				ManaColor.Green => CardColor.Green, 
				_ => CardColor.Colorless, 
			};
		}

		/// <summary>
		/// No colors gives Colorless, two or more give Gold, and a single non-WUBRG color such as
		/// Colorless also gives Colorless. A null list throws.
		/// </summary>
		public static CardFrameKey GetPresentationColor(IReadOnlyList<CardColor> colors)
		{
			switch (colors.Count)
			{
			case 0:
				return CardFrameKey.Colorless;
			case 1:
				switch (colors[0])
				{
				case CardColor.White:
					return CardFrameKey.White;
				case CardColor.Blue:
					return CardFrameKey.Blue;
				case CardColor.Black:
					return CardFrameKey.Black;
				case CardColor.Red:
					return CardFrameKey.Red;
				case CardColor.Green:
					return CardFrameKey.Green;
				default:
					return CardFrameKey.Colorless;
				}
			default:
				return CardFrameKey.Gold;
			}
		}

		/// <summary>
		/// Requires a non-null model and printing. It is true when the printed cost has any
		/// element.
		/// </summary>
		public static bool HasCastingCost(ICardDataAdapter model)
		{
			return model.Printing.CastingCost.Count > 0;
		}

		public static bool DoesInstanceDifferMeaningfullyFromPrinting(ICardDataAdapter model)
		{
			return DoesInstanceDifferMeaningfullyFromPrinting(model.Instance, model.Printing);
		}

		/// <summary>
		/// Ordered checks, and the first difference found returns true. Neither argument is
		/// null-checked. Any counter, added, removed or modified ability, mutation child or class
		/// level above zero counts as a difference.
		/// </summary>
		public static bool DoesInstanceDifferMeaningfullyFromPrinting(MtgCardInstance instance, CardPrintingData printing)
		{
			if (instance.IsObjectCopy)
			{
				return true;
			}
			if (instance.FaceDownState.IsFaceDown && instance.GrpId != printing.GrpId)
			{
				return true;
			}
			// Emblems are judged only on title and ability ids, and return before any later check.
			if (instance.ObjectType == GameObjectType.Emblem)
			{
				if (instance.TitleId == printing.TitleId)
				{
					return !instance.Abilities.ContainSameIds(printing.Abilities);
				}
				return true;
			}
			if (instance.TitleId != printing.TitleId)
			{
				return true;
			}
			if (!instance.Power.Equals(printing.Power))
			{
				return true;
			}
			// Toughness changes are ignored for planeswalkers and battles.
			if (!instance.Toughness.Equals(printing.Toughness) && !instance.CardTypes.Contains(CardType.Planeswalker) && !instance.CardTypes.Contains(CardType.Battle))
			{
				return true;
			}
			if (instance.Counters.Count > 0)
			{
				return true;
			}
			if (!instance.CardTypes.ContainSame(printing.Types))
			{
				return true;
			}
			if (!instance.Subtypes.ContainSame(printing.Subtypes))
			{
				return true;
			}
			if (!instance.Supertypes.ContainSame(printing.Supertypes))
			{
				return true;
			}
			if (HasChangedColor(instance, printing))
			{
				return true;
			}
			if (instance.MutationChildrenIds.Count > 0)
			{
				return true;
			}
			if (instance.AbilityAdders.Count > 0 || instance.AbilityRemovers.Count > 0 || instance.AbilityModifications.Count > 0)
			{
				return true;
			}
			// Basic lands and battles skip the ability comparison, and hidden abilities are
			// excluded from it.
			if (!IsBasicLand(instance, printing) && !instance.CardTypes.Contains(CardType.Battle) && !instance.Abilities.ContainSameIds_ExHiddenAbilities(printing.Abilities))
			{
				return true;
			}
			if (instance.ClassLevel > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tries each source in turn: the parent's ability whose Id equals the instance GrpId, then
		/// a sole ability, then a lookup by GrpId when CatalogId is 0, then by ObjectSourceGrpId,
		/// then delayed triggers. cardModel.Instance must not be null.
		/// </summary>
		public static AbilityPrintingData GetAbilityOfCardModel(ICardDataAdapter cardModel, IAbilityDataProvider abilityDataProvider, MtgGameState gameState)
		{
			MtgCardInstance cardInstance = cardModel.Instance;
			if (cardInstance.Parent != null)
			{
				foreach (AbilityPrintingData ability in cardInstance.Parent.Abilities)
				{
					if (ability.Id == cardInstance.GrpId)
					{
						return ability;
					}
				}
			}
			if (cardInstance.Abilities.Count == 1)
			{
				return cardInstance.Abilities[0];
			}
			if (cardInstance.CatalogId == 0)
			{
				AbilityPrintingData abilityById = abilityDataProvider.GetAbilityPrintingById(cardInstance.GrpId);
				if (abilityById != null)
				{
					return abilityById;
				}
			}
			if (cardInstance.ObjectSourceGrpId > 11)
			{
				AbilityPrintingData sourceAbility = abilityDataProvider.GetAbilityPrintingById(cardInstance.ObjectSourceGrpId);
				if (sourceAbility != null)
				{
					return sourceAbility;
				}
			}
			// Only delayed triggers whose affector matches ExamineSourceId are tried, and the
			// first one that resolves wins. A null game state skips this step.
			if (cardInstance.ExamineSourceId != 0 && gameState != null)
			{
				foreach (DelayedTriggerData delayedTriggerAffectee in gameState.DelayedTriggerAffectees)
				{
					if (delayedTriggerAffectee.AffectorId == cardInstance.ExamineSourceId)
					{
						AbilityPrintingData triggerAbility = abilityDataProvider.GetAbilityPrintingById(delayedTriggerAffectee.AbilityId);
						if (triggerAbility != null)
						{
							return triggerAbility;
						}
					}
				}
			}
			// When nothing resolves, an invalid ability keyed by the instance id is returned
			// instead of null.
			return AbilityPrintingData.InvalidAbility(cardModel.InstanceId);
		}

		/// <summary>
		/// Each step is null-safe, so a missing source, instance or ability list gives false.
		/// </summary>
		public static bool InstanceHasBaseAbility(ICardDataAdapter source, uint baseAbility)
		{
			return source?.Instance?.Abilities?.Exists((AbilityPrintingData x) => x.BaseId == baseAbility) ?? false;
		}

		/// <summary>
		/// Case-sensitive single-letter codes: "u" or "C" give null.
		/// </summary>
		public static CardColor? CardColorFromStringCode(string code)
		{
			return code switch
			{
				"W" => CardColor.White, 
				"U" => CardColor.Blue, 
				"B" => CardColor.Black, 
				"R" => CardColor.Red, 
				"G" => CardColor.Green, 
				_ => null, 
			};
		}

        /// <summary>
        /// Stricter than IsCardCollectible. It also excludes basic lands and GrpIds in
        /// NonCraftableCardList, and it checks the lists in the order noncollectible, unreleased
        /// set, then non-craftable.
        /// </summary>
        public static bool orig_IsCardCraftable(CardPrintingData cardPrintingData)
        {
            if (cardPrintingData == null)
            {
                return false;
            }
            if (!cardPrintingData.IsPrimaryCard)
            {
                return false;
            }
            if (cardPrintingData.IsBasicLand)
            {
                return false;
            }
            if (NonCollectibleCardList.Contains(cardPrintingData.GrpId))
            {
                return false;
            }
            if (UnreleasedSets.Contains(cardPrintingData.ExpansionCode))
            {
                return false;
            }
            if (NonCraftableCardList.Contains(cardPrintingData.GrpId))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// One row of a roll table: a Min–Max range with its range, effect and formatted texts.
        /// </summary>
        public struct RollTableEntry
		{
			public uint Min;

			public uint Max;

			public string RangeText;

			public string EffectText;

			public string FormattedText;

			/// <summary>
			/// Copies all five fields from other.
			/// </summary>
			public RollTableEntry(RollTableEntry other)
			{
				Min = other.Min;
				Max = other.Max;
				RangeText = other.RangeText;
				EffectText = other.EffectText;
				FormattedText = other.FormattedText;
			}
		}
	}
}
