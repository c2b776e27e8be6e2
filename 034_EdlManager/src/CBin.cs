/*
 * Converts a bin between three forms: the Bin data object, a CBin in memory and an XML element.
 * binToCBin copies the Bin's guid, ID and name, then queries BinAccess for the owner (IsProprio=1)
 * and for the groups it is published to (IsProprio=0). ToXML writes the guid, the owner's user
 * name and the ';'-joined group names as attributes, and the name as text. TryParse goes the other
 * way: it resolves each XML attribute against the Users and Bin tables and gathers per-value
 * problems in an error list instead of failing. Each private database helper opens its own
 * CIpRemoteDb, closes the reader and destroys the connection in finally, and logs exceptions
 * rather than throwing them.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;

using CLog = Log.CLog;
using IpdDataObject;
using RenlaNix;

namespace EdlManager
{
    public partial class EdlManager
    {
        public partial class CBin
        {
            #region Private members
            /// <summary>
            /// Empty means no guid, and ToXML then leaves out the guid attribute. TryParse keeps it
            /// empty when the guid attribute is blank.
            /// </summary>
            private Guid m_BinGuid = System.Guid.Empty;
            /// <summary>
            /// Null until the bin is matched to a Bin row: by guid or by name in TryParse, or
            /// copied from the Bin in binToCBin. TryParse's name lookup runs only while this is
            /// still null.
            /// </summary>
            private int? m_ID = null;
            /// <summary>
            /// Owner's user ID. A null value or 0 both make ToXML omit the owner attribute, because
            /// 'is int' is false for a null int?. GetUserIdFromBin yields 0 when no owner row
            /// exists.
            /// </summary>
            private int? m_UserID = null;
            private string m_Name = "";
            /// <summary>
            /// Maps group name to group user ID. Keys are lower-cased when TryParse fills it, but
            /// keep their database case when binToCBin fills it.
            /// </summary>
            private Dictionary<string, int> m_PublishedTo;
            /// <summary>
            /// Holds the same IDs as PublishedTo's values, in dictionary enumeration order. Only
            /// TryParse fills it, so it stays null after the constructor or binToCBin.
            /// </summary>
            private int[] m_PublishedToID;
            /// <summary>
            /// Set by TryParse to the element it parsed; otherwise null.
            /// </summary>
            private XmlElement m_XMLElement;
            /// <summary>
            /// Log type passed to every CLog call and to each CIpRemoteDb constructor in this
            /// class.
            /// </summary>
            private static int m_LogType = 101;
            #endregion

            #region Public methods

            public CBin()
            {
                // The dictionary is created up front because TryParse writes into PublishedTo by
                // key without creating it first.
                m_PublishedTo = new Dictionary<string, int>();
            }

            /// <summary>
            /// Never returns null. If any step throws, the exception is logged and the partly
            /// filled bin is returned, holding only the fields set before the failure.
            /// </summary>
            static public CBin binToCBin(Bin _bin)
            {
                CBin bin = new CBin();

                try
                {
                    bin.BinGuid = _bin.Guid.Value;
                    bin.ID = _bin.ID.Value;
                    bin.Name = _bin.Name.Value;
                    // Owner and groups come from separate queries, each on its own connection. A
                    // failing query yields 0 or an empty dictionary rather than an exception here.
                    bin.UserID = GetUserIdFromBin(_bin.ID.Value);
                    bin.PublishedTo = GetPublishedToFromBin(_bin.ID.Value);
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return bin;
            }

            /// <summary>
            /// Attributes are added only when they carry a value, so a fresh CBin gives a bare
            /// element whose text is the empty name. Exceptions are logged and the element built so
            /// far is returned.
            /// </summary>
            static public XmlElement ToXML(XmlDocument _doc, CBin _bin)
            {
                XmlElement xmlBin = _doc.CreateElement(namespaceMetadata, XML_TORBETOR_EDL_BIN, evsmd);
                try
                {
                    //  Bin guid
                    if (_bin.BinGuid != System.Guid.Empty)
                        xmlBin.SetAttribute(XML_TORBETOR_EDL_BIN_GUID, _bin.BinGuid.ToString());

                    //  Bin owner
                    if (_bin.UserID is int && _bin.UserID != 0)
                        xmlBin.SetAttribute(XML_TORBETOR_EDL_BIN_OWNER, UserManager.CUserManager.UserManager.GetUserName((int)_bin.UserID));

                    //  Publishing to
                    if (_bin.PublishedTo != null)
                    {
                        // Keys are joined with ';' and the trailing separator is dropped. For
                        // example, keys news and sport give "news;sport"; an empty dictionary
                        // gives "" and no attribute.
                        string groups = "";
                        foreach (string key in _bin.PublishedTo.Keys)
                        {
                            groups = groups + key + ";";
                        }
                        if (groups.Length > 0)
                            groups = groups.Substring(0, groups.Length - 1);
                        if (groups != "")
                            xmlBin.SetAttribute(XML_TORBETOR_EDL_BINPUBLISHEDGRP, groups);
                    }

                    // The name goes in as element text, not as an attribute; TryParse reads it
                    // back with Trim.
                    xmlBin.InnerText = _bin.Name;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return (xmlBin);
            }

            /// <summary>
            /// Returns false only when an exception reaches the outer handler. A wrong element name
            /// returns true with _bin null, and values that cannot be resolved are added to _errors
            /// while parsing continues. The remoteDB opened here serves the owner and group queries
            /// and is destroyed in finally.
            /// </summary>
            static public bool TryParse(XmlElement _xmlElem, out CBin _bin, out List<XMLReturnCode> _errors)
            {
                bool Status = true;
                _bin = null;
                _errors = new List<XMLReturnCode>();

                // Both are declared outside the try so the finally can release whatever was
                // opened, even after a failure partway through.
                CIpRemoteDb.CIpRemoteDb remoteDB = null;
                System.Data.SqlClient.SqlDataReader sqlDataReader = null;
                try
                {
                    // Elements with another local name are not treated as bins: _bin stays null
                    // and no error is added.
                    if (_xmlElem.LocalName == XML_TORBETOR_EDL_BIN)
                    {
                        _bin = new CBin();
                        remoteDB = new CIpRemoteDb.CIpRemoteDb("TORVOLINMetadata.TryParse", m_LogType);
                        _bin.XMLElement = _xmlElem;

                        //  Identification
                        if (_xmlElem.HasAttribute(XML_TORBETOR_EDL_GUID))
                        {
                            // Declared outside the try so the FormatException entry can report the
                            // text that failed to parse.
                            string guid = string.Empty;
                            try
                            {
                                guid = _xmlElem.GetAttribute(XML_TORBETOR_EDL_GUID);
                                // new Guid throws FormatException on malformed text. That lands in
                                // the catch below, which adds an invalid_value error, and the ID
                                // lookup is skipped.
                                if (guid != "")
                                    _bin.BinGuid = new Guid(guid);
                                // GetBinID returns -1 when no row matches or the query fails. m_ID
                                // is then left null so the name lookup further down can try.
                                int ret = GetBinID(_bin.BinGuid.ToString());
                                if (ret != -1)
                                    _bin.m_ID = (int)ret;
                            }
                            catch (FormatException)
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.e_sev_error,
                                    XMLReturnCode.Code.e_code_invalid_value,
                                    guid,
                                    XML_TORBETOR_EDL_GUID,
                                    string.Empty));
                            }
                        }

                        //  Owner
                        if (_xmlElem.HasAttribute(XML_TORBETOR_EDL_OWNER))
                        {
                            // The owner must be an enabled account of user type. The query
                            // compares the lower-cased Login column with the attribute text.
                            string owner = _xmlElem.GetAttribute(XML_TORBETOR_EDL_OWNER);

                            try
                            {
                                // Select fills sqlDataReader through ref, and its return code is
                                // compared with OK. The placeholders @1..@3 take the array entries
                                // in order.
                                if (remoteDB.Select(
                                    ref sqlDataReader,
                                    "SELECT ID, Login FROM Users WHERE Type = @1 AND Status=@2 AND LOWER(Login)=@3",
                                    new object[] { (byte)UserManager.TorvoLinUserType.User, (byte)UserManager.TorvoLinUserStatus.Enabled, owner }
                                    ) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                                    )
                                {
                                    // Only the first matching row is read. No row adds a not_found
                                    // error, and a failed Select adds a fatal one. A null ID
                                    // column leaves UserID unset with no error.
                                    if (sqlDataReader.Read())
                                    {
                                        if (!sqlDataReader.IsDBNull(0))
                                        {
                                            _bin.UserID = sqlDataReader.GetInt32(0);
                                        }
                                    }
                                    else
                                    {
                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.e_sev_error,
                                            XMLReturnCode.Code.e_code_not_found,
                                            owner,
                                            XML_TORBETOR_EDL_OWNER,
                                            string.Empty));
                                    }
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.e_sev_fatal,
                                        XMLReturnCode.Code.e_code_select_failed,
                                        owner,
                                        XML_TORBETOR_EDL_OWNER,
                                        string.Empty));
                                }

                                // Closing here frees the reader before the group query reuses the
                                // same variable and connection. The finally repeats the close only
                                // when an exception skipped this one.
                                if (sqlDataReader != null)
                                {
                                    sqlDataReader.Close();
                                    sqlDataReader = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }
                            finally
                            {
                                try
                                {
                                    if (sqlDataReader != null)
                                    {
                                        sqlDataReader.Close();
                                        sqlDataReader = null;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CLog.Log.AddException(m_LogType, ex);
                                }
                            }
                        }

                        //  Published to
                        if (_xmlElem.HasAttribute(XML_TORBETOR_EDL_BINPUBLISHEDGRP))
                        {
                            // All enabled groups are loaded first, keyed by lower-cased name, so
                            // each listed name is matched in memory rather than by one query per
                            // name.
                            Dictionary<string, int> groups = new Dictionary<string, int>();

                            try
                            {
                                // If this Select fails, groups stays empty and every name in the
                                // attribute is then reported as group_not_found.
                                if (remoteDB.Select(
                                    ref sqlDataReader,
                                    "SELECT ID,Name FROM Users WHERE Type = @1 AND Status=@2",
                                    new object[] { (byte)UserManager.TorvoLinUserType.Group, (byte)UserManager.TorvoLinUserStatus.Enabled }
                                    ) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                                    )
                                {
                                    while (sqlDataReader.Read())
                                    {
                                        // Dictionary.Add throws on a repeated key, so two groups
                                        // whose names differ only in case end the loop early. The
                                        // exception is logged and the groups read so far are used.
                                        groups.Add(sqlDataReader.GetString(1).ToLower(), sqlDataReader.GetInt32(0));
                                    }
                                }

                                if (sqlDataReader != null)
                                {
                                    sqlDataReader.Close();
                                    sqlDataReader = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }
                            finally
                            {
                                try
                                {
                                    if (sqlDataReader != null)
                                    {
                                        sqlDataReader.Close();
                                        sqlDataReader = null;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CLog.Log.AddException(m_LogType, ex);
                                }
                            }

                            string groupsAttr = _xmlElem.GetAttribute(XML_TORBETOR_EDL_BINPUBLISHEDGRP);
                            if (groupsAttr != null)
                            {
                                // Lower-casing matches the dictionary keys, so "News;Sport"
                                // becomes news and sport. Empty pieces, such as one after a
                                // trailing ';', are looked up too and reported as not found unless
                                // a group has an empty name. A name listed twice is stored once.
                                string[] listpublished = groupsAttr.ToLower().Split(';');
                                foreach (string elem in listpublished)
                                {
                                    if (groups.ContainsKey(elem))
                                        _bin.PublishedTo[elem] = groups[elem];
                                    else
                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.e_sev_error,
                                            XMLReturnCode.Code.e_code_group_not_found,
                                            elem,
                                            XML_TORBETOR_EDL_BINPUBLISHEDGRP,
                                            string.Empty));
                                }

                                // Built after matching, so an unknown name appears in neither the
                                // dictionary nor the array. When nothing matches, the array has
                                // length 0 rather than staying null.
                                _bin.PublishedToID = new int[_bin.PublishedTo.Count];
                                int i = 0;
                                foreach (KeyValuePair<string, int> kvp in _bin.PublishedTo)
                                {
                                    _bin.PublishedToID[i++] = kvp.Value;
                                }

                                groups = null;
                            }
                        }

                        //  parse name
                        _bin.Name = _xmlElem.InnerText.Trim();
                        if (!_bin.ID.HasValue && _bin.Name.Length > 0)
                        {
                            //  does Bin already exist ?
                            int ret = GetBinIDFromName(_bin.Name);
                            // GetBinIDFromName returns -1 on no match or on failure. The name
                            // decides identity only when the guid gave no ID; a name of spaces
                            // only trims to empty and skips the lookup.
                            if (ret != -1)
                            {
                                _bin.m_ID = (int)ret;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only exceptions thrown outside the per-attribute handlers reach here, and
                    // _bin may be left partly filled.
                    Status = false;
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        // The shared connection is destroyed here. The reader is normally already
                        // closed and null by this point, because each query block closes it.
                        if (remoteDB != null)
                        {
                            remoteDB.Destroy();
                            remoteDB = null;
                        }

                        if (sqlDataReader != null)
                        {
                            sqlDataReader.Close();
                            sqlDataReader = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
                return (Status);
            }
            #endregion

            #region Private methods

            /// <summary>
            /// Returns the ID of a Bin row whose Guid column equals the text, or -1 when none is
            /// found or the query fails. If several rows match, the last one read is kept.
            /// </summary>
            private static int GetBinID(string _guid)
            {
                CIpRemoteDb.CIpRemoteDb remoteDB = null;
                System.Data.SqlClient.SqlDataReader sqlDataReader = null;
                int binId = -1;
                try
                {
                    remoteDB = new CIpRemoteDb.CIpRemoteDb("GetBinID", m_LogType);
                    string sql = @"Select ID from Bin where Guid = @1";
                    if (remoteDB.Select(ref sqlDataReader, sql, new object[] { _guid }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                        && sqlDataReader != null)
                    {
                        while (sqlDataReader.Read())
                        {
                            if (!sqlDataReader.IsDBNull(0))
                                binId = (sqlDataReader.GetInt32(0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        if (sqlDataReader != null)
                        {
                            sqlDataReader.Close();
                            sqlDataReader = null;
                        }
                        if (remoteDB != null)
                        {
                            remoteDB.Destroy();
                            remoteDB = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
                return binId;
            }

            /// <summary>
            /// Same lookup as GetBinID but on the Name column; TryParse passes it the trimmed
            /// element text. With several matches the last row read wins, and the result is -1 when
            /// there is none or on failure.
            /// </summary>
            private static int GetBinIDFromName(string _name)
            {
                CIpRemoteDb.CIpRemoteDb remoteDB = null;
                System.Data.SqlClient.SqlDataReader sqlDataReader = null;
                int binId = -1;
                try
                {
                    remoteDB = new CIpRemoteDb.CIpRemoteDb("GetBinIDFromName", m_LogType);
                    string sql = @"Select ID from Bin where Name = @1";
                    if (remoteDB.Select(ref sqlDataReader, sql, new object[] { _name }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                        && sqlDataReader != null)
                    {
                        while (sqlDataReader.Read())
                        {
                            if (!sqlDataReader.IsDBNull(0))
                                binId = (sqlDataReader.GetInt32(0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        if (sqlDataReader != null)
                        {
                            sqlDataReader.Close();
                            sqlDataReader = null;
                        }
                        if (remoteDB != null)
                        {
                            remoteDB.Destroy();
                            remoteDB = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
                return binId;
            }
            #endregion



            #region Properties
            public Guid BinGuid
            {
                get { return (m_BinGuid); }
                set { m_BinGuid = value; }
            }

            public int? ID
            {
                get { return (m_ID); }
                set { m_ID = value; }
            }

            /// <summary>
            /// User ID of the Bin owner
            /// </summary>
            public int? UserID
            {
                get { return (m_UserID); }
                set { m_UserID = value; }
            }

            /// <summary>
            /// Name of the Bin
            /// </summary>
            public string Name
            {
                get { return (m_Name); }
                set { m_Name = value; }
            }

            /// <summary>
            /// User Groups of the Bin
            /// </summary>
            public Dictionary<string, int> PublishedTo
            {
                get { return (m_PublishedTo); }
                set { m_PublishedTo = value; }
            }

            /// <summary>
            /// Array of User Groups ID of the Bin
            /// </summary>
            public int[] PublishedToID
            {
                get { return (m_PublishedToID); }
                set { m_PublishedToID = value; }
            }

            public XmlElement XMLElement
            {
                get { return (m_XMLElement); }
                set { m_XMLElement = value; }
            }

            /// <summary>
            /// Reads the owner from BinAccess rows flagged IsProprio=1. Returns 0 when there is no
            /// such row, the query fails or the column is null; with several rows, the last
            /// non-null one wins.
            /// </summary>
            private static int GetUserIdFromBin(int _binId)
            {
                CIpRemoteDb.CIpRemoteDb remoteDB = null;
                System.Data.SqlClient.SqlDataReader sqlDataReader = null;
                int userId = 0;
                try
                {
                    remoteDB = new CIpRemoteDb.CIpRemoteDb("GetUserIdFromBin", m_LogType);
                    string sql = @"Select UserID from BinAccess where BinID = @1 AND IsProprio=1";
                    if (remoteDB.Select(ref sqlDataReader, sql, new object[] { _binId }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && sqlDataReader.HasRows)
                    {
                        while (sqlDataReader.Read())
                        {
                            if (!sqlDataReader.IsDBNull(0))
                                userId = (sqlDataReader.GetInt32(0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        if (sqlDataReader != null)
                        {
                            sqlDataReader.Close();
                            sqlDataReader = null;
                        }
                        if (remoteDB != null)
                        {
                            remoteDB.Destroy();
                            remoteDB = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
                return userId;
            }

            /// <summary>
            /// Collects the users granted access to the bin without ownership (IsProprio=0), keyed
            /// by Name as stored. Rows with a null ID or name are skipped.
            /// </summary>
            private static Dictionary<string, int> GetPublishedToFromBin(int _binId)
            {
                CIpRemoteDb.CIpRemoteDb remoteDB = null;
                System.Data.SqlClient.SqlDataReader sqlDataReader = null;
                Dictionary<string, int> groups = new Dictionary<string, int>();
                try
                {
                    remoteDB = new CIpRemoteDb.CIpRemoteDb("GetPublishedToFromBin", m_LogType);
                    string sql = "SELECT ID, Name FROM Users where ID IN(SELECT UserID FROM BinAccess WHERE BinID= @1 AND IsProprio=0)";
                    if (remoteDB.Select(ref sqlDataReader, sql, new object[] { _binId }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && sqlDataReader.HasRows)
                    {
                        while (sqlDataReader.Read())
                        {
                            if (!sqlDataReader.IsDBNull(0) && !sqlDataReader.IsDBNull(1))
                            {
                                // Add throws on a repeated name. The exception is logged and the
                                // groups read before it are returned.
                                groups.Add(sqlDataReader.GetString(1), sqlDataReader.GetInt32(0));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        if (sqlDataReader != null)
                        {
                            sqlDataReader.Close();
                            sqlDataReader = null;
                        }
                        if (remoteDB != null)
                        {
                            remoteDB.Destroy();
                            remoteDB = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
                return groups;
            }
            #endregion
        }
    }
}
