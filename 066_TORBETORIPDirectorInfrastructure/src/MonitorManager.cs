/*
 * Keeps a process-wide registry of monitorable components and a queue of pending messages for each
 * client session, and publishes itself over remoting once Init succeeds. A client first calls
 * GetNewIDSession, which creates an empty queue; the SendMessage overloads then append to one
 * queue or to every queue, each capped at 100 messages; GetMessageWaiting drains a queue;
 * FreeIDSession drops it. The component list and the message table are static, so every instance
 * shares them, and Dispose clears them for all. Most methods catch and log exceptions and then
 * return a default value.
 */
using System;
using System.Collections.Generic;
using System.Collections;


using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
	internal class MonitorManager : MarshalByRefObject, IInfraMonitorManager, IDisposable
	{
		//attributes
		private Boolean m_IsInitialized = false;
		private Int32 m_Port = -1;
		private String m_LogType = "InfraMonitoring";
		private InfraApplicationList m_CurrentApplication;
		/// <summary>
		/// Created by the static constructor and shared by all instances; it stays null if the
		/// factory threw, and Dispose sets it back to null.
		/// </summary>
		static internal IInfraMonitorableList s_ComponentList = null;
		/// <summary>
		/// Maps a boxed session ID to its List&lt;IInfraMessage&gt;; only GetNewIDSession adds
		/// entries.
		/// </summary>
		static internal Hashtable s_ListMessage = null;
		private static Int32 s_IDSession = 0;
		/// <summary>
		/// Guards s_IDSession and s_ListMessage; component registration locks on the instance
		/// instead.
		/// </summary>
		static internal object s_IDSessionLockObject;

		//acccessor
		public Boolean IsInitialized
		{
			get {
				return m_IsInitialized;
			}
		}
		public Int32 Port
		{
			get {
				return m_Port;
			}
		}
		public InfraApplicationList CurrentApplication
		{
			get {
				return m_CurrentApplication;
			}
		}

		//constructor - static
		static MonitorManager()
		{
			s_ComponentList = null;
			s_ListMessage = null;
			s_IDSession = 0;
			s_IDSessionLockObject = new object();

			// A failure here is swallowed and leaves the fields null, so later calls that use them
			// throw inside their own try blocks and only log.
			try {
				s_ComponentList = FactoryPrivate.Instance.CreateMonitorableList();
				s_ListMessage = new Hashtable();
			} catch {}	
		}

		#region IDisposable Members
		/// <summary>
		/// Clears state shared by every instance, not just this one; afterwards, methods that touch
		/// s_ListMessage end in their catch block and log.
		/// </summary>
		public void Dispose()
		{
			try {
				if (s_ComponentList != null) {
					s_ComponentList.Clear();
					s_ComponentList = null;
				}
				if (s_ListMessage != null) {
					s_ListMessage.Clear();
					s_ListMessage = null;
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}
		}
		#endregion
		#region IInfraMonitorManager Members
		public void Init(int _port, InfraApplicationList _application, string _login, string _password, Boolean _enableRemotingSecurity )
		{
			try {
				//check initialized or open correct port
				if (m_IsInitialized == false && _port > 0 && _port < 65536) {
					m_Port = _port;
					m_CurrentApplication = _application;

					//open the remoting object for this application
					MonitoringRemoteObject aObject = new MonitoringRemoteObject();
					InfraStaticLogic.Instance.Remoting.Init(_port, _login, _password, _enableRemotingSecurity);
					// The remote object is published under the name "MonitorManager" in SingleCall
					// mode.
					InfraStaticLogic.Instance.Remoting.RegisterObject(aObject, "MonitorManager", System.Runtime.Remoting.WellKnownObjectMode.SingleCall);
					m_IsInitialized = true;
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}
		}
		public void SendMessage(IInfraMonitorable _component, int _idSession, IInfraMessage _message)
		{
			try {
				lock( s_IDSessionLockObject ) {
					// GetID returns -1 when its lookup throws, so the message then carries
					// component ID -1.
					_message.IDComponent = GetID(_component);
					// Messages for a session that was never opened or was already freed are
					// dropped silently.
					if (s_ListMessage.Contains(_idSession))
					{
						List<IInfraMessage> aList;
						Int32 aSubCount;

						aList = (List<IInfraMessage>) s_ListMessage[_idSession];
						aList.Add( _message );
						// Keeps the newest 100 messages: at 101 after the add, aSubCount is 1, so
						// index 0, the oldest, is removed.
						aSubCount = aList.Count - 100;
						if (aSubCount > 0)
						{
							//remove the older messages if the count is > 100
							aList.RemoveRange(0, aSubCount );
						}
					}
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}
		}
		public void SendMessage(IInfraMonitorable _component, int _idSession, string _message)
		{
			try {
				// Wraps the text in a message with code 0 and routes it through the IInfraMessage
				// overload.
				IInfraMessage aIMessage = FactoryPrivate.Instance.CreateMessage(00, _message);
				SendMessage(_component, _idSession, aIMessage);
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}
		}
		public void SendMessage(IInfraMonitorable _component, IInfraMessage _message)
		{
			try {
				lock( s_IDSessionLockObject ) {
					_message.IDComponent = GetID(_component);

					//put message for each sesion
					foreach (DictionaryEntry aObject in s_ListMessage)
					{
						List<IInfraMessage> aList;
						Int32 aSubCount;

						aList = (List<IInfraMessage>) aObject.Value;
						aList.Add( _message );
						aSubCount = aList.Count - 100;
						if (aSubCount > 0)
						{
							//remove the older messages if the count is > 100
							aList.RemoveRange(0, aSubCount );
						}
					}
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}
		}
		public void SendMessage(IInfraMonitorable _component, string _message)
		{
			try {
				IInfraMessage aIMessage = FactoryPrivate.Instance.CreateMessage(00, _message);
				SendMessage( _component, aIMessage );
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}
		}
		public Boolean RegisterMe(IInfraMonitorable _component)
		{
			Boolean aResult = false;

			try {
				// Locks on this instance, so two MonitorManager instances do not exclude each
				// other on the shared static list.
				lock(this) {
					if (s_ComponentList != null) {
						aResult = s_ComponentList.AddComponent(_component);
					}
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}

			return aResult;
		}
		public Boolean UnRegisterMe(IInfraMonitorable _component)
		{
			Boolean aResult = false;

			try {
				lock(this) {
					if (s_ComponentList != null) {
						aResult = s_ComponentList.RemoveComponent(_component);
					}
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}

			return aResult;
		}
		public int GetID(IInfraMonitorable _component)
		{
			Int32 aResult = -1;

			try {
				lock( this ) {
					aResult = s_ComponentList.GetID( _component );
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}

			return aResult;
		}
		public IInfraMonitoringRemoteObject GetLocalObject(IInfraMonitorable _component)
		{
			IInfraMonitoringRemoteObject aResult = null;

			try {
				lock(this) {
					// A null component always gets a remote object; a non-null one gets it only
					// when IsRegister returns 0 or more.
					if (_component == null ||s_ComponentList.IsRegister(_component) > -1)
					{
						aResult = FactoryPrivate.Instance.CreateMonitoringRemoteObject();
					}
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}

			return aResult;
		}
		public IInfraLists GetNewILists()
		{
			return FactoryPrivate.Instance.CreateLists();
		}
		public IInfraList GetNewIList(Int32 _id, String _name)
		{
			return FactoryPrivate.Instance.CreateNewList(_id, _name);
		}
		public int GetNewIDSession()
		{
			Int32 aResult = -1;

			try {
				lock( s_IDSessionLockObject ) {
					// Pre-increment makes the first ID 1, so the -1 returned on failure never
					// clashes with a real session.
					Int32 aID = ++s_IDSession;
					s_ListMessage.Add( aID, new List<IInfraMessage>() );
					aResult = aID;
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( "MonitoringManager", ex );
			}

			return aResult;
		}
		public void FreeIDSession(int _IDSession)
		{
			try {
				lock( s_IDSessionLockObject ) {
					if (s_ListMessage.Contains(_IDSession))
					{
						s_ListMessage.Remove(_IDSession);
					}
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}
		}
		/// <summary>
		/// Reads the component list without a lock; it returns an empty string when no component
		/// has that ID.
		/// </summary>
		public String GetName(int _IDComponent)
		{
			String aResult = String.Empty;

			try {
				IInfraMonitorable aMon = s_ComponentList.Find(_IDComponent);
				if (aMon != null) {
					aResult = aMon.GetName();
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}

			return aResult;
		}
		public Boolean IsMessageWaiting(int _IDSession)
		{
			Boolean aResult = false;

			try {
				// Checks the count without taking s_IDSessionLockObject.
				if (s_ListMessage.Contains(_IDSession)) {
					List<IInfraMessage> aList = (List<IInfraMessage>) s_ListMessage[_IDSession];
					aResult = (aList.Count > 0);
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}

			return aResult;
		}
		public IInfraMonitorableComponent[] GetComponentList()
		{
			IInfraMonitorableComponent[] aResult = null;

			try {
				// Returns null if the list is missing or the call throws.
				aResult = s_ComponentList.GetMonitorableComponent();
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}

			return aResult;
		}
		public void GetData(int _IDComponent, InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List )
		{
			try {
				IInfraMonitorable aMon = s_ComponentList.Find(_IDComponent);
				if (aMon != null) {
					// The component fills the grid and lists through the ref parameters; they stay
					// unchanged when the ID is unknown.
					aMon.GetData(_Type, ref _Grid, ref _List);
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}
		}
		public void ExecuteCommand(Int32 _IDSession, int _IDComponent, IInfraCommand _Command)
		{
			try {
				IInfraMonitorable aMon = s_ComponentList.Find(_IDComponent);
				if (aMon != null) {
					// The caller's session ID is passed on to the component together with the
					// command.
					aMon.ExecuteCommand(_IDSession, _Command);
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}
		}
		public IInfraMessage[] GetMessageWaiting(int _IDSession)
		{
			IInfraMessage[] aResult = null;

			try {
				// The lock covers only the following if statement. Copying and clearing under it
				// means a message sent by SendMessage is returned exactly once. The result is null
				// for an unknown session and an empty array when nothing is waiting.
				lock( s_IDSessionLockObject )
				if (s_ListMessage.Contains(_IDSession)) {
					List<IInfraMessage> aList = (List<IInfraMessage>) s_ListMessage[_IDSession];
					aResult = aList.ToArray();
					aList.Clear();
				}
			} catch( Exception ex ) {
				InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
			}

			return aResult;
		}
		#endregion

	}
}
