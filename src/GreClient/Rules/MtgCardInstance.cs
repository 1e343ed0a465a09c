/*
 * Holds the current state of one game object as plain settable properties, which CardData reads
 * ahead of the printing's values. Every collection starts empty rather than null, so code that
 * builds or reads the state can add to it and iterate it without null checks. The only logic is
 * IsSplitCard, which inspects the linked face instances.
 */
using System.Collections.Generic;
using GreClient.CardData;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules
{
    /// <summary>
    /// One object in a game as the game state describes it: what it is now, which may differ from
    /// its printing. Plain data, set by whoever builds the state.
    /// </summary>
    public class MtgCardInstance
    {
        /// <summary>
        /// This is the key into gameState.Cards, and an ability that cannot be resolved records it
        /// as InvalidForInstanceId.
        /// </summary>
        public uint InstanceId { get; set; }
        public uint GrpId { get; set; }
        public uint TitleId { get; set; }
        public GameObjectType ObjectType { get; set; }
        /// <summary>
        /// This has no default, so it stays null until set; the zone and frame checks read
        /// Zone.Type through it.
        /// </summary>
        public MtgZone Zone { get; set; }
        public Visibility Visibility { get; set; }
        /// <summary>
        /// Abilities point up through Parent, and CreateAbilityModData walks this chain to the
        /// nearest Card or Token.
        /// </summary>
        public MtgCardInstance Parent { get; set; }
        public List<MtgCardInstance> Children { get; set; } = new List<MtgCardInstance>();
        /// <summary>
        /// IsSplitCard reads Count on this list, so it must not be set to null.
        /// </summary>
        public List<MtgCardInstance> LinkedFaceInstances { get; set; } = new List<MtgCardInstance>();

        /// <summary>
        /// InstanceHasBaseAbility matches entries by base id. IsBasicLand accepts no entries or a
        /// single TapForMana entry, and nothing else.
        /// </summary>
        public List<AbilityPrintingData> Abilities { get; set; } = new List<AbilityPrintingData>();
        public List<AddedAbilityData> AbilityAdders { get; set; } = new List<AddedAbilityData>();
        public List<uint> AbilityRemovers { get; set; } = new List<uint>();
        public List<uint> AbilityModifications { get; set; } = new List<uint>();
        /// <summary>
        /// For a land on the battlefield, the ManaPaymentColors of these actions decide the frame
        /// colours.
        /// </summary>
        public List<ActionInfo> Actions { get; set; } = new List<ActionInfo>();

        /// <summary>
        /// GetFrameColors orders these by the printing's frame colours and puts any colour the
        /// frame lacks last.
        /// </summary>
        public List<CardColor> Colors { get; set; } = new List<CardColor>();
        public List<CardType> CardTypes { get; set; } = new List<CardType>();
        public List<SubType> Subtypes { get; set; } = new List<SubType>();
        public List<SubType> RemovedSubtypes { get; set; } = new List<SubType>();
        public List<SuperType> Supertypes { get; set; } = new List<SuperType>();

        public StringBackedInt Power { get; set; }
        public StringBackedInt Toughness { get; set; }
        public StringBackedInt SuppressedPower { get; set; }
        public StringBackedInt SuppressedToughness { get; set; }
        public bool PowerToughnessInverted { get; set; }
        public uint Damage { get; set; }
        public uint Loyalty { get; set; }
        public uint LoyaltyActivationsRemaining { get; set; }
        public uint ConvertedManaCost { get; set; }
        public List<ManaQuantity> ManaCostOverride { get; set; } = new List<ManaQuantity>();

        /// <summary>
        /// Any entry makes the instance differ from its printing, which ends the DynamicFullArt
        /// bypass in CanShow.
        /// </summary>
        public Dictionary<CounterType, int> Counters { get; set; } = new Dictionary<CounterType, int>();
        public List<CounterData> CounterDatas { get; set; } = new List<CounterData>();
        /// <summary>
        /// The attributes that effects changed, by the id of the effect.
        /// </summary>
        public Dictionary<uint, HashSet<DecoratorType>> Decorators { get; set; } = new Dictionary<uint, HashSet<DecoratorType>>();
        public List<uint> MutationChildrenIds { get; set; } = new List<uint>();
        /// <summary>
        /// When examining, a non-zero level on the game state's copy of the object blocks the
        /// dynamic frame.
        /// </summary>
        public uint ClassLevel { get; set; }

        public uint CatalogId { get; set; }
        public uint ObjectSourceGrpId { get; set; }
        /// <summary>
        /// When the ability has no Parent, the ability wrapper reports this printing's GrpId as its
        /// ObjectSourceGrpId, in place of the number held above.
        /// </summary>
        public CardPrintingData ObjectSourcePrinting { get; set; }
        /// <summary>
        /// A non-zero value marks an examine copy of another object. It also selects the delayed
        /// triggers whose AffectorId equals it.
        /// </summary>
        public uint ExamineSourceId { get; set; }
        /// <summary>
        /// A new FaceDownState has no reason and no source ability, so the object starts face up.
        /// </summary>
        public FaceDownState FaceDownState { get; set; } = new FaceDownState();
        public bool IsCopy { get; set; }
        public bool IsObjectCopy { get; set; }

        public bool HasSummoningSickness { get; set; }
        public bool IsTapped { get; set; }
        public bool IsPhasedOut { get; set; }
        public bool RevealedToOpponent { get; set; }
        public MtgPlayer Controller { get; set; }
        public MtgPlayer Owner { get; set; }
        public GREPlayerNum ControllerNum { get; set; }
        public GREPlayerNum OwnerNum { get; set; }
        public string SkinCode { get; set; }
        public string SleeveCode { get; set; }

        public List<CastingTimeOption> CastingTimeOptions { get; set; } = new List<CastingTimeOption>();
        public List<MtgEntity> Targets { get; set; } = new List<MtgEntity>();
        public List<MtgEntity> TargetedBy { get; set; } = new List<MtgEntity>();
        public List<KeyValuePair<MtgEntity, int>> Distributions { get; set; } = new List<KeyValuePair<MtgEntity, int>>();
        public List<AbilityWordData> ActiveAbilityWords { get; set; } = new List<AbilityWordData>();
        public List<QualificationData> AffectorOfQualifications { get; set; } = new List<QualificationData>();
        public List<QualificationData> AffectedByQualifications { get; set; } = new List<QualificationData>();
        public List<LinkInfoData> AffectorOfLinkInfos { get; set; } = new List<LinkInfoData>();
        public List<LinkInfoData> AffectedByLinkInfos { get; set; } = new List<LinkInfoData>();
        public List<uint> LinkedInfoTitleLocIds { get; set; } = new List<uint>();
        public List<LinkedInfoText> LinkedInfoText { get; set; } = new List<LinkedInfoText>();

        /// <summary>
        /// The whole split object: exactly two linked face instances, each a left or right split copy.
        /// </summary>
        public bool IsSplitCard()
        {
            // This is true only for exactly two faces, each non-null and each SplitCopyLeft or
            // SplitCopyRight; the null check runs before ObjectType is read. Each face is tested
            // on its own, so two left copies also pass. One face, three faces or a null entry give
            // false.
            return LinkedFaceInstances.Count == 2 && LinkedFaceInstances.TrueForAll(face => face != null && (face.ObjectType == GameObjectType.SplitCopyLeft || face.ObjectType == GameObjectType.SplitCopyRight));
        }
    }
}
