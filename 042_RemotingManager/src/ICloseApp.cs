/*
 * Contract a remote caller uses to ask the application to close.
 */
namespace RemotingManager
{
	public interface ICloseApp
	{
		void CloseApp();
	}
}
