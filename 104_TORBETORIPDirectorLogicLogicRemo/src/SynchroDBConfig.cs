/*
 * Holds the SynchroDB installation and sharing settings and moves them between three forms: a
 * big-endian binary message built by ToBytes and read back by FromBytes, an XML configuration file
 * read by ReadConfigFile and rewritten by SaveConfigFile, and in-memory copies made by Clone and
 * compared by Equals. Every one of these paths reads or overwrites the same three share modes,
 * three lists, status, version and master-candidate flag. FromBytes must consume fields in exactly
 * the order ToBytes writes them. SaveConfigFile only updates nodes already present in an existing
 * file, so a file is expected to be created elsewhere before it is saved here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    /// <summary>
    /// class which contains all the data about the installation/configuration of the SydchroDB software
    /// </summary>
    internal class SynchroDBConfig : ILogicSynchroDBConfig
    {
        /// <summary>
        /// indicate whether the SynchroDB software is installed or not
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                // The result is derived only from Version: the constructor default "N/A" and the
                // text "Not Installed" give false, and any other string gives true.
                if (Version != "N/A" && Version != "Not Installed")
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Lsm share configuration (Share on root | all disk except system)
        /// </summary>
        public CIPRemoteConstants.RessourceShareConfig ShareLsmConfig { get; set; }

        /// <summary>
        /// CDM share configuration (no share | all the shared resources | specific directories only)
        /// </summary>
        public CIPRemoteConstants.RessourceShareConfig ShareCDMConfig { get; set; }

        /// <summary>
        /// Directory share configuration (no share | all the shared resources | specific directories only)
        /// </summary>
        public CIPRemoteConstants.RessourceShareConfig ShareDirectoryConfig { get; set; }

        /// <summary>
        /// Flag to indicate whether the server will actas Master Candidate of synchronisations or not
        /// </summary>
        public bool MasterCandidate { get; set; }

        /// <summary>
        /// list of the LSM indexes to manage
        /// </summary>
        public List<int> LsmToManage { get; set; }

        /// <summary>
        /// list of the CDM UNCs to manage
        /// </summary>
        public List<string> CdmToManage { get; set; }

        /// <summary>
        /// list of the directories UNCs to manage
        /// </summary>
        public List<string> DirectoriesToManage { get; set; }

        /// <summary>
        /// Status of the remote module
        /// </summary>
        public EnumStatus Status { get; set; }

        /// <summary>
        /// version of the software currently installed
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// constructor: default values
        /// </summary>
        public SynchroDBConfig()
        {
            // Defaults give LSM sharing of everything and limit CDM and directory sharing to
            // listed entries. The lists start empty rather than null, so ToBytes, Clone and Equals
            // can read their counts at once. Version "N/A" makes IsInstalled start as false.
            ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.SHARE_ALL;
            ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE;
            ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE;
            LsmToManage = new List<int>();
            CdmToManage = new List<string>();
            DirectoriesToManage = new List<string>();
            MasterCandidate = false;
            Status = EnumStatus.UNINITIALIZED;
            Version = "N/A";
        }

        /// <summary>
        /// serialize the synchrodb configuration as an array of bytes
        /// </summary>
        /// <returns>array of bytes</returns>
        public byte[] ToBytes()
        {
            // The message layout is: LSM share byte, 4-byte LSM count, 4 bytes per LSM index,
            // status byte, 2-byte version length, version bytes, CDM share byte, directory share
            // byte, 4-byte CDM count, then length and bytes for each CDM, 4-byte directory count,
            // then length and bytes for each directory, and a flag byte. For a default object this
            // comes to 1+4+1+2+6+2+4+4+1 = 25 bytes.
            int i;
            byte[] rawstr;
            int lenInt;
            ushort lenUShort;

            // Create a list of byte in order to concatenate everything
            ArrayList arrList = new ArrayList();

            // Add the LSM Share Config
            arrList.Add((byte)ShareLsmConfig);

            // Serialize the list of LSM infos
            lenInt = LsmToManage.Count;
            // The count is written most significant byte first. For example, 300 (0x0000012C)
            // becomes 00 00 01 2C, which FromBytes shifts back together.
            arrList.Add((byte)((lenInt & 0xFF000000) >> 24));
            arrList.Add((byte)((lenInt & 0x00FF0000) >> 16));
            arrList.Add((byte)((lenInt & 0x0000FF00) >> 8));
            arrList.Add((byte)(lenInt & 0x000000FF));
            for (i = 0; i < LsmToManage.Count; i++)
            {
                // Each LSM index takes four big-endian bytes. A negative value keeps its two's
                // complement bytes, so -1 becomes FF FF FF FF.
                arrList.Add((byte)((LsmToManage[i] & 0xFF000000) >> 24));
                arrList.Add((byte)((LsmToManage[i] & 0x00FF0000) >> 16));
                arrList.Add((byte)((LsmToManage[i] & 0x0000FF00) >> 8));
                arrList.Add((byte)(LsmToManage[i] & 0x000000FF));
            }

            // Add the status
            arrList.Add((byte)Status);

            // Version serialization
            rawstr = Encoding.Unicode.GetBytes(Version);
            // The prefix counts encoded bytes, not characters. Encoding.Unicode is UTF-16
            // little-endian, so "N/A" gives a prefix of 00 06 followed by 6 bytes.
            lenUShort = (ushort)rawstr.Length;
            arrList.Add((byte)((lenUShort & 0xFF00) >> 8));
            arrList.Add((byte)(lenUShort & 0x00FF));
            arrList.AddRange(rawstr);

            // Add the CDM and directories infos
            arrList.Add((byte)ShareCDMConfig);
            arrList.Add((byte)ShareDirectoryConfig);

            // Serialize the list of CDMs
            lenInt = CdmToManage.Count;
            arrList.Add((byte)((lenInt & 0xFF000000) >> 24));
            arrList.Add((byte)((lenInt & 0x00FF0000) >> 16));
            arrList.Add((byte)((lenInt & 0x0000FF00) >> 8));
            arrList.Add((byte)(lenInt & 0x000000FF));
            for (i = 0; i < CdmToManage.Count; i++)
            {
                // Each CDM UNC is written as its own 2-byte byte length followed by its UTF-16
                // bytes, matching the version encoding.
                rawstr = Encoding.Unicode.GetBytes(CdmToManage[i]);
                lenUShort = (ushort)rawstr.Length;
                arrList.Add((byte)((lenUShort & 0xFF00) >> 8));
                arrList.Add((byte)(lenUShort & 0x00FF));
                arrList.AddRange(rawstr);
            }

            // Serialize the list of DirectoriesToManage
            lenInt = DirectoriesToManage.Count;
            arrList.Add((byte)((lenInt & 0xFF000000) >> 24));
            arrList.Add((byte)((lenInt & 0x00FF0000) >> 16));
            arrList.Add((byte)((lenInt & 0x0000FF00) >> 8));
            arrList.Add((byte)(lenInt & 0x000000FF));
            for (i = 0; i < DirectoriesToManage.Count; i++)
            {
                rawstr = Encoding.Unicode.GetBytes(DirectoriesToManage[i]);
                lenUShort = (ushort)rawstr.Length;
                arrList.Add((byte)((lenUShort & 0xFF00) >> 8));
                arrList.Add((byte)(lenUShort & 0x00FF));
                arrList.AddRange(rawstr);
            }

            // Add the Master candidate flag
            arrList.Add(Convert.ToByte(MasterCandidate));

            // Copy everything into a byte array
            byte[] arrFinal = new byte[arrList.Count];
            // Every element added above is a byte (single casts or the byte arrays passed to
            // AddRange), so each boxed element unboxes with the byte cast.
            for (i = 0; i < arrList.Count; i++)
                arrFinal[i] = (byte)arrList[i];
            return arrFinal;
        }

        /// <summary>
        /// deserialize the synchrodb configuration from an array of bytes
        /// </summary>
        /// <param name="_data">synchrodb config</param>
        public void FromBytes(byte[] _data)
        {
            // idx walks through _data in the order ToBytes wrote it. The fields before the try
            // block must be present. If the data is shorter, an IndexOutOfRangeException leaves
            // the method after the earlier fields have already been assigned.
            ushort idx = 0;
            ushort newLen;
            int i;
            int newLenInt;
            string cdmname;
            byte[] rawstr;

            // Extract the LsmShareConfig
            ShareLsmConfig = (CIPRemoteConstants.RessourceShareConfig)_data[idx++];

            // Extract all the LSM infos
            newLenInt = _data[idx++] << 24;
            newLenInt += _data[idx++] << 16;
            newLenInt += _data[idx++] << 8;
            newLenInt += _data[idx++];
            // Clearing first makes the received list replace the current one rather than add to
            // it.
            LsmToManage.Clear();
            for (i = 0; i < newLenInt; i++)
            {
                int newValue;

                // Extract LSM info
                newValue = _data[idx++] << 24;
                newValue += _data[idx++] << 16;
                newValue += _data[idx++] << 8;
                newValue += _data[idx++];
                LsmToManage.Add(newValue);
            }

            // Extract the status
            Status = (EnumStatus)_data[idx++];

            // Extract the version
            newLen = (ushort)(_data[idx++] << 8);
            newLen += _data[idx++];
            rawstr = new byte[newLen];
            Array.Copy(_data, idx, rawstr, 0, (int)newLen);
            Version = Encoding.Unicode.GetString(rawstr);
            // Skipping the string's bytes positions idx on the CDM share byte.
            idx += newLen;

            // Extract the CDM and directories infos
            try
            {
                // From here on, running out of data, or any other exception, is caught. The catch
                // resets only the two share modes and the flag. The CDM and directory lists keep
                // whatever they held when reading stopped.
                ShareCDMConfig = (CIPRemoteConstants.RessourceShareConfig)_data[idx++];
                ShareDirectoryConfig = (CIPRemoteConstants.RessourceShareConfig)_data[idx++];
                newLenInt = _data[idx++] << 24;
                newLenInt += _data[idx++] << 16;
                newLenInt += _data[idx++] << 8;
                newLenInt += _data[idx++];
                CdmToManage.Clear();
                for (i = 0; i < newLenInt; i++)
                {
                    // Extract CDM info
                    newLen = (ushort)(_data[idx++] << 8);
                    newLen += _data[idx++];
                    rawstr = new byte[newLen];
                    Array.Copy(_data, idx, rawstr, 0, (int)newLen);
                    cdmname = Encoding.Unicode.GetString(rawstr);
                    idx += newLen;
                    CdmToManage.Add(cdmname);
                }
                newLenInt = _data[idx++] << 24;
                newLenInt += _data[idx++] << 16;
                newLenInt += _data[idx++] << 8;
                newLenInt += _data[idx++];
                DirectoriesToManage.Clear();
                for (i = 0; i < newLenInt; i++)
                {
                    // Extract directory info
                    newLen = (ushort)(_data[idx++] << 8);
                    newLen += _data[idx++];
                    rawstr = new byte[newLen];
                    Array.Copy(_data, idx, rawstr, 0, (int)newLen);
                    cdmname = Encoding.Unicode.GetString(rawstr);
                    idx += newLen;
                    DirectoriesToManage.Add(cdmname);
                }
                // Any non-zero byte reads as true.
                MasterCandidate = Convert.ToBoolean(_data[idx++]);
            }
            catch
            {
                ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE;
                ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE;
                MasterCandidate = false;
            }
        }

        /// <summary>
        /// read the synchrodb configuration from a configuration file
        /// </summary>
        /// <param name="_FilePath">.XML file</param>
        /// <returns>flag to indicate whether there was an error or not</returns>
        public bool ReadConfigFile(string _FilePath)
        {
            string val;
            string[] tmp;
            bool result = true;
            XmlElement element;

            // Any exception while loading or applying the file is logged and turns the result to
            // false. Fields already set before the failure keep their new values.
            try
            {
                // A null or empty path changes nothing and still returns true.
                if (_FilePath != null && _FilePath != "")
                {
                    // Load the Xml Document
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(_FilePath);

                    // Load all the matchin subNodes
                    XmlNodeList lst = xmlDoc.LastChild.ChildNodes;
                    XmlNode synchrodbNode = null;
                    XmlNode cdmsNode = null;
                    XmlNode directoriesNode = null;
                    foreach (XmlNode node in lst)
                    {
                        if (node.Name.ToUpper().Trim() == "SYNCHRODB")
                            synchrodbNode = node;
                        else if (node.Name.ToUpper().Trim() == "CDMS")
                            cdmsNode = node;
                        else if (node.Name.ToUpper().Trim() == "DIRECTORIES")
                            directoriesNode = node;
                    }

                    // Process the SynchroDB node
                    if (synchrodbNode != null)
                    {
                        foreach (XmlNode child in synchrodbNode.ChildNodes)
                        {
                            // Only child nodes carrying attributes are treated as key/value
                            // settings. The key is matched case-insensitively, and unknown keys
                            // are ignored.
                            if (child.Attributes != null && child.Attributes.Count > 0)
                            {
                                // Cast the node in XmlElement
                                element = (XmlElement)child;
                                switch (element.GetAttribute("key").ToUpper().Trim())
                                {
                                    case "SHARELSMCONFIG":
                                        val = element.GetAttribute("value").ToUpper().Trim();
                                        // Both "0" and "2" map to NO_SHARE, "1" to SHARE_ALL and
                                        // "3" to SPECIFIC_SHARE. Any other value leaves the
                                        // current mode unchanged. SaveConfigFile writes NO_SHARE
                                        // as "2".
                                        if (val == "0") ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.NO_SHARE;
                                        else if (val == "1") ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.SHARE_ALL;
                                        else if (val == "2") ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.NO_SHARE;
                                        else if (val == "3") ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE;
                                        break;
                                    case "SHARECDMCONFIG":
                                        val = element.GetAttribute("value").ToUpper().Trim();
                                        if (val == "0") ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.NO_SHARE;
                                        else if (val == "1") ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.SHARE_ALL;
                                        else if (val == "2") ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.NO_SHARE;
                                        else if (val == "3") ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE;
                                        break;
                                    case "SHAREDIRECTORYCONFIG":
                                        val = element.GetAttribute("value").ToUpper().Trim();
                                        if (val == "0") ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.NO_SHARE;
                                        else if (val == "1") ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.SHARE_ALL;
                                        else if (val == "2") ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.NO_SHARE;
                                        else if (val == "3") ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE;
                                        break;
                                    case "SHARELSMLIST":
                                        val = element.GetAttribute("value").ToUpper().Trim();
                                        // The value is split on '|', and entries that int.Parse
                                        // rejects are skipped. For example, "1|x|3" gives [1, 3],
                                        // and an empty value gives an empty list.
                                        tmp = val.Split('|');
                                        LsmToManage.Clear();
                                        for (int i = 0; i < tmp.Length; i++)
                                        {
                                            try { LsmToManage.Add(int.Parse(tmp[i])); }
                                            catch { }
                                        }
                                        break;
                                    case "MASTERCANDIDATE":
                                        bool isMC;
                                        // bool.TryParse accepts "True" or "false" in any letter
                                        // case. Anything else, such as "1" or a missing attribute,
                                        // sets the flag to false.
                                        if (bool.TryParse(element.GetAttribute("value"), out isMC))
                                            MasterCandidate = isMC;
                                        else
                                            MasterCandidate = false;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    // Process the CDM node
                    if (cdmsNode != null)
                    {
                        // The CDM list is replaced only when a CDMS section exists. It then holds
                        // the inner text of every child named "cdm", in any letter case, and other
                        // children are ignored.
                        CdmToManage.Clear();
                        foreach (XmlNode child in cdmsNode.ChildNodes)
                            if (child.Name.ToLower() == "cdm")
                                CdmToManage.Add(child.InnerText);
                    }

                    //Process the Directories node
                    if (directoriesNode != null)
                    {
                        // Directories follow the same rule as CDMs: the list is replaced only when
                        // the section exists, using children named "directory" in any letter case.
                        DirectoriesToManage.Clear();
                        foreach (XmlNode child in directoriesNode.ChildNodes)
                            if (child.Name.ToLower() == "directory")
                                DirectoriesToManage.Add(child.InnerText);
                    }
                }
            }
            catch (Exception e)
            {
                result = false;
                InfraStaticPublic.Instance.Log.AddException("REMOTE_INSTALLER_CLIENT", e);
            }
            return result;
        }

        /// <summary>
        /// write the synchrodb configuration into a configuration file
        /// </summary>
        /// <param name="_FilePath">.XML file</param>
        public void SaveConfigFile(string _FilePath)
        {
            // A missing file makes the method do nothing. There is no exception handling here, so
            // load or save errors reach the caller. Only keys already present in the file are
            // updated; missing keys are not added.
            if (File.Exists(_FilePath))
            {
                string val;
                XmlElement element;
                XmlDocument xmlDoc;

                // Load all the matchin subNodes
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(_FilePath);
                XmlNodeList lst = xmlDoc.LastChild.ChildNodes;
                XmlNode synchrodbNode = null;
                XmlNode cdmsNode = null;
                XmlNode directoriesNode = null;
                foreach (XmlNode node in lst)
                {
                    if (node.Name.ToUpper().Trim() == "SYNCHRODB")
                        synchrodbNode = node;
                    else if (node.Name.ToUpper().Trim() == "CDMS")
                        cdmsNode = node;
                    else if (node.Name.ToUpper().Trim() == "DIRECTORIES")
                        directoriesNode = node;
                }

                // Process the Config node
                if (synchrodbNode != null)
                {
                    foreach (XmlNode child in synchrodbNode.ChildNodes)
                    {
                        if (child.Attributes != null && child.Attributes.Count > 0)
                        {
                            // Cast the node in XmlElement
                            element = (XmlElement)child;
                            switch (element.GetAttribute("key").ToUpper().Trim())
                            {
                                case "SHARELSMCONFIG":
                                    // Each share mode is written as "1", "2" or "3", which
                                    // ReadConfigFile maps back to the same mode. Any other enum
                                    // value is written as "1".
                                    switch (ShareLsmConfig)
                                    {
                                        case CIPRemoteConstants.RessourceShareConfig.SHARE_ALL:
                                            val = "1";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.NO_SHARE:
                                            val = "2";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE:
                                            val = "3";
                                            break;
                                        default:
                                            val = "1";
                                            break;
                                    }
                                    element.SetAttribute("value", val);
                                    break;
                                case "SHARECDMCONFIG":
                                    switch (ShareCDMConfig)
                                    {
                                        case CIPRemoteConstants.RessourceShareConfig.SHARE_ALL:
                                            val = "1";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.NO_SHARE:
                                            val = "2";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE:
                                            val = "3";
                                            break;
                                        default:
                                            val = "1";
                                            break;
                                    }
                                    element.SetAttribute("value", val);
                                    break;
                                case "SHAREDIRECTORYCONFIG":
                                    switch (ShareDirectoryConfig)
                                    {
                                        case CIPRemoteConstants.RessourceShareConfig.SHARE_ALL:
                                            val = "1";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.NO_SHARE:
                                            val = "2";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.SPECIFIC_SHARE:
                                            val = "3";
                                            break;
                                        default:
                                            val = "1";
                                            break;
                                    }
                                    element.SetAttribute("value", val);
                                    break;
                                case "SHARELSMLIST":
                                    // The LSM list is joined with '|' and the trailing separator
                                    // is trimmed. For example, [1, 3] gives "1|3|" and then "1|3",
                                    // and an empty list gives "".
                                    val = "";
                                    for (int i = 0; i < LsmToManage.Count; i++)
                                        val += LsmToManage[i].ToString() + "|";
                                    val = val.TrimEnd('|');
                                    element.SetAttribute("value", val);
                                    break;
                                case "MASTERCANDIDATE":
                                    // bool.ToString gives "True" or "False", which bool.TryParse
                                    // in ReadConfigFile reads back.
                                    element.SetAttribute("value", MasterCandidate.ToString());
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                // Process the CDM node
                if (cdmsNode != null)
                {
                    // RemoveAll drops both the child nodes and the attributes of the section. The
                    // list is then written as "CDM" elements, which the case-insensitive match in
                    // ReadConfigFile finds again.
                    cdmsNode.RemoveAll();
                    XmlElement myXmlElem = null;
                    for (int i = 0; i < CdmToManage.Count; i++)
                    {
                        myXmlElem = xmlDoc.CreateElement("CDM");
                        myXmlElem.InnerText = CdmToManage[i];
                        cdmsNode.AppendChild(myXmlElem);
                    }
                }

                // Process the Directories node
                if (directoriesNode != null)
                {
                    directoriesNode.RemoveAll();
                    XmlElement myXmlElem = null;
                    for (int i = 0; i < DirectoriesToManage.Count; i++)
                    {
                        myXmlElem = xmlDoc.CreateElement("Directory");
                        myXmlElem.InnerText = DirectoriesToManage[i];
                        directoriesNode.AppendChild(myXmlElem);
                    }
                }

                // Save the XML File
                xmlDoc.Save(_FilePath);
            }
        }

        public ILogicSynchroDBConfig Clone()
        {
            // The copy is created through the factory, then each list is rebuilt element by
            // element. Later changes to either object's lists therefore do not reach the other.
            // IsInstalled follows from the copied Version.
            ILogicSynchroDBConfig cfg = LogicFactory.Instance.CreateILogicSynchroDBConfig("LogicRemoteProtocol");
            cfg.ShareLsmConfig = ShareLsmConfig;
            cfg.ShareDirectoryConfig = ShareDirectoryConfig;
            cfg.ShareCDMConfig = ShareCDMConfig;
            cfg.LsmToManage = new List<int>();
            for (int i = 0; i < LsmToManage.Count; i++)
                cfg.LsmToManage.Add(LsmToManage[i]);
            cfg.CdmToManage = new List<string>();
            for (int i = 0; i < CdmToManage.Count; i++)
                cfg.CdmToManage.Add(CdmToManage[i]);
            cfg.DirectoriesToManage = new List<string>();
            for (int i = 0; i < DirectoriesToManage.Count; i++)
                cfg.DirectoriesToManage.Add(DirectoriesToManage[i]);
            cfg.Version = Version;
            cfg.Status = Status;
            cfg.MasterCandidate = MasterCandidate;
            return cfg;
        }

        /// <summary>
        /// compare 2 SynchroDBConfig objects
        /// </summary>
        /// <param name="obj">Another SynchroDBConfig object to compare</param>
        /// <returns>flag to indicate whether they're equal or not</returns>
        public override bool Equals(object obj)
        {
            // Only another SynchroDBConfig is compared field by field. Any other object falls back
            // to the base comparison.
            if (obj is SynchroDBConfig)
            {
                SynchroDBConfig cmp = (SynchroDBConfig)obj;
                if(cmp.Status == Status && cmp.Version == Version &&
                    cmp.ShareLsmConfig == ShareLsmConfig && cmp.ShareCDMConfig == ShareCDMConfig &&
                    cmp.ShareDirectoryConfig == ShareDirectoryConfig && cmp.MasterCandidate == MasterCandidate &&
                    cmp.LsmToManage.Count == LsmToManage.Count && cmp.CdmToManage.Count == CdmToManage.Count &&
                    cmp.DirectoriesToManage.Count == DirectoriesToManage.Count && cmp.IsInstalled == IsInstalled)
                {
                    // Once the counts match, each element of this object's lists must be found
                    // somewhere in the other's, so order is ignored. For example, LSM lists [1, 2]
                    // and [2, 1] compare equal.
                    for (int i = 0; i < LsmToManage.Count; i++)
                        if (!cmp.LsmToManage.Contains(LsmToManage[i]))
                            return false;
                    for (int i = 0; i < CdmToManage.Count; i++)
                        if (!cmp.CdmToManage.Contains(CdmToManage[i]))
                            return false;
                    for (int i = 0; i < DirectoriesToManage.Count; i++)
                        if (!cmp.DirectoriesToManage.Contains(DirectoriesToManage[i]))
                            return false;
                    return true;
                }
                else
                    return false;
            }
            else
                return base.Equals(obj);
        }
    }
}
