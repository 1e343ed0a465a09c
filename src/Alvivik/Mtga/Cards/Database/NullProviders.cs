/*
 * Empty card and ability databases: every lookup misses with a default record, a null printing or
 * no ids. CardPrintingData.Blank is built over both Default instances.
 */
using System.Collections.Generic;
using System.Linq;
using GreClient.CardData;

namespace Alvivik.Mtga.Cards.Database
{
    /// <summary>
    /// A card database that holds no card.
    /// </summary>
    public class NullCardDataProvider : ICardDataProvider
    {
        /// <summary>
        /// Holds no state, so one shared instance serves all callers.
        /// </summary>
        public static readonly NullCardDataProvider Default = new NullCardDataProvider();

        public CardPrintingRecord GetCardRecordById(uint id, string skinCode = null)
        {
            return default(CardPrintingRecord);
        }

        public CardPrintingData GetCardPrintingById(uint id, string skinCode = null)
        {
            // CardPrintingData leaves null lookups out, so linked faces resolved through this
            // provider come out empty.
            return null;
        }

        public IEnumerable<uint> GetCardIds()
        {
            return Enumerable.Empty<uint>();
        }
    }

    /// <summary>
    /// An ability database that holds no ability.
    /// </summary>
    public class NullAbilityDataProvider : IAbilityDataProvider
    {
        public static readonly NullAbilityDataProvider Default = new NullAbilityDataProvider();

        public AbilityPrintingRecord GetAbilityRecordById(uint id)
        {
            return default(AbilityPrintingRecord);
        }

        public AbilityPrintingData GetAbilityPrintingById(uint id)
        {
            // Null, so a printing's Abilities list resolved through this provider stays empty.
            return null;
        }

        public IEnumerable<uint> GetAbilityIds()
        {
            return Enumerable.Empty<uint>();
        }
    }
}
