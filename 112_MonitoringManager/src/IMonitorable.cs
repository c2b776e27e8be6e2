namespace MonitoringManager
{
	/// <summary>
	/// Interface for monitoring
	/// </summary>
	public interface IMonitorable
	{
		/// <summary>
		/// Get name
		/// </summary>
		string GetName();

		/// <summary>
		/// Get data or list
		/// </summary>
		void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List);

		/// <summary>
		/// Execute command
		/// </summary>
		void ExecuteCommand(int _IDSession, ICommand _Command);
	}
}
