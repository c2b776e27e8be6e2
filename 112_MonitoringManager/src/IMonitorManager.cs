using System;
using System.Windows.Forms;

namespace MonitoringManager
{
	
	/// <summary>
	/// Extends IDisposable, so whoever creates a manager should dispose it when monitoring ends.
	/// </summary>
	public interface IMonitorManager : IDisposable
	{
		/// <summary>
		/// Init monitoring
		/// </summary>
		void Init(int _Port, ApplicationList _Application);
		void Init(int _Port, ApplicationList _Application, string _Login, string _Password, bool _EnableSecurity);
		
		/// <summary>
		/// Send a message to Monitoring(s)
		/// </summary>
		/// <param name="_IDSession">-1 If broadcast</param>
		void SendMessage(IMonitorable _Component, int _IDSession, IMessage _Message);
		void SendMessage(IMonitorable _Component, IMessage _Message);
		void SendMessage(IMonitorable _Component, int _IDSession, string _Message);
        void SendMessage(IMonitorable _Component, string _Message);

        bool RegisterMe(IMonitorable _Component);
		bool UnRegisterMe(IMonitorable _Component);
		int GetID(IMonitorable _Component);
		void ShowMonitorForm(IMonitorable _Component, IWin32Window _OwnerForm);
		
		/// <summary>
		/// Get the local RemoteObject in monitoring
		/// </summary>
		IMonitoringRemoteObject GetLocalObject(IMonitorable _Component);

        /// <summary>
        /// String form of a SynchroColumnType; ColumnTypeToEnum maps the other way, so keep the two
        /// in step.
        /// </summary>
        string ColumnTypeToString(SynchroColumnType _type);
        SynchroColumnType ColumnTypeToEnum(string _type);
	}
}
