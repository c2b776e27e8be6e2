/*
 * Two plain holder classes keep configuration values as text: CPortConfig holds twenty-one port
 * settings, some as single values and some as start/end or min/max pairs, and CMultiCastAdr holds
 * four numbered address slots. Each class has a constructor that calls its Reset method, so every
 * field starts as an empty string rather than null. The properties are direct get/set
 * pass-throughs with no parsing, trimming or range checks. Any conversion to numbers or addresses,
 * and any check that a value is usable, is left to whoever reads these objects.
 */
namespace Remote_Installer
{
    /// <summary>
    /// Holds port settings as strings, so a value like "8080" stays text until a caller parses it,
    /// and a value that is not a number is stored without complaint.
    /// </summary>
    public class CPortConfig
    {
        /// <summary>
        /// Backing fields for the properties below; each one is set to "" by Reset, so after
        /// construction none is null.
        /// </summary>
        private string m_IpdCommPort;
        private string m_RoutageRemotePort;
        private string m_VtrEngineRemotePort;
        private string m_IpSchedulerRemotePort;
        private string m_SynchroDBRemotePort;
        private string m_DBActiveXRemotePort;
        private string m_IpDirctorCloseAppPort;
        /// <summary>
        /// Start and end of a range are stored as two separate strings; nothing here checks that
        /// both are set, that they are numeric or that start is not greater than end.
        /// </summary>
        private string m_RemoteInstallerServerPortStart;
        private string m_RemoteInstallerServerPortEnd;
        /// <summary>
        /// Same start/end pattern as the pair above, with the same lack of ordering or format
        /// checks.
        /// </summary>
        private string m_MonitoringServerPortStart;
        private string m_MonitoringServerPortEnd;
        private string m_RemoteInstallerClientPort;
        private string m_RemoteInstallerClientInstallPort;
        private string m_RoutageUdpServerPort;
        private string m_RoutagePort;
        private string m_DriveDetectorPort;
        private string m_IPWSServicePort;
        private string m_IPWSServicePortClient;
        private string m_SoftwarePlayerPort;
        /// <summary>
        /// Min and max of a range, stored independently; a caller that sets only one side leaves
        /// the other at "" (or its earlier value), not at a computed default.
        /// </summary>
        private string m_SoftwarePlayerPortRangeMin;
        private string m_SoftwarePlayerPortRangeMax;

        /// <summary>
        /// Plain pass-through property: the setter stores whatever it is given, including null,
        /// which would undo the empty-string guarantee Reset gives.
        /// </summary>
        public string IpdCommPort
        {
            get
            {
                return this.m_IpdCommPort;
            }
            set
            {
                this.m_IpdCommPort = value;
            }
        }

        public string RoutageRemotePort
        {
            get
            {
                return this.m_RoutageRemotePort;

            }
            set
            {
                this.m_RoutageRemotePort = value;
            }
        }

        public string VtrEngineRemotePort
        {
            get
            {
                return this.m_VtrEngineRemotePort;
            }
            set
            {
                this.m_VtrEngineRemotePort = value;
            }
        }

        public string IpSchedulerRemotePort
        {
            get
            {
                return this.m_IpSchedulerRemotePort;
            }
            set
            {
                this.m_IpSchedulerRemotePort = value;
            }
        }

        public string SynchroDBRemotePort
        {
            get
            {
                return this.m_SynchroDBRemotePort;
            }
            set
            {
                this.m_SynchroDBRemotePort = value;
            }
        }

        public string DBActiveXRemotePort
        {
            get
            {

                return this.m_DBActiveXRemotePort;
            }
            set
            {
                this.m_DBActiveXRemotePort = value;
            }
        }

        public string IpDirctorCloseAppPort
        {
            get
            {
                return this.m_IpDirctorCloseAppPort;
            }
            set
            {
                this.m_IpDirctorCloseAppPort = value;
            }
        }

        /// <summary>
        /// Reads back exactly what was set; to use this as a numeric lower bound a caller must
        /// parse it and handle "" for the unset case.
        /// </summary>
        public string RemoteInstallerServerPortStart
        {
            get
            {
                return this.m_RemoteInstallerServerPortStart;
            }
            set
            {
                this.m_RemoteInstallerServerPortStart = value;
            }
        }

        public string RemoteInstallerServerPortEnd
        {
            get
            {
                return this.m_RemoteInstallerServerPortEnd;
            }
            set
            {
                this.m_RemoteInstallerServerPortEnd = value;
            }
        }

        public string MonitoringServerPortStart
        {
            get
            {
                return this.m_MonitoringServerPortStart;
            }
            set
            {
                this.m_MonitoringServerPortStart = value;
            }
        }

        public string MonitoringServerPortEnd
        {
            get
            {
                return this.m_MonitoringServerPortEnd;
            }
            set
            {
                this.m_MonitoringServerPortEnd = value;
            }
        }

        public string RemoteInstallerClientPort
        {
            get
            {
                return this.m_RemoteInstallerClientPort;
            }
            set
            {
                this.m_RemoteInstallerClientPort = value;
            }
        }

        public string RemoteInstallerClientInstallPort
        {
            get
            {
                return this.m_RemoteInstallerClientInstallPort;
            }
            set
            {
                this.m_RemoteInstallerClientInstallPort = value;
            }
        }
        /// <summary>
        /// Same pass-through pattern as the other port properties; no link to RoutagePort below,
        /// each is set independently.
        /// </summary>
        public string RoutageUdpServerPort
        {
            get
            {
                return this.m_RoutageUdpServerPort;
            }
            set
            {
                this.m_RoutageUdpServerPort = value;
            }
        }
        public string RoutagePort
        {
            get
            {
                return this.m_RoutagePort;
            }
            set
            {
                this.m_RoutagePort = value;
            }
        }
        public string DriveDetectorPort
        {
            get
            {
                return this.m_DriveDetectorPort;
            }
            set
            {
                this.m_DriveDetectorPort = value;
            }
        }

        public string IPWSServicePort
        {
            get
            {
                return this.m_IPWSServicePort;
            }
            set
            {
                this.m_IPWSServicePort = value;
            }
        }

        public string IPWSServicePortClient
        {
            get
            {
                return this.m_IPWSServicePortClient;
            }
            set
            {
                this.m_IPWSServicePortClient = value;
            }
        }

        /// <summary>
        /// SoftwarePlayerPort is separate from the min/max pair below; nothing ties it to lie
        /// inside that range.
        /// </summary>
        public string SoftwarePlayerPort
        {
            get
            {
                return this.m_SoftwarePlayerPort;
            }
            set
            {
                this.m_SoftwarePlayerPort = value;
            }
        }

        public string SoftwarePlayerPortRangeMin
        {
            get
            {
                return this.m_SoftwarePlayerPortRangeMin;
            }
            set
            {
                this.m_SoftwarePlayerPortRangeMin = value;
            }
        }

        public string SoftwarePlayerPortRangeMax
        {
            get
            {
                return this.m_SoftwarePlayerPortRangeMax;
            }
            set
            {
                this.m_SoftwarePlayerPortRangeMax = value;
            }
        }

        /// <summary>
        /// Calling Reset here is what makes a fresh instance hold "" in every field instead of the
        /// default null for strings.
        /// </summary>
        public CPortConfig()
        {
            this.Reset();

        } 

        /// <summary>
        /// Reassigns all twenty-one fields to "", which both initialises a new object and clears a
        /// reused one. When adding a field, add a line here as well, or the new field will be null
        /// after construction and keep stale data after a later Reset.
        /// </summary>
        public void Reset()
        {
            this.m_IpdCommPort = "";
            this.m_RoutageRemotePort = "";
            this.m_VtrEngineRemotePort = "";
            this.m_IpSchedulerRemotePort = "";
            this.m_SynchroDBRemotePort = "";
            this.m_DBActiveXRemotePort = "";
            this.m_IpDirctorCloseAppPort = "";
            this.m_RemoteInstallerServerPortStart = "";
            this.m_RemoteInstallerServerPortEnd = "";
            this.m_MonitoringServerPortStart = "";
            this.m_MonitoringServerPortEnd = "";
            this.m_RemoteInstallerClientPort = "";
            this.m_RemoteInstallerClientInstallPort = "";
            this.m_RoutageUdpServerPort = "";
            this.m_RoutagePort = "";
            this.m_DriveDetectorPort = "";
            this.m_IPWSServicePort = "";
            this.m_IPWSServicePortClient = "";
            this.m_SoftwarePlayerPort = "";
            this.m_SoftwarePlayerPortRangeMin = "";
            this.m_SoftwarePlayerPortRangeMax = "";
        }


    }

    /// <summary>
    /// Holds four address slots as separate fields numbered 0 to 3 rather than as an array, so code
    /// cannot loop over them and must name each slot.
    /// </summary>
    public class CMultiCastAdr
    {
        /// <summary>
        /// Backing fields, each set to "" by Reset.
        /// </summary>
        private string m_MultiCastAdr0;
        private string m_MultiCastAdr1;
        private string m_MultiCastAdr2;
        private string m_MultiCastAdr3;
        /// <summary>
        /// Pass-through property; the setter accepts any string, including null or text that is not
        /// an address.
        /// </summary>
        public string MultiCastAdr0
        {
            get
            {
                return this.m_MultiCastAdr0;
            }
            set
            {
                this.m_MultiCastAdr0 = value;
            }
        }
        public string MultiCastAdr1
        {
            get
            {
                return this.m_MultiCastAdr1;
            }
            set
            {
                this.m_MultiCastAdr1 = value;
            }
        }
        public string MultiCastAdr2
        {
            get
            {
                return this.m_MultiCastAdr2;
            }
            set
            {
                this.m_MultiCastAdr2 = value;
            }
        }
        public string MultiCastAdr3
        {
            get
            {
                return this.m_MultiCastAdr3;
            }
            set
            {
                this.m_MultiCastAdr3 = value;
            }
        }

        /// <summary>
        /// As in CPortConfig, Reset gives every slot "" on construction.
        /// </summary>
        public CMultiCastAdr()
        {
            this.Reset();

        }

        /// <summary>
        /// Clears all four slots to ""; a new slot field must also be added here to get the same
        /// starting value.
        /// </summary>
        public void Reset()
        {
            this.m_MultiCastAdr0 = "";
            this.m_MultiCastAdr1 = "";
            this.m_MultiCastAdr2 = "";
            this.m_MultiCastAdr3 = "";

        }
    }
}
