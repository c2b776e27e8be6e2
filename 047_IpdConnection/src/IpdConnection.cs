/*
 * Wraps two connections, an AVSP socket client and a remote database client, and keeps a connected
 * flag for each that callers read through properties. Every constructor funnels into
 * InitConnection, which builds the socket client, then either reuses an already initialized
 * database or builds one from the "Database" config section and an optional Version.config file.
 * Both clients report changes through events whose handlers refresh the matching flag and raise
 * StatusChanged. Dispose detaches those handlers before releasing both clients.
 */
using System;
using System.Configuration;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using RemotingManager;
using CAVSP;
using CIpRemoteDb;
using IpdDataObject;
using CLog = Log.CLog;

namespace IpdConnection
{
	[Serializable()]
	public class IpdConnection : RemotingManager.ICloseApp, IDisposable
	{
		#region Local variables
		/// <summary>
		/// Exceptions from every method here are logged under this static log type, not under the
		/// log type passed to a constructor.
		/// </summary>
		protected static int m_LogType = 51;
		#endregion

		#region Class scope variables
		private string m_ParentName = "";
		private CAVSP.CAVSP m_AVSP;
		private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
		private IpdDataObject.Version m_Version;
		private bool m_IsConnectedToDatabase;
		private bool m_IsConnectedToAVSP;
		private string m_DatabaseName;
		private string m_PrimaryServer;
		private string m_UserName;
		private string m_Password;
		private bool m_UseSecondaryServer;
		private string m_SecondaryServer;
		private string m_DatabaseVersion;
		#endregion

		/// <summary>
		/// Raised with null event args whenever either connected flag is recomputed, including once
		/// for each client during InitConnection.
		/// </summary>
		public event EventHandler StatusChanged;

		#region Public properties
		public CAVSP.CAVSP pAVSP
		{
			get
			{
				return(m_AVSP);
			}
		}
		public CIpRemoteDb.CIpRemoteDb pIpRemoteDb
		{
			get
			{
				return(m_IpRemoteDb);
			}
		}
		public bool IsConnectedToDatabase
		{
			get
			{
				return(m_IsConnectedToDatabase);
			}
		}
		public bool IsConnectedToAVSP
		{
			get
			{
				return(m_IsConnectedToAVSP);
			}
		}
		#endregion

		#region Constructors
		//prefered constructor
		public IpdConnection(string _ParentName, int _LogType, int _MySocketStaticType, params int[] _SocketStaticTypeMustBeConnected)
		{
			try
			{
				m_ParentName = _ParentName;
				// Constructor failures are logged and swallowed, so the object is still created;
				// check the connected flags rather than expecting an exception.
				InitConnection(_LogType, _MySocketStaticType, _SocketStaticTypeMustBeConnected);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		//ctor
		public IpdConnection(int _LogType, int _MySocketStaticType, params int[] _SocketStaticTypeMustBeConnected)
		{
			try
			{
				InitConnection(_LogType, _MySocketStaticType, _SocketStaticTypeMustBeConnected);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		//old ctor
		public IpdConnection(string _ParentName, int _LogType)
		{
			try
			{
				m_ParentName = _ParentName;
				// These constructors hard-code the socket type and the list of required socket
				// types that the other two constructors take as arguments.
				InitConnection(_LogType, 3, 1, 4, 6);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		//old ctor
		public IpdConnection(int _LogType)
		{
			try
			{
				InitConnection(_LogType, 3, 1, 4, 6);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		private void InitConnection(int _LogType, int _MySocketStaticType, params int[] _SocketStaticTypeMustBeConnected)
		{
			//Initialize AVSP socket connection
			try
			{
				m_Version = new IpdDataObject.Version((byte)1, (byte)1, (byte)1);
				// The socket type is cast to a byte in an unchecked context, so only its low 8
				// bits reach CAVSP; for example 259 becomes 3.
				m_AVSP = new CAVSP.CAVSP(m_Version, false, (byte)_MySocketStaticType, _SocketStaticTypeMustBeConnected);
				m_AVSP.ApplicationName = SystemInformation.ComputerName + "\\\\" + Application.ProductName + " (" + m_AVSP.MyCurrentSocketStatic.ToString() + ")";

				// The event is static on CAVSP, so this subscription keeps this instance reachable
				// until Dispose removes it.
				CAVSP.CAVSP.Event_AVSPConnectionChanged	+= new EventHandler(this.AVSPConnectionStatusChanged);
				if(m_AVSP.IsConnected)
				{
					m_IsConnectedToAVSP = true;
				}
				else
				{
					m_IsConnectedToAVSP = false;
				}
				//If someone is listening fire event
				if (StatusChanged != null)
					StatusChanged(this, null);

				//If an instance of the Database already exists then just use it and probably clicked connect
				//CIpRemoteDb.CIpRemoteDb.IsInitialized is true if another instance of the database already exists
				if(CIpRemoteDb.CIpRemoteDb.IsInitialized)
				{
					//Dont use these parameters because it will get the already initialized database
					m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb(m_ParentName, false, _LogType);
				}
				else
				{
					// A missing "Database" section yields null, and the branch below then builds
					// the database client with its short constructor.
					NameValueCollection parameters = (NameValueCollection)ConfigurationSettings.GetConfig("Database");
					
					//If there is no config file signal with null then attempt to make a default database connection
					if(parameters == null)
					{
						m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb(m_ParentName, false, _LogType);
					}
					else	//Read the config file for the database configuration
					{
						//get database configuration data
						m_DatabaseName		= parameters["DatabaseName"];
						m_PrimaryServer		= parameters["PrimaryServer"];
						m_UserName			= parameters["UserName"];
						m_Password			= parameters["Password"];
						// Only the exact string "1" enables the secondary server; any other value,
						// or a missing key, leaves it off.
						if(parameters["UseSecondaryServer"] == "1")
						{
							m_UseSecondaryServer	= true;
						}
						else
						{
							m_UseSecondaryServer	= false;
						}
						m_SecondaryServer	= parameters["SecondaryServer"];
						m_DatabaseVersion	= "";
						if(File.Exists(Application.StartupPath + "\\Version.config"))
						{
							XmlDocument doc = new XmlDocument();
							doc.Load(Application.StartupPath + "\\Version.config");
							// Scans the children of the document's last top-level node for a
							// "database" element, compared case-insensitively, and takes the text
							// of its "version" child; if several match, the last one wins, and if
							// none does the version stays empty.
							XmlNodeList nodes = doc.LastChild.ChildNodes;
							foreach(XmlNode node in nodes)
							{
								if(node.Name.ToLower() == "database")
								{
									foreach(XmlNode childNode in node.ChildNodes)
									{
										if(childNode.Name.ToLower() == "version")
										{
											m_DatabaseVersion = childNode.InnerText;
										}
									}
								}
							}						
						}

						//Initialize database instance with config file parameters
						m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb(m_ParentName, m_PrimaryServer, m_DatabaseName, m_UserName, m_Password, 5, m_UseSecondaryServer, m_SecondaryServer, m_DatabaseVersion, 2500, _LogType);
					}
				}      
				// The handler is attached and then called once by hand, so the database flag
				// reflects the current status straight away instead of waiting for the first
				// change.
				m_IpRemoteDb.StatusChanged += new EventHandler(this.DatabaseConnectionStatusChanged);
				DatabaseConnectionStatusChanged(null, null);
			}
			catch(System.Exception ex1)
			{
				// Any failure during setup leaves both flags false, even if the socket had
				// connected before the error.
				m_IsConnectedToDatabase = false;
				m_IsConnectedToAVSP = false;
				Log.CLog.Log.AddException(m_LogType, ex1);
			}
		}
		#endregion

		#region Destructor
		/// <summary>
		/// Detaching and releasing run in separate try blocks, so a failure while removing handlers
		/// still lets both clients be released. Removing with a new delegate works because
		/// delegates compare equal on target and method.
		/// </summary>
		public void Dispose()
		{
			try
			{
				CAVSP.CAVSP.Event_AVSPConnectionChanged -= new EventHandler(this.AVSPConnectionStatusChanged);
                m_IpRemoteDb.StatusChanged	-= new EventHandler(this.DatabaseConnectionStatusChanged);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			try
			{
				m_AVSP.Dispose();
				m_IpRemoteDb.Destroy();
			}		
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		
		#region Event handlers
		private void DatabaseConnectionStatusChanged(object sender, EventArgs e)
		{	
			try
			{
				// Only a Status of 1 counts as connected; every other value clears the flag.
				if(m_IpRemoteDb.Status == 1)
				{
					m_IsConnectedToDatabase = true;
				}
				else
				{
					m_IsConnectedToDatabase = false;
				}
				if (StatusChanged != null)
					StatusChanged(this, null);
			}
			catch(Exception ex)
			{		
				Log.CLog.Log.AddException(m_LogType, ex);		
				// If reading the status throws, the flag is forced false so an earlier true does
				// not linger, though StatusChanged is not raised on this path.
				m_IsConnectedToDatabase = false;
			}
		}

		//Receives if AVSP is connected
		private void AVSPConnectionStatusChanged(object sender, EventArgs e)
		{
			try
			{
				if(m_AVSP.IsConnected) 
				{
					m_IsConnectedToAVSP = true;
				}
				else
				{
					m_IsConnectedToAVSP = false;
				}
				if (StatusChanged != null)
					StatusChanged(this, null);
			}
			catch(Exception ex)
			{		
				Log.CLog.Log.AddException(m_LogType, ex);		
				m_IsConnectedToAVSP = false;
			}
		}
		#endregion

		#region ICloseApp Members

		public void CloseApp()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
