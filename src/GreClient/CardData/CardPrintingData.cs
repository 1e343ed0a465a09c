/*
 * Holds one card printing: the record struct carries the stored data, and CardPrintingData wraps
 * it with list copies and lazily resolved links. The record's list fields are copied at
 * construction, with null turned into an empty list; linked face printings and abilities are
 * fetched by id from the providers on first read and then cached for the object's lifetime.
 */
using System.Collections.Generic;
using System.Linq;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;
using Vellerel.Mtga.FrontDoor;

namespace GreClient.CardData
{
	/// <summary>
	/// A card as the card database stores it: plain data, with its linked faces and abilities by id.
	/// </summary>
	public struct CardPrintingRecord
	{
		public uint GrpId;
		public uint TitleId;
		public uint FlavorTextId;
		public uint ReminderTextId;
		public string ExpansionCode;
		public string DigitalReleaseSet;
		public string ImageAssetPath;
		public CardRarity Rarity;
		public IReadOnlyList<CardType> Types;
		public IReadOnlyList<SubType> Subtypes;
		public IReadOnlyList<SuperType> Supertypes;
		public IReadOnlyList<CardColor> Colors;
		public IReadOnlyList<CardColor> FrameColors;
		public CardColorFlags ColorFlags;
		public CardColorFlags ColorIdentityFlags;
		public StringBackedInt Power;
		public StringBackedInt Toughness;
		public IReadOnlyList<ManaQuantity> CastingCost;
		public uint ConvertedManaCost;
		public string OldSchoolManaText;
		public IReadOnlyList<MetaDataTag> Tags;
		public bool IsToken;
		public bool IsPrimaryCard;
		public bool IsRebalanced;
		public uint RebalancedCardLink;
		public bool IsFakeStyleCard;
		public LinkedFace LinkedFaceType;
		/// <summary>
		/// Grp ids of the other faces; CardPrintingData resolves them to printings through its card
		/// provider.
		/// </summary>
		public IReadOnlyList<uint> LinkedFaceGrpIds;
		/// <summary>
		/// Ids only; CardPrintingData resolves them through its ability provider on first use.
		/// </summary>
		public IReadOnlyList<uint> AbilityIds;
	}

	/// <summary>
	/// A printing over its record. Its linked printings and abilities are looked up by id, on first
	/// use, through the providers it was given; ids that they do not know are left out.
	/// </summary>
	public class CardPrintingData
	{
		/// <summary>
		/// Every record field at its default and both providers empty, so all lists are empty and
		/// no face or ability is ever found.
		/// </summary>
		public static readonly CardPrintingData Blank = new CardPrintingData(default(CardPrintingRecord), NullCardDataProvider.Default, NullAbilityDataProvider.Default);

		private readonly CardPrintingRecord _record;
		private readonly ICardDataProvider _cardDataProvider;
		private readonly IAbilityDataProvider _abilityDataProvider;
		/// <summary>
		/// Null until LinkedFacePrintings is first read.
		/// </summary>
		private List<CardPrintingData> _linkedFacePrintings;
		private List<AbilityPrintingData> _abilities;

		public CardPrintingData(CardPrintingRecord record, ICardDataProvider cardDataProvider, IAbilityDataProvider abilityDataProvider)
		{
			_record = record;
			_cardDataProvider = cardDataProvider;
			_abilityDataProvider = abilityDataProvider;
			// Each list is copied, so later changes to the record's source lists are not seen, and
			// a null list becomes empty.
			Types = ToList(record.Types);
			Subtypes = ToList(record.Subtypes);
			Supertypes = ToList(record.Supertypes);
			Colors = ToList(record.Colors);
			FrameColors = ToList(record.FrameColors);
			CastingCost = ToList(record.CastingCost);
			Tags = ToList(record.Tags);
			LinkedFaceGrpIds = ToList(record.LinkedFaceGrpIds);
		}

		public uint GrpId => _record.GrpId;
		public uint TitleId => _record.TitleId;
		public uint FlavorTextId => _record.FlavorTextId;
		public uint ReminderTextId => _record.ReminderTextId;
		public string ExpansionCode => _record.ExpansionCode;
		public string DigitalReleaseSet => _record.DigitalReleaseSet;
		public string ImageAssetPath => _record.ImageAssetPath;
		public CardRarity Rarity => _record.Rarity;
		public List<CardType> Types { get; }
		public List<SubType> Subtypes { get; }
		public List<SuperType> Supertypes { get; }
		public List<CardColor> Colors { get; }
		public List<CardColor> FrameColors { get; }
		public CardColorFlags ColorFlags => _record.ColorFlags;
		public CardColorFlags ColorIdentityFlags => _record.ColorIdentityFlags;
		public StringBackedInt Power => _record.Power;
		public StringBackedInt Toughness => _record.Toughness;
		public List<ManaQuantity> CastingCost { get; }
		public uint ConvertedManaCost => _record.ConvertedManaCost;
		public string OldSchoolManaText => _record.OldSchoolManaText;
		public List<MetaDataTag> Tags { get; }
		public bool IsToken => _record.IsToken;
		public bool IsPrimaryCard => _record.IsPrimaryCard;
		public bool IsRebalanced => _record.IsRebalanced;
		public uint RebalancedCardLink => _record.RebalancedCardLink;
		public bool IsFakeStyleCard => _record.IsFakeStyleCard;
		public LinkedFace LinkedFaceType => _record.LinkedFaceType;
		public List<uint> LinkedFaceGrpIds { get; }

		/// <summary>
		/// Checks the printing's own types only, not any instance.
		/// </summary>
		public bool IsLand => Types.Contains(CardType.Land);

		/// <summary>
		/// Needs both the Land type and the Basic supertype.
		/// </summary>
		public bool IsBasicLand => IsLand && Supertypes.Contains(SuperType.Basic);

		public IReadOnlyList<CardPrintingData> LinkedFacePrintings
		{
			get
			{
				// Resolved once, so entries the provider gains later are not picked up. Unknown
				// ids are dropped, so this list can be shorter than LinkedFaceGrpIds and its
				// positions need not match.
				return _linkedFacePrintings ??= LinkedFaceGrpIds.Select(id => _cardDataProvider.GetCardPrintingById(id)).Where(printing => printing != null).ToList();
			}
		}

		public IReadOnlyList<AbilityPrintingData> Abilities
		{
			get
			{
				// Same caching and dropping as the faces; a null AbilityIds list gives no
				// abilities.
				return _abilities ??= ToList(_record.AbilityIds).Select(id => _abilityDataProvider.GetAbilityPrintingById(id)).Where(ability => ability != null).ToList();
			}
		}

		private static List<T> ToList<T>(IEnumerable<T> items)
		{
			// A null source becomes a new empty list.
			return items == null ? new List<T>() : new List<T>(items);
		}
	}
}
