/*
 * Empty quest, token and debug types across three namespaces, with no members; the enum has no
 * named values.
 */
namespace Core.Meta.Quests
{
    public class Client_QuestData
    {
    }

    public class PlayerProgressDailyWeekly
    {
    }
}

namespace Core.Shared.Code.ClientModels
{
    public class Client_CustomTokenDefinition
    {
    }

    public class Client_CustomTokenDefinitionWithQty
    {
    }

    public enum Client_CustomTokenType
    {
    }
}

namespace Core.Shared.Code.DebugTools
{
    public interface IConnectionHistory
    {
    }
}
