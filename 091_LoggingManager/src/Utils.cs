namespace LoggingManager
{
	/// <summary>
	/// Description résumée de Utils.
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// The class has no members, and the constructor does nothing.
		/// </summary>
		public Utils()
		{
		}
	}
}
