/*
 * Represents a database-backed profile: a named and described set of user-field entries
 * (ProfileUFs) identified by a GUID. It moves that profile between objects, two XML layouts and
 * the Profile table. The definition methods (EncodeXMLV1/V2, DecodeXMLV1/V2) write or validate the
 * header and the list of field definitions, and V2 can merge into an element already in a
 * document. The data methods (EncodeDataXMLV1/V2, DecodeDataXMLV1/V2) write or read field values;
 * decoding matches each incoming value against ProfileUFs, so definitions must be loaded first,
 * and each value goes through ParseUFValue and ContainsValue. Problems come back as XMLReturnCode
 * lists, and exceptions are logged and turned into false, null or partial results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data.SqlClient;
using TorvoLinReturnCode;

using CLog = global::Log.CLog;
using CIpRemoteDb;

using RenlaNix;
using static RenlaNix.CUtilities;

using MetadataII;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using XMLReturnCode = RenlaNix.XMLReturnCode;
	/// <summary>
	/// The table name given here is the same one the static SQL queries at the end of the class use
	/// directly.
	/// </summary>
	[TableDBName("Profile")]
	[Serializable]
	public class Profile : DataObjectBase, IEquatable<Profile>, IXMLProfile, IXMLMetadataValues
	{
        /// <summary>
        /// Values are set explicitly, starting at zero for NotUsed, so each member keeps its number
        /// even if members are reordered.
        /// </summary>
        public enum UpdateType
        {
            NotUsed = 0,
            ChangeWithNoLoss = 1,
            ChangeWithLoss = 2,
        }

		#region Constants

        /// <summary>
        /// The binding tables are static, so one pair is shared by every Profile instance. The
        /// overridden properties below let the base class read and replace them without knowing the
        /// concrete type.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return IpdDataObject.Profile.s_PropertiesBinding; }
            set { IpdDataObject.Profile.s_PropertiesBinding = value; }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return IpdDataObject.Profile.s_DBPropertiesBinding; }
            set { IpdDataObject.Profile.s_DBPropertiesBinding = value; }
        }
        /// <summary>
        /// Also static, so assigning TableName on any instance changes it for all Profile objects.
        /// It starts empty until something sets it.
        /// </summary>
        static string s_TableName="";
        public override string TableName
        {
            get { return IpdDataObject.Profile.s_TableName; }
            set { IpdDataObject.Profile.s_TableName = value; }
        }

		#region XML Constants

        /// <summary>
        /// This is an attribute name, not an element name: EncodeXMLV2 writes the GUID as an
        /// attribute of the profile element, and DecodeXMLV2 and the merge test read it back from
        /// there.
        /// </summary>
        private const string XML_PROFILE_GUID = "GUID";

		//xml tag root header
		private const string XML_PROFILE_HEADER = "Header";

		/// <summary>
		/// These PascalCase names are the V2 tags. The V1 methods use lowercase,
		/// underscore-separated literals instead.
		/// </summary>
		private const string XML_PROFILE_PROFILE = "Profile";
		private const string XML_PROFILE_NAME = "Name";
		private const string XML_PROFILE_DESCRIPTION = "Description";
		private const string XML_PROFILE_USERFIELDS = "UserFields";

		/// <summary>
		/// Attribute checked on each encoded user-field element so that BOOLEAN-typed fields can be
		/// moved to the end of the list.
		/// </summary>
		private const string XML_PROFILE_TYPE = "Type";

		#endregion

		#endregion
		#region Data
        
		#region Server

		#region Data Members

		/// <summary>
		/// Each column is wrapped in a DataPrimitif and exposed through a get-only property, so
		/// callers change the stored Value in place rather than replacing the wrapper.
		/// </summary>
		protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        [FieldDBName(true, "CreationDate", false, false, false, false, false)]
        public DataPrimitif<DateTime> CreationDate
        {
            get { return m_CreationDate; }
        }

        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        /// <summary>
        /// Stored as a byte column but read and written through the ProfileTOBEDELETED enum.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> m_ToBeDeleted = new DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte>();
        [FieldDBName(true, "ToBeDeleted", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted
        {
            get { return m_ToBeDeleted; }
        }

        protected DataPrimitif<bool> m_Default = new DataPrimitif<bool>();
        [FieldDBName(true, "Default", false, true, false, false, false)]
        public DataPrimitif<bool> Default
        {
            get { return m_Default; }
        }

        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        [FieldDBName(true, "Type", false, true, false, false, false)]
        public DataPrimitif<byte> Type { get { return m_Type; } }

        protected DataPrimitif<int> m_GenericProfileID = new DataPrimitif<int>();
        [FieldDBName(true, "GenericProfileID", false, true, false, false, false)]
        public DataPrimitif<int> GenericProfileID { get { return m_GenericProfileID; } }

        /// <summary>
        /// Identity used across documents and the database. EncodeXMLV2 matches existing elements
        /// by it, and GetIDByGuid and LoadByGuid look rows up by it.
        /// </summary>
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }
        
        /// <summary>
        /// Not bound to a column. It is filled by the XML definition decoders, CloneEx or callers,
        /// and LoadByGuid leaves it null. The data decoders match incoming values against this
        /// list.
        /// </summary>
        private List<ProfileUFs> m_ProfileUFs;
        public List<ProfileUFs> ProfileUFs
        {
            get { return m_ProfileUFs; }
            set { m_ProfileUFs = value; }
        }

        /// <summary>
        /// Switches between user-field and automatic-keyword handling. It picks the container tag
        /// names in the V1 decoder and in both data encoders, and it is copied onto each ProfileUFs
        /// before that entry is decoded or encoded.
        /// </summary>
        private bool m_IsAutomaticKeyword;
        public bool IsAutomaticKeyword
        {
            get { return m_IsAutomaticKeyword; }
            set { m_IsAutomaticKeyword = value; }
        }
		#endregion

		#endregion

		#endregion

		#region Constructors
		
		/// <summary>
		/// The base constructor receives the table name. ProfileUFs is not created here and stays
		/// null until a decoder, CloneEx or a caller sets it.
		/// </summary>
		public Profile()
			: base("Profile", 0, 0)
		{			
		}

		#endregion

		#region Methods

		#region Inherited Methods

		public override byte[] ToByte()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(params byte[] _ByteData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

        /// <summary>
        /// Equality is whatever the base class compares; this method does not look at the
        /// ProfileUFs list. Any exception is logged and reported as not equal.
        /// </summary>
        public bool Equals(Profile other)
        {
            bool returnValue = false;
            try
            {
                returnValue = base.Equals(other);
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns a copy whose ProfileUFs is always a new list, even when the source list is null,
        /// filled with a Clone of each entry, so the two lists are separate objects. If
        /// CloneRecursif throws, null is returned. If an entry's Clone throws, the partly filled
        /// copy is returned after logging.
        /// </summary>
        public Profile CloneEx()
        {
            Profile clone = null;
            try
            {
                clone = (Profile)this.CloneRecursif();
                List<ProfileUFs> list = m_ProfileUFs;
                clone.m_ProfileUFs = new List<ProfileUFs>();
                if (list != null)
                {
                    foreach(ProfileUFs ufs in list)
                    {
                        clone.m_ProfileUFs.Add((ProfileUFs)ufs.Clone());
                    }
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return clone;
        }

        #region IXMLProfile Members

        /// <summary>
        /// Builds the V1 definition layout: a profile element with a header holding name and
        /// description, followed by user_fields when there is at least one entry. Each entry
        /// encodes itself through its own EncodeXMLV1. The element is created by _doc but not
        /// attached, so the caller must append it.
        /// </summary>
        public XmlNode EncodeXMLV1(IMetadataController _metadataCtrl,XmlDocument _doc)
        {
            XmlNode returnNode = null;
            try
            {
                returnNode = _doc.CreateElement("profile");
                //header
                XmlNode ProfileHeader = _doc.CreateElement("header");
                //name
                XmlElement subElem = _doc.CreateElement("name");
                XmlTools.SetElementValue(subElem, this.Name.Value);
                ProfileHeader.AppendChild(subElem);
                //description
                subElem = _doc.CreateElement("description");
                XmlTools.SetElementValue(subElem, this.Description.Value);
                ProfileHeader.AppendChild(subElem);

                returnNode.AppendChild(ProfileHeader);

                if (this.ProfileUFs != null && this.ProfileUFs.Count > 0)
                {
                    ProfileHeader = _doc.CreateElement("user_fields");
                    foreach (ProfileUFs ufs in this.ProfileUFs)
                    {
                        if (!ufs.Value.IsNull && ufs.Value.Value.Trim() != "")
                        {
                            ufs.UFProfileDefinition.FieldName.Value = ufs.Value.Value;
                        }
                        ProfileHeader.AppendChild(ufs.EncodeXMLV1(_metadataCtrl,_doc));
                    }
                    returnNode.AppendChild(ProfileHeader);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnNode;
        }

        /// <summary>
        /// These convenience overloads all end in the seven-argument EncodeXMLV2. They fill in an
        /// empty prefix and namespace, PascalCase tags and no merge target unless the caller
        /// supplies one.
        /// </summary>
        public XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            bool merged;
            return EncodeXMLV2(_metadataCtrl, _doc, null, out merged);
        }

        /// <summary>
        /// This is the only overload that exposes lowercase tag names, and it never merges.
        /// </summary>
        public XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc, bool _TagNameInLowerCase)
        {
            bool merged;
            return EncodeXMLV2(_metadataCtrl, _doc, null, "", "", out  merged, _TagNameInLowerCase);
        }

        public XmlNode EncodeXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            String _prefix,
            String _namespace)
        {
            bool merged;
            return EncodeXMLV2(_metadataCtrl, _doc, null, _prefix, _namespace, out  merged);
        }

        public XmlNode EncodeXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            XmlElement _parentElemToMergeWith,
            out bool _merged)
        {
            return EncodeXMLV2(_metadataCtrl, _doc, _parentElemToMergeWith, "", "", out _merged);
        }

        public XmlNode EncodeXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            XmlElement _parentElemToMergeWith,
            String _prefix,
            String _namespaceUri,
            out bool _merged)
        {
            return EncodeXMLV2(_metadataCtrl, _doc, _parentElemToMergeWith, _prefix, _namespaceUri, out _merged, false);
        }

        /// <summary>
        /// Produces the V2 definition element, either freshly built or by updating the matching
        /// element already under _parentElemToMergeWith. _merged tells the caller whether the
        /// returned element is already in the document. The GUID attribute, name and description
        /// are always rewritten from this object. The UserFields children are rebuilt from
        /// ProfileUFs, and each entry is offered its old element to merge with.
        /// </summary>
        public XmlNode EncodeXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            XmlElement _parentElemToMergeWith,
            String _prefix,
            String _namespaceUri,
            out bool _merged,
            bool _TagNameInLowerCase
            )
        {
            XmlElement returnNode = null;
            XmlNode subNodes = null;
            _merged = false;
            try
            {
                XmlElement profileElemInDoc = null;
                // An existing element with a GUID attribute is reused only when that GUID parses
                // and equals this.Guid. An element without the attribute is reused only when its
                // Header/Name text equals Name exactly. An element that fails its test is removed
                // from the parent, so it does not remain beside the newly built one.
                if (_parentElemToMergeWith != null)
                {
                    if (_TagNameInLowerCase) profileElemInDoc = XmlTools.SelectNode(_parentElemToMergeWith, XML_PROFILE_PROFILE.ToLower());
                    else profileElemInDoc = XmlTools.SelectNode(_parentElemToMergeWith, XML_PROFILE_PROFILE);
                    if (profileElemInDoc != null)
                    {
                        if (profileElemInDoc.HasAttribute(XML_PROFILE_GUID))
                        {
                            Guid profileDocGuid = System.Guid.Empty;
                            // An unparsable GUID leaves Empty, which the next test treats as a
                            // mismatch. The old element is then dropped instead of the exception
                            // escaping.
                            try { profileDocGuid = new Guid(profileElemInDoc.GetAttribute(XML_PROFILE_GUID)); }
                            catch { }
                            if (profileDocGuid == System.Guid.Empty || !this.Guid.Value.Equals(profileDocGuid))
                            {
                                profileElemInDoc.ParentNode.RemoveChild(profileElemInDoc);
                                profileElemInDoc = null;
                            }
                        }
                        else
                        {
                            XmlElement headerElemInDoc = XmlTools.SelectNode(profileElemInDoc, XML_PROFILE_HEADER);
                            XmlElement nameElemInDoc = headerElemInDoc == null ? null : XmlTools.SelectNode(headerElemInDoc, XML_PROFILE_NAME);
                            if(nameElemInDoc == null || nameElemInDoc.InnerText != this.Name.Value)
                            {
                                profileElemInDoc.ParentNode.RemoveChild(profileElemInDoc);
                                profileElemInDoc = null;
                            }
                        }
                    }
                }

                if (profileElemInDoc == null)
                {
                    if (_TagNameInLowerCase)
                        returnNode = _doc.CreateElement(_prefix, XML_PROFILE_PROFILE.ToLower(), _namespaceUri);
                    else
                        returnNode = _doc.CreateElement(_prefix, XML_PROFILE_PROFILE, _namespaceUri);
                }
                else
                {
                    _merged = true;
                    returnNode = profileElemInDoc;
                }

                // Format N writes the 32 hex digits without hyphens or braces. new Guid accepts
                // this form back, both in DecodeXMLV2 and in the merge test above.
                returnNode.SetAttribute(XML_PROFILE_GUID, this.Guid.Value.ToString("N"));

                // The header, Name and Description are requested with the flag !_merged, which is
                // true only for a freshly created profile element. In both cases their text is
                // then overwritten from this object.
                XmlElement headerElement = XmlTools.CreateOrUseExistingNode(_doc, returnNode, _prefix, XML_PROFILE_HEADER, _namespaceUri, !_merged);
                
                XmlElement subElem = XmlTools.CreateOrUseExistingNode(_doc, headerElement, _prefix, XML_PROFILE_NAME, _namespaceUri, !_merged);
                XmlTools.SetElementValue(subElem, this.Name.Value);
                
                subElem = XmlTools.CreateOrUseExistingNode(_doc, headerElement, _prefix, XML_PROFILE_DESCRIPTION, _namespaceUri, !_merged);
                XmlTools.SetElementValue(subElem, this.Description.Value);

                bool UserFieldsCreated = false;
                headerElement = XmlTools.CreateOrUseExistingNode(_doc, returnNode, _prefix, XML_PROFILE_USERFIELDS, _namespaceUri, !_merged, out UserFieldsCreated);

                XmlElement parentElemForSubs = null;
                // When merging, the old user-field elements are moved into a detached scratch
                // element, leaving the real container empty. Each ProfileUFs can then find its
                // previous element there. Any element that no entry reuses stays in the scratch
                // element and so is no longer in the document.
                if (_merged)
                {
                    parentElemForSubs = _doc.CreateElement(_prefix, XML_PROFILE_USERFIELDS, _namespaceUri);
                    while (headerElement.FirstChild != null)
                    {
                        parentElemForSubs.AppendChild(headerElement.FirstChild);
                    }
                    XmlTools.RemoveAllChildNodes(headerElement);
                }
                // Outside a merge parentElemForSubs is null, so every entry builds a new element.
                // An entry that returns null adds nothing.
                if (this.ProfileUFs != null && this.ProfileUFs.Count > 0)
                {
                    foreach(ProfileUFs ufs in this.ProfileUFs)
                    {
                        subNodes = ufs.EncodeXMLV2( _metadataCtrl, _doc, parentElemForSubs, _prefix, _namespaceUri, out UserFieldsCreated);
                        if (subNodes != null) headerElement.AppendChild(subNodes);
                    }
                }
                // Children are first copied into a list because AppendChild on a node already
                // present moves it, which would disturb iteration over the live ChildNodes
                // collection. Re-appending each BOOLEAN-typed element moves it to the end while
                // keeping the order within each group: [A text, B boolean, C text] becomes [A, C,
                // B]. The Type attribute test ignores case.
                List<XmlNode> headerChildren = new List<XmlNode>();
                foreach (XmlNode c in headerElement.ChildNodes) headerChildren.Add(c);
                foreach (XmlNode child in headerChildren)
                {
                    if (child is XmlElement)
                    {
                        XmlElement node = (XmlElement)child;
                        if (node.HasAttribute(XML_PROFILE_TYPE) && node.GetAttribute(XML_PROFILE_TYPE).Equals("BOOLEAN", StringComparison.OrdinalIgnoreCase))
                        {
                            headerElement.AppendChild(node);
                        }
                    }
                }
                // A UserFields element left with no children is removed, so a profile without
                // entries has no UserFields tag, whether it was new or merged.
                if (headerElement.ChildNodes.Count == 0)
                {
                    headerElement.ParentNode.RemoveChild(headerElement);
                }
            }
            catch (Exception ex)
            {
                // On failure the element as built so far, or null, is returned, and _merged may
                // already be true.
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnNode;
        }

        /// <summary>
        /// Decodes with the header checked. Pass false to the three-argument form to read only the
        /// field list and keep the current Name and Description.
        /// </summary>
        public bool DecodeXMLV1(
            XmlNode _ProfileElement,
            out List<XMLReturnCode> _errors
            )
        {
            return DecodeXMLV1(_ProfileElement, out _errors, true);
        }

        /// <summary>
        /// Validates and loads the V1 definition layout. The header check needs exactly one header
        /// and one non-empty name no longer than MAX_HEADER_LENGTH, plus at most one description
        /// within MAX_DESCRIPTION_LENGTH. The field list must be a single non-empty user_fields or
        /// automatic_keywords element, depending on IsAutomaticKeyword. Every problem is added to
        /// _errors, and false is returned on any header or container error, an unknown child tag or
        /// an exception.
        /// </summary>
        public bool DecodeXMLV1(
            XmlNode _ProfileElement,
            out List<XMLReturnCode> _errors,
            bool _decodeHeader
            )
        {
            bool returnValue = true;
            _errors = new List<XMLReturnCode>();
            try
            {
                XmlNode headerElement = null;
                if (_decodeHeader)
                {
                    // The relative XPath counts only direct children named exactly header. A
                    // header nested deeper or written in another case is reported as missing.
                    XmlNodeList subNodes = _ProfileElement.SelectNodes("./header");
                    if (subNodes.Count == 0)
                    {
                        // Messages come from resource strings whose %1, %2 and %3 markers are
                        // replaced with the tag name, the profile's current Name (still the old
                        // one at this point) and the length limit.
                        _errors.Add(new XMLReturnCode(
                            XMLReturnCode.Severity.ERROR,
                            XMLReturnCode.Code.XML_SUB_TAG_MISSING,
                            "",
                            "header",
                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", "header").Replace("%2", this.Name.Value)));
                        returnValue = false;
                    }
                    else if (subNodes.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(
                            XMLReturnCode.Severity.ERROR,
                            XMLReturnCode.Code.XML_DUPLICATED_TAG,
                            "",
                            "header",
                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", "header").Replace("%2", this.Name.Value)));
                        returnValue = false;
                    }
                    else
                    {
                        headerElement = subNodes[0];
                    }
                    if (headerElement != null)
                    {
                        subNodes = headerElement.SelectNodes("./name");
                        if (subNodes.Count == 0)
                        {
                            _errors.Add(new XMLReturnCode(
                                XMLReturnCode.Severity.ERROR,
                                XMLReturnCode.Code.XML_SUB_TAG_MISSING,
                                "",
                                "name",
                                JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", "name").Replace("%2", this.Name.Value)));
                            returnValue = false;
                        }
                        else if (subNodes.Count > 1)
                        {
                            _errors.Add(new XMLReturnCode(
                                XMLReturnCode.Severity.ERROR,
                                XMLReturnCode.Code.XML_DUPLICATED_TAG,
                                "",
                                "name",
                                JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", "name").Replace("%2", this.Name.Value)));
                            returnValue = false;
                        }
                        else
                        {
                            string subElemValue = subNodes[0].InnerText.Trim();
                            if (subElemValue == "")
                            {
                                _errors.Add(new XMLReturnCode(
                                    XMLReturnCode.Severity.ERROR,
                                    XMLReturnCode.Code.XML_TAG_IS_EMPTY,
                                    "",
                                    "name",
                                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_EMPTY_TAG").Replace("%1", "name").Replace("%2", this.Name.Value)));
                                returnValue = false;
                            }
                            else
                            {
                                // A too-long name is still stored in Name even though an error is
                                // recorded and false will be returned. The description and field
                                // list are then skipped by the returnValue tests.
                                if (subElemValue.Length > CIPRemoteConstants.MAX_HEADER_LENGTH)
                                {
                                    _errors.Add(new XMLReturnCode(
                                        XMLReturnCode.Severity.ERROR,
                                        XMLReturnCode.Code.XML_TAG_TOO_LONG,
                                        subElemValue,
                                        "name",
                                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_TOO_LONG").Replace("%1", "name").Replace("%2", this.Name.Value).Replace("%3", CIPRemoteConstants.MAX_HEADER_LENGTH.ToString())));
                                    returnValue = false;
                                }
                                this.Name.Value = subElemValue;
                            }
                        }
                    }
                    // This test also guards the dereference below. returnValue is false whenever
                    // the header was missing or duplicated, which are the only cases where
                    // headerElement stays null.
                    if (returnValue)
                    {
                        subNodes = headerElement.SelectNodes("./description");
                        // Description is optional. No element leaves the current Description
                        // untouched, and an empty element stores an empty string.
                        if (subNodes.Count > 1)
                        {
                            _errors.Add(new XMLReturnCode(
                                XMLReturnCode.Severity.ERROR,
                                XMLReturnCode.Code.XML_DUPLICATED_TAG,
                                "",
                                "description",
                                JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", "description").Replace("%2", this.Name.Value)));
                            returnValue = false;
                        }
                        else if (subNodes.Count == 1)
                        {
                            string subElemValue = subNodes[0].InnerText.Trim();
                            if (subElemValue.Length > CIPRemoteConstants.MAX_DESCRIPTION_LENGTH)
                            {
                                _errors.Add(new XMLReturnCode(
                                    XMLReturnCode.Severity.ERROR,
                                    XMLReturnCode.Code.XML_TAG_TOO_LONG,
                                    subElemValue,
                                    "description",
                                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_TOO_LONG").Replace("%1", "description").Replace("%2", this.Name.Value).Replace("%3", CIPRemoteConstants.MAX_DESCRIPTION_LENGTH.ToString())));
                                returnValue = false;
                            }
                            else
                            {
                                this.Description.Value = subElemValue;
                            }
                        }
                    }
                }
                if (returnValue)
                {
                    XmlNodeList subNodes = null;
                    // The container tag follows IsAutomaticKeyword, but the error entries below
                    // name user_fields in both cases.
                    if (!m_IsAutomaticKeyword)
                        subNodes = _ProfileElement.SelectNodes("./user_fields");
                    else
                        subNodes = _ProfileElement.SelectNodes("./automatic_keywords");
                    if (subNodes.Count == 0)
                    {
                        _errors.Add(new XMLReturnCode(
                            XMLReturnCode.Severity.ERROR,
                            XMLReturnCode.Code.XML_SUB_TAG_MISSING,
                            "",
                            "user_fields",
                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", "user_fields").Replace("%2", this.Name.Value)));
                        returnValue = false;
                    }
                    else if (subNodes.Count > 1)
                    {
                        _errors.Add(new XMLReturnCode(
                            XMLReturnCode.Severity.ERROR,
                            XMLReturnCode.Code.XML_DUPLICATED_TAG,
                            "",
                            "user_fields",
                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", "user_fields").Replace("%2", this.Name.Value)));
                        returnValue = false;
                    }
                    else if (subNodes[0].ChildNodes.Count == 0)
                    {
                        _errors.Add(new XMLReturnCode(
                            XMLReturnCode.Severity.ERROR,
                            XMLReturnCode.Code.XML_USER_FIELDS_NO_DATA,
                            "",
                            "user_fields",
                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_NO_DATA").Replace("%1", this.Name.Value)));
                        returnValue = false;
                    }
                    else
                    {
                        // The previous list is replaced, not merged, as soon as the container
                        // passes its checks.
                        this.ProfileUFs = new List<ProfileUFs>();
                        foreach (XmlNode node in subNodes[0].ChildNodes)
                        {
                            // Names are compared in upper case, so user_field, USER_FIELD and
                            // User_Field are all accepted, and either kind is taken whatever
                            // IsAutomaticKeyword says. An unknown tag makes the method return
                            // false, but the loop carries on so that all errors are collected.
                            if (node.LocalName.ToUpper() != "USER_FIELD" && node.LocalName.ToUpper() != "AUTOMATIC_KEYWORD")
                            {
                                _errors.Add(new XMLReturnCode(
                                    XMLReturnCode.Severity.ERROR,
                                    XMLReturnCode.Code.XML_UNKNOWN_TAG,
                                    "",
                                    node.Name,
                                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_INVALID").Replace("%1", "user_field").Replace("%2", this.Name.Value)));
                                returnValue = false;
                            }
                            else
                            {
                                ProfileUFs ufs = new ProfileUFs();
                                ufs.IsAutomaticKeyword = m_IsAutomaticKeyword;
                                List<XMLReturnCode> errorsInElem = new List<XMLReturnCode>();
                                // A child that fails to decode is left out of ProfileUFs and each
                                // of its messages gets a profile-level prefix. It does not by
                                // itself turn the method's result to false. Messages from children
                                // that decode correctly, such as warnings, are passed on
                                // unchanged.
                                if (!ufs.DecodeXMLV1((XmlElement)node, out errorsInElem))
                                {
                                    string profileName = this.Name.Value;
                                    for (int i = 0; i < errorsInElem.Count; i++)
                                    {
                                        errorsInElem[i].Description = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_COULD_NOT_IMPORT").Replace("%1", profileName) + errorsInElem[i].Description;
                                    }
                                }
                                else
                                {
                                    this.ProfileUFs.Add(ufs);
                                }
                                _errors.AddRange(errorsInElem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// V2 counterpart of DecodeXMLV1, using the PascalCase tags found through
        /// XmlTools.SelectNodes. _Node must be an XmlElement: the cast sits before the try block,
        /// so any other node type raises to the caller instead of being logged. The header is
        /// always decoded here; there is no flag to skip it.
        /// </summary>
        public bool DecodeXMLV2(
			XmlNode _Node,
			out List<XMLReturnCode> _errors
			)
		{
			bool returnValue = true;
			_errors = new List<XMLReturnCode>();
            XmlElement profileNode = (XmlElement)_Node;
			try
			{
				XmlElement headerNode = null;
				List<XmlElement> subNodes = XmlTools.SelectNodes(profileNode, Profile.XML_PROFILE_HEADER);
				if (subNodes.Count == 0)
				{
					_errors.Add(new XMLReturnCode(
						XMLReturnCode.Severity.ERROR,
						XMLReturnCode.Code.XML_SUB_TAG_MISSING,
						"",
						Profile.XML_PROFILE_HEADER,
						JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", "header").Replace("%2", this.Name.Value)));
					returnValue = false;
				}
				else if (subNodes.Count > 1)
				{
					_errors.Add(new XMLReturnCode(
						XMLReturnCode.Severity.ERROR,
						XMLReturnCode.Code.XML_DUPLICATED_TAG,
						"",
                        Profile.XML_PROFILE_HEADER,
						JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", "header").Replace("%2", this.Name.Value)));
					returnValue = false;
				}
				else
				{
					headerNode = subNodes[0];
				}
				
				// Same name and description rules as V1, including storing an over-long name while
				// reporting it.
				if (headerNode != null)
				{
					subNodes = XmlTools.SelectNodes(headerNode, Profile.XML_PROFILE_NAME);
					if (subNodes.Count == 0)
					{
						_errors.Add(new XMLReturnCode(
							XMLReturnCode.Severity.ERROR,
							XMLReturnCode.Code.XML_SUB_TAG_MISSING,
							"",
							Profile.XML_PROFILE_NAME,
							JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", Profile.XML_PROFILE_NAME).Replace("%2", this.Name.Value)));
						returnValue = false;
					}
					else if (subNodes.Count > 1)
					{
						_errors.Add(new XMLReturnCode(
							XMLReturnCode.Severity.ERROR,
							XMLReturnCode.Code.XML_DUPLICATED_TAG,
							"",
							Profile.XML_PROFILE_NAME,
							JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", Profile.XML_PROFILE_NAME).Replace("%2", this.Name.Value)));
						returnValue = false;
					}
					else
					{
						string subElemValue = subNodes[0].InnerText.Trim();
						if (subElemValue == "")
						{
							_errors.Add(new XMLReturnCode(
								XMLReturnCode.Severity.ERROR,
								XMLReturnCode.Code.XML_TAG_IS_EMPTY,
								"",
								Profile.XML_PROFILE_NAME,
								JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_EMPTY_TAG").Replace("%1", Profile.XML_PROFILE_NAME).Replace("%2", this.Name.Value)));
							returnValue = false;
						}
						else
						{
							if (subElemValue.Length > CIPRemoteConstants.MAX_HEADER_LENGTH)
							{
								_errors.Add(new XMLReturnCode(
									XMLReturnCode.Severity.ERROR,
									XMLReturnCode.Code.XML_TAG_TOO_LONG,
									subElemValue,
									Profile.XML_PROFILE_NAME,
									JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_TOO_LONG").Replace("%1", Profile.XML_PROFILE_NAME).Replace("%2", this.Name.Value).Replace("%3", CIPRemoteConstants.MAX_HEADER_LENGTH.ToString())));
								returnValue = false;
							}
							this.Name.Value = subElemValue;
						}
					}
					if (returnValue)
					{
						subNodes = XmlTools.SelectNodes(headerNode, Profile.XML_PROFILE_DESCRIPTION);
						if (subNodes.Count > 1)
						{
							_errors.Add(new XMLReturnCode(
								XMLReturnCode.Severity.ERROR,
								XMLReturnCode.Code.XML_DUPLICATED_TAG,
								"",
								Profile.XML_PROFILE_DESCRIPTION,
								JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", Profile.XML_PROFILE_DESCRIPTION).Replace("%2", this.Name.Value)));
							returnValue = false;
						}
						else if (subNodes.Count == 1)
						{
							string subElemValue = subNodes[0].InnerText.Trim();
							if (subElemValue.Length > CIPRemoteConstants.MAX_DESCRIPTION_LENGTH)
							{
								_errors.Add(new XMLReturnCode(
									XMLReturnCode.Severity.ERROR,
									XMLReturnCode.Code.XML_TAG_TOO_LONG,
									subElemValue,
									Profile.XML_PROFILE_DESCRIPTION,
									JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_TOO_LONG").Replace("%1", Profile.XML_PROFILE_DESCRIPTION).Replace("%2", this.Name.Value).Replace("%3", CIPRemoteConstants.MAX_DESCRIPTION_LENGTH.ToString())));
								returnValue = false;
							}
							else
							{
								this.Description.Value = subElemValue;
							}
						}
					}
				}

                // The GUID is read even when the header checks failed. A missing attribute is only
                // a warning and keeps the current Guid. A value new Guid cannot parse throws into
                // the catch and makes the result false.
                if(profileNode.HasAttribute(XML_PROFILE_GUID))
                {
                    this.Guid.Value = new Guid(profileNode.GetAttribute(XML_PROFILE_GUID));
                }
                else
                {
                    _errors.Add(new XMLReturnCode(
						XMLReturnCode.Severity.WARN,
						XMLReturnCode.Code.XML_SUB_TAG_MISSING,
						"",
                        XML_PROFILE_GUID,
						JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", XML_PROFILE_GUID).Replace("%2", this.Name.Value)));
                }

				if (returnValue)
				{

                    // Exactly one non-empty UserFields element is required. The error messages
                    // give UserField as the tag name.
                    subNodes = XmlTools.SelectNodes(profileNode, Profile.XML_PROFILE_USERFIELDS);
					if (subNodes.Count == 0)
					{
						_errors.Add(new XMLReturnCode(
							XMLReturnCode.Severity.ERROR,
							XMLReturnCode.Code.XML_SUB_TAG_MISSING,
							"",
							Profile.XML_PROFILE_USERFIELDS,
							JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_MISSING").Replace("%1", "UserField").Replace("%2", this.Name.Value)));
						returnValue = false;
					}
					else if (subNodes.Count > 1)
					{
						_errors.Add(new XMLReturnCode(
							XMLReturnCode.Severity.ERROR,
							XMLReturnCode.Code.XML_DUPLICATED_TAG,
							"",
							Profile.XML_PROFILE_USERFIELDS,
							JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_DUPLICATE_TAG").Replace("%1", "UserField").Replace("%2", this.Name.Value)));
						returnValue = false;
					}
					else if (subNodes[0].ChildNodes.Count == 0)
					{
						_errors.Add(new XMLReturnCode(
							XMLReturnCode.Severity.ERROR,
							XMLReturnCode.Code.XML_USER_FIELDS_NO_DATA,
							"",
							"user_fields",
							JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_NO_DATA").Replace("%1", this.Name.Value)));
						returnValue = false;
					}
					else
					{
						this.ProfileUFs = new List<ProfileUFs>();
						foreach(XmlNode node in subNodes[0].ChildNodes)
						{
							// Unlike V1, the child name must match UserField exactly, case
							// included, and there is no automatic-keyword variant. Failing
							// children are handled as in V1: left out, prefixed, and not by
							// themselves failing the profile.
							if (node.LocalName != "UserField")
							{
                                _errors.Add(new XMLReturnCode(
                                    XMLReturnCode.Severity.ERROR,
                                    XMLReturnCode.Code.XML_UNKNOWN_TAG,
                                    "",
                                    "UserField",
                                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_TAG_INVALID").Replace("%1", "UserField").Replace("%2", this.Name.Value)));
                                returnValue = false;
							}
							else
							{
								ProfileUFs ufs = new ProfileUFs();
								List<XMLReturnCode> errorsInElem = new List<XMLReturnCode>();
								if (!ufs.DecodeXMLV2(node, out errorsInElem))
								{
									string profileName = this.Name.Value;

									for (int i = 0; i < errorsInElem.Count; i++)
									{
										errorsInElem[i].Description = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_COULD_NOT_IMPORT").Replace("%1", profileName) + errorsInElem[i].Description;
									}
								}
								else
								{
									this.ProfileUFs.Add(ufs);
								}
								_errors.AddRange(errorsInElem);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
                CLog.Log.AddException(m_LogType, ex);
				returnValue = false;
			}
			return returnValue;
		}

        #endregion

        #region Data

        /// <summary>
        /// Writes the value layout for at most the first 6 entries in automatic-keyword mode, or
        /// the first 10 otherwise, and skips the rest; with 12 entries only entries 1 to 10 are
        /// encoded. Each entry is set to the profile's IsAutomaticKeyword before it encodes itself.
        /// The container (Auto_Keywords or UserFields) is returned even if some entries produce
        /// nothing.
        /// </summary>
        public XmlNode EncodeDataXMLV1(IMetadataController _metadataCtrl,XmlDocument _doc)
        {
            XmlNode returnNode = null;
            XmlNode ufNode = null;
            int autoKeywordCount = 0;
            int ufCount = 0;
            try
            {
                ufNode = m_IsAutomaticKeyword ? _doc.CreateElement("Auto_Keywords") : _doc.CreateElement(Profile.XML_PROFILE_USERFIELDS);

                // A null ProfileUFs throws at this foreach into the catch, which logs it and still
                // returns the empty container.
                foreach (ProfileUFs ufs in this.ProfileUFs)
                {
                    if (this.IsAutomaticKeyword)
                    {
                        if (autoKeywordCount >= 6)
                            continue;
                        else
                            autoKeywordCount++;
                    }
                    else
                    {
                        if (ufCount >= 10)
                            continue;
                        else
                            ufCount++;
                    }

                    returnNode = null;
                    ufs.IsAutomaticKeyword = m_IsAutomaticKeyword;
                    returnNode = ufs.EncodeDataXMLV1(_metadataCtrl, _doc);
                    if (returnNode != null)
                        ufNode.AppendChild(returnNode);
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ufNode;
        }

        /// <summary>
        /// These overloads fill defaults into the eight-argument form: empty prefix and namespace,
        /// no merge target, PascalCase names, and the namespace applied to the container. Their
        /// parameter order differs from EncodeXMLV2, with prefix and namespace coming before the
        /// merge target.
        /// </summary>
        public XmlNode EncodeDataXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc)
        {
            bool merged;
            return EncodeDataXMLV2(_metadataCtrl, _doc, null, out merged);
        }

        public XmlNode EncodeDataXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            String _prefix,
            String _namespace)
        {
            bool merged;
            return EncodeDataXMLV2(_metadataCtrl, _doc, _prefix, _namespace, null, out merged, false, false);
        }

        public XmlNode EncodeDataXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            String _prefix,
            String _namespace,
            bool _TagNameInLowerCase
            )
        {
            bool merged;
            return EncodeDataXMLV2(_metadataCtrl, _doc, _prefix, _namespace, null, out merged, _TagNameInLowerCase,false);
        }

        public XmlNode EncodeDataXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            String _prefix,
            String _namespace,
            bool _TagNameInLowerCase,
            bool _nsNotInRootName
            )
        {
            bool merged;
            return EncodeDataXMLV2(_metadataCtrl, _doc, _prefix, _namespace, null, out merged, _TagNameInLowerCase,_nsNotInRootName);
        }

        public XmlNode EncodeDataXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            XmlElement _parentElemToMergeWith,
            out bool _merged)
        {
            return EncodeDataXMLV2(_metadataCtrl, _doc, "", "", _parentElemToMergeWith, out _merged, false, false);
        }

        public XmlNode EncodeDataXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            String _prefix,
            string _namespaceUri,
            XmlElement _parentElemToMergeWith,
            out bool _merged)
        {
            return EncodeDataXMLV2(_metadataCtrl, _doc, _prefix, _namespaceUri, _parentElemToMergeWith, out _merged, false,false);
        }

        public XmlNode EncodeDataXMLV2(
            IMetadataController _metadataCtrl,
            XmlDocument _doc,
            String _prefix,
            string _namespaceUri,
            XmlElement _parentElemToMergeWith,
            out bool _merged,
            bool _TagNameInLowerCase
            )
        {
            return EncodeDataXMLV2(_metadataCtrl, _doc, _prefix, _namespaceUri, _parentElemToMergeWith, out _merged, _TagNameInLowerCase,false);
        }

        /// <summary>
        /// Builds or refreshes the value container, named UserFields or AutomaticKeywords by mode
        /// and optionally lowercased. A container that XmlTools.SelectNode finds under
        /// _parentElemToMergeWith is reused and _merged is set. Its old children move to a detached
        /// scratch element so each entry's EncodeDataXMLV2 can merge with its previous element, as
        /// in EncodeXMLV2. Unlike EncodeXMLV2, an empty container is kept.
        /// </summary>
        public XmlNode EncodeDataXMLV2(
            IMetadataController _metadataCtrl, 
            XmlDocument _doc,
            String _prefix, 
            string _namespaceUri, 
            XmlElement _parentElemToMergeWith, 
            out bool _merged, 
            bool _TagNameInLowerCase,
            bool _nsNotInRootName
            )
        {
            XmlNode returnNode = null;
            XmlElement ufNode = null;

            _merged = false;
            try
            {
                string nodeName = m_IsAutomaticKeyword ? "AutomaticKeywords" : Profile.XML_PROFILE_USERFIELDS;
                if (_TagNameInLowerCase)
                {
                    nodeName = nodeName.ToLower();
                }
                if (_parentElemToMergeWith != null)
                {
                    ufNode = XmlTools.SelectNode(_parentElemToMergeWith, nodeName);
                }
                if (ufNode == null)
                {
                    // _nsNotInRootName affects only a newly created container. Entries and the
                    // scratch element still get _prefix and _namespaceUri.
                    if (_nsNotInRootName)
                    {
                        ufNode = _doc.CreateElement(nodeName);
                    }
                    else
                    {
                        ufNode = _doc.CreateElement(_prefix, nodeName, _namespaceUri);
                    }
                }
                else
                {
                    _merged = true;
                }

                XmlElement parentElemForSubs = null;
                if (_merged)
                {
                    parentElemForSubs = _doc.CreateElement(_prefix, nodeName, _namespaceUri);
                    while (ufNode.FirstChild != null)
                    {
                        parentElemForSubs.AppendChild(ufNode.FirstChild);
                    }
                    XmlTools.RemoveAllChildNodes(ufNode);
                }
                // Each entry takes the profile's mode before encoding. Its own merge flag is read
                // into ufMerged and not passed on.
                if (this.ProfileUFs != null && this.ProfileUFs.Count > 0)
                {
                    foreach (ProfileUFs ufs in this.ProfileUFs)
                    {
                        returnNode = null;
                        ufs.IsAutomaticKeyword = m_IsAutomaticKeyword;
                        bool ufMerged;
                        returnNode = ufs.EncodeDataXMLV2(_metadataCtrl, _doc, _prefix, _namespaceUri, parentElemForSubs, out ufMerged);
                        if (returnNode != null)
                            ufNode.AppendChild(returnNode);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Returns the container, not the last entry's node. After an exception it may be null
            // or partly filled.
            return ufNode;
        }

        /// <summary>
        /// Applies a V1 value block to the fields already in ProfileUFs, so the definitions must be
        /// loaded first. Each child is decoded into a temporary ProfileUFs and matched to a defined
        /// field by FieldName. The matched field's value is replaced by the output of ParseUFValue.
        /// </summary>
        public bool DecodeDataXMLV1(XmlNode _UFElement, out List<XMLReturnCode> _errors)
        {
            bool returnValue = false;
            _errors = new List<XMLReturnCode>();
            try
            {
                // The name test ignores case. Any other element returns false with no errors. The
                // V1 automatic-keyword name has an underscore and the V2 one does not.
                if (_UFElement.LocalName.ToLower() == Profile.XML_PROFILE_USERFIELDS.ToLower() || _UFElement.LocalName.ToLower() == "auto_keywords")
                {
                    ProfileUFs ufs;
                    List<XMLReturnCode> errorsInElem = new List<XMLReturnCode>();
                    bool valueFound = false;

                    foreach (XmlNode node in _UFElement.ChildNodes)
                    {

                        ufs = new ProfileUFs();
                        // returnValue is overwritten for every child, so the method returns the
                        // outcome of the last child decoded or parsed. An element with no children
                        // returns false.
                        returnValue = ufs.DecodeDataXMLV1(node, out errorsInElem);
                        if (returnValue)
                        {
                            valueFound = false;
                            foreach (ProfileUFs profileUf in this.ProfileUFs)
                            {
                                if (profileUf.UFProfileDefinition.FieldName.Value == ufs.UFProfileDefinition.FieldName.Value)
                                {
                                    // The UF field type is always ignored. The type is often defined in the USER_AREA_HEADER
                                    ufs.UFProfileDefinition.FieldType.Value = profileUf.UFProfileDefinition.FieldType.Value;
                                        valueFound = true;
                                        string parsedValue = "";
                                        List<XMLReturnCode> parseErrors ;
                                        // Validation uses the defined field's own definition and
                                        // combo list, not the incoming ones. Parse messages are
                                        // kept only when parsing fails, so a Text truncation
                                        // warning is not reported here.
                                        returnValue = ParseUFValue(profileUf, profileUf.UFProfileDefinition, profileUf.UFComboFieldValueList, ufs.Value.Value, out parsedValue, out parseErrors);
                                        if (returnValue)
                                        {
                                            profileUf.Value.Value = parsedValue;
                                        }
                                        else
                                        {
                                            _errors.AddRange(parseErrors);
                                        }
                                        break;
                                }
                            }
                            // A value for a field name the profile does not define is skipped with
                            // a warning.
                            if (!valueFound)
                            {
                                _errors.Add(new XMLReturnCode(
                                    XMLReturnCode.Severity.WARN,
                                    XMLReturnCode.Code.XML_UNKNOWN_METADATA,
                                    ufs.UFProfileDefinition.FieldName.Value,
                                    Profile.XML_PROFILE_HEADER,
                                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_NO_UF_DEFINITION").Replace("%1", ufs.UFProfileDefinition.FieldName.Value)));
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// V2 value decoder. The element must be named UserFields or AutomaticKeywords, ignoring
        /// case. A child matches a defined field only when both FieldName and FieldType agree. When
        /// ProfileUFs is null or empty, children are decoded but nothing is stored and no
        /// unknown-field warning is raised.
        /// </summary>
        public bool DecodeDataXMLV2(XmlNode _UFElement, out List<XMLReturnCode> _errors)
        {
            bool returnValue = false;
            _errors = new List<XMLReturnCode>();
            try
            {
                if (_UFElement.LocalName.ToLower() == Profile.XML_PROFILE_USERFIELDS.ToLower() || _UFElement.LocalName.ToLower() == "automatickeywords")
                {
                    ProfileUFs ufs;
                    List<XMLReturnCode> errorsInElem = new List<XMLReturnCode>();
                    bool valueFound = false;
                    
                    foreach (XmlNode node in _UFElement.ChildNodes)
                    {

                        ufs = new ProfileUFs();
                        returnValue = ufs.DecodeDataXMLV2(node, out errorsInElem);
                        if (returnValue)
                        {
                            valueFound = false;
                            if (this.ProfileUFs != null && this.ProfileUFs.Count > 0)
                            {
                                foreach (ProfileUFs profileUf in this.ProfileUFs)
                                {
                                    if (profileUf.UFProfileDefinition.FieldName.Value == ufs.UFProfileDefinition.FieldName.Value
                                        && profileUf.UFProfileDefinition.FieldType.Value == ufs.UFProfileDefinition.FieldType)
                                    {
                                        valueFound = true;
                                        string parsedValue = "";
                                        List<XMLReturnCode> parseErrors;
                                        // Unlike V1, messages from a successful parse are also
                                        // passed on, so a truncated Text value is stored and its
                                        // warning reported.
                                        returnValue = ParseUFValue(profileUf, profileUf.UFProfileDefinition, profileUf.UFComboFieldValueList, ufs.Value.Value, out parsedValue, out parseErrors);
                                        if (returnValue)
                                        {
                                            profileUf.Value.Value = parsedValue;
                                            if (parseErrors.Count > 0)
                                            {
                                                _errors.AddRange(parseErrors);
                                            }
                                            break;
                                        }
                                        else
                                        {
                                            _errors.AddRange(parseErrors);
                                        }
                                        break;
                                    }
                                }

                                if (!valueFound)
                                {
                                    _errors.Add(new XMLReturnCode(
                                        XMLReturnCode.Severity.WARN,
                                        XMLReturnCode.Code.XML_UNKNOWN_METADATA,
                                        ufs.UFProfileDefinition.FieldName.Value,
                                        Profile.XML_PROFILE_HEADER,
                                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_PROFILE_NO_UF_DEFINITION").Replace("%1", ufs.UFProfileDefinition.FieldName.Value)));
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Checks one raw string against a field definition and returns the string to store. false
        /// means the value must not be stored, and _errors says why. Empty input gets a type
        /// default: Date becomes the current date, Integer becomes "0", Timecode becomes
        /// TimeCode.Empty in its database form, and Text and Memo become "". Accepted Date and
        /// Integer strings are returned as given, not reformatted.
        /// </summary>
        private bool ParseUFValue(ProfileUFs _ProfileUFs, UFProfileDefinition _definition, List<UFComboFieldValue> _ComboSpecificPredefinedValues, string _value, out string returnValue, out List<XMLReturnCode> _errors )
        {
            bool returnBool = true;
            returnValue = string.Empty;
            _errors = new List<XMLReturnCode>();
            try
            {
                // A field type with no case here falls out of the switch as success with an empty
                // string.
                switch (_definition.FieldType.Value)
                {
                    case CIPRemoteConstants.UFType.Combo:
                        // Null or empty is accepted and returned unchanged. Any other value must
                        // be in the combo list, and ContainsValue may add it there, so the value
                        // is rejected only when ContainsValue can neither find nor add it.
                        if (_value != null && _value != "" && !ContainsValue(_ProfileUFs, _value, _ComboSpecificPredefinedValues))
                        {
                            _errors.Add(new XMLReturnCode(
                            XMLReturnCode.Severity.ERROR,
                            XMLReturnCode.Code.XML_VALUE_INVALID,
                            _value,
                            "Default",
                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_INVALID").Replace("%1", "Default").Replace("%2", _definition.FieldName.Value)));
                            returnBool = false;
                        }
                        else
                            returnValue = _value;
                        break;
                    case CIPRemoteConstants.UFType.Date:
                        if (_value == null || _value == "")
                        {
                            // An empty date is replaced with today's date in CUtil's date-string
                            // form.
                            returnValue = CUtil.DateTimeToDateString(DateTime.Now);
                        }
                        else
                        {

                            DateTime myDate = new DateTime();
                            if (!CUtil.DateStringToDateTime(_value, out myDate))
                            {
                                _errors.Add(new XMLReturnCode(
                                    XMLReturnCode.Severity.ERROR,
                                    XMLReturnCode.Code.XML_VALUE_INVALID,
                                    _value,
                                    "Default",
                                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_INVALID").Replace("%1", "Default").Replace("%2", _definition.FieldName.Value)));
                                returnBool = false;
                            }
                            else
                                returnValue =  _value; 
                        }
                        break;
                    case CIPRemoteConstants.UFType.Integer:
                        int vInt = 0;
                        if (_value == null || _value == "")
                        {
                            _value = "0";
                            returnValue = _value;
                        }
                        else
                        {
                            // int.TryParse decides validity but the original text is stored. "+7"
                            // passes and is kept as "+7", while a value beyond the int range, such
                            // as 9999999999, is rejected.
                            if (!int.TryParse(_value, out vInt))
                            {
                                _errors.Add(new XMLReturnCode(
                                XMLReturnCode.Severity.ERROR,
                                XMLReturnCode.Code.XML_VALUE_INVALID,
                                _value,
                                "Default",
                                JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_INVALID").Replace("%1", "Default").Replace("%2", _definition.FieldName.Value)));
                                returnBool = false;
                            }
                            else
                                returnValue =  _value;
                        }
                        break;
                    case CIPRemoteConstants.UFType.Timecode:
                        TimeCode tc = new TimeCode();
                        if (_value == null || _value == "")
                        {
                            tc = TimeCode.Empty;
                        }
                        else
                        {
                            // A semicolon anywhere in the value selects the NTSC video format,
                            // otherwise PAL, before parsing.
                            tc.SetVideoFormat(_value.Contains(";")?CIPRemoteConstants.LSM_Video.LSM_VIDEO_NTSC:CIPRemoteConstants.LSM_Video.LSM_VIDEO_PAL);
                            // Any value containing -- is treated as an empty timecode rather than
                            // an error.
                            if (_value.Contains("--"))
                            {
                                tc = TimeCode.Empty;
                            }
                            else
                            {

                                if (!tc.hhmmssff2tc(_value))
                                {
                                    _errors.Add(new XMLReturnCode(
                                    XMLReturnCode.Severity.ERROR,
                                    XMLReturnCode.Code.XML_VALUE_INVALID,
                                    _value,
                                    "Default",
                                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_INVALID").Replace("%1", "Default").Replace("%2", _definition.FieldName.Value)));
                                    returnBool = false;
                                }
                                else
                                {
                                    tc.SetDate(new DateTime(1970, 1, 2));
                                }
                            }
                        }
                        // Every timecode branch ends here. On a parse failure ToDB is still
                        // computed, but false is returned, and the decoders store the value only
                        // on success.
                        returnValue = tc.ToDB().ToString();
                        break;
                    case CIPRemoteConstants.UFType.Text:
                        if (_value == null)
                        {
                            _value = "";
                        }
                        // Over-long text is cut to MAX_TEXT_LENGTH with only a warning and still
                        // succeeds. A value one character too long keeps its first MAX_TEXT_LENGTH
                        // characters.
                        if (_value.Length > CIPRemoteConstants.MAX_TEXT_LENGTH)
                        {

                            _errors.Add(new XMLReturnCode(
                            XMLReturnCode.Severity.WARN,
                            XMLReturnCode.Code.XML_VALUE_TOO_LONG,
                            _value,
                            "Default",
                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_LENGTH_NOT_SUPPORTED").Replace("%1", _definition.FieldName.Value).Replace("%2",_value)));
                            returnValue =  _value.Substring(0, CIPRemoteConstants.MAX_TEXT_LENGTH);
                        }
                        else
                            returnValue =  _value; 
                        break;
                    case CIPRemoteConstants.UFType.Memo:
                        if (_value == null)
                        {
                            _value = "";
                        }
                        // Memo is stricter than Text: exceeding MAX_MEMO_LENGTH is an error, and
                        // an empty string is returned with false.
                        if (_value.Length > CIPRemoteConstants.MAX_MEMO_LENGTH)
                        {
                            _errors.Add(new XMLReturnCode(
                            XMLReturnCode.Severity.ERROR,
                            XMLReturnCode.Code.XML_VALUE_TOO_LONG,
                            _value,
                            "Default",
                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_TOO_LONG").Replace("%1", "Default").Replace("%2", _definition.FieldName.Value).Replace("%3", CIPRemoteConstants.MAX_MEMO_LENGTH.ToString())));
                            returnBool = false;
                        }
                        else
                            returnValue =  _value;
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                returnBool = false;
            }
            return returnBool;
        }


        /// <summary>
        /// Looks for an exact, case-sensitive match of _value among the combo entries. When none is
        /// found it asks MetadataManager.AddComboFieldValue to create one for this field, and on a
        /// non-null result appends it to _comboList; that is the caller's list, so the caller's
        /// list changes. Returns true if the value was found or added. A null list or any other
        /// exception gives false after logging.
        /// </summary>
        public bool ContainsValue(ProfileUFs _ProfileUFs, string _value,List<UFComboFieldValue> _comboList)
        {
            bool valueFound = false;
            try
            {
                for (int i = 0; i < _comboList.Count; i++)
                {
                    if (_comboList[i].Value.Value == _value)
                    {
                        valueFound = true;
                        break;
                    }
                }
                if (!valueFound)
                {
                    UFComboFieldValue newValuePair = MetadataII.MetadataManager.AddComboFieldValue(_ProfileUFs, _value);
                    if (newValuePair != null)
                    {
                        _comboList.Add(newValuePair);
                        valueFound = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return valueFound;
        }

        /// <summary>
        /// Looks up the row ID for a GUID with a parameterised query. Guid.Empty returns 0 without
        /// touching the database. A GUID with no row, a NULL ID, a failed query or an exception
        /// returns int.MinValue.
        /// </summary>
        public static int GetIDByGuid(Guid _Guid)
        {
            object _ID = null;
            int returnValue = int.MinValue;

            CIpRemoteDb.CIpRemoteDb usedDb = null;

            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    
                    usedDb = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", IpdDataObject.DataObjectBase.m_LogType);

                    if (usedDb.Scalar(
                        ref _ID,
                        "SELECT ID FROM Profile WHERE Guid = @1", new object[]{_Guid})
                        == TorvoLinReturnCode.General.Default.OK &&
                        _ID != System.DBNull.Value)
                    {
                        returnValue = Convert.ToInt32(_ID.ToString());
                    }
                }
                else
                {
                    returnValue = 0;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The database object is destroyed in finally, inside its own try, so a failure
                // while releasing it is logged and does not replace the result.
                try
                {
                    if (usedDb != null)
                    {
                        usedDb.Destroy();
                        usedDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Reverse lookup. IDs of 0 or below skip the database and return Guid.Empty. Guid.Empty is
        /// also the result for a missing row, a NULL Guid, a failed query or an exception.
        /// </summary>
        public static Guid GetGuidByID(int _ID)
        {
            object _Guid = null;
            Guid returnValue = System.Guid.Empty;

            CIpRemoteDb.CIpRemoteDb usedDb = null;

            try
            {
                if (_ID > 0)
                {
                    usedDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);

                    if (usedDb.Scalar(
                        ref _Guid,
                        "SELECT Guid FROM Profile WHERE ID = @1", new object[]{_ID} )
                        == TorvoLinReturnCode.General.Default.OK &&
                        _Guid != System.DBNull.Value)
                    {
                        // The Guid is rebuilt from the value's string form, so the column's text
                        // must be in a format new Guid accepts, or the exception is logged and
                        // Empty returned.
                        returnValue = new Guid( _Guid.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (usedDb != null)
                    {
                        usedDb.Destroy();
                        usedDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Loads the Profile row for a GUID into a new object through SetFieldValue. Guid.Empty, no
        /// row, a failed query or an exception gives null. ProfileUFs is not loaded here and stays
        /// null.
        /// </summary>
        public static Profile LoadByGuid(Guid _ID)
        {
            Profile returnProfile = null;
            string strSQL = string.Empty;

            CIpRemoteDb.CIpRemoteDb usedDb = null;

            SqlDataReader dbReader = null;
            try
            {

                if (_ID != System.Guid.Empty)
                {
                    strSQL = "SELECT * FROM Profile WHERE Guid = @1;";

                    usedDb = new CIpRemoteDb.CIpRemoteDb("FullLoadByGuid", m_LogType);

                    // Read is called once, so only the first matching row is used. The && also
                    // keeps Read from being called when the query did not return OK.
                    if (usedDb.Select(ref dbReader, strSQL, new object[]{_ID})
                        == TorvoLinReturnCode.General.Default.OK &&
                        dbReader.Read())
                    {
                        returnProfile = new Profile();
                        returnProfile.SetFieldValue(dbReader,false);
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the database object is destroyed. Both steps
                    // share one try, so a failure while closing the reader skips Destroy and is
                    // only logged.
                    if (dbReader != null)
                    {
                        dbReader.Close();
                        dbReader = null;
                    }
                    if (usedDb != null)
                    {
                        usedDb.Destroy();
                        usedDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return returnProfile;
        }

        #endregion

        #endregion
    }
}
