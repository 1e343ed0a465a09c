/*
 * Wraps an existing ability printing as a new printing with its own group id, a cost string, an
 * optional numeric parameter and an optional action-cost prompt id. It builds display text from
 * the base ability's localized text plus those extras. The record passed to the base constructor
 * carries only the id, the base ability id and the parameter, with every other field empty or
 * None. The base text id is kept so GetLocalizedText can resolve it later through the providers
 * the caller supplies.
 */
using GreClient.Rules;
using System;
using System.Collections.Generic;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.CardData
{
    public class DynamicAbilityPrintingData : AbilityPrintingData
    {
        public readonly HashSet<UInt32> AffectedIds = new HashSet<UInt32>();
        public readonly UInt32 BaseTextId;
        public readonly string Cost;
        public readonly int ActionCostPromptId;
        public readonly UInt32? Parameter;

        public DynamicAbilityPrintingData(AbilityPrintingData baseAbility, string cost, UInt32 grpId, int actionCostPromptId, IEnumerable<UInt32> affectedIds, UInt32? parameter) :
            base(
                baseAbility,
                new AbilityPrintingRecord(
                    id: grpId,
                    abilityId: baseAbility.Id,
                    parameter: parameter,
                    parameterPromptId: 0,
                    maxPlaysPerTurn: 0,
                    reminderTextStringId: null,
                    numCategory: AbilityCategory.None,
                    numSubCategory: AbilitySubCategory.None,
                    numAbilityWord: AbilityWord.None,
                    actionCostAid: NumericAid.NumericAid_None,
                    requiresConfirmation: RequiresConfirmation.None,
                    miscellaneousTerms: MiscellaneousTerm.None,
                    paymentTypesLinkedToThis: AbilityPaymentType.None,
                    linkId: default(StringBackedInt),
                    castHere: true,
                    isMiracle: false,
                    castZoneIds: null,
                    affectedByIds: null,
                    affectingIds: null,
                    linkedAbilityIds: null,
                    typesFromThis: null,
                    originalId: null,
                    newId: null,
                    additionalCosts: null,
                    metaDataTags: null))
        {
            BaseTextId = baseAbility.TextId;
            Cost = cost;
			ActionCostPromptId = actionCostPromptId;
			Parameter = parameter;
			// A null sequence leaves the set empty, and duplicate ids collapse into one entry.
			AffectedIds.UnionWith(affectedIds ?? Array.Empty<UInt32>());
        }

        public string GetLocalizedText(IGreLocProvider locManager, IPromptEngine promptEngine)
        {
            string baseString = locManager.GetLocalizedText(BaseTextId);
			// A prompt id of zero means no prompt, so the prompt engine is not called.
			string actionCostPromptString = ActionCostPromptId == 0 ? null : promptEngine.GetPromptText(ActionCostPromptId);
			string effectString = string.Empty;
	        // "{}" counts as no cost. With no cost, a parameter wins over any prompt, so base
	        // "Ward" with Parameter 2 gives "Ward 2". With a cost and a prompt, "Kicker", "{o2}"
	        // and "Sacrifice" give "Kicker—{o2}, Sacrifice".
	        if (string.IsNullOrWhiteSpace(Cost) || Cost == "{}")
	        {
		        if (Parameter != null)
		        {
			        effectString = string.Format("{0} {1}", baseString, Parameter);
		        }
		        else if (string.IsNullOrWhiteSpace(actionCostPromptString))
		        {
			        // Only this branch turns a null base string into "". Elsewhere null
			        // concatenates as empty, so a null base with Parameter 3 yields " 3".
			        effectString = baseString ?? "";
		        }
		        else
		        {
			        effectString = baseString + "—" + actionCostPromptString;
		        }
	        }
	        else if (string.IsNullOrWhiteSpace(actionCostPromptString))
	        {
		        effectString = baseString + " " + Cost;
	        }
	        else
	        {
		        effectString = baseString + "—" + Cost + ", " + actionCostPromptString;
	        }
	        
	        return effectString;
        }
    }
}
