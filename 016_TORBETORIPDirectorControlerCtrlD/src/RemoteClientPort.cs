/*
 * Holds one port assignment of a remote client (user number, port name, application type, machine
 * name) and keeps the parent client's VTR entry list and remote config list in step when the port
 * or type changes. Setting Port calls UpdateRemoteClientPort, which moves entries still on the old
 * port name over to the new one. Setting Type calls UpdateRemoteClientApplication, which moves the
 * entry on this port between the VTR list and the remote list, reusing this object's own
 * RemoteConfig and VtrConfig. Neither sync runs until parentRemoteClient is set and the property
 * already had a non-null value. Exceptions are logged, not thrown. CompareTo orders ports by user
 * number, then by port name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// The IComparable implementation lets lists of ports be sorted by user and port name.
    /// </summary>
    internal class RemoteClientPort : ICtrlRemoteClientPort, IComparable<ICtrlRemoteClientPort>
    {

        #region Private Variables
        private int            m_NumUser;
        private string         m_Type;
        private string         m_Port;
        private string         m_MachineName;
        /// <summary>
        /// Created in the constructor. When the type changes, this same instance is added to the
        /// parent's remote config list.
        /// </summary>
        private ICtrlRemoteConfig m_RemoteConfig;
        /// <summary>
        /// Created in the constructor. When the type changes to a VTR application, this same
        /// instance is added to the parent's VTR entry list.
        /// </summary>
        private ICtrlVtrEntryConfig m_VtrConfig;
        private List<string>   m_PortTypeValues;
        private List<string>   m_ApplicationTypeValues;
        private ICtrlRemoteClient m_parentRemoteClient;
        /// <summary>
        /// Only UpdateRemoteClientPort reads this flag. When false, a Port change just stores the
        /// value, while Type changes still move entries between the lists.
        /// </summary>
        private bool            m_UpdateOtherPorts;
        #endregion

        #region Public Properties
        /// <summary>
        /// Enable or disable update when ports are changed in other remote client ports
        /// </summary>
        public bool UpdateOtherPorts
        {
            get { return m_UpdateOtherPorts; }
            set { if ( m_UpdateOtherPorts != value) { m_UpdateOtherPorts = value; }  }
        }
        public int NumUser
        {
            get { return m_NumUser; }
            set { if ( m_NumUser != value ) { m_NumUser = value; } }
        }
        public string Port
        {
            get { return m_Port; }
            set 
            {
                if ( m_Port != value)
                {
                    // The old name is kept because UpdateRemoteClientPort searches for entries
                    // still holding it and writes the new m_Port into them, so m_Port must be
                    // assigned first.
                    string oldValue =  m_Port;
                    m_Port = value;
                    UpdateRemoteClientPort( oldValue);
                }
            }
        }
        public string Type
        {
            get { return m_Type; }
            set 
            { 
                if ( m_Type != value ) 
                {
                    // The old type is passed on so UpdateRemoteClientApplication can match it
                    // against the remote entry's one-letter type code.
                    string oldValue = m_Type;
                    m_Type = value;
                    UpdateRemoteClientApplication( oldValue);
                } 
            }
        }
        public string MachineName
        {
            get { return m_MachineName; }
            set { if ( m_MachineName != value) {m_MachineName = value;} }
        }

        /// <summary>
        /// Remote Config that may be associated.
        /// </summary>
        public ICtrlRemoteConfig RemoteConfig
        {
            get { return m_RemoteConfig; }
            set
            {
                if (m_RemoteConfig != value)
                {
                    m_RemoteConfig = value;
                }
            }
        }

        /// <summary>
        /// Vtr Config that may be associated.
        /// </summary>
        public ICtrlVtrEntryConfig VtrConfig
        {
            get { return m_VtrConfig; }
            set
            {
                if (m_VtrConfig != value)
                {
                    m_VtrConfig = value;
                }
            }

        }
        /// <summary>
        /// The live list is returned, not a copy. UpdateRemoteClientApplication relies on index 0
        /// and index 1 of ApplicationTypeValues, so reordering these lists changes the type
        /// mapping.
        /// </summary>
        public List<string> PortTypeValues
        {
            get { return m_PortTypeValues; }
        }
        public List<string> ApplicationTypeValues
        {
            get { return m_ApplicationTypeValues; }
        }
        public ICtrlRemoteClient parentRemoteClient
        {
            get { return m_parentRemoteClient; }
            set { if (this.m_parentRemoteClient != value) { this.m_parentRemoteClient = value; } }
        }
        #endregion

        /// <summary>
        /// The category under which every exception caught in this class is logged.
        /// </summary>
        protected string m_LogType = "RemoteClientPort";

        public RemoteClientPort()
        {
            m_UpdateOtherPorts = true;
            m_PortTypeValues = new List<string>();
            m_ApplicationTypeValues = new List<string>();
            // Both configs are created at construction, so the null checks in the update methods
            // pass unless a caller assigns null.
            m_RemoteConfig = CtrlFactory.Instance.CreateICtrlRemoteConfig( m_LogType);
            m_VtrConfig = CtrlFactory.Instance.CreateICtrlVtrEntryConfig(m_LogType);
            
            // Add values for Port Type list
            m_PortTypeValues.Add("AVH-RS422-1");
            m_PortTypeValues.Add("AVH-RS422-2");
            m_PortTypeValues.Add("AVH-RS422-3");
            m_PortTypeValues.Add("AVH-RS422-4");
            m_PortTypeValues.Add("COM1");
            // Add values for Application Type list
            m_ApplicationTypeValues.Add("MPlay");
            m_ApplicationTypeValues.Add("BEPlay");
            m_ApplicationTypeValues.Add("Vtr Engine");
        }

        /// <summary>
        /// Renames the COM port of the first VTR entry and the first remote config whose ComPort
        /// equals the old port. For example, changing Port from "COM1" to "AVH-RS422-2" rewrites a
        /// VTR entry on "COM1" to "AVH-RS422-2". Each list is searched on its own, so at most one
        /// entry in each is changed.
        /// </summary>
        private void UpdateRemoteClientPort( string _oldvalue)
        {
            try
            {
                // A null old value means the port is being set for the first time, so there is
                // nothing to rename.
                if (m_UpdateOtherPorts && _oldvalue != null && this.parentRemoteClient != null)
                {
                    // switch port to com port of created/deleted vtr entry if it exists
                    if (this.VtrConfig != null &&
                        this.parentRemoteClient.VtrEngineConfig != null &&
                        this.parentRemoteClient.VtrEngineConfig.VtrEntries != null &&
                        this.parentRemoteClient.VtrEngineConfig.VtrEntries.Count > 0)
                    {
                        foreach (ICtrlVtrEntryConfig val in this.parentRemoteClient.VtrEngineConfig.VtrEntries)
                        {
                            // Entries with an empty ComPort are skipped. A null ComPort throws
                            // here, and the catch below logs it.
                            if (val.ComPort.Length > 0)
                            {
                                if (_oldvalue == val.ComPort)
                                {
                                    val.ComPort = this.m_Port;
                                    break;
                                }
                            }
                        }
                    }
                    // switch port to com port of created/deleted remote entry if it exists
                    if (this.RemoteConfig != null &&
                        this.parentRemoteClient.IPDirectorConfig != null &&
                        this.parentRemoteClient.IPDirectorConfig.RemoteConfigList != null &&
                        this.parentRemoteClient.IPDirectorConfig.RemoteConfigList.Count > 0)
                    {
                        // This search is independent of the VTR search above, so a matching remote
                        // config is renamed even if a VTR entry was already renamed.
                        foreach (ICtrlRemoteConfig val in this.parentRemoteClient.IPDirectorConfig.RemoteConfigList)
                        {
                            if (val.ComPort.Length > 0)
                            {
                                if (_oldvalue == val.ComPort)
                                {
                                    val.ComPort = this.m_Port;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }
        /// <summary>
        /// Moves the port's entry to the list that fits the new application type. It first looks
        /// for a VTR entry on the current port and turns it into a remote config. If none is found,
        /// it looks for a remote config on the port and either recodes its type or turns it into a
        /// VTR entry. Unlike the port sync, this does not check UpdateOtherPorts.
        /// </summary>
        private void UpdateRemoteClientApplication( string _oldvalue)
        {
            try
            {
                bool bPortFound = false;
                if (_oldvalue != null && this.parentRemoteClient != null)
                {
                    // switch port found in vtr entry to remote entry if it exists
                    if (this.VtrConfig != null &&
                        this.parentRemoteClient.VtrEngineConfig != null &&
                        this.parentRemoteClient.VtrEngineConfig.VtrEntries != null &&
                        this.parentRemoteClient.VtrEngineConfig.VtrEntries.Count > 0)
                    {
                        foreach (ICtrlVtrEntryConfig val in this.parentRemoteClient.VtrEngineConfig.VtrEntries)
                        {
                            if (val.ComPort.Length > 0)
                            {
                                if (this.m_Port == val.ComPort)
                                {
                                    // The VTR entry's serial settings are copied into this port's
                                    // own RemoteConfig, which then replaces the VTR entry in the
                                    // parent's lists.
                                    this.RemoteConfig.ComPort = val.ComPort;
                                    this.RemoteConfig.BaudRate = val.BaudRate;
                                    this.RemoteConfig.DataBits = val.DataBits;
                                    this.RemoteConfig.Parity = val.Parity;
                                    this.RemoteConfig.StopBits = val.StopBits;
                                    this.RemoteConfig.Name = "new entry";
                                    // If the new type is neither MPlay nor BEPlay,
                                    // RemoteConfig.Type keeps whatever value it had.
                                    if (this.m_Type == ApplicationTypeValues[1])
                                        this.RemoteConfig.Type = "B";
                                    else if (this.m_Type == ApplicationTypeValues[0])
                                        this.RemoteConfig.Type = "P";

                                    this.parentRemoteClient.IPDirectorConfig.RemoteConfigList.Add(this.RemoteConfig);
                                    this.parentRemoteClient.VtrEngineConfig.VtrEntries.Remove(val);
                                    this.VtrConfig.Name = null;
                                    bPortFound = true;
                                    // The loop ends right after VtrEntries.Remove, so the
                                    // enumerator is never advanced over the changed list.
                                    break;
                                }
                            }
                        }
                    }
                    // switch port found in remote entry to vtr entry if it exists
                    if (!bPortFound && this.RemoteConfig != null &&
                        this.parentRemoteClient.IPDirectorConfig != null &&
                        this.parentRemoteClient.IPDirectorConfig.RemoteConfigList != null &&
                        this.parentRemoteClient.IPDirectorConfig.RemoteConfigList.Count > 0)
                    {
                        foreach (ICtrlRemoteConfig remoteC in this.parentRemoteClient.IPDirectorConfig.RemoteConfigList)
                        {
                            if (remoteC.ComPort.Length > 0)
                            {
                                if (this.m_Port == remoteC.ComPort)
                                {
                                    // The old application name is turned into its code so it can
                                    // be compared with remoteC.Type. For example, "BEPlay" becomes
                                    // "B".
                                    if (_oldvalue == ApplicationTypeValues[1])
                                        _oldvalue = "B";
                                    else if (_oldvalue == ApplicationTypeValues[0])
                                        _oldvalue = "P";
                                    if (remoteC.Type.Length > 0)
                                    {
                                        // Only a remote config whose type matches the old
                                        // application is changed. A config on the same port with a
                                        // different type is left as it is.
                                        if (_oldvalue == remoteC.Type)
                                        {
                                            // Switching between MPlay and BEPlay only recodes the
                                            // entry. For example, changing from "MPlay" to "Vtr
                                            // Engine" on "COM1" matches a "P" entry on COM1,
                                            // copies its serial settings into VtrConfig, adds
                                            // VtrConfig to the VTR list, and removes the remote
                                            // entry.
                                            if (this.m_Type == ApplicationTypeValues[1])
                                                remoteC.Type = "B";
                                            else if (this.m_Type == ApplicationTypeValues[0])
                                                remoteC.Type = "P";
                                            else
                                            {
                                                this.VtrConfig.ComPort = remoteC.ComPort;
                                                this.VtrConfig.BaudRate = remoteC.BaudRate;
                                                this.VtrConfig.DataBits = remoteC.DataBits;
                                                this.VtrConfig.Parity = remoteC.Parity;
                                                this.VtrConfig.StopBits = remoteC.StopBits;
                                                this.VtrConfig.Name = "new Vtr";

                                                this.parentRemoteClient.VtrEngineConfig.VtrEntries.Add(this.VtrConfig);
                                                this.parentRemoteClient.IPDirectorConfig.RemoteConfigList.Remove(remoteC);
                                                this.RemoteConfig.Name = null;
                                                
                                            }
                                        }
                                    }
                                    // The loop stops at the first remote config on this port,
                                    // whether or not its type matched, so later configs on the
                                    // same port are never examined.
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }

        // Implementation of the IComparable interface  
        public int CompareTo( ICtrlRemoteClientPort _other)
        {
            try
            {
                if (_other != null)
                {
                    // NumUser decides first. For example, user 2 against user 3 gives -1 whatever
                    // the ports are. Ties are ordered by string.Compare on Port, which uses the
                    // current culture, while equality is tested with ==.
                    if (NumUser < _other.NumUser ||
                         (NumUser == _other.NumUser &&
                          string.Compare(Port, _other.Port) < 0))
                        return -1;
                    else
                        if (NumUser == _other.NumUser &&
                            Port == _other.Port)
                        return 0;
                    else
                        return 1;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // A null other object, or an exception, counts as equal. A sort
            // that includes such items has no defined order for them.
            return 0;
        }

    }
}
