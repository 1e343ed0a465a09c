/*
 * Enum of request kinds with explicit values from 0 through 25, each member pinned to its number.
 */
namespace GreClient.Rules {
    /// <summary>
    /// Localized Request Types.
    /// </summary>
    public enum RequestType {  // gets sent over the network, so don't renumber
        /// <summary>
        /// Zero is the default for any unset RequestType, so an uninitialized field reads as None.
        /// </summary>
        None = 0,
        ActionsAvailable = 1,
        ChooseStartingPlayer = 2,
        Group = 3,
        Mulligan = 4,
        Order = 5,
        SelectN = 6,
        DeclareAttackers = 7,
        DeclareBlockers = 8,
        AssignDamage = 9,
        OrderCombatDamage = 10,
        SelectTargets = 11,
        PayCostsReq = 12,
        Intermission = 13,
        SelectReplacement = 14,
        SelectNGroup = 15,
        Distribution = 16,
        NumericInput = 17,
        Search = 18,
        OptionalAction = 19,
        CastingTimeOptions = 20,
        SelectFromGroups = 21,
        SearchFromGroups = 22,
        Gather = 23,
        SelectManaType = 24,
        /// <summary>
        /// The highest value so far, so a new kind would take 26 and leave every existing number
        /// unchanged.
        /// </summary>
        SelectCounters = 25
    }
}
