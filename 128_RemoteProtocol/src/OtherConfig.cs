/*
 * Holds a map of software names to versions and moves it between three forms: a length-prefixed
 * byte layout built by ToBytes and read back by FromBytes, an XML file read by ReadConfigFile, and
 * a separate copy made by Clone. All of them work on the one dictionary m_Softwares, which the
 * constructor creates empty and the Softwares property exposes and can replace. ToBytes and
 * FromBytes must agree on the layout: a big-endian 16-bit pair count, then for each pair a
 * big-endian 16-bit byte length and the UTF-16LE bytes of the name, then the same for the version.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace RemoteProtocol
{
    public class OtherConfig
    {
        /// <summary>
        /// Keys are unique, so FromBytes and ReadConfigFile keep the first version seen for a
        /// repeated name.
        /// </summary>
        private Dictionary<string, string> m_Softwares;
        public Dictionary<string, string> Softwares
        {
            get { return m_Softwares; }
            set { m_Softwares = value; }
        }

        public OtherConfig()
        {
            m_Softwares = new Dictionary<String, String>();
        }

        public byte[] ToBytes()
        {
            Byte[] _data;
            UInt16 rItemLen;
            ArrayList bytelist = new ArrayList();

            //--------------- 2+total bytes ------------
            //2
            bytelist.Add((byte)((m_Softwares.Count & 0xFF00) >> 8));
            bytelist.Add((byte)(m_Softwares.Count & 0xFF));
            foreach (KeyValuePair<String, String> _tmp in m_Softwares)
            {
                _data = Encoding.Unicode.GetBytes(_tmp.Key);
                // The length counts bytes, not characters: key "ab" encodes to 4 bytes, written as
                // 00 04 then 61 00 62 00. The cast keeps the length within 0 to 65535.
                rItemLen = (UInt16)_data.Length;
                bytelist.Add((byte)((rItemLen & 0xFF00) >> 8));
                bytelist.Add((byte)(rItemLen & 0xFF));
                bytelist.AddRange(_data);

                _data = Encoding.Unicode.GetBytes(_tmp.Value);
                rItemLen = (UInt16)_data.Length;
                bytelist.Add((byte)((rItemLen & 0xFF00) >> 8));
                bytelist.Add((byte)(rItemLen & 0xFF));
                bytelist.AddRange(_data);
            }

            //---------------
            _data = new Byte[bytelist.Count];
            for (Int32 _Pos = 0; _Pos < bytelist.Count; _Pos++)
            {
                _data[_Pos] = (Byte)bytelist[_Pos];
            }
            //---------------
            return _data;
        }

        /// <summary>
        /// Parses the ToBytes layout from offset 0 and adds the pairs to whatever the dictionary
        /// already holds, without clearing it first. Each read is preceded by a check that throws
        /// ArgumentException when fewer bytes remain than needed, and bytes after the last pair are
        /// ignored.
        /// </summary>
        public void FromBytes(Byte[] _data)
        {
            Int32 _Start = 0;
            UInt16 rItemLen;
            Byte[] _item;
            String _pname, _pvalue;

            Int32 rItemCount = 0;
            if (_data.Length - _Start < 2)
                throw new ArgumentException("Data is truncated.", "_data");
            rItemCount = (_data[_Start++] << 8); rItemCount += _data[_Start++];

            for (Int32 _Pos = 0; _Pos < rItemCount; _Pos++)
            {
                //--参数名
                if (_data.Length - _Start < 2)
                    throw new ArgumentException("Data is truncated.", "_data");
                rItemLen = (UInt16)(_data[_Start++] << 8); rItemLen += _data[_Start++];
                if (_data.Length - _Start < rItemLen)
                    throw new ArgumentException("Data is truncated.", "_data");
                _item = new Byte[rItemLen];
                Array.Copy(_data, _Start, _item, 0, rItemLen);
                _pname = Encoding.Unicode.GetString(_item);
                _Start += rItemLen;

                //--参数值
                if (_data.Length - _Start < 2)
                    throw new ArgumentException("Data is truncated.", "_data");
                rItemLen = (UInt16)(_data[_Start++] << 8); rItemLen += _data[_Start++];
                if (_data.Length - _Start < rItemLen)
                    throw new ArgumentException("Data is truncated.", "_data");
                _item = new Byte[rItemLen];
                Array.Copy(_data, _Start, _item, 0, rItemLen);
                _pvalue = Encoding.Unicode.GetString(_item);
                _Start += rItemLen;

                // A name already present keeps its existing version and the new one is dropped.
                if (!m_Softwares.ContainsKey(_pname))
                {
                    m_Softwares.Add(_pname, _pvalue);
                }
            }
        }

        // 读取 XML 配置文件
        public Boolean ReadConfigFile(String _FilePath)
        {
            // Becomes true only once the file has been loaded and scanned; it stays false when the
            // file is missing or when any exception is thrown, which is logged instead of passed
            // on.
            Boolean _result = false;

            try
            {
                if (File.Exists(_FilePath))
                {
                    // The map is emptied before parsing, so a load that fails midway leaves it
                    // empty or partly filled.
                    Softwares.Clear();

                    XmlDocument _xmlDoc;
                    XmlNode _xmlNodeRoot = null, _xmlNodeTmp = null;
                    String _Name = "", _Version = "";
   
                    //----------从文件中获取条目
                    _xmlDoc = new XmlDocument();
                    // With no resolver set, external entities and DTDs that the file refers to are
                    // not resolved.
                    _xmlDoc.XmlResolver = null;
                    _xmlDoc.Load(_FilePath);
                    // The last top-level node is taken as the root, so only the children of that
                    // node are scanned.
                    _xmlNodeRoot = _xmlDoc.LastChild;
                    if (_xmlNodeRoot != null)
                    {
                        foreach (XmlNode _xmlNode in _xmlNodeRoot.ChildNodes)
                        {
                            // Names match case-insensitively and ignore surrounding spaces, so
                            // software and SOFTWARE both count.
                            if (_xmlNode.Name.ToUpper().Trim() == "SOFTWARE")
                            {
                                _xmlNodeTmp = _xmlNode;
                                _Name = "";
                                _Version = "";
                                if (_xmlNodeTmp is XmlElement)
                                {
                                    foreach(Object _Node in _xmlNodeTmp.ChildNodes)
                                    {
                                        if (_Node is XmlElement)
                                        {
                                            XmlElement _tmpNode = (XmlElement)_Node;
                                            if (_tmpNode.Name.ToUpper().Trim() == "NAME")
                                            {
                                                // If a SOFTWARE element has several NAME or VERSION
                                                // children, the last one read wins.
                                                _Name = _tmpNode.InnerText;
                                            }
                                            else if (_tmpNode.Name.ToUpper().Trim() == "VERSION")
                                            {
                                                _Version = _tmpNode.InnerText;
                                            }
                                        }
                                    }
                                    // Entries with a blank name or version are skipped.
                                    if (_Name.Trim().Length > 0 && _Version.Trim().Length > 0 && !Softwares.ContainsKey(_Name))
                                    {
                                        Softwares.Add(_Name, _Version);
                                    }
                                }
                            }
                        }//foreach
                    }//if

                    //--------------------
                    _result = true;
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(56, _e);
            }

            return _result;
        }

        public void SaveConfigFile(String _FilePath)
        {

        }
        public OtherConfig Clone()
        {
            // Copying the pairs into a fresh dictionary means later changes to either map do not
            // affect the other.
            OtherConfig _tmpdata = new OtherConfig();
            foreach (KeyValuePair<String, String> _tmp in this.m_Softwares)
            {
                _tmpdata.m_Softwares.Add(_tmp.Key, _tmp.Value);
            }
            return _tmpdata;
        }
    }
}
