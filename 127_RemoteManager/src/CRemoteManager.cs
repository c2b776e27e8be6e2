/*
 * Loads the remote controllers described in the application's config file, groups them by serial
 * port, opens each port and keeps per-channel settings in the RemotePChannelConfig table. Callers
 * reach the single shared instance, whose LoadRemoteControlers reads the RemoteConnections element
 * and builds one RemoteControler per distinct ComPort. For each device element it calls
 * LoadLastConfiguration, which seeds default rows when none exist and then has LoadConfiguration
 * push the stored rows into the remotes' command sets. Save and SaveChannel later update single
 * rows keyed by machine GUID, port, device number and channel number. Each public method logs
 * exceptions rather than passing them to its caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.SqlClient;
using IPClipManager;
using DragDropManager;
using System.Windows.Forms;
using StatusPollingII;
using System.Xml;
using CAVSP;
using CIpRemoteDb;
using ChannelManager;
using UserManager;
using IpdConnection;

namespace RemoteManager
{
    public class CRemoteManager
    {
        /// <summary>
        /// Log category number sent with every log, error and exception entry this class writes.
        /// </summary>
        private const int m_LogType = 132;

        /// <summary>
        /// Created lazily by Instance() and then shared by all callers.
        /// </summary>
        private static CRemoteManager m_Instance = null;
        private static readonly object m_Lock = new object();
        /// <summary>
        /// Read from the Settings section and used as the first key of every query, so each machine
        /// only reads and writes its own rows.
        /// </summary>
        private Guid m_MachineGuid;

        /// <summary>
        /// Static flag that makes LoadRemoteControlers do its work once per process; it is set only
        /// at the end, so if an exception stops loading early, a later call clears the list and
        /// starts again.
        /// </summary>
        private static bool m_AlreadyLoaded = false;

        public RemoteControlManager ConfigForm;

        /// <summary>
        /// One entry per distinct ComPort; LoadConfiguration walks this list, so remotes must be
        /// added here before their stored rows can be applied.
        /// </summary>
        public List<RemoteControler> m_RemoteControlList = new List<RemoteControler>();

        private int m_ActualConfig = -1;

        #region Singleton

        private CRemoteManager()
        {
        }

        /// <summary>
        /// The lock stops two threads that call at the same time from each creating an instance;
        /// null is returned only after an exception has been logged.
        /// </summary>
        public static CRemoteManager Instance()
        {
            try
            {
                lock (m_Lock)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new CRemoteManager();
                    }
                    return m_Instance;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }
        #endregion

        public void LoadRemoteControlers()
        {
            try
            {
                if (!m_AlreadyLoaded)
                {
                    // A missing Settings section, a missing MachineGuid key or a value that is not
                    // a GUID throws here, is logged below and leaves nothing loaded.
                    NameValueCollection sAll = (NameValueCollection)System.Configuration.ConfigurationManager.GetSection("Settings");
                    string tmp = sAll.Get("MachineGuid");
                    m_MachineGuid = new Guid(tmp);

                    ConfigXmlDocument doc = new ConfigXmlDocument();
                    // The executable's own config file is loaded as plain XML so the
                    // RemoteConnections children can be walked node by node.
                    string sPath = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
                    doc.Load(sPath);

                    XmlNodeList list = doc.GetElementsByTagName("RemoteConnections");

                    Dictionary<string, RemoteControler> TempList = new Dictionary<string, RemoteControler>();

                    m_RemoteControlList.Clear();

                    // Only the first RemoteConnections element is used; if there is none, list[0]
                    // throws and the exception is logged below.
                    foreach (XmlNode node in list[0].ChildNodes)
                    {
                        // Comments and whitespace nodes are skipped, and so are RemoteB elements.
                        if (node is XmlElement && node.Name != "RemoteB")
                        {
                            string port = node.Attributes["ComPort"].Value;
                            // Devices sharing a port join one controller: two elements that both
                            // have ComPort COM3 give one RemoteControler holding two remotes.
                            if (TempList.ContainsKey(port))
                            {
                                TempList[port].AddRemote(node);
                            }
                            else
                            {
                                RemoteControler rm = new RemoteControler(node);
                                Log.CLog.Log.AddLog(m_LogType, "New remote controler : port " + port);
                                m_RemoteControlList.Add(rm);
                                TempList.Add(port, rm);
                            }
                            // Runs inside the loop once the node's remote has been added. Because
                            // it ends in LoadConfiguration, which reads rows for every remote
                            // listed so far, earlier remotes are loaded again as later nodes are
                            // processed.
                            LoadLastConfiguration((XmlElement)node);
                        }
                    }

                    // Ports are opened only after every node has been parsed and configured; a
                    // failed open is logged, but the other ports are still tried and the loaded
                    // flag is still set.
                    foreach (RemoteControler rm in m_RemoteControlList)
                    {
                        if (!rm.Open())
                        {
                            Log.CLog.Log.AddError(m_LogType, "Opening port failed");
                        }
                    }

                    m_AlreadyLoaded = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Counts the stored rows for this element's ComPort and Num. Only a RemoteP element builds
        /// a query. The element's ComPort and Num attributes must exist, or the lookup throws and
        /// is logged.
        /// </summary>
        public void LoadLastConfiguration(XmlElement _Node)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            object result = 0;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("LoadConfiguration", m_LogType);
                string request = string.Empty;
                switch (_Node.Name)
                {
                    case "RemoteP":
                        request =
                            "select count(1) from RemotePChannelConfig where MachineGuid = @1" +
                            " and ComPort = @2" +
                            " and Num = @3";
                        break;
                }

                ret = db.Scalar(ref result, request,
                    m_MachineGuid,                    
                    _Node.Attributes["ComPort"].Value,
                    _Node.Attributes["Num"].Value);     

                if (ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // A count of zero (or a null result) means the device has never been stored,
                    // so default rows are written first. Stored rows are then loaded in both
                    // cases, but only when the count query returned OK.
                    if (result == DBNull.Value || (int)result == 0)
                    {
                        InsertNewConfig(_Node);
                    }

                    LoadConfiguration();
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
                    if (result != null) { result = null; }
                    if (db != null) { db.Destroy(); db = null; }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Writes one default row per channel. With NbChannels 3, rows get ChannelNum 0, 1 and 2,
        /// each with ChannelSN 0, ChannelID 0 and the button actions Previous, Next, Pause, Play
        /// and GotoMarkIn in Prv, Nxt, Pau, Ply and Cue.
        /// </summary>
        private void InsertNewConfig(XmlElement _Node)
        {
            CIpRemoteDb.CIpRemoteDb db = null;

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
            SqlDataReader rdr = null;

            // This is created outside the try block, so a failure here goes to
            // LoadLastConfiguration, which logs it.
            db = new CIpRemoteDb.CIpRemoteDb("InsertNewConfig", m_LogType);

            int rowAdded = 0;
            try
            {
                switch (_Node.Name)
                {
                    case "RemoteP":
                        // NbChannels is parsed again at each loop check; a value that is not a
                        // number throws at the first check, so no row is inserted.
                        for (int i = 0; i < int.Parse(_Node.Attributes["NbChannels"].Value); ++i)
                        {
                            string request = "insert into " +
                                "RemotePChannelConfig(MachineGuid, ComPort, Num, ChannelNum, ChannelSN, ChannelID, Prv, Nxt, Pau, Ply, Cue) " +
                                "values (@1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11)";

                            db.Insert(out rowAdded, 
                                request,
                                m_MachineGuid,                                
                                _Node.Attributes["ComPort"].Value,
                                _Node.Attributes["Num"].Value,
                                i,
                                0,
                                0,
                                RemotePChannel.RemotePAction.Previous.ToString(),
                                RemotePChannel.RemotePAction.Next.ToString(),
                                RemotePChannel.RemotePAction.Pause.ToString(),
                                RemotePChannel.RemotePAction.Play.ToString(),
                                RemotePChannel.RemotePAction.GotoMarkIn.ToString()
                                );
                        }
                        break;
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
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// For each 'P' remote of every controller, selects that device's rows and passes each row
        /// to the remote's LoadCommands together with its channel number. Other remote types are
        /// left unchanged.
        /// </summary>
        private void LoadConfiguration()
        {
            CIpRemoteDb.CIpRemoteDb db = null;

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
            SqlDataReader rdr = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("LoadConfiguration", m_LogType);

                foreach (RemoteControler rc in m_RemoteControlList)
                {
                    foreach (IRemote ir in rc.m_IRemoteList)
                    {
                        switch (ir.Type())
                        {
                            case 'P':
                                string request =
                                    "select * from RemotePChannelConfig where MachineGuid = @1 and ComPort = @2 and Num = @3";

                                // Device() is turned into a string and then an int so it matches
                                // the numeric Num column.
                                db.Select(ref rdr, request,
                                    m_MachineGuid,
                                    rc.m_Port,
                                    int.Parse(ir.Device().ToString()));

                                while (rdr.Read())
                                {
                                    // Column index 3 of select * is the fourth column, which is
                                    // ChannelNum if the table keeps the order that InsertNewConfig
                                    // lists.
                                    ir.LoadCommands(rdr, rdr.GetInt32(3));
                                }
                                // The reader is closed before the next Select reuses the variable;
                                // the finally block also closes the last one if an exception
                                // skipped this.
                                rdr.Close();
                                break;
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
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }        
        }

        /// <summary>
        /// Stores one button action for one channel row, chosen by machine, port, device and
        /// channel number.
        /// </summary>
        public void Save(string _Port, int _Device, int _ChannelNum, string column, string action)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
            SqlDataReader rdr = null;
            int NbRowsAffect = 0;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("Save", m_LogType);

                // A column name cannot be passed as a query parameter, so it is put in square
                // brackets with any closing bracket doubled: "Ply" becomes "[Ply]" and "a]b"
                // becomes "[a]]b]". The action value itself goes in as parameter @1.
                string quotedColumn = "[" + column.Replace("]", "]]") + "]";

                // If no row matches, the update changes nothing and no row is created; the return
                // code and the row count are not checked.
                ret = db.Update(out NbRowsAffect, "update RemotePChannelConfig set " + quotedColumn + " = @1 where MachineGuid = @2 and ComPort = @3 and Num = @4 and ChannelNum = @5",
                    action,                    
                    m_MachineGuid,
                    _Port,
                    _Device,
                    _ChannelNum);              
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            } 
        }

        /// <summary>
        /// Stores the serial number and byte id linked to one channel row, using the same key
        /// columns as Save.
        /// </summary>
        public void SaveChannel(string _Port, int _Device, int _ChannelNum, int _ChannelSN, byte _ChannelId)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
            SqlDataReader rdr = null;
            int NbRowsAffect = 0;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("SaveChannel", m_LogType);

                ret = db.Update(out NbRowsAffect, "update RemotePChannelConfig set ChannelSN = @1, ChannelId = @2 where MachineGuid = @3 and ComPort = @4 and Num = @5 and ChannelNum = @6",
                    _ChannelSN,
                    _ChannelId,
                    m_MachineGuid,
                    _Port,
                    _Device,
                    _ChannelNum);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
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
