/*
 * Holds one workstation's routing configuration and moves it between three forms: a big-endian
 * byte payload, XML files on disk, and independent copies. The constructor sets defaults, probes
 * for AVH, points SharedConfigFile at the shared routing folder, and reads the static
 * CheckRoutingConfig flag, which gates both file methods for every instance. ReadConfigFile loads
 * the USB physical-to-logical matrix first, because the port probe and the installer's USB entries
 * are both translated through it. Installer connections are kept only when the probe also found
 * them. SaveConfigFile writes the matrix back and reverses that translation, and ToBytes and
 * FromBytes must keep the same field order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraSerial;

using System.Configuration;
using InfraAvhWrapper = TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    /// <summary>
    /// Each instance carries one workstation's settings: the installer-chosen connections, the
    /// ports actually found on the machine, the USB port matrix and the link counters taken from a
    /// debug file. All state is per instance except the static CheckRoutingConfig flag.
    /// </summary>
    class RoutageConfig : ILogicRoutageConfig 
    {
        /// <summary>
        /// False only while Version holds one of the two placeholder strings. The constructor sets
        /// "N/A", so a new instance reports not installed until Version is replaced, for example by
        /// FromBytes. ReadConfigFile never sets Version.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if ((Version == "N/A") || (Version == "Not Installed"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Static, so one value governs ReadConfigFile and SaveConfigFile of every instance. Each
        /// constructor call re-reads it from the CheckRoutingConfig app setting. When the key is
        /// absent the current value stays, and a value that bool.Parse rejects resets it to true.
        /// </summary>
        public static bool CheckRoutingConfig = true;

        #region Public Member

        /// <summary>
        /// Id of the workstation in the current workgroup.
        /// </summary>
        public UInt16 NumUser { get; set; }

        /// <summary>
        /// Name of the work group .
        /// </summary>
        public string WorkGroup { get; set; }

        /// <summary>
        /// version ot the current installation
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Connections list of the Installer for the current workstation.
        /// </summary>
        public List<ILogicConnection> Connections { get; set; }

        /// <summary>
        /// Connections available on the current workstation.
        /// </summary>
        public List<ILogicConnection> AvailableConnections { get; set; }

        /// <summary>
        /// If true, the routing tracing should be displayed.
        /// </summary>
        public bool DisplayTrace { get; set; }
                
        /// <summary>
        /// Status of the routing for the current workstation.
        /// </summary>
        public EnumStatus Status { get; set; }

        /// <summary>
        /// Path of the .txt routing file shared on the network.
        /// </summary>
        public string SharedConfigFile { get; set; }

        /// <summary>
        /// True if AVH is present on the system
        /// </summary>
        public bool IsAvhPresent { get; set; }

        /// <summary>
        /// Workstation description
        /// </summary>
        public string WorkstationDescription { get; set; }

        /// <summary>
        /// PcLink is the number of times the PC LINK cable
        /// went from unconnected to connected. (OF THIS workstation)
        /// </summary>
        public int PcLink { get; set; }
        /// <summary>
        /// XtLink is the number of times the XPT LINK cable
        /// went from unconnected to connected.(OF THIS workstation)
        /// </summary>
        public int XtLink { get; set; }   

        /// <summary>
        /// PcLinkUp is the number of times the PC LINK cable was connected during an instance, understand played, of routing for a player. (OF THIS workstation)
        /// </summary>
        public int PcLinkUp { get; set; } 

        /// <summary>
        /// number of times the STATUS XPT LINK cable was connected during an instance, understand played, of routing for a player. (OF THIS workstation)
        /// </summary>
        public int XtLinkUp   {get; set;}   

        /// <summary>
        /// The Physical to Logical matrice.
        /// </summary>
        public byte[] MatricePhysicalToLogical { get; set; }
      
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public RoutageConfig()
        {
            // 65535 is the UInt16 maximum and is the value held until a LocalHostId is read or
            // received.
            NumUser = 65535;
            WorkGroup = "Not Installed";
            Version = "N/A";
            WorkstationDescription = "";
            SharedConfigFile = "";
            Connections = new List<ILogicConnection>();
            DisplayTrace = false;
            Status = EnumStatus.Stopped;
            // The index is the physical USB port number minus one, and the value is the logical
            // number. With these defaults physical 1 maps to logical 3, 2 to 2, 3 to 1 and 4 to 4.
            // ToBytes, FromBytes, Clone and the file methods all use indexes 0 to 3, so the array
            // must keep four entries.
            MatricePhysicalToLogical = new byte[] { 3, 2, 1, 4 };
            PcLink = 0;
            XtLink = 0;
            PcLinkUp = 0;
            XtLinkUp = 0;
            try
            {
                // Any exception from the probe is treated as AVH absent, so construction does not
                // fail at this step.
                IsAvhPresent = InfraAvhWrapper.AvhWrapper.ExpIsAvhPresent();
            }
            catch
            {
                IsAvhPresent = false;
            }
            
            // USB Aailable connections
            AvailableConnections = new List<ILogicConnection>();
            // Only the first subfolder named currentversion is used. Without a routing folder, or
            // without such a subfolder, SharedConfigFile stays empty.
            if (LogicStatic.Instance.Paths.RoutageDir != null)
            {
                DirectoryInfo[] dirsRouting = LogicStatic.Instance.Paths.RoutageDir.GetDirectories("currentversion");
                if (dirsRouting.Length > 0)
                {
                    SharedConfigFile = dirsRouting[0].FullName + "\\" + "IpdRouting.txt";
                }
            }

            //  Flag checkRoutingConfig
            try
            {
                // An absent key leaves the static flag as an earlier instance or other code last
                // set it.
                if (ConfigurationManager.AppSettings["CheckRoutingConfig"] != null)
                {
                    CheckRoutingConfig = bool.Parse(ConfigurationManager.AppSettings["CheckRoutingConfig"]);
                }
            }
            catch
            {
                RoutageConfig.CheckRoutingConfig = true;
            }
        }

        /// <summary>
        /// Serialisation of the object.
        /// </summary>
        public byte[] ToBytes()
        {
            // Builds the payload that FromBytes reads, in this fixed order: user id, workgroup,
            // version, installer connections, trace flag, status, shared file path, four matrix
            // bytes, AVH flag, available connections, four link counters, workstation description.
            // Multi-byte numbers are big-endian. Strings are UTF-16 little-endian bytes preceded
            // by a two-byte byte count.
            ArrayList listData = new ArrayList();
            int i = 0;
            byte[] tmp;
            UInt16 uiLength;

            // id du poste
            listData.Add((byte)((NumUser & 0xff00) >> 8));
            // Big-endian: NumUser 4660 (0x1234) is written as 0x12 then 0x34.
            listData.Add((byte)(NumUser & 0x00ff));

            // workgroup
            tmp = Encoding.Unicode.GetBytes(WorkGroup);
            // The prefix counts bytes, not characters: "AB" encodes to 4 bytes, written as 0x00
            // 0x04 followed by 0x41 0x00 0x42 0x00. The prefix holds only 16 bits.
            uiLength = (UInt16)tmp.Length;
            listData.Add((byte)((uiLength & 0xff00) >> 8));
            listData.Add((byte)(uiLength & 0x00ff));
            listData.AddRange(tmp);

            // version
            tmp = Encoding.Unicode.GetBytes(Version);
            uiLength = (UInt16)tmp.Length;
            listData.Add((byte)((uiLength & 0xff00) >> 8));
            listData.Add((byte)(uiLength & 0x00ff));
            listData.AddRange(tmp);

            // nb connexions
            listData.Add((byte)((Connections.Count & 0xff00) >> 8));
            // Each connection takes two bytes, its Type and its NumCom, each cast to a single
            // byte. Three connections give 0x00 0x03 followed by six bytes.
            listData.Add((byte)(Connections.Count & 0x00ff));
            for (i = 0; i < Connections.Count; i++)
            {
                listData.Add((byte)(Connections[i].Type));
                listData.Add((byte) Connections[i].NumCom);
            }

            // TraceEnabled
            listData.Add(Convert.ToByte(DisplayTrace));

            // status
            listData.Add((byte)Status);

            // routingfile
            tmp = Encoding.Unicode.GetBytes(SharedConfigFile);
            uiLength = (UInt16)tmp.Length;
            listData.Add((byte)((uiLength & 0xff00) >> 8));
            listData.Add((byte)(uiLength & 0x00ff));
            listData.AddRange(tmp);

            //Matrice Physical to Logical
            listData.Add(MatricePhysicalToLogical[0]);
            listData.Add(MatricePhysicalToLogical[1]);
            listData.Add(MatricePhysicalToLogical[2]);
            listData.Add(MatricePhysicalToLogical[3]);

            //AVH Present
            listData.Add(Convert.ToByte(IsAvhPresent));

            // USB Available Connection
            listData.Add((byte)((AvailableConnections.Count & 0xff00) >> 8));
            // Same two-byte count and byte pairs as the installer connections, but this list holds
            // what the last probe found on the machine.
            listData.Add((byte)(AvailableConnections.Count & 0x00ff));
            for (i = 0; i < AvailableConnections.Count; i++)
            {
                listData.Add((byte)(AvailableConnections[i].Type));
                listData.Add((byte)AvailableConnections[i].NumCom);
            }

            //PcLink
            listData.Add((byte)((PcLink & 0xff000000) >> 24));
            listData.Add((byte)((PcLink & 0xff0000) >> 16));
            listData.Add((byte)((PcLink & 0xff00) >> 8));
            listData.Add((byte)(PcLink & 0x00ff));
            
            //XtLink
            listData.Add((byte)((XtLink & 0xff000000) >> 24));
            listData.Add((byte)((XtLink & 0xff0000) >> 16));
            listData.Add((byte)((XtLink & 0xff00) >> 8));
            listData.Add((byte)(XtLink & 0x00ff));
            
            //PcLinkUp  
            listData.Add((byte)((PcLinkUp & 0xff000000) >> 24));
            listData.Add((byte)((PcLinkUp & 0xff0000) >> 16));
            listData.Add((byte)((PcLinkUp & 0xff00) >> 8));
            listData.Add((byte)(PcLinkUp & 0x00ff));
            
            //XtLinkUp
            listData.Add((byte)((XtLinkUp & 0xff000000) >> 24));
            listData.Add((byte)((XtLinkUp & 0xff0000) >> 16));
            listData.Add((byte)((XtLinkUp & 0xff00) >> 8));
            listData.Add((byte)(XtLinkUp & 0x00ff));
            
            // workstation description
            tmp = Encoding.Unicode.GetBytes(WorkstationDescription);
            uiLength = (UInt16)tmp.Length;
            listData.Add((byte)((uiLength & 0xff00) >> 8));
            listData.Add((byte)(uiLength & 0x00ff));
            listData.AddRange(tmp);

            // Array copy
            tmp = new byte[listData.Count];
            for (i = 0; i < listData.Count; i++)
            {
                tmp[i] = (byte)listData[i];
            }
            return tmp;

        }

        /// <summary>
        /// Deserialize the object.
        /// </summary>
        public void FromBytes(byte[] _data)
        {
            // Reads fields in the order ToBytes writes them, calling CheckRemaining before each
            // read so that a short array raises ArgumentException rather than an index error.
            // Fields are assigned as they are read, so an exception leaves the earlier ones
            // already changed. Everything after SharedConfigFile is optional: each later group is
            // read only if bytes remain, and a missing group leaves those properties as they were.
            int uiIndex = 0;
            UInt16 i = 0;
            UInt16 uiLength = 0;
            Connection logiConnection;

            // id du poste
            CheckRemaining(_data, uiIndex, 2);
            // Big-endian: bytes 0x12 0x34 give 0x1234 = 4660.
            NumUser = (UInt16)((_data[uiIndex++]) << 8);
            NumUser += (UInt16)(_data[uiIndex++]);

            // route groupe
            CheckRemaining(_data, uiIndex, 2);
            uiLength = (ushort)(_data[uiIndex++] << 8);
            uiLength += _data[uiIndex++];
            // The declared byte count must fit in what remains. A prefix of 0x00 0x0A needs ten
            // more bytes.
            CheckRemaining(_data, uiIndex, uiLength);
            byte[] tmp = new byte[uiLength];
            Array.Copy(_data, uiIndex, tmp, 0, uiLength);
            WorkGroup = Encoding.Unicode.GetString(tmp);
            uiIndex += uiLength;
            
            // route groupe
            CheckRemaining(_data, uiIndex, 2);
            // Same length-prefixed layout, here for Version. A received Version other than the two
            // placeholders makes IsInstalled true.
            uiLength = (ushort)(_data[uiIndex++] << 8);
            uiLength += _data[uiIndex++];
            CheckRemaining(_data, uiIndex, uiLength);
            tmp = new byte[uiLength];
            Array.Copy(_data, uiIndex, tmp, 0, uiLength);
            Version = Encoding.Unicode.GetString(tmp);
            uiIndex += uiLength;

            // nb connexions
            CheckRemaining(_data, uiIndex, 2);
            uiLength = (ushort)(_data[uiIndex++] << 8);
            uiLength += _data[uiIndex++];
            // Each connection is two bytes, so a count of 3 needs 6 bytes. The check runs before
            // Clear, so a truncated list leaves the existing Connections untouched.
            CheckRemaining(_data, uiIndex, uiLength * 2);
            Connections.Clear();
            for (i = 0; i < uiLength; i++)
            {
                logiConnection = new Connection();
                // The byte is cast to ConnectionType without a range check, so whatever value
                // arrived is stored as the type.
                logiConnection.Type = (ConnectionType)_data[uiIndex++];
                logiConnection.NumCom = _data[uiIndex++];
                Connections.Add(logiConnection);
            }

            // One check covers both the trace byte and the status byte read right after it.
            CheckRemaining(_data, uiIndex, 2);
            // Any nonzero byte reads as true.
            DisplayTrace = Convert.ToBoolean(_data[uiIndex++]);

            // status
            Status = (EnumStatus)_data[uiIndex++];

            // routingfile
            CheckRemaining(_data, uiIndex, 2);
            // The shared file path uses the same two-byte byte-count prefix, and an empty path
            // arrives as 0x00 0x00.
            uiLength = (ushort)(_data[uiIndex++] << 8);
            uiLength += _data[uiIndex++];
            CheckRemaining(_data, uiIndex, uiLength);
            tmp = new byte[uiLength];
            Array.Copy(_data, uiIndex, tmp, 0, uiLength);
            SharedConfigFile = Encoding.Unicode.GetString(tmp);
            uiIndex += uiLength;

            // Each optional group is entered when at least one byte remains. Once entered, the
            // whole group must be present, or CheckRemaining throws.
            if (uiIndex < _data.Length)
            {
                //Matrice Pysical to Logical
                CheckRemaining(_data, uiIndex, 5);
                MatricePhysicalToLogical[0] = _data[uiIndex++];
                MatricePhysicalToLogical[1] = _data[uiIndex++];
                MatricePhysicalToLogical[2] = _data[uiIndex++];
                MatricePhysicalToLogical[3] = _data[uiIndex++];

                // AVH is present
                IsAvhPresent = Convert.ToBoolean(_data[uiIndex++]);
            }

            // Entered only when bytes remain after the matrix group, so a payload that ends there
            // keeps the available list the constructor or ReadConfigFile built.
            if (uiIndex < _data.Length)
            {
                // USB available connections
                CheckRemaining(_data, uiIndex, 2);
                uiLength = (ushort)(_data[uiIndex++] << 8);
                uiLength += _data[uiIndex++];
                // The check comes before Clear, so a short list leaves the current
                // AvailableConnections unchanged.
                CheckRemaining(_data, uiIndex, uiLength * 2);
                AvailableConnections.Clear();
                for (i = 0; i < uiLength; i++)
                {
                    logiConnection = new Connection();
                    logiConnection.Type = (ConnectionType)_data[uiIndex++];
                    logiConnection.NumCom = _data[uiIndex++];
                    AvailableConnections.Add(logiConnection);
                }
            }

            if (uiIndex < _data.Length)
            {
                // PcLink
                CheckRemaining(_data, uiIndex, 16);
                PcLink = _data[uiIndex++] << 24;
                PcLink += _data[uiIndex++] << 16;
                PcLink += _data[uiIndex++] << 8;
                PcLink += _data[uiIndex++];

                // XtLink
                XtLink = _data[uiIndex++] << 24;
                XtLink += _data[uiIndex++] << 16;
                XtLink += _data[uiIndex++] << 8;
                XtLink += _data[uiIndex++];

                // PcLinkUp
                PcLinkUp = _data[uiIndex++] << 24;
                PcLinkUp += _data[uiIndex++] << 16;
                PcLinkUp += _data[uiIndex++] << 8;
                PcLinkUp += _data[uiIndex++];

                // XtLinkUp
                XtLinkUp = _data[uiIndex++] << 24;
                XtLinkUp += _data[uiIndex++] << 16;
                XtLinkUp += _data[uiIndex++] << 8;
                XtLinkUp += _data[uiIndex++];
            }

            // The description is the last group, so after it any extra trailing bytes are ignored.
            if (uiIndex < _data.Length)
            {
                // workstation description
                CheckRemaining(_data, uiIndex, 2);
                uiLength = (ushort)(_data[uiIndex++] << 8);
                uiLength += _data[uiIndex++];
                CheckRemaining(_data, uiIndex, uiLength);
                tmp = new byte[uiLength];
                Array.Copy(_data, uiIndex, tmp, 0, uiLength);
                WorkstationDescription = Encoding.Unicode.GetString(tmp);
                uiIndex += uiLength;
            }
        }

        /// <summary>
        /// Throws when _data is null, when either number is negative, or when fewer than _count
        /// bytes remain after _index. For example, with 10 bytes, index 8 and count 4, only 2
        /// remain and it throws; count 2 would pass.
        /// </summary>
        private static void CheckRemaining(byte[] _data, int _index, int _count)
        {
            if (_data == null || _index < 0 || _count < 0 || _data.Length - _index < _count)
            {
                throw new ArgumentException("Routing configuration data is truncated.", "_data");
            }
        }

        /// <summary>
        /// Read config file
        /// </summary>
        public bool ReadConfigFile(string _FilePath, string _DebugFilePath, string _MatriceUsbPath)
        {
            // Returns false and logs under REMOTE_INSTALLER_CLIENT when any step throws, including
            // XML load errors, number parsing and matrix indexes. Steps that ran before the
            // failure keep their effect. With CheckRoutingConfig off nothing is read, only
            // WorkGroup changes and the result is true. A missing file of any of the three is
            // skipped, and the port probe runs unless the matrix step has already thrown.
            bool breturn = true;
            try
            {
                if (CheckRoutingConfig)
                {
                    XmlElement element;
                    ILogicConnection conn;
                    XmlDocument xmldoc = null;

                    //USB Physical to Logical
                    if (File.Exists(_MatriceUsbPath))
                    {
                        // The matrix is read first because both the USB probe and the installer
                        // USB entries below are translated through it.
                        xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;
                        xmldoc.Load(_MatriceUsbPath);
                        byte physical = 0, logical = 0;
                        // LastChild is the root element when it is the last top-level node, as in
                        // the file SaveConfigFile writes. Elements lacking either attribute are
                        // skipped, and physical ports not listed keep their current mapping.
                        // Physical must be 1 to 4: 0 or 5 indexes outside the array, which throws
                        // and makes the method return false. Example: Physical="1" Logical="2"
                        // stores 2 at index 0.
                        foreach (XmlNode xmlnode in xmldoc.LastChild.ChildNodes)
                        {
                            XmlElement xmlele = xmlnode as XmlElement;
                            if (xmlele != null && xmlele.HasAttribute("Physical") && xmlele.HasAttribute("Logical"))
                            {
                                physical = Byte.Parse(xmlele.GetAttribute("Physical"));
                                logical = Byte.Parse(xmlele.GetAttribute("Logical"));
                                MatricePhysicalToLogical[physical - 1] = logical;
                            }
                        }
                    }

                    // USB Aailable connections
                    AvailableConnections.Clear();
                    // The list is rebuilt from a probe of the machine. Serial ports 1 to 8 keep
                    // their own numbers, while USB ports 1 to 4 are stored under their logical
                    // number.
                    IInfraSerialPort port = InfraFactoryLogic.Instance.CreateIInfraSerialPort("RoutageConfig");

                    for (byte i = 1; i < 9; i++)
                    {
                        if (port.IsDeviceExist(InfraSerialType.ST_SERIE, i))
                        {
                            AvailableConnections.Add(LogicFactory.Instance.CreateILogicConnection("LogicRemoteProtocol", ConnectionType.CT_SERIE, i));
                        }
                    }

                    for (byte i = 1; i < 5; i++)
                    {
                        if (port.IsDeviceExist(InfraSerialType.ST_USB, i))
                        {
                            // Physical port i is looked up at index i - 1. With the default
                            // matrix, a device on physical USB 1 is added as USB 3.
                            AvailableConnections.Add(LogicFactory.Instance.CreateILogicConnection("LogicRemoteProtocol", ConnectionType.CT_USB, MatricePhysicalToLogical[i - 1]));
                        }
                    }
                    // Sorted with the default comparer for ILogicConnection, so the order follows
                    // the connection objects' own comparison.
                    AvailableConnections.Sort();

                    if (File.Exists(_FilePath))
                    {
                        xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;
                        xmldoc.Load(_FilePath);

                        // Config values
                        XmlNode nodeUSB = null;
                        XmlNode nodeCOM = null;
                        XmlNode nodeAppSettings = null;
                        // Only direct children of the root are scanned. Name matches ignore case
                        // and surrounding spaces. If several Usb or Serial nodes exist, the last
                        // one found wins.
                        XmlNodeList childNodes = xmldoc.LastChild.ChildNodes;
                        foreach (XmlNode node in childNodes)
                        {
                            if (node.Name.ToUpper().Trim() == "TRANSPORTS")
                            {
                                foreach (System.Xml.XmlNode subNode in node.ChildNodes)
                                {
                                    if (subNode.Name.ToUpper().Trim() == "USB")
                                    {
                                        nodeUSB = subNode;
                                    }
                                    if (subNode.Name.ToUpper().Trim() == "SERIAL")
                                    {
                                        nodeCOM = subNode;
                                    }
                                }
                            }
                            if (node.Name.ToUpper().Trim() == "APPSETTINGS")
                            {
                                nodeAppSettings = node;
                            }
                        }

                        #region AppSettings
                        // Config values
                        if (nodeAppSettings != null)
                        {
                            foreach (System.Xml.XmlNode node in nodeAppSettings.ChildNodes)
                            {
                                if (node.Attributes != null)
                                {
                                    if (node.Attributes.Count > 0)
                                    {
                                        element = (XmlElement)node;

                                        // Keys match case-insensitively after trimming, and
                                        // unknown keys are ignored. LocalHostId must parse as 0 to
                                        // 65535, otherwise UInt16.Parse throws and the method
                                        // returns false.
                                        switch (element.GetAttribute("key").ToUpper().Trim())
                                        {
                                            case "LOCALHOSTID":
                                                NumUser = UInt16.Parse(element.GetAttribute("value"));
                                                break;
                                            case "WORKGROUP":
                                                WorkGroup = element.GetAttribute("value");
                                                break;
                                            case "WORKSTATIONDESCRIPTION":
                                                WorkstationDescription = element.GetAttribute("value");
                                                break;
                                            case "IPDROUTINGFILE":
                                                SharedConfigFile = element.GetAttribute("value");
                                                // A value that is neither a UNC path nor a drive
                                                // path is taken as relative to the "currentversion"
                                                // routing folder. Without a routing folder, the
                                                // value is kept as given.
                                                if (!SharedConfigFile.StartsWith(@"\\") && !SharedConfigFile.Contains(@":\") && LogicStatic.Instance.Paths.RoutageDir != null)
                                                {
                                                    DirectoryInfo[] dirsRouting = LogicStatic.Instance.Paths.RoutageDir.GetDirectories("currentversion");
                                                    if (dirsRouting.Length > 0)
                                                    {
                                                        SharedConfigFile = dirsRouting[0].FullName + "\\" + SharedConfigFile;
                                                    }
                                                }
                                                break;
                                            case "DISPLAYTRACE":
                                                // Only "yes" in any case, with spaces trimmed, turns
                                                // tracing on. Any other value, or a missing value
                                                // attribute (GetAttribute then gives an empty
                                                // string), turns it off.
                                                DisplayTrace = element.GetAttribute("value").Trim().ToUpper() == "YES" ? true : false;
                                                break;
                                            default:                                           
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Transports
                        // Clear Installer connections
                        Connections.Clear();

                        // Reading installer connections
                        if (nodeUSB != null)
                        {
                            // Installer connections are reset only when the main file exists, then
                            // rebuilt from its Usb and Serial entries.
                            foreach (System.Xml.XmlNode node in nodeUSB.ChildNodes)
                            {

                                if (node.Attributes != null)
                                {
                                    if (node.Attributes.Count > 0)
                                    {
                                        element = (XmlElement)node;
                                        // The value loses its "USB" prefix and the rest is parsed
                                        // as the physical port. Replace is case-sensitive, so
                                        // "usb1" fails to parse and the method returns false.
                                        // Example: "USB1" gives physical 1, which the next line
                                        // turns into logical 3 under the default matrix.
                                        conn = LogicFactory.Instance.CreateILogicConnection("LogicRemoteProtocol", ConnectionType.CT_USB, Convert.ToByte(element.GetAttribute("value").Replace("USB", "").Trim()));
                                        // physical-Logical matrice conversion
                                        conn.NumCom = MatricePhysicalToLogical[conn.NumCom - 1];

                                        // Entries whose port the probe did not find are dropped.
                                        // After this method, Connections holds only entries that
                                        // Contains finds in AvailableConnections.
                                        if (AvailableConnections.Contains(conn))
                                        {
                                            this.Connections.Add(conn);
                                        }
                                    }
                                }
                            }
                        }
                        if (nodeCOM != null)
                        {
                            foreach (System.Xml.XmlNode node in nodeCOM.ChildNodes)
                            {
                                if (node.Attributes != null)
                                {
                                    if (node.Attributes.Count > 0)
                                    {
                                        element = (XmlElement)node;

                                        // Serial values drop the "COM" prefix and keep their
                                        // number with no matrix step: "COM5" becomes serial port
                                        // 5.
                                        conn = LogicFactory.Instance.CreateILogicConnection("LogicRemoteProtocol", ConnectionType.CT_SERIE, Convert.ToByte(element.GetAttribute("value").Replace("COM", "").Trim()));
                                        if (AvailableConnections.Contains(conn))
                                        {
                                            this.Connections.Add(conn);
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }


                    // Param for Debug
                    #region Debug Params
                    if (File.Exists(_DebugFilePath))
                    {
                        // The debug file is read whether or not the main file exists. Its root's
                        // children are read as key and value pairs for the four link counters.
                        // Keys match case-insensitively but are not trimmed, and values must parse
                        // as Int32 or the method returns false.
                        xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;
                        xmldoc.Load(_DebugFilePath);
                        // Config values
                        XmlNode nodeAppSettings = null;
                        nodeAppSettings = xmldoc.LastChild;
                        if (nodeAppSettings != null)
                        {
                            foreach (System.Xml.XmlNode node in nodeAppSettings.ChildNodes)
                            {
                                if (node.Attributes != null)
                                {
                                    if (node.Attributes.Count > 0)
                                    {
                                        element = (XmlElement)node;

                                        // A key other than these four is ignored, and a counter
                                        // not listed keeps its current value.
                                        if (element.GetAttribute("key").ToLower() == "pclinkup")
                                        {
                                            PcLinkUp = Convert.ToInt32(element.GetAttribute("value").Trim());
                                        }
                                        else if (element.GetAttribute("key").ToLower() == "xtlinkup")
                                        {
                                            XtLinkUp = Convert.ToInt32(element.GetAttribute("value").Trim());
                                        }
                                        else if (element.GetAttribute("key").ToLower() == "pclink")
                                        {
                                            PcLink = Convert.ToInt32(element.GetAttribute("value").Trim());
                                        }
                                        else if (element.GetAttribute("key").ToLower() == "xtlink")
                                        {
                                            XtLink = Convert.ToInt32(element.GetAttribute("value").Trim());
                                        }
                                        
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    // With routing checks off, this text replaces WorkGroup and every other field
                    // keeps its value.
                    WorkGroup = "Share Configuration";
                }
            }
            catch (Exception e)
            {
                breturn = false;
                InfraStaticPublic.Instance.Log.AddException("REMOTE_INSTALLER_CLIENT", e);
            }
            return breturn;
        }

        /// <summary>
        /// Save config file
        /// </summary>
        public void SaveConfigFile(string _FilePath, string _MatriceUsbPath)
        {
            // Does nothing when CheckRoutingConfig is off. Unlike ReadConfigFile, exceptions are
            // not caught here and reach the caller. The matrix file is rebuilt from scratch on
            // each call, while the main file is only edited in place, and only if it already
            // exists.
            if (CheckRoutingConfig)
            {
                XmlDocument xmldoc = new XmlDocument();
                // Encoding.UTF8.BodyName gives "utf-8", which becomes the encoding named in the
                // declaration.
                XmlDeclaration decl = xmldoc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
                xmldoc.InsertBefore(decl, xmldoc.DocumentElement);

                //USB Phisical to Logical

                XmlElement racine = xmldoc.CreateElement("PlysicalLogicalLinks");
                xmldoc.AppendChild(racine);

                // ReadConfigFile looks only at the Physical and Logical attributes of the root's
                // children, so these element names are never checked when the file is read back.
                XmlElement element = xmldoc.CreateElement("PlysicalLogicalLink");
                element.SetAttribute("Physical", "1");
                element.SetAttribute("Logical", MatricePhysicalToLogical[0].ToString());
                racine.AppendChild(element);

                element = xmldoc.CreateElement("PlysicalLogicalLink");
                element.SetAttribute("Physical", "2");
                element.SetAttribute("Logical", MatricePhysicalToLogical[1].ToString());
                racine.AppendChild(element);

                element = xmldoc.CreateElement("PlysicalLogicalLink");
                element.SetAttribute("Physical", "3");
                element.SetAttribute("Logical", MatricePhysicalToLogical[2].ToString());
                racine.AppendChild(element);

                element = xmldoc.CreateElement("PlysicalLogicalLink");
                element.SetAttribute("Physical", "4");
                element.SetAttribute("Logical", MatricePhysicalToLogical[3].ToString());
                racine.AppendChild(element);


                // Saved before the main file is opened, so a failure on the main file still leaves
                // the new matrix on disk.
                xmldoc.Save(_MatriceUsbPath);

                if (File.Exists(_FilePath))
                {
                    xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(_FilePath);

                    // Config values
                    XmlNode nodeUSB = null;
                    XmlNode nodeCOM = null;
                    XmlNode nodeAppSettings = null;
                    XmlNodeList childNodes = xmldoc.LastChild.ChildNodes;
                    foreach (XmlNode node in childNodes)
                    {
                        if (node.Name.ToUpper().Trim() == "TRANSPORTS")
                        {
                            foreach (System.Xml.XmlNode subNode in node.ChildNodes)
                            {
                                if (subNode.Name.ToUpper().Trim() == "USB")
                                {
                                    nodeUSB = subNode;
                                }
                                if (subNode.Name.ToUpper().Trim() == "SERIAL")
                                {
                                    nodeCOM = subNode;
                                }
                            }
                            // Missing Usb or Serial nodes are created under each Transports
                            // element, so the connection lists can be written even to a file that
                            // had none.
                            if (nodeUSB == null)
                            {
                                nodeUSB = xmldoc.CreateElement("Usb");
                                node.AppendChild(nodeUSB);
                            }

                            if (nodeCOM == null)
                            {
                                nodeCOM = xmldoc.CreateElement("Serial");
                                node.AppendChild(nodeCOM);
                            }
                        }
                        if (node.Name.ToUpper().Trim() == "APPSETTINGS")
                        {
                            nodeAppSettings = node;
                        }
                    }

                    #region AppSettings
                    // Config values
                    if (nodeAppSettings != null)
                    {
                        // Only keys already present are updated; a key absent from the file is not
                        // added. DisplayTrace is written as Yes or No, which ReadConfigFile reads
                        // back.
                        foreach (System.Xml.XmlNode node in nodeAppSettings.ChildNodes)
                        {
                            if (node.Attributes != null)
                            {
                                if (node.Attributes.Count > 0)
                                {
                                    element = (XmlElement)node;

                                    switch (element.GetAttribute("key").ToUpper().Trim())
                                    {
                                        case "LOCALHOSTID":
                                            element.SetAttribute("value", NumUser.ToString());
                                            break;
                                        case "WORKGROUP":
                                            element.SetAttribute("value", WorkGroup);
                                            break;
                                        case "WORKSTATIONDESCRIPTION":
                                            element.SetAttribute("value", WorkstationDescription);
                                            break;
                                        case "IPDROUTINGFILE":
                                            element.SetAttribute("value", SharedConfigFile);
                                            break;
                                        case "DISPLAYTRACE":
                                            element.SetAttribute("value", this.DisplayTrace ? "Yes" : "No");
                                            break;
                                        default:                                           
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region Transports

                    // Keys are numbered per type from 1, so two USB connections and one serial
                    // connection give Usb1, Usb2 and Serial1.
                    int indexUSB = 0;
                    int indexCOM = 0;

                    // Writing installer connections
                    if (nodeUSB != null && nodeCOM != null)
                    {
                        // RemoveAll drops the old entries, and any attributes of these nodes,
                        // before the current Connections are written. Without a Transports element
                        // both nodes stay null, no connections are written, and the file is still
                        // saved.
                        nodeUSB.RemoveAll();
                        nodeCOM.RemoveAll();
                        for (int i = 0; i < Connections.Count; i++)
                        {
                            if (Connections[i].Type == ConnectionType.CT_USB)
                            {
                                indexUSB++;
                                element = xmldoc.CreateElement("add");
                                element.SetAttribute("key", "Usb" + indexUSB);
                                // logical to physical matrix conversion
                                Int32 logical;
                                // Reverses the matrix by finding the first physical index whose
                                // logical value equals NumCom. Example: logical 3 under the
                                // default matrix is found at index 0 and written as USB1, which
                                // ReadConfigFile turns back into logical 3.
                                for (logical = 0; logical < MatricePhysicalToLogical.Length; logical++)
                                {
                                    if (MatricePhysicalToLogical[logical] == Connections[i].NumCom)
                                    {
                                        break;
                                    }
                                }

                                element.SetAttribute("value", "USB" + (logical + 1));
                                nodeUSB.AppendChild(element);

                            }
                            else if (Connections[i].Type == ConnectionType.CT_SERIE)
                            {
                                indexCOM++;
                                element = xmldoc.CreateElement("add");
                                element.SetAttribute("key", "Serial" + indexCOM);
                                // Serial numbers are written without matrix conversion, as COM
                                // followed by the number.
                                element.SetAttribute("value", "COM" + Connections[i].NumCom);
                                nodeCOM.AppendChild(element);
                            }
                        }
                    }

                    // Only the loaded main file is rewritten here; the matrix file was already
                    // saved above.
                    xmldoc.Save(_FilePath);


                    #endregion
                }
            }
        }
        #endregion

        #region ILogicRoutageConfig Members


        public ILogicRoutageConfig Clone()
        {
            // Builds a new instance through the factory and copies the fields below. Both
            // connection lists are filled with new connection objects requested from the factory
            // with the same Type and NumCom, not with this instance's objects. PcLink, XtLink,
            // PcLinkUp and XtLinkUp are not copied.
            ILogicRoutageConfig cloneConfig = LogicFactory.Instance.CreateILogicRoutageConfig("LogicRemoteProtocol");

            cloneConfig.NumUser = NumUser;
            cloneConfig.WorkGroup = WorkGroup;
            cloneConfig.Version = Version;
            cloneConfig.Connections = new List<ILogicConnection>();
            for (int i = 0; i < Connections.Count; i++)
            {
                cloneConfig.Connections.Add(LogicFactory.Instance.CreateILogicConnection("LogicRemoteProtocol", Connections[i].Type, Connections[i].NumCom));
            }
            cloneConfig.DisplayTrace = DisplayTrace;
            cloneConfig.Status = Status;
            cloneConfig.SharedConfigFile = SharedConfigFile;
            // Matrix values are copied element by element into the array the clone already has, so
            // the two instances do not share one array.
            cloneConfig.MatricePhysicalToLogical[0] = MatricePhysicalToLogical[0];
            cloneConfig.MatricePhysicalToLogical[1] = MatricePhysicalToLogical[1];
            cloneConfig.MatricePhysicalToLogical[2] = MatricePhysicalToLogical[2];
            cloneConfig.MatricePhysicalToLogical[3] = MatricePhysicalToLogical[3];
            cloneConfig.IsAvhPresent = this.IsAvhPresent;
            cloneConfig.AvailableConnections = new List<ILogicConnection>();
            for (int i = 0; i < AvailableConnections.Count; i++)
            {
                cloneConfig.AvailableConnections.Add(LogicFactory.Instance.CreateILogicConnection("LogicRemoteProtocol", AvailableConnections[i].Type, AvailableConnections[i].NumCom));
            }
            cloneConfig.WorkstationDescription = WorkstationDescription;
            return cloneConfig;
        }

        #endregion

      
    }
}
