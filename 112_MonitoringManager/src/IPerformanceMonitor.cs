namespace MonitoringManager
{
	/// <summary>
	/// Interface to monitor performance
	/// </summary>
	public interface IPerformanceMonitor
	{
		/// <summary>
		/// No member returns a value, so counter readings are not exposed here.
		/// </summary>
		void StartUpdateCounter();
		void StopUpdateCounter();
		void UpdateCounter();
	}
}
