/*
 * Wraps a card adapter so that its parent and its source grp id can be replaced without changing
 * the wrapped model. GetWrappedData creates the wrapper, the two setters store the replacements,
 * and Parent and ObjectSourceGrpId read them first. Every other member passes straight through to
 * the model on each read, so later changes to the model show through. Setting RulesTextOverride on
 * the wrapper writes into the model itself, and linked faces come from the model carrying neither
 * override.
 */
using System;
using System.Collections.Generic;
using GreClient.CardData;
using GreClient.CardData.RulesTextOverrider;
using GreClient.Rules;
using Vellerel.Mtga.FrontDoor;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace Alvivik.Mtga.Wrapper
{
    /// <summary>
    /// A card model shown with another card: it reads as the wrapped model, except for the parent
    /// and the source printing that were set on it.
    /// </summary>
    public class ModCardDataWrapper : ICardDataAdapter
    {
        /// <summary>
        /// The adapter every pass-through member reads; fixed at creation.
        /// </summary>
        private readonly ICardDataAdapter _model;
        /// <summary>
        /// Null until set; while null, Parent comes from the model.
        /// </summary>
        private MtgCardInstance _parentOverride;
        /// <summary>
        /// Only this printing's GrpId is used, and only by ObjectSourceGrpId; Printing and GrpId
        /// still come from the model.
        /// </summary>
        private CardPrintingData _sourcePrintingOverride;

        /// <summary>
        /// Private, so GetWrappedData is the only way to build one.
        /// </summary>
        private ModCardDataWrapper(ICardDataAdapter model)
        {
            _model = model;
        }

        /// <summary>
        /// Each call makes a new wrapper with no overrides of its own; wrapping a wrapper reads
        /// through to the inner one's overrides while the outer ones are unset.
        /// </summary>
        public static ModCardDataWrapper GetWrappedData(ICardDataAdapter model)
        {
            return new ModCardDataWrapper(model);
        }

        /// <summary>
        /// Passing null clears the override, since Parent then falls back to the model.
        /// </summary>
        public void SetParentOverride(MtgCardInstance parent)
        {
            _parentOverride = parent;
        }

        /// <summary>
        /// Passing null clears it; ObjectSourceGrpId then reads the model again.
        /// </summary>
        public void SetSourcePrintingOverride(CardPrintingData sourcePrinting)
        {
            _sourcePrintingOverride = sourcePrinting;
        }

        /// <summary>
        /// The override wins whenever it is set, even when the model has its own parent.
        /// </summary>
        public MtgCardInstance Parent => _parentOverride ?? _model.Parent;
        /// <summary>
        /// Once an override printing is set its GrpId is used whatever its value, because ?. yields
        /// a value rather than null; an override with GrpId 7 over a model reporting 3 gives 7.
        /// </summary>
        public uint ObjectSourceGrpId => _sourcePrintingOverride?.GrpId ?? _model.ObjectSourceGrpId;

        /// <summary>
        /// From here on each member reads the model afresh on every access; nothing is cached or
        /// copied into the wrapper.
        /// </summary>
        public MtgCardInstance Instance => _model.Instance;
        public uint InstanceId => _model.InstanceId;
        public MtgZone Zone => _model.Zone;
        public ZoneType ZoneType => _model.ZoneType;
        public bool HasSummoningSickness => _model.HasSummoningSickness;
        public bool IsTapped => _model.IsTapped;
        public bool IsPhasedOut => _model.IsPhasedOut;
        public bool IsDisplayedFaceDown => _model.IsDisplayedFaceDown;
        public MtgPlayer Controller => _model.Controller;
        public MtgPlayer Owner => _model.Owner;
        public IReadOnlyList<CastingTimeOption> CastingTimeOptions => _model.CastingTimeOptions;
        public IReadOnlyList<CardType> CardTypes => _model.CardTypes;
        public IReadOnlyList<SuperType> Supertypes => _model.Supertypes;
        public IReadOnlyList<SubType> Subtypes => _model.Subtypes;
        public IReadOnlyList<SubType> RemovedSubtypes => _model.RemovedSubtypes;
        public IReadOnlyList<CardColor> Colors => _model.Colors;
        public StringBackedInt Power => _model.Power;
        public StringBackedInt Toughness => _model.Toughness;
        public StringBackedInt SuppressedPower => _model.SuppressedPower;
        public StringBackedInt SuppressedToughness => _model.SuppressedToughness;
        public uint Damage => _model.Damage;
        public bool Damaged => _model.Damaged;
        public uint Loyalty => _model.Loyalty;
        public IReadOnlyList<MtgEntity> Targets => _model.Targets;
        public IReadOnlyList<MtgEntity> TargetedBy => _model.TargetedBy;
        public IReadOnlyList<KeyValuePair<MtgEntity, int>> Distributions => _model.Distributions;
        public IReadOnlyList<MtgCardInstance> Children => _model.Children;
        public IReadOnlyDictionary<CounterType, int> Counters => _model.Counters;
        public IReadOnlyList<CounterData> CounterDatas => _model.CounterDatas;
        public GameObjectType ObjectType => _model.ObjectType;
        public IReadOnlyCollection<ManaQuantity> ManaCostOverride => _model.ManaCostOverride;
        public uint LoyaltyActivationsRemaining => _model.LoyaltyActivationsRemaining;
        public string SkinCode => _model.SkinCode;
        public string SleeveCode => _model.SleeveCode;
        /// <summary>
        /// The model's printing, not the override; only ObjectSourceGrpId sees the source override.
        /// </summary>
        public CardPrintingData Printing => _model.Printing;
        public uint GrpId => _model.GrpId;
        public string ImageAssetPath => _model.ImageAssetPath;
        public CardRarity Rarity => _model.Rarity;
        public string ExpansionCode => _model.ExpansionCode;
        public string DigitalReleaseSet => _model.DigitalReleaseSet;
        public uint ConvertedManaCost => _model.ConvertedManaCost;
        public LinkedFace LinkedFaceType => _model.LinkedFaceType;
        public IReadOnlyList<uint> LinkedFaceGrpIds => _model.LinkedFaceGrpIds;
        public IReadOnlyList<CardPrintingData> LinkedFacePrintings => _model.LinkedFacePrintings;
        public IReadOnlyList<MtgCardInstance> LinkedFaceInstances => _model.LinkedFaceInstances;
        public uint TitleId => _model.TitleId;
        /// <summary>
        /// The setter writes through, so a rules text override set here is also seen by anyone
        /// holding the model.
        /// </summary>
        public IRulesTextOverride RulesTextOverride { get => _model.RulesTextOverride; set => _model.RulesTextOverride = value; }
        public uint FlavorTextId => _model.FlavorTextId;
        public uint ReminderTextId => _model.ReminderTextId;
        public bool PowerToughnessInverted => _model.PowerToughnessInverted;
        [Obsolete("Use the various ColorFlag props instead.")]
        public IReadOnlyList<CardColor> PrintedColors => _model.PrintedColors;
        [Obsolete]
        public IReadOnlyList<ManaQuantity> PrintedCastingCost => _model.PrintedCastingCost;
        [Obsolete]
        public IReadOnlyList<CardType> PrintedTypes => _model.PrintedTypes;
        [Obsolete]
        public IReadOnlyList<SubType> PrintedSubtypes => _model.PrintedSubtypes;
        [Obsolete]
        public IReadOnlyList<SuperType> PrintedSupertypes => _model.PrintedSupertypes;
        public IReadOnlyList<AbilityPrintingData> Abilities => _model.Abilities;
        public IReadOnlyList<AbilityPrintingData> PrintingAbilities => _model.PrintingAbilities;
        public IReadOnlyList<AbilityPrintingData> AddedAbilities => _model.AddedAbilities;
        public IReadOnlyList<AbilityPrintingData> RemovedAbilities => _model.RemovedAbilities;
        public IReadOnlyList<KeyValuePair<AbilityPrintingData, AbilityState>> AllAbilities => _model.AllAbilities;
        public IReadOnlyList<uint> AbilityIds => _model.AbilityIds;
        public IReadOnlyList<uint> PrintingAbilityIds => _model.PrintingAbilityIds;
        public string OldSchoolManaText => _model.OldSchoolManaText;
        /// <summary>
        /// Taken from the model as computed there from the model's own frame colours; neither
        /// override affects it.
        /// </summary>
        public CardFrameKey PresentationColor => _model.PresentationColor;
        public CardColorFlags PrintedColorFlags => _model.PrintedColorFlags;
        public CardColorFlags PrintedColorIdentityFlags => _model.PrintedColorIdentityFlags;
        public GREPlayerNum ControllerNum => _model.ControllerNum;
        public GREPlayerNum OwnerNum => _model.OwnerNum;
        public IReadOnlyList<AbilityWordData> ActiveAbilityWords => _model.ActiveAbilityWords;
        public IReadOnlyList<CardColor> GetFrameColors => _model.GetFrameColors;
        public IReadOnlyList<QualificationData> AffectorOfQualifications => _model.AffectorOfQualifications;
        public IReadOnlyList<QualificationData> AffectedByQualifications => _model.AffectedByQualifications;
        /// <summary>
        /// Whatever list the model returns, so callers see the model's actions directly.
        /// </summary>
        public IReadOnlyList<ActionInfo> Actions => _model.Actions;
        public bool RevealedToOpponent => _model.RevealedToOpponent;
        public IReadOnlyCollection<uint> LinkedInfoTitleLocIds => _model.LinkedInfoTitleLocIds;
        public IReadOnlyList<LinkedInfoText> LinkedInfoText => _model.LinkedInfoText;
        public Visibility Visibility => _model.Visibility;
        public IReadOnlyList<LinkInfoData> AffectorOfLinkInfos => _model.AffectorOfLinkInfos;
        public IReadOnlyList<LinkInfoData> AffectedByLinkInfos => _model.AffectedByLinkInfos;
        public IReadOnlyCollection<MetaDataTag> Tags => _model.Tags;
        public bool IsRebalanced => _model.IsRebalanced;
        public uint RebalancedCardLink => _model.RebalancedCardLink;
        public bool IsWildcard => _model.IsWildcard;
        public bool IsFakeStyleCard => _model.IsFakeStyleCard;

        /// <summary>
        /// Delegates to the model, so the returned face is the model's own face, not wrapped, and
        /// has neither override.
        /// </summary>
        public ICardDataAdapter GetLinkedFaceAtIndex(int index, bool ignoreInstance, ICardDataProvider cardDataProvider)
        {
            return _model.GetLinkedFaceAtIndex(index, ignoreInstance, cardDataProvider);
        }
    }
}
