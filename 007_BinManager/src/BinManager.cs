using General = TorvoLinReturnCode.General;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Xml;

using RenlaNix;

using IpdDataObject;
using IpdConnection;
using CAVSP;
using UserManager;
using IPClipManager;
using XFileManager;

using static RenlaNix.CIPRemoteConstants;
using TorvoLinReturnCode;
using ClientDB = TorvoLinReturnCode.ClientDB;
using CommandQueuing;
using System.IO;

using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace BinManager
{
	/// <summary>
	/// Management class of the bins
	/// </summary>
	public class BinManager
	{
		#region Event/Delegate (BinHierarchieRefreshed)
		public delegate void BinHierarchieRefreshedEventHandler(BinManager _BinManager);

		private BinHierarchieRefreshedEventHandler m_BinHierarchieRefreshed;

		public event BinHierarchieRefreshedEventHandler BinHierarchieRefreshed
		{
			add
			{
				m_BinHierarchieRefreshed += value;
			}
			remove
			{
				m_BinHierarchieRefreshed -= value;
			}
		}

		private event BinHierarchieRefreshedEventHandler privateBinHierarchieRefreshed
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_BinHierarchieRefreshed += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_BinHierarchieRefreshed -= value;
			}
		}
		
		/// <summary>
		/// Perform the BinHierarchieRefreshed Event
		/// </summary>
		/// <param name="_BinManager"></param>
		protected void PerformBinHierarchieRefreshed(BinManager _BinManager)
		{
			try
			{
				if (m_BinHierarchieRefreshed != null)
				{
					m_BinHierarchieRefreshed(_BinManager);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Instance member
		private static BinManager m_instance = new BinManager();
		#endregion

		#region Public property
		public static BinManager Instance
		{
			get
			{
				return m_instance;
			}
		}

		public IpdDataObject.Bin RootNode
		{
			get
			{
				return m_BinTree.Root;
			}
		}

		public UserManager.CUserManager UserManager
		{
			get
			{
				if (m_UserManager == null)
				{
					return global::UserManager.CUserManager.UserManager; 
				}
				else
				{
					return m_UserManager;
				}
			}
		}
		#endregion

		#region const member
		public readonly int CLIP_PLAYLIST_OFFSET = 1073741824;
		#endregion

		#region Member
		/// <summary>
		/// member to log into Log Server
		/// </summary>
		private int m_LogType = 64;
		#endregion

		#region Protected member
		private static int s_NbInstance = 0;
		private object m_LockBinTreeHierarchie = new object();

		/// <summary>
		/// Member of the BinRules ids, startvalidity and endvalidity
		/// </summary>
		private Dictionary<int, BinRulesItem> m_ListBinRules = new Dictionary<int, BinRulesItem>();
		private object m_LockListBinRules = new object();
		#endregion

		#region Private member
		/// <summary>
		/// Refresh bin hierarchy member
		/// </summary>
		private System.Windows.Forms.Timer m_RefreshHierachyChangedTimer;

		/// <summary>
		/// User manager
		/// </summary>
		private CUserManager m_UserManager;

		/// <summary>
		/// BinTree management
		/// </summary>
		private NestedSetTree<Bin> m_BinTree;

		/// <summary>
		/// Ip connection management
		/// </summary>
		private IpdConnection.IpdConnection m_IPD_Connection;

		/// <summary>
		/// IPClipManager management
		/// </summary>
		private CIPClipManager m_IPClipManager;

		/// <summary>
		/// Thread for excuting the pending request inside the list m_ListBinTreatmentRequest
		/// </summary>
		private Thread m_BinRulesExecutionThread = null;

		/// <summary>
		/// List of the bin tratment request
		/// </summary>
		private ListBinRules m_ListBinTreatmentRequest = null;

		private object m_lockListBinTreatmentRequest = new object();

		//CAVSPEvent Queue
		private CAVSPEventQueue m_AVSPEventQueue;
		private ManualResetEvent m_ManualResetDequeueAVSPEvent;
		private UInt16 m_StatusThreadDequeueAVSPEvent;
		private Thread m_ThreadAVSPEvent;
		#endregion

		#region Constructor
		private BinManager()
		{
			InitBinManager();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public BinManager(UserManager.CUserManager _UserManager)
		{
			m_UserManager = _UserManager;

			InitBinManager();
		}

		/// <summary>
		/// Initialize the BinManager instance
		/// </summary>
		private void InitBinManager()
		{
			try
			{
				s_NbInstance++;

				m_IPD_Connection = new IpdConnection.IpdConnection(m_LogType);

				if (!CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded)
				{
					int i = 5;

					CIpDbParamManager.CIpDbParamManager.DbParamManager.Init();

					while (!CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded && i > 0)
					{
						Thread.Sleep(100);
						i--;
					}
				}

				//Only callbulk for the first instance of bin manager
				if (m_UserManager == null)
				{
					//Subscribe to the event status changed
					m_IPD_Connection.pIpRemoteDb.StatusChanged += new EventHandler(m_IpRemoteDb_StatusChanged);

					//Subscribe to the event user has changed
					CUserManager.UserManager.UserHasChanged += new CUserManager.UserHasChangedHandler(UserManager_UserHasChanged);

					//Subscribe to the event default bin changed
					CUserManager.UserManager.DefaultBinChanged += new CUserManager.DefaultBinChangedHandler(UserManager_DefaultBinChanged);

					//Subscribe to the event DateChanged
					StatusPollingII.StatusPollingClient.DateChanged += new StatusPollingII.StatusPollingClient.DateChangedHandler(StatusPollingClient_DateChanged);
				}

				//Init AVSPEvent queue
				m_AVSPEventQueue = new CAVSPEventQueue();
				m_ManualResetDequeueAVSPEvent = new ManualResetEvent(false);
				//Subscribe to s_AVSPEventQueue_EventEnqueue
				m_AVSPEventQueue.EventEnqueue += new EventHandler(s_AVSPEventQueue_EventEnqueue);
				m_ThreadAVSPEvent = new Thread(DoWorkDequeueAVSPEvent);
				m_ThreadAVSPEvent.Start();

				//Subscribe to the Bin Notify
				CAVSP.IpClientBinNotify.Event_DataReceived += new EventHandler(Event_IpClientBinNotify);
				CAVSP.IpClientBinNotify.Event_DataReceivedError += new EventHandler(Event_IpClientBinNotifyError);

				//Subscribe to the Bin Commande (only server)
				if (m_IPD_Connection.pAVSP.MyCurrentSocketStatic == (byte)eIPRemoteID.CIPRemoteBase.ID_CIPRemoteServer && s_NbInstance == 1)
				{
					CAVSP.IpClientBinCommand.Event_DataReceived += new EventHandler(Event_IpClientBinCommand);
					CAVSP.IpClientBinCommand.Event_DataReceivedError += new EventHandler(Event_IpClientBinCommandError);
				}

				string sqlQuery;
				if (m_UserManager != null)
				{
					sqlQuery = "SELECT Bin.* FROM Bin WHERE " + UserManager.BinClause + " ORDER BY Bin.[Left];";
					InitBinHierarchy(sqlQuery);
				}
				else
				{
					sqlQuery = "SELECT Bin.* FROM Bin ORDER BY Bin.[Left];";
					InitBinHierarchy(sqlQuery);
				}
				
				InitListBinRules();

				m_IPClipManager = new CIPClipManager(null, string.Empty, string.Empty);
				
				m_RefreshHierachyChangedTimer = new System.Windows.Forms.Timer();
				m_RefreshHierachyChangedTimer.Interval = 1000;
				m_RefreshHierachyChangedTimer.Tick += new EventHandler(m_RefreshHierachyChangedTimer_Tick);

				m_ListBinTreatmentRequest = new ListBinRules();
				m_BinRulesExecutionThread = new Thread(BinRulesExecutionThread, 10240);
				m_BinRulesExecutionThread.Start();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}


		private void s_AVSPEventQueue_EventEnqueue(object sender, EventArgs e)
		{
			try
			{
				if (m_ManualResetDequeueAVSPEvent != null)
				{
					m_ManualResetDequeueAVSPEvent.Set();
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Destroy
		public void Destroy()
		{
			try
			{
				s_NbInstance--;

				//Do this only for the first instance
				if (m_UserManager == null)
				{
					//Unsubscribe to the event status changed
					m_IPD_Connection.pIpRemoteDb.StatusChanged -= new EventHandler(m_IpRemoteDb_StatusChanged);

					//Unsubscribe from the event user has changed
					CUserManager.UserManager.UserHasChanged -= new CUserManager.UserHasChangedHandler(UserManager_UserHasChanged);

					//Unsubscribe from the event default bin changed
					CUserManager.UserManager.DefaultBinChanged -= new CUserManager.DefaultBinChangedHandler(UserManager_DefaultBinChanged);
					
					//Unsubscribe from the event DateChanged
					StatusPollingII.StatusPollingClient.DateChanged -= new StatusPollingII.StatusPollingClient.DateChangedHandler(StatusPollingClient_DateChanged);

				}

				m_AVSPEventQueue.EventEnqueue -= new EventHandler(s_AVSPEventQueue_EventEnqueue);

				//Unsubscribe to the Bin Notify
				CAVSP.IpClientBinNotify.Event_DataReceived -= new EventHandler(Event_IpClientBinNotify);
				CAVSP.IpClientBinNotify.Event_DataReceivedError -= new EventHandler(Event_IpClientBinNotifyError);

				//Unsubscribe from the Bin Commande (only server)
				if (m_IPD_Connection.pAVSP.MyCurrentSocketStatic == (byte)eIPRemoteID.CIPRemoteBase.ID_CIPRemoteServer && s_NbInstance == 0)
				{
					CAVSP.IpClientBinCommand.Event_DataReceived -= new EventHandler(Event_IpClientBinCommand);
					CAVSP.IpClientBinCommand.Event_DataReceivedError -= new EventHandler(Event_IpClientBinCommandError);
				}

				//Thread DequeueAVSPEvent
				if (m_ThreadAVSPEvent != null)
				{
					RenlaNix.CUtilities.CUtil.StopThread(m_ThreadAVSPEvent);
					m_ThreadAVSPEvent = null;
				}

				if (m_BinRulesExecutionThread != null)
				{
					RenlaNix.CUtilities.CUtil.StopThread(m_BinRulesExecutionThread);
					m_BinRulesExecutionThread = null;
				}

				if (m_ListBinTreatmentRequest != null)
				{
					m_ListBinTreatmentRequest.Clear();
					m_ListBinTreatmentRequest = null;
				}


				if (m_IPD_Connection != null)
				{
					m_IPD_Connection.Dispose();
					m_IPD_Connection = null;
				}

				if (m_IPClipManager != null)
				{
					m_IPClipManager.Dispose();
					m_IPClipManager = null;
				}

				if (m_RefreshHierachyChangedTimer != null)
				{
					m_RefreshHierachyChangedTimer.Dispose();
					m_RefreshHierachyChangedTimer = null;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Create a new bin. The DB object of the bin is loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, out int _NewBinID)
		{
			_NewBinID = -1;
			TorvoLinCode ret = TorvoLinReturnCode.ClientDB.General.NOT_OK;

			try
			{
				ret = NewBin(_ParentID, _Name, string.Empty, out _NewBinID, (byte)RenlaNix.CIPRemoteConstants.BinType.BIN, false);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Create a new bin. The DB object of the bin is loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, out int _NewBinID, Guid _BinGuid)
		{
			_NewBinID = -1;
			TorvoLinCode ret = TorvoLinReturnCode.ClientDB.General.NOT_OK;

			try
			{
				ret = NewBin(_ParentID, _Name, string.Empty, out _NewBinID, (byte)RenlaNix.CIPRemoteConstants.BinType.BIN, false, _BinGuid);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Create a new bin. The DB object of the bin is loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <param name="_Type">Type of the bin</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, byte _Type, out int _NewBinID)
		{
			_NewBinID = -1;
			TorvoLinCode ret = TorvoLinReturnCode.ClientDB.General.NOT_OK;

			try
			{
				ret = NewBin(_ParentID, _Name, string.Empty, out _NewBinID, _Type, false);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Create a new bin. The DB object of the bin is loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <param name="_Type">Type of the bin</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, byte _Type, out int _NewBinID, bool _InsertInMemory)
		{
			_NewBinID = -1;
			TorvoLinCode ret = TorvoLinReturnCode.ClientDB.General.NOT_OK;

			try
			{
				ret = NewBin(_ParentID, _Name, string.Empty, out _NewBinID, _Type, false, Guid.NewGuid(), _InsertInMemory);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Create a new bin. The DB object of the bin is loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <param name="_IgnoreUserRights">Bypass user rights</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, out int _NewBinID, bool _IgnoreUserRights)
		{
			_NewBinID = -1;
			TorvoLinCode ret = TorvoLinReturnCode.ClientDB.General.NOT_OK;

			try
			{
				ret = NewBin(_ParentID, _Name, string.Empty, out _NewBinID, (byte)RenlaNix.CIPRemoteConstants.BinType.BIN, _IgnoreUserRights);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Create a new bin. The DB object of the bin is loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <param name="_Type">Type of the bin</param>
		/// <param name="_IgnoreUserRights">Bypass user rights</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, out int _NewBinID, byte _Type, bool _IgnoreUserRights)
		{
			_NewBinID = -1;
			TorvoLinCode ret = TorvoLinReturnCode.ClientDB.General.NOT_OK;

			try
			{
				ret = NewBin(_ParentID, _Name, string.Empty, out _NewBinID, _Type, _IgnoreUserRights);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Create a new bin. The DB object of the bin is loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <param name="_Desc">Description of the bin</param>
		/// <param name="_IgnoreUserRights">Bypass user rights</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, string _Desc, out int _NewBinID, bool _IgnoreUserRights)
		{
			_NewBinID = -1;
			TorvoLinCode ret = TorvoLinReturnCode.ClientDB.General.NOT_OK;

			try
			{
				ret = NewBin(_ParentID, _Name, _Desc, out _NewBinID, (byte)RenlaNix.CIPRemoteConstants.BinType.BIN, _IgnoreUserRights);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Create a new bin. The DB object of the bin is loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <param name="_Desc">Description of the bin</param>
		/// <param name="_Type">Type of the bin</param>
		/// <param name="_IgnoreUserRights">Bypass user rights</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, string _Desc, out int _NewBinID, byte _Type, bool _IgnoreUserRights)
		{
			_NewBinID = -1;
			TorvoLinCode ret = TorvoLinReturnCode.ClientDB.General.NOT_OK;

			try
			{
				ret = NewBin(_ParentID, _Name, _Desc, out _NewBinID, _Type, _IgnoreUserRights, Guid.NewGuid());
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Create a new bin. The DB object of the bin ins't loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <param name="_Desc">Description of the bin</param>
		/// <param name="_Type">Type of the bin</param>
		/// <param name="_IgnoreUserRights">Bypass user rights</param>
		/// <param name="_binGuid">Guid of the bin</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, string _Desc, out int _NewBinID, byte _Type, bool _IgnoreUserRights, Guid _binGuid)
		{
			return NewBin(_ParentID, _Name, _Desc, out  _NewBinID, _Type, _IgnoreUserRights, _binGuid, false);
		}

		/// <summary>
		/// Create a new bin. The DB object of the bin ins't loaded after the creation
		/// </summary>
		/// <param name="_ParentID">ID of the parent</param>
		/// <param name="_Name">Name of the new bin</param>
		/// <param name="_Desc">Description of the bin</param>
		/// <param name="_Type">Type of the bin</param>
		/// <param name="_IgnoreUserRights">Bypass user rights</param>
		/// <param name="_binGuid">Guid of the bin</param>
		/// <param name="_insertInMemory">Do you want to insert it, in memory bin tree</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode NewBin(int _ParentID, string _Name, string _Desc, out int _NewBinID, byte _Type, bool _IgnoreUserRights, Guid _binGuid, bool _insertInMemory)
		{
			_NewBinID = -1;
			Bin newBin = null;
			Bin parentBin = null;
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				_Name = _Name.Trim();

				//verify if the parent exist and the type of this node
				parentBin = GetBin(_ParentID);
				if (parentBin == null || (byte)parentBin.Type.Value != (byte)RenlaNix.CIPRemoteConstants.BinType.BIN_DIRECTORY)
				{
					Log.CLog.Log.AddLog(m_LogType, "########## ParentBin not found or is not a bin directory: " + _ParentID);
				}
				else
				{
					newBin = new Bin();
					newBin.Type.Value = (BinType)_Type;
					newBin.Name.Value = _Name;
					newBin.Description.Value = _Desc;

					if (_binGuid == Guid.Empty)
					{
						_binGuid = Guid.NewGuid();
					}

					newBin.Guid.Value = _binGuid;

					newBin.Date.Value = GetBinRulesRelevantDateTime();

					//Insert the bin into nsettree

					if (m_BinTree.Insert(newBin, _ParentID))
					{
						if (_insertInMemory)
						{
							m_BinTree.InsertInMemory(newBin, _ParentID);
						}

						newBin.LoadFromDB(false);
						_NewBinID = (int)newBin.ID.Value;

						Log.CLog.Log.AddLog(m_LogType, "########## NewBin ID : " + _NewBinID + " - Name : " + _Name + "#####");
						LogTableBin();

						//verify if there is a user logged
						if (UserManager.UserID != -1)
						{
							//Create the new Bin access
							BinAccess binAccess = new BinAccess();
							binAccess.UserID.Value = UserManager.UserID;
							binAccess.BinID.Value = newBin.ID.Value;
							binAccess.IsProprio.Value = true;


							if (binAccess.SaveIntoDB(false))
							{
								ret = TorvoLinReturnCode.General.Default.OK;
							}
							else
							{
								Log.CLog.Log.AddLog(m_LogType, "########## ERROR: BinAccess for the Bin named : '" + _Name + "' has not been saved (binAccess.SaveIntoDB) #####");
							}
						}
						else //There is no user logged
						{
							ret = TorvoLinReturnCode.General.Default.OK;
						}

						m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinCreated(newBin.ID.Value, _ParentID, newBin);
					}
					else
					{
						Log.CLog.Log.AddLog(m_LogType, "########## ERROR: NewBin named : '" + _Name + "' has not been inserted in the BinTree (m_BinTree.Insert failed) ParentID = " + _ParentID + " #####");
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Retrieve the id of the most recents Bin or directory that contain a specific word
		/// </summary>
		/// <param name="_BinName"></param>
		/// <param name="_BinID"></param>
		private void GetBinDirectory(string _BinName, out int _BinID)
		{
			_BinID = -1;
			string sqlQuery = "";
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetBinDirectory", m_LogType);

				//Verify if a bin is already existing
				int EndOfBinnameRemoveTag = _BinName.LastIndexOf(' ');
				if (EndOfBinnameRemoveTag != -1)
				{
					_BinName = _BinName.Substring(0, EndOfBinnameRemoveTag);
				}

				sqlQuery = "SELECT TOP 1 ID FROM Bin WHERE Name LIKE @1 and Type = @2 ORDER BY ID DESC";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, _BinName, (byte)BinType.TYPE_BIN_DIRECTORIES) && myReader.Read())
				{
					_BinID = (int)(SqlInt32)myReader.GetSqlValue(0);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		/// <summary>
		/// Re name a bin or a bin directory
		/// </summary>
		/// <param name="_BinID">ID of the bin or bin directory</param>
		/// <param name="_name">new name</param>
		/// <returns>Code error</returns>
		public TorvoLinCode RenameBin(int _BinID, string _name)
		{
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				ret = RenameBin(_BinID, _name, string.Empty, false);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Re name a bin or a bin directory
		/// </summary>
		/// <param name="_BinID">Id of the bin or bin directory</param>
		/// <param name="_name">new name</param>
		/// <param name="_ignoreUserRights">pass user rights (default=false)</param>
		/// <returns>Code error</returns>
		public TorvoLinCode RenameBin(int _BinID, string _name, bool _ignoreUserRights)
		{
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				ret = RenameBin(_BinID, _name, string.Empty, _ignoreUserRights);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Re name a bin or a bin directory
		/// </summary>
		/// <param name="_BinID">Id of the bin or bin directory</param>
		/// <param name="_Name">new name</param>
		/// <param name="_Desc">new description</param>
		/// <returns>Return the Code of the operation</returns>
		public TorvoLinCode RenameBin(int _BinID, string _Name, string _Desc, bool _IgnoreUserRights)
		{
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				if (UserManager.CanI(BIN.BIN_WRITE, _BinID) || _IgnoreUserRights)
				{
					Bin bin = m_BinTree.Find(_BinID);

					if (bin != null)
					{
						bin.ID.Value = _BinID;
						bin.Name.Value = _Name.Trim();
						bin.Description.Value = _Desc;

						if (bin.UpdateInDB(false))
						{
							m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinUpdated((int)bin.ID.Value, bin);

							ret = TorvoLinReturnCode.General.Default.OK;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Move a particular bin or bin directory
		/// </summary>
		/// <param name="_DestBinID"> Id of destination bin</param>
		/// <param name="_BinID">Id of the source;</param>
		/// <returns>Code of the result</returns>
		public TorvoLinCode MoveBin(int _DestBinID, int _BinID)
		{
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				if (m_BinTree.Move(_BinID, _DestBinID))
				{
					m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinMoved(_BinID, _DestBinID);

					ret = TorvoLinReturnCode.General.Default.OK;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Remove the specified Bin and everything under (Recursively). The IP event is sent
		/// </summary>
		/// <param name="_BinID">Id of the bin or bin directory</param>
		/// <returns>Code of the operation</returns>
		public TorvoLinCode DeleteBin(int _BinID)
		{
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				ret = DeleteBin(_BinID, true);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Remove the specified Bin and everything under (Recursively)
		/// </summary>
		/// <param name="_BinID">Id of the bin or bin directory</param>
		/// <returns>Code of the operation</returns>
		private TorvoLinCode DeleteBin(int _BinID, bool _FireEvent)
		{
			int nbRowAffected = -1;


			bool errorOccurs = false;
			string sqlQuery = "";
			string strIN = " ( ";

			Guid guidbinafter = Guid.Empty;
			string strNameAFTER = string.Empty;
			DateTime dtdateAFTER = DateTime.MinValue;
			Byte byTypeAFTER = 0;
			Guid guidparentbinAFTER = Guid.Empty;


			//Get the descendant of the bin
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;
			List<int> tabExistingID = new List<int>();
			TorvoLinCode retCode = TorvoLinReturnCode.ClientDB.General.NOT_OK;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("DeleteBin", m_LogType);
				
				ipRemoteDb.BeginTransaction(System.Data.IsolationLevel.Serializable);

				if (_BinID > 0)
				{
					try
					{
						sqlQuery = "SELECT Bin.ID FROM  Bin, Bin FatherBin WHERE FatherBin.ID = @1 AND Bin.[Left] >= FatherBin.[Left] AND Bin.[Right] <= FatherBin.[Right] ";
						if (ipRemoteDb.Select(ref myReader, sqlQuery, _BinID) == (TorvoLinCode)General.Default.OK)
						{
							while (myReader.Read())
							{
								tabExistingID.Add(myReader.GetInt32(0));
							}
						}
					}
					catch (Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType, ex);
					}
					finally
					{
						if (myReader != null)
						{
							myReader.Close();
							myReader = null;
						}
					}
				}

				if (tabExistingID != null && tabExistingID.Count > 0)
				{
					try
					{
						//verify if we can modifye all the descendant
						sqlQuery = "SELECT COUNT(Bin.ID) AS Nb FROM  Bin, Bin FatherBin WHERE FatherBin.ID = @1 AND Bin.[Left] >= FatherBin.[Left] AND Bin.[Right] <= FatherBin.[Right] AND " + UserManager.BinClauseWithDeleteRight;

						if (ipRemoteDb.Select(ref myReader, sqlQuery, _BinID) == (TorvoLinCode)General.Default.OK && myReader.Read() &&
							tabExistingID.Count != myReader.GetInt32(0))
						{
							retCode = TorvoLinReturnCode.General.Default.NOT_ALLOWED;
							errorOccurs = true;
						}
					}
					catch (Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType, ex);
					}
					finally
					{
						if (myReader != null)
						{
							myReader.Close();
							myReader = null;
						}
					}

					if (!errorOccurs)
					{
						foreach (int tmp in tabExistingID)
						{
							strIN += tmp.ToString() + ", ";
						}
						strIN = strIN.Substring(0, strIN.Length - ", ".Length) + " ) ";

						if (!Bin.LoadSmallAPIBin(_BinID, ref guidbinafter, ref strNameAFTER, ref dtdateAFTER, ref byTypeAFTER, ref guidparentbinAFTER))
						{
							Log.CLog.Log.AddError(m_LogType, " >> Load Data For API Notification Return error ");
						}
					}

					if (!errorOccurs)
					{
						//Delete the child of the bin
						sqlQuery = "DELETE FROM BinElem WHERE BinID IN " + strIN;
						if (ipRemoteDb.Delete(out nbRowAffected, sqlQuery) != (TorvoLinCode)General.Default.OK)
						{
							errorOccurs = true;
						}
					}

					if (!errorOccurs)
					{
						for (int i = 0; i < tabExistingID.Count; i++)
						{
							DeleteBinRules(tabExistingID[i]);
						}
					}

					if (!errorOccurs)
					{
						//Delete the child of the bin access
						sqlQuery = "DELETE FROM BinAccess WHERE BinID IN " + strIN;
						if (ipRemoteDb.Delete(out nbRowAffected, sqlQuery) != (TorvoLinCode)General.Default.OK)
						{
							errorOccurs = true;
						}
					}

					if (!errorOccurs)
					{
						//Delete node
						errorOccurs = !m_BinTree.RemoveRecursiv(_BinID, ipRemoteDb);
					}

					Log.CLog.Log.AddLog(m_LogType, " ### DELETE BIN " + strIN);
					LogTableBin();

					//Replace the default bin
					if (!errorOccurs)
					{
						sqlQuery = "UPDATE UserParams SET DefaultBinID=-1 WHERE DefaultBinID IN " + strIN;
						if (ipRemoteDb.Update(out nbRowAffected, sqlQuery) != (TorvoLinCode)General.Default.OK)
						{
							errorOccurs = true;
						}
					}

					if (!errorOccurs)
					{
						//Delete the bin and the relation bin for user
						if (_FireEvent)
						{
							m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinDeleted(_BinID, 
																						 guidbinafter, 
																						 strNameAFTER, 
																						 dtdateAFTER, 
																						 byTypeAFTER, 
																						 guidparentbinAFTER);
						}

						retCode = TorvoLinReturnCode.General.Default.OK;
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}

				try
				{
					if (ipRemoteDb != null)
					{
						if (!errorOccurs)
						{
							ipRemoteDb.CommitTransaction();
						}
						else
						{
							ipRemoteDb.RollBackTransaction();
						}

						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return retCode;
		}

		/// <summary>
		/// Return the Bin DBObject with the specified Bin ID
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <returns>Bin DBObject</returns>
		public Bin GetBin(int _BinID)
		{
			Bin bin = null;

			try
			{
				bin = m_BinTree.Find(_BinID);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return bin;
		}

		public Bin GetBin(Guid _BinGuid)
		{
			Bin bin = null;

			try
			{
				if (_BinGuid != Guid.Empty && m_BinTree != null && m_BinTree.FlatList != null)
				{
					for (int index = 0; index < m_BinTree.FlatList.Count; index++)
					{
						if (m_BinTree.FlatList[index].Guid.Value == _BinGuid)
						{
							bin = m_BinTree.FlatList[index];
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				bin = null;
			}

			return bin;
		}

		public Bin[] GetBins()
		{
			Bin[] tabbin = null;

			try
			{
				tabbin = m_BinTree.FlatList.ToArray();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return tabbin;
		}

		/// <summary>
		/// Select all the Bin which are offsprings of the specified element.
		/// The specified element is not returned
		/// Return the Bin DBObject with the specified Bin ID
		/// </summary>
		/// <param name="_ParentID">Id of the bin</param>
		/// <returns>Bin DBObject</returns>
		public Bin[] GetBins(int _ParentID)
		{
			Bin[] tabbin = null;

			try
			{
				tabbin = GetBins(_ParentID, true);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return tabbin;
		}

		/// <summary>
		/// Select all the Bin which are offsprings of the specified element.
		/// The specified element is not returned
		/// Return the Bin DBObject with the specified Bin ID
		/// </summary>
		/// <param name="_ParentID">Id of the bin</param>
		/// <param name="_UseUserRights">Use user rights of not</param>
		/// <returns>Bin DBObject</returns>
		private Bin[] GetBins(int _ParentID, bool _UseUserRights)
		{
			List<Bin> tabRetour = null;
			string sqlQuery = "";

			try
			{

				sqlQuery = "SELECT * FROM Bin WHERE 1=1 ";

				if (_ParentID != -1)
				{
					Bin bin = m_BinTree.Find(_ParentID);
					if (bin != null)
					{
						sqlQuery += " AND Bin.[Left] > " + bin.Left.Value + " AND Bin.[Right] < " + bin.Right.Value;
					}
				}

				if (_UseUserRights)
				{
					sqlQuery += " AND " + UserManager.BinClause;
				}

				sqlQuery += " ORDER BY Bin.Type, Bin.Name, Bin.[Left] ";

				Bin tmpBin = new Bin();
				if (tmpBin.SelectFromDB(sqlQuery, new object[] { _ParentID }, false, out tabRetour) != (TorvoLinCode)General.Default.OK)
				{
					tabRetour = null;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			if (tabRetour == null) return null;

			return tabRetour.ToArray();
		}

		public List<Bin> GetBinsUsedUF(int _UFID)
		{
			Bin myBin = null;
			string sqlQuery = "";
			List<Bin> ret = null;

			try
			{
				sqlQuery = "SELECT Bin.* FROM Bin, ColumnSaved WHERE Bin.ID = ColumnSaved.BinID AND ColumnSaved.Type = @1 AND ColumnSaved.TypeID = @2; ";

				myBin = new Bin();
				ret = new List<Bin>();
				if (myBin.SelectFromDB(sqlQuery, new object[] { (byte)ColumnSavedType.UFDefinition, _UFID }, false, out ret) != (TorvoLinCode)General.Default.OK)
				{
					ret = null;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				ret = null;
			}

			return ret;
		}

		/// <summary>
		/// Remove the specified element from the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_ElemID">Element to remove</param>
		/// <param name="_Type">Type of element</param>
		/// <returns></returns>
		public TorvoLinCode RemoveElemFromBin(int _BinID, int _ElemID, BinElemType _Type)
		{
			return RemoveElemFromBin(_BinID, new int[] { _ElemID }, _Type, -1);
		}

		/// <summary>
		/// Remove the specified element from the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_ElemID">Element to remove</param>
		/// <param name="_Type">Type of element</param>
		/// <returns></returns>
		public TorvoLinCode RemoveElemFromBin(int _BinID, int[] _ElemIDs, BinElemType _Type)
		{
			return RemoveElemFromBin(_BinID, _ElemIDs, _Type, -1);
		}

		/// <summary>
		/// Remove the specified element from the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_ElemID">Element to remove</param>
		/// <param name="_Type">Type of element</param>
		/// <returns></returns>
		public TorvoLinCode RemoveElemFromBin(int _BinID, int[] _ElemIDs, BinElemType _Type, int _AssetItemIDFromImportXML)
		{
			int nbRowAffected;
			List<int> tabSuccessElem = null;
			List<Guid> tabSuccessElemGuid = null;
			Guid[] tabAssetGuid = null;
			Guid binguid = Guid.Empty;
			BinElem binelem = null;
			SubIDManagement subElemSubID = null;
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				if (_BinID > 0 && _ElemIDs != null && _ElemIDs.Length > 0)
				{
					if (UserManager.CanI(BIN.BIN_WRITE, _BinID))
					{
						binelem = new BinElem();
						ret = TorvoLinReturnCode.General.Default.OK;
						tabSuccessElem = new List<int>();
						tabSuccessElemGuid = new List<Guid>();

						tabAssetGuid = GetListGuid(_ElemIDs, _Type);
						binguid = Bin.GetGuidByID(_BinID);

						subElemSubID = new SubIDManagement();
						subElemSubID.InitList(_ElemIDs, _Type);


						for (int i = 0; i < _ElemIDs.Length; i++)
						{
							binelem.BinID.Value = _BinID;
							binelem.ElemID.Value = _ElemIDs[i];
							binelem.ElemType.Value = _Type;

							if (!binelem.DeleteFromDB(out nbRowAffected))
							{
								ret = TorvoLinReturnCode.General.Default.NOT_OK;
							}
							else
							{
								tabSuccessElem.Add(_ElemIDs[i]);
								tabSuccessElemGuid.Add(tabAssetGuid[i]);
							}
						}

						ReordonneAll(_BinID, _Type);

						for (int i = 0; i < tabSuccessElem.Count; i++)
						{
							m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastElemBinRemoved(tabSuccessElem[i],
																							 _Type,
																							 _BinID,
																							 subElemSubID.GetSubID(tabSuccessElem[i]),
																							 binguid,
																							 subElemSubID.GetSubGuid(tabSuccessElem[i], tabSuccessElemGuid[i]));
						}

						//update MediaItemHistory table
						if (_Type == BinElemType.TYPE_BINELEM_ASSET)
						{
							List<int> tabAssetID = new List<int>();
							tabAssetID.AddRange(_ElemIDs);
							List<MediaItemHistory> listOperation = MediaItemHistory.GetOperationForAsset(tabAssetID, RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.TYPE_MATERIALREMOVED, UserManager.UserLogin, _AssetItemIDFromImportXML);
							MediaItemHistory.AddOperation(listOperation, false);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		public TorvoLinCode RemoveElemFromBin(int[] _ElemIDs, BinElemType _Type)
		{
			int nbRowAffected = -1;
			string sqlQuery = "";
			string delsqlQuery = "";
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				sqlQuery = "SELECT BinID FROM BinElem WHERE ElemType = @1 AND ElemID IN (";
				delsqlQuery = "DELETE FROM BinElem WHERE ElemType = @1 AND ElemID IN (";

				for (int i = 0; i < _ElemIDs.Length; i++)
				{
					sqlQuery = sqlQuery + _ElemIDs[i].ToString() + ",";
					delsqlQuery = delsqlQuery + _ElemIDs[i].ToString() + ",";
				}

				sqlQuery = sqlQuery.TrimEnd(',') + ")";

				delsqlQuery = delsqlQuery.TrimEnd(',') + ")";

				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("RemoveAssetItemInBin", m_LogType);

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, _Type))
				{
					List<int> tempBinID = new List<int>();

					while (myReader.Read())
					{
						tempBinID.Add(myReader.GetInt32(0));
					}

					myReader.Close();

					ret = ipRemoteDb.Delete(out nbRowAffected, delsqlQuery, _Type);

					foreach (int i in tempBinID)
					{
						ReordonneAll(i, _Type);
					}

					//update MediaItemHistory table
					if (_Type == BinElemType.TYPE_BINELEM_ASSET)
					{
						List<int> tabAssetID = new List<int>();
						tabAssetID.AddRange(_ElemIDs);
						List<MediaItemHistory> listOperation = MediaItemHistory.GetOperationForAsset(tabAssetID, RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.TYPE_MATERIALREMOVED, UserManager.UserLogin);
						MediaItemHistory.AddOperation(listOperation, false);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		/// <summary>
		/// Remove the selected asset items in the specified bin.
		/// </summary>
		/// <param name="_BinID"></param>
		/// <param name="_AssetItemIDs"></param>
		/// <returns></returns>
		public TorvoLinCode RemoveAssetItemInBin(int _BinID, int[] _AssetItemIDs)
		{
			List<int> tabAssetIDs = new List<int>();
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("RemoveAssetItemInBin", m_LogType);

				string sqlQuery = "SELECT DISTINCT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID IN (";
				foreach (int id in _AssetItemIDs)
				{
					sqlQuery += id.ToString() + ",";
				}
				sqlQuery = sqlQuery.TrimEnd(',') + ")";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery))
				{
					while (myReader.Read())
					{
						tabAssetIDs.Add(myReader.GetInt32(0));
					}

					ret = RemoveElemFromBin(_BinID, tabAssetIDs.ToArray(), BinElemType.TYPE_BINELEM_ASSET);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		/// <summary>
		/// Insert the specified element in the bin. (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_ElemID">Element to insert</param>
		/// <param name="_Type">Type of element</param>
		/// <returns></returns>
		public TorvoLinCode InsertElemInBin(int _BinID, int _ElemID, BinElemType _Type)
		{
			return InsertElemInBin(_BinID, new int[] { _ElemID }, _Type, false);
		}

		/// <summary>
		/// Insert the specified element in the bin. (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_ElemID">Element to insert</param>
		/// <param name="_Type">Type of element</param>
		/// <param name="_IgnoreUserRights">Bypass the rights for the user to write</param>
		/// <returns></returns>
		public TorvoLinCode InsertElemInBin(int _BinID, int _ElemID, BinElemType _Type, bool _IgnoreUserRights)
		{
			return InsertElemInBin(_BinID, new int[] { _ElemID }, _Type, _IgnoreUserRights);
		}

		/// <summary>
		/// Insert the specified element in the bin. (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_ElemIDs">Element to insert</param>
		/// <param name="_Type">Type of element</param>
		/// <returns></returns>
		public TorvoLinCode InsertElemInBin(int _BinID, int[] _ElemIDs, BinElemType _Type)
		{
			return InsertElemInBin(_BinID, _ElemIDs, _Type, false);
		}

		/// <summary>
		/// Insert the specified element in the bin. (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_ElemIDs">Element to insert</param>
		/// <param name="_Type">Type of element</param>
		/// <param name="_IgnoreUserRights">Bypass the rights for the user to write</param>
		/// <returns></returns>
		public TorvoLinCode InsertElemInBin(int _BinID, int[] _ElemIDs, BinElemType _Type, bool _IgnoreUserRights)
		{
			return InsertElemInBin(_BinID, _ElemIDs, _Type, -1, _IgnoreUserRights, -1);
		}

		/// <summary>
		/// Insert the specified element in the bin. (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_ElemIDs">Element to insert</param>
		/// <param name="_Type">Type of element</param>
		/// <param name="_UserOrder">User order of Element</param>
		/// <returns></returns>
		public TorvoLinCode InsertElemInBin(int _BinID, int[] _ElemIDs, BinElemType _Type, int _UserOrder, bool _IgnoreUserRights)
		{
			return InsertElemInBin(_BinID, _ElemIDs, _Type, _UserOrder, _IgnoreUserRights, -1);
		}

		/// <summary>
		/// Insert the specified element in the bin. (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// Insert in DB last position or _userOrder if not -1
		/// </summary>
		/// <param name="_binID">Id of the bin</param>
		/// <param name="_elemIDs">Element to insert</param>
		/// <param name="_type">Type of element</param>
		/// <param name="_userOrder">User order of Element</param>
		/// <param name="_ignoreUserRights"></param>
		/// <returns>Code Error</returns>
		public TorvoLinCode InsertElemInBin(int _BinID, int[] _ElemIDs, BinElemType _Type, int _UserOrder, bool _IgnoreUserRights, int _AssetItemIDFromImportXML)
		{
			int pos = -1;
			List<int> tabSuccessElem = null;
			List<Guid> tabSuccessElemGuid = null;
			Guid[] tabAssetGuid = null;
			Guid binguid = Guid.Empty;
			BinElem binelem = null;
			SubIDManagement subElemSubID = null;
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;

			try
			{
				//If in the arguments there are -1 then get the last position
				if (_UserOrder == -1)
				{
					pos = GetLastPosition(_BinID, _Type) + 1;
				}
				else
				{
					pos = _UserOrder;
					DecalPosition(_BinID, _Type, _UserOrder, _ElemIDs.Length);
				}

				if (_BinID > 0 && _ElemIDs != null && _ElemIDs.Length > 0)
				{
					if (UserManager.CanI(BIN.BIN_WRITE, _BinID) || _IgnoreUserRights || !UserManager.IsUserAuthentified)
					{
						Bin binGet = m_BinTree.Find(_BinID);
						if (binGet != null && binGet.Type.Value == BinType.TYPE_BIN)
						{
							tabSuccessElem = new List<int>();
							tabSuccessElemGuid = new List<Guid>();

							tabAssetGuid = GetListGuid(_ElemIDs, _Type);
							binguid = Bin.GetGuidByID(_BinID);
							
							for (int i = 0; i < _ElemIDs.Length; i++)
							{
								binelem = new BinElem();
								binelem.BinID.Value = _BinID;
								binelem.ElemID.Value = _ElemIDs[i];
								binelem.ElemType.Value = _Type;

								if (!binelem.ExistInDB(false))
								{
									binelem.UserOrder.Value = pos;

									if (binelem.InsertInDB(false))
									{
										pos++;

										tabSuccessElem.Add(_ElemIDs[i]);
										tabSuccessElemGuid.Add(tabAssetGuid[i]);
									}
									else
									{
										ret = TorvoLinReturnCode.General.Default.NOT_OK;
									}
								}
							}

						}
					}
				}

				//If there is something to save
				if (tabSuccessElem != null && tabSuccessElem.Count > 0)
				{
					//Apply ApplyPostProcess is the post process order is delayed (for the IN/OUT asset with a non-finish status)
					ApplyPostProcess(_BinID, _Type, tabSuccessElem);

					//Apply the publication automatically
					AutoPublishElem(_BinID, _Type, tabSuccessElem);

					subElemSubID = new SubIDManagement();
					subElemSubID.InitList(tabSuccessElem.ToArray(), _Type);

					//Notify that elements have been added
					for (int i = 0; i < tabSuccessElem.Count; i++)
					{
						m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastElemBinInserted(tabSuccessElem[i],
																						 _Type,
																						 _BinID,
																						 subElemSubID.GetSubID(tabSuccessElem[i]),
																						 binguid,
																						 subElemSubID.GetSubGuid(tabSuccessElem[i], tabSuccessElemGuid[i]));

					}

					//update MediaItemHistory table
					if (_Type == BinElemType.TYPE_BINELEM_ASSET)
					{
						List<MediaItemHistory> listOperation = MediaItemHistory.GetOperationForAsset(tabSuccessElem, RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.AddAssetToBin, UserManager.UserLogin, _AssetItemIDFromImportXML);
						MediaItemHistory.AddOperation(listOperation, false);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				ret = TorvoLinReturnCode.General.Default.NOT_OK;
			}

			return ret;
		}

		/// <summary>
		/// Insert the selected asset items in the specified bin.
		/// </summary>
		/// <param name="_BinID"></param>
		/// <param name="_AssetItemIDs"></param>
		/// <returns></returns>
		public TorvoLinCode InsertAssetItemInBin(int _BinID, int[] _AssetItemIDs)
		{
			List<int> tabAssetIDs = new List<int>();
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;
			TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("RemoveAssetItemInBin", m_LogType);

				string sqlQuery = "SELECT DISTINCT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID IN (";
				foreach (int id in _AssetItemIDs)
				{
					sqlQuery += id.ToString() + ",";
				}
				sqlQuery = sqlQuery.TrimEnd(',') + ")";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery))
				{
					while (myReader.Read())
					{
						tabAssetIDs.Add(myReader.GetInt32(0));
					}

					ret = InsertElemInBin(_BinID, tabAssetIDs.ToArray(), BinElemType.TYPE_BINELEM_ASSET);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		/// <summary>
		/// Get the specified element in the bin. (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_Type">Type of element</param>
		/// <returns>List of element id.</returns>
		public List<int> GetElement(int _BinID, BinElemType _Type)
		{
			return GetElement(_BinID, _Type, false, false);
		}

		/// <summary>
		/// Get the specified element in the bin. (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_Type">Type of element</param>
		/// <param name="_ingnoreUserRight">If true does not print Assets and Playlist not accessible by the user</param>
		/// <returns>List of element id.</returns>
		public List<int> GetElement(int _BinID, BinElemType _Type, bool _IgnoreUserRights)
		{
			return GetElement(_BinID, _Type, _IgnoreUserRights, false);
		}

		/// <summary>
		/// Get the specified element in the bin. (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_Type">Type of element</param>
		/// <param name="_ingnoreUserRight">If true does not print Assets and Playlist not accessible by the user</param>
		/// <param name="_Ordered">Give the result in the user order of elements</param>
		/// <returns>List of element id.</returns>
		public List<int> GetElement(int _BinID, BinElemType _Type, bool _IgnoreUserRights, bool _Ordered)
		{
			string sqlQuery = "";
			List<int> tabRetour = new List<int>();

			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				sqlQuery = "SELECT BinElem.ElemID FROM BinElem WHERE BinID = @1 AND ElemType = @2 ";

				if (!_IgnoreUserRights)
				{
					sqlQuery += " AND " + UserManager.BinClipPlaylistClause;
				}
				if (_Ordered)
				{
					sqlQuery += " ORDER BY UserOrder ";
				}

				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetElement", m_LogType);

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, _BinID, (byte)_Type))
				{
					while (myReader.Read())
					{
						tabRetour.Add(myReader.GetInt32(0));
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return tabRetour;
		}

		/// <summary>
		/// Get all bins which the element is in (Elements = Clips, Playlists or Timelines)
		/// The asset item is copied from the asset bin which is assotiated to the bin.
		/// The bin can be specified with his hiearchy (Example : Bin1\Bin2)
		/// If you give the Path, the permission are checked
		/// </summary>
		/// <param name="_BinID">Id of the bin</param>
		/// <param name="_Type">Type of element</param>
		/// <returns>List of element id.</returns>
		public List<int> GetBins(int _ElemID, BinElemType _Type)
		{
			string sqlQuery = "";
			List<int> tabRetour = null;

			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				if (_ElemID > 0)
				{
					tabRetour = new List<int>();

					sqlQuery = "SELECT Distinct BinID FROM BinElem WHERE ElemType = @1 AND ElemID = @2";

					ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetBins", m_LogType);

					if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, (byte)_Type, _ElemID))
					{

						while (myReader.Read())
						{
							tabRetour.Add(myReader.GetInt32(0));
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return tabRetour;
		}

		public int GetLastPosition(int _BinID, BinElemType _Type)
		{
			int ret = -1;
			object tmp = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

			try
			{
				//	Get the row number of rows affected by last statement
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLastPosition", m_LogType);
				ipRemoteDb.Scalar(ref tmp, "SELECT MAX(UserOrder) FROM BinElem WHERE BinID = @1 AND ElemType = @2;", _BinID, _Type);

				if (tmp == System.DBNull.Value)
				{
					ret = 0;
				}
				else
				{
					ret = Convert.ToInt32(tmp);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		public void DecalPosition(int _BinID, BinElemType _Type, int _Start, int _Nb)
		{
			int nbRowAffected = -1;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("DecalPosition", m_LogType);
				ipRemoteDb.Update(out nbRowAffected, "UPDATE BinElem SET UserOrder = UserOrder + @1 WHERE UserOrder >= @2 AND BinID = @3 AND ElemType = @4;", _Nb, _Start, _BinID, _Type);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		public void MoveElement(int _BinID, BinElemType _Type, int[] _ElemIDs, int _NewPosition)
		{
			int nbRowAffected = -1;
			string sqlQuery = "";
			List<int> tabBinElem = null;
			List<int> tabNotElem = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

			try
			{
				tabBinElem = GetElement(_BinID, _Type);

				//Verify if we have to insert one or many Asset
				tabNotElem = new List<int>();
				foreach (int elem in _ElemIDs)
				{
					if (!tabBinElem.Contains(elem))
					{
						tabNotElem.Add(elem);
					}
				}

				//Add the not existing elem
				if (tabNotElem != null && tabNotElem.Count > 0)
				{
					InsertElemInBin(_BinID, tabNotElem.ToArray(), _Type);
				}

				//We have always to the room for the element to move
				DecalPosition(_BinID, _Type, _NewPosition, _ElemIDs.Length);
				for (int i = 0; i < _ElemIDs.Length; i++)
				{
					sqlQuery += "UPDATE BinElem SET UserOrder = " + (_NewPosition + i).ToString() + " WHERE BinID = @1 AND ElemType = @2 AND ElemID = " + _ElemIDs[i].ToString() + "; ";
				}

				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MoveElement", m_LogType);
				ipRemoteDb.Update(out nbRowAffected, sqlQuery, _BinID, _Type);

				ReordonneAll(_BinID, _Type);
				m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinUpdated(_BinID, GetBin(_BinID));
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}
		
		/// <summary>
		/// Call to reordonne all the postion in the Bin.
		/// Bypass the security code
		/// </summary>
		public void ReordonneAll(int _BinID, BinElemType _Type)
		{
			try
			{
				List<int> listBinIDs = new List<int>();
				listBinIDs.Add(_BinID);

				BinTreatmentRequestType binTreatmentType = BinTreatmentRequestType.ReordonneAllAsset;

				if (_Type == BinElemType.TYPE_BINELEM_PLAYLIST)
				{
					binTreatmentType = BinTreatmentRequestType.ReordonneAllPlaylist;
				}
				else if (_Type == BinElemType.TYPE_BINELEM_TIMELINE)
				{
					binTreatmentType = BinTreatmentRequestType.ReordonneAllTimeline;
				}

				lock (m_lockListBinTreatmentRequest)
				{
					m_ListBinTreatmentRequest.Add(binTreatmentType, listBinIDs, null);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Call to reordonne all the postion in the Bin.
		/// Bypass the security code
		/// </summary>
		private void privatePerformReordonneAll(List<int> _BinIDs, BinElemType _Type)
		{
			int nbRowAffected = -1;
			string sqlQuery = "UPDATE BinElem SET UserOrder = (SELECT NewPosition FROM ( " +
				" SELECT ROW_NUMBER() OVER(ORDER BY UserOrder) AS NewPosition , BinElem.* " +
				" FROM BinElem WHERE BinID = @1 AND ElemType = @2) AS Temp" +
				" WHERE Temp.ElemID  = BinElem.ElemID) WHERE BinID = @1 AND ElemType = @2;";

			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			
			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("ReordonneAll", m_LogType);
				foreach (int binid in _BinIDs)
				{
					ipRemoteDb.Update(out nbRowAffected, sqlQuery, binid, _Type);

					m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinUpdated(binid, GetBin(binid));
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		#region BinRules
		//--------- BIN RULES ---------

		/// <summary>
		/// Initialize members to handle the BinRules for optimization purpose
		/// </summary>
		public void InitListBinRules()
		{
			String sqlQuery = "";
			DateTime currentDate = DateTime.MinValue;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				lock (m_LockListBinRules)
				{
					if (m_ListBinRules == null)
					{
						m_ListBinRules = new Dictionary<int, BinRulesItem>();
					}
					else
					{
						m_ListBinRules.Clear();
					}
				}

				currentDate = GetBinRulesRelevantDate();

				sqlQuery = " SELECT BinID, ValidityFrom, ValidityTo, IsPostProcess, IsFilter FROM BinRules WHERE ValidityTo >= @1";

				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("InitListBinRules", m_LogType);

				//Get element of the BinRules
				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, currentDate))
				{
					while (myReader.Read())
					{
						lock (m_LockListBinRules)
						{
							m_ListBinRules.Add(
								myReader.GetInt32(0),
								new BinRulesItem(myReader.GetDateTime(1),
												 myReader.GetDateTime(2),
												 (eBinRulesFilter)myReader.GetByte(3),
												 (eBinRulesFilter)myReader.GetByte(4)));
						}
					}
				}

				//refresh all bint tree control send
				PerformBinHierarchieRefreshed(this);

			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		/// <summary>
		/// Verify if the bin has already a rules
		/// </summary>
		/// <param name="_BinID"></param>
		/// <returns></returns>
		public BinRulesItem ExistBinRules(int _BinID)
		{
			BinRulesItem rulesEntry = null;

			try
			{
				lock (m_LockListBinRules)
				{
					if (m_ListBinRules.ContainsKey(_BinID))
					{
						rulesEntry = m_ListBinRules[_BinID];
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return rulesEntry;
		}

		/// <summary>
		/// Load an existing Rules
		/// </summary>
		/// <param name="_BinID"></param>
		/// <returns></returns>
		public BinRules LoadBinRules(int _BinID)
		{
			BinRules rules = null;

			try
			{
				if (ExistBinRules(_BinID) != null)
				{
					rules = new BinRules();
					rules.BinID.Value = _BinID;
					if (!rules.LoadFromDB(false))
					{
						rules = null;
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return rules;
		}

		/// <summary>
		/// Save a new Rules
		/// </summary>
		/// <param name="_BinRules"></param>
		/// <returns></returns>
		public bool CreateBinRules(BinRules _BinRules)
		{
			bool ret = false;

			try
			{
				if (_BinRules != null && (_BinRules.IsFilter != eBinRulesFilter.NONE || _BinRules.IsPostProcess != eBinRulesFilter.NONE))
				{
					ret = _BinRules.SaveIntoDB(false);
					m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinRulesCreated(_BinRules.BinID.Value,
																					(eBinRulesFilter)_BinRules.IsFilter,
																					(eBinRulesFilter)_BinRules.IsPostProcess,
																					_BinRules.ValidityFrom.Value,
																					_BinRules.ValidityTo.Value);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Save changes in an Existing Rules
		/// </summary>
		/// <param name="_BinRules"></param>
		/// <returns></returns>
		public bool UpdateBinRules(BinRules _BinRules)
		{
			bool ret = false;

			try
			{
				if (_BinRules != null && (_BinRules.IsFilter != eBinRulesFilter.NONE || _BinRules.IsPostProcess != eBinRulesFilter.NONE))
				{
					ret = _BinRules.SaveIntoDB(false);
					m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinRulesUpdated(_BinRules.BinID.Value,
																					(eBinRulesFilter)_BinRules.IsFilter,
																					(eBinRulesFilter)_BinRules.IsPostProcess,
																					_BinRules.ValidityFrom.Value,
																					_BinRules.ValidityTo.Value);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		public void DeleteBinRules(int _BinID)
		{
			Bin bintmp = null;

			try
			{
				bintmp = GetBin(_BinID);
				//Can Do only on a Bin
				if (bintmp != null && bintmp.Type.Value == BinType.TYPE_BIN)
				{
					if (UserManager.CanI(BIN.BIN_WRITE, _BinID))
					{
						PrivateDeleteRules(_BinID);
						PrivateDeletePostProcess(_BinID, true);

						m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinRulesDeleted(_BinID);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void DeleteRules(int _BinID)
		{
			Bin bintmp = null;
			BinRulesItem brItem = null;

			try
			{
				bintmp = GetBin(_BinID);

				//Can Do only on a Bin
				if (bintmp != null && bintmp.Type.Value == BinType.TYPE_BIN)
				{
					if (UserManager.CanI(BIN.BIN_WRITE, _BinID))
					{
						brItem = ExistBinRules(_BinID);
						PrivateDeleteRules(_BinID);

						if (brItem != null && brItem.PostProcess != eBinRulesFilter.NONE)
						{
							m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinRulesUpdated(_BinID,
																							eBinRulesFilter.NONE,
																							brItem.PostProcess,
																							brItem.ValidityFrom,
																							brItem.ValidityTo);
						}
						else
						{
							m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinRulesDeleted(_BinID);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void DeletePostProcess(int _BinID)
		{
			Bin bintmp = null;
			BinRulesItem brItem = null;

			try
			{
				bintmp = GetBin(_BinID);

				//Can Do only on a Bin
				if (bintmp != null && bintmp.Type.Value == BinType.TYPE_BIN)
				{
					if (UserManager.CanI(BIN.BIN_WRITE, _BinID))
					{
						brItem = ExistBinRules(_BinID);

						if (brItem != null)
						{
							if (brItem.Filter != eBinRulesFilter.NONE)
							{
								PrivateDeletePostProcess(_BinID, false);

								m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinRulesUpdated(_BinID,
																							brItem.Filter,
																							eBinRulesFilter.NONE,
																							brItem.ValidityFrom,
																							brItem.ValidityTo);
							}
							else
							{
								PrivateDeletePostProcess(_BinID, true);
								m_IPD_Connection.pAVSP.IpClientBinNotify.BroadCastBinRulesDeleted(_BinID);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Handle auto bin rules
		/// </summary>
		/// <returns></returns>
		public void PerformBinRules(PerformBinRulesEventElemType _type, int _elemID)
		{
			PerformBinRules(_type, new int[] { _elemID }, 0);
		}

		/// <summary>
		/// Handle auto bin rules
		/// </summary>
		/// <returns></returns>
		public void PerformBinRules(PerformBinRulesEventElemType _type, int _elemID, uint _machineID)
		{
			PerformBinRules(_type, new int[] { _elemID }, _machineID);
		}

		/// <summary>
		/// Handle auto bin rules
		/// </summary>
		/// <returns></returns>
		public void PerformBinRules(PerformBinRulesEventElemType _type, int[] _elemsID)
		{
			try
			{
				PerformBinRules(_type, _elemsID, 0);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Handle auto bin rules
		/// </summary>
		/// <returns></returns>
		public void PerformBinRules(PerformBinRulesEventElemType _type, int[] _elemsID, uint _machineID)
		{
			try
			{
				if (m_IPD_Connection.pAVSP.MyCurrentSocketStatic == (byte)eIPRemoteID.CIPRemoteBase.ID_CIPRemoteServer)
				{
					privatePerformBinRules(_type, _elemsID);
				}
				else
				{
					uint myTicket = 0;
					if (_machineID == 0)
					{
						_machineID = m_IPD_Connection.pAVSP.MyMachineID;
					}

					m_IPD_Connection.pAVSP.IpClientBinCommand.PerformBinRules(	_machineID,
																				(byte)eBinCommandeID.eBinCommandeID__PerformBinRules,
																				_type,
																				_elemsID,
																				out myTicket
																			);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Apply the rules to the specified elements types (Typesin BinElemType) of the specified bin.
		/// This treatment is asynchrone
		/// </summary>
		/// <param name="_BinID">The specified bin</param>
		/// <param name="_Type">BinElemType types (Bin element)</param>
		public void ApplyBinRules(int _BinID, BinElemType _Type)
		{
			try
			{
				List<int> listBinIDs = new List<int>();
				listBinIDs.Add(_BinID);

				lock (m_lockListBinTreatmentRequest)
				{
					m_ListBinTreatmentRequest.Add(BinTreatmentRequestType.ApplyBinRules, listBinIDs, new object[] {_Type});
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Apply to each Bin the specific rules applied to this bin
		/// </summary>
		public void ApplyAllBinRules(int _LsmSerialNum)
		{
			try
			{
				lock (m_lockListBinTreatmentRequest)
				{
					m_ListBinTreatmentRequest.Add(BinTreatmentRequestType.ApplyAllBinRules, null, new object[]{_LsmSerialNum});
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Delete the expired rules from the BinRules
		/// </summary>
		/// <param name="_deleted">return true if things has be deleted</param>
		/// <returns>Error code</returns>
		public TorvoLinCode DeleteExpiredBinRules(out bool _deleted)
		{
			_deleted = false;

			TorvoLinCode ret = General.Default.NOT_OK;

			try
			{
				ret = DeleteExpiredBinRules(GetBinRulesRelevantDate(), out _deleted);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Delete the expired rules from the BinRules
		/// </summary>
		/// <param name="_currentDate">Date from where rules have to be deleted if they expire before (not included) _currentDate</param>
		/// <param name="_deleted">return true if things has be deleted</param>
		/// <returns>Error code</returns>
		public TorvoLinCode DeleteExpiredBinRules(DateTime _currentDate, out bool _deleted)
		{
			TorvoLinCode ret = ClientDB.General.NOT_OK;

			int nbRowReturn = -1;
			string strQuery = "";
			_deleted = false;

			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("DeleteExpiredBinRules", m_LogType);

				strQuery = "DELETE FROM ColumnSaved WHERE Origin = " + (int)ColumnSavedOrigin.BinRules 
																	 + " AND BinID IN (SELECT BinID FROM BinRules WHERE ValidityTo < @1); "
						 + "DELETE FROM BinRules WHERE ValidityTo < @1;";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Delete(out nbRowReturn, strQuery, _currentDate))
				{
					if (nbRowReturn > 0)
					{
						_deleted = true;
					}

					ret = ClientDB.General.OK;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		public void TreatmentOfDelayedPostProcess()
		{
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			string sqlQuery;
			string strIN = " ( ";
			
			Dictionary<int, List<int>> tabBinIDAssetID = new Dictionary<int, List<int>>();

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("TreatmentOfDelayedPostProcess", m_LogType);
				
				//Treatment for Clips
				sqlQuery = "SELECT DISTINCT BinElem.BinID, AssetItem.AssetID " +
					   "FROM AssetItem, BinElem " +
					   " WHERE AssetItem.AssetID = BinElem.ElemId " +
					   " AND BinElem.ElemType = @1 " +
					   " AND Status != @2 " +
					   " AND Status != @3 " +
					   " AND PostProcessStatus = @4";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, 
																	 sqlQuery,
																	 (byte)BinElemType.TYPE_BINELEM_ASSET,
																	 (byte)SQLStatus.ASSET_ITEM_COMPLETE,
																	 (byte)SQLStatus.Imported,
																	 (byte)eBinRulesFilter.PENDING))
				{
					while (myReader.Read())
					{
						if (!tabBinIDAssetID.ContainsKey(myReader.GetInt32(0)))
						{
							tabBinIDAssetID.Add(myReader.GetInt32(0), new List<int>());
						}
						tabBinIDAssetID[myReader.GetInt32(0)].Add(myReader.GetInt32(1));
					}

					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}
				}

				int nbRowAffected;
				foreach (KeyValuePair<int, List<int>> item in tabBinIDAssetID)
				{
					strIN = " ( ";
					foreach (int AssetID in item.Value)
					{
						strIN += AssetID.ToString() + ", ";
					}
					strIN = strIN.Substring(0, strIN.Length - ", ".Length) + " ) ";

					sqlQuery = "UPDATE BinElem SET PostProcessStatus = @1 WHERE BinID = @2 AND BinElem.ElemType = @3 AND ElemID IN " + strIN;
					ipRemoteDb.Update(out nbRowAffected, sqlQuery, (byte)eBinRulesFilter.DONE, item.Key, BinElemType.TYPE_BINELEM_ASSET);

					lock (m_lockListBinTreatmentRequest)
					{
						m_ListBinTreatmentRequest.Add(	BinTreatmentRequestType.ApplyPostProcess,
														item.Value,
														new object[] { item.Key, BinElemType.TYPE_BINELEM_ASSET });
					}
				}

				tabBinIDAssetID.Clear();

				//Treatment for Timeline
				sqlQuery = "SELECT DISTINCT BinElem.BinID, Timeline.ID " +
					   "FROM Timeline, BinElem " +
					   " WHERE Timeline.ID = BinElem.ElemId " +
					   " AND BinElem.ElemType = @1 " +
					   " AND PostProcessStatus = @2";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader,
																	 sqlQuery,
																	 (byte)BinElemType.TYPE_BINELEM_TIMELINE,
																	 (byte)eBinRulesFilter.PENDING))
				{
					while (myReader.Read())
					{
						if (!tabBinIDAssetID.ContainsKey(myReader.GetInt32(0)))
						{
							tabBinIDAssetID.Add(myReader.GetInt32(0), new List<int>());
						}
						tabBinIDAssetID[myReader.GetInt32(0)].Add(myReader.GetInt32(1));
					}

					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}
				}


				foreach (KeyValuePair<int, List<int>> item in tabBinIDAssetID)
				{
					strIN = " ( ";
					foreach (int TimelineID in item.Value)
					{
						strIN += TimelineID.ToString() + ", ";
					}
					strIN = strIN.Substring(0, strIN.Length - ", ".Length) + " ) ";

					sqlQuery = "UPDATE BinElem SET PostProcessStatus = @1 WHERE BinID = @2 AND BinElem.ElemType = @3 AND ElemID IN " + strIN;
					ipRemoteDb.Update(out nbRowAffected, sqlQuery, (byte)eBinRulesFilter.DONE, item.Key, BinElemType.TYPE_BINELEM_TIMELINE);

					lock (m_lockListBinTreatmentRequest)
					{
						m_ListBinTreatmentRequest.Add(BinTreatmentRequestType.ApplyPostProcess,
														item.Value,
														new object[] { item.Key, BinElemType.TYPE_BINELEM_TIMELINE });
					}
				}
				tabBinIDAssetID.Clear();

				//Treatment for PlayList
				sqlQuery = "SELECT DISTINCT BinElem.BinID, PlaylistItem.ID " +
					   "FROM PlaylistItem, BinElem " +
					   " WHERE PlaylistItem.ID = BinElem.ElemId " +
					   " AND BinElem.ElemType = @1 " +
					   " AND BinElem.PostProcessStatus = @2";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, 
																	 sqlQuery, 
																	 (byte)BinElemType.TYPE_BINELEM_PLAYLIST,
																	 (byte)eBinRulesFilter.PENDING))
				{
					while (myReader.Read())
					{
						if (!tabBinIDAssetID.ContainsKey(myReader.GetInt32(0)))
						{
							tabBinIDAssetID.Add(myReader.GetInt32(0), new List<int>());
						}
						tabBinIDAssetID[myReader.GetInt32(0)].Add(myReader.GetInt32(1));
					}

					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}
				}

				foreach (KeyValuePair<int, List<int>> item in tabBinIDAssetID)
				{
					strIN = " ( ";
					foreach (int PlaylistID in item.Value)
					{
						strIN += PlaylistID.ToString() + ", ";
					}
					strIN = strIN.Substring(0, strIN.Length - ", ".Length) + " ) ";

					sqlQuery = "UPDATE BinElem SET PostProcessStatus = @1 WHERE BinID = @2 AND BinElem.ElemType = @3 AND ElemID IN " + strIN;
					ipRemoteDb.Update(out nbRowAffected, sqlQuery, (byte)eBinRulesFilter.DONE, item.Key, BinElemType.TYPE_BINELEM_PLAYLIST);

					lock (m_lockListBinTreatmentRequest)
					{
						m_ListBinTreatmentRequest.Add(	BinTreatmentRequestType.ApplyPostProcess,
														item.Value,
														new object[] { item.Key, BinElemType.TYPE_BINELEM_PLAYLIST });
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		private void PrivateDeleteRules(int _BinID)
		{
			int nbRowAffected = -1;
			ColumnSaved colSaved = null;

			try
			{
				colSaved = new ColumnSaved();
				colSaved.BinID.Value = _BinID;
				colSaved.DeleteFromDB(out nbRowAffected);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void PrivateDeletePostProcess(int _BinID, bool _RemoveEntry)
		{
			int nbRowAffected = -1;
			IpdDataObject.BinRules rule = null;

			try
			{
				rule = LoadBinRules(_BinID);
				if (rule != null)
				{
					if (_RemoveEntry)
					{
						rule.BinID.WasChanged = true;
						rule.DeleteFromDB(out nbRowAffected);
					}
					else
					{
						rule.PlaylistPostProcess.IsNull = true;
						rule.AssetPostProcess.IsNull = true;
						rule.TimelinePostProcess.IsNull = true;
						rule.SaveIntoDB(false);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void ApplyPostProcess(int _BinID, BinElemType _Type, List<int> _ElemIDs)
		{
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			string sqlQuery;
			int nbRowAffected = -1;
			string strIN = " ( ";

			bool bWritePending = false;
			object scalarObject = null;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("ApplyPostProcess", m_LogType);
				
				foreach (int id in _ElemIDs)
				{
					strIN += id.ToString() + ", ";
				}
				strIN = strIN.Substring(0, strIN.Length - ", ".Length) + " ) ";

				if (m_UserManager != null)//If it's the enterprise version, write PENDING in DB
				{
					bWritePending = true;
				}
				else
				{
					if (_Type == BinElemType.TYPE_BINELEM_ASSET)
					{
						sqlQuery = "SELECT COUNT(0) FROM AssetItem WHERE (Status = @1 OR Status = @2) AND AssetId IN " + strIN;

						if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Scalar(ref scalarObject,
																			 sqlQuery,
																			 (byte)SQLStatus.ASSET_ITEM_COMPLETE,
																			 (byte)SQLStatus.Imported
																			 ))
						{
							if (scalarObject != null && scalarObject is int && (int)scalarObject == 0)
							{
								bWritePending = false;
							}
							else
							{
								bWritePending = true;
							}
						}
						else//If there is an error write PENDING in DB
						{
							bWritePending = true;
						}
					}
					else //If it's a playlist or a timeline act as if the status always complete, beacause all the data are there
					{
						bWritePending = false;
					}
				}

				//The status of the asset is not Complete and Imported so we have to write PENDING in DB
				if (bWritePending)
				{
					sqlQuery = "UPDATE BinElem SET PostProcessStatus = @1 WHERE BinID = @2 AND BinElem.ElemType = @3 AND ElemID IN " + strIN;
					ipRemoteDb.Update(out nbRowAffected, sqlQuery, (byte)eBinRulesFilter.PENDING, _BinID, _Type);
				}
				else //Do the treatment
				{
					sqlQuery = "UPDATE BinElem SET PostProcessStatus = @1 WHERE BinID = @2 AND BinElem.ElemType = @3 AND ElemID IN " + strIN;
					ipRemoteDb.Update(out nbRowAffected, sqlQuery, (byte)eBinRulesFilter.DONE, _BinID, _Type);

					lock (m_lockListBinTreatmentRequest)
					{
						m_ListBinTreatmentRequest.Add(	BinTreatmentRequestType.ApplyPostProcess, 
														_ElemIDs, 
														new object[] { _BinID, _Type });
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}


					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		private void privateApplyPostProcess(int _BinID, BinElemType _Type, List<int> _ElemIDs)
		{
			XmlNode node = null;
			XmlNode nodeSendToTarget = null;
			BinRules rule = null;
			XmlDocument document = null;
			DateTime currentDate = DateTime.Now;
			bool protectOnOff = false;

			try
			{
				currentDate = GetBinRulesRelevantDate();

				//Load the bin rules
				rule = new BinRules();
				rule.BinID.Value = _BinID;
				if (rule.LoadFromDB(false) && rule.ValidityFrom.Value <= currentDate && rule.ValidityTo.Value >= currentDate)
				{
					//Load the corresponding post process entry for the bin
					document = new XmlDocument();
					switch (_Type)
					{
						case BinElemType.TYPE_BINELEM_ASSET:
							if (rule.AssetPostProcess.IsNull == false && rule.AssetPostProcess.Value.Trim() != "")
							{
								document.LoadXml(rule.AssetPostProcess.Value);
							}
							break;
						case BinElemType.TYPE_BINELEM_PLAYLIST:
							if (rule.PlaylistPostProcess.IsNull == false && rule.PlaylistPostProcess.Value.Trim() != "")
							{
								document.LoadXml(rule.PlaylistPostProcess.Value);
							}
							break;
						case BinElemType.TYPE_BINELEM_TIMELINE:
							if (rule.TimelinePostProcess.IsNull == false && rule.TimelinePostProcess.Value.Trim() != "")
							{
								document.LoadXml(rule.TimelinePostProcess.Value);
							}
							break;
					}

					if (document.ChildNodes.Count > 0)
					{

						node = document.ChildNodes[0];
						//Check the Post-Process content
						for (int i = 0; i < node.Attributes.Count; i++)
						{
							switch (node.Attributes[i].Name)
							{
								case "Protect":
									//Can only Protect Assets, so verify
									if (_Type == BinElemType.TYPE_BINELEM_ASSET)
									{
										if (node.Attributes[i].Value == true.ToString())
										{
											//Protect all the assets, loop over
											for (int j = 0; j < _ElemIDs.Count; j++)
											{
												//get the corresponding AssetItmeID
												int assetItemID = -1;

												CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
												try
												{

													object scalarObject = null;
													ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("ApplyPostProcess", m_LogType);
													ipRemoteDb.Scalar(ref scalarObject,
																						"SELECT TOP 1 ID FROM AssetItem WHERE AssetID = " + _ElemIDs[j].ToString());

													assetItemID = Convert.ToInt32(scalarObject.ToString());
													m_IPClipManager.SetClipProtectedStatus(assetItemID, (short)AssetItemProtectedStatus.IS_PROTECTED);

													if (!protectOnOff)
													{
														protectOnOff = true;
													}
												}
												catch (Exception ex)
												{
													Log.CLog.Log.AddException(m_LogType, ex);
												}
												finally
												{
													try
													{
														if (ipRemoteDb != null)
														{
															ipRemoteDb.Destroy();
															ipRemoteDb = null;
														}
													}
													catch (Exception ex)
													{
														Log.CLog.Log.AddException(m_LogType, ex);
													}
												}
											}

										}
									}
									break;

								default:
									break;
							}
						}

						//Check the sendTO/Export asset
						for (int i = 0; i < node.ChildNodes.Count; i++)
						{

							switch (node.ChildNodes[i].Name)
							{
								case "SendTo":
									string[] valuetmp;
									nodeSendToTarget = node.ChildNodes[i];
									for (int j = 0; j < nodeSendToTarget.ChildNodes.Count; j++)
									{
										valuetmp = nodeSendToTarget.ChildNodes[j].Attributes[0].Value.Split('#');
										if (valuetmp.Length == 2)
										{
											SendToList.TreeItemType finalSendToType = (SendToList.TreeItemType)Enum.Parse(typeof(SendToList.TreeItemType), valuetmp[0]);
											switch (finalSendToType)
											{
												case SendToList.TreeItemType.TYPE_EXPORT:
													switch (_Type)
													{
														case BinElemType.TYPE_BINELEM_ASSET:
															List<AssetItem> tabAssetItem = new List<AssetItem>();
															foreach (int tmp in _ElemIDs)
															{
																AssetItem myAssetItem = new AssetItem();
																myAssetItem.AssetID.Value = tmp;
																myAssetItem.Online.Value = OnlineStatus.YES;

																tabAssetItem.AddRange(myAssetItem.SelectFromDB<AssetItem>(false, null));
															}

															//Only a treatment in case there where delayed archived
															if (protectOnOff)
															{
																Thread.Sleep(2500);
															}

															XFileManager.CXFileManager.XFileManager.ArchiveDefault(tabAssetItem.Select(ai => ai.ID.Value).ToArray());
															break;
														case BinElemType.TYPE_BINELEM_PLAYLIST:
															int xmlunitid = XFileManager.CXFileManager.XFileManager.GetDefaultXMLUnit().ID.Value;
															XFileManager.CXFileManager.XFileManager.ArchivePlayList(xmlunitid, null, _ElemIDs.ToArray());
															break;
														default:
															break;
													}
													break;

												case SendToList.TreeItemType.TYPE_INDIVIDUAL_XMLUNIT:
												case SendToList.TreeItemType.TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE:
												case SendToList.TreeItemType.TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE_CUSTOM1:
												case SendToList.TreeItemType.TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE_CUSTOM2:
												case SendToList.TreeItemType.TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE_CUSTOM3:
												case SendToList.TreeItemType.TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE_CUSTOM4:
												case SendToList.TreeItemType.TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_CLIP:
													switch (_Type)
													{
														case BinElemType.TYPE_BINELEM_ASSET:
															XFileManager.CXFileManager.XFileManager.ArchiveAsset(Convert.ToInt32(valuetmp[1]), null, _ElemIDs.ToArray());
															break;
														case BinElemType.TYPE_BINELEM_PLAYLIST:
															XFileManager.CXFileManager.XFileManager.ArchivePlayList(Convert.ToInt32(valuetmp[1]), null, _ElemIDs.ToArray());
															break;
														default:
															break;
													}
													break;

												case SendToList.TreeItemType.TYPE_MACHINE:
													if (_Type == BinElemType.TYPE_BINELEM_ASSET)
													{
														XFileManager.CXFileManager.XFileManager.CopyAssetToDirectory(Convert.ToInt32(valuetmp[1]), null, _ElemIDs.ToArray());
													}

													break;
												default:
													break;
											}
										}
									}
									break;
								default:
									break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		public BinRulesStatCollection GetListBinRules(DateTime _From, DateTime _To, int _BinID)
		{
			string sqlQuery = "";
			BinRulesStatCollection stat = null;
			DateTime tmpDate = DateTime.MinValue;
			List<object> tabParam = new List<object>();
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				stat = new BinRulesStatCollection();
				if (_From > _To)
				{
					tmpDate = _From;
					_From = _To;
					_To = tmpDate;
				}

				tmpDate = _From;
				while (tmpDate <= _To)
				{
					tabParam.Add(tmpDate);
					if (sqlQuery.Length > 0)
					{
						sqlQuery += " UNION ";
					}

					sqlQuery += "SELECT @" + tabParam.Count.ToString() + ", Count(BinID) FROM BinRules WHERE ValidityFrom <= @" + tabParam.Count.ToString() + " AND ValidityTo >= @" + tabParam.Count.ToString() + " ";
					if (_BinID > 0)
					{
						sqlQuery += " AND BinID != " + _BinID.ToString() + " ";
					}

					tmpDate = tmpDate.AddDays(1);
				}

				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetListBinRules", m_LogType);

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, tabParam.ToArray()))
				{
					while (myReader.Read())
					{
						stat.Add(new BinRulesStat(myReader.GetDateTime(0), myReader.GetInt32(1)));
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return stat;
		}

		/// <summary>
		/// Apply a publication on elements inserted in the bin
		/// Apply to elements whose status is not "stopped".
		/// </summary>
		/// <param name="_BinID">The specified bin</param>
		/// <param name="_Type">BinElemType types (Bin element)</param>
		private void AutoPublishElem(int _BinID, BinElemType _Type, List<int> _ElemIDs)
		{
			try
			{
				lock (m_lockListBinTreatmentRequest)
				{
					m_ListBinTreatmentRequest.Add(BinTreatmentRequestType.AutoPublishElem, _ElemIDs, new object[] { _BinID, _Type });
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Apply a publication on elements inserted in the bin
		/// Apply to elements whose status is not "stopped".
		/// </summary>
		/// <param name="_BinID">The specified bin</param>
		/// <param name="_Type">BinElemType types (Bin element)</param>
		private void privateAutoPublishElem(int _BinID, BinElemType _Type, List<int> _ElemIDs)
		{
			int[] publishedGroups = null;

			try
			{
				publishedGroups = UserManager.GetPublishedGroupIDs(Elements.BIN, _BinID);
				if (publishedGroups != null && publishedGroups.Length > 0)
				{
					switch (_Type)
					{
						case BinElemType.TYPE_BINELEM_ASSET:
							UserManager.ApplyPublish(Elements.ASSET, publishedGroups, m_IPD_Connection.pAVSP, false, _ElemIDs.ToArray());
							break;
						case BinElemType.TYPE_BINELEM_PLAYLIST:
							UserManager.ApplyPublish(Elements.PLAYLIST, publishedGroups, m_IPD_Connection.pAVSP, false, _ElemIDs.ToArray());
							break;
						case BinElemType.TYPE_BINELEM_TIMELINE:
							UserManager.ApplyPublish(Elements.TIMELINE, publishedGroups, m_IPD_Connection.pAVSP, false, _ElemIDs.ToArray());
							break;
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Return the number of clips ontained in a bin
		/// </summary>
		/// <param name="_BinID"></param>
		/// <returns></returns>
		public int GetNbOfClipsInBin(int _BinID)
		{
			int ret = 0;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNbOfClipsInBin", m_LogType);

				if (_BinID >= 0)
				{
					string sqlQuery = "SELECT count(BinID) FROM BinElem WHERE BinID = @1";
					if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, _BinID))
					{
						while (myReader.Read())
						{
							ret = myReader.GetInt32(0);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		/// <summary>
		/// Retrieve the id of the most recents Bin where _BinName is included
		/// </summary>
		/// <param name="_BinName"></param>
		/// <param name="_BinID"></param>
		public void GetBinIDFromPartialName(string _BinName, out int _BinID)
		{
			_BinID = -1;
			string sqlQuery = "";
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetBinIDFromPartialName", m_LogType);

				//Verify if a bin is already existing
				int EndOfBinnameRemoveTag = _BinName.LastIndexOf(' ');
				if (EndOfBinnameRemoveTag != -1)
				{
					_BinName = _BinName.Substring(0, EndOfBinnameRemoveTag);
				}

				sqlQuery = "SELECT TOP 1 ID FROM Bin WHERE Name LIKE @1 ORDER BY ID DESC";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, _BinName + "%") && myReader.Read())
				{
					_BinID = (int)(SqlInt32)myReader.GetSqlValue(0);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		/// <summary>
		/// Retrieve the id of the most recents Bin or bin directory where _BinName is included and is the child of a specific parent
		/// </summary>
		/// <param name="_BinName"></param>
		/// <param name="_BinID"></param>
		public void GetBinOrDirectoryIDFromNameAndParentID(string _BinName, RenlaNix.CIPRemoteConstants.BinType _Type, int _ParentID, out int _BinID)
		{
			_BinID = -1;
			string sqlQuery = "";
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetBinOrDirectoryIDFromNameAndParentID", m_LogType);
				sqlQuery = "SELECT TOP 1 ID FROM Bin WHERE Name = @1 AND [Type] = @2 AND [NParentID] = @3 ORDER BY ID DESC";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, _BinName, _Type, _ParentID) && myReader.Read())
				{
					_BinID = (int)(SqlInt32)myReader.GetSqlValue(0);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		/// <summary>
		/// Retrieve the id of the most recents Bin where _BinName is included (not including the end => 00/00 of a TSR name)
		/// </summary>
		/// <param name="_BinName"></param>
		/// <param name="_BinID"></param>
		public void GetBinIDFromTSRName(string _BinName, out int _BinID)
		{
			_BinID = -1;
			string sqlQuery = "";
			string realBinName = "";
			int postEndTimeCodelength = "00/00".Length;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetBinIDFromTSRName", m_LogType);

				sqlQuery = "SELECT ID, Name FROM Bin WHERE Name LIKE @1 ORDER BY ID DESC";

				if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, _BinName + "%"))
				{
					while (myReader.Read() && _BinID == -1)
					{
						realBinName = myReader.GetString(1).Trim();
						if (realBinName.Contains("/") && realBinName.Length >= postEndTimeCodelength)
						{
							realBinName = realBinName.Substring(0, realBinName.Length - postEndTimeCodelength);
							if (realBinName == _BinName)
							{
								_BinID = (int)(SqlInt32)myReader.GetSqlValue(0);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		/// <summary>
		/// Get bin name from a bin id
		/// </summary>
		/// <param name="binID"></param>
		/// <param name="binName"></param>
		/// <returns></returns>
		public bool GetBinName(int binID, ref string binName)
		{
			bool ret = false;
			string sqlQuery = "";
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetBinName", m_LogType);

				if (binID > 0 && binName != null)
				{
					sqlQuery = "SELECT Name FROM Bin WHERE ID = @1";
					if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, binID))
					{
						while (myReader.Read())
						{
							binName = myReader.GetString(0).Trim();

							if (binName.Length > 0)
							{
								ret = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		/// <summary>
		/// Return the list of timeline contained in a bin. (Only if user have the rights)
		/// </summary>
		/// <param name="_BinID"></param>
		/// <returns></returns>
		public List<IPWSInterface.Timeline.wsTimeline_V01> GetTimelineInBin(Guid _BinID)
		{
			IPWSInterface.Timeline.wsTimeline_V01 timeline = null;
			List<IPWSInterface.Timeline.wsTimeline_V01> timelineList = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			string sqlQuery = string.Empty;
			int binIDInt = int.MinValue;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetTimelineInBin", m_LogType);

				timelineList = new List<IPWSInterface.Timeline.wsTimeline_V01>();

				if (_BinID != Guid.Empty)
				{
					binIDInt = Bin.GetIDByGuid(_BinID);
					if (binIDInt > 0)
					{
						if (UserManager.CanI(BIN.BIN_READ, binIDInt))
						{
							sqlQuery = "Select [Timeline].* FROM [BinElem],[Bin],[Timeline],[Storage] " +
										"WHERE [Bin].[ID] = [BinElem].[BinID] " +
										"AND [Timeline].[ID] = [BinElem].[ElemID] " +
										"AND [Bin].[Guid] = @1 " +
										"AND [BinElem].[ElemType] = @2 " +
										"AND [Timeline].[LsmSerialNum] = [Storage].[SerialNumber] " +
										"AND [Storage].[State] > 0 " +
										"AND [Timeline].[SQLStatus] = 1 " +
										"AND " + UserManager.TimelineClause + " " +
										"ORDER BY [BinElem].[UserOrder]";

							if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, _BinID, BinElemType.TYPE_BINELEM_TIMELINE))
							{
								while (myReader.Read())
								{
									timeline = new IPWSInterface.Timeline.wsTimeline_V01();
									IPWS.TimelineExtend.LoadTimeLineFromReader(timeline, myReader);
									timelineList.Add(timeline);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return timelineList;
		}

		/// <summary>
		/// Return the liste of playlist contained in a bin. (Only if user have the rights)
		/// </summary>
		/// <param name="_BinID"></param>
		/// <returns></returns>
		public List<IPWSInterface.Playlist.wsPlaylist_V01> GetPlaylistInBin(Guid _BinID)
		{
			IPWSInterface.Playlist.wsPlaylist_V01 playlist = null;
			List<IPWSInterface.Playlist.wsPlaylist_V01> playlistList = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			string sqlQuery = string.Empty;
			int binIDInt = int.MinValue;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetPlaylistInBin", m_LogType);

				playlistList = new List<IPWSInterface.Playlist.wsPlaylist_V01>();

				if (_BinID != Guid.Empty)
				{
					binIDInt = Bin.GetIDByGuid(_BinID);
					if (binIDInt > 0)
					{
						if (UserManager.CanI(BIN.BIN_READ, binIDInt))
						{
							sqlQuery = "SELECT [PlaylistItem].*,[Playlist].* FROM [Bin] " +
									"INNER JOIN (" +
									"[BinElem] " +
									"INNER JOIN (" +
									"[Playlist] " +
									"INNER JOIN ([PlaylistItem] LEFT JOIN [Storage] ON [PlaylistItem].[LsmSerialNum] = [Storage].[SerialNumber]) ON [Playlist].[ID] = [PlaylistItem].[PlayListID] ) " +
									"ON [PlaylistItem].[ID] = [BinElem].[ElemID]) ON [BinElem].[BinID] = [Bin].[ID] " +
									"WHERE ([Storage].[State] > 0 OR [PlaylistItem].[LsmSerialNum] is null ) " +
									"AND [PlaylistItem].[SQLStatus] = 1 " +
									"AND " + UserManager.PlayListClause + " " +
									"AND [Bin].[Guid] = @1 " +
									"AND [BinElem].[ElemType] = @2 " +
									"ORDER BY [BinElem].[UserOrder]";

							if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, _BinID, BinElemType.TYPE_BINELEM_PLAYLIST))
							{
								while (myReader.Read())
								{
									playlist = new IPWSInterface.Playlist.wsPlaylist_V01();
									IPWS.PlaylistExtend_V01.LoadPlaylistFromReader(playlist, myReader);
									playlistList.Add(playlist);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return playlistList;
		}

		/// <summary>
		///  Return the liste of clip contained in a bin. (Only if user have the rights)
		/// </summary>
		/// <param name="_BinID"></param>
		/// <returns></returns>
		public List<IPWSInterface.Clip.wsClip_V01> GetClipInBin(Guid _BinID)
		{
			List<IPWSInterface.Clip.wsClip_V01> clipList = null;
			IPWSInterface.Clip.wsClip_V01 clip = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			string sqlQuery = string.Empty;
			int binIDInt = int.MinValue;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetPlaylistInBin", m_LogType);

				clipList = new List<IPWSInterface.Clip.wsClip_V01>();

				if (_BinID != Guid.Empty)
				{
					binIDInt = Bin.GetIDByGuid(_BinID);
					if (binIDInt > 0)
					{
						if (UserManager.CanI(BIN.BIN_READ, binIDInt))
						{
							sqlQuery = "SELECT [AssetItem].[Guid] AS ID, [Asset].[Guid] AS AssetGuid, [AssetItem].[Name], [AssetItem].[LsmSerialNum], [AssetItem].[DisplayLsmKey] AS LsmID, [AssetItem].[ClipLouthID] AS UmID, [AssetItem].[VarID], [AssetItem].[ClipMaterialID] AS MaterialID " +
										"FROM [Bin] INNER JOIN" +
										"([BinElem] INNER JOIN " +
										"([AssetItem] INNER JOIN [Asset] ON [Asset].[ID] = [AssetItem].[AssetID] ) " +
										"ON [BinElem].[ElemID] = [Asset].[ID]) ON [BinElem].[BinID] = [Bin].[ID] " +
										"WHERE ([AssetItem].[Online] = @1 OR ([AssetItem].[Type] = 2 AND [AssetItem].[Status] < 128)) " +
										"AND " + UserManager.AssetItemClause + " " +
										"AND [BinElem].[ElemType] = @2 " +
										"AND [Bin].[Guid] = @3 " +
										"ORDER BY [BinElem].[UserOrder]";

							if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery, OnlineStatus.YES, BinElemType.TYPE_BINELEM_ASSET, _BinID))
							{
								while (myReader.Read())
								{
									clip = new IPWSInterface.Clip.wsClip_V01();
									IPWS.ClipExtend_V01.LoadFromDataReader(clip, myReader);
									clipList.Add(clip);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return clipList;
		}

		/// <summary>
		/// Verify if all the timelines contained in the list are in the bin.
		/// If one elem of the list don't exist then return false
		/// </summary>
		/// <param name="_BinID"></param>
		/// <param name="_ListElem"></param>
		/// <returns></returns>
		public bool BinElemTimelineExistInBin(Guid _BinID, List<Guid> _ListElem)
		{
			bool ret = true;
			bool find = false;
			List<IPWSInterface.Timeline.wsTimeline_V01> myResult = null;

			try
			{
				//Get the list
				myResult = GetTimelineInBin(_BinID);
				if (myResult != null && myResult.Count > 0)
				{
					if (_ListElem != null && _ListElem.Count > 0)
					{
						//If an id of the list doesn't exist in the list then return false
						foreach (Guid id in _ListElem)
						{
							find = false;

							foreach (IPWSInterface.Timeline.wsTimeline_V01 elem in myResult)
							{
								if (elem.ID == id)
								{
									find = true;
								}
							}

							if (!find)
							{
								ret = false;
								break;
							}
						}
					}
					else
					{
						ret = false;
					}
				}
				else
				{
					ret = false;
				}
			}
			catch (Exception ex)
			{
				ret = false;
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Verify if all the clips contained in the list are in the bin.
		/// If one elem of the list don't exist then return false
		/// </summary>
		/// <param name="_BinID"></param>
		/// <param name="_ListElem"></param>
		/// <returns></returns>
		public bool BinElemClipExistInBin(Guid _BinID, List<Guid> _ListElem)
		{
			bool ret = true;
			bool find = false;
			List<IPWSInterface.Clip.wsClip_V01> myResult = null;

			try
			{
				//Get the list
				myResult = GetClipInBin(_BinID);
				if (myResult != null && myResult.Count > 0)
				{
					if (_ListElem != null && _ListElem.Count > 0)
					{
						//If an id of the list doesn't exist in the list then return false
						foreach (Guid id in _ListElem)
						{
							find = false;

							foreach (IPWSInterface.Clip.wsClip_V01 elem in myResult)
							{
								if (elem.ID == id)
								{
									find = true;
								}
							}

							if (!find)
							{
								ret = false;
								break;
							}
						}
					}
					else
					{
						ret = false;
					}
				}
				else
				{
					ret = false;
				}
			}
			catch (Exception ex)
			{
				ret = false;
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Verify if all the playlists contained in the list are in the bin.
		/// If one elem of the list don't exist then return false
		/// </summary>
		/// <param name="_BinID"></param>
		/// <param name="_ListElem"></param>
		/// <returns></returns>
		public bool BinElemPlaylistExistInBin(Guid _BinID, List<Guid> _ListElem)
		{
			bool ret = true;
			bool find = false;
			List<IPWSInterface.Playlist.wsPlaylist_V01> myResult = null;
			try
			{
				//Get the list
				myResult = GetPlaylistInBin(_BinID);
				if (myResult != null && myResult.Count > 0)
				{
					if (_ListElem != null && _ListElem.Count > 0)
					{
						//If an id of the list doesn't exist in the list then return false
						foreach (Guid id in _ListElem)
						{
							find = false;

							foreach (IPWSInterface.Playlist.wsPlaylist_V01 elem in myResult)
							{
								if (elem.ID == id)
								{
									find = true;
								}
							}

							if (!find)
							{
								ret = false;
								break;
							}
						}
					}
					else
					{
						ret = false;
					}
				}
				else
				{
					ret = false;
				}
			}
			catch (Exception ex)
			{
				ret = false;
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		public int GetAssetIDFromLouth(string iDLouth)
		{
			int ret = -1;

			string sqlQuery = "";
			CIpRemoteDb.CIpRemoteDb myConnection = null;
			SqlDataReader myReader = null;

			try
			{
				if (iDLouth.Length > 0)
				{
					myConnection = new CIpRemoteDb.CIpRemoteDb("GetAssetIDFromLouth", m_LogType);
					sqlQuery = "SELECT TOP 1 AssetItem.AssetID FROM AssetItem WHERE ClipLouthID LIKE @1 AND LsmID > 0 AND Status = @2";

					if ((TorvoLinCode)General.Default.OK == myConnection.Select(ref myReader, sqlQuery, iDLouth + "%", 1) && myReader.Read())
					{
						ret = myReader.GetInt32(0);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (myConnection != null)
					{
						myConnection.Destroy();
						myConnection = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		public int GetAssetIDFromVarID(int _lsmSN, string _varID)
		{
			int ret = -1;

			string sqlQuery = "";
			CIpRemoteDb.CIpRemoteDb myConnection = null;
			SqlDataReader myReader = null;

			try
			{
				if (_lsmSN > 0 && _varID.Length > 0)
				{
					myConnection = new CIpRemoteDb.CIpRemoteDb("GetAssetIDFromVarID", m_LogType);
					sqlQuery = "SELECT TOP 1 AssetItem.AssetID FROM AssetItem WHERE RTRIM(VarID) = @1 AND LsmSerialNum = @2 AND Online = @3 AND Status = @4";

					if ((TorvoLinCode)General.Default.OK == myConnection.Select(ref myReader, sqlQuery, _varID.Trim(), _lsmSN, (int)OnlineStatus.YES, 1) && myReader.Read())
					{
						ret = myReader.GetInt32(0);
					}

					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ret == -1)
					{
						sqlQuery = "SELECT TOP 1 AssetItem.AssetID FROM AssetItem WHERE RTRIM(VarID) = @1 AND Online = @2 AND Status = @3";
						if ((TorvoLinCode)General.Default.OK == myConnection.Select(ref myReader, sqlQuery, _varID.Trim(), (int)OnlineStatus.YES, 1) && myReader.Read())
						{
							ret = myReader.GetInt32(0);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (myConnection != null)
					{
						myConnection.Destroy();
						myConnection = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return ret;
		}

		/// <summary>
		/// Verify if the _SonBinID is the son of _FatherBinID
		/// </summary>
		/// <param name="_SonBinID"></param>
		/// <param name="_FatherBinID"></param>
		/// <returns></returns>
		public bool IsTheSonOf(int _SonBinID, int _FatherBinID)
		{
			bool ret = false;
			Bin son = null;
			Bin father = null;

			try
			{
				lock (m_LockBinTreeHierarchie)
				{
					son = m_BinTree.Find(_SonBinID);
					father = m_BinTree.Find(_FatherBinID);

					if (son.Left.Value > father.Left.Value && son.Right.Value < father.Right.Value)
					{
						ret = true;
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return ret;
		}

		/// <summary>
		/// Get the TC current date or system date
		/// </summary>
		/// <returns></returns>
		public DateTime GetBinRulesRelevantDateTime()
		{
			DateTime relevantDate = DateTime.Today;

			try
			{
				if (StaticMatrixFunction.matrix != null)
				{
					relevantDate = StaticMatrixFunction.matrix.DateOfTheDay.Date;
				}
				else
				{
					relevantDate = StatusPollingII.StatusPollingClient.GetSDTIDate().ToDateTime();
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return relevantDate;
		}

		/// <summary>
		/// Get the resized relevant date.
		/// DateTime with hh:mm:ss:ff = 00:00:00:00
		/// </summary>
		/// <returns></returns>
		public DateTime GetBinRulesRelevantDate()
		{
			DateTime relevantDate = GetBinRulesRelevantDateTime();

			try
			{
				relevantDate = new DateTime(relevantDate.Year, relevantDate.Month, relevantDate.Day);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return relevantDate;
		}

		public Guid[] GetListGuid(int[] listIDs, BinElemType _type)
		{
			Guid[] myGuidTab = null;
			List<Guid> myGuidList = null;

			string strquery1 = string.Empty;
			string strquery2 = string.Empty;
			string strquery3 = string.Empty;
			string strquery = string.Empty;

			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				if (listIDs.Length > 0)
				{
					Dictionary<int, Guid> myGuidByID = new Dictionary<int, Guid>();
					strquery1 = "SELECT ID, Guid ";
					switch (_type)
					{
						case BinElemType.TYPE_BINELEM_ASSET:
							strquery2 = "FROM Asset ";
							break;
						case BinElemType.TYPE_BINELEM_PLAYLIST:
							strquery2 = "FROM PlaylistItem ";
							break;
						case BinElemType.TYPE_BINELEM_TIMELINE:
							strquery2 = "FROM Timeline ";
							break;
					}

					strquery3 = "WHERE ID IN ( " + listIDs[0];
					for (int i = 1; i < listIDs.Length; i++)
					{
						strquery3 += "," + listIDs[i];
					}
					strquery3 += ")";

					strquery = strquery1 + strquery2 + strquery3;

					ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetSubID", m_LogType);

					if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, strquery))
					{
						myGuidList = new List<Guid>();

						while (myReader.Read())
						{
							myGuidByID[myReader.GetInt32(0)] = myReader.GetGuid(1);
						}
					}

					myGuidTab = new Guid[listIDs.Length];

					for (int i = 0; i < listIDs.Length; i++)
					{
						Guid foundGuid;
						if (myGuidByID.TryGetValue(listIDs[i], out foundGuid))
						{
							myGuidTab[i] = foundGuid;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}

			return myGuidTab;
		}
		#endregion Public methods

		#region Private methods
		/// <summary>
		/// Event when the diffusion manager DB connection is good
		/// </summary>
		void m_IpRemoteDb_StatusChanged(object sender, EventArgs e)
		{
			try
			{
				RefreshNestedSetTree();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region AVSP Event
		/// <summary>
		/// Event for received CIPRemoteBin
		/// </summary>
		private void Event_IpClientBinCommand(object sender, EventArgs e)
		{
			try
			{
				CEventData ev_Data = (CEventData)e;

				CAVSPEvent ev = new CAVSPEvent((byte)ID_CIPRemoteServer.ePlaybackCommandID.BIN_COMMANDE, ev_Data, false);
				m_AVSPEventQueue.Enqueue(ev);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

		}

		/// <summary>
		/// Event for received CIPRemoteBin Error
		/// </summary>
		private void Event_IpClientBinCommandError(object sender, EventArgs e)
		{
			try
			{
				CEventData ev_Data = (CEventData)e;

				CAVSPEvent ev = new CAVSPEvent((byte)ID_CIPRemoteServer.ePlaybackCommandID.BIN_COMMANDE, ev_Data, true);
				m_AVSPEventQueue.Enqueue(ev);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void Event_IpClientBinNotify(object sender, EventArgs e)
		{
			try
			{
				CEventData ev_Data = (CEventData)e;

				CAVSPEvent ev = new CAVSPEvent((byte)ID_CIPRemoteServer.ePlaybackNotifyID.BIN_NOTIFY, ev_Data, false);
				m_AVSPEventQueue.Enqueue(ev);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void Event_IpClientBinNotifyError(object sender, EventArgs e)
		{
			try
			{
				CEventData ev_Data = (CEventData)e;

				CAVSPEvent ev = new CAVSPEvent((byte)ID_CIPRemoteServer.ePlaybackNotifyID.BIN_NOTIFY, ev_Data, true);
				m_AVSPEventQueue.Enqueue(ev);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);

			}
		}

		private void Treatment_IpClientBinCommand(CAVSPEvent _AVSPEvent)
		{
			try
			{
				CEventData data = _AVSPEvent.EventData;

				int cmd = data.intCommande;

				object[] parameters;

				PerformBinRulesEventElemType p1;
				int[] p2;

				switch (cmd)
				{
					case (byte)eBinCommandeID.eBinCommandeID__PerformBinRules:
						if (((object[])data.objParameters)[1] != null && ((object[])data.objParameters)[1] is object[])
						{
							parameters = (object[])((object[])data.objParameters)[1];
							if (parameters.Length == 2
								&& parameters[0] != null && parameters[0] is byte && Enum.IsDefined(typeof(BinElemType), parameters[0])
								&& parameters[1] != null && parameters[1] is int[])
							{
								p1 = (PerformBinRulesEventElemType)parameters[0];
								p2 = (int[])parameters[1];

								privatePerformBinRules(p1, p2);
							}
						}
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Treatment of the CIP Remote Bin Error
		/// </summary>
		private void Treatment_IpClientBinCommandError(CAVSPEvent _AVSPEvent)
		{
			uint ticket = 0;
			CEventData data = _AVSPEvent.EventData;

			try
			{
				bool hasTimeStamp = ((CMsgInfo)((object[])data.objParameters)[0]).HasTimeStamp;

				ulong timestamp = ((CMsgInfo)((object[])data.objParameters)[0]).TimeStamp;

				ticket = ((CMsgInfo)((object[])data.objParameters)[0]).Ticket;

				Log.CLog.Log.AddLog(m_LogType, "Receive - CLIP NOTIFY ERROR - with Ticket " + ticket);

				Log.CLog.Log.AddError(m_LogType, "CIPClipManager - Treatment_IpClientBinCommandError - Error decoding IpClientBinCommand - Cmd : " + data.intCommande);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Treatment of the CIP Remote Bin
		/// </summary>
		private void Treatment_IpClientBinNotify(CAVSPEvent _AVSPEvent)
		{
			int nBinID = -1;
			bool bNewdata = false;
			DateTime validityFrom = new DateTime();
			DateTime validityTo = new DateTime();
			CEventData data = null;
			eBinRulesFilter isFilter = 0;
			eBinRulesFilter isPostProcess = 0;

			try
			{
				data = _AVSPEvent.EventData;
				switch (Convert.ToByte(data.intCommande))
				{
					case (byte)eBinNotifyID.eBinNotifyID__BinCreated:
						int parentBinID = (int)((object[])((object[])data.objParameters)[1])[1]; 
						Bin insertBin = (Bin)((object[])((object[])data.objParameters)[1])[2];

						if (UserManager.CanI(BIN.BIN_READ, insertBin.ID.Value))
						{
							//Does bin already exist ?
							if (m_BinTree.Find(insertBin.ID.Value) == null)
							{
								m_BinTree.InsertInMemory(insertBin, parentBinID);
								bNewdata = true;
							}
						}
						break;

					case (byte)eBinNotifyID.eBinNotifyID__BinMoved:
						nBinID = (int)((object[])((object[])data.objParameters)[1])[0];
						int destBinID = (int)((object[])((object[])data.objParameters)[1])[1];
						if (UserManager.CanI(BIN.BIN_READ, nBinID))
						{
							m_BinTree.MoveInMemory(nBinID, destBinID);
						}

						bNewdata = true;
						break;

					case (byte)eBinNotifyID.eBinNotifyID__BinDeleted:
						nBinID = (int)((object[])((object[])data.objParameters)[1])[0];
						Guid guidbinaft = (Guid)((object[])((object[])data.objParameters)[1])[1];

						m_BinTree.RemoveRecursivInMemory(nBinID);

						bNewdata = true;
						break;

					case (byte)eBinNotifyID.eBinNotifyID__BinUpdated:
						Bin bin = (Bin)(((object[])((object[])data.objParameters)[1])[1]);
						if (UserManager.CanI(BIN.BIN_READ, bin.ID.Value))
						{
							m_BinTree.UpdateInMemory(bin);
						}

						bNewdata = true;
						break;

					case (byte)eBinNotifyID.eBinNotifyID__BinRuleCreated:
					case (byte)eBinNotifyID.eBinNotifyID__BinRuleUpdated:
						nBinID = (int)((object[])((object[])data.objParameters)[1])[0];
						isFilter = (eBinRulesFilter)((object[])((object[])data.objParameters)[1])[1];
						isPostProcess = (eBinRulesFilter)((object[])((object[])data.objParameters)[1])[2];
						validityFrom = (DateTime)((object[])((object[])data.objParameters)[1])[3];
						validityTo = (DateTime)((object[])((object[])data.objParameters)[1])[4];

						lock (m_LockListBinRules)
						{
							if (m_ListBinRules.ContainsKey(nBinID))
							{
								m_ListBinRules.Remove(nBinID);
							}

							if (validityTo >= GetBinRulesRelevantDate())
							{
								m_ListBinRules.Add(nBinID, new BinRulesItem(validityFrom, validityTo, isPostProcess, isFilter));
							}
						}

						bNewdata=true;
						break;

					case (byte)eBinNotifyID.eBinNotifyID__BinRuleDeleted:
						nBinID = (int)((object[])((object[])data.objParameters)[1])[0];

						lock (m_LockListBinRules)
						{
							if (m_ListBinRules.ContainsKey(nBinID))
							{
								m_ListBinRules.Remove(nBinID);
							}
						}

						bNewdata = true;
						break;
					case (byte)eBinNotifyID.eBinNotifyID__BinRefreshAll:
						RefreshNestedSetTree();
						break;

					default :
						break;
				}

				//if the tree is crash refresh it for the next update
				if (m_BinTree.Error)
				{
					m_BinTree.RefreshFromDB();
				}
				
				if (bNewdata)
				{
					StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(RestartTimer));
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}	
		}

		/// <summary>
		/// Treatment of the CIP Remote Bin Error
		/// </summary>
		private void Treatment_IpClientBinNotifyError(CAVSPEvent _AVSPEvent)
		{
			uint ticket = 0;
			CEventData data = _AVSPEvent.EventData;

			try
			{
				bool hasTimeStamp = ((CMsgInfo)((object[])data.objParameters)[0]).HasTimeStamp;

				ulong timestamp = ((CMsgInfo)((object[])data.objParameters)[0]).TimeStamp;

				ticket = ((CMsgInfo)((object[])data.objParameters)[0]).Ticket;

				Log.CLog.Log.AddLog(m_LogType, "Receive - CLIP NOTIFY ERROR - with Ticket " + ticket);

				Log.CLog.Log.AddError(m_LogType, "CIPClipManager - Treatment_IpClientBinNotifyError - Error decoding IpClientBinNotify - Cmd : " + data.intCommande);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region UserManager event
		/// <summary>
		/// Event when a user has changed on an avsp machine
		/// </summary>
		void UserManager_UserHasChanged(int _UserID)
		{
			try
			{
				m_BinTree.SQLQuery = "SELECT Bin.* FROM Bin WHERE " + UserManager.BinClause + " ORDER BY Bin.[Left];";
				RefreshNestedSetTree();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event when the default bin maybe changed on an avsp machine
		/// </summary>
		/// <param name="_Bin"></param>
		void UserManager_DefaultBinChanged(Bin _Bin)
		{
			try
			{
				m_BinTree.SQLQuery = "SELECT Bin.* FROM Bin WHERE " + UserManager.BinClause + " ORDER BY Bin.[Left];";
				RefreshNestedSetTree();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		/// <summary>
		/// Timer which refresh the control displaying the bin hierarchie
		/// </summary>
		private void m_RefreshHierachyChangedTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				m_RefreshHierachyChangedTimer.Stop();
				PerformBinHierarchieRefreshed(this);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Event formatting service of the date code changed
		/// </summary>
		/// <param name="_NewTC"></param>
		void StatusPollingClient_DateChanged(TimeCode _NewTC)
		{
			try
			{
				InitListBinRules();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoWorkDequeueAVSPEvent()
		{
			while (true)
			{
				try
				{
					//Wait event
					if (m_AVSPEventQueue.Count == 0)
					{
						m_ManualResetDequeueAVSPEvent.WaitOne(250, true);
					}

					object queuedEvent = null;

					while (m_AVSPEventQueue.Count != 0)
					{
						queuedEvent = m_AVSPEventQueue.Dequeue();

						if (queuedEvent != null)
						{

							if (m_StatusThreadDequeueAVSPEvent == UInt16.MaxValue)
							{
								m_StatusThreadDequeueAVSPEvent = 0;
							}
							else
							{
								m_StatusThreadDequeueAVSPEvent++;
							}

							CAVSPEvent ev = (CAVSPEvent)queuedEvent;

							switch (ev.Famille)
							{
								case (byte)ID_CIPRemoteServer.ePlaybackCommandID.BIN_COMMANDE:
									{
										if (!ev.DecodeError)
										{
											Treatment_IpClientBinCommand(ev);
										}
										else
										{
											Treatment_IpClientBinCommandError(ev);
										}
									}
									break;
								case (byte)ID_CIPRemoteServer.ePlaybackNotifyID.BIN_NOTIFY:
									{
										if (!ev.DecodeError)
										{
											Treatment_IpClientBinNotify(ev);
										}
										else
										{
											Treatment_IpClientBinNotifyError(ev);
										}
									}
									break;
								default:
									break;
							}

						}
					}

					//Reset the initial event
					if (m_AVSPEventQueue.Count == 0)
					{
						m_ManualResetDequeueAVSPEvent.Reset();
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		/// <summary>
		/// Restart a refresh if new arrived new make the timer wait for the next batch
		/// </summary>
		private void RestartTimer()
		{
			try
			{
				if (m_RefreshHierachyChangedTimer != null)
				{
					if (m_RefreshHierachyChangedTimer.Enabled)
					{
						m_RefreshHierachyChangedTimer.Stop();
					}
					m_RefreshHierachyChangedTimer.Start();
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Handle the axcess of the member which is being updated
		/// </summary>
		/// <param name="_sqlQuery"></param>
		private void InitBinHierarchy(string _sqlQuery)
		{
			try
			{
				lock (m_LockBinTreeHierarchie)
				{
					if (m_BinTree == null)
					{
						m_BinTree = new NestedSetTree<Bin>();
						m_BinTree.SQLQuery = _sqlQuery;
					}

					RefreshNestedSetTree();
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void RefreshNestedSetTree()
		{
			try
			{
				CommandQueue.GlobalInstance.Enqueue(new Command("RefreshNestedSetTree", m_LogType,
					delegate()
					{
						RefreshNestedSetTreeQueue();
					}, null));
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Reload the bin tree since the DB
		/// </summary>
		private void RefreshNestedSetTreeQueue()
		{
			try
			{
				lock (m_LockBinTreeHierarchie)
				{
					if (m_BinTree.RefreshFromDB())
					{
						PerformBinHierarchieRefreshed(this);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Force a Refresh of the bin tree
		/// </summary>
		public void ForceRefreshOfBins()
		{
			try
			{
				RefreshNestedSetTree();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Get a memory bin (can update its informations with OnUpdate, envent and get the latest information)
		/// </summary>
		/// <param name="_Id"></param>
		/// <returns></returns>
		public Bin GetMemoryBin(int _Id)
		{
			return m_BinTree.Find(_Id);
		}

		private void BinRulesExecutionThread()
		{
			int i = 0;
			BinTreatmentRequest itemBinTreatmentRequest = null;

			try
			{
				while (true)
				{
					try
					{
						i = 0;
						while (i < m_ListBinTreatmentRequest.Count)
						{
							if (m_ListBinTreatmentRequest.Get(i).IsEligible)
							{
								int j;
								lock (m_lockListBinTreatmentRequest)
								{
									itemBinTreatmentRequest = m_ListBinTreatmentRequest.Get(i);
									m_ListBinTreatmentRequest.RemoveAt(i);
								}

								switch (itemBinTreatmentRequest.Type)
								{
									case BinTreatmentRequestType.PerformBinRulesPlaylist:
										if (itemBinTreatmentRequest.ListIDs != null)
										{
											privatePerformBinRulesPlaylist(false, itemBinTreatmentRequest.ListIDs.ToArray());
										}
										break;

									case BinTreatmentRequestType.PerformBinRulesAsset:
										if (itemBinTreatmentRequest.ListIDs != null)
										{
											privatePerformBinRulesAsset(false, itemBinTreatmentRequest.ListIDs.ToArray());
										}
										break;

									case BinTreatmentRequestType.PerformBinRulesTimeLine:
										if (itemBinTreatmentRequest.ListIDs != null)
										{
											privatePerformBinRulesTimeLine(false, itemBinTreatmentRequest.ListIDs.ToArray());
										}
										break;

									case BinTreatmentRequestType.ApplyBinRules:
										if (itemBinTreatmentRequest.ListIDs != null && itemBinTreatmentRequest.Params != null
											&& itemBinTreatmentRequest.Params.Length > 0 && itemBinTreatmentRequest.Params[0] is BinElemType)
										{
											for (j = 0; j < itemBinTreatmentRequest.ListIDs.Count; j++)
											{
												privateApplyBinRules(itemBinTreatmentRequest.ListIDs[j], (BinElemType)itemBinTreatmentRequest.Params[0]);
											}
										}
										break;

									case BinTreatmentRequestType.ApplyAllBinRules:
										if (itemBinTreatmentRequest.Params != null && itemBinTreatmentRequest.Params.Length > 0
											&& itemBinTreatmentRequest.Params[0] is int)
										{
											privateApplyAllBinRules((int)itemBinTreatmentRequest.Params[0]);
										}
										break;

									case BinTreatmentRequestType.ApplyPostProcess:
										if (itemBinTreatmentRequest.Params != null && itemBinTreatmentRequest.Params.Length == 2
											&& itemBinTreatmentRequest.Params[0] is int && itemBinTreatmentRequest.Params[1] is BinElemType)
										{
											privateApplyPostProcess((int)itemBinTreatmentRequest.Params[0],
																	((BinElemType)itemBinTreatmentRequest.Params[1]),
																	itemBinTreatmentRequest.ListIDs);
										}
										break;

									case BinTreatmentRequestType.AutoPublishElem:
										if (itemBinTreatmentRequest.Params != null && itemBinTreatmentRequest.Params.Length == 2
											&& itemBinTreatmentRequest.Params[0] is int && itemBinTreatmentRequest.Params[1] is BinElemType)
										{
											privateAutoPublishElem((int)itemBinTreatmentRequest.Params[0],
																	((BinElemType)itemBinTreatmentRequest.Params[1]),
																	itemBinTreatmentRequest.ListIDs);
										}
										break;

									//We unvalidate the new synch up and do it locally
									case BinTreatmentRequestType.ReordonneAllAsset:
										if (itemBinTreatmentRequest.ListIDs != null)
										{
											privatePerformReordonneAll(itemBinTreatmentRequest.ListIDs, BinElemType.TYPE_BINELEM_ASSET);
										}
										break;
									case BinTreatmentRequestType.ReordonneAllTimeline:
										if (itemBinTreatmentRequest.ListIDs != null)
										{
											privatePerformReordonneAll(itemBinTreatmentRequest.ListIDs, BinElemType.TYPE_BINELEM_TIMELINE);
										}
										break;
									case BinTreatmentRequestType.ReordonneAllPlaylist:
										if (itemBinTreatmentRequest.ListIDs != null)
										{
											privatePerformReordonneAll(itemBinTreatmentRequest.ListIDs, BinElemType.TYPE_BINELEM_PLAYLIST);
										}
										break;
									default:
										break;
								}
							}
							else
							{
								i++;
							}
						}

						Thread.Sleep(500);
					}
					catch (ThreadAbortException)
					{
						return;
					}
					catch (Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType, ex);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void privateApplyAllBinRules(int _lsmSerialNum)
		{
			try
			{
				privatePerformBinRulesAsset(true, new int[] { _lsmSerialNum });
				privatePerformBinRulesPlaylist(true, new int[] { _lsmSerialNum });
				privatePerformBinRulesTimeLine(true, new int[] { _lsmSerialNum });
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void privatePerformBinRulesAsset(bool _IsLsmID, int[] _IDs)
		{
			IpdDataObject.BinRules binRulesColumnType = null;
			List<BinRules> results = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			Dictionary<int, List<int>> results2 = null;
			StringBuilder sqlQuery = new StringBuilder(),
						  sqlUnion = new StringBuilder();

			SqlDataReader myReader = null;

			try
			{
				if (_IDs != null && _IDs.Length > 0)
				{
					sqlQuery.Append("SELECT * FROM BinRules WHERE (AssetSQL IS NOT NULL) AND ValidityFrom <= @1 AND ValidityTo >= @1 ");

					binRulesColumnType = new IpdDataObject.BinRules();
					results = new List<BinRules>();

					if (binRulesColumnType.SelectFromDB(sqlQuery.ToString(), new object[] { GetBinRulesRelevantDate() }, false, out results) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK && results.Count > 0)
					{
						sqlQuery = new StringBuilder();
						foreach (IpdDataObject.BinRules rule in results)
						{
							sqlUnion = new StringBuilder();

							sqlUnion.Append("SELECT " + rule.BinID.Value + " AS BinID, Asset.ID FROM Asset "
								+ rule.AssetSQL.Value
								+ " AND NOT EXISTS"
								+ "(SELECT 0 FROM AssetItem WHERE AssetId = Asset.ID " 
								+ " AND (Type=" + (byte)AssetItemType.ASSETITEM_REC + " AND LsmID=0)) "															
								+ " AND NOT EXISTS (SELECT 0 FROM BinElem WHERE BinID = " + rule.BinID.Value + " AND ElemID = Asset.ID AND ElemType = " + ((byte)BinElemType.TYPE_BINELEM_ASSET).ToString() + ") ");

							if (_IsLsmID)
							{
								sqlUnion = sqlUnion.Replace("1=1", "Asset.ID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE LsmSerialNum = " + _IDs[0].ToString() + ")");
							}
							else
							{
								StringBuilder strIN = new StringBuilder("Asset.ID IN (0,");

								for (int i = 0; i < _IDs.Length; i++)
								{
									strIN.Append(_IDs[i] + ",");
								}
								sqlUnion = sqlUnion.Replace("1=1", strIN.ToString().TrimEnd(',') + ")");
							}

							if (sqlQuery.Length > 0)
							{
								sqlQuery.Append(" UNION ");
							}
							sqlQuery.Append(sqlUnion);
						}

						if (sqlQuery.Length > 0)
						{
							Log.CLog.Log.AddLog(m_LogType, "privatePerformBinRulesAsset request : " + sqlQuery);

							ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("PerformBinRulesAsset", m_LogType);

							if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery.ToString()))
							{
								results2 = new Dictionary<int, List<int>>();
								int tmpBinID;
								int tmpAssetID;
								while (myReader.Read())
								{
									tmpBinID = myReader.GetInt32(0);
									tmpAssetID = myReader.GetInt32(1);

									if (!results2.ContainsKey(tmpBinID))
									{
										results2.Add(tmpBinID, new List<int>());
									}

									if (!results2[tmpBinID].Contains(tmpAssetID))
									{
										results2[tmpBinID].Add(tmpAssetID);
									}
								}
							}
						}

						if (myReader != null)
						{
							myReader.Close();
							myReader = null;
						}

						if (ipRemoteDb != null)
						{
							ipRemoteDb.Destroy();
							ipRemoteDb = null;
						}

						//If wee have to do something
						if (results2 != null && results2.Count > 0)
						{
							foreach (KeyValuePair<int, List<int>> item in results2)
							{
								Log.CLog.Log.AddLog(m_LogType, "privatePerformBinRulesAsset InsertElemInBin : " + item.Key);
								InsertElemInBin(item.Key, item.Value.ToArray(), BinElemType.TYPE_BINELEM_ASSET, true);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		private void privatePerformBinRulesPlaylist(bool _IsLsmID, int[] _IDs)
		{
			IpdDataObject.BinRules binRulesColumnType = null;
			List<BinRules> results = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			Dictionary<int, List<int>> results2 = null;
			StringBuilder sqlQuery = new StringBuilder(),
						  sqlUnion = new StringBuilder();

			SqlDataReader myReader = null;

			try
			{
				if (_IDs != null && _IDs.Length > 0)
				{
					sqlQuery.Append("SELECT * FROM BinRules WHERE (PlaylistSQL IS NOT NULL) AND ValidityFrom <= @1 AND ValidityTo >= @1;");

					binRulesColumnType = new IpdDataObject.BinRules();
					results = new List<BinRules>();

					if (binRulesColumnType.SelectFromDB(sqlQuery.ToString(), new object[] { GetBinRulesRelevantDate() }, false, out results) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK && results.Count > 0)
					{
						sqlQuery = new StringBuilder();
						foreach (IpdDataObject.BinRules rule in results)
						{
							sqlUnion = new StringBuilder();

							sqlUnion.Append("SELECT " + rule.BinID.Value + " AS BinID, PlaylistItem.ID FROM PlaylistItem "
								+ rule.PlaylistSQL.Value
								+ " AND NOT EXISTS (SELECT 0 FROM BinElem WHERE BinID = " + rule.BinID.Value + " AND ElemID = PlaylistItem.ID AND ElemType = " + ((byte)BinElemType.TYPE_BINELEM_PLAYLIST).ToString() + ") ");

							if (_IsLsmID)
							{
								sqlUnion = sqlUnion.Replace("1=1", "PlaylistItem.LsmSerialNum = " + _IDs[0].ToString());
							}
							else
							{
								StringBuilder strIN = new StringBuilder("PlaylistItem.ID IN (0,");

								for (int i = 0; i < _IDs.Length; i++)
								{
									strIN.Append(_IDs[i] + ",");
								}
								sqlUnion = sqlUnion.Replace("1=1", strIN.ToString().TrimEnd(',') + ")");
							}

							if (sqlQuery.Length > 0)
							{
								sqlQuery.Append(" UNION ");
							}
							sqlQuery.Append(sqlUnion);
						}

						if (sqlQuery.Length > 0)
						{
							ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("PerformBinRulesPlaylist", m_LogType);

							if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery.ToString()))
							{
								results2 = new Dictionary<int, List<int>>();
								int tmpBinID;
								int tmpAssetID;
								while (myReader.Read())
								{
									tmpBinID = myReader.GetInt32(0);
									tmpAssetID = myReader.GetInt32(1);

									if (!results2.ContainsKey(tmpBinID))
									{
										results2.Add(tmpBinID, new List<int>());
									}

									if (!results2[tmpBinID].Contains(tmpAssetID))
									{
										results2[tmpBinID].Add(tmpAssetID);
									}
								}
							}

							if (myReader != null)
							{
								myReader.Close();
								myReader = null;
							}

							if (ipRemoteDb != null)
							{
								ipRemoteDb.Destroy();
								ipRemoteDb = null;
							}

							//If wee have to do something
							if (results2 != null && results2.Count > 0)
							{
								foreach (KeyValuePair<int, List<int>> item in results2)
								{
									Log.CLog.Log.AddLog(m_LogType, "privatePerformBinRulesAsset InsertElemInBin : " + item.Key);
									InsertElemInBin(item.Key, item.Value.ToArray(), BinElemType.TYPE_BINELEM_PLAYLIST, true);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		private void privatePerformBinRulesTimeLine(bool _IsLsmID, int[] _IDs)
		{
			IpdDataObject.BinRules binRulesColumnType = null;
			List<BinRules> results = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			Dictionary<int, List<int>> results2 = null;
			StringBuilder sqlQuery = new StringBuilder(),
						  sqlUnion = new StringBuilder();

			SqlDataReader myReader = null;

			try
			{
				if (_IDs != null && _IDs.Length > 0)
				{
					sqlQuery.Append("SELECT * FROM BinRules WHERE (TimelineSQL IS NOT NULL) AND ValidityFrom <= @1 AND ValidityTo >= @1;");

					binRulesColumnType = new IpdDataObject.BinRules();
					results = new List<BinRules>();

					if (binRulesColumnType.SelectFromDB(sqlQuery.ToString(), new object[] { GetBinRulesRelevantDate() }, false, out results) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK && results.Count > 0)
					{
						sqlQuery = new StringBuilder();
						foreach (IpdDataObject.BinRules rule in results)
						{
							sqlUnion = new StringBuilder();

							sqlUnion.Append("SELECT " + rule.BinID.Value + " AS BinID, Timeline.ID FROM Timeline "
								+ rule.TimelineSQL.Value
								+ " AND NOT EXISTS (SELECT 0 FROM BinElem WHERE BinID = " + rule.BinID.Value + " AND ElemID = Timeline.ID AND ElemType = " + ((byte)BinElemType.TYPE_BINELEM_TIMELINE).ToString() + ") ");

							if (_IsLsmID)
							{
								sqlUnion = sqlUnion.Replace("1=1", "Timeline.LsmSerialNum = " + _IDs[0].ToString());
							}
							else
							{
								StringBuilder strIN = new StringBuilder("Timeline.ID IN (0,");

								for (int i = 0; i < _IDs.Length; i++)
								{
									strIN.Append(_IDs[i] + ",");
								}
								sqlUnion = sqlUnion.Replace("1=1", strIN.ToString().TrimEnd(',') + ")");
							}

							if (sqlQuery.Length > 0)
							{
								sqlQuery.Append(" UNION ");
							}
							sqlQuery.Append(sqlUnion);
						}

						if (sqlQuery.Length > 0)
						{
							ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("PerformBinRulesAsset", m_LogType);

							if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery.ToString()))
							{
								results2 = new Dictionary<int, List<int>>();
								int tmpBinID;
								int tmpAssetID;
								while (myReader.Read())
								{
									tmpBinID = myReader.GetInt32(0);
									tmpAssetID = myReader.GetInt32(1);

									if (!results2.ContainsKey(tmpBinID))
									{
										results2.Add(tmpBinID, new List<int>());
									}

									if (!results2[tmpBinID].Contains(tmpAssetID))
									{
										results2[tmpBinID].Add(tmpAssetID);
									}
								}
							}

							if (myReader != null)
							{
								myReader.Close();
								myReader = null;
							}

							if (ipRemoteDb != null)
							{
								ipRemoteDb.Destroy();
								ipRemoteDb = null;
							}

							//If wee have to do something
							if (results2 != null && results2.Count > 0)
							{
								foreach (KeyValuePair<int, List<int>> item in results2)
								{
									Log.CLog.Log.AddLog(m_LogType, "privatePerformBinRulesTimeline InsertElemInBin : " + item.Key);
									InsertElemInBin(item.Key, item.Value.ToArray(), BinElemType.TYPE_BINELEM_TIMELINE, true);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		private void privatePerformBinRulesAssetItem(List<int> _AssetItemID)
		{
			int assetid = 0;
			List<int> targetAssetid = new List<int>();
			string assetName = string.Empty;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			StringBuilder sqlSelect = new StringBuilder();
			SqlDataReader myReader = null;

			try
			{
				if (_AssetItemID != null && _AssetItemID.Count > 0)
				{
					sqlSelect.Append("SELECT AssetID, Name FROM AssetItem WHERE ID IN(");
					for (int i = 0; i < _AssetItemID.Count; i++)
					{
						sqlSelect.Append(_AssetItemID[i] + ",");
					}
					sqlSelect.Append("0)");

					ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("PerformBinRulesAssetItem", m_LogType);
					ipRemoteDb.Select(ref myReader, sqlSelect.ToString());

					while (myReader.Read())
					{
						assetid = 0;
						assetName = string.Empty;
						assetid = myReader.GetInt32(0);

						if (!myReader.IsDBNull(1))
						{
							assetName = myReader.GetString(1);
						}

						Log.CLog.Log.AddLog(m_LogType, "PerformBinRulesAssetItem --- AssetItemID = " + _AssetItemID + " --- AssetID = " + assetid + " --- AssetItemName = " + assetName);
						targetAssetid.Add(assetid);
					}

					if (targetAssetid.Count > 0)
					{
						lock (m_lockListBinTreatmentRequest)
						{
							m_ListBinTreatmentRequest.Add(BinTreatmentRequestType.PerformBinRulesAsset, targetAssetid, null);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		private void privatePerformBinRules(RenlaNix.CIPRemoteConstants.PerformBinRulesEventElemType _type, int[] _elemsID)
		{
			List<int> assetids = new List<int>();

			try
			{
				assetids.AddRange(_elemsID);

				switch (_type)
				{
					case RenlaNix.CIPRemoteConstants.PerformBinRulesEventElemType.ASSET:
						lock (m_lockListBinTreatmentRequest)
						{
							m_ListBinTreatmentRequest.Add(BinTreatmentRequestType.PerformBinRulesAsset, assetids, null);
						}
						break;

					case RenlaNix.CIPRemoteConstants.PerformBinRulesEventElemType.ASSET_ITEM:
						privatePerformBinRulesAssetItem(assetids);
						break;

					case RenlaNix.CIPRemoteConstants.PerformBinRulesEventElemType.PLAYLIST:
						lock (m_lockListBinTreatmentRequest)
						{
							m_ListBinTreatmentRequest.Add(BinTreatmentRequestType.PerformBinRulesPlaylist, assetids, null);
						}
						break;
					case RenlaNix.CIPRemoteConstants.PerformBinRulesEventElemType.TIMELINE:
						lock (m_lockListBinTreatmentRequest)
						{
							m_ListBinTreatmentRequest.Add(BinTreatmentRequestType.PerformBinRulesTimeLine, assetids, null);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void privateApplyBinRules(int _BinID, BinElemType _Type)
		{
			IpdDataObject.BinRules binRulesColumnType = null;
			List<int> results = null;
			string sqlQuery = string.Empty;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader myReader = null;

			try
			{
				binRulesColumnType = new IpdDataObject.BinRules();
				binRulesColumnType.BinID.Value = _BinID;

				if (binRulesColumnType.LoadFromDB(false))
				{
					switch (_Type)
					{
						case BinElemType.TYPE_BINELEM_ASSET:
							if (((Int16)binRulesColumnType.IsFilter.Value & (Int16)eBinRulesFilter.FILTER) == (Int16)eBinRulesFilter.FILTER)
							{
								sqlQuery = binRulesColumnType.AssetSQL.Value;
								sqlQuery = "SELECT Asset.ID FROM Asset " + sqlQuery
									+ " AND EXISTS(SELECT 0 FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND (AssetItem.Type="
									+ (byte)2 + " OR AssetItem.LsmID<>0)) " 
									+ " AND NOT EXISTS (SELECT 0 FROM BinElem WHERE BinElem.BinID = " + binRulesColumnType.BinID.Value + " AND BinElem.ElemID = Asset.ID AND BinElem.ElemType = " + ((byte)BinElemType.TYPE_BINELEM_ASSET).ToString() + ") ";
							}
							break;
						case BinElemType.TYPE_BINELEM_PLAYLIST:
							if (((Int16)binRulesColumnType.IsFilter.Value & (Int16)eBinRulesFilter.FILTER2) == (Int16)eBinRulesFilter.FILTER2)
							{
								sqlQuery = binRulesColumnType.PlaylistSQL.Value;
								sqlQuery = "SELECT PlaylistItem.ID FROM PlaylistItem " + sqlQuery;
							}
							break;
						case BinElemType.TYPE_BINELEM_TIMELINE:
							if (((Int16)binRulesColumnType.IsFilter.Value & (Int16)eBinRulesFilter.FILTER3) == (Int16)eBinRulesFilter.FILTER3)
							{
								sqlQuery = binRulesColumnType.TimelineSQL.Value;
								sqlQuery = "SELECT Timeline.ID FROM Timeline " + sqlQuery;
							}
							break;
					}

					if (sqlQuery != string.Empty)
					{
						ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("ApplyBinRules", m_LogType);

						//Get element of the BinRules
						if ((TorvoLinCode)General.Default.OK == ipRemoteDb.Select(ref myReader, sqlQuery))
						{
							results = new List<int>();
							while (myReader.Read())
							{
								results.Add(myReader.GetInt32(0));
							}

							if (results != null && results.Count > 0)
							{
								InsertElemInBin(_BinID, results.ToArray(), _Type);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		void LogTableBin()
		{
			CIpRemoteDb.CIpRemoteDb myConnection = null;
			SqlDataReader reader = null;
			try
			{
				myConnection = new CIpRemoteDb.CIpRemoteDb("LogTableBin", m_LogType);

				Log.CLog.Log.AddLog(m_LogType, "#########  PRINT TABLE BIN ########");
				Log.CLog.Log.AddLog(m_LogType, "ID, [Left], [Right], [Level]");

				if ((TorvoLinCode)General.Default.OK == myConnection.Select(ref reader, "SELECT ID, [Left], [Right], [Level] FROM Bin ORDER BY [Left]"))
				{
					while (reader.Read())
					{
						Log.CLog.Log.AddLog(m_LogType, reader.GetInt32(0).ToString() + "\t" + reader.GetInt32(1).ToString() + "\t" + reader.GetInt32(2).ToString() + "\t" + reader.GetByte(3).ToString() + "\t");
					}
					reader.Close(); 
					reader = null;
				}
				Log.CLog.Log.AddLog(m_LogType, "###################################");
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}

					if (myConnection != null)
					{
						myConnection.Destroy();
						myConnection = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		#endregion Private methods
	}
}
