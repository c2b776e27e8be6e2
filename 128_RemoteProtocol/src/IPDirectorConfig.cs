/*
 * Holds one snapshot of an installation's settings and moves it between three forms: the in-memory
 * fields, a byte frame, and XML files on disk. ReadConfigFile fills the object from an optional
 * version file, an optional physical-to-logical device table, the main settings file and a channel
 * file. It also enumerates local video capture devices into a static label-to-moniker map shared
 * by every instance. SaveConfigFile writes flags and remotes back into the main file, calling
 * UpdateServiceStartMode when a flag changes, and rebuilds the channel file from that map, so
 * ReadConfigFile must run first for monikers to be found. ToBytes and FromBytes must stay in step
 * field by field, because the frame carries no tags, only fixed order and length prefixes.
 */
namespace RemoteProtocol
{
    using System;
    using AVH = TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// Represents the IP Director content.
    /// </summary>
    public class IPDirectorConfig
    {
        /// <summary>
        /// Static map from a display-device label such as "1 - name" to the moniker string reported
        /// by DShowNET, or to "AVH" for the capture board. ReadConfigFile adds to it and
        /// SaveConfigFile reads from it to write VideoDisplayDeviceMoniker, so entries outlive the
        /// instance that added them.
        /// </summary>
        private static Dictionary<string, string> Devices;
        /// <summary>
        /// Initializes a new instance of the <see cref="IPDirectorConfig"/> class.
        /// </summary>
        public IPDirectorConfig()
        {
            // The map is created once, by the first instance built, and is never replaced here, so
            // labels gathered through earlier instances stay available to later ones.
            if (IPDirectorConfig.Devices == null)
            {
                IPDirectorConfig.Devices = new Dictionary<string, string>();
            }
            // Defaults describe an installation that is not present: Version "N/A" makes
            // IsInstalled false and the start flags are off. AutoStartCdm2Encoder is not set here
            // and keeps the field default false.
            this.Status = EnumStatus.Closed;
            this.Version = "N/A";
            this.AutoStartIPScheduler = false;
            this.AutoStartVtrEngine = false;
            this.AutoStartIPDrive = false;
            this.AutoStartIPApi = false;
            this.aVideoDisplayDevice = new List<VideoDisplayInformation>();
            this.aChannelInformation = new List<ChannelInformation>();
            this.RemoteConfigList = new List<RemoteConfig>();
            // Default physical-to-logical table: index k holds the logical number for physical
            // device k+1, so physical 1 maps to 3, 2 to 2, 3 to 1 and 4 to 4. A matrix file read
            // by ReadConfigFile or SaveConfigFile can overwrite single entries.
            this.MatricePhysicalToLogical = new byte[4];
            this.MatricePhysicalToLogical[0] = 3;
            this.MatricePhysicalToLogical[1] = 2;
            this.MatricePhysicalToLogical[2] = 1;
            this.MatricePhysicalToLogical[3] = 4;
            this.DatabaseVersion = "N/A";
            this.SPVersionTouse = "MAX";
        }

        #region Proprietes
        /// <summary>
        /// State
        /// </summary>
        public EnumStatus Status;

        /// <summary>
        /// Version of IPDriector in use. If not installed : "N/A" or "Not Installed"
        /// </summary>
        public string Version;  

        /// <summary>
        /// Each start flag travels as one byte (0 or 1) through ToBytes and FromBytes, and is
        /// stored in the main file's Settings under a key equal to the field name. SaveConfigFile
        /// pushes a changed value to the matching service start mode.
        /// </summary>
        public bool AutoStartIPScheduler;

        public bool AutoStartVtrEngine;

        public bool AutoStartCdm2Encoder;

        public bool AutoStartIPDrive;

        public bool AutoStartIPApi;

        /// <summary>
        /// List of available Video Input Device. Each element stands for a device name.
        /// </summary>
        public List<VideoDisplayInformation> aVideoDisplayDevice;

        /// <summary>
        /// Channel informations.
        /// </summary>
        public List<ChannelInformation> aChannelInformation;

        /// <summary>
        /// Configuration of each remote.
        /// </summary>
        public List<RemoteConfig> RemoteConfigList;

        /// <summary>
        /// 4 devices of matrice physical devices, which represent a logical device ( the presence of all the 4 allows to have the device in mode logical) 
        /// </summary>
        public byte[] MatricePhysicalToLogical;

        /// <summary>
        /// The version of the database
        /// </summary>
        public string DatabaseVersion;

        /// <summary>
        /// The version id of the sp to use (separated by a comma)
        /// </summary>
        public string SPVersionTouse;

        /// <summary>
        /// If installed or not
        /// </summary>
        public bool IsInstalled
        {
            // Installed means any Version other than the two not-installed markers, for example a
            // version text received through FromBytes. Equals also compares this value.
            get
            {
                if (this.Version != "N/A" && this.Version != "Not Installed")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Conversion functions

        /// <summary>
        /// Converts to bytes.
        /// </summary>
        public byte[] ToBytes()
        {
            // Builds the frame in a fixed order that FromBytes reads back: four zero bytes,
            // status, version, scheduler flag, display devices, channels, three start flags,
            // remotes, DatabaseVersion, SPVersionTouse and the API flag. Every string is written
            // as a two-byte big-endian byte count followed by its UTF-16 little-endian bytes, and
            // every list count as two big-endian bytes.
            byte[] bytes;
            // Holds boxed values; the final copy unboxes each element with a (byte) cast, so every
            // Add must pass a byte and never an int, or that copy throws InvalidCastException.
            ArrayList list = new ArrayList();

            int i;
            // 4 leading zero bytes start the frame.
            list.Add((byte)0x00);
            list.Add((byte)0x00);
            list.Add((byte)0x00);
            list.Add((byte)0x00);

            // Status of IPDriector.
            list.Add((byte)this.Status);

            // Version of IPDriector (string).
            bytes = Encoding.Unicode.GetBytes(this.Version);
            // The length counts bytes, not characters: "N/A" encodes to 6 bytes, giving the prefix
            // 0x00 0x06. The ushort cast keeps lengths in 0..65535, so a string must stay under
            // 32768 UTF-16 units to round-trip.
            UInt16 nLength = (ushort)bytes.Length;
            list.Add((byte)((nLength & 0xFF00) >> 8));
            list.Add((byte)(nLength & 0xFF));
            list.AddRange(bytes);

            // AutoStartIPScheduler denotes whether IPScheduler is ON or OFF.
            list.Add(Convert.ToByte(this.AutoStartIPScheduler));

            // Number of display device.
            list.Add((byte)((aVideoDisplayDevice.Count & 0xFF00) >> 8));
            list.Add((byte)(aVideoDisplayDevice.Count &  0xFF));

            // The device count uses two bytes, so up to 65535 entries fit. Each device contributes
            // only its Name, as a length-prefixed string.
            for (i = 0; i < aVideoDisplayDevice.Count; i++)
            {
                // Display devices.
                bytes = Encoding.Unicode.GetBytes(aVideoDisplayDevice[i].Name);
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);
            }

            // Number of device.
            list.Add((byte)((aChannelInformation.Count & 0xFF00) >> 8));
            list.Add((byte)(aChannelInformation.Count & 0xFF));
            // Each channel record is: 4-byte big-endian SerialNum, 1-byte Num, 1-byte Linked flag,
            // then the display device name and the channel name as length-prefixed strings. The
            // SerialNum masks are uint constants, so the int is widened to long before masking; a
            // negative serial still yields its exact bytes, e.g. -1 gives FF FF FF FF.
            for (i = 0; i < aChannelInformation.Count; i++)
            {
                // Serial number (4 bytes).
                list.Add((byte)((aChannelInformation[i].SerialNum & 0xFF000000) >> 24));
                list.Add((byte)((aChannelInformation[i].SerialNum & 0x00FF0000) >> 16));
                list.Add((byte)((aChannelInformation[i].SerialNum & 0x0000FF00) >> 8));
                list.Add((byte)(aChannelInformation[i].SerialNum & 0x000000FF));
                // Channel number.
                list.Add(aChannelInformation[i].Num);
                // Linked to IPScheduler or not.
                list.Add(Convert.ToByte(aChannelInformation[i].Linked));
                // Name of the video input device.
                bytes = Encoding.Unicode.GetBytes(aChannelInformation[i].VideoDisplayDevice.Name);
                // Reads VideoDisplayDevice.Name, so each channel needs a display device object
                // with a non-null name; Encoding.GetBytes throws ArgumentNullException on a null
                // string and the whole ToBytes call then fails.
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);
                // Name
                bytes = Encoding.Unicode.GetBytes(aChannelInformation[i].Name);
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);
            }

            // AutoStartVtrEngine denotes whether vtrengine is ON or OFF.
            list.Add(Convert.ToByte(this.AutoStartVtrEngine));
            // AutoStartCdm2Encoder denotes whether cdm2encoder is ON OF OFF.
            list.Add(Convert.ToByte(this.AutoStartCdm2Encoder));
            // AutoStartIPDrive denotes whether ipdrive is ON or OFF
            list.Add(Convert.ToByte(this.AutoStartIPDrive));

            // Number of remotes.
            list.Add((byte)((RemoteConfigList.Count & 0xFF00) >> 8));
            list.Add((byte)(RemoteConfigList.Count & 0xFF));
            // Each remote record is: ComPort, Name and Type strings, 4-byte big-endian Num, 4-byte
            // big-endian NbChannels, then BaudRate, Parity, DataBits and StopBits strings. The
            // serial settings travel as text, in the same form they hold in the XML file.
            for (i = 0; i < RemoteConfigList.Count; i++)
            {
                // Com port.
                bytes = Encoding.Unicode.GetBytes(RemoteConfigList[i].ComPort);
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);

                // Name of the remote.
                bytes = Encoding.Unicode.GetBytes(this.RemoteConfigList[i].Name);
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);

                // Type of the remote (P, A or B).
                bytes = Encoding.Unicode.GetBytes(this.RemoteConfigList[i].Type);
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);

                // Remote number.
                list.Add((byte)((RemoteConfigList[i].Num & 0xFF000000) >> 24));
                list.Add((byte)((RemoteConfigList[i].Num & 0x00FF0000) >> 16));
                list.Add((byte)((RemoteConfigList[i].Num & 0x0000FF00) >> 8));
                list.Add((byte)(RemoteConfigList[i].Num & 0x000000FF));

                // Number of channels controlled.
                list.Add((byte)((RemoteConfigList[i].NbChannels & 0xFF000000) >> 24));
                list.Add((byte)((RemoteConfigList[i].NbChannels & 0x00FF0000) >> 16));
                list.Add((byte)((RemoteConfigList[i].NbChannels & 0x0000FF00) >> 8));
                list.Add((byte)(RemoteConfigList[i].NbChannels & 0x000000FF));

                // Baud rate.
                bytes = Encoding.Unicode.GetBytes(this.RemoteConfigList[i].BaudRate);
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);

                // Parity.
                bytes = Encoding.Unicode.GetBytes(this.RemoteConfigList[i].Parity);
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);

                // Data bits.
                bytes = Encoding.Unicode.GetBytes(this.RemoteConfigList[i].DataBits);
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);

                // Stop bits(string).
                bytes = Encoding.Unicode.GetBytes(this.RemoteConfigList[i].StopBits);
                nLength = (ushort)bytes.Length;
                list.Add((byte)((nLength & 0xFF00) >> 8));
                list.Add((byte)(nLength & 0xFF));
                list.AddRange(bytes);
            }
            //send the version of the Database
            bytes = Encoding.Unicode.GetBytes(this.DatabaseVersion);
            // The trailing fields come after all lists; FromBytes treats everything from the three
            // start flags onward as optional and only reads what remains in the frame.
            nLength = (ushort)bytes.Length;
            list.Add((byte)((nLength & 0xFF00) >> 8));
            list.Add((byte)(nLength & 0xFF));
            list.AddRange(bytes);

            //send the version of the SP to use
            bytes = Encoding.Unicode.GetBytes(this.SPVersionTouse);
            nLength = (ushort)bytes.Length;
            list.Add((byte)((nLength & 0xFF00) >> 8));
            list.Add((byte)(nLength & 0xFF));
            list.AddRange(bytes);

            // AutoStartIPApi denotes whether ipApi is ON or OFF.
            list.Add(Convert.ToByte(this.AutoStartIPApi));

            // The result length is the sum of all fields, e.g. 4 + 1 + 2 + 6 + 1 = 14 bytes up to
            // the scheduler flag when Version is "N/A".
            bytes = new byte[list.Count];
            for (i = 0; i < list.Count; i++)
            {
                bytes[i] = (byte)list[i];
            }
            return bytes;
        }

        /// <summary>
        /// FromBytes
        /// </summary>
        /// <param name="_data">data to Parse</param>
        public void FromBytes(byte[] _data)
        {
            // Parses a frame laid out by ToBytes, advancing nOffset past each field. The part up
            // to the end of the channel list is required; a shorter array makes an index or
            // GetString call run past the end and throw to the caller, since nothing here catches
            // it. Fields from AutoStartVtrEngine on are read only when bytes remain, so a shorter
            // frame leaves them at their current values.
            int nOffset = 0;
            UInt16 nCount;
            // Skip the 4 bytes starting the frame
            nOffset += 4;
            // The status byte is cast straight back to EnumStatus, the inverse of the cast in
            // ToBytes.
            this.Status = (EnumStatus)_data[nOffset++];
            // Big-endian length: bytes 0x00 0x06 give (0 << 8) + 6 = 6 bytes, that is three UTF-16
            // characters.
            UInt16 nLength = (ushort)(_data[nOffset++] << 8);
            nLength += _data[nOffset++];
            this.Version = Encoding.Unicode.GetString(_data, nOffset, nLength);
            nOffset += nLength;
            this.AutoStartIPScheduler = Convert.ToBoolean(_data[nOffset++]);

            // Counts use the same two-byte big-endian form. The list is replaced, not appended to,
            // so afterwards it holds only what the frame carried.
            nCount = (ushort)(_data[nOffset++] << 8);
            nCount += _data[nOffset++];
            this.aVideoDisplayDevice = new List<VideoDisplayInformation>();
            for (int i = 0; i < nCount; i++)
            {
                VideoDisplayInformation oVDDInfo = new VideoDisplayInformation();

                nLength = (ushort)(_data[nOffset++] << 8);
                nLength += _data[nOffset++];
                oVDDInfo.Name = Encoding.Unicode.GetString(_data, nOffset, nLength);
                // Jump
                nOffset += nLength;

                this.aVideoDisplayDevice.Add(oVDDInfo);
            }

            nCount = (ushort)(_data[nOffset++] << 8);
            nCount += _data[nOffset++];
            this.aChannelInformation = new List<ChannelInformation>();
            for (int i = 0; i < nCount; i++)
            {
                ChannelInformation oChannelInfo = new ChannelInformation();
                // Rebuilds SerialNum from four big-endian bytes; a first byte of 0x80 or more
                // shifts into the sign bit, so a serial written as negative comes back with the
                // same value.
                oChannelInfo.SerialNum = _data[nOffset++] << 24;
                oChannelInfo.SerialNum += _data[nOffset++] << 16;
                oChannelInfo.SerialNum += _data[nOffset++] << 8;
                oChannelInfo.SerialNum += _data[nOffset++];
                oChannelInfo.Num = _data[nOffset++];
                oChannelInfo.Linked = Convert.ToBoolean(_data[nOffset++]);
                nLength = (ushort)(_data[nOffset++] << 8);
                nLength += _data[nOffset++];
                oChannelInfo.VideoDisplayDevice.Name = Encoding.Unicode.GetString(_data, nOffset, nLength);
                // Jump.
                nOffset += nLength;
                nLength = (ushort)(_data[nOffset++] << 8);
                nLength += _data[nOffset++];
                oChannelInfo.Name = Encoding.Unicode.GetString(_data, nOffset, nLength);
                // Jump.
                nOffset += nLength;

                this.aChannelInformation.Add(oChannelInfo);
            }

            // AutoStartVtrEngine denotes wether vtrengine is ON or OFF.
            if (nOffset < _data.Length)
                this.AutoStartVtrEngine = Convert.ToBoolean(_data[nOffset++]);

            // AutoStartCdm2Encoder denotes wether cdm2Encoder is ON OF OFF.
            if (nOffset < _data.Length)
                this.AutoStartCdm2Encoder = Convert.ToBoolean(_data[nOffset++]);

            // AutoStartIPDrive denotes wether ipdrive is ON or OFF
            if (nOffset < _data.Length)
                this.AutoStartIPDrive = Convert.ToBoolean(_data[nOffset++]);

            // Number of remotes
            if (nOffset < _data.Length)
            {
                // The remote count is read into nLength and the list is rebuilt from the frame.
                // When no bytes remain at this point, the current RemoteConfigList is kept
                // unchanged.
                nLength = (ushort)(_data[nOffset++] << 8);
                nLength += _data[nOffset++];
                this.RemoteConfigList.Clear();
                RemoteConfig oRemote;
                this.RemoteConfigList = new List<RemoteConfig>();
                // The loop counter takes the count once, so reusing nLength for string lengths
                // inside the loop does not change how many remotes are read.
                for (int i = nLength; i > 0; i--)
                {
                    oRemote = new RemoteConfig();
                    nLength = (ushort)(_data[nOffset++] << 8);
                    nLength += _data[nOffset++];
                    oRemote.ComPort = Encoding.Unicode.GetString(_data, nOffset, nLength);
                    // Jump.
                    nOffset += nLength;

                    nLength = (ushort)(_data[nOffset++] << 8);
                    nLength += _data[nOffset++];
                    oRemote.Name = Encoding.Unicode.GetString(_data, nOffset, nLength);
                    // Jump.
                    nOffset += nLength;

                    nLength = (ushort)(_data[nOffset++] << 8);
                    nLength += _data[nOffset++];
                    oRemote.Type = Encoding.Unicode.GetString(_data, nOffset, nLength);
                    // Jump.
                    nOffset += nLength;

                    // Num and NbChannels are each rebuilt from four big-endian bytes, the reverse
                    // of the masking and shifting in ToBytes.
                    oRemote.Num = _data[nOffset++] << 24;
                    oRemote.Num += _data[nOffset++] << 16;
                    oRemote.Num += _data[nOffset++] << 8;
                    oRemote.Num += _data[nOffset++];

                    oRemote.NbChannels = _data[nOffset++] << 24;
                    oRemote.NbChannels += _data[nOffset++] << 16;
                    oRemote.NbChannels += _data[nOffset++] << 8;
                    oRemote.NbChannels += _data[nOffset++];

                    nLength = (ushort)(_data[nOffset++] << 8);
                    nLength += _data[nOffset++];
                    oRemote.BaudRate = Encoding.Unicode.GetString(_data, nOffset, nLength);
                    // Jump.
                    nOffset += nLength;

                    nLength = (ushort)(_data[nOffset++] << 8);
                    nLength += _data[nOffset++];
                    oRemote.Parity = Encoding.Unicode.GetString(_data, nOffset, nLength);
                    // Jump.
                    nOffset += nLength;

                    nLength = (ushort)(_data[nOffset++] << 8);
                    nLength += _data[nOffset++];
                    oRemote.DataBits = Encoding.Unicode.GetString(_data, nOffset, nLength);
                    // Jump.
                    nOffset += nLength;

                    nLength = (ushort)(_data[nOffset++] << 8);
                    nLength += _data[nOffset++];
                    oRemote.StopBits = Encoding.Unicode.GetString(_data, nOffset, nLength);

                    // The remote is added before the final jump; the order does not matter because
                    // oRemote is already complete.
                    this.RemoteConfigList.Add(oRemote);
                    // Jump.
                    nOffset += nLength;
                }
            }

            //get the version of the Database
            if (nOffset < _data.Length)
            {
                // DatabaseVersion is read only if at least one byte remains after the remotes.
                nLength = (ushort)(_data[nOffset++] << 8);
                nLength += _data[nOffset++];
                this.DatabaseVersion = Encoding.Unicode.GetString(_data, nOffset, nLength);
                // Jump.
                nOffset += nLength;
            }

            //get the version of the SP to use
            if ((nOffset + 2) < _data.Length)
            {
                // Unlike the other optional fields, this one is read only when at least three
                // bytes remain from nOffset: the two-byte length plus at least one more.
                nLength = (ushort)(_data[nOffset++] << 8);
                nLength += _data[nOffset++];
                this.SPVersionTouse = Encoding.Unicode.GetString(_data, nOffset, nLength);
                // Jump.
                nOffset += nLength;
            }

            // AutoStartIPApi denotes wether ipApi is ON OF OFF
            if (nOffset < _data.Length)
                this.AutoStartIPApi = Convert.ToBoolean(_data[nOffset++]);
        }

        /// <summary>
        /// Reads the config file.
        /// </summary>
        /// <param name="_FilePathIpDirector">The _ file path ip director.</param>
        /// <param name="_FilePathChannelManagement">The _ file path channel management.</param>
        /// <returns></returns>
        public bool ReadConfigFile(string _FilePathIpDirector, string _FilePathChannelManagement)
        {
            // Reads with no matrix file and no version file, so DatabaseVersion and the
            // physical-to-logical table keep their current values. Any exception that escapes
            // becomes false.
            try
            {
                return this.ReadConfigFile(_FilePathIpDirector, _FilePathChannelManagement, string.Empty, string.Empty);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the config file.
        /// </summary>
        /// <param name="_FilePathIpDirector">The _ file path ip director.</param>
        /// <param name="_FilePathChannelManagement">The _ file path channel management.</param>
        /// <returns></returns>
        public bool ReadConfigFile(string _FilePathIpDirector, string _FilePathChannelManagement, string _MatriceUsbPath, string _IpDirectionConfigVersion)
        {
            // Fills the object in three stages: the version, matrix and main settings files inside
            // one try, local display devices in a second, the channel file in a third. A failure
            // in one stage does not stop the next. The matrix is read before the main file so USB
            // ports map through the updated table. The result is false when the first or third
            // stage logs an exception; display-device failures only empty that list.
            XmlElement oChannel;
            XmlDocument oXmlDoc;
            int i = 0;
            bool retour = true;

            try
            {
                //_IpDirectorConfigVersion= IpScedulerVersionConfig ipst: the configuration file has the information about the version
                if (!string.IsNullOrEmpty(_IpDirectionConfigVersion) && File.Exists(_IpDirectionConfigVersion))
                {

                    // The version file is optional; when present, only DatabaseVersion is taken
                    // from it.
                    XmlDocument oXmlDocVersion = new XmlDocument();
                    oXmlDocVersion.Load(_IpDirectionConfigVersion);

                    // Scans the children of the document's last top-level node and keeps the
                    // trimmed text of the first node named "database", compared
                    // case-insensitively.
                    foreach (XmlNode oElt in oXmlDocVersion.LastChild.ChildNodes)
                    {
                        if (oElt.Name.ToLower() == "database")
                        {
                            this.DatabaseVersion = oElt.InnerText.Trim();
                            break;
                        }
                    }
                }

                // Null passes this test, but File.Exists(null) returns false, so nothing is read
                // in that case.
                if (_MatriceUsbPath != string.Empty)
                {
                    if (File.Exists(_MatriceUsbPath))
                    {
                        oXmlDoc = new XmlDocument();
                        oXmlDoc.Load(_MatriceUsbPath);
                        byte physical = 0;
                        byte logical = 0;

                        foreach (XmlNode oDeviceNode in oXmlDoc.LastChild.ChildNodes)
                        {
                            XmlElement oDeviceTag = oDeviceNode as XmlElement;
                            if (oDeviceTag != null && oDeviceTag.HasAttribute("Physical") && oDeviceTag.HasAttribute("Logical"))
                            {
                                // Each child with both attributes sets one table entry:
                                // Physical="2" Logical="4" stores 4 at index 1. Physical must be
                                // 1..4; a 0 or a value above 4 indexes outside the array, and the
                                // exception ends this stage before the main file is read.
                                physical = Byte.Parse(oDeviceTag.GetAttribute("Physical"));
                                logical = Byte.Parse(oDeviceTag.GetAttribute("Logical"));
                                MatricePhysicalToLogical[physical - 1] = logical;
                            }
                        }
                    }
                }

                // The main file supplies the start flags, SPVersionToUse and the remotes; nothing
                // is read from it when the path is null or empty.
                if (_FilePathIpDirector != null && _FilePathIpDirector != string.Empty)
                {
                    ConfigXmlDocument oXmlDocIpDirector = new ConfigXmlDocument();
                    oXmlDocIpDirector.Load(_FilePathIpDirector);
                    XmlNodeList oListSettings = oXmlDocIpDirector.GetElementsByTagName("Settings");
                    // Settings are applied only when the file holds exactly one Settings element;
                    // with none or several, the flags keep their current values while remotes are
                    // still read.
                    if (oListSettings.Count == 1)
                    {
                        // Walks the children from last to first, so when a key appears twice, the
                        // first occurrence in the file is applied last and wins.
                        for (i = oListSettings[0].ChildNodes.Count - 1; i > -1; i--)
                        {
                            if (oListSettings[0].ChildNodes[i] is XmlElement)
                            {
                                oChannel = (XmlElement)oListSettings[0].ChildNodes[i];
                                string cle = oChannel.GetAttribute("key");
                                if (cle == "AutoStartIPScheduler")
                                {
                                    try
                                    {
                                        // A value that is missing or not a true/false text makes
                                        // Boolean.Parse throw; the empty catch keeps the flag's
                                        // earlier value. The other keys below behave the same way.
                                        this.AutoStartIPScheduler = Boolean.Parse(oChannel.GetAttribute("value"));
                                    }
                                    catch { }
                                }
                                if (cle == "AutoStartVtrEngine")
                                {
                                    try
                                    {
                                        this.AutoStartVtrEngine = Boolean.Parse(oChannel.GetAttribute("value"));
                                    }
                                    catch { }
                                }
                                if (cle == "AutoStartIPDrive")
                                {
                                    try
                                    {
                                        this.AutoStartIPDrive = Boolean.Parse(oChannel.GetAttribute("value"));
                                    }
                                    catch { }

                                }
                                if (cle == "AutoStartIPApi")
                                {
                                    try
                                    {
                                        this.AutoStartIPApi = Boolean.Parse(oChannel.GetAttribute("value"));
                                    }
                                    catch { }

                                }
                                if (cle == "AutoStartCdm2Encoder")
                                {

                                    try
                                    {
                                        this.AutoStartCdm2Encoder = Boolean.Parse(oChannel.GetAttribute("value"));
                                    }
                                    catch { }

                                }
                                if (cle == "SPVersionToUse")
                                {

                                    try
                                    {
                                        // Matched under the key "SPVersionToUse" and stored
                                        // trimmed.
                                        this.SPVersionTouse = oChannel.GetAttribute("value").Trim();
                                    }
                                    catch { }

                                }
                            }
                        }
                    }

                    XmlNode oRemoteConnections = null;
                    XmlNodeList oRemoteConnectionsList;
                    // GetElementsByTagName returns an empty list rather than null when there is no
                    // match, and indexing an empty XmlNodeList yields null. The remote block is
                    // then skipped; with several matches, only the first is used.
                    oRemoteConnectionsList = oXmlDocIpDirector.GetElementsByTagName("RemoteConnections");
                    if (oRemoteConnectionsList != null)
                    {
                        oRemoteConnections = oRemoteConnectionsList[0];
                    }

                    if (oRemoteConnections != null)
                    {
                        // Existing remotes are discarded only when the file has a
                        // RemoteConnections element.
                        this.RemoteConfigList.Clear();
                        foreach (XmlNode oRemoteTag in oRemoteConnections)
                        {
                            if (oRemoteTag is XmlElement)
                            {
                                XmlElement oRemote = (XmlElement)oRemoteTag;
                                RemoteConfig oRemoteInfo = new RemoteConfig();

                                // Element names RemoteP and RemoteB set Type to "P" or "B"; any
                                // other element is still added, with Type left as RemoteConfig
                                // sets it.
                                switch (oRemote.Name)
                                {
                                    case "RemoteP":
                                        oRemoteInfo.Type = "P";
                                        break;

                                    case "RemoteB":
                                        oRemoteInfo.Type = "B";
                                        break;

                                    default:
                                        break;
                                }

                                if (oRemote.HasAttribute("BaudRate"))
                                {
                                    oRemoteInfo.BaudRate = oRemote.GetAttribute("BaudRate");
                                }
                                if (oRemote.HasAttribute("ComPort"))
                                {
                                    oRemoteInfo.ComPort = oRemote.GetAttribute("ComPort");
                                    // A ComPort starting with USB, in any case, is translated
                                    // through the physical-to-logical table, using its last
                                    // character as the physical number: with the default table
                                    // "USB1" becomes "AVH-RS422-3" and "USB2" becomes
                                    // "AVH-RS422-2". A non-digit last character leaves the port as
                                    // written; a digit of 0 or above 4 throws and ends this stage.
                                    if (oRemoteInfo.ComPort.ToUpper().StartsWith("USB"))
                                    {
                                        byte numDevice = 0;
                                        if (Byte.TryParse(oRemoteInfo.ComPort[oRemoteInfo.ComPort.Length - 1].ToString(), out numDevice))
                                        {
                                            oRemoteInfo.ComPort = "AVH-RS422-" + MatricePhysicalToLogical[numDevice - 1];
                                        }
                                    }
                                }
                                if (oRemote.HasAttribute("DataBits"))
                                {
                                    oRemoteInfo.DataBits = oRemote.GetAttribute("DataBits");
                                }
                                if (oRemote.HasAttribute("Name"))
                                {
                                    oRemoteInfo.Name = oRemote.GetAttribute("Name");
                                }
                                if (oRemote.HasAttribute("NbChannels"))
                                {
                                    // NbChannels and Num must be integers when present; a bad
                                    // value throws and ends this stage, leaving the remotes parsed
                                    // so far in the list.
                                    oRemoteInfo.NbChannels = Int32.Parse(oRemote.GetAttribute("NbChannels"));
                                }
                                if (oRemote.HasAttribute("Num"))
                                {
                                    oRemoteInfo.Num = Int32.Parse(oRemote.GetAttribute("Num"));
                                }
                                if (oRemote.HasAttribute("Parity"))
                                {
                                    oRemoteInfo.Parity = oRemote.GetAttribute("Parity");
                                }
                                if (oRemote.HasAttribute("StopBits"))
                                {
                                    oRemoteInfo.StopBits = oRemote.GetAttribute("StopBits");
                                }

                                this.RemoteConfigList.Add(oRemoteInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and records the failure; the display-device and channel stages below still
                // run.
                retour = false;
                Log.CLog.Log.AddException(56, ex);
            }

            try
            {
                // Display devices are rebuilt from the devices present now, not from any file.
                this.aVideoDisplayDevice.Clear();

                // It can happen that DSHOWNET is not present.
                // For instance if DirectX is not installed!
                try
                {
                    DShowNET.Filters af = new DShowNET.Filters();
                    for (i = 0; i < af.VideoInputDevices.Count; i++)
                    {
                        // Labels are the 1-based position plus the device name, e.g. the second
                        // device named Cam gives "2 - Cam". Dictionary.Add throws on a duplicate
                        // key, so this check lets repeated reads reuse the first moniker stored
                        // for a label.
                        if (!IPDirectorConfig.Devices.ContainsKey((i + 1).ToString() + " - " + af.VideoInputDevices[i].Name.ToString()))
                        {
                            IPDirectorConfig.Devices.Add((i + 1).ToString() + " - " + af.VideoInputDevices[i].Name.ToString(), af.VideoInputDevices[i].MonikerString);
                        }
                        this.aVideoDisplayDevice.Add(
                            new VideoDisplayInformation((i + 1).ToString() + " - " + af.VideoInputDevices[i].Name.ToString())
                            );
                    }
                }
                catch
                {
                    // If enumeration fails partway, the list is emptied rather than left partial;
                    // the static map keeps any labels already added.
                    this.aVideoDisplayDevice.Clear();
                }

                // It can happen that AVH is not present either.
                // Initializing it when not present causes an
                // exception!
                try
                {
                    // When enumeration succeeded, i now equals the number of devices found, so the
                    // board takes the next number, e.g. "3 - AVH Capture Board" after two devices.
                    // Its map value is the literal "AVH" instead of a moniker.
                    if (AVH.AvhWrapper.ExpIsAvhPresent())
                    {
                        if (!IPDirectorConfig.Devices.ContainsKey((i + 1).ToString() + " - AVH Capture Board"))
                        {
                            IPDirectorConfig.Devices.Add((i + 1).ToString() + " - AVH Capture Board", "AVH");
                        }
                        this.aVideoDisplayDevice.Add(
                            new VideoDisplayInformation((i + 1).ToString() + " - AVH Capture Board")
                            );
                    }
                }
                catch
                {
                    //the avh driver is not installed
                }
            }
            catch
            {
                // Any other failure in this stage also leaves no display devices.
                this.aVideoDisplayDevice.Clear();
            }

            try
            {
                // The channel list is cleared first, so a missing file or an empty path leaves it
                // empty rather than keeping older channels.
                this.aChannelInformation.Clear();
                if (_FilePathChannelManagement != null &&
                    _FilePathChannelManagement != string.Empty &&
                    File.Exists(_FilePathChannelManagement))
                {
                    ConfigXmlDocument oXmlDocChannelManagement = new ConfigXmlDocument();
                    oXmlDocChannelManagement.Load(_FilePathChannelManagement);

                    // Reads Channel elements directly under the document's last top-level node.
                    // The channel Name is not set from the file.
                    foreach (XmlNode oChannelNode in oXmlDocChannelManagement.LastChild)
                    {
                        XmlElement oChannelTag = oChannelNode as XmlElement;
                        if (oChannelTag != null && oChannelTag.Name == "Channel")
                        {
                            ChannelInformation channelInformation = new ChannelInformation();
                            try
                            {
                                // SerialNum, Num (0..255) and Linked must parse; if any of them
                                // fails, only that channel is skipped and the rest are still read.
                                channelInformation.SerialNum = Int32.Parse(oChannelTag.GetAttribute("SerialNum"));
                                channelInformation.Num = Byte.Parse(oChannelTag.GetAttribute("Num"));
                                channelInformation.Linked = Boolean.Parse(oChannelTag.GetAttribute("Linked"));
                                channelInformation.VideoDisplayDevice = new VideoDisplayInformation(oChannelTag.GetAttribute("VideoDisplayDeviceName"));
                                this.aChannelInformation.Add(channelInformation);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A load or XML error discards all channels read so far, logs, and makes the
                // result false.
                retour = false;
                this.aChannelInformation.Clear();
                Log.CLog.Log.AddException(56, ex);
            }
            return retour;
        }

        /// <summary>
        /// Saves the config file.
        /// </summary>
        /// <param name="_FilePathIpDirector">The _ file path ip director.</param>
        /// <param name="_FilePathChannelManagement">The _ file path channel management.</param>
        public void SaveConfigFile(string _FilePathIpDirector, string _FilePathChannelManagement)
        {
            // Saves without a matrix file, so the table keeps its current entries. Errors are
            // swallowed and the caller gets no signal.
            try
            {
                this.SaveConfigFile(_FilePathIpDirector, _FilePathChannelManagement, string.Empty);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the config file.
        /// </summary>
        /// <param name="_FilePathIpDirector">The _ file path ip director.</param>
        /// <param name="_FilePathChannelManagement">The _ file path channel management.</param>
        public void SaveConfigFile(string _FilePathIpDirector, string _FilePathChannelManagement, string _MatriceUsbPath)
        {
            // Writes two files independently: the main file (flags and remotes), only if it
            // already exists, and the channel file, rebuilt from scratch. Each part swallows its
            // own errors, so a failure in the first does not stop the second, and nothing is
            // reported to the caller.
            XmlElement oChannel;
            XmlDocument oXmlDoc;
            ConfigXmlDocument oXmlDocIpDirector;
            XmlNodeList oListSettings;




            try
            {

                // The matrix is reloaded as in ReadConfigFile so AVH port names map back to USB
                // names through the current table; a Physical outside 1..4 throws and skips the
                // whole main-file save.
                if (_MatriceUsbPath != string.Empty)
                {
                    if (File.Exists(_MatriceUsbPath))
                    {
                        oXmlDoc = new XmlDocument();
                        oXmlDoc.Load(_MatriceUsbPath);
                        byte physical = 0;
                        byte logical = 0;

                        foreach (XmlNode oDeviceNode in oXmlDoc.LastChild.ChildNodes)
                        {
                            XmlElement oDeviceTag = oDeviceNode as XmlElement;
                            if (oDeviceTag != null && oDeviceTag.HasAttribute("Physical") && oDeviceTag.HasAttribute("Logical"))
                            {

                                physical = Byte.Parse(oDeviceTag.GetAttribute("Physical"));
                                logical = Byte.Parse(oDeviceTag.GetAttribute("Logical"));
                                MatricePhysicalToLogical[physical - 1] = logical;
                            }
                        }
                    }
                }

                // The main file is edited in place and never created: if it does not exist, flags
                // and remotes are not saved.
                if (File.Exists(_FilePathIpDirector))
                {

                    oXmlDocIpDirector = new ConfigXmlDocument();
                    oXmlDocIpDirector.Load(_FilePathIpDirector);

                    oListSettings = oXmlDocIpDirector.GetElementsByTagName("Settings");
                    // These flags start true and become false when their key is found; a key still
                    // missing after the scan is appended. The scheduler and Cdm2Encoder keys have
                    // no such flag, so they are only updated, never added.
                    bool bVtr = true;
                    bool bIDrive = true;
                    bool bApi = true;
                    int i = 0;
                    // Everything that writes the main file, the remotes and the save itself
                    // included, sits inside this test, so a file without exactly one Settings
                    // element is left unchanged.
                    if (oListSettings.Count == 1)
                    {
                        for (i = oListSettings[0].ChildNodes.Count - 1; i > -1; i--)
                        {
                            if (oListSettings[0].ChildNodes[i] is XmlElement)
                            {
                                oChannel = (XmlElement)oListSettings[0].ChildNodes[i];
                                string cle = oChannel.GetAttribute("key");
                                if (cle == "AutoStartIPScheduler")
                                {
                                    try
                                    {
                                        // The attribute is rewritten and UpdateServiceStartMode is
                                        // called only when the stored value differs. An
                                        // unparseable stored value throws into the empty catch, so
                                        // neither happens for that key.
                                        if (Boolean.Parse(oChannel.GetAttribute("value")) != this.AutoStartIPScheduler)
                                        {
                                            oChannel.SetAttribute("value", this.AutoStartIPScheduler.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IPScheduler", AutoStartIPScheduler);
                                        }
                                    }
                                    catch { }
                                }
                                if (cle == "AutoStartIPDrive")
                                {
                                    // Marked as found before parsing, so a key whose value cannot
                                    // be parsed is not appended a second time.
                                    bIDrive = false;
                                    try
                                    {
                                        if (Boolean.Parse(oChannel.GetAttribute("value")) != this.AutoStartIPDrive)
                                        {
                                            oChannel.SetAttribute("value", this.AutoStartIPDrive.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IP Drive", AutoStartIPDrive);
                                        }
                                    }
                                    catch { }
                                }
                                if (cle == "AutoStartVtrEngine")
                                {
                                    bVtr = false;
                                    try
                                    {
                                        if (Boolean.Parse(oChannel.GetAttribute("value")) != this.AutoStartVtrEngine)
                                        {
                                            oChannel.SetAttribute("value", this.AutoStartVtrEngine.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR VtrEngine", AutoStartVtrEngine);
                                        }
                                    }
                                    catch { }
                                }
                                if (cle == "AutoStartCdm2Encoder")
                                {
                                    try
                                    {
                                        if (Boolean.Parse(oChannel.GetAttribute("value")) != this.AutoStartCdm2Encoder)
                                        {
                                            oChannel.SetAttribute("value", this.AutoStartCdm2Encoder.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR Cdm2Encoder", AutoStartCdm2Encoder);
                                        }
                                    }
                                    catch { }
                                }
                                if (cle == "AutoStartIPApi")
                                {
                                    bApi = false;
                                    try
                                    {
                                        if (Boolean.Parse(oChannel.GetAttribute("value")) != this.AutoStartIPApi)
                                        {
                                            oChannel.SetAttribute("value", this.AutoStartIPApi.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IP WebService", AutoStartIPApi);
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }

                        // A missing key is added as an add element with key and value attributes,
                        // and UpdateServiceStartMode is always called, since there was no stored
                        // value to compare with.
                        if (bVtr)
                        {
                            oChannel = oXmlDocIpDirector.CreateElement("add");
                            oChannel.SetAttribute("key", "AutoStartVtrEngine");
                            oChannel.SetAttribute("value", this.AutoStartVtrEngine.ToString());
                            oListSettings[0].AppendChild(oChannel);
                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR VtrEngine", AutoStartVtrEngine);
                        }
                        if (bIDrive)
                        {
                            oChannel = oXmlDocIpDirector.CreateElement("add");
                            oChannel.SetAttribute("key", "AutoStartIPDrive");
                            oChannel.SetAttribute("value", this.AutoStartIPDrive.ToString());
                            oListSettings[0].AppendChild(oChannel);
                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IP Drive", AutoStartIPDrive);
                        }
                        if (bApi)
                        {
                            oChannel = oXmlDocIpDirector.CreateElement("add");
                            oChannel.SetAttribute("key", "AutoStartIPApi");
                            oChannel.SetAttribute("value", this.AutoStartIPApi.ToString());
                            oListSettings[0].AppendChild(oChannel);
                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IP WebService", AutoStartIPApi);
                        }

                        oListSettings = null;
                        XmlNode oRemoteConnections = null;
                        XmlNodeList oRemoteConnectionsList;
                        XmlElement oRemote;
                        oRemoteConnectionsList = oXmlDocIpDirector.GetElementsByTagName("RemoteConnections");
                        if (oRemoteConnectionsList != null)
                        {
                            // As in ReadConfigFile, a missing RemoteConnections element yields
                            // null here, and then no remotes are written at all.
                            oRemoteConnections = oRemoteConnectionsList[0];
                        }
                        if (oRemoteConnections != null)
                        {
                            // RemoveAll clears the element's children and its attributes, so the
                            // section is rewritten entirely from RemoteConfigList.
                            oRemoteConnections.RemoveAll();
                        }

                        if (this.RemoteConfigList.Count > 0)
                        {
                            if (oRemoteConnections != null)
                            {
                                for (i = 0; i < this.RemoteConfigList.Count; i++)
                                {
                                    oRemote = null;
                                    // Only types "P" and "B" are written; a remote with any other
                                    // Type is left out of the file.
                                    if (this.RemoteConfigList[i].Type == "P")
                                    {
                                        oRemote = oXmlDocIpDirector.CreateElement("RemoteP");
                                        // This Name is replaced further down by the port-based
                                        // name, so here only the element name matters.
                                        oRemote.SetAttribute("Name", "Remote P-" + this.RemoteConfigList[i].NbChannels + "-" + this.RemoteConfigList[i].Num);
                                    }
                                    if (this.RemoteConfigList[i].Type == "B")
                                    {
                                        oRemote = oXmlDocIpDirector.CreateElement("RemoteB");
                                        oRemote.SetAttribute("Name", "Remote B-" + this.RemoteConfigList[i].NbChannels + "-" + this.RemoteConfigList[i].Num);
                                    }

                                    if (oRemote != null)
                                    {
                                        oRemote.SetAttribute("BaudRate", this.RemoteConfigList[i].BaudRate.ToString());

                                        // The reverse of the USB mapping in ReadConfigFile: the
                                        // last character is the logical number, and the loop finds
                                        // the first physical index holding it. With the default
                                        // table "AVH-RS422-3" gives j = 0 and writes "USB1". If no
                                        // entry matches, j ends at 4 and "USB5" is written; a
                                        // non-digit last character writes no ComPort attribute.
                                        if (this.RemoteConfigList[i].ComPort.ToUpper().StartsWith("AVH-RS422-"))
                                        {
                                            byte numDevice = 0;
                                            char endtag = this.RemoteConfigList[i].ComPort[this.RemoteConfigList[i].ComPort.Length - 1];
                                            if (Byte.TryParse(endtag.ToString(), out numDevice))
                                            {
                                                int j = 0;
                                                for (j = 0; j < MatricePhysicalToLogical.Length; j++)
                                                {
                                                    if (MatricePhysicalToLogical[j] == numDevice)
                                                        break;
                                                }

                                                oRemote.SetAttribute("ComPort", "USB" + (j + 1));
                                            }
                                        }
                                        else
                                        {
                                            oRemote.SetAttribute("ComPort", this.RemoteConfigList[i].ComPort);
                                        }
                                        // Builds the stored name from the written port, the type,
                                        // the channel count and a suffix, M for Num 0 and S
                                        // otherwise, e.g. "USB1:Remote P4 M". The Name held in
                                        // RemoteConfigList is not written.
                                        string sRemoteName = oRemote.GetAttribute("ComPort").ToString() + ":Remote " + RemoteConfigList[i].Type + this.RemoteConfigList[i].NbChannels;
                                        sRemoteName += (this.RemoteConfigList[i].Num == 0) ? " M" : " S";
                                        oRemote.SetAttribute("Name", sRemoteName);
                                        oRemote.SetAttribute("NbChannels", this.RemoteConfigList[i].NbChannels.ToString());
                                        oRemote.SetAttribute("Num", this.RemoteConfigList[i].Num.ToString());
                                        oRemote.SetAttribute("Parity", this.RemoteConfigList[i].Parity);
                                        oRemote.SetAttribute("DataBits", this.RemoteConfigList[i].DataBits);
                                        oRemote.SetAttribute("StopBits", this.RemoteConfigList[i].StopBits);

                                        oRemoteConnections.AppendChild(oRemote);
                                    }
                                }
                            }
                        }

                        // Saves to a .tmp file first, then deletes and renames, so an exception
                        // during Save leaves the original file untouched.
                        oXmlDocIpDirector.Save(_FilePathIpDirector + ".tmp");
                        File.Delete(_FilePathIpDirector);
                        File.Move(_FilePathIpDirector + ".tmp", _FilePathIpDirector);
                    }
                }
            }
            catch
            {
            }

            try
            {
                // The channel file is always recreated from aChannelInformation under a Settings
                // root, even when the list is empty; channel Names are not written.
                oXmlDocIpDirector = new ConfigXmlDocument();
                oXmlDocIpDirector.LoadXml("<?xml version='1.0' ?>" +
                                          "<Settings>" +
                                          "</Settings>");

                for (int i = 0; i < this.aChannelInformation.Count; i++)
                {
                    oChannel = oXmlDocIpDirector.CreateElement("Channel");
                    oChannel.SetAttribute("SerialNum", this.aChannelInformation[i].SerialNum.ToString());
                    oChannel.SetAttribute("Num", this.aChannelInformation[i].Num.ToString());
                    oChannel.SetAttribute("Linked", this.aChannelInformation[i].Linked.ToString());
                    try
                    {
                        // The moniker comes from the static Devices map filled by ReadConfigFile;
                        // a name not in the map throws KeyNotFoundException and an empty moniker
                        // is written instead.
                        oChannel.SetAttribute("VideoDisplayDeviceMoniker", IPDirectorConfig.Devices[this.aChannelInformation[i].VideoDisplayDevice.Name]);
                    }
                    catch
                    {
                        oChannel.SetAttribute("VideoDisplayDeviceMoniker", "");
                    }
                    // The name is written as well, because ReadConfigFile rebuilds
                    // VideoDisplayDevice from VideoDisplayDeviceName and does not read the
                    // moniker.
                    oChannel.SetAttribute("VideoDisplayDeviceName", this.aChannelInformation[i].VideoDisplayDevice.Name);
                    oXmlDocIpDirector.LastChild.AppendChild(oChannel);
                }

                // Same temp-file swap as the main file; File.Delete does not throw when the target
                // does not exist, so a first save also works.
                oXmlDocIpDirector.Save(_FilePathChannelManagement + ".tmp");
                File.Delete(_FilePathChannelManagement);
                File.Move(_FilePathChannelManagement + ".tmp", _FilePathChannelManagement);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Performs a deep copy of an instance of this class.
        /// </summary>
        /// <returns></returns>
        public IPDirectorConfig Clone()
        {
            // Starts from a fresh instance, so the static Devices map is shared and unchanged, and
            // any field not copied below keeps its constructor default.
            IPDirectorConfig ipDirectorConfCopy = new IPDirectorConfig();

            // Basic field copies.
            ipDirectorConfCopy.Version = this.Version;
            ipDirectorConfCopy.Status = this.Status;
            ipDirectorConfCopy.AutoStartIPScheduler = this.AutoStartIPScheduler;
            ipDirectorConfCopy.AutoStartVtrEngine = this.AutoStartVtrEngine;
            ipDirectorConfCopy.AutoStartCdm2Encoder = this.AutoStartCdm2Encoder;
            ipDirectorConfCopy.AutoStartIPDrive = this.AutoStartIPDrive;
            ipDirectorConfCopy.AutoStartIPApi = this.AutoStartIPApi;

            // Deep copy for each element of aChannelInformation List.
            ipDirectorConfCopy.aChannelInformation = new List<ChannelInformation>();
            for (int i = 0; i < aChannelInformation.Count; i++)
            {
                ChannelInformation chInfoCopy = new ChannelInformation();
                chInfoCopy.Linked = aChannelInformation[i].Linked;
                chInfoCopy.Name = aChannelInformation[i].Name;
                chInfoCopy.Num = aChannelInformation[i].Num;
                chInfoCopy.SerialNum = aChannelInformation[i].SerialNum;
                // This assigns the same VideoDisplayInformation object, so the copy and the
                // original share it; a change made through one shows in the other.
                chInfoCopy.VideoDisplayDevice = aChannelInformation[i].VideoDisplayDevice;

                ipDirectorConfCopy.aChannelInformation.Add(chInfoCopy);
            }

            // Deep copy for each element of aVideoDisplayDevice List.
            ipDirectorConfCopy.aVideoDisplayDevice = new List<VideoDisplayInformation>();
            // Display devices are rebuilt by name, giving new objects that share nothing with this
            // instance.
            for (int i = 0; i < aVideoDisplayDevice.Count; i++)
            {
                ipDirectorConfCopy.aVideoDisplayDevice.Add(new VideoDisplayInformation(aVideoDisplayDevice[i].Name));
            }

            // Deep copy for each element of RemoteConfigList List.
            ipDirectorConfCopy.RemoteConfigList = new List<RemoteConfig>();
            for (int i = 0; i < RemoteConfigList.Count; i++)
            {
                RemoteConfig remoteCfgCopy = new RemoteConfig();
                remoteCfgCopy.BaudRate = RemoteConfigList[i].BaudRate;
                remoteCfgCopy.ComPort = RemoteConfigList[i].ComPort;
                remoteCfgCopy.DataBits = RemoteConfigList[i].DataBits;
                remoteCfgCopy.Name = RemoteConfigList[i].Name;
                remoteCfgCopy.NbChannels = RemoteConfigList[i].NbChannels;
                remoteCfgCopy.Num = RemoteConfigList[i].Num;
                remoteCfgCopy.Parity = RemoteConfigList[i].Parity;
                remoteCfgCopy.StopBits = RemoteConfigList[i].StopBits;
                remoteCfgCopy.Type = RemoteConfigList[i].Type;
                ipDirectorConfCopy.RemoteConfigList.Add(remoteCfgCopy);
            }

            // MatricePhysicalToLogical is not assigned, so the copy holds the constructor's
            // default table rather than entries loaded from a matrix file.
            ipDirectorConfCopy.DatabaseVersion = this.DatabaseVersion;
            ipDirectorConfCopy.SPVersionTouse = this.SPVersionTouse;
            return ipDirectorConfCopy;

        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Two configurations are equal when Status and Version match; IsInstalled depends only
            // on Version, so it adds no further test. The flags, the lists and DatabaseVersion are
            // not compared.
            if (obj is IPDirectorConfig)
            {
                IPDirectorConfig ipDirConf = (IPDirectorConfig)obj;
                if (ipDirConf.Status == this.Status &&
                    ipDirConf.Version == this.Version &&
                    ipDirConf.IsInstalled == this.IsInstalled)
                {
                    return true;
                }
                return false;
            }
            else
            {
                // Anything that is not an IPDirectorConfig falls back to object.Equals, which
                // tests reference equality, so it never matches this instance; null also returns
                // false here.
                return base.Equals(obj);
            }
        }
        #endregion
    }
}
