/*
 * Answers card questions for a game object by combining its live instance, which may be null, with
 * its printing, which most members require. Instance-only members fall back to false, zero,
 * default or a new empty list; typed members fall back to the printing; ability members compare
 * the instance's abilities with the printing's by id to mark each as added, kept or removed.
 * Nothing is cached, so every read reflects the instance and printing as they are now, and list
 * fallbacks are new objects on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GreClient.Rules;
using Vellerel.Mtga.FrontDoor;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData.RulesTextOverrider;

namespace GreClient.CardData
{
	/// <summary>
	/// The card adapter over an instance and its printing. A member reads the instance where there
	/// is one and the printing otherwise; the printed and "thin shim" members read the printing.
	/// </summary>
	public class CardData : ICardDataAdapter
	{
		/// <summary>
		/// The instance may be null, as for a card shown straight from the database; ObjectType,
		/// the typed fallbacks and the printed members read the printing without a null check, so
		/// they need a non-null printing.
		/// </summary>
		public CardData(MtgCardInstance instance, CardPrintingData printing)
		{
			Instance = instance;
			Printing = printing;
		}

		public MtgCardInstance Instance { get; }
		public CardPrintingData Printing { get; }
		/// <summary>
		/// A plain stored value; no other member here reads it.
		/// </summary>
		public IRulesTextOverride RulesTextOverride { get; set; }

		public uint InstanceId => Instance?.InstanceId ?? 0u;
		public MtgZone Zone => Instance?.Zone;
		/// <summary>
		/// With no instance or no zone this is default(ZoneType), 0, which matches no ZoneType
		/// member.
		/// </summary>
		public ZoneType ZoneType => Zone?.Type ?? default(ZoneType);
		public Visibility Visibility => Instance?.Visibility ?? default(Visibility);
		public bool HasSummoningSickness => Instance?.HasSummoningSickness ?? false;
		public bool IsTapped => Instance?.IsTapped ?? false;
		public bool IsPhasedOut => Instance?.IsPhasedOut ?? false;
		/// <summary>
		/// True only when the instance has a face-down state that says so; a missing instance or
		/// state gives false.
		/// </summary>
		public bool IsDisplayedFaceDown => Instance?.FaceDownState?.IsFaceDown ?? false;
		public bool RevealedToOpponent => Instance?.RevealedToOpponent ?? false;
		public MtgPlayer Controller => Instance?.Controller;
		public MtgPlayer Owner => Instance?.Owner;
		public GREPlayerNum ControllerNum => Instance?.ControllerNum;
		public GREPlayerNum OwnerNum => Instance?.OwnerNum;
		public MtgCardInstance Parent => Instance?.Parent;
		/// <summary>
		/// Without an instance the kind comes from the printing: a token printing gives Token, any
		/// other gives Card.
		/// </summary>
		public GameObjectType ObjectType => Instance?.ObjectType ?? (Printing.IsToken ? GameObjectType.Token : GameObjectType.Card);
		public uint ObjectSourceGrpId => Instance?.ObjectSourceGrpId ?? 0u;
		public string SkinCode => Instance?.SkinCode;
		public string SleeveCode => Instance?.SleeveCode;

		/// <summary>
		/// ?? falls back only on null, so an instance's empty list wins over the printing's types.
		/// </summary>
		public IReadOnlyList<CardType> CardTypes => Instance?.CardTypes ?? Printing.Types;
		public IReadOnlyList<SuperType> Supertypes => Instance?.Supertypes ?? Printing.Supertypes;
		public IReadOnlyList<SubType> Subtypes => Instance?.Subtypes ?? Printing.Subtypes;
		/// <summary>
		/// A new empty list on each read when there is no instance, so two reads never give the
		/// same list object.
		/// </summary>
		public IReadOnlyList<SubType> RemovedSubtypes => Instance?.RemovedSubtypes ?? new List<SubType>();
		public IReadOnlyList<CardColor> Colors => Instance?.Colors ?? Printing.Colors;
		public StringBackedInt Power => Instance?.Power ?? Printing.Power;
		public StringBackedInt Toughness => Instance?.Toughness ?? Printing.Toughness;
		public StringBackedInt SuppressedPower => Instance?.SuppressedPower ?? default(StringBackedInt);
		public StringBackedInt SuppressedToughness => Instance?.SuppressedToughness ?? default(StringBackedInt);
		public bool PowerToughnessInverted => Instance?.PowerToughnessInverted ?? false;
		public uint Damage => Instance?.Damage ?? 0u;
		/// <summary>
		/// Derived from Damage, so a card with no instance is never damaged.
		/// </summary>
		public bool Damaged => Damage > 0;
		public uint Loyalty => Instance?.Loyalty ?? 0u;
		public uint LoyaltyActivationsRemaining => Instance?.LoyaltyActivationsRemaining ?? 0u;
		public uint ConvertedManaCost => Instance?.ConvertedManaCost ?? Printing.ConvertedManaCost;
		public IReadOnlyCollection<ManaQuantity> ManaCostOverride => Instance?.ManaCostOverride ?? new List<ManaQuantity>();

		public IReadOnlyList<CastingTimeOption> CastingTimeOptions => Instance?.CastingTimeOptions ?? new List<CastingTimeOption>();
		public IReadOnlyList<MtgEntity> Targets => Instance?.Targets ?? new List<MtgEntity>();
		public IReadOnlyList<MtgEntity> TargetedBy => Instance?.TargetedBy ?? new List<MtgEntity>();
		public IReadOnlyList<KeyValuePair<MtgEntity, int>> Distributions => Instance?.Distributions ?? new List<KeyValuePair<MtgEntity, int>>();
		public IReadOnlyList<MtgCardInstance> Children => Instance?.Children ?? new List<MtgCardInstance>();
		public IReadOnlyDictionary<CounterType, int> Counters => Instance?.Counters ?? new Dictionary<CounterType, int>();
		public IReadOnlyList<CounterData> CounterDatas => Instance?.CounterDatas ?? new List<CounterData>();
		public IReadOnlyList<AbilityWordData> ActiveAbilityWords => Instance?.ActiveAbilityWords ?? new List<AbilityWordData>();
		public IReadOnlyList<QualificationData> AffectorOfQualifications => Instance?.AffectorOfQualifications ?? new List<QualificationData>();
		public IReadOnlyList<QualificationData> AffectedByQualifications => Instance?.AffectedByQualifications ?? new List<QualificationData>();
		public IReadOnlyList<LinkInfoData> AffectorOfLinkInfos => Instance?.AffectorOfLinkInfos ?? new List<LinkInfoData>();
		public IReadOnlyList<LinkInfoData> AffectedByLinkInfos => Instance?.AffectedByLinkInfos ?? new List<LinkInfoData>();
		public IReadOnlyList<ActionInfo> Actions => Instance?.Actions ?? new List<ActionInfo>();
		public IReadOnlyCollection<uint> LinkedInfoTitleLocIds => Instance?.LinkedInfoTitleLocIds ?? new List<uint>();
		public IReadOnlyList<LinkedInfoText> LinkedInfoText => Instance?.LinkedInfoText ?? new List<LinkedInfoText>();

		/// <summary>
		/// Printing's Id.
		/// </summary>
		public uint GrpId => Printing.GrpId;
		/// <summary>
		/// The instance's title id wins when there is an instance, while GrpId always comes from
		/// the printing.
		/// </summary>
		public uint TitleId => Instance?.TitleId ?? Printing.TitleId;
		public uint FlavorTextId => Printing.FlavorTextId;
		public uint ReminderTextId => Printing.ReminderTextId;
		public string ImageAssetPath => Printing.ImageAssetPath;
		public CardRarity Rarity => Printing.Rarity;
		public string ExpansionCode => Printing.ExpansionCode;
		public string DigitalReleaseSet => Printing.DigitalReleaseSet;
		public string OldSchoolManaText => Printing.OldSchoolManaText;
		public IReadOnlyCollection<MetaDataTag> Tags => Printing.Tags;
		public CardColorFlags PrintedColorFlags => Printing.ColorFlags;
		public CardColorFlags PrintedColorIdentityFlags => Printing.ColorIdentityFlags;
		public bool IsRebalanced => Printing.IsRebalanced;
		public uint RebalancedCardLink => Printing.RebalancedCardLink;
		public bool IsFakeStyleCard => Printing.IsFakeStyleCard;
		/// <summary>
		/// Decided from the printing's grp id alone.
		/// </summary>
		public bool IsWildcard => CardUtilities.IsWildcard(GrpId);

		[Obsolete("Use the various ColorFlag props instead.")]
		public IReadOnlyList<CardColor> PrintedColors => Printing.Colors;
		[Obsolete]
		public IReadOnlyList<ManaQuantity> PrintedCastingCost => Printing.CastingCost;
		[Obsolete]
		public IReadOnlyList<CardType> PrintedTypes => Printing.Types;
		[Obsolete]
		public IReadOnlyList<SubType> PrintedSubtypes => Printing.Subtypes;
		[Obsolete]
		public IReadOnlyList<SuperType> PrintedSupertypes => Printing.Supertypes;

		public LinkedFace LinkedFaceType => Printing.LinkedFaceType;
		public IReadOnlyList<uint> LinkedFaceGrpIds => Printing.LinkedFaceGrpIds;
		public IReadOnlyList<CardPrintingData> LinkedFacePrintings => Printing.LinkedFacePrintings;
		public IReadOnlyList<MtgCardInstance> LinkedFaceInstances => Instance?.LinkedFaceInstances ?? new List<MtgCardInstance>();

		/// <summary>
		/// The instance's abilities when there is one, else the printing's.
		/// </summary>
		public IReadOnlyList<AbilityPrintingData> Abilities => Instance?.Abilities ?? Printing.Abilities;
		public IReadOnlyList<AbilityPrintingData> PrintingAbilities => Printing.Abilities;
		/// <summary>
		/// Abilities of the instance that its printing does not have.
		/// </summary>
		public IReadOnlyList<AbilityPrintingData> AddedAbilities => Abilities.Where(ability => !PrintingAbilities.Any(printed => printed.Id == ability.Id)).ToList();
		/// <summary>
		/// Abilities of the printing that the instance no longer has.
		/// </summary>
		public IReadOnlyList<AbilityPrintingData> RemovedAbilities => PrintingAbilities.Where(printed => !Abilities.Any(ability => ability.Id == printed.Id)).ToList();
		/// <summary>
		/// Current abilities come first, in their order, tagged Added or Normal, followed by the
		/// removed ones. For printed ids {1, 2} and instance ids {2, 3} the result is 2 Normal, 3
		/// Added, 1 Removed.
		/// </summary>
		public IReadOnlyList<KeyValuePair<AbilityPrintingData, AbilityState>> AllAbilities
		{
			get
			{
				// Computed once before the projection so AddedAbilities is not rebuilt for every
				// ability.
				IReadOnlyList<AbilityPrintingData> added = AddedAbilities;
				return Abilities.Select(ability => new KeyValuePair<AbilityPrintingData, AbilityState>(ability, added.Contains(ability) ? AbilityState.Added : AbilityState.Normal))
					.Concat(RemovedAbilities.Select(ability => new KeyValuePair<AbilityPrintingData, AbilityState>(ability, AbilityState.Removed)))
					.ToList();
			}
		}
		public IReadOnlyList<uint> AbilityIds => Abilities.Select(ability => ability.Id).ToList();
		public IReadOnlyList<uint> PrintingAbilityIds => PrintingAbilities.Select(ability => ability.Id).ToList();

		/// <summary>
		/// Recomputed from the instance and printing on every read.
		/// </summary>
		public IReadOnlyList<CardColor> GetFrameColors => CardUtilities.GetFrameColors(Instance, Printing);
		/// <summary>
		/// Built from GetFrameColors on each read.
		/// </summary>
		public CardFrameKey PresentationColor => CardUtilities.GetPresentationColor(GetFrameColors);

		/// <summary>
		/// The linked face at that index: its printing through the given provider, with its
		/// prefetched instance unless ignoreInstance.
		/// </summary>
		public ICardDataAdapter GetLinkedFaceAtIndex(int index, bool ignoreInstance, ICardDataProvider cardDataProvider)
		{
			// An index past the end of LinkedFaceGrpIds throws from the list indexer. The lookup
			// goes through the given provider, not the one the printing holds.
			CardPrintingData printing = cardDataProvider.GetCardPrintingById(LinkedFaceGrpIds[index]);
			// Instances are matched to grp ids by position: with one prefetched instance, index 1
			// gets null, and so does every index when ignoreInstance is set.
			MtgCardInstance instance = ignoreInstance || index >= LinkedFaceInstances.Count ? null : LinkedFaceInstances[index];
			return new CardData(instance, printing);
		}
	}
}
