/*
 * Maps a logsheet metadata profile row to typed DataPrimitif columns and converts it to and from
 * two XML layouts. The static helpers each open a remote database connection, run one scalar query
 * keyed by Guid, log any exception and destroy the connection in a finally block. EncodeXMLV1 and
 * DecodeXMLV1 use a header element holding a name and a description. EncodeXMLV2 and DecodeXMLV2
 * use a LogsheetProfile element with a GUID attribute, and V2 encoding also turns the linked
 * profile IDs into nested elements by loading each Profile. The decoders fill the instance fields
 * and report problems as XMLReturnCode entries; exceptions are logged instead of thrown.
 */
using System;
using System.Text;
using System.Collections.Generic;

using System.Xml;

using CIpRemoteDb;
using RenlaNix;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using XMLReturnCode = RenlaNix.XMLReturnCode;
    #region LogsheetMetadataProfile class
    [Serializable, TableDBName("LogsheetMetaProfile")]
    public class LogsheetMetaProfile : DataObjectBase, IXMLProfile
    {
        
        #region Data members
   
        /// <summary>
        /// Each column is wrapped in a DataPrimitif, whose IsNull flag lets code tell an unset
        /// column from a value; EncodeXMLV2 checks LogsheetProfileID and AKProfileID this way
        /// before resolving them.
        /// </summary>
        private DataPrimitif<int> m_ID = new DataPrimitif<int>();
        private DataPrimitif<string> m_Name = new DataPrimitif<string>();
        private DataPrimitif<string> m_Description = new DataPrimitif<string>();
        /// <summary>
        /// Numeric ID of a row in the Profile table; LogsheetMetaProfileContainsMetadataUF joins on
        /// it and EncodeXMLV2 loads that Profile to write its Guid and name.
        /// </summary>
        private DataPrimitif<int> m_LogsheetProfileID = new DataPrimitif<int>();
        /// <summary>
        /// Numeric ID of a second Profile row, written by EncodeXMLV2 as an AutomaticKeywordProfile
        /// element; no decoder here reads it back.
        /// </summary>
        private DataPrimitif<int> m_AKProfileID = new DataPrimitif<int>();
        private DataPrimitif<bool> m_Default = new DataPrimitif<bool>();
        private DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        /// <summary>
        /// Guid identifying this profile across systems; the static lookups search by it and the V2
        /// XML carries it in the GUID attribute.
        /// </summary>
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        #endregion Data members

        #region Constructors

        /// <summary>
        /// Passes the base the same table name that the TableDBName attribute gives.
        /// </summary>
        public LogsheetMetaProfile() : base("LogsheetMetaProfile", 0, 0)
        {
        }
        #endregion Constructors

        #region DataPrimitif

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        [FieldDBName(true, "CreationDate", false, false, false, false, false)]
        public DataPrimitif<DateTime> CreationDate
        {
            get { return m_CreationDate; }
        }

        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        [FieldDBName(true, "LogsheetProfileID", false, true, false, false, false)]
        public DataPrimitif<int> LogsheetProfileID
        {
            get { return m_LogsheetProfileID; }
        }

        [FieldDBName(true, "AKProfileID", false, true, false, false, false)]
        public DataPrimitif<int> AKProfileID
        {
            get { return m_AKProfileID; }
        }

        [FieldDBName(true, "Default", false, true, false, false, false)]
        public DataPrimitif<bool> Default
        {
            get { return m_Default; }
        }

        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        #endregion DataPrimitif

        #region DataObjectBase methods

        private static string s_TableName = "";

        /// <summary>
        /// These are static, so every instance of this class shares one binding table for
        /// properties and one for database columns; the overrides below are the only way to reach
        /// them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }


        /// <summary>
        /// Backed by a static field, so setting it on any instance changes the table name seen by
        /// all instances.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        public override byte[] ToByte() { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(params byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }

        /// <summary>
        /// Get the Name of a metadata by the Metadata Profile Guid
        /// </summary>
        /// <param name="_ID">Guid of the Metadata profile searched</param>
        /// <returns>Name of the Metadata Profile</returns>
        public static string GetNameByGuid(Guid _ID)
        {
            // The connection is declared outside the try block so the finally block can destroy it
            // even when the query throws.
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            object l_Result = null;
            string l_Value = string.Empty;

            try
            {
                // An empty Guid returns the empty string at once, without opening a connection.
                if (_ID != System.Guid.Empty)
                {
                    l_Db = new CIpRemoteDb.CIpRemoteDb("GetNameByGuid", m_LogType);
                    // _ID is bound to @1. The name is read only when Scalar returns the OK code
                    // and the column holds a value, so a missing row, a NULL name or a failed
                    // query all return the empty string.
                    if (l_Db.Scalar(ref l_Result, "SELECT Name FROM LogsheetMetaProfile WHERE Guid = @1", _ID) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (l_Result != DBNull.Value)
                            l_Value = l_Result.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try so that an error from Destroy is logged and does not
                // replace the value being returned.
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }

            return l_Value;
        }

        /// <summary>
        /// Returns true when the Profile with Guid _MetaDataUFProfile is the one whose ID is stored
        /// as LogsheetProfileID in the LogsheetMetaProfile with Guid _LogsheetProfile. An empty
        /// Guid in either argument returns false without opening a connection.
        /// </summary>
        public static bool LogsheetMetaProfileContainsMetadataUF(Guid _LogsheetProfile, Guid _MetaDataUFProfile)
        {
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            object l_Object = null;
            string l_Query = string.Empty;
            bool l_RESULT = false;
            try
            {
                if ((_LogsheetProfile != System.Guid.Empty) && (_MetaDataUFProfile != System.Guid.Empty))
                {
                    l_Db = new CIpRemoteDb.CIpRemoteDb("LogsheetMetaProfileContainsMetadataUF", m_LogType);

                    // The join matches Profile.ID against LogsheetProfileID, so a row exists only
                    // when the metadata profile really is the linked one.
                    l_Query = "SELECT Profile.ID FROM [Profile],[LogsheetMetaProfile] WHERE [Profile].ID = [LogsheetProfileID] AND [Profile].Guid = @1 AND [LogsheetMetaProfile].Guid = @2";

                    // The arguments go in the order @1 then @2. This is the reverse of the
                    // method's parameter order: the metadata profile Guid fills @1, and the
                    // logsheet meta profile Guid fills @2.
                    if (l_Db.Scalar(ref l_Object, l_Query, _MetaDataUFProfile, _LogsheetProfile) == (int)TorvoLinReturnCode.General.Default.OK) 
                    {
                        // With no matching row the scalar is null or DBNull and the result stays
                        // false. For example, a match on Profile ID 12 gives 12 > 0, so the result
                        // is true.
                        if (l_Object != System.DBNull.Value && l_Object != null)
                        {
                            int l_ID = int.MinValue;
                            // The scalar is parsed from its string form. A value that is not an
                            // integer throws, the catch block logs it, and the method returns
                            // false.
                            l_ID = Convert.ToInt32(l_Object.ToString());
                            if (l_ID > 0)
                            {
                                l_RESULT = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }

            return l_RESULT;
               
        }

        #endregion DataObjectBase methods

        /// <summary>
        /// Builds a detached header element holding a name child and a description child. The
        /// caller must append the result to the document. If an exception occurs part way, the
        /// element may be returned incomplete, or null if it was never created.
        /// </summary>
        public XmlNode EncodeXMLV1(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            XmlElement l_ProfileElement = null;
            try
            {
                //header
                l_ProfileElement = _doc.CreateElement("header");
                XmlElement l_ProfileNameElement = _doc.CreateElement("name");
                XmlTools.SetElementValue(l_ProfileNameElement, this.Name.Value);
                l_ProfileElement.AppendChild(l_ProfileNameElement);

                XmlElement l_ProfileDescElement = _doc.CreateElement("description");
                XmlTools.SetElementValue(l_ProfileDescElement, this.Description.Value);
                l_ProfileElement.AppendChild(l_ProfileDescElement);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }

            return l_ProfileElement;
        }

        /// <summary>
        /// Builds a detached LogsheetProfile element with a GUID attribute, Name and Description
        /// children, and up to two optional children for the linked profiles. The linked children
        /// need a database read, so this can be slow and returns partial XML if a read throws.
        /// </summary>
        public XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            XmlNode l_ProfileElement = null;            
            Profile l_Profile;

            try
            {
                l_ProfileElement = _doc.CreateElement("LogsheetProfile");
                XmlAttribute l_attribute = _doc.CreateAttribute("GUID");
                // The "N" format writes the Guid as 32 hex digits without hyphens; DecodeXMLV2
                // passes the attribute to the Guid string constructor, which accepts this format.
                l_attribute.Value = this.Guid.Value.ToString("N");
                l_ProfileElement.Attributes.Append(l_attribute);

                XmlElement l_Element = _doc.CreateElement("Name");
                XmlTools.SetElementValue(l_Element, this.Name.Value);
                l_ProfileElement.AppendChild(l_Element);

                l_Element = _doc.CreateElement("Description");
                XmlTools.SetElementValue(l_Element, this.Description.Value);
                l_ProfileElement.AppendChild(l_Element);

                // Each linked ID loads a fresh Profile by ID. If LoadFromDB returns false, the
                // child element is left out and no error is recorded.
                if (!this.LogsheetProfileID.IsNull)
                {
                    l_Profile = new Profile();
                    l_Profile.ID.Value = this.LogsheetProfileID.Value;
                    if (l_Profile.LoadFromDB(false))
                    {
                        l_Element = _doc.CreateElement("LogsheetProfile");
                        // This nested GUID uses the default Guid string format, which has hyphens,
                        // unlike the outer attribute.
                        l_Element.SetAttribute("GUID", l_Profile.Guid.Value.ToString());
                        XmlTools.SetElementValue(l_Element, l_Profile.Name.Value);
                        l_ProfileElement.AppendChild(l_Element);
                    }
                }

                if (!this.AKProfileID.IsNull)
                {
                    l_Profile = new Profile();
                    l_Profile.ID.Value = this.AKProfileID.Value;
                    if (l_Profile.LoadFromDB(false))
                    {
                        l_Element = _doc.CreateElement("AutomaticKeywordProfile");
                        l_Element.SetAttribute("GUID", l_Profile.Guid.Value.ToString("N"));
                        XmlTools.SetElementValue(l_Element, l_Profile.Name.Value);
                        l_ProfileElement.AppendChild(l_Element);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            return l_ProfileElement;
        }

        /// <summary>
        /// Reads the header layout written by EncodeXMLV1. Errors are added to _errors and checking
        /// goes on, so one call can report several problems; Name and Description are only assigned
        /// once their own checks pass.
        /// </summary>
        public bool DecodeXMLV1(XmlNode _Node, out List<XMLReturnCode> _errors)
        {
            _errors = new List<XMLReturnCode>();
            bool l_bReturnValue = true;

            try
            {
                // A wrong element name is recorded as an error but does not stop the header and
                // name checks. It does make the return value false, which skips the description
                // step.
                if (_Node.Name != "logging_profile")
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.CONSTRAINT_VIOLATION,
                       "", _Node.Name, "Tag is invalid"));
                    l_bReturnValue = false;
                }

                // The header must appear exactly once. Zero or several header elements leave
                // l_HeaderNode null, which makes the name step below record nothing further.
                XmlNode l_HeaderNode = null;
                XmlNodeList l_HeaderNodeList = _Node.SelectNodes("./header");

                if (l_HeaderNodeList.Count == 0)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.TAG_MISSING,
                        "", "header" ,JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", "header").Replace("%2", this.Name.Value)));
                    l_bReturnValue = false;
                }
                else if (l_HeaderNodeList.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.DUPLICATE_TAG,
                        "", "header", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", "header").Replace("%2", this.Name.Value)));
                    l_bReturnValue = false;
                }
                else
                {
                    l_HeaderNode = l_HeaderNodeList[0];
                }

                // A null list here stands for "no usable header" and is kept apart from an empty
                // list, which means the header exists but has no name.
                XmlNodeList l_XmlNodeList = (l_HeaderNode != null) ? l_HeaderNode.SelectNodes("./name") : null;
                if (l_XmlNodeList == null)
                {
                    // The header error was already recorded above, so the name cannot be read.
                }
                else if (l_XmlNodeList.Count == 0)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.TAG_MISSING, "",
                        "name", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", "name").Replace("%2", this.Name.Value)));
                    l_bReturnValue = false;
                }
                else if (l_XmlNodeList.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.DUPLICATE_TAG, "",
                        "name", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", "name").Replace("%2", this.Name.Value)));
                    l_bReturnValue = false;
                }
                else
                {
                    // The name is trimmed before the empty and length checks, so a name made only
                    // of spaces is reported as an empty tag.
                    string l_Name = l_XmlNodeList[0].InnerText.Trim();
                    if (l_Name == string.Empty)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.EMPTY_TAG, "",
                            "name", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_EMPTY_TAG").Replace("%1", "name").Replace("%2", this.Name.Value)));
                        l_bReturnValue = false;
                    }
                    else
                    {
                        // When the name is longer than MAX_HEADER_LENGTH, an error is added and
                        // the return value becomes false, but the trimmed name is still assigned
                        // on the next line.
                        if (l_Name.Length > CIPRemoteConstants.MAX_HEADER_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.MAXIMUM_LENGTH, l_Name,
                                "name", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_TOO_LONG").Replace("%1", "name").Replace("%2", this.Name.Value).Replace("%3",CIPRemoteConstants.MAX_HEADER_LENGTH.ToString())));
                            l_bReturnValue = false;
                        }
                        this.Name.Value = l_Name;
                    }
                }

                // This step runs only when everything so far is valid, which also guarantees that
                // l_HeaderNode is not null here.
                if (l_bReturnValue)
                {
                    XmlNodeList l_DescriptionList = l_HeaderNode.SelectNodes("./description");
                    // Description is optional. With no description element the current Description
                    // is kept; with one, it is trimmed and length-checked; with more than one, an
                    // error is recorded.
                    if (l_DescriptionList.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.DUPLICATE_TAG, "",
                            "description", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", "description").Replace("%2", this.Name.Value)));
                        l_bReturnValue = false;
                    }
                    else if (l_DescriptionList.Count == 1)
                    {
                        string l_Description = l_DescriptionList[0].InnerText.Trim();
                        // For example, a description longer than MAX_DESCRIPTION_LENGTH after
                        // trimming is reported together with its text and the limit, and
                        // Description is left unchanged.
                        if (l_Description.Length > CIPRemoteConstants.MAX_DESCRIPTION_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.MAXIMUM_LENGTH, l_Description,
                                "description", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_TOO_LONG").Replace("%1", "description").Replace("%2", this.Name.Value).Replace("%3",CIPRemoteConstants.MAX_DESCRIPTION_LENGTH.ToString())));
                            l_bReturnValue = false;
                        }
                        else
                        {
                            this.Description.Value = l_Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }

            return l_bReturnValue;
        }

        public bool DecodeXMLV1(XmlNode _ProfileElement, out List<XMLReturnCode> _errors, bool _decodeHeader)
        {
            _errors = new List<XMLReturnCode>();
            return false;
        }

        /// <summary>
        /// Reads the element written by EncodeXMLV2. The node is cast to XmlElement to read its
        /// attribute, so a node that is not an element throws and the catch block logs it. Only
        /// GUID, Name and Description are read; the nested linked-profile children are ignored.
        /// </summary>
        public bool DecodeXMLV2(XmlNode _LogsheetProfileNode, out List<XMLReturnCode> _errors)
        {
            _errors = new List<XMLReturnCode>();
            bool l_bReturnValue = true;

            try
            {
                // A missing GUID attribute is only a warning and keeps the return value true,
                // leaving Guid as it was. A malformed one is an error and stops the Name and
                // Description steps.
                if (((XmlElement)_LogsheetProfileNode).HasAttribute("GUID"))
                {
                    try
                    {
                        // The Guid string constructor accepts both the hyphenated format and the
                        // 32-digit "N" format, so attributes in either form decode.
                        this.Guid.Value = new Guid(((XmlElement)_LogsheetProfileNode).GetAttribute("GUID"));
                    }
                    catch (FormatException)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.CONSTRAINT_VIOLATION,
                            ((XmlElement)_LogsheetProfileNode).GetAttribute("GUID"), "GUID", "GUID is invalid"));
                        l_bReturnValue = false;
                    }
                }
                else
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.TAG_MISSING,
                        "", "GUID", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", "GUID").Replace("%2", this.Name.Value)));
                }

                XmlNodeList l_ElementNodeList;
                if (l_bReturnValue)
                {
                    // Name must appear exactly once with text that is not empty. Here InnerText is
                    // used as is, without the trimming DecodeXMLV1 applies.
                    l_ElementNodeList = _LogsheetProfileNode.SelectNodes("./Name");
                    if ((l_ElementNodeList == null) || (l_ElementNodeList.Count == 0))
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.TAG_MISSING,
                            "", "Name", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING_FOR_LS_PROF").Replace("%1", "name")));
                        l_bReturnValue = false;
                    }
                    else if (l_ElementNodeList.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.DUPLICATE_TAG,
                            "", "Name", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG_FOR_LS_PROF").Replace("%1", "name")));
                        l_bReturnValue = false;
                    }
                    else if (l_ElementNodeList[0].InnerText == "")
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.EMPTY_TAG,
                            "", "Name", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_EMPTY_TAG_FOR_LS_PROF").Replace("%1", "name")));
                        l_bReturnValue = false;
                    }
                    else if (l_ElementNodeList[0].InnerText.Length > CIPRemoteConstants.MAX_HEADER_LENGTH)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.MAXIMUM_LENGTH,
                            l_ElementNodeList[0].InnerText, "Name",
                                JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAGVALUE_TOOLONG_FOR_LS_PROF").Replace("%1", "name").Replace("%2",CIPRemoteConstants.MAX_HEADER_LENGTH.ToString())));
                        l_bReturnValue = false;
                    }
                    else
                    {
                        this.Name.Value = l_ElementNodeList[0].InnerText;
                    }
                }

                // Description is optional and read only when the GUID and Name steps succeeded. A
                // single element longer than MAX_DESCRIPTION_LENGTH adds an error and leaves
                // Description unchanged.
                if (l_bReturnValue)
                {
                    l_ElementNodeList = _LogsheetProfileNode.SelectNodes("./Description");
                    if ((l_ElementNodeList != null) && (l_ElementNodeList.Count > 0))
                    {
                        if (l_ElementNodeList.Count > 1)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.DUPLICATE_TAG,
                                "", "Description", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG_FOR_LS_PROF").Replace("%1", "description")));
                            l_bReturnValue = false;
                        }
                        else if (l_ElementNodeList[0].InnerText.Length > CIPRemoteConstants.MAX_DESCRIPTION_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERRORR, XMLReturnCode.Code.MAXIMUM_LENGTH,
                                l_ElementNodeList[0].InnerText, "Description",
                                 JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAGVALUE_TOOLONG_FOR_LS_PROF").Replace("%1", "description").Replace("%2",CIPRemoteConstants.MAX_DESCRIPTION_LENGTH.ToString())));
                        }
                        else
                        {
                            // The description text is stored exactly as it appears in the XML,
                            // without trimming.
                            this.Description.Value = l_ElementNodeList[0].InnerText;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }

            // True means no error-severity entry was recorded in the GUID or Name steps; warnings,
            // such as a missing GUID, still give true.
            return l_bReturnValue;
        }
}
        #endregion LogsheetMetadataProfile class
}
