namespace CloseApp
{
	/// <summary>
	/// Summary description for ICloseApp.
	/// </summary>
	public interface ICloseApp
	{
		/// <summary>
		/// Invoked across the remoting channel, so it runs off the UI thread.
		/// </summary>
		void CloseApp();
	}
}
