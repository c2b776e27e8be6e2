/*
 * Holds one machine's VTR connection list along with a version, a status, a four-slot
 * physical-to-logical port table and a flag from AvhWrapper, and moves this data between XML files
 * and network byte blocks. ReadConfigFile first fills the port table from an optional matrix file.
 * It then builds VtrEntries from the configuration file, using the table to turn USB port names
 * into AVH-RS422 names. SaveConfigFile maps those names back and rewrites the entry list. ToBytes
 * and FromBytes share one big-endian, length-prefixed layout, and Clone and Equals work on the
 * same fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using CLog = Log.CLog;
using TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;

namespace RemoteProtocol
{
    public class VtrEngineConfig
    {
        public string Version;
        public List<VtrEntryConfig> VtrEntries;
        public EnumStatus Status;

        /// <summary>
        /// The index is the physical port minus one and the value is the logical port number. With
        /// the default {3, 2, 1, 4}, physical 1 maps to logical 3 and physical 2 maps to logical 2.
        /// </summary>
        public byte[] MatricePhysicalToLogical;

        /// <summary>
        /// Set in the constructor from AvhWrapper, and sent over the network as a single byte, 0 or
        /// 1.
        /// </summary>
        public bool IsAvhPresent;


        public bool IsInstalled
        {
            get
            {
                if ((Version != "N/A") && (Version != "Not Installed")) return true;
                return false;
            }
        }

        public VtrEngineConfig()
        {
            Version = "N/A";
            VtrEntries = new List<VtrEntryConfig>();
            Status = EnumStatus.Closed;

            MatricePhysicalToLogical = new byte[4];
            MatricePhysicalToLogical[0] = 3;
            MatricePhysicalToLogical[1] = 2;
            MatricePhysicalToLogical[2] = 1;
            MatricePhysicalToLogical[3] = 4;

            // Any exception from the wrapper is swallowed and IsAvhPresent stays at its default
            // false, so a failing probe does not stop construction.
            try
            {
                IsAvhPresent = AvhWrapper.ExpIsAvhPresent();
            }
            catch
            {

            }
        }

        #region Network Function
        /// <summary>
        /// Layout: the version string, a two-byte entry count, then for each entry ComPort, Name,
        /// Description, a 4-byte ID, BaudRate, a 4-byte RecorderSerialNumber, a 1-byte
        /// RecorderNumber, Parity, DataBits and StopBits. After the entries come the status, the
        /// four port-table bytes and the AVH flag. Every string is a two-byte big-endian byte
        /// length followed by UTF-16 little-endian bytes.
        /// </summary>
        public byte[] ToBytes()
        {
            int i;
            byte[] bytes;
            ushort uwLength;
            ArrayList tempArray = new ArrayList();

            bytes = System.Text.Encoding.Unicode.GetBytes(Version);
            uwLength = (ushort)(bytes.Length);
            tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
            tempArray.Add((byte)(uwLength & 0x00FF));
            tempArray.AddRange(bytes);

            // The entry count is written as 16 bits, high byte first, and FromBytes uses it as its
            // loop counter.
            tempArray.Add((byte)(((ushort)VtrEntries.Count & 0xFF00) >> 8));
            tempArray.Add((byte)((ushort)VtrEntries.Count & 0x00FF));

            for (i = 0; i < VtrEntries.Count; i++)
            {
                bytes = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].ComPort);
                uwLength = (ushort)(bytes.Length);
                tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
                tempArray.Add((byte)(uwLength & 0x00FF));
                tempArray.AddRange(bytes);

                bytes = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].Name);
                uwLength = (ushort)(bytes.Length);
                tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
                tempArray.Add((byte)(uwLength & 0x00FF));
                tempArray.AddRange(bytes);

                bytes = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].Description);
                uwLength = (ushort)(bytes.Length);
                tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
                tempArray.Add((byte)(uwLength & 0x00FF));
                tempArray.AddRange(bytes);

                // The ID is split high byte first. A negative ID such as -1 is written as FF FF FF
                // FF and reads back as -1, because FromBytes shifts the bytes into an int.
                tempArray.Add((byte)((VtrEntries[i].ID & 0xFF000000) >> 24));
                tempArray.Add((byte)((VtrEntries[i].ID & 0x00FF0000) >> 16));
                tempArray.Add((byte)((VtrEntries[i].ID & 0x0000FF00) >> 8));
                tempArray.Add((byte)(VtrEntries[i].ID & 0x000000FF));

                bytes = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].BaudRate);
                uwLength = (ushort)(bytes.Length);
                tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
                tempArray.Add((byte)(uwLength & 0x00FF));
                tempArray.AddRange(bytes);

                tempArray.Add((byte)((VtrEntries[i].RecorderSerialNumber & 0xFF000000) >> 24));
                tempArray.Add((byte)((VtrEntries[i].RecorderSerialNumber & 0x00FF0000) >> 16));
                tempArray.Add((byte)((VtrEntries[i].RecorderSerialNumber & 0x0000FF00) >> 8));
                tempArray.Add((byte)(VtrEntries[i].RecorderSerialNumber & 0x000000FF));

                // RecorderNumber is already a byte, so it takes exactly one byte with no length
                // prefix.
                tempArray.Add(VtrEntries[i].RecorderNumber);

                bytes = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].Parity);
                uwLength = (ushort)(bytes.Length);
                tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
                tempArray.Add((byte)(uwLength & 0x00FF));
                tempArray.AddRange(bytes);

                bytes = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].DataBits);
                uwLength = (ushort)(bytes.Length);
                tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
                tempArray.Add((byte)(uwLength & 0x00FF));
                tempArray.AddRange(bytes);

                bytes = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].StopBits);
                uwLength = (ushort)(bytes.Length);
                tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
                tempArray.Add((byte)(uwLength & 0x00FF));
                tempArray.AddRange(bytes);
            }

            // The status, port table and flag come last so that FromBytes can handle a shorter
            // block that stops after the status: it reads the final five only when bytes remain.
            tempArray.Add((byte)Status);
            tempArray.Add(MatricePhysicalToLogical[0]);
            tempArray.Add(MatricePhysicalToLogical[1]);
            tempArray.Add(MatricePhysicalToLogical[2]);
            tempArray.Add(MatricePhysicalToLogical[3]);
            tempArray.Add(Convert.ToByte(IsAvhPresent));

            // The ArrayList holds boxed bytes, and each one is unboxed back to byte here.
            bytes = new byte[tempArray.Count];
            for (i = 0; i < tempArray.Count; i++)
            {
                bytes[i] = (byte)(tempArray[i]);
            }
            return bytes;
        }

        /// <summary>
        /// Reads the ToBytes layout from offset 0 and replaces Version, VtrEntries and Status. If
        /// the block is shorter than its length prefixes claim, the indexing or Array.Copy throws,
        /// and nothing here catches it.
        /// </summary>
        public void FromBytes(byte[] _data)
        {
            ushort uwLength;
            int uwBeginIndex = 0;
            VtrEntryConfig vtrTemp;
            byte[] bytes;

            uwLength = (ushort)(_data[uwBeginIndex++] << 8);
            uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
            bytes = new byte[uwLength];
            System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
            Version = System.Text.Encoding.Unicode.GetString(bytes);
            uwBeginIndex += uwLength;

            uwLength = (ushort)(_data[uwBeginIndex++] << 8);
            uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
            // The list is cleared before the loop, so a throw partway through leaves only the
            // entries read so far.
            VtrEntries.Clear();
            // The counter only sets how many entries are read; their order follows the data.
            for (ushort uwVtrIndex = uwLength; uwVtrIndex > 0; uwVtrIndex--)
            {
                vtrTemp = new VtrEntryConfig();

                uwLength = (ushort)(_data[uwBeginIndex++] << 8);
                uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
                bytes = new byte[uwLength];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
                vtrTemp.ComPort = System.Text.Encoding.Unicode.GetString(bytes);
                uwBeginIndex += uwLength;

                uwLength = (ushort)(_data[uwBeginIndex++] << 8);
                uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
                bytes = new byte[uwLength];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
                vtrTemp.Name = System.Text.Encoding.Unicode.GetString(bytes);
                uwBeginIndex += uwLength;

                uwLength = (ushort)(_data[uwBeginIndex++] << 8);
                uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
                bytes = new byte[uwLength];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
                vtrTemp.Description = System.Text.Encoding.Unicode.GetString(bytes);
                uwBeginIndex += uwLength;

                // The four ID bytes rebuild a big-endian int. The first shift puts the top byte
                // into the sign bit, so FF FF FF FF gives -1.
                vtrTemp.ID = (_data[uwBeginIndex++]) << 24;
                vtrTemp.ID += (_data[uwBeginIndex++]) << 16;
                vtrTemp.ID += (_data[uwBeginIndex++]) << 8;
                vtrTemp.ID += (_data[uwBeginIndex++]);

                uwLength = (ushort)(_data[uwBeginIndex++] << 8);
                uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
                bytes = new byte[uwLength];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
                vtrTemp.BaudRate = System.Text.Encoding.Unicode.GetString(bytes);
                uwBeginIndex += uwLength;

                vtrTemp.RecorderSerialNumber = (_data[uwBeginIndex++]) << 24;
                vtrTemp.RecorderSerialNumber += (_data[uwBeginIndex++]) << 16;
                vtrTemp.RecorderSerialNumber += (_data[uwBeginIndex++]) << 8;
                vtrTemp.RecorderSerialNumber += (_data[uwBeginIndex++]);
                vtrTemp.RecorderNumber = _data[uwBeginIndex++];

                // The entry is added before its last three fields are read. It is the same object,
                // so the assignments below still reach the list.
                VtrEntries.Add(vtrTemp);

                uwLength = (ushort)(_data[uwBeginIndex++] << 8);
                uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
                bytes = new byte[uwLength];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
                vtrTemp.Parity = System.Text.Encoding.Unicode.GetString(bytes);
                uwBeginIndex += uwLength;


                uwLength = (ushort)(_data[uwBeginIndex++] << 8);
                uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
                bytes = new byte[uwLength];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
                vtrTemp.DataBits = System.Text.Encoding.Unicode.GetString(bytes);
                uwBeginIndex += uwLength;

                uwLength = (ushort)(_data[uwBeginIndex++] << 8);
                uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
                bytes = new byte[uwLength];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
                vtrTemp.StopBits = System.Text.Encoding.Unicode.GetString(bytes);
                uwBeginIndex += uwLength;
            }

            Status = (EnumStatus)(_data[uwBeginIndex++]);

            // Only one remaining byte is checked, then five are read. A block that stops at the
            // status keeps the current port table and flag.
            if (uwBeginIndex < _data.Length)
            {
                MatricePhysicalToLogical[0] = _data[uwBeginIndex++];
                MatricePhysicalToLogical[1] = _data[uwBeginIndex++];
                MatricePhysicalToLogical[2] = _data[uwBeginIndex++];
                MatricePhysicalToLogical[3] = _data[uwBeginIndex++];
                IsAvhPresent = Convert.ToBoolean(_data[uwBeginIndex++]);
            }
        }
        #endregion

        #region I/O Function
        /// <summary>
        /// Returns false when any step throws, after logging the exception; VtrEntries then keeps
        /// whatever was added before the failure, since it is cleared first. An empty or missing
        /// matrix path leaves the port table unchanged. A null or empty config path, or a missing
        /// file, leaves the list empty and still returns true.
        /// </summary>
        public bool ReadConfigFile(string _FilePath, string _MatriceUsbPath)
        {
            bool bReturn = true;
            try
            {
                VtrEntries.Clear();
                VtrEntryConfig vtrEntry;

                if ((_MatriceUsbPath != "") && (File.Exists(_MatriceUsbPath)))
                {
                    XmlDocument docMatrice = new XmlDocument();
                    // With the resolver set to null, external resources referenced by the file are
                    // not fetched during Load.
                    docMatrice.XmlResolver = null;
                    docMatrice.Load(_MatriceUsbPath);
                    byte btPhysical = 0;
                    byte btLogical = 0;
                    // Walks the children of the document's last child, and each element with both
                    // Physical and Logical attributes sets one slot: Physical 2, Logical 1 stores
                    // 1 at index 1. A Physical of 0 or above 4 indexes outside the table, and a
                    // non-numeric value makes byte.Parse throw; both cases end in the catch.
                    foreach (XmlNode nodeMatrice in docMatrice.LastChild.ChildNodes)
                    {
                        XmlElement el = nodeMatrice as XmlElement;
                        if (el != null && el.HasAttribute("Physical") &&
                            el.HasAttribute("Logical"))
                        {
                            btPhysical = byte.Parse(el.GetAttribute("Physical"));
                            btLogical = byte.Parse(el.GetAttribute("Logical"));
                            MatricePhysicalToLogical[btPhysical - 1] = btLogical;
                        }
                    }
                }
                if ((_FilePath != null) &&
                    (_FilePath != ""))
                {
                    if (File.Exists(_FilePath) == true)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(_FilePath);

                        XmlNode child = null;
                        // Finds the first child named VtrConnectionsSection, ignoring case, and
                        // the first VtrConnections node inside it. The outer break stops at the
                        // first matching section even if it holds no VtrConnections, which leaves
                        // child null and the list empty.
                        XmlNodeList nl = doc.LastChild.ChildNodes;
                        foreach (XmlNode childN in nl)
                        {
                            if (childN.Name.ToUpper().Trim() == "VtrConnectionsSection".ToUpper().Trim())
                            {
                                foreach (XmlNode childChild in childN.ChildNodes)
                                {
                                    if (childChild.Name.ToUpper().Trim() == "VtrConnections".ToUpper().Trim())
                                    {
                                        child = childChild;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        if (child != null)
                        {
                            foreach (XmlNode childVtr in child.ChildNodes)
                            {
                                // Only nodes named Vtr, in any case, become entries. An element
                                // with no attributes is still added, holding the defaults of a new
                                // VtrEntryConfig.
                                if (childVtr.Name.ToUpper() == "VTR")
                                {
                                    vtrEntry = new VtrEntryConfig();
                                    if ((childVtr.Attributes != null) && (childVtr.Attributes.Count > 0))
                                    {
                                        XmlElement elVtr = (XmlElement)childVtr;
                                        if (elVtr.HasAttribute("ComPort"))
                                        {
                                            vtrEntry.ComPort = elVtr.GetAttribute("ComPort");
                                            // A USB name ending in a digit is rewritten through
                                            // the port table: with the default table, "USB1"
                                            // becomes "AVH-RS422-3" and "USB2" becomes
                                            // "AVH-RS422-2". A final digit of 0 or 5 to 9 indexes
                                            // outside the table and throws. A name ending in a
                                            // non-digit is kept as read.
                                            if (vtrEntry.ComPort.ToUpper().StartsWith("USB") == true)
                                            {
                                                byte btUsbPort = 0;
                                                if (byte.TryParse(vtrEntry.ComPort[vtrEntry.ComPort.Length - 1].ToString(),
                                                                  out btUsbPort) == true)
                                                {
                                                    vtrEntry.ComPort = "AVH-RS422-" + MatricePhysicalToLogical[btUsbPort - 1].ToString();
                                                }
                                            }
                                        }
                                        if (elVtr.HasAttribute("Name"))
                                            vtrEntry.Name = elVtr.GetAttribute("Name");
                                        if (elVtr.HasAttribute("Description"))
                                            vtrEntry.Description = elVtr.GetAttribute("Description");
                                        if (elVtr.HasAttribute("ID"))
                                        {
                                            // The file stores the ID as a single-bit value, and 1,
                                            // 2, 4, 8 and 16 map to 1 to 5, so "8" becomes 4. Any
                                            // other number, or text that is not a number, becomes
                                            // -1.
                                            if (!int.TryParse(elVtr.GetAttribute("ID"), out vtrEntry.ID))
                                                vtrEntry.ID = -1;
                                            else if (vtrEntry.ID == 1) { vtrEntry.ID = 1; }
                                            else if (vtrEntry.ID == 2) { vtrEntry.ID = 2; }
                                            else if (vtrEntry.ID == 4) { vtrEntry.ID = 3; }
                                            else if (vtrEntry.ID == 8) { vtrEntry.ID = 4; }
                                            else if (vtrEntry.ID == 16) { vtrEntry.ID = 5; }
                                            else { vtrEntry.ID = -1; }
                                        }
                                        if (elVtr.HasAttribute("BaudRate"))
                                            vtrEntry.BaudRate = elVtr.GetAttribute("BaudRate");
                                        // A missing attribute leaves the entry's default. A value
                                        // that is present but cannot be parsed becomes -1 for the
                                        // serial number and 0 for the recorder number.
                                        if (elVtr.HasAttribute("RecorderSerialNumber") &&
                                            !int.TryParse(elVtr.GetAttribute("RecorderSerialNumber"), out vtrEntry.RecorderSerialNumber))
                                            vtrEntry.RecorderSerialNumber = -1;
                                        if (elVtr.HasAttribute("RecorderNumber") &&
                                            !byte.TryParse(elVtr.GetAttribute("RecorderNumber"), out vtrEntry.RecorderNumber))
                                            vtrEntry.RecorderNumber = 0;
                                        if (elVtr.HasAttribute("Parity"))
                                            vtrEntry.Parity = elVtr.GetAttribute("Parity");
                                        if (elVtr.HasAttribute("DataBits"))
                                            vtrEntry.DataBits = elVtr.GetAttribute("DataBits");
                                        if (elVtr.HasAttribute("StopBits"))
                                            vtrEntry.StopBits = elVtr.GetAttribute("StopBits");
                                    }
                                    VtrEntries.Add(vtrEntry);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bReturn = false;
                CLog.Log.AddException(56, ex);
            }


            return bReturn;
        }

        /// <summary>
        /// Does nothing unless the file already exists. Otherwise it finds the VtrConnections node
        /// the same way ReadConfigFile does, replaces its children with one Vtr element per entry,
        /// and saves the whole document back, even when no such node was found.
        /// </summary>
        public void SaveConfigFile(string _FilePath)
        {
            if (File.Exists(_FilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(_FilePath);
                XmlNodeList node = doc.LastChild.ChildNodes;
                XmlNode child = null;
                foreach (XmlNode childN in node)
                {
                    if (childN.Name.ToUpper().Trim() == "VtrConnectionsSection".ToUpper().Trim())
                    {
                        foreach (XmlNode childChild in childN.ChildNodes)
                        {
                            if (childChild.Name.ToUpper().Trim() == "VtrConnections".ToUpper().Trim())
                            {
                                child = childChild;
                                break;
                            }
                        }
                        break;
                    }
                }
                if (child != null)
                {
                    // RemoveAll drops the node's own attributes as well as its children.
                    child.RemoveAll();
                    for (int i = 0; i < VtrEntries.Count; i++)
                    {
                        XmlElement el = doc.CreateElement("Vtr");
                        el.SetAttribute("Name", VtrEntries[i].Name);
                        el.SetAttribute("Description", VtrEntries[i].Description);
                        el.SetAttribute("BaudRate", VtrEntries[i].BaudRate.ToString());
                        // This reverses the mapping in ReadConfigFile: IDs 1 to 5 are written as 1
                        // << (ID - 1), so 3 becomes "4", and any other ID, such as -1, is written
                        // unchanged.
                        el.SetAttribute("ID", ((VtrEntries[i].ID >= 1) && (VtrEntries[i].ID <= 5)) ? ((1 << (VtrEntries[i].ID - 1))).ToString() : VtrEntries[i].ID.ToString());
                        el.SetAttribute("RecorderSerialNumber", VtrEntries[i].RecorderSerialNumber.ToString());
                        el.SetAttribute("RecorderNumber", VtrEntries[i].RecorderNumber.ToString());

                        // The prefix test ignores case. An AVH-RS422-N name is turned back into a
                        // USB name by searching the port table for N, and the physical port is the
                        // index of the first match plus one, so with the default table
                        // "AVH-RS422-3" becomes "USB1". If no slot holds N, the loop runs to the
                        // end and gives "USB5". If the last character is not a digit, no ComPort
                        // attribute is written.
                        if (VtrEntries[i].ComPort.ToUpper().StartsWith("AVH-RS422-") == true)
                        {
                            byte btLogicalPort = 0;
                            if (byte.TryParse(VtrEntries[i].ComPort[VtrEntries[i].ComPort.Length - 1].ToString(),
                                              out btLogicalPort) == true)
                            {
                                int btPhysicalIndex = 0;
                                for (btPhysicalIndex = 0; btPhysicalIndex < MatricePhysicalToLogical.Length; btPhysicalIndex++)
                                {
                                    if (MatricePhysicalToLogical[btPhysicalIndex] == btLogicalPort)
                                        break;
                                }
                                el.SetAttribute("ComPort", "USB" + (btPhysicalIndex + 1));
                            }
                        }
                        else
                        {
                            el.SetAttribute("ComPort", VtrEntries[i].ComPort);
                        }
                        el.SetAttribute("Parity", VtrEntries[i].Parity);
                        el.SetAttribute("DataBits", VtrEntries[i].DataBits);
                        el.SetAttribute("StopBits", VtrEntries[i].StopBits);
                        child.AppendChild(el);
                    }
                }
                doc.Save(_FilePath);
            }
        }
        #endregion

        #region Misc Functions
        /// <summary>
        /// Makes a deep copy: the port table array and every entry are duplicated, so changes to
        /// the clone's list or entries do not reach this object. The constructor still probes
        /// AvhWrapper, but its result is overwritten with this object's flag.
        /// </summary>
        public VtrEngineConfig Clone()
        {
            VtrEngineConfig vtrEngineConfigTmp = new VtrEngineConfig();

            vtrEngineConfigTmp.Status = Status;
            vtrEngineConfigTmp.Version = Version;
            vtrEngineConfigTmp.IsAvhPresent = IsAvhPresent;
            vtrEngineConfigTmp.MatricePhysicalToLogical = (byte[])MatricePhysicalToLogical.Clone();
            vtrEngineConfigTmp.VtrEntries = new List<VtrEntryConfig>();
            VtrEntryConfig vtrEntryConfigTmp;
            for (int i = 0; i < VtrEntries.Count; i++)
            {
                vtrEntryConfigTmp = new VtrEntryConfig();
                vtrEntryConfigTmp.ID = VtrEntries[i].ID;
                vtrEntryConfigTmp.Name = VtrEntries[i].Name;
                vtrEntryConfigTmp.RecorderSerialNumber = VtrEntries[i].RecorderSerialNumber;
                vtrEntryConfigTmp.RecorderNumber = VtrEntries[i].RecorderNumber;
                vtrEntryConfigTmp.ComPort = VtrEntries[i].ComPort;
                vtrEntryConfigTmp.BaudRate = VtrEntries[i].BaudRate;
                vtrEntryConfigTmp.Description = VtrEntries[i].Description;
                vtrEntryConfigTmp.DataBits = VtrEntries[i].DataBits;
                vtrEntryConfigTmp.StopBits = VtrEntries[i].StopBits;
                vtrEntryConfigTmp.Parity = VtrEntries[i].Parity;
                vtrEngineConfigTmp.VtrEntries.Add(vtrEntryConfigTmp);
            }

            return vtrEngineConfigTmp;
        }

        /// <summary>
        /// Two configs are equal when status, version, entry count and installed state match and
        /// every entry here is found in the other list by List.Contains, which uses
        /// VtrEntryConfig's own Equals, so order does not matter. The port table and IsAvhPresent
        /// are not compared. Objects of any other type fall back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is VtrEngineConfig)
            {
                VtrEngineConfig otherConf = (VtrEngineConfig)obj;
                if ((otherConf.Status == Status) &&
                    (otherConf.Version == Version) &&
                    (otherConf.VtrEntries.Count == VtrEntries.Count) &&
                    (otherConf.IsInstalled == IsInstalled))
                {
                    for (int i = 0; i < VtrEntries.Count; i++)
                    {
                        if (!otherConf.VtrEntries.Contains(VtrEntries[i]))
                            return false;
                    }
                    return true;
                }
                return false;
            }
            return base.Equals(obj);
        }
        #endregion
    }
}
