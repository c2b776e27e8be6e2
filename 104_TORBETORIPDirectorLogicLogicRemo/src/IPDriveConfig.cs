/*
 * Holds a workstation's drive-detection settings and moves them between three forms: a byte stream
 * (ToBytes/FromBytes), an XML config file (ReadConfigFile/SaveConfigFile) and a copy (Clone). The
 * constructor sets every default, and the readers overwrite only what they find. Values absent
 * from a shorter byte stream or from the file keep those defaults or their earlier values. The
 * binary reader mirrors the writer field by field and uses remaining-length checks to accept
 * shorter streams. Both XML methods find the appSettings and DriveDetector sections and their
 * elements by uppercased, trimmed names, so the file ReadConfigFile reads is the one
 * SaveConfigFile updates in place.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal class IPDriveConfig : ILogicIPDriveConfig
    {
        #region public fields
        /// <summary>
        /// Any version other than the default "N/A" and "Not Installed" counts as installed.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if (Version != "N/A" && Version != "Not Installed")
                    return true;
                return false;
            }
        }
        public String WorkGroup
        {
            get;
            set;
        }
        public String Version
        {
            get;
            set;
        }
        public EnumStatus Status
        {
            get;
            set;
        }
        public List<ILogicNearLineAccessRightsEntry> NearLineAccessRights
        {
            get;
            set;
        }
        public List<Char> ExcludedDrives
        {
            get;
            set;
        }
        public CIPRemoteConstants.XFileWrappingFormat DefaultWrappingFormat
        {
            get;
            set;
        }
        public Int32 DefaultXMLUnit
        {
            get;
            set;
        }
        public String WorkstationDescription
        {
            get;
            set;
        }
        public CIPRemoteConstants.PlExportType PLExportType
        {
            get;
            set;
        }
        #endregion public fields
        /// <summary>
        /// These defaults match what FromBytes and ReadConfigFile fall back to: MPEG_TS for
        /// wrapping, -1 for the XML unit and EDIUS for the export type.
        /// </summary>
        public IPDriveConfig()
        {
            WorkGroup = "Not Installed";
            Version = "N/A";
            Status = EnumStatus.Unknown;
            NearLineAccessRights = new List<ILogicNearLineAccessRightsEntry>();
            ExcludedDrives = new List<Char>();
            DefaultWrappingFormat = CIPRemoteConstants.XFileWrappingFormat.MPEG_TS;
            DefaultXMLUnit = -1;
            WorkstationDescription = "";
            PLExportType = CIPRemoteConstants.PlExportType.EDIUS;
        }
        #region serialization
        /// <summary>
        /// Writes, in order: WorkGroup and Version as UTF-16 with 2-byte big-endian byte counts,
        /// then the Status byte and the wrapping-format byte. Next come a drive count byte with one
        /// byte per drive, a 2-byte entry count with each entry's own bytes, and the 4-byte
        /// big-endian DefaultXMLUnit. It ends with the length-prefixed WorkstationDescription and
        /// the export-type byte. FromBytes must read in exactly this order.
        /// </summary>
        public Byte[] ToBytes()
        {
            ArrayList l_List = new ArrayList();
            Byte[] l_Data;
            UInt16 l_Length;
            l_Data = System.Text.Encoding.Unicode.GetBytes(WorkGroup);
            l_Length = (UInt16)l_Data.Length;
            l_List.Add((Byte)((l_Length & 0xFF00) >> 8));
            l_List.Add((Byte)(l_Length & 0xFF));
            l_List.AddRange(l_Data);
            l_Data = System.Text.Encoding.Unicode.GetBytes(Version);
            l_Length = (UInt16)l_Data.Length;
            l_List.Add((Byte)((l_Length & 0xFF00) >> 8));
            l_List.Add((Byte)(l_Length & 0xFF));
            l_List.AddRange(l_Data);
            l_List.Add((Byte)Status);
            l_List.Add((Byte)DefaultWrappingFormat);
            // The count is a single byte, and each drive keeps only the low byte of its char, so
            // letters in the ASCII range come back unchanged.
            l_List.Add((Byte)ExcludedDrives.Count);
            for (int i = 0; i < ExcludedDrives.Count; i++)
            {
                l_List.Add((Byte)ExcludedDrives[i]);
            }
            l_Length = (UInt16)NearLineAccessRights.Count;
            l_List.Add((Byte)((l_Length & 0xFF00) >> 8));
            l_List.Add((Byte)(l_Length & 0xFF));
            for (int i = 0; i < NearLineAccessRights.Count; i++)
            {
                l_List.AddRange(NearLineAccessRights[i].ToByte());
            }
            // Written big-endian, so -1 becomes FF FF FF FF.
            l_List.Add((Byte)((DefaultXMLUnit & 0xFF000000) >> 24));
            l_List.Add((Byte)((DefaultXMLUnit & 0xFF0000) >> 16));
            l_List.Add((Byte)((DefaultXMLUnit & 0xFF00) >> 8));
            l_List.Add((Byte)((DefaultXMLUnit & 0xFF)));

            l_Data = System.Text.Encoding.Unicode.GetBytes(WorkstationDescription);
            l_Length = (UInt16)l_Data.Length;
            l_List.Add((Byte)((l_Length & 0xFF00) >> 8));
            l_List.Add((Byte)(l_Length & 0xFF));
            l_List.AddRange(l_Data);

            l_List.Add((Byte)PLExportType);


            l_Data = new Byte[l_List.Count];
            for (int i = 0; i < l_List.Count; i++)
            {
                l_Data[i] = (Byte)l_List[i];
            }

            return l_Data;
        }

        /// <summary>
        /// Drives and entries are appended to the current lists rather than replacing them, so this
        /// expects a freshly constructed instance with empty lists. WorkGroup, Version, Status and
        /// the wrapping format are always read. Each later group is read only while bytes remain.
        /// </summary>
        public void FromBytes(Byte[] _data)
        {
            UInt16 l_pos = 0;
            UInt16 l_Length = (UInt16)(_data[l_pos++] << 8);
            l_Length += _data[l_pos++];
            Byte[] l_Data = new Byte[l_Length];
            Array.Copy(_data, l_pos, l_Data, 0, l_Length);
            WorkGroup = System.Text.Encoding.Unicode.GetString(l_Data);
            l_pos += l_Length;
            l_Length = (UInt16)(_data[l_pos++] << 8);
            l_Length += _data[l_pos++];    
            l_Data = new Byte[l_Length];
            Array.Copy(_data, l_pos, l_Data, 0, l_Length);
            Version = System.Text.Encoding.Unicode.GetString(l_Data);
            l_pos += l_Length;
            Status = (EnumStatus)_data[l_pos++];
            Byte l_tmp = _data[l_pos++];
            // A byte with no matching enum member falls back to MPEG_TS.
            if (Enum.IsDefined(typeof(CIPRemoteConstants.XFileWrappingFormat), l_tmp))
            {
                DefaultWrappingFormat = (CIPRemoteConstants.XFileWrappingFormat)l_tmp;
            }
            else
            {
                DefaultWrappingFormat = CIPRemoteConstants.XFileWrappingFormat.MPEG_TS;
            }
            // A stream that ends after the wrapping byte keeps the empty drive and entry lists and
            // every later default.
            if (l_pos < _data.Length)
            {
                l_Length = _data[l_pos++];
                for (int j = 0; j < l_Length; j++)
                {
                    ExcludedDrives.Add((Char)_data[l_pos++]);
                }

                l_Length = (UInt16)(_data[l_pos++] << 8);
                l_Length += _data[l_pos++];
                for (int j = 0; j < l_Length; j++)
                {
                    ILogicNearLineAccessRightsEntry l_entry = LogicFactory.Instance.CreateILogicNearLineAccessRightsEntry("LogicRemoteProtocol");
                    // Each entry parses itself from the current position and returns the position
                    // where the next field starts.
                    l_pos = l_entry.FromByte(_data, l_pos);
                    NearLineAccessRights.Add(l_entry);
                }
                if (l_pos < _data.Length)
                {
                    // The shifts rebuild the signed value: FF FF FF FF gives -16777216 + 16711680
                    // + 65280 + 255 = -1.
                    DefaultXMLUnit = _data[l_pos++] << 24;
                    DefaultXMLUnit += _data[l_pos++] << 16;
                    DefaultXMLUnit += _data[l_pos++] << 8;
                    DefaultXMLUnit += _data[l_pos++];
                }
                if (l_pos < _data.Length)
                {
                    // For Compatibility with 4.2 we have if statement  after the Worstation Description item
                    l_Length = (UInt16)(_data[l_pos++] << 8);
                    l_Length += _data[l_pos++];
                    l_Data = new Byte[l_Length];
                    Array.Copy(_data, l_pos, l_Data, 0, l_Length);
                    WorkstationDescription = System.Text.Encoding.Unicode.GetString(l_Data);
                    l_pos += l_Length;
                    // The export type is a final optional byte; without it the EDIUS default
                    // stays.
                    if (l_pos < _data.Length)
                        PLExportType = (CIPRemoteConstants.PlExportType)_data[l_pos++];
                }
            }
        }
        #endregion serialization

        /// <summary>
        /// Returns true when the file is missing, which changes nothing, or when it is read fully.
        /// Any exception, such as a malformed file, an empty Letter or an unparsable Write flag, is
        /// logged and gives false. Settings applied before the failure are kept.
        /// </summary>
        public Boolean ReadConfigFile(String _FilePath)
        {
            Boolean l_Return = true;
            try
            {
                if (File.Exists(_FilePath))
                {
                    XmlDocument l_Document = new XmlDocument();
                    // With the resolver set to null, loading does not fetch external resources
                    // such as a DTD.
                    l_Document.XmlResolver = null;
                    l_Document.Load(_FilePath);
                    XmlNodeList l_NodesList;
                    XmlNode l_AppSettingsNode = null;
                    XmlNode l_ExcludedDrivesNode = null;
                    XmlNode l_NearLineNode = null;
                    XmlNode l_DefaultWrappingNode = null;
                    XmlNode l_DefaultXmlUnit = null;
                    XmlNode l_PlExportType = null;
                    // The last top-level node is taken as the root, and its children are scanned
                    // for the two sections. If a section name occurs twice, the later node wins.
                    l_NodesList = l_Document.LastChild.ChildNodes;
                    foreach (XmlNode l_Node in l_NodesList)
                    {
                        if (l_Node.Name.ToUpper().Trim() == "APPSETTINGS")
                        {
                            l_AppSettingsNode = l_Node;
                        }
                        else if (l_Node.Name.ToUpper().Trim() == "DRIVEDETECTOR")
                        {
                            foreach (XmlNode l_SubNode in l_Node.ChildNodes)
                            {
                                if (l_SubNode.Name.ToUpper().Trim() == "EXCLUDEDDRIVES")
                                {
                                    l_ExcludedDrivesNode = l_SubNode;
                                }
                                else if (l_SubNode.Name.ToUpper().Trim() == "NEARLINEACCESSRIGHTS")
                                {
                                    l_NearLineNode = l_SubNode;
                                }
                                else if (l_SubNode.Name.ToUpper().Trim() == "DEFAULTWRAPPINGFORMAT")
                                {
                                    l_DefaultWrappingNode = l_SubNode;
                                }
                                else if (l_SubNode.Name.ToUpper().Trim() == "DEFAULTXMLUNIT")
                                {
                                    l_DefaultXmlUnit = l_SubNode;
                                }
                                else if (l_SubNode.Name.ToUpper().Trim() == "PLEXPORTTYPE")
                                {
                                    l_PlExportType = l_SubNode;
                                }
                            }
                        }
                    }
                    if (l_AppSettingsNode != null)
                    {
                        foreach (XmlNode l_Node in l_AppSettingsNode.ChildNodes)
                        {
                            // Only nodes carrying attributes are cast and read, which skips
                            // comments and text. Keys are compared uppercased and trimmed, and
                            // unknown keys are ignored.
                            if (l_Node.Attributes != null && l_Node.Attributes.Count > 0)
                            {
                                XmlElement l_element = (XmlElement)l_Node;
                                switch (l_element.GetAttribute("key").ToUpper().Trim())
                                {
                                    case "WORKGROUP":
                                        WorkGroup = l_element.GetAttribute("value");
                                        break;
                                    case "WORKSTATIONDESCRIPTION":
                                        WorkstationDescription = l_element.GetAttribute("value");
                                        break;
                                }
                            }
                        }
                    }
                    if (l_ExcludedDrivesNode != null)
                    {
                        // Clearing first makes the file the only source of drive letters once the
                        // section exists.
                        ExcludedDrives.Clear();
                        foreach (XmlNode l_Node in l_ExcludedDrivesNode.ChildNodes)
                        {
                            if (l_Node.Attributes != null && l_Node.Attributes.Count > 0)
                            {
                                XmlElement l_element = (XmlElement)l_Node;
                                // Only the first character of Letter is kept, uppercased. An empty
                                // Letter makes the index throw, which ends the read with false.
                                ExcludedDrives.Add(l_element.GetAttribute("Letter").ToUpper().Trim()[0]);
                            }
                        }
                    }
                    if (l_NearLineNode != null)
                    {
                        NearLineAccessRights.Clear();
                        foreach (XmlNode l_Node in l_NearLineNode.ChildNodes)
                        {
                            if (l_Node.Attributes != null && l_Node.Attributes.Count > 0)
                            {
                                XmlElement l_element = (XmlElement)l_Node;
                                // GroupName is trimmed, and Write must parse as a boolean such as
                                // "True" or "false". The third argument is always true here.
                                NearLineAccessRights.Add(LogicFactory.Instance.CreateILogicNearLineAccessRightsEntry("LogicRemoteProtocol",
                                    l_element.GetAttribute("GroupName").Trim(), true, bool.Parse(l_element.GetAttribute("Write").Trim())));
                            }
                        }
                    }
                    if (l_DefaultWrappingNode != null)
                    {
                        // The text must match a member name ignoring case. Numeric text such as
                        // "1" therefore falls back to MPEG_TS instead of reaching Enum.Parse,
                        // which would accept it.
                        if (Array.Exists(Enum.GetNames(typeof(CIPRemoteConstants.XFileWrappingFormat)), delegate(string name) { return string.Equals(name, l_DefaultWrappingNode.InnerText, StringComparison.OrdinalIgnoreCase); }))
                        {
                            DefaultWrappingFormat = (CIPRemoteConstants.XFileWrappingFormat)Enum.Parse(typeof(CIPRemoteConstants.XFileWrappingFormat), l_DefaultWrappingNode.InnerText, true);
                        }
                        else
                        {
                            DefaultWrappingFormat = CIPRemoteConstants.XFileWrappingFormat.MPEG_TS;
                        }
                    }
                    if (l_DefaultXmlUnit != null)
                    {
                        Int32 l_value;
                        // Non-integer text resets the unit to -1, the constructor default.
                        if (!Int32.TryParse(l_DefaultXmlUnit.InnerText, out l_value))
                        {
                            DefaultXMLUnit = -1;
                        }
                        else
                        {
                            DefaultXMLUnit = l_value;
                        }
                    }
                    if(l_PlExportType != null)
                    {
                        // Enum.IsDefined with a string checks member names case-sensitively, so
                        // lowercase or numeric text takes the EDIUS fallback. The ignore-case
                        // Parse only runs on an exact name.
                        if (Enum.IsDefined(typeof(CIPRemoteConstants.PlExportType), l_PlExportType.InnerText))
                        {
                            PLExportType = (CIPRemoteConstants.PlExportType)Enum.Parse(typeof(CIPRemoteConstants.PlExportType), l_PlExportType.InnerText, true);
                        }
                        else
                        {
                            PLExportType = CIPRemoteConstants.PlExportType.EDIUS;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                l_Return = false;
                InfraStaticPublic.Instance.Log.AddException("REMOTE_INSTALLER_CLIENT", e);
            }
            return l_Return;
        }

        /// <summary>
        /// Rewrites an existing file in place and does nothing if the file is absent. Unlike
        /// ReadConfigFile, load and save errors are not caught here.
        /// </summary>
        public void SaveConfigFile(String _FilePath)
        {
            if (File.Exists(_FilePath))
            {
                XmlDocument l_Document = new XmlDocument();
                l_Document.XmlResolver = null;
                l_Document.Load(_FilePath);
                XmlNodeList l_NodesList;
                XmlNode l_AppSettingsNode = null;
                XmlNode l_ExcludedDrivesNode = null;
                XmlNode l_NearLineNode = null;
                XmlNode l_DefaultWrappingNode = null;
                XmlNode l_DefaultXmlUnit = null;
                XmlNode l_DriveDetectorNode = null;
                XmlNode l_PlExportType = null;
                l_NodesList = l_Document.LastChild.ChildNodes;
                foreach (XmlNode l_Node in l_NodesList)
                {
                    if (l_Node.Name.ToUpper().Trim() == "APPSETTINGS")
                    {
                        l_AppSettingsNode = l_Node;
                    }
                    else if (l_Node.Name.ToUpper().Trim() == "DRIVEDETECTOR")
                    {
                        l_DriveDetectorNode = l_Node;
                        foreach (XmlNode l_SubNode in l_Node.ChildNodes)
                        {
                            if (l_SubNode.Name.ToUpper().Trim() == "EXCLUDEDDRIVES")
                            {
                                l_ExcludedDrivesNode = l_SubNode;
                            }
                            else if (l_SubNode.Name.ToUpper().Trim() == "NEARLINEACCESSRIGHTS")
                            {
                                l_NearLineNode = l_SubNode;
                            }
                            else if (l_SubNode.Name.ToUpper().Trim() == "DEFAULTWRAPPINGFORMAT")
                            {
                                l_DefaultWrappingNode = l_SubNode;
                            }
                            else if (l_SubNode.Name.ToUpper().Trim() == "DEFAULTXMLUNIT")
                            {
                                l_DefaultXmlUnit = l_SubNode;
                            }
                            else if (l_SubNode.Name.ToUpper().Trim() == "PLEXPORTTYPE")
                            {
                                l_PlExportType = l_SubNode;
                            }
                        }

                        // Missing wrapping-format and XML-unit elements are created inside
                        // DriveDetector so both get written below. The drive and near-line
                        // sections are not created when absent.
                        if (l_DefaultWrappingNode == null)
                        {
                            l_DefaultWrappingNode = l_Document.CreateElement("DefaultWrappingFormat");//up to 4.5
                            l_Node.AppendChild(l_DefaultWrappingNode);
                        }
                        if (l_DefaultXmlUnit == null)
                        {
                            l_DefaultXmlUnit = l_Document.CreateElement("DefaultXmlUnit");
                            l_Node.AppendChild(l_DefaultXmlUnit);
                        }
                    }
                }
                if (l_AppSettingsNode != null)
                {
                    // Only existing appSettings entries for the two keys are updated; no entry is
                    // added for a missing key.
                    foreach (XmlNode l_Node in l_AppSettingsNode.ChildNodes)
                    {
                        if (l_Node.Attributes != null && l_Node.Attributes.Count > 0)
                        {
                            XmlElement l_element = (XmlElement)l_Node;
                            switch (l_element.GetAttribute("key").ToUpper().Trim())
                            {
                                case "WORKGROUP":
                                    l_element.SetAttribute("value", WorkGroup);
                                    break;
                                case "WORKSTATIONDESCRIPTION":
                                    l_element.SetAttribute("value", WorkstationDescription);
                                    break;
                            }
                        }
                    }
                }
                if (l_ExcludedDrivesNode != null)
                {
                    // XmlNode.RemoveAll drops the section's children and its attributes before one
                    // element per drive is rebuilt.
                    l_ExcludedDrivesNode.RemoveAll();
                    for (int i = 0; i < ExcludedDrives.Count; i++)
                    {
                        XmlElement l_element = l_Document.CreateElement("ExcludedDrive");
                        l_element.SetAttribute("Letter", ExcludedDrives[i].ToString());
                        l_ExcludedDrivesNode.AppendChild(l_element);
                    }
                }
                if (l_NearLineNode != null)
                {
                    l_NearLineNode.RemoveAll();
                    for (int i = 0; i < NearLineAccessRights.Count; i++)
                    {
                        XmlElement l_element = l_Document.CreateElement("NearLineAccessRight");
                        // Uses the attribute names ReadConfigFile expects. bool.ToString gives
                        // "True" or "False", which bool.Parse accepts on the next read.
                        l_element.SetAttribute("GroupName", NearLineAccessRights[i].GroupName.ToString());
                        l_element.SetAttribute("Write", NearLineAccessRights[i].Write.ToString());
                        l_NearLineNode.AppendChild(l_element);
                    }
                }
                if (l_DefaultWrappingNode != null)
                {
                    l_DefaultWrappingNode.InnerText = DefaultWrappingFormat.ToString();
                }
                if (l_DefaultXmlUnit != null)
                {
                    l_DefaultXmlUnit.InnerText = DefaultXMLUnit.ToString();
                }
                // PLExportType is appended after the other DriveDetector children when absent.
                // Without a DriveDetector section it is not written at all.
                if(l_PlExportType != null)
                {
                    l_PlExportType.InnerText = PLExportType.ToString();
                }
                else if (l_DriveDetectorNode != null)
                {
                    l_PlExportType = l_Document.CreateElement("PLExportType");
                    l_PlExportType.InnerText = PLExportType.ToString();
                    l_DriveDetectorNode.AppendChild(l_PlExportType);
                }
                l_Document.Save(_FilePath);
            }
        }

        #region clone helper
        /// <summary>
        /// Creates a new config through the factory and copies each property. The new lists receive
        /// the same items, so near-line entry objects are shared with this instance. AddRange needs
        /// the factory's object to have its lists already created.
        /// </summary>
        public ILogicIPDriveConfig Clone()
        {
            ILogicIPDriveConfig l_ref = LogicFactory.Instance.CreateILogicIPDriveConfig("LogicRemoteProtocol");
            l_ref.WorkGroup = WorkGroup;
            l_ref.Version = Version;
            l_ref.Status = Status;
            l_ref.DefaultWrappingFormat = DefaultWrappingFormat;
            l_ref.ExcludedDrives.AddRange(ExcludedDrives);
            l_ref.NearLineAccessRights.AddRange(NearLineAccessRights);
            l_ref.DefaultXMLUnit = DefaultXMLUnit;
            l_ref.WorkstationDescription = WorkstationDescription;
            l_ref.PLExportType = PLExportType;
            return l_ref;
        }
        #endregion clone helper
    }
}
