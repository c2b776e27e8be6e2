/*
 * Holds the VTR engine settings (a version string, a list of VTR serial-port entries, a status, a
 * four-byte port table and an AVH flag) and moves them between three forms. ToBytes and FromBytes
 * write and read a big-endian, length-prefixed byte layout, and both must keep the same field
 * order. ReadConfigFile first fills the port table from an optional mapping XML file. It then
 * builds entries from the VTR connections section of the main config XML, turning 'USBn' ports
 * into 'AVH-RS422-' names through that table. SaveConfigFile reverses the mapping when it rewrites
 * the section, and Clone and Equals copy and compare the settings.
 */
using System.Collections.Generic;
using System.Collections;
 
using System;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    /// <summary>
    /// FromBytes and ReadConfigFile change state in place: they clear VtrEntries and write into the
    /// existing MatricePhysicalToLogical array instead of replacing it.
    /// </summary>
    internal class VtrEngineConfig : ILogicVtrEngineConfig
    {
        #region Properties

        /// <summary>
        /// Derived, not stored: true for any Version other than the two listed strings. The
        /// constructor's default 'N/A' therefore reads as not installed, while a null Version
        /// counts as installed.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if (Version != "N/A" &&  Version != "Not Installed")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Serialized as UTF-16 behind a two-byte length, so ToBytes needs it non-null because
        /// Encoding.GetBytes rejects a null string.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Order is kept by ToBytes, FromBytes and SaveConfigFile, and ReadConfigFile and FromBytes
        /// clear it first. ToBytes writes the count as two bytes, so only its low 16 bits survive.
        /// </summary>
        public List<ILogicVtrEntryConfig> VtrEntries { get; set; }

        public EnumStatus Status { get; set; }

        /// <summary>
        /// Indexed by port digit minus one. ReadConfigFile sets slot physical-1 to the Logical
        /// value and maps 'USBn' to 'AVH-RS422-' plus slot n-1. SaveConfigFile searches the slots
        /// to go back. ToBytes and FromBytes move exactly the first four elements.
        /// </summary>
        public byte[] MatricePhysicalToLogical { get; set; }

        /// <summary>
        /// Set from the AVH wrapper at construction, otherwise replaced by FromBytes or Clone. It
        /// travels as a single 0 or 1 byte.
        /// </summary>
        public bool IsAvhPresent { get; set; }

        #endregion
        #region constructor
        public VtrEngineConfig()
        {
            Version = "N/A";
            VtrEntries = new List<ILogicVtrEntryConfig>();
            Status = EnumStatus.Stopped;
            // Used until a mapping file is read, and ReadConfigFile overwrites only the slots that
            // file names.
            MatricePhysicalToLogical = new byte[4] { 3, 2, 1, 4 };

            //Default value
            IsAvhPresent = false;

            // try to init AVH
            try
            {
                // Any exception from the wrapper call is swallowed and leaves the flag false, so a
                // failing AVH layer does not stop construction.
                IsAvhPresent = AvhWrapper.ExpIsAvhPresent();
            }
            catch
            {
                IsAvhPresent = false;
            }
        }
        #endregion
        #region public methods

        /// <summary>
        /// Serializes the current instance of VtrEngineConfig to a byte array
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            // Collects boxed bytes in an ArrayList and copies them out at the end. The order is:
            // Version, entry count, then per entry ComPort, Name, Description, ID, BaudRate,
            // RecorderSerialNumber, RecorderNumber, Parity, DataBits and StopBits, then Status,
            // the four table bytes and the AVH flag. Each string is a ushort byte length, high
            // byte first, followed by its UTF-16LE bytes.
            ArrayList _bytes = new ArrayList();
            byte[] temp;
            ushort temp_size;

            temp = System.Text.Encoding.Unicode.GetBytes(Version);
            // Example: Version "1.0" encodes to 6 bytes, giving the prefix 0x00 0x06 and then the
            // 6 data bytes.
            temp_size = (ushort)temp.Length;
            _bytes.Add((byte)((temp_size & 0xFF00) >> 8));
            _bytes.Add((byte)(temp_size & 0x00FF));
            _bytes.AddRange(temp);
            // The entry count uses the same high-byte-first two-byte form as the string lengths.
            _bytes.Add((byte)(((ushort)VtrEntries.Count & 0xFF00) >> 8));
            _bytes.Add((byte)((ushort)VtrEntries.Count & 0x00FF));
            for (int i = 0; i < VtrEntries.Count; i++)
            {

                temp = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].ComPort);
                temp_size = (ushort)temp.Length;
                _bytes.Add((byte)((temp_size & 0xFF00) >> 8));
                _bytes.Add((byte)(temp_size & 0x00FF));
                _bytes.AddRange(temp);

                temp = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].Name);
                temp_size = (ushort)temp.Length;
                _bytes.Add((byte)((temp_size & 0xFF00) >> 8));
                _bytes.Add((byte)(temp_size & 0x00FF));
                _bytes.AddRange(temp);

                temp = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].Description);
                temp_size = (ushort)temp.Length;
                _bytes.Add((byte)((temp_size & 0xFF00) >> 8));
                _bytes.Add((byte)(temp_size & 0x00FF));
                _bytes.AddRange(temp);

                // Four bytes, most significant first: ID 258 (0x00000102) gives 00 00 01 02. The
                // mask turns the expression into a long, and a negative ID sign-extends, so
                // ReadConfigFile's -1 is written as FF FF FF FF.
                _bytes.Add((byte)((VtrEntries[i].ID & 0xFF000000) >> 24));
                _bytes.Add((byte)((VtrEntries[i].ID & 0x00FF0000) >> 16));
                _bytes.Add((byte)((VtrEntries[i].ID & 0x0000FF00) >> 8));
                _bytes.Add((byte)(VtrEntries[i].ID & 0x000000FF));


                temp = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].BaudRate);
                temp_size = (ushort)temp.Length;
                _bytes.Add((byte)((temp_size & 0xFF00) >> 8));
                _bytes.Add((byte)(temp_size & 0x00FF));
                _bytes.AddRange(temp);

                _bytes.Add((byte)((VtrEntries[i].RecorderSerialNumber & 0xFF000000) >> 24));
                _bytes.Add((byte)((VtrEntries[i].RecorderSerialNumber & 0x00FF0000) >> 16));
                _bytes.Add((byte)((VtrEntries[i].RecorderSerialNumber & 0x0000FF00) >> 8));
                _bytes.Add((byte)(VtrEntries[i].RecorderSerialNumber & 0x000000FF));

                // A single byte with no length prefix, matching the byte-typed property.
                _bytes.Add((byte)VtrEntries[i].RecorderNumber);

                temp = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].Parity);
                temp_size = (ushort)temp.Length;
                _bytes.Add((byte)((temp_size & 0xFF00) >> 8));
                _bytes.Add((byte)(temp_size & 0x00FF));
                _bytes.AddRange(temp);


                temp = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].DataBits);
                temp_size = (ushort)temp.Length;
                _bytes.Add((byte)((temp_size & 0xFF00) >> 8));
                _bytes.Add((byte)(temp_size & 0x00FF));
                _bytes.AddRange(temp);

                temp = System.Text.Encoding.Unicode.GetBytes(VtrEntries[i].StopBits);
                temp_size = (ushort)temp.Length;
                _bytes.Add((byte)((temp_size & 0xFF00) >> 8));
                _bytes.Add((byte)(temp_size & 0x00FF));
                _bytes.AddRange(temp);
            }
            // Status goes out as one byte, so FromBytes restores only values that fit in 0-255.
            _bytes.Add((byte)Status);

            // The table and the flag come last because FromBytes reads them only when bytes remain
            // after Status.
            _bytes.Add(MatricePhysicalToLogical[0]);
            _bytes.Add(MatricePhysicalToLogical[1]);
            _bytes.Add(MatricePhysicalToLogical[2]);
            _bytes.Add(MatricePhysicalToLogical[3]);

            // Convert.ToByte(bool) yields 1 for true and 0 for false.
            _bytes.Add(Convert.ToByte(IsAvhPresent));

            // Every element added above was a byte, so each unboxing cast back to byte matches.
            temp = new byte[_bytes.Count];
            for (int i = 0; i < _bytes.Count; i++)
            {
                temp[i] = (byte)_bytes[i];
            }
            return temp;
        }

        /// <summary>
        /// Reads the ToBytes layout in the same order, advancing _offset past each field. There are
        /// no length checks, so a short or differently ordered buffer surfaces as an exception from
        /// indexing or Array.Copy.
        /// </summary>
        public void FromBytes(byte[] _data)
        {
            int _offset = 0;
            ILogicVtrEntryConfig entry;
            // C# evaluates the left operand first, so the first byte read becomes the high byte.
            // Bytes 00 06 give 6, i.e. three UTF-16 characters.
            ushort data_size = (ushort)((_data[_offset++] << 8) + _data[_offset++]);
            byte[] temp = new byte[data_size];
            Array.Copy(_data, _offset, temp, 0, data_size);
            Version = System.Text.Encoding.Unicode.GetString(temp);
            _offset += data_size;

            data_size = (ushort)((_data[_offset++] << 8) + _data[_offset++]);
            // The list is cleared only after Version has been read, so a failure in the version
            // field leaves the old entries in place.
            VtrEntries.Clear();
            int entryCount = data_size;
            for (int i = 0; i < entryCount; i++)
            {

                // Entries come from LogicFactory under this key, so their concrete type is
                // whatever the factory returns.
                entry = LogicFactory.Instance.CreateILogicVtrEntryConfig("LogicRemoteProtocol");
                data_size = (ushort)((_data[_offset++] << 8) + _data[_offset++]);
                temp = new byte[data_size];
                Array.Copy(_data, _offset, temp, 0, data_size);
                entry.ComPort = System.Text.Encoding.Unicode.GetString(temp);
                _offset += data_size;

                data_size = (ushort)((_data[_offset++] << 8) + _data[_offset++]);
                temp = new byte[data_size];
                Array.Copy(_data, _offset, temp, 0, data_size);
                entry.Name = System.Text.Encoding.Unicode.GetString(temp);
                _offset += data_size;

                data_size = (ushort)((_data[_offset++] << 8) + _data[_offset++]);
                temp = new byte[data_size];
                Array.Copy(_data, _offset, temp, 0, data_size);
                entry.Description = System.Text.Encoding.Unicode.GetString(temp);
                _offset += data_size;

                // Rebuilds the int from four high-first bytes. 0xFF shifted into bit 24 gives a
                // negative value, so FF FF FF FF sums to -16777216 + 16711680 + 65280 + 255 = -1.
                entry.ID = _data[_offset++] << 24;
                entry.ID += _data[_offset++] << 16;
                entry.ID += _data[_offset++] << 8;
                entry.ID += (int)_data[_offset++];
                
                data_size = (ushort)((_data[_offset++] << 8) + _data[_offset++]);
                temp = new byte[data_size];
                Array.Copy(_data, _offset, temp, 0, data_size);
                entry.BaudRate = System.Text.Encoding.Unicode.GetString(temp);
                _offset += data_size;

                entry.RecorderSerialNumber = _data[_offset++] << 24;
                entry.RecorderSerialNumber += _data[_offset++] << 16;
                entry.RecorderSerialNumber += _data[_offset++] << 8;
                entry.RecorderSerialNumber += (int)_data[_offset++];
                // One byte, as written by ToBytes.
                entry.RecorderNumber = _data[_offset++];
                
                // The list holds a reference, so the Parity, DataBits and StopBits read next still
                // land on this entry. If one of those reads throws, the entry stays listed without
                // them.
                VtrEntries.Add(entry);
                
                data_size = (ushort)((_data[_offset++] << 8) + _data[_offset++]);
                temp = new byte[data_size];
                Array.Copy(_data, _offset, temp, 0, data_size);
                entry.Parity = System.Text.Encoding.Unicode.GetString(temp);
                _offset += data_size;
                
                data_size = (ushort)((_data[_offset++] << 8) + _data[_offset++]);
                temp = new byte[data_size];
                Array.Copy(_data, _offset, temp, 0, data_size);
                entry.DataBits = System.Text.Encoding.Unicode.GetString(temp);
                _offset += data_size;
                
                data_size = (ushort)((_data[_offset++] << 8) + _data[_offset++]);
                temp = new byte[data_size];
                Array.Copy(_data, _offset, temp, 0, data_size);
                entry.StopBits = System.Text.Encoding.Unicode.GetString(temp);
                _offset += data_size;

            }
            //Get the status
            Status = (EnumStatus)_data[_offset++];

            //check is usb physical connection matrix is present
            if (_offset < _data.Length)
            {
                // A payload ending right after Status keeps the current table and AVH flag.
                // Otherwise five more bytes are read.
                MatricePhysicalToLogical[0] = _data[_offset++];
                MatricePhysicalToLogical[1] = _data[_offset++];
                MatricePhysicalToLogical[2] = _data[_offset++];
                MatricePhysicalToLogical[3] = _data[_offset++];

                // Any nonzero byte reads as true.
                IsAvhPresent = Convert.ToBoolean(_data[_offset++]);
            }

        }


        /// <summary>
        /// Loads the VTR Config section from the Config XML file (IPDirectorConfig.xml)
        /// </summary>
        /// <param name="_FilePath">Config XML file (IPDirectorConfig.xml)</param>
        /// <returns>True if it succeeds</returns>
        public bool ReadConfigFile(string _FilePath, string _MatriceUsbPath)
        {
            //Default value
            bool m_RetVal = true;
            // Returns false only when something inside throws, such as bad XML or a port attribute
            // that fails to parse or index. Whatever was loaded up to that point stays. A missing
            // or empty path is not an error: that step is skipped. VtrEntries is cleared first, so
            // a missing main file yields an empty list and true.
            try
            {
                //Clear VtrEntries
                VtrEntries.Clear();
                ILogicVtrEntryConfig vtrInfo;

                byte physical;
                byte logical;

                // we need to read the factory file
                if (_MatriceUsbPath != "" &&  System.IO.File.Exists(_MatriceUsbPath))
                {
                    XmlDocument matriceDocument;
                    matriceDocument = new XmlDocument();
                    // With no resolver, external DTDs and entities are not fetched while loading.
                    matriceDocument.XmlResolver = null;
                    matriceDocument.Load(_MatriceUsbPath);
                    physical = 0;
                    logical = 0;

                    // read all arguments in factory
                    foreach (XmlNode matcricePortNode in matriceDocument.LastChild.ChildNodes)
                    {
                        // Reads the children of the document's last top-level node. Non-element
                        // nodes such as comments fail the cast and are skipped.
                        XmlElement matcricePortConfig = matcricePortNode as XmlElement;
                        // take only port names
                        if (matcricePortConfig != null && matcricePortConfig.HasAttribute("Physical") && matcricePortConfig.HasAttribute("Logical"))
                        {
                            // byte.Parse throws on a non-numeric value, which ends the whole read
                            // with false. Example: Physical="2" Logical="3" stores 3 in slot 1. A
                            // Physical of 0 or above 4 is outside the four slots and throws on the
                            // index.
                            physical = byte.Parse(matcricePortConfig.GetAttribute("Physical"));
                            logical = byte.Parse(matcricePortConfig.GetAttribute("Logical"));

                            //Sets each physical to its logical
                            MatricePhysicalToLogical[physical - 1] = logical;
                        }
                    }
                }

                //Load the Config XML file (IPDirectorConfig.xml)
                if ((_FilePath != null) && (_FilePath != "") && (System.IO.File.Exists(_FilePath)))
                {
                    XmlDocument xmlDoc_Serializer;
                    xmlDoc_Serializer = new XmlDocument();
                    xmlDoc_Serializer.XmlResolver = null;
                    xmlDoc_Serializer.Load(_FilePath);
                    XmlNode nodePrfConfig, nodePrf_Section;
                    // As with the mapping file, sections are searched under the document's last
                    // top-level node.
                    XmlNodeList nodeList_Section = xmlDoc_Serializer.LastChild.ChildNodes;
                    nodePrfConfig = null;
                    //Get the XML node associated to the VTRs
                    foreach (XmlNode node in nodeList_Section)
                    {
                        // Matching ignores case and surrounding whitespace. Only the first
                        // VtrConnectionsSection is examined: the outer break ends the search even
                        // when that section has no VtrConnections child.
                        if (node.Name.ToUpper().Trim() == "VTRCONNECTIONSSECTION")
                        {
                            //Get the XML node associated to the VTRs
                            foreach (XmlNode node_Section in node.ChildNodes)
                            {
                                if (node_Section.Name.ToUpper().Trim() == "VTRCONNECTIONS")
                                {
                                    nodePrfConfig = node_Section;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    // Without that node the method still returns true and VtrEntries stays empty.
                    if (nodePrfConfig != null)
                    {
                        foreach (XmlNode node in nodePrfConfig.ChildNodes)
                        {
                            //Verifies if the node is a VTR
                            if (node.Name.ToUpper() == "VTR")
                            {
                                //Create info instance
                                vtrInfo = LogicFactory.Instance.CreateILogicVtrEntryConfig("LogicRemoteProtocol");

                                // A Vtr element without attributes is still added, carrying only
                                // the values the factory gave it.
                                if (node.Attributes != null && node.Attributes.Count > 0)
                                {
                                    //Cast the Node already created into an XmlElement
                                    XmlElement elt = (XmlElement)node;

                                    //Com port
                                    if (elt.HasAttribute("ComPort"))
                                    {
                                        vtrInfo.ComPort = elt.GetAttribute("ComPort");
                                        //convert usb to real com port
                                        //USB USB1 USB2 USB3 USB4
                                        if (vtrInfo.ComPort.ToUpper().StartsWith("USB"))
                                        {
                                            // Only the last character is used as the digit. 'USB3'
                                            // reads slot 2, so with the default table it becomes
                                            // 'AVH-RS422-1', and 'USB12' uses digit 2. A name with
                                            // no trailing digit fails TryParse and is kept as
                                            // written. 'USB0' indexes slot -1 and throws.
                                            byte value = 0;
                                            
                                            if (byte.TryParse(vtrInfo.ComPort[vtrInfo.ComPort.Length - 1].ToString(), out value))
                                            {
                                                vtrInfo.ComPort = "AVH-RS422-" + MatricePhysicalToLogical[value - 1];
                                            }
                                        }
                                        
                                    }

                                    //Name
                                    if (elt.HasAttribute("Name"))
                                    {
                                        vtrInfo.Name = elt.GetAttribute("Name");
                                    }

                                    //Description
                                    if (elt.HasAttribute("Description"))
                                    {
                                        vtrInfo.Description = elt.GetAttribute("Description");
                                    }

                                    //ID
                                    if (elt.HasAttribute("ID"))
                                    {
                                        // An ID that is present but not an int becomes -1, and an
                                        // absent ID keeps the factory value.
                                        int temp;
                                        if (!int.TryParse(elt.GetAttribute("ID"), out temp))
                                        {
                                            vtrInfo.ID = -1;
                                        }
                                        else
                                        {
                                            vtrInfo.ID = temp;
                                        }
                                    }

                                    if (elt.HasAttribute("BaudRate"))
                                    {
                                        vtrInfo.BaudRate = elt.GetAttribute("BaudRate");
                                    }


                                    //Serial Numbr
                                    if (elt.HasAttribute("RecorderSerialNumber"))
                                    {
                                        int tempSN;
                                        // Same rule as ID: an unparsable serial number becomes -1.
                                        if (!int.TryParse(elt.GetAttribute("RecorderSerialNumber"), out tempSN))
                                        {
                                            vtrInfo.RecorderSerialNumber = -1;
                                        }
                                        else
                                        {
                                            vtrInfo.RecorderSerialNumber = tempSN;
                                        }
                                    }

                                    //Recorder Number
                                    if (elt.HasAttribute("RecorderNumber"))
                                    {
                                        byte tempRN;
                                        // A non-numeric value or one outside 0-255 falls back to
                                        // 0.
                                        if (!byte.TryParse(elt.GetAttribute("RecorderNumber"), out tempRN))
                                        {
                                            vtrInfo.RecorderNumber = 0;
                                        }
                                        else
                                        {
                                            vtrInfo.RecorderNumber = tempRN;
                                        }

                                    }




                                    //Parity
                                    if (elt.HasAttribute("Parity"))
                                    {
                                        vtrInfo.Parity = elt.GetAttribute("Parity");
                                    }

                                    //DataBits
                                    if (elt.HasAttribute("DataBits"))
                                    {
                                        vtrInfo.DataBits = elt.GetAttribute("DataBits");
                                    }

                                    //StopBits
                                    if (elt.HasAttribute("StopBits"))
                                    {
                                        vtrInfo.StopBits = elt.GetAttribute("StopBits");
                                    }
                                }

                                //Add the VTR Info instance to the list
                                VtrEntries.Add(vtrInfo);
                            }
                        }
                    }
                }
                
            }
            catch (Exception e)
            {
                // The exception is logged under the REMOTE_INSTALLER_CLIENT key and not rethrown.
                m_RetVal = false;
                InfraStaticPublic.Instance.Log.AddException("REMOTE_INSTALLER_CLIENT", e);
            }

            return m_RetVal;
        }

        /// <summary>
        /// Saves the VTR Config section from the Config XML file (IPDirectorConfig.xml)
        /// </summary>
        /// <param name="_FilePath">Existing config XML file, configured with other informations</param>
        public void SaveConfigFile(string _FilePath)
        {
            //Check the file existence
            if (System.IO.File.Exists(_FilePath))
            {
                // Does nothing when the file is absent. Otherwise it replaces the children of the
                // first VtrConnectionsSection/VtrConnections node and saves the whole document,
                // even when that node is not found. Unlike ReadConfigFile, exceptions from loading
                // or saving are not caught here.
                XmlDocument m_XmlDoc_Serializer;
                XmlNodeList nodeList_Section = null;
                XmlNode nodePrfConfig = null;
                //Create and load the XML document
                m_XmlDoc_Serializer = new XmlDocument();
                m_XmlDoc_Serializer.XmlResolver = null;
                m_XmlDoc_Serializer.Load(_FilePath);
                nodeList_Section = m_XmlDoc_Serializer.LastChild.ChildNodes;

                //Get the node associated to the VTR control
                foreach (XmlNode node in nodeList_Section)
                {
                    if (node.Name.ToUpper().Trim() == "VTRCONNECTIONSSECTION")
                    {

                        //Get the node associated to the VTR control
                        foreach (XmlNode node_Section in node.ChildNodes)
                        {
                            if (node_Section.Name.ToUpper().Trim() == "VTRCONNECTIONS")
                            {
                                nodePrfConfig = node_Section;
                                break;
                            }
                        }
                        break;
                    }
                }

                if (nodePrfConfig != null)
                {
                    // RemoveAll drops the node's own attributes as well as its child Vtr elements.
                    nodePrfConfig.RemoveAll();
                    //Create the VTRs nodes into the document
                    for (int i = 0; i < VtrEntries.Count; i++)
                    {
                        XmlElement vtr_element = m_XmlDoc_Serializer.CreateElement("Vtr");
                        vtr_element.SetAttribute("Name", VtrEntries[i].Name);
                        vtr_element.SetAttribute("Description", VtrEntries[i].Description);
                        vtr_element.SetAttribute("BaudRate", VtrEntries[i].BaudRate.ToString());
                        // Numbers are saved in decimal, so a -1 from an unparsable ID or serial
                        // number is written as '-1' and reads back as -1.
                        vtr_element.SetAttribute("ID", VtrEntries[i].ID.ToString());
                        vtr_element.SetAttribute("RecorderSerialNumber", VtrEntries[i].RecorderSerialNumber.ToString());
                        vtr_element.SetAttribute("RecorderNumber", VtrEntries[i].RecorderNumber.ToString());

                        //COM port need to "commute"
                        if (VtrEntries[i].ComPort.ToUpper().StartsWith("AVH-RS422-"))
                        {
                            // Inverts the ReadConfigFile mapping: the port's last digit is
                            // searched for in the table, and the matching slot index plus one
                            // becomes 'USBn'. With the default table, 'AVH-RS422-1' is found at
                            // slot 2 and saved as 'USB3'. A digit not in the table leaves the
                            // index at 4, giving 'USB5'. A non-digit last character writes no
                            // ComPort attribute.
                            byte physicalIndex = 0;
                            if (byte.TryParse(VtrEntries[i].ComPort[VtrEntries[i].ComPort.Length - 1].ToString(), out physicalIndex))
                            {
                                int logicalIndex = 0;
                                logicalIndex = 0;
                                for (; logicalIndex < MatricePhysicalToLogical.Length; logicalIndex++)
                                {
                                    if (MatricePhysicalToLogical[logicalIndex] == physicalIndex)
                                    {
                                        break;
                                    }
                                }
                                vtr_element.SetAttribute("ComPort", "USB" + (logicalIndex + 1));
                            }
                        }
                        else
                        {
                            // Any other port name is saved exactly as stored.
                            vtr_element.SetAttribute("ComPort", VtrEntries[i].ComPort);
                        }

                        vtr_element.SetAttribute("Parity", VtrEntries[i].Parity);
                        vtr_element.SetAttribute("DataBits", VtrEntries[i].DataBits);
                        vtr_element.SetAttribute("StopBits", VtrEntries[i].StopBits);
                        nodePrfConfig.AppendChild(vtr_element); //Add the new node the Section part
                    }

                }

                //Save the file
                m_XmlDoc_Serializer.Save(_FilePath);
            }
        }

        /// <summary>
        /// Clones the current instance
        /// </summary>
        /// <returns></returns>
        public  ILogicVtrEngineConfig Clone()
        {
            // Scalar fields are copied straight across. The table and the entry list are rebuilt,
            // so neither instance sees later changes to the other's array or entries.
            ILogicVtrEngineConfig clone = LogicFactory.Instance.CreateILogicVtrEngineConfig("LogicRemoteProtocol");
            clone.Status = Status;
            clone.Version = Version;
            clone.IsAvhPresent = IsAvhPresent;
            // The entries and MatricePhysicalToLogical are deep-copied.
            clone.MatricePhysicalToLogical = (byte[])MatricePhysicalToLogical.Clone();
            clone.VtrEntries = new List<ILogicVtrEntryConfig>();
            ILogicVtrEntryConfig cloneElt;
            for (int i = 0; i < VtrEntries.Count; i++)
            {
                // Each entry is rebuilt field by field, with all ten properties copied, instead of
                // calling the entry's own Clone.
                cloneElt = LogicFactory.Instance.CreateILogicVtrEntryConfig("LogicRemoteProtocol");
                cloneElt.ID = VtrEntries[i].ID;
                cloneElt.Name = VtrEntries[i].Name;
                cloneElt.RecorderSerialNumber = VtrEntries[i].RecorderSerialNumber;
                cloneElt.RecorderNumber = VtrEntries[i].RecorderNumber;
                cloneElt.ComPort = VtrEntries[i].ComPort;
                cloneElt.BaudRate = VtrEntries[i].BaudRate;
                cloneElt.Description = VtrEntries[i].Description;
                cloneElt.DataBits = VtrEntries[i].DataBits;
                cloneElt.Parity = VtrEntries[i].Parity;
                cloneElt.StopBits = VtrEntries[i].StopBits;
                clone.VtrEntries.Add(cloneElt);
            }
            return clone;
        }

        /// <summary>
        /// Requires equal Status, Version, IsInstalled and entry count. Then each of this
        /// instance's entries must be found in the other list through the entries' Equals, so order
        /// does not matter. The port table and AVH flag are not compared. Duplicates are not
        /// counted: with this holding {A,A} and other {A,B} the result is true, but swapped it is
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is VtrEngineConfig)
            {
                VtrEngineConfig other = (VtrEngineConfig)obj;
                if (other.Status == Status && other.Version == Version && other.VtrEntries.Count == VtrEntries.Count && other.IsInstalled == IsInstalled)
                {
                    //Check vtr entries
                    for (int i = 0; i < VtrEntries.Count; i++)
                    {
                        if (!other.VtrEntries.Contains(VtrEntries[i]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
            else
            {
                // Any other type falls back to object's reference equality.
                return base.Equals(obj);
            }
        }

        #endregion
    }
}
