/*
 * Holds a workstation service configuration and moves it between a length-prefixed byte payload
 * (ToBytes and FromBytes) and the ServiceMode section of an XML config file (ReadConfigFile and
 * SaveConfigFile). The payload is WorkGroup, Version and Status, followed by an optional tail:
 * description, starting mode, force-proxy flag and auto-complete indexer flag. FromBytes reads
 * these back in the same order. The XML side covers starting mode, the indexer flag, work group
 * and description, while Version, Status and ForceProxy travel only in the payload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Collections;
using RenlaNix;

namespace RemoteProtocol
{
    public class IpAPIConfig
    {
        private string m_WorkGroup;
        private string m_WorkstationDescription;
        private string m_Version;
        /// <summary>
        /// Only the two placeholder strings mean not installed. A new instance has Version "N/A",
        /// so it reports false.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if(m_Version != "N/A" && m_Version != "Not Installed")
                { return true; }
                return false;
            }
        }
        private EnumStatus m_Status;
        private CIPRemoteConstants.IPWSState m_StartingMode;
        /// <summary>
        /// The constructor leaves this false. FromBytes and ReadConfigFile set it to true when the
        /// value is absent or unreadable.
        /// </summary>
        private bool m_StartAutoCompleteIndexer;
        private bool m_ForceProxy;
        public CIPRemoteConstants.IPWSState StartingMode
        {
            get { return m_StartingMode; }
            set { m_StartingMode = value; }
        }
        public bool StartAutoCompleteIndexer
        {
            get { return m_StartAutoCompleteIndexer; }
            set { m_StartAutoCompleteIndexer = value; }
        }
        public bool ForceProxy
        {
            get { return m_ForceProxy; }
            set { m_ForceProxy = value; }
        }
        public string WorkGroup
        {
            get { return m_WorkGroup; }
            set { m_WorkGroup = value; }
        }
        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }
        public EnumStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        public string WorkstationDescription
        {
            get { return m_WorkstationDescription; }
            set { m_WorkstationDescription = value; }
        }

        public IpAPIConfig()
        {
            m_WorkGroup = "Not Installed";
            m_Version = "N/A";
            m_Status = EnumStatus.Closed;
            m_ForceProxy = false;
            m_WorkstationDescription = string.Empty;
        }

        /// <summary>
        /// Each string is UTF-16LE with a two-byte big-endian byte count in front; for example,
        /// "N/A" becomes 0x00 0x06 and six bytes. The starting mode takes one byte, and each flag
        /// becomes 0 or 1 through Convert.ToByte. The field order must match FromBytes.
        /// </summary>
        public byte[] ToBytes()
        {
            ArrayList tmp = new ArrayList();
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(m_WorkGroup);
            ushort tmpLength = (ushort)bytes.Length;
            tmp.Add((byte)((tmpLength & 0xFF00) >> 8));
            tmp.Add((byte)(tmpLength & 0x00FF));
            tmp.AddRange(bytes);

            bytes = System.Text.Encoding.Unicode.GetBytes(m_Version);
            tmpLength = (ushort)bytes.Length;
            tmp.Add((byte)((tmpLength & 0xFF00) >> 8));
            tmp.Add((byte)(tmpLength & 0x00FF));
            tmp.AddRange(bytes);

            tmp.Add((byte)m_Status);

            bytes = System.Text.Encoding.Unicode.GetBytes(m_WorkstationDescription);
            tmpLength = (ushort)bytes.Length;
            tmp.Add((byte)((tmpLength & 0xFF00) >> 8));
            tmp.Add((byte)(tmpLength & 0x00FF));
            tmp.AddRange(bytes);
            tmp.Add((byte)m_StartingMode);
            tmp.Add(System.Convert.ToByte(m_ForceProxy));
            tmp.Add(System.Convert.ToByte(m_StartAutoCompleteIndexer));

            // The ArrayList holds boxed bytes, so each is unboxed into the result array.
            byte[] byteToSend = new byte[tmp.Count];
            for(int n = 0; n < tmp.Count; n++)
            { byteToSend[n] = (byte)tmp[n]; }
            return byteToSend;
        }

        /// <summary>
        /// Reads WorkGroup, Version and Status unconditionally, then the tail only if bytes remain.
        /// In the tail, the description, starting mode and force-proxy byte are read together, and
        /// only the indexer flag may be missing, in which case it is set to true.
        /// </summary>
        public void FromBytes(byte[] _data)
        {
            ushort offset = 0;
            // Operands are evaluated left to right, so the first byte read is the high byte of the
            // length.
            ushort length = (ushort)((_data[offset++] << 8) + _data[offset++]);
            byte[] data = new byte[length];
            Array.Copy(_data, offset, data, 0, length);
            m_WorkGroup = System.Text.Encoding.Unicode.GetString(data);
            offset += length;
            length = (ushort)((_data[offset++] << 8) + _data[offset++]);
            data = new byte[length];
            Array.Copy(_data, offset, data, 0, length);
            m_Version = System.Text.Encoding.Unicode.GetString(data);
            offset += length;
            m_Status = (EnumStatus)_data[offset++];
            if(offset < _data.Length)
            {
                length = (ushort)((_data[offset++] << 8) + _data[offset++]);
                data = new byte[length];
                Array.Copy(_data, offset, data, 0, length);
                m_WorkstationDescription = System.Text.Encoding.Unicode.GetString(data);
                offset += length;
                m_StartingMode = (CIPRemoteConstants.IPWSState)_data[offset++];
                // Convert.ToBoolean maps any nonzero byte to true.
                m_ForceProxy = Convert.ToBoolean(_data[offset++]);
                if(offset < _data.Length)
                { m_StartAutoCompleteIndexer = Convert.ToBoolean(_data[offset++]); }
                else
                { m_StartAutoCompleteIndexer = true; }
            }
        }

        /// <summary>
        /// Returns true when the file exists and was loaded, even if no ServiceMode section is
        /// found, and false when the file is missing. Load and parse errors from XmlDocument are
        /// not caught. Only the first ServiceMode child of the last top-level node is used.
        /// </summary>
        public bool ReadConfigFile(string _FilePath)
        {
            bool ret = false;
            if(File.Exists(_FilePath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(_FilePath);
                XmlNodeList childList;
                XmlNode serviceModeNode = null;
                childList = xmlDoc.LastChild.ChildNodes;
                foreach(XmlNode child in childList)
                {
                    if(child.Name.ToUpper().Trim() == "SERVICEMODE")
                    {
                        serviceModeNode = child;
                        break;
                    }
                }
                if(serviceModeNode != null)
                {
                    foreach(XmlNode node in serviceModeNode.ChildNodes)
                    {
                        if(node.Attributes != null)
                        {
                            if(node.Attributes.Count > 0)
                            {
                                XmlElement element = (XmlElement)node;
                                switch(element.GetAttribute("key").ToUpper().Trim())
                                {
                                    // Parsed as a byte number, the form SaveConfigFile writes.
                                    // Text that does not convert leaves the current mode
                                    // unchanged.
                                    case "STARTINGMODE":
                                        try
                                        {
                                            m_StartingMode = (CIPRemoteConstants.IPWSState)Convert.ToByte(element.GetAttribute("value"));
                                        }
                                        catch
                                        { }
                                        break;
                                    case "STARTAUTOCOMPLETEINDEXER":
                                        bool val;
                                        // GetAttribute returns an empty string for a missing
                                        // attribute, so a missing or unparsable value turns the
                                        // indexer on.
                                        if(!bool.TryParse(element.GetAttribute("value"), out val))
                                        { val = true; }
                                        m_StartAutoCompleteIndexer = val;
                                        break;
                                    case "WORKGROUP":
                                        this.m_WorkGroup = element.GetAttribute("value");
                                        break;
                                    case "WORKSTATIONDESCRIPTION":
                                        this.m_WorkstationDescription = element.GetAttribute("value");
                                        break;
                                }
                            }
                        }
                    }
                }
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Updates the first ServiceMode section of an existing file and saves it back; a missing
        /// file is not created. The document is saved even when no ServiceMode section exists, in
        /// which case no values change.
        /// </summary>
        public void SaveConfigFile(string _FilePath)
        {
            if(File.Exists(_FilePath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(_FilePath);
                XmlNodeList childList;
                XmlNode serviceModeNode = null;
                childList = xmlDoc.LastChild.ChildNodes;
                foreach(XmlNode child in childList)
                {
                    if(child.Name.ToUpper().Trim() == "SERVICEMODE")
                    {
                        serviceModeNode = child;
                        break;
                    }
                }
                if(serviceModeNode != null)
                {
                    // These record whether the two keys were found, so absent ones can be appended
                    // afterwards. StartingMode and StartAutoCompleteIndexer are only updated,
                    // never added.
                    bool workGroup = false;
                    bool workstationDescription = false;
                    foreach(XmlNode node in serviceModeNode.ChildNodes)
                    {
                        if(node.Attributes != null)
                        {
                            if(node.Attributes.Count > 0)
                            {
                                XmlElement element = (XmlElement)node;
                                switch(element.GetAttribute("key").ToUpper().Trim())
                                {
                                    case "STARTINGMODE":
                                        // Written as the numeric byte value, which ReadConfigFile
                                        // converts back with Convert.ToByte.
                                        element.SetAttribute("value", ((byte)m_StartingMode).ToString());
                                        break;
                                    case "STARTAUTOCOMPLETEINDEXER":
                                        element.SetAttribute("value", m_StartAutoCompleteIndexer.ToString());
                                        break;
                                    case "WORKGROUP":
                                        workGroup = true;
                                        element.SetAttribute("value", this.m_WorkGroup);
                                        break;
                                    case "WORKSTATIONDESCRIPTION":
                                        element.SetAttribute("value", this.m_WorkstationDescription);
                                        workstationDescription = true;
                                        break;
                                }
                            }
                        }
                    }
                    if(!workGroup)
                    {
                        // New entries use an add element with key and value attributes, the shape
                        // the read loop looks for.
                        XmlElement workgroupelement = xmlDoc.CreateElement("add");
                        workgroupelement.SetAttribute("key", "WorkGroup");
                        workgroupelement.SetAttribute("value", this.m_WorkGroup);
                        serviceModeNode.AppendChild(workgroupelement);
                    }
                    if(!workstationDescription)
                    {
                        XmlElement workgroupelement = xmlDoc.CreateElement("add");
                        workgroupelement.SetAttribute("key", "WorkstationDescription");
                        workgroupelement.SetAttribute("value", this.m_WorkstationDescription);
                        serviceModeNode.AppendChild(workgroupelement);
                    }
                }
                xmlDoc.Save(_FilePath);
            }
        }

        /// <summary>
        /// Every field is a string, bool or enum, so the copy shares nothing mutable with the
        /// original.
        /// </summary>
        public IpAPIConfig Clone()
        {
            IpAPIConfig tmp = new IpAPIConfig();
            tmp.m_WorkGroup = this.m_WorkGroup;
            tmp.m_WorkstationDescription = this.m_WorkstationDescription;
            tmp.m_Version = this.m_Version;
            tmp.m_Status = this.m_Status;
            tmp.m_StartingMode = this.m_StartingMode;
            tmp.m_StartAutoCompleteIndexer = this.m_StartAutoCompleteIndexer;
            tmp.m_ForceProxy = this.m_ForceProxy;
            return tmp;
        }
    }
}
