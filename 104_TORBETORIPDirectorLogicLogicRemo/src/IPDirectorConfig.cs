/*
 * Holds the director's configuration (service auto-start flags, video display devices, channels,
 * remote-control serial links and a physical-to-logical USB port table) and moves it between three
 * forms: a length-prefixed binary message, XML files on disk, and a live list of capture devices.
 * ToBytes and FromBytes must stay field-for-field in the same order, because the reader has no
 * tags and only advances an index. ReadConfigFile fills the object from the settings, channel,
 * version and USB-matrix files, then rebuilds the display list from the hardware. SaveConfigFile
 * writes the flags and remotes back, changes service start modes where a flag differs, and
 * regenerates the channel file. The static Devices map connects the two: display labels recorded
 * during a read supply the moniker strings a later save writes, and any label not found there is
 * saved with an empty moniker.
 */
using System;
using System.Text;
using System.Xml;
using System.Configuration;
using System.Data;
using DShowNET;
using System.IO;
using System.Collections;
using System.Collections.Generic;



namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    /// <summary>
    /// Every instance shares the static Devices map below, while all other state is per instance
    /// and is replaced wholesale by FromBytes or ReadConfigFile.
    /// </summary>
    internal class IPDirectorConfig : ILogicIPDirectorConfig
    {
        /// <summary>
        /// Maps a display label of the form "index - name" to its DirectShow moniker string, or to
        /// "AVH" for the capture board. It is filled only by ReadConfigFile, read by SaveConfigFile
        /// and never pruned, so labels from earlier reads stay in it for the life of the process.
        /// </summary>
        static private Dictionary<string, string> Devices;
        public bool IsInstalled
        {
            get
            {
                // Any Version other than the two sentinel strings counts as installed, including
                // an empty or null one. A new instance starts at "N/A" and so reports false until
                // FromBytes or a caller sets a real version.
                if (Version != "N/A" && Version != "Not Installed")
                    return true;
                else
                    return false;
            }
        }

        #region ILogicIPDirectorConfig Membres

        /// <summary>
        /// Serialized as a single byte by ToBytes, so only enum values from 0 to 255 round-trip
        /// unchanged.
        /// </summary>
        public EnumStatus Status { get; set; }
        public string Version { get; set; }
        public bool AutoStartIPScheduler { get; set; }
        public bool AutoStartVtrEngine { get; set; }
        public bool AutoStartCdm2Encoder { get; set; }
        public bool AutoStartIPDrive { get; set; }
        public bool AutoStartIPApi { get; set; }

        /// <summary>
        /// ReadConfigFile does not take this list from a file. It rebuilds it from the capture
        /// devices present when the read runs.
        /// </summary>
        public List<ILogicVideoDisplayInformation> aVideoDisplayDevice { get; set; }
        public List<ILogicChannelInformation> aChannelInformation { get; set; }
        /// <summary>
        /// FromBytes and ReadConfigFile both empty or replace this list, and SaveConfigFile writes
        /// it back into the RemoteConnections element.
        /// </summary>
        public List<ILogicRemoteConfig> RemoteConfigList { get; set; }
        /// <summary>
        /// Index is the physical USB port minus one, and the value is the logical port number. With
        /// the default table, physical port 1 maps to logical 3, and port 4 maps to itself.
        /// ReadConfigFile uses the table to turn "USBn" ports into "AVH-RS422-m" names, and
        /// SaveConfigFile searches it to turn them back.
        /// </summary>
        public byte[] MatricePhysicalToLogical { get; set; }
        /// <summary>
        /// Filled from the "database" element of the version file in ReadConfigFile. It is carried
        /// in the binary message as an optional trailing string.
        /// </summary>
        public string DatabaseVersion { get; set; }
        /// <summary>
        /// Read from the settings key spelled "SPVersionToUse" (capital U), though SaveConfigFile
        /// never writes it back to the file.
        /// </summary>
        public string SPVersionTouse { get; set; }

        public IPDirectorConfig()
        {
            // Creates the shared map only on first construction, so later instances keep the
            // labels and monikers already collected.
            if (Devices == null)
            {
                Devices = new Dictionary<string, string>();
            }
            Status = EnumStatus.UnInitialized;
            // This sentinel is one of the two values that make IsInstalled false.
            Version = "N/A";
            AutoStartIPScheduler = false;
            AutoStartVtrEngine = false;
            AutoStartIPDrive = false;
            AutoStartIPApi = false;

            this.aVideoDisplayDevice = new List<ILogicVideoDisplayInformation>();
            this.aChannelInformation = new List<ILogicChannelInformation>();
            RemoteConfigList = new List<ILogicRemoteConfig>();
            MatricePhysicalToLogical = new byte[4] { 3, 2, 1, 4 };   //Ports 1&2&3 données inversées (3=>1 2=>2 1=>3)
            DatabaseVersion = "N/A";
            SPVersionTouse = "MAX";
        }
        /// <summary>
        /// Format:
        /// 4 octets vides
        /// 1 octets Status
        /// 2 octets Longueur Version
        /// x octets Version
        /// 1 octet AutoStartIPScheduler
        /// 2 octets Nb Display
        ///     2 octets longueur1
        ///     x octets name1
        ///     2 octets longueur2
        ///     x octets name2
        /// 2 octets Nb Channels
        ///     4 octets Serial1
        ///     1 octet Num1
        ///     1 octet linked1
        ///     2 octets longueur1
        ///     x octets Display1
        ///     2 octets longueur2
        ///     x octets NomChannel1
        ///     [idem suivant Channel2, Channel3, Channel4...]
        /// 1 octet AutoStartVtrEngine
        /// 1 octet AutoStartCdm2Encoder
        /// 1 octet AutoStartIPDrive
        /// 2 octets NbRemote
        /// 2 octets longueur1
        ///       x octets ComPort1
        /// 2 octets longueur2
        ///       x octets Name1
        /// 2 octets longueur3
        ///       X octets Type1
        /// 4 octets Num1
        /// 4 octets NbChannels1
        /// 2 octets longueur4
        ///       x octets BaudRate 1
        /// 2 octets longueur5
        ///       x octets Parity 1
        /// 2 octets longueur6
        ///       x octets Data bits 1
        /// 2 octets longueur7
        ///       x octets Stop bits 1
        ///    [idem suivant remote 2, 3, 4...]
        /// 2 octets longueur 8
        ///       x octets Version de la base de données
        /// 2 octets longueur 9
        ///       x octets Version Nom version SP a utiliser
        ///  1 byte = AutoStartIPApi
        /// </summary>
        public byte[] ToBytes()
        {
            // Builds the message byte by byte in an ArrayList of boxed bytes and copies it into an
            // array at the end. Every multi-byte number is big-endian. Every string is UTF-16
            // little-endian (Encoding.Unicode) preceded by its length in bytes, not characters.
            // Example: Version "N/A" becomes 00 06 followed by six bytes.
            ushort ushLength;
            byte[] abData;
            ArrayList aTmp = new ArrayList();
            // FromBytes skips exactly these four bytes without reading them, so their count must
            // match on both sides.
            aTmp.Add((byte)0);            //4 octets vides
            aTmp.Add((byte)0);
            aTmp.Add((byte)0);
            aTmp.Add((byte)0);

            // The enum is narrowed to one byte here, and FromBytes casts that byte straight back.
            aTmp.Add((byte)Status);       //Status
            // Encoding.GetBytes throws on a null string, so Version and every other serialized
            // string must be non-null before calling ToBytes.
            abData = Encoding.Unicode.GetBytes(Version);       //Length Version
            // The byte count is cast to 16 bits, so a string must stay within 65535 bytes (32767
            // UTF-16 units) for the prefix to match the bytes that follow.
            ushLength = (ushort)abData.Length;
            aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
            aTmp.Add((byte)((ushLength & 0x00FF)));
            aTmp.AddRange(abData);                            //Version

            // Convert.ToByte maps true to 1 and false to 0. FromBytes treats any nonzero byte as
            // true.
            aTmp.Add(Convert.ToByte(AutoStartIPScheduler));         //AutoStart IPScheduler

            //Display
            //2 octets Nb Display
            aTmp.Add((byte)((aVideoDisplayDevice.Count & 0xFF00) >> 8));
            // Only the low 16 bits of the count are written, so a list of more than 65535 entries
            // would not describe its own length correctly.
            aTmp.Add((byte)((aVideoDisplayDevice.Count & 0x00FF)));
            for (int i = 0; i < aVideoDisplayDevice.Count; i++)
            {
                abData = Encoding.Unicode.GetBytes(aVideoDisplayDevice[i].Name);
                ushLength = (ushort)abData.Length;
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);
            }

            //Channels
            //2 octets Nb Channels
            aTmp.Add((byte)((aChannelInformation.Count & 0xFF00) >> 8));
            aTmp.Add((byte)((aChannelInformation.Count & 0x00FF)));
            for (int i = 0; i < aChannelInformation.Count; i++)
            {
                // The serial number is written high byte first. For example, 0x01020304 gives the
                // bytes 01 02 03 04, which FromBytes shifts back into place in the same order.
                aTmp.Add((byte)((aChannelInformation[i].SerialNum & 0xFF000000) >> 24)); ;       //4 octets Serial1
                aTmp.Add((byte)((aChannelInformation[i].SerialNum & 0x00FF0000) >> 16));
                aTmp.Add((byte)((aChannelInformation[i].SerialNum & 0x0000FF00) >> 8));
                aTmp.Add((byte)(aChannelInformation[i].SerialNum & 0x000000FF));
                // Num is already a byte, so it goes in as a single byte with no length prefix.
                aTmp.Add(aChannelInformation[i].Num);                                   //1 octet Num1
                aTmp.Add(Convert.ToByte(aChannelInformation[i].Linked));                //1 octet linked1


                // Each channel carries its display as a name only, so FromBytes restores a name
                // and not a full display object.
                abData = Encoding.Unicode.GetBytes(aChannelInformation[i].VideoDisplayDevice.Name);       // 2 octets longueur1
                ushLength = (ushort)abData.Length;                                              // x octets Display1
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);


                abData = Encoding.Unicode.GetBytes(aChannelInformation[i].Name);       // 2 octets longueur2
                ushLength = (ushort)abData.Length;                                     // x octets NomChannel1
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);
            }

            // These three flags follow the channel list. FromBytes reads each of them, and every
            // later field, only if bytes remain, so a shorter message still decodes.
            aTmp.Add(Convert.ToByte(AutoStartVtrEngine));         //AutoStart auto VTR engine
            aTmp.Add(Convert.ToByte(AutoStartCdm2Encoder));       //AutoStart auto Cdm2 encoder
            aTmp.Add(Convert.ToByte(AutoStartIPDrive));           //AutoStart IPDrive

            //Remote
            aTmp.Add((byte)((RemoteConfigList.Count & 0xFF00) >> 8));
            // The remote count uses the same 16-bit big-endian form as the display and channel
            // counts.
            aTmp.Add((byte)((RemoteConfigList.Count & 0x00FF)));
            for (int i = 0; i < RemoteConfigList.Count; i++)
            {
                abData = Encoding.Unicode.GetBytes(RemoteConfigList[i].ComPort);       // 2 octets longueur1
                ushLength = (ushort)abData.Length;                                              // x octets ComPort1
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);

                abData = Encoding.Unicode.GetBytes(RemoteConfigList[i].Name);       //2 octets longueur2
                ushLength = (ushort)abData.Length;                                  //x octets Name1
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);

                abData = Encoding.Unicode.GetBytes(RemoteConfigList[i].Type);       //2 octets longueur3
                ushLength = (ushort)abData.Length;                                  //x octets Type1
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);

                // Num and NbChannels are each written as four big-endian bytes, unlike the
                // one-byte channel Num.
                aTmp.Add((byte)((RemoteConfigList[i].Num & 0xFF000000) >> 24));       //4 octets Num1
                aTmp.Add((byte)((RemoteConfigList[i].Num & 0x00FF0000) >> 16));
                aTmp.Add((byte)((RemoteConfigList[i].Num & 0x0000FF00) >> 8));
                aTmp.Add((byte)((RemoteConfigList[i].Num & 0x000000FF)));

                aTmp.Add((byte)((RemoteConfigList[i].NbChannels & 0xFF000000) >> 24)); //4 octets NbChannels1
                aTmp.Add((byte)((RemoteConfigList[i].NbChannels & 0x00FF0000) >> 16));
                aTmp.Add((byte)((RemoteConfigList[i].NbChannels & 0x0000FF00) >> 8));
                aTmp.Add((byte)((RemoteConfigList[i].NbChannels & 0x000000FF)));

                abData = Encoding.Unicode.GetBytes(RemoteConfigList[i].BaudRate);       //2 octets longueur4
                ushLength = (ushort)abData.Length;                                      // x octets BaudRate 1
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);

                abData = Encoding.Unicode.GetBytes(RemoteConfigList[i].Parity);       //2 octets longueur5
                ushLength = (ushort)abData.Length;                                    // x octets Parity 1
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);

                abData = Encoding.Unicode.GetBytes(RemoteConfigList[i].DataBits);       //2 octets longueur6
                ushLength = (ushort)abData.Length;                                      // x octets Data bits 1
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);

                abData = Encoding.Unicode.GetBytes(RemoteConfigList[i].StopBits);       //2 octets longueur7
                ushLength = (ushort)abData.Length;                                      // x octets Stop bits 1
                aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
                aTmp.Add((byte)((ushLength & 0x00FF)));
                aTmp.AddRange(abData);
            }

            // The two trailing version strings are optional for the reader, so they must stay
            // after the remote list.
            abData = Encoding.Unicode.GetBytes(DatabaseVersion);       //2 octets longueur8
            ushLength = (ushort)abData.Length;                         // x octets version base de données
            aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
            aTmp.Add((byte)((ushLength & 0x00FF)));
            aTmp.AddRange(abData);

            abData = Encoding.Unicode.GetBytes(SPVersionTouse);       //2 octets longueur9
            ushLength = (ushort)abData.Length;                        // x octets nom version SP a utiliser
            aTmp.Add((byte)((ushLength & 0xFF00) >> 8));
            aTmp.Add((byte)((ushLength & 0x00FF)));
            aTmp.AddRange(abData);

            // This must stay the final byte, because FromBytes reads it last and only when a byte
            // is left over.
            aTmp.Add(Convert.ToByte(AutoStartIPApi));         //AutoStart IPWebService

            // Unboxes each object back to a byte, since the ArrayList holds them as objects.
            abData = new byte[aTmp.Count];
            for (int i = 0; i < aTmp.Count; i++)
            {
                abData[i] = (byte)aTmp[i];
            }

            return abData;
        }
        /// <summary>
        /// Format:
        /// 4 octets vides
        /// 1 octets Status
        /// 2 octets Longueur Version
        /// x octets Version
        /// 1 octet AutoStartIPScheduler
        /// 2 octets Nb Display
        ///     2 octets longueur1
        ///     x octets name1
        ///     2 octets longueur2
        ///     x octets name2
        /// 2 octets Nb Channels
        ///     4 octets Serial1
        ///     1 octet Num1
        ///     1 octet linked1
        ///     2 octets longueur1
        ///     x octets Display1
        ///     2 octets longueur2
        ///     x octets NomChannel1
        ///     [idem suivant Channel2, Channel3, Channel4...]
        /// 1 octet AutoStartVtrEngine
        /// 1 octet AutoStartCdm2Encoder
        /// 1 octet AutoStartIPDrive
        /// 2 octets NbRemote
        /// 2 octets longueur1
        ///       x octets ComPort1
        /// 2 octets longueur2
        ///       x octets Name1
        /// 2 octets longueur3
        ///       X octets Type1
        /// 4 octets Num1
        /// 4 octets NbChannels1
        /// 2 octets longueur4
        ///       x octets BaudRate 1
        /// 2 octets longueur5
        ///       x octets Parity 1
        /// 2 octets longueur6
        ///       x octets Data bits 1
        /// 2 octets longueur7
        ///       x octets Stop bits 1
        ///    [idem suivant remote 2, 3, 4...]
        /// 2 octets longueur 8
        ///       x octets Version de la base de données
        /// 2 octets longueur 9
        ///       x octets Version Nom version SP a utiliser
        ///  1 byte = AutoStartIPApi
        /// </summary>
        public void FromBytes(byte[] _data)
        {
            // Walks the array with a single running index that every read advances, mirroring
            // ToBytes field for field. The fixed part up to the channel list has no bounds checks,
            // so a truncated array throws from the indexer or from Array.Copy. Any properties
            // assigned before the failure keep their new values.
            int ushIndex = 0;
            UInt16 ushLength;
            UInt16 ushCount;
            byte[] abData;

            // Skips the four empty leading bytes written by ToBytes.
            ushIndex += 4;
            Status = (EnumStatus)_data[ushIndex++];

            // Assembles the big-endian length. For example, the bytes 00 06 give 0 << 8 plus 6,
            // which is six bytes, or three UTF-16 characters.
            ushLength = (UInt16)(_data[ushIndex++] << 8);
            ushLength += _data[ushIndex++];
            abData = new byte[ushLength];
            // Array.Copy throws if fewer than ushLength bytes remain after the index.
            Array.Copy(_data, ushIndex, abData, 0, ushLength);
            Version = Encoding.Unicode.GetString(abData);
            ushIndex += ushLength;

            // Convert.ToBoolean on a byte returns true for any nonzero value.
            AutoStartIPScheduler = Convert.ToBoolean(_data[ushIndex++]);


            //Display
            ushCount = (UInt16)(_data[ushIndex++] << 8);
            ushCount += _data[ushIndex++];
            // The display list is replaced by a new list rather than cleared, so another holder of
            // the old list keeps its contents.
            this.aVideoDisplayDevice = new List<ILogicVideoDisplayInformation>();
            int i;
            for (i = 0; i < ushCount; i++)
            {
                // Each display is created through the factory and given only the decoded name.
                ILogicVideoDisplayInformation oDisplayInfo = LogicFactory.Instance.CreateILogicVideoDisplayInformation("LogicRemoteProtocol");
                ushLength = (UInt16)(_data[ushIndex++] << 8);
                ushLength += _data[ushIndex++];
                abData = new byte[ushLength];
                Array.Copy(_data, ushIndex, abData, 0, ushLength);
                oDisplayInfo.Name = Encoding.Unicode.GetString(abData);
                ushIndex += ushLength;

                aVideoDisplayDevice.Add(oDisplayInfo);
            }

            //Channels
            ushCount = (UInt16)(_data[ushIndex++] << 8);
            ushCount += _data[ushIndex++];
            this.aChannelInformation = new List<ILogicChannelInformation>();
            for (i = 0; i < ushCount; i++)
            {
                ILogicChannelInformation ChanInfo = LogicFactory.Instance.CreateILogicChannelInformation("LogicRemoteProtocol");
                // Rebuilds the serial number high byte first. A top byte of 0x80 or more produces
                // a negative int, matching the bits ToBytes wrote.
                ChanInfo.SerialNum = _data[ushIndex++] << 24;
                ChanInfo.SerialNum += _data[ushIndex++] << 16;
                ChanInfo.SerialNum += _data[ushIndex++] << 8;
                ChanInfo.SerialNum += _data[ushIndex++];

                ChanInfo.Num = _data[ushIndex++];
                ChanInfo.Linked = Convert.ToBoolean(_data[ushIndex++]);

                ushLength = (UInt16)(_data[ushIndex++] << 8);
                ushLength += _data[ushIndex++];
                abData = new byte[ushLength];
                Array.Copy(_data, ushIndex, abData, 0, ushLength);
                // The decoded name is written into the VideoDisplayDevice object carried by the
                // channel the factory just created, not into a new display.
                ChanInfo.VideoDisplayDevice.Name = Encoding.Unicode.GetString(abData);
                ushIndex += ushLength;

                ushLength = (UInt16)(_data[ushIndex++] << 8);
                ushLength += _data[ushIndex++];
                abData = new byte[ushLength];
                Array.Copy(_data, ushIndex, abData, 0, ushLength);
                ChanInfo.Name = Encoding.Unicode.GetString(abData);
                ushIndex += ushLength;

                aChannelInformation.Add(ChanInfo);
            }
            // From here on, each field is read only while the index is still inside the array. A
            // message that ends after the channel list leaves these properties at their current
            // values.
            if (ushIndex < _data.Length)
                AutoStartVtrEngine = Convert.ToBoolean(_data[ushIndex++]);
            if (ushIndex < _data.Length)
                AutoStartCdm2Encoder = Convert.ToBoolean(_data[ushIndex++]);
            if (ushIndex < _data.Length)
                AutoStartIPDrive = Convert.ToBoolean(_data[ushIndex++]);

            // The remote block is read only when at least one byte follows the three flags.
            if (ushIndex < _data.Length)
            {
                //Remote
                ushLength = (UInt16)(_data[ushIndex++] << 8);
                ushLength += _data[ushIndex++];
                // Clearing before replacing empties the old list object itself, which affects any
                // other code that still holds it.
                RemoteConfigList.Clear();
                RemoteConfigList = new List<ILogicRemoteConfig>();

                // The count is copied to j because ushLength is reused for every string length
                // inside the loop.
                int j = ushLength;
                for (i = 0; i < j; i++)
                {
                    // Création remote Modèle P ou B
                    ILogicRemoteConfig aRemoteConfig = LogicFactory.Instance.CreateILogicRemoteConfig("LogicRemoteProtocol");

                    // Remote fields are read in the same order ToBytes writes them: ComPort, Name,
                    // Type, Num, NbChannels, BaudRate, Parity, DataBits, StopBits.
                    ushLength = (UInt16)(_data[ushIndex++] << 8);
                    ushLength += _data[ushIndex++];
                    abData = new byte[ushLength];
                    Array.Copy(_data, ushIndex, abData, 0, ushLength);
                    aRemoteConfig.ComPort = Encoding.Unicode.GetString(abData);
                    ushIndex += ushLength;

                    ushLength = (UInt16)(_data[ushIndex++] << 8);
                    ushLength += _data[ushIndex++];
                    abData = new byte[ushLength];
                    Array.Copy(_data, ushIndex, abData, 0, ushLength);
                    aRemoteConfig.Name = Encoding.Unicode.GetString(abData);
                    ushIndex += ushLength;

                    ushLength = (UInt16)(_data[ushIndex++] << 8);
                    ushLength += _data[ushIndex++];
                    abData = new byte[ushLength];
                    Array.Copy(_data, ushIndex, abData, 0, ushLength);
                    aRemoteConfig.Type = Encoding.Unicode.GetString(abData);
                    ushIndex += ushLength;

                    // Num and NbChannels are decoded as four big-endian bytes, in the same way as
                    // the channel serial number.
                    aRemoteConfig.Num = _data[ushIndex++] << 24;
                    aRemoteConfig.Num += _data[ushIndex++] << 16;
                    aRemoteConfig.Num += _data[ushIndex++] << 8;
                    aRemoteConfig.Num += _data[ushIndex++];

                    aRemoteConfig.NbChannels = _data[ushIndex++] << 24;
                    aRemoteConfig.NbChannels += _data[ushIndex++] << 16;
                    aRemoteConfig.NbChannels += _data[ushIndex++] << 8;
                    aRemoteConfig.NbChannels += _data[ushIndex++];

                    ushLength = (UInt16)(_data[ushIndex++] << 8);
                    ushLength += _data[ushIndex++];
                    abData = new byte[ushLength];
                    Array.Copy(_data, ushIndex, abData, 0, ushLength);
                    aRemoteConfig.BaudRate = Encoding.Unicode.GetString(abData);
                    ushIndex += ushLength;

                    ushLength = (UInt16)(_data[ushIndex++] << 8);
                    ushLength += _data[ushIndex++];
                    abData = new byte[ushLength];
                    Array.Copy(_data, ushIndex, abData, 0, ushLength);
                    aRemoteConfig.Parity = Encoding.Unicode.GetString(abData);
                    ushIndex += ushLength;

                    ushLength = (UInt16)(_data[ushIndex++] << 8);
                    ushLength += _data[ushIndex++];
                    abData = new byte[ushLength];
                    Array.Copy(_data, ushIndex, abData, 0, ushLength);
                    aRemoteConfig.DataBits = Encoding.Unicode.GetString(abData);
                    ushIndex += ushLength;

                    ushLength = (UInt16)(_data[ushIndex++] << 8);
                    ushLength += _data[ushIndex++];
                    abData = new byte[ushLength];
                    Array.Copy(_data, ushIndex, abData, 0, ushLength);
                    aRemoteConfig.StopBits = Encoding.Unicode.GetString(abData);

                    RemoteConfigList.Add(aRemoteConfig);
                    // The index moves past the StopBits bytes after the remote is added, which
                    // keeps the next remote aligned.
                    ushIndex += ushLength;
                }
            }
            // The database version is optional. It stays at its previous value when the message
            // ends before it.
            if (ushIndex < _data.Length)
            {
                ushLength = (UInt16)(_data[ushIndex++] << 8);
                ushLength += _data[ushIndex++];
                abData = new byte[ushLength];
                Array.Copy(_data, ushIndex, abData, 0, ushLength);
                DatabaseVersion = Encoding.Unicode.GetString(abData);
                ushIndex += ushLength;
            }

            // The service-pack version name is optional in the same way and keeps its previous
            // value when absent.
            if (ushIndex < _data.Length)
            {
                ushLength = (UInt16)(_data[ushIndex++] << 8);
                ushLength += _data[ushIndex++];
                abData = new byte[ushLength];
                Array.Copy(_data, ushIndex, abData, 0, ushLength);
                SPVersionTouse = Encoding.Unicode.GetString(abData);
                ushIndex += ushLength;
            }

            // The last flag is read only if one more byte exists after the two version strings.
            if (ushIndex < _data.Length)
                AutoStartIPApi = Convert.ToBoolean(_data[ushIndex++]);

        }

        /// <summary>
        /// Récupération des données dans le fichier
        /// </summary>
        public bool ReadConfigFile(string _FilePathIpDirector, string _FilePathChannelManagement)
        {
            try
            {
                // Passes empty version and matrix paths, so those two steps are skipped and the
                // default or current port table is used for remote ports. The four-argument
                // overload already catches its own errors, so this catch only covers what escapes
                // it.
                return ReadConfigFile(_FilePathIpDirector, _FilePathChannelManagement, "", "");
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs in phases: version file, USB matrix, settings file, display enumeration, then
        /// channel file. The matrix must load before the settings file, because remote port names
        /// are translated through it. The displays and channels each have their own try block, so
        /// they run even after the first block fails. The result is false only when the first or
        /// the last block logs an exception, and display errors are silent.
        /// </summary>
        public bool ReadConfigFile(string _FilePathIpDirector, string _FilePathChannelManagement, string _MatriceUsbPath, string _IpDirectionConfigVersion)
        {
            XmlElement oElement;
            ConfigXmlDocument oDoc = null;
            XmlNodeList aNodeList;
            string strKey;
            int i = 0;
            bool bSuccess = true;

            try
            {
                // Takes the first child of the document's last node whose name is "database" in
                // any case, and stores its trimmed text.
                if (_IpDirectionConfigVersion != "" && File.Exists(_IpDirectionConfigVersion))
                {
                    XmlDocument docIdVersion = new XmlDocument();
                    docIdVersion.Load(_IpDirectionConfigVersion);
                    foreach (XmlNode oIdVersionElement in docIdVersion.LastChild.ChildNodes)
                    {
                        if (oIdVersionElement.Name.ToLower() == "database")
                        {
                            this.DatabaseVersion = oIdVersionElement.InnerText.Trim();
                            break;
                        }
                    }

                }
                // Each element with both Physical and Logical attributes sets one entry of the
                // table. For example, Physical="1" Logical="2" stores 2 at index 0. A Physical
                // value of 0 or above 4 throws, and the outer catch then also skips the settings
                // file.
                if (_MatriceUsbPath != "" && File.Exists(_MatriceUsbPath))
                {
                    XmlDocument docMatriceUsb = new XmlDocument();
                    docMatriceUsb.Load(_MatriceUsbPath);
                    byte bPhysical = 0;
                    byte bLogical = 0;
                    foreach (XmlNode oMatriceUsbNode in docMatriceUsb.LastChild.ChildNodes)
                    {
                        XmlElement oMatriceUsbElement = oMatriceUsbNode as XmlElement;
                        if (oMatriceUsbElement != null && oMatriceUsbElement.HasAttribute("Physical") && oMatriceUsbElement.HasAttribute("Logical"))
                        {
                            bPhysical = byte.Parse(oMatriceUsbElement.GetAttribute("Physical"));
                            bLogical = byte.Parse(oMatriceUsbElement.GetAttribute("Logical"));
                            MatricePhysicalToLogical[bPhysical - 1] = bLogical;
                        }
                    }

                }
                // Unlike the channel file, this path is not checked for existence, so a missing
                // file makes Load throw and the read returns false.
                if (_FilePathIpDirector != null && _FilePathIpDirector != "")
                {

                    oDoc = new ConfigXmlDocument();
                    oDoc.Load(_FilePathIpDirector);

                    aNodeList = oDoc.GetElementsByTagName("Settings");

                    // The flags are read only when exactly one Settings element exists. The
                    // RemoteConnections part below runs either way.
                    if (aNodeList.Count == 1)
                    {
                        //Passage en revue de tous les tags
                        i = aNodeList[0].ChildNodes.Count - 1;
                        while (i > -1)
                        {
                            if (aNodeList[0].ChildNodes[i] is XmlElement)
                            {
                                oElement = (XmlElement)aNodeList[0].ChildNodes[i];
                                strKey = oElement.GetAttribute("key");
                                if (strKey == "AutoStartIPScheduler")
                                {
                                    try
                                    {
                                        // A value that bool.Parse rejects is ignored, and the
                                        // property keeps whatever it held before.
                                        AutoStartIPScheduler = bool.Parse(oElement.GetAttribute("value"));
                                    }
                                    catch
                                    { }
                                }
                                else if (strKey == "AutoStartVtrEngine")
                                {
                                    try
                                    {
                                        AutoStartVtrEngine = bool.Parse(oElement.GetAttribute("value"));
                                    }
                                    catch
                                    { }
                                }
                                else if (strKey == "AutoStartIPDrive")
                                {
                                    try
                                    {
                                        AutoStartIPDrive = bool.Parse(oElement.GetAttribute("value"));
                                    }
                                    catch
                                    { }
                                }
                                else if (strKey == "AutoStartIPApi")
                                {
                                    try
                                    {
                                        AutoStartIPApi = bool.Parse(oElement.GetAttribute("value"));
                                    }
                                    catch
                                    { }
                                }
                                else if (strKey == "AutoStartCdm2Encoder")
                                {
                                    try
                                    {
                                        AutoStartCdm2Encoder = bool.Parse(oElement.GetAttribute("value"));
                                    }
                                    catch
                                    { }
                                }
                                else if (strKey == "SPVersionToUse")
                                {
                                    try
                                    {
                                        // The trimmed value replaces the default "MAX" only when
                                        // this key is present.
                                        SPVersionTouse = oElement.GetAttribute("value").Trim();
                                    }
                                    catch{ }
                                }
                            }

                            i--;
                        }
                    }
                    XmlNode oNodeToParse = null;

                    // GetElementsByTagName returns a list even when there are no matches, and
                    // indexing an empty list returns null. The null check below therefore leaves
                    // RemoteConfigList unchanged when the element is missing.
                    aNodeList = oDoc.GetElementsByTagName("RemoteConnections");

                    if (aNodeList != null)
                    {
                        oNodeToParse = aNodeList[0];
                    }

                    if (oNodeToParse != null)
                    {
                        // The list is emptied only when a RemoteConnections element exists, and is
                        // then rebuilt from its child elements.
                        RemoteConfigList.Clear();
                        foreach (XmlNode oNode in oNodeToParse)
                        {
                            if (oNode is XmlElement)
                            {
                                oElement = (XmlElement)oNode;
                                // Création remote Modèle P ou B
                                ILogicRemoteConfig aRemoteConfig = LogicFactory.Instance.CreateILogicRemoteConfig("LogicRemoteProtocol");
                                // Elements with any other name are still added, but their Type
                                // keeps whatever the factory gave it.
                                switch (oElement.Name)
                                {
                                    case "RemoteP":
                                        aRemoteConfig.Type = "P";
                                        break;
                                    case "RemoteB":
                                        aRemoteConfig.Type = "B";
                                        break;
                                }
                                if (oElement.HasAttribute("BaudRate"))
                                {
                                    aRemoteConfig.BaudRate = oElement.GetAttribute("BaudRate");
                                }
                                if (oElement.HasAttribute("ComPort"))
                                {
                                    aRemoteConfig.ComPort = oElement.GetAttribute("ComPort");
                                    if (aRemoteConfig.ComPort.ToUpper().StartsWith("USB"))
                                    {
                                        byte bTmp = 0;
                                        // Only the last character of the port name is used. For
                                        // example, "USB1" gives 1, so with the default table it
                                        // becomes "AVH-RS422-3". A final "0" indexes outside the
                                        // table and aborts the rest of the read, and a non-digit
                                        // leaves the name unchanged.
                                        if (byte.TryParse(aRemoteConfig.ComPort[aRemoteConfig.ComPort.Length - 1].ToString(), out bTmp))
                                        {
                                            aRemoteConfig.ComPort = "AVH-RS422-" + MatricePhysicalToLogical[bTmp - 1];
                                        }
                                    }
                                }
                                if (oElement.HasAttribute("DataBits"))
                                {
                                    aRemoteConfig.DataBits = oElement.GetAttribute("DataBits");
                                }
                                if (oElement.HasAttribute("Name"))
                                {
                                    aRemoteConfig.Name = oElement.GetAttribute("Name");
                                }
                                if (oElement.HasAttribute("NbChannels"))
                                {
                                    // int.Parse throws on a non-numeric value. The remotes added
                                    // so far stay in the list, the rest are skipped and the
                                    // exception is logged.
                                    aRemoteConfig.NbChannels = int.Parse(oElement.GetAttribute("NbChannels"));
                                }
                                if (oElement.HasAttribute("Num"))
                                {
                                    aRemoteConfig.Num = int.Parse(oElement.GetAttribute("Num"));
                                }
                                if (oElement.HasAttribute("Parity"))
                                {
                                    aRemoteConfig.Parity = oElement.GetAttribute("Parity");
                                }
                                if (oElement.HasAttribute("StopBits"))
                                {
                                    aRemoteConfig.StopBits = oElement.GetAttribute("StopBits");
                                }

                                RemoteConfigList.Add(aRemoteConfig);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException("REMOTE_INSTALLER_CLIENT", ex);
            }
            //Affichage
            try
            {
                // Displays always come from the hardware present at read time, never from the
                // configuration files.
                this.aVideoDisplayDevice.Clear();
                //Lecture des devices video connectés
                try
                {
                    // Labels are one-based positions joined to the device name. For example, the
                    // second DirectShow video input named "Cam" becomes "2 - Cam".
                    DShowNET.Filters vidFilter = new Filters();
                    for (i = 0; i < vidFilter.VideoInputDevices.Count; i++)
                    {
                        // The key includes the position, so the same device seen at a different
                        // position adds a new entry instead of replacing the old one.
                        if (!Devices.ContainsKey((i + 1).ToString() + " - " + vidFilter.VideoInputDevices[i].Name.ToString()))
                        {
                            Devices.Add((i + 1).ToString() + " - " + vidFilter.VideoInputDevices[i].Name.ToString(), vidFilter.VideoInputDevices[i].MonikerString);
                        }
                        aVideoDisplayDevice.Add(new VideoDisplayInformation((i + 1).ToString() + " - " + vidFilter.VideoInputDevices[i].Name.ToString()));
                    }
                }
                catch
                {
                    // If enumeration fails partway, the partial list is dropped so no half-built
                    // set of displays remains.
                    this.aVideoDisplayDevice.Clear();
                }

                try
                {
                    // Uses the loop counter left after the DirectShow loop, so the capture board
                    // is numbered right after the last device. For example, two devices lead to "3
                    // - AVH Capture Board", whose Devices value is "AVH".
                    if (TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper.AvhWrapper.ExpIsAvhPresent())
                    {

                        if (!Devices.ContainsKey((i + 1).ToString() + " - AVH Capture Board"))
                        {
                            Devices.Add((i + 1).ToString() + " - AVH Capture Board", "AVH");
                        }
                        aVideoDisplayDevice.Add(new VideoDisplayInformation((i + 1).ToString() + " - AVH Capture Board"));
                    }
                }
                catch
                { }

            }
            catch
            {
                this.aVideoDisplayDevice.Clear();
            }

            try
            {
                //Lecture des channels
                aChannelInformation.Clear();
                // A missing or empty channel file path is not an error. The channel list simply
                // stays empty.
                if (_FilePathChannelManagement != null && _FilePathChannelManagement != "" && File.Exists(_FilePathChannelManagement))
                {
                    oDoc = new ConfigXmlDocument();
                    oDoc.Load(_FilePathChannelManagement);

                    // LastChild is the root element of the channel file, and only its direct
                    // Channel children are read.
                    foreach (XmlNode oNode in oDoc.LastChild)
                    {
                        XmlElement oElem = oNode as XmlElement;
                        if (oElem != null && oElem.Name == "Channel")
                        {
                            ILogicChannelInformation newChannelInformation = LogicFactory.Instance.CreateILogicChannelInformation("LogicRemoteProtocol");
                            // Each channel is parsed in its own try, so a bad attribute drops only
                            // that channel without failing the read. The display comes from the
                            // saved name and is not checked against the enumerated displays.
                            try
                            {
                                newChannelInformation.SerialNum = int.Parse(oElem.GetAttribute("SerialNum"));
                                newChannelInformation.Num = byte.Parse(oElem.GetAttribute("Num"));
                                newChannelInformation.Linked = bool.Parse(oElem.GetAttribute("Linked"));
                                newChannelInformation.VideoDisplayDevice = LogicFactory.Instance.CreateILogicVideoDisplayInformation("LogicRemoteProtocol", oElem.GetAttribute("VideoDisplayDeviceName").ToString());
                                aChannelInformation.Add(newChannelInformation);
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
                // A failure while loading the file empties the whole channel list, not just the
                // entries after the error.
                bSuccess = false;
                aChannelInformation.Clear();
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException("REMOTE_INSTALLER_CLIENT", ex);
            }
            return bSuccess;
        }


        /// <summary>
        /// Enregistrement des données dans fichier
        /// </summary>
        public void SaveConfigFile(string _FilePathIpDirector, string _FilePathChannelManagement)
        {
            try
            {
                // Passes an empty matrix path, so the current table in memory is used to convert
                // AVH port names. This catch hides every error, including the one the
                // three-argument overload rethrows, so callers of this overload cannot see a
                // failed save.
                this.SaveConfigFile(_FilePathIpDirector, _FilePathChannelManagement, "");
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Enregistrement des données dans fichier
        /// </summary>
        public void SaveConfigFile(string _FilePathIpDirector, string _FilePathChannelManagement, string _MatriceUsbPath)
        {
            // Saves in two phases: the settings file, then the channel file. The first exception
            // is kept, the channel phase runs anyway, and the kept exception is rethrown at the
            // end.
            XmlElement oElement;
            ConfigXmlDocument oDoc = null;
            XmlNodeList aNodeList;
            string strKey;
            int i;
            Exception oSaveError = null;

            try
            {
                // Reloads the matrix so that AVH port names can be turned back into the physical
                // USB names the settings file stores.
                if (_MatriceUsbPath != "" && File.Exists(_MatriceUsbPath))
                {
                    XmlDocument docMatriceUsb = new XmlDocument();
                    docMatriceUsb.Load(_MatriceUsbPath);
                    byte bPhysical = 0;
                    byte bLogical = 0;
                    foreach (XmlNode oMatriceUsbNode in docMatriceUsb.LastChild.ChildNodes)
                    {
                        XmlElement oMatriceUsbElement = oMatriceUsbNode as XmlElement;
                        if (oMatriceUsbElement != null && oMatriceUsbElement.HasAttribute("Physical") && oMatriceUsbElement.HasAttribute("Logical"))
                        {
                            bPhysical = byte.Parse(oMatriceUsbElement.GetAttribute("Physical"));
                            bLogical = byte.Parse(oMatriceUsbElement.GetAttribute("Logical"));
                            MatricePhysicalToLogical[bPhysical - 1] = bLogical;
                        }
                    }
                }

                // A missing settings file is skipped without error, and no new file is created.
                if (File.Exists(_FilePathIpDirector))
                {
                    oDoc = new ConfigXmlDocument();
                    oDoc.Load(_FilePathIpDirector);

                    aNodeList = oDoc.GetElementsByTagName("Settings");

                    // These flags mean "key not found yet" and are cleared when the matching key
                    // is met. Only these three keys are appended if missing; AutoStartIPScheduler
                    // and AutoStartCdm2Encoder are not.
                    bool bAutoStartVtrEngine = true;
                    bool bAutoStartIPDrive = true;
                    bool bAutoStartIPApi = true;

                    if (aNodeList.Count == 1)
                    {
                        //Passage en revue de tous les tags
                        i = aNodeList[0].ChildNodes.Count - 1;
                        while (i > -1)
                        {
                            if (aNodeList[0].ChildNodes[i] is XmlElement)
                            {
                                oElement = (XmlElement)aNodeList[0].ChildNodes[i];
                                strKey = oElement.GetAttribute("key");
                                if (strKey == "AutoStartIPScheduler")
                                {
                                    try
                                    {
                                        // The attribute and the service start mode change only
                                        // when the stored value differs. If the stored value does
                                        // not parse, the exception is swallowed and neither
                                        // changes.
                                        if (bool.Parse(oElement.GetAttribute("value")) != AutoStartIPScheduler)
                                        {
                                            oElement.SetAttribute("value", AutoStartIPScheduler.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IPScheduler", AutoStartIPScheduler);
                                        }
                                    }
                                    catch
                                    { }
                                }
                                else if (strKey == "AutoStartIPDrive")
                                {
                                    bAutoStartIPDrive = false;
                                    try
                                    {
                                        if (bool.Parse(oElement.GetAttribute("value")) != AutoStartIPDrive)
                                        {
                                            oElement.SetAttribute("value", AutoStartIPDrive.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IP Drive", AutoStartIPDrive);
                                        }
                                    }
                                    catch
                                    { }
                                }
                                else if (strKey == "AutoStartVtrEngine")
                                {
                                    bAutoStartVtrEngine = false;
                                    try
                                    {
                                        if (bool.Parse(oElement.GetAttribute("value")) != AutoStartVtrEngine)
                                        {
                                            oElement.SetAttribute("value", AutoStartVtrEngine.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR VtrEngine", AutoStartVtrEngine);
                                        }
                                    }
                                    catch
                                    { }
                                }
                                else if (strKey == "AutoStartCdm2Encoder")
                                {
                                    try
                                    {
                                        if (bool.Parse(oElement.GetAttribute("value")) != AutoStartCdm2Encoder)
                                        {
                                            oElement.SetAttribute("value", AutoStartCdm2Encoder.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR Cdm2Encoder", AutoStartCdm2Encoder);
                                        }
                                    }
                                    catch
                                    { }
                                }
                                else if (strKey == "AutoStartIPApi")
                                {
                                    bAutoStartIPApi = false;
                                    try
                                    {
                                        if (bool.Parse(oElement.GetAttribute("value")) != AutoStartIPApi)
                                        {
                                            oElement.SetAttribute("value", AutoStartIPApi.ToString());
                                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IP WebService", AutoStartIPApi);
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                            i--;
                        }
                        // The appended "add" element has no earlier value to compare with, so the
                        // service start mode is always set to match the flag.
                        if (bAutoStartVtrEngine)
                        {
                            oElement = oDoc.CreateElement("add");
                            oElement.SetAttribute("key", "AutoStartVtrEngine");
                            oElement.SetAttribute("value", AutoStartVtrEngine.ToString());
                            aNodeList[0].AppendChild(oElement);
                            //Pour le cas où l'ancienne syntaxe n'existe pas
                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR VtrEngine", AutoStartVtrEngine);
                        }
                        if (bAutoStartIPDrive)
                        {
                            oElement = oDoc.CreateElement("add");
                            oElement.SetAttribute("key", "AutoStartIPDrive");
                            oElement.SetAttribute("value", AutoStartIPDrive.ToString());
                            aNodeList[0].AppendChild(oElement);
                            //Pour le cas où l'ancienne syntaxe n'existe pas
                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IP Drive", AutoStartIPDrive);
                        }
                        if (bAutoStartIPApi)
                        {
                            oElement = oDoc.CreateElement("add");
                            oElement.SetAttribute("key", "AutoStartIPApi");
                            oElement.SetAttribute("value", AutoStartIPApi.ToString());
                            aNodeList[0].AppendChild(oElement);
                            //Pour le cas où l'ancienne syntaxe n'existe pas
                            RenlaNix.ServiceInstaller.UpdateServiceStartMode("TORBETOR IP WebService", AutoStartIPApi);
                        }

                        // This remote section sits inside the single-Settings branch, so with zero
                        // or several Settings elements the settings file is not rewritten at all.
                        XmlNode oNodeToParse = null;

                        aNodeList = oDoc.GetElementsByTagName("RemoteConnections");

                        if (aNodeList != null)
                        {
                            oNodeToParse = aNodeList[0];
                        }

                        // Clear
                        if (oNodeToParse != null)
                            oNodeToParse.RemoveAll();

                        // Remplissage
                        if (RemoteConfigList.Count > 0 && oNodeToParse != null)
                        {
                            for (i = 0; i < RemoteConfigList.Count; i++)
                            {
                                oElement = null;

                                // Only Type "P" or "B" produces an element. Remotes of any other
                                // type are left out of the file.
                                if (RemoteConfigList[i].Type == "P")
                                {
                                    oElement = oDoc.CreateElement("RemoteP");
                                    oElement.SetAttribute("Name", "Remote P-" + RemoteConfigList[i].NbChannels + "-" + RemoteConfigList[i].Num);
                                }
                                if (RemoteConfigList[i].Type == "B")
                                {
                                    oElement = oDoc.CreateElement("RemoteB");
                                    oElement.SetAttribute("Name", "Remote B-" + RemoteConfigList[i].NbChannels + "-" + RemoteConfigList[i].Num);
                                }

                                if (oElement != null)
                                {
                                    oElement.SetAttribute("BaudRate", RemoteConfigList[i].BaudRate.ToString());
                                    if (RemoteConfigList[i].ComPort.ToUpper().StartsWith("AVH-RS422-"))
                                    {
                                        byte bValue = 0;
                                        // Reverses the read-time mapping by finding which entry
                                        // holds the logical number. For example, "AVH-RS422-3"
                                        // with the default table matches index 0 and becomes
                                        // "USB1". If nothing matches, the loop ends at 4 and
                                        // writes "USB5".
                                        if (byte.TryParse(RemoteConfigList[i].ComPort[RemoteConfigList[i].ComPort.Length - 1].ToString(), out bValue))
                                        {
                                            int iResult = 0;
                                            for (iResult = 0; iResult < this.MatricePhysicalToLogical.Length; iResult++)
                                            {
                                                if (this.MatricePhysicalToLogical[iResult] == bValue)
                                                {
                                                    break;
                                                }
                                            }
                                            oElement.SetAttribute("ComPort", "USB" + (iResult + 1));
                                        }
                                    }
                                    else
                                    {
                                        oElement.SetAttribute("ComPort", RemoteConfigList[i].ComPort);
                                    }
                                    // Rebuilds the name from the saved port, type and channel
                                    // count, replacing the name set when the element was created.
                                    // For example, port "USB1", type P, 8 channels and Num 0 give
                                    // "USB1:Remote P8 M". Any other Num gives " S" instead.
                                    string strNum = oElement.GetAttribute("ComPort").ToString() + ":" + "Remote " + RemoteConfigList[i].Type + RemoteConfigList[i].NbChannels;

                                    oElement.SetAttribute("Name", strNum + ((RemoteConfigList[i].Num == 0) ? " M" : " S"));
                                    oElement.SetAttribute("NbChannels", RemoteConfigList[i].NbChannels.ToString());
                                    oElement.SetAttribute("Num", RemoteConfigList[i].Num.ToString());
                                    oElement.SetAttribute("Parity", RemoteConfigList[i].Parity);
                                    oElement.SetAttribute("DataBits", RemoteConfigList[i].DataBits);
                                    oElement.SetAttribute("StopBits", RemoteConfigList[i].StopBits);
                                    oNodeToParse.AppendChild(oElement);
                                }
                            }

                        }
                        // Writing to a temporary file first means a failing Save leaves the
                        // existing file untouched. Only after that does the old file get swapped
                        // out.
                        oDoc.Save(_FilePathIpDirector + ".tmp");
                        File.Delete(_FilePathIpDirector);
                        File.Move(_FilePathIpDirector + ".tmp", _FilePathIpDirector);
                    }
                }
            }
            catch (Exception ex)
            {
                oSaveError = ex;
            }
            try
            {
                //Channels
                oDoc = new ConfigXmlDocument();
                // The channel file is always regenerated from scratch under a Settings root, so
                // anything in the old file that is not part of aChannelInformation is not kept.
                oDoc.LoadXml("<?xml version='1.0' ?><Settings></Settings>");

                for (i = 0; i < aChannelInformation.Count; i++)
                {
                    oElement = oDoc.CreateElement("Channel");
                    oElement.SetAttribute("SerialNum", aChannelInformation[i].SerialNum.ToString());
                    oElement.SetAttribute("Num", aChannelInformation[i].Num.ToString());
                    oElement.SetAttribute("Linked", aChannelInformation[i].Linked.ToString());
                    try
                    {
                        // The moniker comes from the static map. An unknown label throws
                        // KeyNotFoundException and is saved with an empty moniker, which is what
                        // happens when no read has run earlier in the process.
                        oElement.SetAttribute("VideoDisplayDeviceMoniker", Devices[aChannelInformation[i].VideoDisplayDevice.Name]);
                    }
                    catch
                    {
                        oElement.SetAttribute("VideoDisplayDeviceMoniker", "");
                    }
                    oElement.SetAttribute("VideoDisplayDeviceName", aChannelInformation[i].VideoDisplayDevice.Name);
                    oDoc.LastChild.AppendChild(oElement);
                }
                // File.Delete does not throw when the file is absent, so this same sequence also
                // creates the channel file the first time.
                oDoc.Save(_FilePathChannelManagement + ".tmp");
                File.Delete(_FilePathChannelManagement);
                File.Move(_FilePathChannelManagement + ".tmp", _FilePathChannelManagement);
            }
            catch (Exception ex)
            {
                if (oSaveError == null)
                    oSaveError = ex;
            }
            // Only the first error is rethrown. A failure in the channel phase is dropped if the
            // settings phase already failed.
            if (oSaveError != null)
                throw oSaveError;
        }

        #endregion

        #region ILogicData Membres

        /// <summary>
        /// Builds a new instance through the factory and copies scalar values, channels, displays
        /// and remotes into fresh lists. Display entries are recreated from their names, and each
        /// remote is copied field by field.
        /// </summary>
        public ILogicIPDirectorConfig Clone()
        {
            ILogicIPDirectorConfig newConfig = LogicFactory.Instance.CreateILogicIPDirectorConfig("LogicRemoteProtocol");
            newConfig.Version = Version;
            newConfig.Status = Status;
            newConfig.AutoStartIPScheduler = AutoStartIPScheduler;
            newConfig.AutoStartVtrEngine = AutoStartVtrEngine;
            newConfig.AutoStartCdm2Encoder = AutoStartCdm2Encoder;
            newConfig.AutoStartIPApi = AutoStartIPApi;
            newConfig.AutoStartIPDrive = AutoStartIPDrive;

            newConfig.aChannelInformation = new List<ILogicChannelInformation>();
            ILogicChannelInformation channelCopy;
            for (int i = 0; i < aChannelInformation.Count; i++)
            {
                channelCopy = LogicFactory.Instance.CreateILogicChannelInformation("LogicRemoteProtocol");
                channelCopy.Linked = aChannelInformation[i].Linked;
                channelCopy.Name = aChannelInformation[i].Name;
                channelCopy.Num = aChannelInformation[i].Num;
                channelCopy.SerialNum = aChannelInformation[i].SerialNum;
                // The channel copy shares the original display object rather than a copy, so
                // renaming it through either configuration shows in both.
                channelCopy.VideoDisplayDevice = aChannelInformation[i].VideoDisplayDevice;
                newConfig.aChannelInformation.Add(channelCopy);
            }
            newConfig.aVideoDisplayDevice = new List<ILogicVideoDisplayInformation>();
            for (int i = 0; i < this.aVideoDisplayDevice.Count; i++)
            {
                newConfig.aVideoDisplayDevice.Add(LogicFactory.Instance.CreateILogicVideoDisplayInformation("LogicRemoteProtocol", aVideoDisplayDevice[i].Name));
            }
            newConfig.RemoteConfigList = new List<ILogicRemoteConfig>();
            ILogicRemoteConfig remoteCopy;
            for (int i = 0; i < RemoteConfigList.Count; i++)
            {
                remoteCopy = LogicFactory.Instance.CreateILogicRemoteConfig("LogicRemoteProtocol");
                remoteCopy.BaudRate = RemoteConfigList[i].BaudRate;
                remoteCopy.ComPort = RemoteConfigList[i].ComPort;
                remoteCopy.DataBits = RemoteConfigList[i].DataBits;
                remoteCopy.Name = RemoteConfigList[i].Name;
                remoteCopy.NbChannels = RemoteConfigList[i].NbChannels;
                remoteCopy.Num = RemoteConfigList[i].Num;
                remoteCopy.Parity = RemoteConfigList[i].Parity;
                remoteCopy.StopBits = RemoteConfigList[i].StopBits;
                remoteCopy.Type = RemoteConfigList[i].Type;
                newConfig.RemoteConfigList.Add(remoteCopy);
            }
            newConfig.DatabaseVersion = this.DatabaseVersion;
            newConfig.SPVersionTouse = this.SPVersionTouse;
            return newConfig;
        }

        /// <summary>
        /// Two configurations compare equal when Status and Version match, even if their flags,
        /// channels or remotes differ. IsInstalled follows from Version. Any object that is not an
        /// IPDirectorConfig falls back to the base reference comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is IPDirectorConfig)
            {
                IPDirectorConfig oIPDirectorConfig = (IPDirectorConfig)obj;
                if ((oIPDirectorConfig.Status == this.Status) &&
                    (oIPDirectorConfig.Version == this.Version) &&
                    (oIPDirectorConfig.IsInstalled == this.IsInstalled))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return base.Equals(obj);
        }

        #endregion
    }
}
