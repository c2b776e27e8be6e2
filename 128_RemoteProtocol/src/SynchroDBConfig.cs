/*
 * Keeps the synchronisation settings of one node: a sharing mode for each of three resource kinds,
 * a master-candidate flag, lists of integer LSM ids, CDM names and directory paths to manage, plus
 * a status and a version string. The same state moves in two forms. One is a big-endian binary
 * message built by ToBytes and parsed by FromBytes, which must walk the fields in exactly the same
 * order. The other is an XML file read by ReadConfigFile and edited in place by SaveConfigFile.
 * Clone gives an independent copy with its own lists, and Equals compares settings while ignoring
 * list order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Xml;
using RenlaNix;
using CLog = Log.CLog;
namespace RemoteProtocol
{
    public class SynchroDBConfig
    {
        /// <summary>
        /// Sharing mode per resource kind; the constructor picks UNIQUE for LSMs and SLAVE for CDMs
        /// and directories, and the XML file stores these as digit strings.
        /// </summary>
        public CIPRemoteConstants.RessourceShareConfig ShareLsmConfig;
        public CIPRemoteConstants.RessourceShareConfig ShareCDMConfig;
        public CIPRemoteConstants.RessourceShareConfig ShareDirectoryConfig;
        public bool MasterCandidate;
        /// <summary>
        /// Each loader clears a list before refilling it, so loading replaces the contents rather
        /// than appending to them.
        /// </summary>
        public List<int> LsmToManage;
        public List<string> CdmToManage;
        public List<string> DirectoriesToManage;
        /// <summary>
        /// Sent as a single byte, so its enum values must fit in 0 to 255 for FromBytes to restore
        /// them.
        /// </summary>
        public EnumStatus Status;
        public string Version;
        /// <summary>
        /// False only for the constructor's placeholder "N/A" and for "Not Installed"; any other
        /// version text counts as installed.
        /// </summary>
        public bool IsInstalled
        {
            get { if (Version != "N/A" && Version != "Not Installed") { return true; } else { return false; } }
        }

        /// <summary>
        /// Starts in a closed, not-installed state: Version "N/A" keeps IsInstalled false until a
        /// real version is loaded.
        /// </summary>
        public SynchroDBConfig()
        {
            //Managed sharing stuff

            ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.UNIQUE;
            ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.SLAVE;
            ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.SLAVE;
            LsmToManage = new List<int>();
            CdmToManage = new List<string>();
            DirectoriesToManage = new List<string>();
            MasterCandidate = false;
            Status = EnumStatus.Closed;
            Version = "N/A";
        }

        /// <summary>
        /// Writes, in order: the LSM share byte, a 4-byte LSM count, 4 bytes per LSM id, the status
        /// byte, the version as a 2-byte length plus UTF-16LE bytes, the CDM share byte and the
        /// directory share byte. Then, for CDMs and for directories, it writes a 4-byte count
        /// followed by each string as a 2-byte length plus UTF-16LE bytes, and finally the
        /// master-candidate byte. Every multi-byte number is written high byte first.
        /// </summary>
        public byte[] ToBytes()
        {
            int lCnt;
            byte[] lData;
            int lNb;
            UInt16 lItemLen;
            // Bytes are collected boxed in an ArrayList because the total size depends on list and
            // string lengths; they are copied into a byte array at the end.
            ArrayList lDataArray = new ArrayList();

            lDataArray.Add((byte)(int)ShareLsmConfig);
            lNb = LsmToManage.Count;
            // Count split into four bytes, most significant first; for example 300 becomes 00 00
            // 01 2C.
            lDataArray.Add((byte)((lNb & 0xFF000000) >> 24));
            lDataArray.Add((byte)((lNb & 0x00FF0000) >> 16));
            lDataArray.Add((byte)((lNb & 0x0000FF00) >> 8));
            lDataArray.Add((byte)(lNb & 0x000000FF));
            for (lCnt = 0; lCnt < LsmToManage.Count; lCnt++)
            {
                // Ids use the same 4-byte split; a negative id keeps its two's-complement bytes,
                // so -1 becomes FF FF FF FF.
                lDataArray.Add((byte)((LsmToManage[lCnt] & 0xFF000000) >> 24));
                lDataArray.Add((byte)((LsmToManage[lCnt] & 0x00FF0000) >> 16));
                lDataArray.Add((byte)((LsmToManage[lCnt] & 0x0000FF00) >> 8));
                lDataArray.Add((byte)(LsmToManage[lCnt] & 0x000000FF));
            }
            lDataArray.Add((byte)Status);
            // Encoding.Unicode is UTF-16 little-endian with two bytes per character and no
            // byte-order mark, so "N/A" becomes 6 bytes and the length prefix 00 06.
            lData = System.Text.Encoding.Unicode.GetBytes(Version);
            // The length counts bytes, not characters, and the UInt16 cast keeps only the low 16
            // bits.
            lItemLen = (UInt16)(lData.Length);
            lDataArray.Add((byte)((lItemLen & 0xFF00) >> 8));
            lDataArray.Add((byte)(lItemLen & 0x00FF));
            lDataArray.AddRange(lData);
            // These two share modes come after the version, not beside the LSM mode, which lets
            // FromBytes treat everything after the version as an optional tail.
            lDataArray.Add((byte)(int)ShareCDMConfig);
            lDataArray.Add((byte)(int)ShareDirectoryConfig);
            lNb = CdmToManage.Count;
            lDataArray.Add((byte)((lNb & 0xFF000000) >> 24));
            lDataArray.Add((byte)((lNb & 0x00FF0000) >> 16));
            lDataArray.Add((byte)((lNb & 0x0000FF00) >> 8));
            lDataArray.Add((byte)(lNb & 0x000000FF));
            for (lCnt = 0; lCnt < CdmToManage.Count; lCnt++)
            {
                lData = System.Text.Encoding.Unicode.GetBytes(CdmToManage[lCnt]);
                lItemLen = (UInt16)(lData.Length);
                lDataArray.Add((byte)((lItemLen & 0xFF00) >> 8));
                lDataArray.Add((byte)(lItemLen & 0x00FF));
                lDataArray.AddRange(lData);
            }
            lNb = DirectoriesToManage.Count;
            lDataArray.Add((byte)((lNb & 0xFF000000) >> 24));
            lDataArray.Add((byte)((lNb & 0x00FF0000) >> 16));
            lDataArray.Add((byte)((lNb & 0x0000FF00) >> 8));
            lDataArray.Add((byte)(lNb & 0x000000FF));
            for (lCnt = 0; lCnt < DirectoriesToManage.Count; lCnt++)
            {
                lData = System.Text.Encoding.Unicode.GetBytes(DirectoriesToManage[lCnt]);
                lItemLen = (UInt16)(lData.Length);
                lDataArray.Add((byte)((lItemLen & 0xFF00) >> 8));
                lDataArray.Add((byte)(lItemLen & 0x00FF));
                lDataArray.AddRange(lData);
            }
            // Convert.ToByte(bool) gives 1 for true and 0 for false.
            lDataArray.Add(Convert.ToByte(MasterCandidate));
            // Each boxed byte is unboxed into the final array, preserving insertion order.
            lData = new byte[lDataArray.Count];
            for (lCnt = 0; lCnt < lDataArray.Count; lCnt++)
            {
                lData[lCnt] = (byte)lDataArray[lCnt];
            }
            return lData;
        }

        /// <summary>
        /// Reads the ToBytes layout from the start of _data, moving the lCnt cursor past each
        /// field. The head up to and including the version string is read unguarded, so a buffer
        /// shorter than that throws to the caller, and any fields already set stay changed.
        /// </summary>
        public void FromBytes(byte[] _data)
        {
            UInt16 lCnt = 0;
            UInt16 lLen;
            int lNb = 0;
            int lCpt;
            string lTmp = "";
            ShareLsmConfig = (CIPRemoteConstants.RessourceShareConfig)_data[lCnt++];
            // Rebuilds the big-endian count: bytes 00 00 01 2C give (1 << 8) + 44 = 300.
            lNb = (_data[lCnt++] << 24);
            lNb = lNb + (_data[lCnt++] << 16);
            lNb = lNb + (_data[lCnt++] << 8);
            lNb = lNb + _data[lCnt++];
            // Cleared first so that a repeated call replaces the list instead of appending to it.
            LsmToManage.Clear();
            for (int lCaseCpt = 0; lCaseCpt < lNb; lCaseCpt++)
            {
                // Each id is rebuilt the same way; bytes FF FF FF FF give -1 because the int shift
                // and sum wrap.
                lCpt = _data[lCnt++] << 24;
                lCpt += (_data[lCnt++] << 16);
                lCpt += (_data[lCnt++] << 8);
                lCpt += _data[lCnt++];
                LsmToManage.Add(lCpt);
            }
            Status = (EnumStatus)_data[lCnt++];
            // Version length in bytes, high byte first; that many bytes are then decoded as
            // UTF-16LE and skipped by advancing lCnt.
            lLen = (UInt16)(_data[lCnt++] << 8);
            lLen += (UInt16)(_data[lCnt++]);
            byte[] lVersion = new byte[lLen];
            Array.Copy(_data, lCnt, lVersion, 0, lLen);
            Version = System.Text.Encoding.Unicode.GetString(lVersion);
            lCnt += lLen;
            // Everything after the version sits in this try, so a message that stops right after
            // the version string still loads. The catch sets both later share modes to SLAVE and
            // MasterCandidate to false. CdmToManage and DirectoriesToManage keep whatever they
            // held, or had been refilled with, when the read failed.
            try
            {
                ShareCDMConfig = (CIPRemoteConstants.RessourceShareConfig)_data[lCnt++];
                ShareDirectoryConfig = (CIPRemoteConstants.RessourceShareConfig)_data[lCnt++];
                lNb = _data[lCnt++] << 24;
                lNb = lNb + (_data[lCnt++] << 16);
                lNb = lNb + (_data[lCnt++] << 8);
                lNb = lNb + _data[lCnt++];
                CdmToManage.Clear();
                for (int lCaseCpt = 0; lCaseCpt < lNb; lCaseCpt++)
                {
                    // Each CDM string uses the same framing as the version, a 2-byte byte count
                    // then UTF-16LE bytes; the lVersion buffer is reused for it.
                    lLen = (UInt16)(_data[lCnt++] << 8);
                    lLen += (UInt16)(_data[lCnt++]);
                    lVersion = new byte[lLen];
                    Array.Copy(_data, lCnt, lVersion, 0, lLen);
                    lTmp = System.Text.Encoding.Unicode.GetString(lVersion);
                    lCnt += lLen;
                    CdmToManage.Add(lTmp);
                }
                lNb = _data[lCnt++] << 24;
                lNb = lNb + (_data[lCnt++] << 16);
                lNb = lNb + (_data[lCnt++] << 8);
                lNb = lNb + _data[lCnt++];
                DirectoriesToManage.Clear();
                for (int lCaseCpt = 0; lCaseCpt < lNb; lCaseCpt++)
                {
                    lLen = (UInt16)(_data[lCnt++] << 8);
                    lLen += (UInt16)(_data[lCnt++]);
                    lVersion = new byte[lLen];
                    Array.Copy(_data, lCnt, lVersion, 0, lLen);
                    lTmp = System.Text.Encoding.Unicode.GetString(lVersion);
                    lCnt += lLen;
                    DirectoriesToManage.Add(lTmp);
                }
                // Convert.ToBoolean(byte) is true for any non-zero byte.
                MasterCandidate = Convert.ToBoolean(_data[lCnt++]);
            }
            catch
            {
                ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.SLAVE;
                ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.SLAVE;
                MasterCandidate = false;
            }
        }

        /// <summary>
        /// Loads settings from the XML file into this object and returns false only if an exception
        /// was thrown; a null or empty path returns true and changes nothing. Sections or keys
        /// missing from the file leave the matching fields as they were. Fields set before an
        /// exception keep their new values.
        /// </summary>
        public bool ReadConfigFile(string _FilePath)
        {
            bool lRes = true;
            try
            {
                if (_FilePath != null && _FilePath != "")
                {
                    string lValue;
                    string[] lLSMList;
                    XmlElement lEle;
                    XmlNode lLSMNode = null;
                    XmlNode lCDMNode = null;
                    XmlNode lDirNode = null;
                    XmlDocument lXmlConf = new XmlDocument();
                    // With no resolver, the loader does not fetch external DTDs or entities
                    // referenced by the file.
                    lXmlConf.XmlResolver = null;
                    lXmlConf.Load(_FilePath);
                    // Only the children of the document's last top-level node are searched, which
                    // is the root element when nothing such as a trailing comment follows it.
                    XmlNodeList lNodeList = lXmlConf.LastChild.ChildNodes;
                    foreach (XmlNode lNode in lNodeList)
                    {
                        // Section names are matched case-insensitively after trimming; if a
                        // section appears twice, the later one wins.
                        if (lNode.Name.ToUpper().Trim() == "SYNCHRODB")
                        {
                            lLSMNode = lNode;
                        }
                        else if (lNode.Name.ToUpper().Trim() == "CDMS")
                        {
                            lCDMNode = lNode;
                        }
                        else if (lNode.Name.ToUpper().Trim() == "DIRECTORIES")
                        {
                            lDirNode = lNode;
                        }
                    }
                    if (lLSMNode != null)
                    {
                        foreach (XmlNode lSubNode in lLSMNode.ChildNodes)
                        {
                            // Only elements carry attributes, so this test also guards the
                            // XmlElement cast; comments and elements without attributes are
                            // skipped.
                            if (lSubNode.Attributes != null && lSubNode.Attributes.Count > 0)
                            {
                                lEle = (XmlElement)lSubNode;
                                // The key attribute selects the field, compared case-insensitively
                                // after trimming; unknown keys reach default and are ignored.
                                switch (lEle.GetAttribute("key").ToUpper().Trim())
                                {
                                    case "SHARELSMCONFIG":
                                        // "1" gives UNIQUE, "0" and "2" both give MASTERSLAVE, and
                                        // "3" gives SLAVE; any other text leaves the field
                                        // unchanged. The same mapping is repeated for the CDM and
                                        // directory modes below.
                                        lValue = lEle.GetAttribute("value").ToUpper().Trim();
                                        if (lValue == "0")
                                        {
                                            ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.MASTERSLAVE;
                                        }
                                        else if (lValue == "1")
                                        {
                                            ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.UNIQUE;
                                        }
                                        else if (lValue == "2")
                                        {
                                            ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.MASTERSLAVE;
                                        }
                                        else if (lValue == "3")
                                        {
                                            ShareLsmConfig = CIPRemoteConstants.RessourceShareConfig.SLAVE;
                                        }
                                        break;
                                    case "SHARECDMCONFIG":
                                        lValue = lEle.GetAttribute("value").ToUpper().Trim();
                                        if (lValue == "0")
                                        {
                                            ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.MASTERSLAVE;
                                        }
                                        else if (lValue == "1")
                                        {
                                            ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.UNIQUE;
                                        }
                                        else if (lValue == "2")
                                        {
                                            ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.MASTERSLAVE;
                                        }
                                        else if (lValue == "3")
                                        {
                                            ShareCDMConfig = CIPRemoteConstants.RessourceShareConfig.SLAVE;
                                        }
                                        break;
                                    case "SHAREDIRECTORYCONFIG":
                                        lValue = lEle.GetAttribute("value").ToUpper().Trim();
                                        if (lValue == "0")
                                        {
                                            ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.MASTERSLAVE;
                                        }
                                        else if (lValue == "1")
                                        {
                                            ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.UNIQUE;
                                        }
                                        else if (lValue == "2")
                                        {
                                            ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.MASTERSLAVE;
                                        }
                                        else if (lValue == "3")
                                        {
                                            ShareDirectoryConfig = CIPRemoteConstants.RessourceShareConfig.SLAVE;
                                        }
                                        break;
                                    case "SHARELSMLIST":
                                        lValue = lEle.GetAttribute("value").ToUpper().Trim();
                                        // The list is pipe-separated, and each entry int.Parse
                                        // rejects is dropped, so "1|x|3" yields [1, 3].
                                        lLSMList = lValue.Split('|');
                                        LsmToManage.Clear();
                                        for (int lCpt = 0; lCpt < lLSMList.Length; lCpt++)
                                        {
                                            try
                                            {
                                                LsmToManage.Add(int.Parse(lLSMList[lCpt]));
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        break;
                                    case "MASTERCANDIDATE":
                                        // bool.TryParse accepts "true" or "false" in any case,
                                        // which matches the "True"/"False" that SaveConfigFile
                                        // writes; other text leaves MasterCandidate false.
                                        if (!bool.TryParse(lEle.GetAttribute("value"), out MasterCandidate))
                                        {
                                            MasterCandidate = false;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    if (lCDMNode != null)
                    {
                        // Cleared only when the CDMs section exists; children are matched by name
                        // case-insensitively, and their inner text is taken without trimming.
                        CdmToManage.Clear();
                        foreach (XmlNode lNode in lCDMNode.ChildNodes)
                        {
                            if (lNode.Name.ToLower() == "cdm")
                            {
                                CdmToManage.Add(lNode.InnerText);
                            }
                        }
                    }
                    if (lDirNode != null)
                    {
                        // Same rule as for CDMs: replaced only when the Directories section
                        // exists, taking only children named directory in any case.
                        DirectoriesToManage.Clear();
                        foreach (XmlNode lNode in lDirNode.ChildNodes)
                        {
                            if (lNode.Name.ToLower() == "directory")
                            {
                                DirectoriesToManage.Add(lNode.InnerText);
                            }
                        }
                    }
                }
            }
            catch (Exception lE)
            {
                lRes = false;
                // The exception is logged instead of rethrown, so callers see only the false
                // result.
                CLog.Log.AddException(56, lE);
            }
            return lRes;
        }

        /// <summary>
        /// Writes the current settings back into an existing XML file, editing it in place. Only
        /// keys already present under the SynchroDB section are updated, and the CDMs and
        /// Directories sections are rebuilt only if they exist. A missing file makes the call do
        /// nothing, while load or save errors are not caught and reach the caller.
        /// </summary>
        public void SaveConfigFile(string _FilePath)
        {
            if (System.IO.File.Exists(_FilePath))
            {
                XmlDocument lXmlConf = new XmlDocument();
                lXmlConf.XmlResolver = null;
                lXmlConf.Load(_FilePath);
                XmlElement lEle;
                string lValue;
                // Sections are found exactly as ReadConfigFile finds them, so both methods touch
                // the same nodes.
                XmlNodeList lNodeList = lXmlConf.LastChild.ChildNodes;
                XmlNode lLSMNode = null;
                XmlNode lCDMNode = null;
                XmlNode lDirectoriesNode = null;
                foreach (XmlNode lNode in lNodeList)
                {
                    if (lNode.Name.ToUpper().Trim() == "SYNCHRODB")
                    {
                        lLSMNode = lNode;
                    }
                    else if (lNode.Name.ToUpper().Trim() == "CDMS")
                    {
                        lCDMNode = lNode;
                    }
                    else if (lNode.Name.ToUpper().Trim() == "DIRECTORIES")
                    {
                        lDirectoriesNode = lNode;
                    }
                }
                if (lLSMNode != null)
                {
                    foreach (XmlNode lSubNode in lLSMNode.ChildNodes)
                    {
                        if (lSubNode.Attributes != null && lSubNode.Attributes.Count > 0)
                        {
                            lEle = (XmlElement)lSubNode;
                            switch (lEle.GetAttribute("key").ToUpper().Trim())
                            {
                                case "SHARELSMCONFIG":
                                    // Inverse of the read mapping, writing UNIQUE as "1",
                                    // MASTERSLAVE as "2" and SLAVE as "3"; a file value of "0" is
                                    // read as MASTERSLAVE and so becomes "2" after a save.
                                    switch (ShareLsmConfig)
                                    {
                                        case CIPRemoteConstants.RessourceShareConfig.UNIQUE:
                                            lValue = "1";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.MASTERSLAVE:
                                            lValue = "2";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.SLAVE:
                                            lValue = "3";
                                            break;
                                        // Any other enum value is written as "1", which reads back
                                        // as UNIQUE.
                                        default:
                                            lValue = "1";
                                            break;
                                    }
                                    lEle.SetAttribute("value", lValue);
                                    break;
                                case "SHARECDMCONFIG":
                                    switch (ShareCDMConfig)
                                    {
                                        case CIPRemoteConstants.RessourceShareConfig.UNIQUE:
                                            lValue = "1";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.MASTERSLAVE:
                                            lValue = "2";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.SLAVE:
                                            lValue = "3";
                                            break;
                                        default:
                                            lValue = "1";
                                            break;
                                    }
                                    lEle.SetAttribute("value", lValue);
                                    break;
                                case "SHAREDIRECTORYCONFIG":
                                    switch (ShareDirectoryConfig)
                                    {
                                        case CIPRemoteConstants.RessourceShareConfig.UNIQUE:
                                            lValue = "1";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.MASTERSLAVE:
                                            lValue = "2";
                                            break;
                                        case CIPRemoteConstants.RessourceShareConfig.SLAVE:
                                            lValue = "3";
                                            break;
                                        default:
                                            lValue = "1";
                                            break;
                                    }
                                    lEle.SetAttribute("value", lValue);
                                    break;
                                case "SHARELSMLIST":
                                    // Ids are joined with '|' and the trailing separator trimmed:
                                    // [4, 7] gives "4|7|" then "4|7", the form ReadConfigFile
                                    // splits back.
                                    lValue = "";
                                    for (int lLsmCnt = 0; lLsmCnt < LsmToManage.Count; lLsmCnt++)
                                    {
                                        lValue += LsmToManage[lLsmCnt].ToString() + "|";
                                    }
                                    lEle.SetAttribute("value", lValue.TrimEnd('|'));
                                    break;
                                case "MASTERCANDIDATE":
                                    // bool.ToString writes "True" or "False".
                                    lEle.SetAttribute("value", MasterCandidate.ToString());
                                    break;
                            }
                        }
                    }
                }
                if (lCDMNode != null)
                {
                    // RemoveAll drops every child and the section's own attributes; one CDM
                    // element is then appended per list entry, in list order, and ReadConfigFile
                    // matches that name back case-insensitively.
                    lCDMNode.RemoveAll();
                    XmlElement cdmELE = null;
                    for (int lCDMCnt = 0; lCDMCnt < CdmToManage.Count; lCDMCnt++)
                    {
                        cdmELE = lXmlConf.CreateElement("CDM");
                        cdmELE.InnerText = CdmToManage[lCDMCnt];
                        lCDMNode.AppendChild(cdmELE);
                    }
                }
                if (lDirectoriesNode != null)
                {
                    // Rebuilt the same way, one Directory element per entry, a name ReadConfigFile
                    // matches as directory.
                    lDirectoriesNode.RemoveAll();
                    XmlElement lDirEle = null;
                    for (int lDirCnt = 0; lDirCnt < DirectoriesToManage.Count; lDirCnt++)
                    {
                        lDirEle = lXmlConf.CreateElement("Directory");
                        lDirEle.InnerText = DirectoriesToManage[lDirCnt];
                        lDirectoriesNode.AppendChild(lDirEle);
                    }
                }
                // Saving to the same path overwrites the loaded file with the edited document.
                lXmlConf.Save(_FilePath);
            }
        }

        /// <summary>
        /// Builds a fresh instance and copies each setting. The three lists are copied element by
        /// element into new lists, so changing a list on the clone leaves this object's lists
        /// untouched; ints and strings are immutable, so sharing them needs no copy.
        /// </summary>
        public SynchroDBConfig Clone()
        {
            SynchroDBConfig lSynchroConfig = new SynchroDBConfig();
            lSynchroConfig.ShareLsmConfig = ShareLsmConfig;
            lSynchroConfig.ShareDirectoryConfig = ShareDirectoryConfig;
            lSynchroConfig.ShareCDMConfig = ShareCDMConfig;
            lSynchroConfig.LsmToManage = new List<int>();
            for (int lCpt = 0; lCpt < LsmToManage.Count; lCpt++)
            {
                lSynchroConfig.LsmToManage.Add(LsmToManage[lCpt]);
            }
            lSynchroConfig.CdmToManage = new List<string>();
            for (int lCpt = 0; lCpt < CdmToManage.Count; lCpt++)
            {
                lSynchroConfig.CdmToManage.Add(CdmToManage[lCpt]);
            }
            lSynchroConfig.DirectoriesToManage = new List<string>();
            for (int lCpt = 0; lCpt < DirectoriesToManage.Count; lCpt++)
            {
                lSynchroConfig.DirectoriesToManage.Add(DirectoriesToManage[lCpt]);
            }
            lSynchroConfig.Version = Version;
            lSynchroConfig.Status = Status;
            lSynchroConfig.MasterCandidate = MasterCandidate;

            return lSynchroConfig;
        }
        /// <summary>
        /// Returns false as soon as status, version, one of the three share modes or a list size
        /// differs. It then requires every item in this object's lists to be found in the other's
        /// matching list, so order is ignored: LSM lists [1, 2] and [2, 1] compare equal. Other
        /// object types fall back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is SynchroDBConfig)
            {
                SynchroDBConfig _tmp = (SynchroDBConfig)obj;

                if (_tmp.Status != this.Status ||
                    _tmp.Version != this.Version ||
                    _tmp.ShareLsmConfig != this.ShareLsmConfig ||
                    _tmp.ShareCDMConfig != this.ShareCDMConfig ||
                    _tmp.ShareDirectoryConfig != this.ShareDirectoryConfig ||
                    _tmp.LsmToManage.Count != this.LsmToManage.Count ||
                    _tmp.CdmToManage.Count != this.CdmToManage.Count ||
                    _tmp.DirectoriesToManage.Count != this.DirectoriesToManage.Count ||
                    _tmp.IsInstalled != this.IsInstalled)
                    return false;
                // Contains is a linear search, so each membership pass costs about count squared
                // comparisons.
                for (int lCpt = 0; lCpt < LsmToManage.Count; lCpt++)
                {
                    if (!(_tmp.LsmToManage.Contains(LsmToManage[lCpt])))
                        return false;
                }
                for (int lCpt = 0; lCpt < CdmToManage.Count; lCpt++)
                {
                    if (!(_tmp.CdmToManage.Contains(CdmToManage[lCpt])))
                        return false;
                }
                for (int lCpt = 0; lCpt < DirectoriesToManage.Count; lCpt++)
                {
                    if (!(_tmp.DirectoriesToManage.Contains(DirectoriesToManage[lCpt])))
                        return false;
                }
                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }
    }
}
