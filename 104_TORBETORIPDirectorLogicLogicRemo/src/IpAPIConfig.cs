/*
 * Holds service settings (work group, version, status, workstation description, starting mode,
 * force-proxy flag) and moves them between three forms: a binary buffer (ToBytes/FromBytes), the
 * ServiceMode section of an XML config file (ReadConfigFile/SaveConfigFile), and a copy made
 * through the factory (Clone). Only work group, workstation description and starting mode are kept
 * in the XML; version, status and ForceProxy travel only in the binary form. The binary reader
 * also accepts a shorter buffer that stops after the status byte.
 */
using System;
using System.IO;
using System.Collections;

using System.Xml;

using TORBETOR.IPDirector.Logic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal class IpAPIConfig : ILogicIpAPIConfig
    {
        #region Class members
        private string m_WorkGroup;
        private string m_WorkstationDescription;
        private string m_Version;
        private EnumStatus m_Status;
        private CIPRemoteConstants.IPWSState m_StartingMode;
        private bool m_ForceProxy;
        #endregion

        #region Public Methods
        /// <summary>
        /// Derived from Version: false only for "N/A" (the constructor default) or "Not Installed";
        /// any other value, null included, counts as installed.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if (m_Version != "N/A" && m_Version != "Not Installed")
                    return true;
                else
                    return false;
            }
        }

        public CIPRemoteConstants.IPWSState StartingMode
        {
            get
            {
                return this.m_StartingMode;
            }
            set
            {
                this.m_StartingMode = value;
            }
        }

        public bool ForceProxy
        {
            get
            {
                return m_ForceProxy;
            }
            set
            {
                m_ForceProxy = value;
            }
        }
        
        public string WorkGroup
        {
            get
            {
                return this.m_WorkGroup;
            }
            set
            {
                this.m_WorkGroup = value;
            }
        }
       
        public string Version
        {
            get
            {
                return this.m_Version;
            }
            set
            {
                this.m_Version = value;
            }
        }
        
        public EnumStatus Status
        {
            get
            {
                return this.m_Status;
            }
            set
            {
                this.m_Status = value;
            }
        }

        public string WorkstationDescription
        {
            get
            {
                return m_WorkstationDescription;
            }
            set
            {
                m_WorkstationDescription = value;
            }
        }


        /// <summary>
        /// StartingMode is not set here, so it starts at the enum's zero value.
        /// </summary>
        public IpAPIConfig()
        {
            this.m_WorkGroup = "Not Installed";
            this.m_Version = "N/A";
            this.m_Status = EnumStatus.NotRunning;
            m_ForceProxy = false;
            m_WorkstationDescription = string.Empty;
        }

        /// <summary>
        /// Layout in order is WorkGroup, Version, one Status byte, WorkstationDescription, one
        /// StartingMode byte and one ForceProxy byte; each string is a 2-byte big-endian byte
        /// length plus UTF-16LE bytes. Example: three empty strings give 2+2+1+2+1+1 = 9 bytes.
        /// Encoding.GetBytes throws on a null string, so every string field must be non-null here.
        /// </summary>
        public byte[] ToBytes()
        {
            ArrayList dataList = new ArrayList();

            byte[] __strBytes = System.Text.Encoding.Unicode.GetBytes(m_WorkGroup);
            ushort __Lenght = (ushort)__strBytes.Length;
            dataList.Add((byte)((__Lenght & 0xFF00) >> 8));
            dataList.Add((byte)(__Lenght & 0xFF));
            dataList.AddRange(__strBytes);

            __strBytes = System.Text.Encoding.Unicode.GetBytes(m_Version);
            __Lenght = (ushort)__strBytes.Length;
            dataList.Add((byte)((__Lenght & 0xFF00) >> 8));
            dataList.Add((byte)(__Lenght & 0xFF));
            dataList.AddRange(__strBytes);

            // The enum is cast to a single byte, so only values 0 to 255 survive the round trip.
            dataList.Add((byte)this.m_Status);

            __strBytes = System.Text.Encoding.Unicode.GetBytes(m_WorkstationDescription);
            __Lenght = (ushort)__strBytes.Length;
            dataList.Add((byte)((__Lenght & 0xFF00) >> 8));
            dataList.Add((byte)(__Lenght & 0xFF));
            dataList.AddRange(__strBytes);

            dataList.Add((byte)m_StartingMode);

            // Convert.ToByte maps true to 1 and false to 0.
            dataList.Add(Convert.ToByte(m_ForceProxy));

            byte[] data = new byte[dataList.Count];

            for (int i = 0; i < dataList.Count; i++)
                data[i] = (byte)dataList[i];

            return data;
        }

        /// <summary>
        /// Reads fields in ToBytes order. A buffer that ends right after the Status byte is
        /// accepted and leaves description, starting mode and ForceProxy at their current values;
        /// other short buffers throw from indexing or Array.Copy.
        /// </summary>
        public void FromBytes(byte[] _data)
        {
            UInt16 position = 0;

            // Left-to-right evaluation makes the first byte the high byte, matching ToBytes.
            UInt16 length = (UInt16)((_data[position++] << 8) + _data[position++]);

            byte[] strBytes = new byte[length];
            Array.Copy(_data, position, strBytes, (int)0, (int)length);
            this.m_WorkGroup = System.Text.Encoding.Unicode.GetString(strBytes);

            position = (UInt16)(position + length);

            length = (UInt16)((_data[position++] << 8) + _data[position++]);

            strBytes = new byte[length];
            Array.Copy(_data, position, strBytes, (int)0, (int)length);
            this.m_Version = System.Text.Encoding.Unicode.GetString(strBytes);
            
            position = (UInt16)(position + length);

            this.m_Status = (EnumStatus)_data[position++];

            if (position < _data.Length)
            {
                length = (UInt16)((_data[position++] << 8) + _data[position++]);

                strBytes = new byte[length];
                Array.Copy(_data, position, strBytes, (int)0, (int)length);
                this.m_WorkstationDescription = System.Text.Encoding.Unicode.GetString(strBytes);

                position = (UInt16)(position + length);

                this.m_StartingMode = (CIPRemoteConstants.IPWSState)_data[position++];

                // Any nonzero byte reads as true.
                this.m_ForceProxy = Convert.ToBoolean(_data[position++]);
            }


            return;
        }

        /// <summary>
        /// Returns true whenever the file exists, even if no ServiceMode section is found. Only a
        /// missing file returns false, and malformed XML throws from Load. Only WorkGroup,
        /// WorkstationDescription and StartingMode are read; other keys are ignored.
        /// </summary>
        public bool ReadConfigFile(string _FilePath)
        {
            bool __Flag = false;

            if (File.Exists(_FilePath))
            {
                XmlDocument __iXMlDocument = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                __iXMlDocument.XmlResolver = null;
                __iXMlDocument.Load(_FilePath);
                XmlNodeList __NodeList;

                XmlNode __ServiceMode = null;
                // Searches only the children of the document's last top-level node for a node
                // named ServiceMode, ignoring case and surrounding spaces.
                __NodeList = __iXMlDocument.LastChild.ChildNodes;
                foreach (XmlNode __NodeInConfig in __NodeList)
                {
                    //Compare names in non case-sensitive
                    if (__NodeInConfig.Name.ToUpper().Trim() == "SERVICEMODE")
                    {
                        __ServiceMode = __NodeInConfig;
                        break;
                    }
                }

                if (__ServiceMode != null)
                {
                    foreach (XmlNode __NodeInServiceModes in __ServiceMode.ChildNodes)
                    {
                        // Non-element nodes such as text have no attributes, so the cast below is
                        // reached only for elements with at least one attribute.
                        if (__NodeInServiceModes.Attributes != null)
                        {
                            if (__NodeInServiceModes.Attributes.Count > 0)
                            {
                                XmlElement __iXMlElement = (XmlElement)__NodeInServiceModes;

                                // GetAttribute returns an empty string when there is no key
                                // attribute, so such elements match no case.
                                switch (__iXMlElement.GetAttribute("key").ToUpper().Trim())
                                {
                                    case "STARTINGMODE":
                                        // A value that is not a number from 0 to 255 is ignored,
                                        // and the previous starting mode stays.
                                        try
                                        {
                                            this.m_StartingMode = (CIPRemoteConstants.IPWSState)Convert.ToByte(__iXMlElement.GetAttribute("value"));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "WORKGROUP":
                                        this.m_WorkGroup = __iXMlElement.GetAttribute("value");
                                        break;
                                    case "WORKSTATIONDESCRIPTION":
                                        this.m_WorkstationDescription = __iXMlElement.GetAttribute("value");
                                        break;
                                }
                            }

                        }
                    }
                }

                __Flag = true;
            }

            return __Flag;
        }

        /// <summary>
        /// Rewrites the value of each existing WorkGroup, WorkstationDescription and StartingMode
        /// entry in ServiceMode, then appends an "add" element with key and value for any of the
        /// three not found. A missing file is left alone; a file without a ServiceMode section is
        /// saved back with no settings written.
        /// </summary>
        public void SaveConfigFile(string _FilePath)
        {
            if (File.Exists(_FilePath))
            {
                XmlDocument __iXMlDocument = new XmlDocument();
                __iXMlDocument.XmlResolver = null;
                __iXMlDocument.Load(_FilePath);
                XmlNodeList __NodeList;
                XmlNode __ServiceMode = null;
                __NodeList = __iXMlDocument.LastChild.ChildNodes;
                foreach (XmlNode __NodeInConfig in __NodeList)
                {
                    //Compare names in non case-sensitive
                    if (__NodeInConfig.Name.ToUpper().Trim() == "SERVICEMODE")
                    {
                        __ServiceMode = __NodeInConfig;
                        break;
                    }
                }
                XmlElement __iXMlElement;
                if (__ServiceMode != null)
                {
                    bool __HaveWorkGroup = false;
                    bool __HaveWorkStationDescription = false;
                    bool __HaveStartingMode = false;
                    // Every element with a matching key is updated, so duplicates all receive the
                    // same value.
                    foreach (XmlNode __NodeInServiceModes in __ServiceMode.ChildNodes)
                    {
                        if (__NodeInServiceModes.Attributes != null)
                        {
                            if (__NodeInServiceModes.Attributes.Count > 0)
                            {
                                __iXMlElement = (XmlElement)__NodeInServiceModes;
                                switch (__iXMlElement.GetAttribute("key").ToUpper().Trim())
                                {
                                    case "STARTINGMODE":
                                        __HaveStartingMode = true;
                                        // Stored as the numeric byte value, the form
                                        // ReadConfigFile parses back with Convert.ToByte.
                                        __iXMlElement.SetAttribute("value", ((byte)this.m_StartingMode).ToString());
                                        break;
                                    case "WORKGROUP":
                                        __HaveWorkGroup = true;
                                        __iXMlElement.SetAttribute("value", this.m_WorkGroup);
                                        break;
                                    case "WORKSTATIONDESCRIPTION":
                                        __iXMlElement.SetAttribute("value", this.m_WorkstationDescription);
                                        __HaveWorkStationDescription = true;
                                        break;
                                }
                            }

                        }
                    }
                    if (!__HaveWorkGroup)
                    {
                        // New entries use the key spellings WorkGroup, WorkstationDescription and
                        // StartingMode; reading matches keys without regard to case anyway.
                        XmlElement __NewNode = __iXMlDocument.CreateElement("add");
                        __NewNode.SetAttribute("key", "WorkGroup");
                        __NewNode.SetAttribute("value", this.m_WorkGroup);
                        __ServiceMode.AppendChild(__NewNode);
                    }
                    if (!__HaveWorkStationDescription)
                    {
                        XmlElement __NewNode = __iXMlDocument.CreateElement("add");
                        __NewNode.SetAttribute("key", "WorkstationDescription");
                        __NewNode.SetAttribute("value", this.m_WorkstationDescription);
                        __ServiceMode.AppendChild(__NewNode);
                    }
                    if (!__HaveStartingMode)
                    {
                        XmlElement __NewNode = __iXMlDocument.CreateElement("add");
                        __NewNode.SetAttribute("key", "StartingMode");
                        __NewNode.SetAttribute("value", ((byte)this.m_StartingMode).ToString());
                        __ServiceMode.AppendChild(__NewNode);
                    }
                }
                __iXMlDocument.Save(_FilePath);
            }


        }


        /// <summary>
        /// Builds a new config through the factory and copies all six values into it through its
        /// property setters.
        /// </summary>
        public ILogicIpAPIConfig Clone()
        {
            ILogicIpAPIConfig __Clone = LogicFactory.Instance.CreateILogicIpAPIConfig("LogicRemoteProtocol");

            __Clone.WorkGroup = m_WorkGroup;
            __Clone.WorkstationDescription = m_WorkstationDescription;
            __Clone.Version = m_Version;
            __Clone.Status = m_Status;
            __Clone.StartingMode = m_StartingMode;
            __Clone.ForceProxy = m_ForceProxy;

            return __Clone;
        }

        #endregion
    }
}
