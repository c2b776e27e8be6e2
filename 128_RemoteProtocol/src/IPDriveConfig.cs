/*
 * Holds a drive-detector configuration in two forms. One is a big-endian, length-prefixed byte
 * payload that ToBytes builds and FromBytes reads back. The other is an XML config file that
 * ReadConfigFile reads and SaveConfigFile updates in place. The payload order is WorkGroup,
 * Version, Status, wrapping format, excluded drives, near-line rights, XML unit, description, then
 * export type, and FromBytes must follow that order exactly; it also accepts a payload that ends
 * after the wrapping format. The XML methods find the AppSettings and DriveDetector sections under
 * the document's last top-level node, matching names case-insensitively. Clone copies every field
 * into a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Xml;
using System.IO;
using RenlaNix;
using CLog = Log.CLog;

namespace RemoteProtocol
{

    public class IPDriveConfig
    {


        public string WorkGroup;
        public string Version;
        public EnumStatus Status;
        /// <summary>
        /// Sent as a single byte. FromBytes maps bytes that are not defined members to TSUnknown,
        /// and ReadConfigFile does the same for unrecognised names.
        /// </summary>
        public CIPRemoteConstants.XFileWrappingFormat DefaultWrappingFormat;//1 byte
        /// <summary>
        /// -1 means unset. The constructor sets it, ReadConfigFile falls back to it when the
        /// element text is not an integer, and ToBytes sends it as four 0xFF bytes.
        /// </summary>
        public int DefaultXMLUnit;
        public string WorkstationDescription;
        public CIPRemoteConstants.PlExportType PLExportType = CIPRemoteConstants.PlExportType.PLX;

        /// <summary>
        /// Only the two placeholder strings count as not installed. A new instance has Version
        /// "N/A", so it reports false until a version is loaded.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if(Version != "N/A" && Version != "Not Installed")
                { return true; }
                return false;
            }
        }


        /// <summary>
        /// Filled from the byte payload or the XML NearLineAccessRights section. Entries read from
        /// XML always have Read set to true, and SaveConfigFile writes only GroupName and Write.
        /// </summary>
        public List<RemoteProtocol.NearLineAccessRights.NearLineAccessRightsEntry> NearLineAccessRights = new List<RemoteProtocol.NearLineAccessRights.NearLineAccessRightsEntry>();
        /// <summary>
        /// Drive letters, each sent as the low byte of the char. ReadConfigFile stores the first
        /// character of the upper-cased, trimmed Letter attribute, so " d: " becomes 'D'.
        /// </summary>
        public List<char> ExcludedDrives = new List<char>();

        /// <summary>
        /// The defaults mark the instance as not installed and closed, with TSUnknown wrapping, the
        /// -1 XML unit and PLX export; both lists start empty.
        /// </summary>
        public IPDriveConfig()
        {
            WorkGroup = "Not Installed";
            Version = "N/A";
            WorkstationDescription = "";
            Status = EnumStatus.Closed;
            DefaultWrappingFormat = CIPRemoteConstants.XFileWrappingFormat.TSUnknown;
            DefaultXMLUnit = -1;
            PLExportType = CIPRemoteConstants.PlExportType.PLX;
        }

        /// <summary>
        /// Builds the payload by appending to an ArrayList and copying into an array at the end.
        /// Each string is UTF-16LE (Encoding.Unicode) preceded by a two-byte big-endian byte count.
        /// For example, Version "N/A" is six bytes, written as 0x00 0x06 followed by those six
        /// bytes.
        /// </summary>
        public byte[] ToBytes()
        {
            ArrayList tmp = new ArrayList();
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(WorkGroup);
            ushort tmpLength = (ushort)bytes.Length;
            // High byte first. The ushort cast keeps only the low 16 bits of the byte count, so
            // the prefix describes strings of up to 65535 bytes.
            tmp.Add((byte)((tmpLength & 0xFF00) >> 8));
            tmp.Add((byte)(tmpLength & 0x00FF));
            tmp.AddRange(bytes);

            bytes = System.Text.Encoding.Unicode.GetBytes(Version);
            tmpLength = (ushort)bytes.Length;
            tmp.Add((byte)((tmpLength & 0xFF00) >> 8));
            tmp.Add((byte)(tmpLength & 0x00FF));
            tmp.AddRange(bytes);

            // Status and wrapping format take one byte each, so only the low 8 bits of each enum
            // value are kept.
            tmp.Add((byte)Status);
            tmp.Add((byte)DefaultWrappingFormat);
            // The drive count is a single byte, unlike the two-byte rights count that follows.
            tmp.Add((byte)ExcludedDrives.Count);
            for(int n = 0; n < ExcludedDrives.Count; n++)
            { tmp.Add((byte)ExcludedDrives[n]); }
            tmpLength =((ushort)this.NearLineAccessRights.Count);
            tmp.Add((byte)((tmpLength & 0xFF00) >> 8));
            tmp.Add((byte)(tmpLength & 0x00FF));
            // Each entry writes its own length-prefixed group name plus a read byte and a write
            // byte.
            for(int n = 0; n < this.NearLineAccessRights.Count; n++)
            { tmp.AddRange(this.NearLineAccessRights[n].ToByte()); }

            // Big-endian 32-bit integer. The masks are unsigned, so the int is widened to long
            // before masking, and -1 becomes 0xFF 0xFF 0xFF 0xFF.
            tmp.Add((byte)((DefaultXMLUnit & 0xFF000000) >> 24));
            tmp.Add((byte)((DefaultXMLUnit & 0x00FF0000) >> 16));
            tmp.Add((byte)((DefaultXMLUnit & 0x0000FF00) >> 8));
            tmp.Add((byte)((DefaultXMLUnit & 0x000000FF)));
            bytes = System.Text.Encoding.Unicode.GetBytes(WorkstationDescription);
            tmpLength = (ushort)bytes.Length;
            tmp.Add((byte)((tmpLength & 0xFF00) >> 8));
            tmp.Add((byte)(tmpLength & 0x00FF));
            tmp.AddRange(bytes);
            // Last byte of the payload. FromBytes reads it only if bytes remain after the
            // description.
            tmp.Add((byte)PLExportType);
            // The ArrayList holds boxed bytes, so each element is unboxed into the result array.
            byte[] byteToSend = new byte[tmp.Count];
            for(int n = 0; n < tmp.Count; n++)
            { byteToSend[n] = (byte)tmp[n]; }
            return byteToSend;
        }


        /// <summary>
        /// Reads fields in the exact order ToBytes writes them, with offset pointing at the next
        /// unread byte. WorkGroup, Version, Status and the wrapping format are required. Each later
        /// group is read only while bytes remain, so a shorter payload leaves those fields at their
        /// current values. Excluded drives and rights are appended to the existing lists.
        /// </summary>
        public void FromBytes(byte[] _data)
        {
            ushort offset = 0;
            // Operands are evaluated left to right, so the first offset++ reads the high byte. For
            // 0x00 0x1A the length is 26 bytes, which is 13 UTF-16 characters.
            ushort length = (ushort)((_data[offset++] << 8) + _data[offset++]);
            byte[] data = new byte[length];
            Array.Copy(_data, offset, data, 0, length);
            WorkGroup = System.Text.Encoding.Unicode.GetString(data);
            offset += length;
            length = (ushort)((_data[offset++] << 8) + _data[offset++]);
            data = new byte[length];
            Array.Copy(_data, offset, data, 0, length);
            Version = System.Text.Encoding.Unicode.GetString(data);
            offset += length;
            Status = (EnumStatus)_data[offset++];
            byte d = _data[offset++];
            // A byte that Enum.IsDefined does not accept falls back to TSUnknown rather than being
            // cast.
            if(Enum.IsDefined(typeof(CIPRemoteConstants.XFileWrappingFormat), d))
            { DefaultWrappingFormat = (CIPRemoteConstants.XFileWrappingFormat)d; }
            else
            { DefaultWrappingFormat = CIPRemoteConstants.XFileWrappingFormat.TSUnknown; }
            // Everything from here on is optional; a payload that ends after the wrapping-format
            // byte stops here.
            if(offset < _data.Length)
            {
                // length is reused for the one-byte drive count.
                length = _data[offset++];
                for(int n = 0; n < length; n++)
                { ExcludedDrives.Add((char)_data[offset++]); }
                length = (ushort)((_data[offset++] << 8) + _data[offset++]);
                for(int n = 0; n < length; n++)
                {
                    RemoteProtocol.NearLineAccessRights.NearLineAccessRightsEntry tmpEntry = new RemoteProtocol.NearLineAccessRights.NearLineAccessRightsEntry();
                    // FromByte returns the offset just past the entry it read, so entries are read
                    // one after another.
                    offset = tmpEntry.FromByte(_data, offset);
                    this.NearLineAccessRights.Add(tmpEntry);
                }
                // The XML unit and the description group are guarded separately, so a payload may
                // end after the rights list or after the XML unit.
                if(offset < _data.Length)
                {
                    // Rebuilds the big-endian int. 0xFF shifted left by 24 sets the sign bit, so
                    // four 0xFF bytes add up to -1.
                    DefaultXMLUnit = _data[offset++] << 24;
                    DefaultXMLUnit += _data[offset++] << 16;
                    DefaultXMLUnit += _data[offset++] << 8;
                    DefaultXMLUnit += _data[offset++];
                }
                if(offset < _data.Length)
                {
                    length = (ushort)((_data[offset++] << 8) + _data[offset++]);
                    data = new byte[length];
                    Array.Copy(_data, offset, data, 0, length);
                    WorkstationDescription = System.Text.Encoding.Unicode.GetString(data);
                    offset += length;
                    // Without this byte, PLExportType keeps its current value.
                    if(offset < _data.Length)
                    {
                        PLExportType = (CIPRemoteConstants.PlExportType)_data[offset++];
                    }
                }
            }
        }


        /// <summary>
        /// Loads the XML file and overwrites only the fields whose elements are present. A missing
        /// file leaves everything unchanged and still returns true. Any exception, such as a
        /// malformed document, a non-boolean Write attribute or an empty Letter attribute, is
        /// logged with code 56 and makes the method return false. Fields assigned before the
        /// failure keep their new values.
        /// </summary>
        public bool ReadConfigFile(string _FilePath)
        {
            bool ret = true;
            try
            {
                if(File.Exists(_FilePath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(_FilePath);
                    XmlNodeList childList;
                    XmlNode appSettingsNode = null;
                    XmlNode excludedDrives = null;
                    XmlNode nearlineAccesssRights = null;
                    XmlNode defaultWrappingFormat = null;
                    XmlNode defaultXMLUnit = null;
                    XmlNode plExportType = null;

                    // Scans the children of the document's last top-level node; when a section
                    // name repeats, the later one wins.
                    childList = xmlDoc.LastChild.ChildNodes;
                    foreach(XmlNode child in childList)
                    {
                        if(child.Name.ToUpper().Trim() == "APPSETTINGS")
                        { appSettingsNode = child; }
                        else if(child.Name.ToUpper().Trim() == "DRIVEDETECTOR")
                        {
                            foreach(XmlNode driveDetectorChild in child.ChildNodes)
                            {
                                if(driveDetectorChild.Name.ToUpper().Trim() == "EXCLUDEDDRIVES")
                                { excludedDrives = driveDetectorChild; }
                                else if(driveDetectorChild.Name.ToUpper().Trim() == "NEARLINEACCESSRIGHTS")
                                { nearlineAccesssRights = driveDetectorChild; }
                                else if(driveDetectorChild.Name.ToUpper().Trim() == "DEFAULTWRAPPINGFORMAT")
                                { defaultWrappingFormat = driveDetectorChild; }
                                else if(driveDetectorChild.Name.ToUpper().Trim() == "DEFAULTXMLUNIT")
                                { defaultXMLUnit = driveDetectorChild; }
								else if(driveDetectorChild.Name.ToUpper().Trim() == "PLEXPORTTYPE")
                                { plExportType = driveDetectorChild; }
                            }
                        }
                    }
                    // Only elements whose key attribute is WorkGroup or WorkstationDescription,
                    // compared case-insensitively, are read. Version and Status are never taken
                    // from the file.
                    if(appSettingsNode != null)
                    {
                        foreach(XmlNode node in appSettingsNode.ChildNodes)
                        {
                            // Skips nodes without attributes, such as text or comment nodes,
                            // before the cast to XmlElement.
                            if(node.Attributes != null)
                            {
                                if(node.Attributes.Count > 0)
                                {
                                    XmlElement element = (XmlElement)node;
                                    switch(element.GetAttribute("key").ToUpper().Trim())
                                    {
                                        case "WORKGROUP":
                                            WorkGroup = element.GetAttribute("value");
                                            break;
                                        case "WORKSTATIONDESCRIPTION":
                                            WorkstationDescription = element.GetAttribute("value");
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    if(excludedDrives != null)
                    {
                        // The list is replaced only when the section exists; an empty section
                        // clears it.
                        this.ExcludedDrives.Clear();
                        foreach(XmlNode node in excludedDrives.ChildNodes)
                        {
                            if(node.Attributes != null)
                            {
                                if(node.Attributes.Count > 0)
                                {
                                    XmlElement element = (XmlElement)node;
                                    this.ExcludedDrives.Add(element.GetAttribute("Letter").ToUpper().Trim()[0]);
                                }
                            }
                        }
                    }
                    if(nearlineAccesssRights != null)
                    {
                        this.NearLineAccessRights.Clear();
                        foreach(XmlNode node in nearlineAccesssRights.ChildNodes)
                        {
                            if(node.Attributes != null)
                            {
                                if(node.Attributes.Count > 0)
                                {
                                    XmlElement element = (XmlElement)node;
                                    // Read is always true here. Only Write comes from the file,
                                    // parsed by bool.Parse, which accepts True or False in any
                                    // letter case.
                                    this.NearLineAccessRights.Add(new RemoteProtocol.NearLineAccessRights.NearLineAccessRightsEntry(element.GetAttribute("GroupName").Trim(), true, bool.Parse(element.GetAttribute("Write").Trim())));
                                }
                            }
                        }
                    }
                    if(defaultWrappingFormat != null)
                    {
                        // The text is matched case-insensitively against the enum's names before
                        // parsing, so unknown text falls back to TSUnknown instead of throwing.
                        if(Array.Exists(Enum.GetNames(typeof(CIPRemoteConstants.XFileWrappingFormat)), delegate(string name) { return string.Equals(name, defaultWrappingFormat.InnerText, StringComparison.OrdinalIgnoreCase); }))
                        { DefaultWrappingFormat = (CIPRemoteConstants.XFileWrappingFormat)Enum.Parse(typeof(CIPRemoteConstants.XFileWrappingFormat), defaultWrappingFormat.InnerText, true); }
                        else
                        { DefaultWrappingFormat = CIPRemoteConstants.XFileWrappingFormat.TSUnknown; }
                    }
                    if(defaultXMLUnit != null)
                    {
                        // TryParse writes 0 on failure, so the field is then reset to -1.
                        if(!int.TryParse(defaultXMLUnit.InnerText, out this.DefaultXMLUnit))
                        { this.DefaultXMLUnit = -1; }
                    }
					if(plExportType != null)
					{
						// Enum.IsDefined with a string compares names case-sensitively, so only an
						// exact-case name passes even though Enum.Parse ignores case; any other
						// text becomes PLX.
						if(Enum.IsDefined(typeof(CIPRemoteConstants.PlExportType), plExportType.InnerText))
						{ PLExportType = (CIPRemoteConstants.PlExportType)Enum.Parse(typeof(CIPRemoteConstants.PlExportType), plExportType.InnerText, true); }
						else
						{ PLExportType = CIPRemoteConstants.PlExportType.PLX; }
					}
                }
            }
            catch(Exception err)
            {
                ret = false;
                CLog.Log.AddException(56, err);
            }
            return ret;
        }

        /// <summary>
        /// Rewrites an existing XML file in place, changing only nodes it finds; if the file does
        /// not exist, nothing is written. Missing DefaultWrappingFormat, DefaultXmlUnit and
        /// PLExportType elements are created under DriveDetector. Missing AppSettings keys and
        /// missing ExcludedDrives or NearLineAccessRights sections are not added. Version and
        /// Status are not saved, and exceptions are not caught here.
        /// </summary>
        public void SaveConfigFile(string _FilePath)
        {
            if(File.Exists(_FilePath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(_FilePath);
                XmlNodeList childList;
                XmlNode appSettingsNode = null;
                XmlNode excludedDrives = null;
                XmlNode nearlineAccesssRights = null;
                XmlNode defaultWrappingFormat = null;
                XmlNode defaultXMLUnit = null;
                XmlNode driveDetectorNode = null;
                XmlNode plExportType = null;
                childList = xmlDoc.LastChild.ChildNodes;
                foreach(XmlNode child in childList)
                {
                    if(child.Name.ToUpper().Trim() == "APPSETTINGS")
                    { appSettingsNode = child; }
                    else if(child.Name.ToUpper().Trim() == "DRIVEDETECTOR")
                    {
                        // Kept so that a PLExportType element can be appended after the scan if
                        // none was found.
                        driveDetectorNode = child;
                        foreach(XmlNode driveDetectorChild in child.ChildNodes)
                        {
                            if(driveDetectorChild.Name.ToUpper().Trim() == "EXCLUDEDDRIVES")
                            { excludedDrives = driveDetectorChild; }
                            else if(driveDetectorChild.Name.ToUpper().Trim() == "NEARLINEACCESSRIGHTS")
                            { nearlineAccesssRights = driveDetectorChild; }
                            else if(driveDetectorChild.Name.ToUpper().Trim() == "DEFAULTWRAPPINGFORMAT")
                            { defaultWrappingFormat = driveDetectorChild; }
                            else if(driveDetectorChild.Name.ToUpper().Trim() == "DEFAULTXMLUNIT")
                            { defaultXMLUnit = driveDetectorChild; }
                            else if(driveDetectorChild.Name.ToUpper().Trim() == "PLEXPORTTYPE")
                            { plExportType = driveDetectorChild; }
                        }
                        // Created inside the loop so the new elements go under the DriveDetector
                        // node just scanned.
                        if(defaultWrappingFormat == null)
                        {
                            defaultWrappingFormat = xmlDoc.CreateElement("DefaultWrappingFormat");
                            child.AppendChild(defaultWrappingFormat);
                        }
                        if(defaultXMLUnit == null)
                        {
                            defaultXMLUnit = xmlDoc.CreateElement("DefaultXmlUnit");
                            child.AppendChild(defaultXMLUnit);
                        }
                    }
                }
                if(appSettingsNode != null)
                {
                    foreach(XmlNode node in appSettingsNode.ChildNodes)
                    {
                        if(node.Attributes != null)
                        {
                            if(node.Attributes.Count > 0)
                            {
                                XmlElement element = (XmlElement)node;
                                switch(element.GetAttribute("key").ToUpper().Trim())
                                {
                                    case "WORKGROUP":
                                        element.SetAttribute("value", WorkGroup);
                                        break;
                                    case "WORKSTATIONDESCRIPTION":
                                        element.SetAttribute("value", WorkstationDescription);
                                        break;
                                }
                            }
                        }
                    }
                }

                if(excludedDrives != null)
                {
                    // RemoveAll drops the section's attributes as well as its children before the
                    // list is written again.
                    excludedDrives.RemoveAll();
                    for(int n = 0; n < this.ExcludedDrives.Count; n++)
                    {
                        XmlElement element = xmlDoc.CreateElement("ExcludedDrive");
                        element.SetAttribute("Letter", this.ExcludedDrives[n].ToString());
                        excludedDrives.AppendChild(element);
                    }
                }
                if(nearlineAccesssRights != null)
                {
                    nearlineAccesssRights.RemoveAll();
                     for(int n = 0; n < this.NearLineAccessRights.Count; n++)
                    {
                        // Read is not written, and ReadConfigFile restores it as true. Write is
                        // saved via bool.ToString as True or False.
                        XmlElement element = xmlDoc.CreateElement("NearLineAccessRight");
                        element.SetAttribute("GroupName", this.NearLineAccessRights[n].GroupName.ToString());
                        element.SetAttribute("Write", this.NearLineAccessRights[n].Write.ToString());
                        nearlineAccesssRights.AppendChild(element);
                    }
                }
                // Enum names are written, which ReadConfigFile's name match reads back.
                if(defaultWrappingFormat != null)
                { defaultWrappingFormat.InnerText = this.DefaultWrappingFormat.ToString(); }
                if(defaultXMLUnit != null)
                { defaultXMLUnit.InnerText = this.DefaultXMLUnit.ToString(); }
				if(plExportType != null)
				{ plExportType.InnerText = this.PLExportType.ToString(); }
				else if(driveDetectorNode != null)
				{
					plExportType = xmlDoc.CreateElement("PLExportType");
					plExportType.InnerText = this.PLExportType.ToString();
					driveDetectorNode.AppendChild(plExportType);
				}
                xmlDoc.Save(_FilePath);
            }
        }

        /// <summary>
        /// Copies every field. The two lists are new, but they hold the same
        /// NearLineAccessRightsEntry objects, so changing Read or Write on an entry through the
        /// clone also changes it in the original.
        /// </summary>
        public IPDriveConfig Clone()
        {
            IPDriveConfig tmpClone = new IPDriveConfig();
            tmpClone.WorkGroup = this.WorkGroup;
            tmpClone.Version = this.Version;
            tmpClone.Status = this.Status;
            tmpClone.DefaultWrappingFormat = this.DefaultWrappingFormat;
            tmpClone.ExcludedDrives.AddRange(this.ExcludedDrives);
            tmpClone.NearLineAccessRights.AddRange(this.NearLineAccessRights);
            tmpClone.DefaultXMLUnit = this.DefaultXMLUnit;
            tmpClone.WorkstationDescription = this.WorkstationDescription;
            tmpClone.PLExportType = this.PLExportType;

            return tmpClone;
        }
    }
}
