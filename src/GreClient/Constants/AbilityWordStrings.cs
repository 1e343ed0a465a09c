namespace GreClient.Constants
{
    public static class AbilityWordStrings {
        /// <summary>
        /// Kept as a string because ability word details are compared as text.
        /// </summary>
        public const string FULL_PARTY_COUNT_DETAIL = "4"; // If "PartySize" ability word count is this value, party is full
        public const string PARTY_SIZE = "PartySize";
        public const string UNCLAIMED_PARTY_CLASSES = "UnclaimedPartyClasses";
    }
}
