namespace Vellerel.Arena.Promises
{
    /// <summary>
    /// Declared for the service contracts that return it; the work behind it is the caller's.
    /// </summary>
    public class Promise<T>
    {
    }

    public class Unit
    {
    }

    public class Error
    {
    }
}

namespace Vellerel.Arena.Enums.System
{
    public enum ServerErrors
    {
    }
}

namespace Vellerel.Arena.Enums.CampaignGraph
{
    public enum CampaignGraphType
    {
    }
}

namespace Vellerel.Arena.TcpConnection
{
    public enum TcpConnectionCloseType
    {
    }

    public class ConnectionConfig
    {
    }

    public class FrontDoorConnectionAWS
    {
    }
}

namespace Vellerel.Arena.Client.Logging
{
    public class LoggingConfig
    {
    }

    public interface ILogger
    {
    }
}

namespace Vellerel.Arena.Models.Achievements
{
    public class HomePageAchievements
    {
    }

    public class AchievementsMetadata
    {
    }
}
