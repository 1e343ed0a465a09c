/*
 * Declares empty classes and one empty enum in a single namespace. None of the classes has
 * members, so each serves only as a type that other code can name. The enum declares no values,
 * leaving only its default zero.
 */
namespace Vellerel.Mtga.FrontDoorModels
{
    public class MessageOfTheDay
    {
    }

    public class SystemMessageShared
    {
    }

    public class CombinedRankInfo
    {
    }

    public class RankProgress
    {
    }

    public class MythicRatingUpdated
    {
    }

    public class Client_SeasonAndRankInfo
    {
    }

    public class EventAndSeasonPayouts
    {
    }

    public class InventoryInfoShared
    {
    }

    public class NewMatchCreatedConfig
    {
    }

    public class PostMatchClientUpdate
    {
    }

    public class DeckInfoV3
    {
    }

    public enum EAiBotMatchType
    {
    }

    public class Client_CarouselItem
    {
    }

    public class CosmeticsClient
    {
    }

    public class DTO_PreferredCosmetics
    {
    }
}
