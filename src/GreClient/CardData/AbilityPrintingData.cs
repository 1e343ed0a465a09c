using System.Collections.Generic;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.CardData
{
	/// <summary>
	/// An ability as the card database stores it. The constructor takes every column of a row; the
	/// record keeps those that the card rules read.
	/// </summary>
	public readonly struct AbilityPrintingRecord
	{
		public readonly uint Id;
		public readonly uint AbilityId;
		public readonly uint TextId;
		public readonly AbilitySubCategory SubCategory;
		/// <summary>
		/// A hidden ability works but is not shown, so it is left out when abilities are compared.
		/// </summary>
		public readonly bool IsHidden;

		public AbilityPrintingRecord(uint id, uint abilityId, uint? parameter = null, int parameterPromptId = 0, uint maxPlaysPerTurn = 0, uint? reminderTextStringId = null,
			AbilityCategory numCategory = AbilityCategory.None, AbilitySubCategory numSubCategory = AbilitySubCategory.None, AbilityWord numAbilityWord = AbilityWord.None,
			NumericAid actionCostAid = NumericAid.NumericAid_None, RequiresConfirmation requiresConfirmation = RequiresConfirmation.None,
			MiscellaneousTerm miscellaneousTerms = MiscellaneousTerm.None, AbilityPaymentType paymentTypesLinkedToThis = AbilityPaymentType.None,
			StringBackedInt linkId = default(StringBackedInt), bool castHere = false, bool isMiracle = false, IReadOnlyList<uint> castZoneIds = null,
			IReadOnlyList<uint> affectedByIds = null, IReadOnlyList<uint> affectingIds = null, IReadOnlyList<uint> linkedAbilityIds = null,
			IReadOnlyList<CardType> typesFromThis = null, uint? originalId = null, uint? newId = null, IReadOnlyList<uint> additionalCosts = null,
			IReadOnlyList<MetaDataTag> metaDataTags = null, uint textId = 0, bool isHidden = false)
		{
			Id = id;
			AbilityId = abilityId;
			TextId = textId;
			SubCategory = numSubCategory;
			IsHidden = isHidden;
		}
	}

	/// <summary>
	/// An ability of a printing or an instance. Built on a base ability, it shows the base's text.
	/// </summary>
	public class AbilityPrintingData
	{
		private readonly AbilityPrintingRecord _record;

		public AbilityPrintingData(AbilityPrintingData baseAbility, AbilityPrintingRecord record)
		{
			_record = record;
			TextId = baseAbility?.TextId ?? record.TextId;
		}

		public uint Id => _record.Id;

		public uint BaseId => _record.AbilityId;

		public uint TextId { get; }

		public AbilitySubCategory SubCategory => _record.SubCategory;

		public bool IsHidden => _record.IsHidden;

		/// <summary>
		/// Set only on the invalid ability: the instance it stands in for.
		/// </summary>
		public uint InvalidForInstanceId { get; private set; }

		/// <summary>
		/// Stands for an instance whose ability could not be found: id 0, never null.
		/// </summary>
		public static AbilityPrintingData InvalidAbility(uint instanceId)
		{
			return new AbilityPrintingData(null, new AbilityPrintingRecord(0, 0)) { InvalidForInstanceId = instanceId };
		}
	}
}
