using System;
using System.Collections.Generic;
using System.Linq;
using GreClient.Rules;
using Vellerel.Mtga.FrontDoor;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtga.Extensions;
using Alvivik.Mtgo.Gre.External.Messaging;
using Action = Alvivik.Mtgo.Gre.External.Messaging.Action;
using GreClient.CardData.RulesTextOverrider;

namespace GreClient.CardData
{
    /// <summary>
    /// Read-only view over one card instance together with its printing data; only
    /// RulesTextOverride can be set.
    /// </summary>
    public interface ICardDataAdapter
    {
		/// <summary>
		/// MtgCardInstance that this CardDataAdapter wraps
		/// </summary>
		MtgCardInstance Instance { get; }

		/// <summary>
		/// The uint based InstanceId that this data adapter wraps
		/// </summary>
		uint InstanceId { get; }

		/// <summary>
		/// CardDataAdapter's Instance's current zone
		/// </summary>
		MtgZone Zone { get; }

		/// <summary>
		/// The ZoneType of the CardDataAdapter's Zone
		/// </summary>
		ZoneType ZoneType { get; }

		/// <summary>
		/// Is CardDataAdapter's Instance newly arrived on the battlefield
		/// </summary>
		bool HasSummoningSickness { get; }

		/// <summary>
		/// The state flags below describe the current instance, not the printed card.
		/// </summary>
		bool IsTapped { get; }

		bool IsPhasedOut { get; }

		bool IsDisplayedFaceDown { get; }

		MtgPlayer Controller { get; }

		MtgPlayer Owner { get; }

		IReadOnlyList<CastingTimeOption> CastingTimeOptions { get; }

		IReadOnlyList<CardType> CardTypes { get; }

		IReadOnlyList<SuperType> Supertypes { get; }

		IReadOnlyList<SubType> Subtypes { get; }

		IReadOnlyList<SubType> RemovedSubtypes { get; }

		IReadOnlyList<CardColor> Colors { get; }

		/// <summary>
		/// StringBackedInt lets power and toughness carry a text form as well as a number.
		/// </summary>
		StringBackedInt Power { get; }
		StringBackedInt Toughness { get; }
		StringBackedInt SuppressedPower { get; }
		StringBackedInt SuppressedToughness { get; }
		/// <summary>
		/// Damage is unsigned, so zero means undamaged and it can never go negative.
		/// </summary>
		uint Damage { get; }
		bool Damaged { get; }
		uint Loyalty { get; }

		/// <summary>
		/// Targets are what this object targets; TargetedBy are the objects targeting it.
		/// </summary>
		IReadOnlyList<MtgEntity> Targets { get; }
		IReadOnlyList<MtgEntity> TargetedBy { get; }

		/// <summary>
		/// Holds all the distributions on this card.
		/// </summary>
		IReadOnlyList<KeyValuePair<MtgEntity, int>> Distributions { get; }

		/// <summary>
		/// Holds a reference to the parent of this object
		/// </summary>
		MtgCardInstance Parent { get; }

		/// <summary>
		/// Holds a reference to the children of this object
		/// </summary>
		IReadOnlyList<MtgCardInstance> Children { get; }

		/// <summary>
		/// This holds the count of each counter type currently on this card
		/// </summary>
		IReadOnlyDictionary<CounterType, int> Counters { get; }

		/// <summary>
		/// one-to-one CounterData versions of the data in Counters
		/// </summary>
		IReadOnlyList<CounterData> CounterDatas { get; }

		/// <summary>
		/// ObjectType tells a card apart from an ability or emblem, which decides whether
		/// ObjectSourceGrpId applies.
		/// </summary>
		GameObjectType ObjectType { get; }

		IReadOnlyCollection<ManaQuantity> ManaCostOverride { get; }

		/// <summary>
		/// When the loyaltyActivations go down to zero that means the card can no longer be used.
		/// When this is set to zero the card should be shown as used up.
		/// </summary>
		uint LoyaltyActivationsRemaining { get; }

		/// <summary>
		/// Skin and sleeve codes choose alternate art and do not change the game rules.
		/// </summary>
		string SkinCode { get; }

		/// <summary>
		/// sleeve code is planeswalker artpath for the cards with additional prototype artwork
		/// </summary>
		string SleeveCode { get; }

		/// <summary>
		/// For more meta data
		/// </summary>
		CardPrintingData Printing { get; }

		/// <summary>
		/// Printing's Id
		/// </summary>
		/// <remarks>Inlined in interface for testing/debugging</remarks>
		uint GrpId { get; }

		/// <summary>
		/// If this is an emblem/ability this is the grpId of the card it's on
		/// </summary>
		uint ObjectSourceGrpId { get; }

		/// <summary>
		/// thin shim on top of Printing
		/// </summary>
		string ImageAssetPath { get; }

		/// <summary>
		/// thin shim on top of Printing
		/// </summary>
		CardRarity Rarity { get; }

		/// <summary>
		/// thin shim on top of Printing
		/// </summary>
		string ExpansionCode { get; }

		/// <summary>
		/// thin shim on top of Printing
		/// </summary>
		string DigitalReleaseSet { get; }

		/// <summary>
		/// represents the current cmc of the card containing this zone
		/// </summary>
		uint ConvertedManaCost { get; }

		/// <summary>
		/// Tell us how the faces are related when we reveal a linked face
		/// </summary>
		LinkedFace LinkedFaceType { get; }

		/// <summary>
		/// the uints that point to associated printings
		/// </summary>
		IReadOnlyList<uint> LinkedFaceGrpIds { get; }

		/// <summary>
		/// prefetched printings. used to provide nicer material display when toggling faces for example
		/// </summary>
		IReadOnlyList<CardPrintingData> LinkedFacePrintings { get; }

		/// <summary>
		/// prefetched card instances
		/// </summary>
		IReadOnlyList<MtgCardInstance> LinkedFaceInstances{ get; }

		/// <summary>
		/// provided so the ImportExportCard service can inspect localized values
		/// </summary>
		uint TitleId { get; }

		/// <summary>
		/// Allows you to override this card's rules text
		/// </summary>
		IRulesTextOverride RulesTextOverride { get; set; }

		/// <summary>
		/// provided as a temporary hack GRE doesn't send us the flavortext anymore
		/// </summary>
		uint FlavorTextId { get; }

		/// <summary>
		/// provided as a temporary hack GRE doesn't send us the flavortext anymore
		/// </summary>
		uint ReminderTextId { get; }

		/// <summary>
		/// if this is true then the power and toughness have been swapped
		/// </summary>
		bool PowerToughnessInverted { get; }

		/// <summary>
		/// Obsolete members stay for older callers; new code should use the color flag properties.
		/// </summary>
		[Obsolete("Use the various ColorFlag props instead.")]
		IReadOnlyList<CardColor> PrintedColors { get; }

		/// <summary>
		/// Printed cost of this card. An empty list could mean 0 mana cost or no cost at all
		/// </summary>
		[Obsolete]
		IReadOnlyList<ManaQuantity> PrintedCastingCost { get; }

		/// <summary>
		/// For the <see cref="CardTypes"/> not accounting for any override.
		/// </summary>
		[Obsolete]
		IReadOnlyList<CardType> PrintedTypes { get; }

		/// <summary>
		/// For the <see cref="Subtypes"/> not accounting for any override.
		/// </summary>
		[Obsolete]
		IReadOnlyList<SubType> PrintedSubtypes { get; }

		/// <summary>
		/// For the <see cref="Supertypes"/> not accounting for any override.
		/// </summary>
		[Obsolete]
		IReadOnlyList<SuperType> PrintedSupertypes { get; }

		/// <summary>
		/// abilities that are currently active on this object, normal or otherwise
		/// </summary>
		IReadOnlyList<AbilityPrintingData> Abilities { get; }

		/// <summary>
		/// these are all of the cards printed abilities
		/// </summary>
		IReadOnlyList<AbilityPrintingData> PrintingAbilities { get; }

		/// <summary>
		/// these are any abilities added by an effect
		/// </summary>
		IReadOnlyList<AbilityPrintingData> AddedAbilities { get; }

		/// <summary>
		/// these are any abilities removed by an effect
		/// </summary>
		IReadOnlyList<AbilityPrintingData> RemovedAbilities { get; }

		/// <summary>
		/// includes hidden abilities, added abilities, removed abilities
		/// </summary>
		IReadOnlyList<KeyValuePair<AbilityPrintingData, AbilityState>> AllAbilities { get; }

		/// <summary>
		/// includes hidden abilities, added abilities, removed abilities
		/// </summary>
		IReadOnlyList<uint> AbilityIds { get; }

		/// <summary>
		/// includes hidden abilities, added abilities, removed abilities
		/// </summary>
		IReadOnlyList<uint> PrintingAbilityIds { get; }

		/// <summary>
		/// provided for backwards compat
		/// </summary>
		string OldSchoolManaText { get; }

		/// <summary>
		/// Color to use when tinting frame
		/// </summary>
		CardFrameKey PresentationColor { get; }

		/// <summary>
		/// mirrors the current color flags 
		/// </summary>
		CardColorFlags PrintedColorFlags { get; }
		/// <summary>
		/// Color identity flags are kept separate from printed color flags because the two can
		/// differ.
		/// </summary>
		CardColorFlags PrintedColorIdentityFlags { get; }

		/// <summary>
		/// utility accessor to aggregate ControllerSeatId and Owner into an enum for quickly determining if something is mine
		/// </summary>
		GREPlayerNum ControllerNum { get; }

		/// <summary>
		/// utility accessor to aggregate ControllerSeatId and Owner into an enum for quickly determining if something is mine
		/// </summary>
		GREPlayerNum OwnerNum { get; }

		/// <summary>
		/// the active ability word for this card
		/// </summary>
		IReadOnlyList<AbilityWordData> ActiveAbilityWords { get; }

		/// <summary>
		/// these devide the frame into multiple color bands
		/// </summary>
		IReadOnlyList<CardColor> GetFrameColors { get; }

		/// <summary>
		/// Qualifications are held in both directions, as the affecting object and as the affected
		/// object.
		/// </summary>
		IReadOnlyList<QualificationData> AffectorOfQualifications { get; }

		IReadOnlyList<QualificationData> AffectedByQualifications { get; }

		/// <summary>
		/// Actions are the ones currently available on this object.
		/// </summary>
		IReadOnlyList<ActionInfo> Actions { get; }

		/// <summary>
		/// we won't replicate the object for casting if we're being revealed
		/// </summary>
		bool RevealedToOpponent { get; }

		/// <summary>
		/// a list of strings from LocalizationManager that hold the title Ids descending order
		/// Example:
		/// 1. <title id of source ability card name>
		/// 2. ...
		/// n. <title id of root card>
		/// </summary>
		IReadOnlyCollection<uint> LinkedInfoTitleLocIds { get; }

		/// <summary>
		/// The actual texts corresponding to the LinkedInfoTitles, the name of the card, and the text of the ability.
		/// Always in descending order, with 0 being closest to us, and n being farthest.
		/// </summary>
		IReadOnlyList<LinkedInfoText> LinkedInfoText { get; }

		/// <summary>
		/// Visibility says who may see this object, which is separate from IsDisplayedFaceDown.
		/// </summary>
		Visibility Visibility { get; }

		/// <summary>
		/// index selects an entry of the linked faces; ignoreInstance builds the face from printing
		/// data alone, without the prefetched instance.
		/// </summary>
		ICardDataAdapter GetLinkedFaceAtIndex(int index, bool ignoreInstance, ICardDataProvider cardDataProvider);

		/// <summary>
		/// Link infos are held in both directions, like the qualifications.
		/// </summary>
		IReadOnlyList<LinkInfoData> AffectorOfLinkInfos { get; }
		IReadOnlyList<LinkInfoData> AffectedByLinkInfos { get; }

		/// <summary>
		/// Tags are metadata labels on the card.
		/// </summary>
		IReadOnlyCollection<MetaDataTag> Tags { get; }

		/// <summary>
		/// This card had its mana costs and stats changed due to BO2CE related card balancing
		/// </summary>
		bool IsRebalanced { get; }

		/// <summary>
		/// This card's balanced/unbalanced version can be found in its rebalanced instance. 
		/// If this card's grpid in this is 0, then this card is not linked to a rebalanced card.
		/// Only applies to Historic/Explorer for BO2CE!
		/// </summary>
		uint RebalancedCardLink { get; }

		/// <summary>
		/// Is this card a wildcard card? Goes with Explore game mode, currently.
		/// </summary>
		bool IsWildcard { get; }

		/// <summary>
		/// This grpid is associated with a card that we can switch to while watching replays.  We should disable all interaction
		/// with it and just replay its behavior.
		/// this is a workaround for incomplete custom card support in the GRE.
		/// </summary>
		bool IsFakeStyleCard { get; }
	}
}
