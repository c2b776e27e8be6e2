namespace MonitoringManager
{
	/// <summary>
	/// Interface of list of monitorable components
	/// </summary>
	public interface IMonitorableList
	{
		/// <summary>
		/// Add a component
		/// </summary>
		/// <returns>FALSE if the component is already query.</returns>
		bool AddComponent(IMonitorable _Component);

		/// <summary>
		/// Remove a component
		/// </summary>
		/// <returns>FALSE if the component is not query.</returns>
		bool RemoveComponent(IMonitorable _Component);

		/// <summary>
		/// Check if the component is already register
		/// </summary>
		int IsRegister(IMonitorable _Component);
		/// <summary>
		/// Returns the int ID of a component; Find maps an ID back to its component.
		/// </summary>
		int GetID(IMonitorable _Component);

		/// <summary>
		/// Get components list
		/// </summary>
		IMonitorableComponent[] GetMonitorableComponent();

		/// <summary>
		/// find a MonitorableComponent
		/// </summary>
		/// <returns>Can return null</returns>
		IMonitorable Find(int _ID);

		/// <summary>
		/// Clear all components
		/// </summary>
		void Clear();
	}

	/// <summary>
	/// Interface of element of type MonitorableList
	/// </summary>
	public interface IMonitorableListElem
	{
		/// <summary>
		/// Both properties are get-only, so an element's ID and component cannot be changed through
		/// this interface.
		/// </summary>
		int ID
		{
			get;
		}
		IMonitorable Component
		{
			get;
		}
	}
}
