/*
 * Declares empty types across three namespaces. None has members, and the enum declares no values,
 * so only its default zero exists.
 */
namespace Vellerel.Models
{
    public class GetFormatsData
    {
    }
}

namespace Vellerel.Models.Renewal
{
    public class DTO_CurrentRenewalResponse
    {
    }

    public class DTO_RedeemRenewalRewardsResponse
    {
    }
}

namespace Vellerel.Models.ClientBusinessEvents
{
    public enum ClientBusinessEventType
    {
    }

    public interface IClientBusinessEventReq
    {
    }
}
