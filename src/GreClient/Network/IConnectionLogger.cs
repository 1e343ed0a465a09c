/*
 * Contract that logs a connect attempt together with its attempt count.
 */
namespace GreClient.Network
{
	public interface IConnectionLogger
	{
		void LogConnectAttempt(uint attemptCount);
	}
}
