/*
 * Holds one user field of a profile and converts it to and from XML. It pairs row values (profile
 * and definition ids, display order, the specific-values flag, field values and default value)
 * with the field's in-memory Value, its Profile and its UFProfileDefinition. EncodeData/DecodeData
 * carry the field's value, while EncodeXML/DecodeXML carry its definition: header, type,
 * description and, for combo boxes, predefined values. Decoders write into UFProfileDefinition,
 * Value and UFComboFieldValueList and hand back a fresh XMLReturnCode list beside a bool.
 * Exceptions inside their try blocks are logged through CLog and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JallaDex;

#region Added for Log SA3
using CLog = global::Log.CLog;

using RenlaNix; 
using System.Xml;
#endregion

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using XMLReturnCode = RenlaNix.XMLReturnCode;
    /// <summary>
    /// Must be used to deal with a UF
    /// For persistance, all the UFProfileDefinition fields must be updated
    /// after that the ProfileUFs
    /// </summary>
    [Serializable()]
    [TableDBName("ProfileUFs")]
    public class ProfileUFs : DataObjectBase, IXMLMetadataValues, IXMLProfile
    {
        #region Private datamember for the XML serialization methods

        /// <summary>
        /// Element and attribute names of the V2 format; EncodeXMLV1 and the lowercase fallbacks in
        /// DecodeXMLV2 use literal lowercase names instead.
        /// </summary>
        private const string XML_PROFILEUF_UF = "UserField";
        private const string XML_PROFILEUF_HEADER = "Header";
        private const string XML_PROFILEUF_TYPE = "Type";
        private const string XML_PROFILEUF_DESCRIPTION = "Description";
        private const string XML_PROFILEUF_VALUES = "Values";
        private const string XML_PROFILEUF_UFSET = "UFSet";
        /// <summary>
        /// Values of the UFSet attribute on a Values element: common goes with
        /// UseSpecificFieldValues false and specific with true; DecodeXMLV2 treats a missing
        /// attribute, or any text other than exactly common, as specific.
        /// </summary>
        private const string XML_PROFILEUF_COMMONTYPE = "common";
        private const string XML_PROFILEUF_SPETYPE = "specific";
        #endregion

        #region Static member
        /// <summary>
        /// Static, so the binding maps and table name set through the overridden properties below
        /// are shared by every ProfileUFs instance rather than held per object.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        public static readonly string COMBOVALUES_SEPARATOR = ";";
        #endregion

        #region Private propery member

        //Definition of the data member which are in the table Profiles
        protected DataPrimitif<Int32> m_ProfileID = new DataPrimitif<int>();
        /// <summary>
        /// These wrappers hold the columns exposed by the read-only properties below; callers
        /// change content through each wrapper's Value and test IsNull, and the properties never
        /// replace a wrapper.
        /// </summary>
        protected DataPrimitif<Int32> m_UFProfileDefinitionID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_DisplayOrder = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_UseSpecificFieldValue = new DataPrimitif<bool>();
        /// <summary>
        /// Backs Value, which the data encoders write, the data decoders fill and ToString returns;
        /// unlike the other members, its property attribute carries no column name.
        /// </summary>
        protected DataPrimitif<System.String> m_Value = new DataPrimitif<string>();
        protected DataPrimitif<string> m_FieldValues = new DataPrimitif<string>();
        protected DataPrimitif<string> m_DefaultValue = new DataPrimitif<string>();
        #endregion

        #region Specific property member
        protected bool m_IsInProfileInDB = false;
        private bool m_Tobedeleted;
        private bool m_MultiEditChange;
        private Profile m_Profile = new Profile();
        /// <summary>
        /// Starts as a new instance, so the encoders and decoders can read and write its FieldName,
        /// FieldType and Description without a null check unless a caller assigns null through the
        /// setter.
        /// </summary>
        private UFProfileDefinition m_UFProfileDefinition = new UFProfileDefinition();
        /// <summary>
        /// Chooses the element name: Auto_Keyword in EncodeDataXMLV1, AutomaticKeyword in
        /// EncodeDataXMLV2 and automatic_keyword in EncodeXMLV1; EncodeXMLV2 always writes
        /// UserField, and no decoder here sets this flag.
        /// </summary>
        private bool m_IsAutomaticKeyword;
        /// <summary>
        /// Starts null; DecodeXMLV2 creates it on the first accepted predefined value, and both
        /// EncodeXML methods iterate it for combo-box fields, so a combo field with no list throws
        /// inside their try and is logged.
        /// </summary>
        private List<UFComboFieldValue> m_UFComboFieldValueList;
        #endregion

        #region Property Binding

        /// <summary>
        /// Represent the availability of the property. If a property is not supported, the DataObject
        /// won't copy it from source to destination
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get{ return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// Meaning of the property
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Name of the Table in DataBase which correspond to this class
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region Public prpoerties
        /// <summary>
        /// Both ids carry the same attribute flags, which differ from those of the value columns
        /// below; the attribute's arguments are read outside this class.
        /// </summary>
        [FieldDBName(true, "ProfileID", true, false, false, false, true)]
        public DataPrimitif<Int32> ProfileID
        {
            get { return m_ProfileID; }
        }
        [FieldDBName(true, "UFProfileDefinitionID", true, false, false, false, true)]
        public DataPrimitif<Int32> UFProfileDefinitionID
        {
            get { return m_UFProfileDefinitionID; }
        }
        [FieldDBName(true, "DisplayOrder", false, true, false, false, false)]
        public DataPrimitif<byte> DisplayOrder
        {
            get { return m_DisplayOrder; }
        }

        [FieldDBName(true, "UseSpecificFieldValues", false, true, false, false, false)]
        public DataPrimitif<bool> UseSpecificFieldValues
        {
            get { return m_UseSpecificFieldValue; }
        }

        [FieldDBName(true, "FieldValues", false, true, false, false, false)]
        public DataPrimitif<string> FieldValues { get { return m_FieldValues; } }
        [FieldDBName(true, "DefaultValue", false, true, false, false, false)]
        public DataPrimitif<string> DefaultValue { get { return m_DefaultValue; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<System.String> Value
        {
            get { return m_Value; }
        }

        public bool IsInProfileInDB
        {
            get { return m_IsInProfileInDB; }
            set { m_IsInProfileInDB = value; }
        }
        public bool Tobedeleted
        {
            get { return m_Tobedeleted; }
            set { m_Tobedeleted = value; }
        }
        public bool MultiEditChange
        {
            get { return m_MultiEditChange; }
            set { m_MultiEditChange = value; }
        }
        public Profile Profile
        {
            get { return m_Profile; }
            set { m_Profile = value; }
        }
        public UFProfileDefinition UFProfileDefinition
        {
            get { return m_UFProfileDefinition; }
            set { m_UFProfileDefinition = value; }
        }
        
        public List<UFComboFieldValue> UFComboFieldValueList
        {
            get { return m_UFComboFieldValueList; }
            set { m_UFComboFieldValueList = value; }
        }
        public bool IsAutomaticKeyword
        {
            get { return m_IsAutomaticKeyword; }
            set { m_IsAutomaticKeyword = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// User profile constructor
        /// </summary>
        public ProfileUFs()
            :base("ProfileUFs", 0, 0)
		{
		}
        #endregion

        /// <summary>
        /// To be implement fully if the CODEC is needed
        /// </summary>
        /// <returns></returns>
        public override byte[] ToByte()
        {
            throw (new Exception("The method or operation is not implemented."));
        }

        /// <summary>
        /// To be implement fully if the CODEC is needed
        /// </summary>
        /// <returns></returns>
        public override int FromByte(params byte[] _ByteData)
        {
            throw (new Exception("The method or operation is not implemented."));
		}

        /// <summary>
        /// To be implement fully if the CODEC is needed
        /// </summary>
        /// <returns></returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw (new Exception("The method or operation is not implemented."));
		}

        #region To String
        public override string ToString()
        {
			// Yields the field's text, or an empty string when the Value wrapper is missing or
			// unset, or when reading it throws; in that case the exception is logged first.
			string sString = "";
			try
			{
				if (m_Value != null)
				{
					if (!m_Value.IsNull)
					{
						sString = m_Value.Value;
					}
				}

			}
			catch(Exception e)
			{
                CLog.Log.AddException(m_LogType, e);
            }
			return (sString);
		}
		#endregion 

        /// <summary>
        /// Method to encode the ProfileUFs into the XML format V1
        /// </summary>
        /// <param name="_doc">Documentto create the nodes</param>
        /// <returns>The xml node</returns>
        public XmlNode EncodeDataXMLV1(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            // The V1 data form is one empty element whose key attribute holds the trimmed field
            // name and whose value attribute holds the formatted value, e.g. a UserField with key
            // Scene and value 12.
            XmlElement node = null;
            try
            {
                if (m_IsAutomaticKeyword)
                    node = _doc.CreateElement("Auto_Keyword");
                else
                    node = _doc.CreateElement(XML_PROFILEUF_UF);

                // Header
                string value = "";
                // Timecode values are held as a number: a null or empty Value gives
                // TimeCode.Empty, otherwise the text is converted to UInt64 and loaded with FromDB
                // before ToString renders it.
                if (UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.timecode)
                {
                    TimeCode tc = new TimeCode();
                    // If the text is not a whole number, Convert.ToUInt64 throws, the catch logs
                    // it, and the element comes back with neither attribute set.
                    if (Value.IsNull || Value.Value == string.Empty)
                        tc = TimeCode.Empty;
                    else
                        tc.FromDB(Convert.ToUInt64(Value.Value));
                    value = tc.ToString();
                }
                else if (UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.deviceId)
                {
                    // Device ids are copied untrimmed; a null Value leaves the value attribute
                    // empty.
                    if (Value.IsNull == false)
                        value = Value.Value;
                }
                else
                {
                    // Every other type is trimmed, so ' Take 1 ' is written as 'Take 1'.
                    if (Value.IsNull)
                        value = "";
                    else
                        value = Value.Value.Trim();
                }

                // Key is set before value, so a failure while reading the field name also leaves
                // value unset on the returned element.
                node.SetAttribute("key", UFProfileDefinition.FieldName.Value.Trim());
                node.SetAttribute("value", value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (node);
        }

        /// <summary>
        /// Method to encode the ProfileUFs value into the XML format V2
        /// </summary>
        /// <param name="_doc">Document to create the nodes</param>
        /// <returns>The xml node</returns>
        public XmlNode EncodeDataXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            bool merged;
            // A null merge target means a new element is always created, and the merged flag is
            // discarded.
            return EncodeDataXMLV2(_metadataCtrl, _doc, null, out merged);
        }



        /// <summary>
        /// Method to encode the ProfileUFs value into the XML format V2
        /// </summary>
        /// <param name="_doc">Document to create the nodes</param>
        /// <returns>The xml node</returns>
        public XmlNode EncodeDataXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc, XmlElement _parentElemToMergeWith, out bool _merged)
        {
            // This overload forwards _parentElemToMergeWith with no prefix or namespace.
            return EncodeDataXMLV2(_metadataCtrl, _doc, "", "", _parentElemToMergeWith, out _merged);
        }

        /// <summary>
        /// Method to encode the ProfileUFs value into the XML format V2
        /// </summary>
        /// <param name="_doc">Document to create the nodes</param>
        /// <returns>The xml node</returns>
        public XmlNode EncodeDataXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc, string _prefix, string _namespaceUri, XmlElement _parentElemToMergeWith, out bool _merged)
        {
            XmlElement node = null;
            _merged = false;
            try
            {
                // AutomaticKeyword replaces UserField when the flag is set; only the name differs,
                // while the text and attributes are built the same way.
                string nodeName = (m_IsAutomaticKeyword) ? "AutomaticKeyword" : XML_PROFILEUF_UF;

                // With a merge target, the node XmlTools.SelectNode finds under this name is
                // reused without comparing its Header, and _merged reports that it already sits in
                // the caller's tree.
                if (_parentElemToMergeWith != null)
                    node = XmlTools.SelectNode(_parentElemToMergeWith, nodeName);
                if (node == null)
                {
                    // Created with the given prefix and namespace; the shorter overloads pass
                    // empty strings for both.
                    node = _doc.CreateElement(_prefix, nodeName, _namespaceUri);
                }
                else
                {
                    _merged = true;
                }

                // Header
                if (UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.timecode)
                {
                    TimeCode tc = new TimeCode();
                    // As in V1, an empty string is treated as no timecode here.
                    if (Value.IsNull || Value.Value == string.Empty)
                        tc = TimeCode.Empty;
                    else
                        tc.FromDB(Convert.ToUInt64(Value.Value));
                    // Here the value becomes element text rather than an attribute as in V1.
                    XmlTools.SetElementValue(node, tc.ToString());
                }
                else if (UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.deviceId)
                {
                    // When Value is null no text is written, so a reused element keeps whatever
                    // text it already had.
                    if (Value.IsNull == false)
						XmlTools.SetElementValue(node, Value.Value);
                }
                else
                {
                    // Null becomes empty text; other values are trimmed.
                    if (Value.IsNull)
                        XmlTools.SetElementValue(node, "");
                    else
                        XmlTools.SetElementValue(node, Value.Value.Trim());
                }

                // Header, Type and Description are attributes here, unlike EncodeXMLV2, where they
                // are child elements; Type is the enum member name and Description is written
                // untrimmed.
                node.SetAttribute(ProfileUFs.XML_PROFILEUF_HEADER, UFProfileDefinition.FieldName.Value.Trim());
                node.SetAttribute(ProfileUFs.XML_PROFILEUF_TYPE, UFProfileDefinition.FieldType.Value.ToString());
                node.SetAttribute(ProfileUFs.XML_PROFILEUF_DESCRIPTION, UFProfileDefinition.Description.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (node);
        }

        /// <summary>
        /// Method to decode the ProfileUFS in the XML format V1
        /// </summary>
        /// <param name="_node">The node to browse to populate the data</param>
        /// <returns></returns>
        public bool DecodeDataXMLV1(XmlNode _node, out List<XMLReturnCode> _errors)
        {
            // Result starts true and only errors lower it, so a node that is not an XmlElement
            // returns true with an empty error list and changes nothing.
            bool Result = true;
            _errors = new List<XMLReturnCode>() ;

            try
            {
            if (_node is XmlElement)
            {
                XmlElement xUFNode = (XmlElement)_node;

                // Names compare case-insensitively, so USERFIELD and auto_keyword both match; any
                // other element returns false without adding an error.
                if (xUFNode.Name.ToLower() == XML_PROFILEUF_UF.ToLower() || xUFNode.Name.ToLower()== "auto_keyword")
                {
                    // Every attribute is checked and the loop goes on after a failure, so all bad
                    // attributes are reported at once; a missing key attribute is not itself
                    // reported.
                    foreach (XmlAttribute nodeAttr in xUFNode.Attributes)
                    {
                        if (nodeAttr.Name.ToLower() == "key")
                        {
                            if (nodeAttr.Value.Length > 0)
                            {
                                UFProfileDefinition.FieldName.Value = nodeAttr.Value;
                            }
                            else
                            {
                                // The %1 placeholder of the localized message is filled with the
                                // word header, and the error names Header as the offending field.
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.FatalError, XMLReturnCode.Code.UF_HEADER_EMPTY,
                                "", XML_PROFILEUF_HEADER, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_EMPTY_ATTRIBUTE").Replace("%1", "header")));
                                Result = false;
                            }
                        }
                        else if (nodeAttr.Name.ToLower() == "value")
                        {
                            // Any value, including an empty one, is stored as is.
                            Value.Value = nodeAttr.Value;
                        }
                        else
                        {
                            // Example: a UserField with key Clip, value A1 and color red sets
                            // FieldName to Clip and Value to A1, adds one FatalError for color,
                            // and returns false.
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.FatalError, XMLReturnCode.Code.UF_BAD_TYPE,
                                "", nodeAttr.Name, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_ATTRIBUTE_INVALID").Replace("%1", nodeAttr.Name)));
                            Result = false;
                        }
                    }
                }
                else
                {
                     Result = false;
                }

            }
            }
            catch (Exception e)
            {
                // Result is left as it stood when the exception was thrown.
                CLog.Log.AddException(m_LogType, e);
            }	
            return (Result);
        }
        /// <summary>
        /// Method to decode the ProfileUFS in the XML format V2
        /// </summary>
        /// <param name="_node">The node to browse to populate the data</param>
        /// <returns></returns>
        public bool DecodeDataXMLV2(XmlNode _node, out List<XMLReturnCode> _errors)
        {
            bool Result = true;
            _errors = new List<XMLReturnCode>();
            // Header and Type are both required; these flags record whether each appeared so that
            // their absence can be reported after the attribute loop.
            bool bFoundHeaderAttribute = false;
            bool bFoundTypeAttribute = false;

            try
            {
                if (_node is XmlElement)
                {
                    XmlElement xUFNode = (XmlElement)_node;

                    // LocalName is used so a namespace-prefixed element or attribute still
                    // matches, and names compare case-insensitively.
                    if (xUFNode.LocalName.ToLower() == XML_PROFILEUF_UF.ToLower() || xUFNode.LocalName.ToLower() == "automatickeyword")
                    {
                        foreach (XmlAttribute nodeAttr in xUFNode.Attributes)
                        {
                            if (nodeAttr.LocalName.ToLower() == XML_PROFILEUF_HEADER.ToLower())
                            {
                                bFoundHeaderAttribute = true;
                                if (nodeAttr.Value.Length > 0)
                                {
                                    UFProfileDefinition.FieldName.Value = nodeAttr.Value;
                                }
                                else
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.FatalError, XMLReturnCode.Code.UF_HEADER_EMPTY,
                                    "", XML_PROFILEUF_HEADER, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_EMPTY_ATTRIBUTE").Replace("%1", "header")));
                                    Result = false;
                                }
                            }
                            else if (nodeAttr.LocalName.ToLower() == XML_PROFILEUF_TYPE.ToLower())
                            {
                                bFoundTypeAttribute = true;
                                if (nodeAttr.Value.Length > 0)
                                {
                                    // The upper-cased text must be in UF_VALID_TYPES before
                                    // Enum.Parse with ignoreCase maps it to an enum member; e.g.
                                    // comboBox is checked as COMBOBOX and, if listed, parsed back
                                    // to comboBox.
                                    if (RenlaNix.CIPRemoteConstants.UF_VALID_TYPES.Contains(nodeAttr.Value.ToUpper()))
                                    {
                                        UFProfileDefinition.FieldType.Value = (RenlaNix.CIPRemoteConstants.UFType)Enum.Parse(typeof(RenlaNix.CIPRemoteConstants.UFType), nodeAttr.Value.ToUpper(), true);
                                    }
                                    else
                                    {
                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.FatalError, XMLReturnCode.Code.UF_BAD_TYPE,
                                            nodeAttr.Value, XML_PROFILEUF_TYPE, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TYPE_INVALID").Replace("%1", nodeAttr.Value)));
                                        Result = false;
                                    }
                                }
                                else
                                {
                                    // An empty type reuses the UF_HEADER_EMPTY code, with Type
                                    // named as the field.
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.FatalError, XMLReturnCode.Code.UF_HEADER_EMPTY,
                                    "", XML_PROFILEUF_TYPE, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_EMPTY_ATTRIBUTE").Replace("%1", "type")));
                                    Result = false;
                                }
                            }
                            else if (nodeAttr.LocalName.ToLower() == XML_PROFILEUF_DESCRIPTION.ToLower())
                            {
                                // Description is taken as is, with no length or emptiness check.
                                UFProfileDefinition.Description.Value = nodeAttr.Value;
                            }
                            else if (nodeAttr.LocalName.ToLower() == "evsmd")
                            {
                                //ignore it. This is the 'any' attribute of the uf (which might not be in the XSD)
                            }
                            else
                            {
                                // Any other attribute is an error; the loop continues, but the
                                // result becomes false.
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.FatalError, XMLReturnCode.Code.UF_BAD_TYPE,
                                    "", nodeAttr.LocalName, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_NOT_RECOGNIZED_ATTRIBUTE").Replace("%1", nodeAttr.LocalName)));
                                Result = false;
                            }
                        }
                        // The value is the element's whole InnerText, untrimmed, and is stored
                        // even when attribute errors have already made the result false.
                        Value.Value = xUFNode.InnerText;

                        // Example: a UserField with Header Take and text 5 sets FieldName and
                        // Value, but adds a not-found error for Type and returns false.
                        if (!bFoundHeaderAttribute)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.FatalError, XMLReturnCode.Code.UF_HEADER_NOT_FOUND,
                                    "", XML_PROFILEUF_HEADER, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_NO_ATTRIBUTE_FOUND").Replace("%1", XML_PROFILEUF_HEADER)));
                            Result = false;
                        }

                        if (!bFoundTypeAttribute)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.FatalError, XMLReturnCode.Code.UF_HEADER_NOT_FOUND,
                                    "", XML_PROFILEUF_TYPE, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_NO_ATTRIBUTE_FOUND").Replace("%1", XML_PROFILEUF_TYPE)));
                            Result = false;
                        }
                    }
                    else
                    {
                        // A wrong element name returns false without an error entry.
                        Result = false;
                    }

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (Result);
        }



        #region XML Serialization

        /// <summary>
        /// method to encode the profile into the XML format V1
        /// Has to be used as the XMLV1 contains the predefined value 
        /// However, this method doesn't encode the header
        /// </summary>
        /// <param name="_doc">A valid XML doument</param>
        /// <returns>The XmlNode</returns>
        public XmlNode EncodeXMLV1(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            // The V1 definition form has child elements header and type, plus values for combo
            // boxes; neither description nor the field's value is written.
            XmlElement profileElement = null;
			try
			{
                // The choice between automatic_keyword and user_field is the only difference the
                // keyword flag makes here.
                if ( !m_IsAutomaticKeyword )
                {
                    profileElement = _doc.CreateElement("user_field");
                }
                else
                {
                    profileElement = _doc.CreateElement("automatic_keyword");
                }

                XmlElement ufelement = _doc.CreateElement("header");
                // The FieldName wrapper itself is passed here, whereas the other encoders pass its
                // string.
                XmlTools.SetElementValue(ufelement, UFProfileDefinition.FieldName);
                profileElement.AppendChild(ufelement);

                // UF type in XML V1 : all types must exist 
				// if type is timecode, durationTimecode, device or boolean, we use the old text type.
                ufelement = _doc.CreateElement("type");
                RenlaNix.CIPRemoteConstants.UFType ufType = UFProfileDefinition.FieldType.Value;
				// These types are written as text, so a timecode field gets type text; any other
				// type keeps its enum name.
				if(ufType == RenlaNix.CIPRemoteConstants.UFType.deviceId ||
					ufType == RenlaNix.CIPRemoteConstants.UFType.boolean ||
					ufType == RenlaNix.CIPRemoteConstants.UFType.durationTimecode ||
					ufType == RenlaNix.CIPRemoteConstants.UFType.timecode ||
					ufType == RenlaNix.CIPRemoteConstants.UFType.datetime)
                {
					ufType = RenlaNix.CIPRemoteConstants.UFType.text;
                }
                XmlTools.SetElementValue(ufelement, ufType.ToString());
                profileElement.AppendChild(ufelement);

                // List of UFC : value and set
                if (UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.comboBox)
                {
                    XmlElement ValuesNode = _doc.CreateElement("values");
                    string UseSpecificValue = ProfileUFs.XML_PROFILEUF_COMMONTYPE;

                    if (m_UseSpecificFieldValue.Value)
                    {
                        UseSpecificValue = ProfileUFs.XML_PROFILEUF_SPETYPE;
                    }

                    ValuesNode.SetAttribute(ProfileUFs.XML_PROFILEUF_UFSET, UseSpecificValue);

                    // Each item encodes itself and items returning null are skipped; a null list
                    // throws here, is logged, and leaves the values element unattached.
                    foreach (UFComboFieldValue item in UFComboFieldValueList)
                    {
                        XmlNode valueNode = item.EncodeXMLV1(_metadataCtrl, _doc);
                        if (valueNode != null)
                        {
                            ValuesNode.AppendChild(valueNode);
                        }
                    }
                    profileElement.AppendChild(ValuesNode);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (profileElement);
        }

        /// <summary>
        /// method to encode the profile into the XML format V2
        /// </summary>
        /// <param name="_doc">A valid XML doument</param>
        /// <returns>The XmlNode</returns>
        public XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            // A null merge target means a new UserField element is always created, and the merged
            // flag is discarded.
            bool merged;
            return EncodeXMLV2(_metadataCtrl, _doc, null, out merged);
        }



        /// <summary>
        /// method to encode the profile into the XML format V2
        /// </summary>
        /// <param name="_doc">A valid XML doument</param>
        /// <returns>The XmlNode</returns>
        public XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc, 
                                                XmlElement _parentElemToMergeWith, out bool _merged)
        {
            // This overload forwards _parentElemToMergeWith with no prefix or namespace.
            return EncodeXMLV2(_metadataCtrl, _doc, _parentElemToMergeWith, "", "", out _merged);
        }

        /// <summary>
        /// method to encode the profile into the XML format V2
        /// </summary>
        /// <param name="_doc">A valid XML doument</param>
        /// <returns>The XmlNode</returns>
        public XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc, 
                                                XmlElement _parentElemToMergeWith, string _prefix, string _namespaceUri, out bool _merged)
        {
            XmlElement profileElement = null;
            _merged = false;
            try
            {
                // looking for existing UF node
                if (_parentElemToMergeWith != null)
                {
                    // An existing element counts as this field only if its Header attribute equals
                    // the field name, ignoring case. That attribute is the one EncodeDataXMLV2
                    // writes, so a value element for the same field can be completed with
                    // definition children. The first match wins.
                    List<XmlElement> ufs = XmlTools.SelectNodes(_parentElemToMergeWith, ProfileUFs.XML_PROFILEUF_UF);
                    for (int i = 0; i < ufs.Count; i++)
                    {
                        if (ufs[i].HasAttribute(ProfileUFs.XML_PROFILEUF_HEADER) &&
                            ufs[i].Attributes[ProfileUFs.XML_PROFILEUF_HEADER].Value.Equals(UFProfileDefinition.FieldName.Value, StringComparison.OrdinalIgnoreCase))
                        {
                            profileElement = ufs[i];
                            break;
                        }
                    }
                }
                if (profileElement == null)
                {
                    // The keyword flag is not consulted: the element is always UserField.
                    profileElement = _doc.CreateElement(_prefix, ProfileUFs.XML_PROFILEUF_UF, _namespaceUri);
                }
                else
                {
                    _merged = true;
                }

                // Header, Type and Description become child elements, reused inside a merged
                // element; the last argument is true only when the UserField element was just
                // created.
                XmlElement ufelement = XmlTools.CreateOrUseExistingNode(_doc, profileElement, _prefix, ProfileUFs.XML_PROFILEUF_HEADER,
                    _namespaceUri, !_merged);
                XmlTools.SetElementValue(ufelement, UFProfileDefinition.FieldName.Value);

                ufelement = XmlTools.CreateOrUseExistingNode(_doc, profileElement, _prefix, ProfileUFs.XML_PROFILEUF_TYPE,
                    _namespaceUri, !_merged);
                // Type is the enum member name, without the V1 mapping of some types to text.
                XmlTools.SetElementValue(ufelement, UFProfileDefinition.FieldType.Value.ToString());

                ufelement = XmlTools.CreateOrUseExistingNode(_doc, profileElement, _prefix, ProfileUFs.XML_PROFILEUF_DESCRIPTION,
                    _namespaceUri, !_merged);
                XmlTools.SetElementValue(ufelement, UFProfileDefinition.Description.Value);

                if (UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.comboBox)
                {
                    bool existing;
                    XmlElement ValuesNode = XmlTools.CreateOrUseExistingNode(_doc, profileElement, _prefix, ProfileUFs.XML_PROFILEUF_VALUES,
                        _namespaceUri, !_merged, out existing);
                    // On a reused Values element the old predefined values are removed first, so
                    // the list is replaced rather than appended to.
                    if (existing == true)
                    {
                        XmlTools.RemoveAllChildNodes(ValuesNode);
                    }
                    string UseSpecificValue = ProfileUFs.XML_PROFILEUF_COMMONTYPE;

                    if (m_UseSpecificFieldValue.Value)
                    {
                        UseSpecificValue = ProfileUFs.XML_PROFILEUF_SPETYPE;
                    }

                    // UFSet is written on every call, so a merged element takes this object's
                    // setting.
                    ValuesNode.SetAttribute(ProfileUFs.XML_PROFILEUF_UFSET, UseSpecificValue);

                    // to remove duplicates
                    Dictionary<string, bool> valuesDic = new Dictionary<string, bool>();

                    foreach (UFComboFieldValue item in UFComboFieldValueList)
                    {
                        // Duplicates compare on trimmed, lower-cased text and the first wins:
                        // items Red, ' red ' and Blue write only the Red and Blue items.
                        string value = item.Value.Value.Trim();
                        if (!valuesDic.ContainsKey(value.ToLower()))
                        {
                            valuesDic.Add(value.ToLower(), true);
                            // Each surviving item encodes itself with the same prefix and
                            // namespace; a null node from it is skipped.
                            XmlNode valueNode = item.EncodeXMLV2(_metadataCtrl, _doc, _prefix, _namespaceUri);
                            if (valueNode != null)
                            {
                                ValuesNode.AppendChild(valueNode);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (profileElement);
        }


        /// <summary>
        /// Method to decode the ProfileUF in the XML format V1 ; it is decoded as it is done in v2
        /// </summary>
        /// <param name="_Node">XML Node</param>
        /// <returns>Success of the XML decoding</returns>
        public bool DecodeXMLV1(XmlNode _Node, out List<XMLReturnCode> _errors)
        {
            bool bResult = true;
            _errors = new List<XMLReturnCode>();

            try
            {
                // V1 definitions are decoded by the V2 rules, including their lowercase tag
                // fallbacks, and the error list handed back is the one DecodeXMLV2 built.
                bResult = DecodeXMLV2(_Node, out _errors);
            }
            catch (Exception e)
            {
                // Also catches the cast of a non-element node, which DecodeXMLV2 performs before
                // its own try.
                CLog.Log.AddException(m_LogType, e);
                bResult = false;
            }	
            return (bResult);
        }


        /// <summary>
        /// method to decode the profile into the XML format V1
        /// overloading DecodeXMLV1(XmlNode _Node, out List<XMLReturnCode>) has no sense 
        /// without the error suppression
        /// </summary>
		/// <param name="_ProfileElement">XML Node</param>
        /// <param name="_decodeHeader">Boolean to indicate that the header is vali</param>
        /// <returns>Success of the XML decoding</returns>
        public bool DecodeXMLV1(XmlNode _ProfileElement, out List<XMLReturnCode> _errors, Boolean _decodeHeader)
        {
			_errors = new List<XMLReturnCode>(); ;
			return (false);
		}

        /// <summary>
        /// method to decode the profile into the XML format V2
        /// Header type and then predefined values can be provided
        /// </summary>
		/// <param name="_Node">XML Node</param>
        /// <returns>Success of the XML decoding</returns>
        public bool DecodeXMLV2(XmlNode _Node, out List<XMLReturnCode> _errors)
        {
			// Stages run in order: header, type, MaxOccurrence, MaxLength, Values, Description.
			// Each stage after the header runs only while bResult is true and bStop is false, so
			// the first failing stage hides later problems. bStop marks a field that is well
			// formed but unsupported; it ends decoding, and the method returns false even though
			// bResult may still be true.
			bool bResult = true;
            bool bStop = false;
            _errors = new List<XMLReturnCode>();

            // Precondition: _Node must be an XmlElement; this cast sits before the try, so a
            // failure reaches the caller.
            XmlElement ProfileElement = (XmlElement)_Node;
            Dictionary<string, bool> valuesDic = null;//to detect duplicates

            try
            {
            // Header
            List<XmlElement> lElements = XmlTools.SelectNodes(ProfileElement, ProfileUFs.XML_PROFILEUF_HEADER);
            // Each tag is looked up by its V2 name first and by the lowercase name only when none
            // is found, so the counts below never mix both spellings.
            if (lElements.Count == 0)
			{
                //for compatibility reasons
                lElements = XmlTools.SelectNodes(ProfileElement, "header");
            }
            if (lElements.Count == 0)
            {
                // Definition errors here use Warning severity, unlike the FatalError of the data
                // decoders, yet most of them still make the result false.
                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_NOT_FOUND,
                    "", ProfileUFs.XML_PROFILEUF_HEADER, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_MISSING")
                    .Replace("%1", ProfileUFs.XML_PROFILEUF_HEADER).Replace("%2", UFProfileDefinition.FieldName.Value)));
                bResult = false;
            }
            else if (lElements.Count > 1)
            {
                // %2 is filled with the current FieldName, which before a header is decoded is
                // whatever name the definition already held.
                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_DUPLICATE,
                    "", ProfileUFs.XML_PROFILEUF_HEADER, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_DUPLICATE_TAG")
                    .Replace("%1", ProfileUFs.XML_PROFILEUF_HEADER).Replace("%2", UFProfileDefinition.FieldName.Value)));
                bResult = false;
            }
            else
            {
                // Header text is trimmed before the empty and length checks, so '  Scene ' is
                // stored as 'Scene'.
                string sHeader = lElements[0].InnerText.Trim();
                if (sHeader == "")
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_EMPTY,
                    "", ProfileUFs.XML_PROFILEUF_HEADER,
                    JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_EMPTY_TAG")
                    .Replace("%1", ProfileUFs.XML_PROFILEUF_HEADER).Replace("%2", UFProfileDefinition.FieldName.Value)));
                    bResult = false;
                }
                else
                {
                    // A header longer than MAX_HEADER_LENGTH is reported, yet FieldName is still
                    // set to it; the false result then skips every later stage.
                    if (sHeader.Length > CIPRemoteConstants.MAX_HEADER_LENGTH)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_TAG_TOO_LONG,
                        sHeader, ProfileUFs.XML_PROFILEUF_HEADER,
                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_TOO_LONG")
                        .Replace("%1", ProfileUFs.XML_PROFILEUF_HEADER).Replace("%2", UFProfileDefinition.FieldName.Value).Replace("%3",CIPRemoteConstants.MAX_HEADER_LENGTH.ToString())));
                        bResult = false;
                    }
                    // test done in differents steps to know and tell the user which informations are missing
                    UFProfileDefinition.FieldName.Value = sHeader;
                }
            }

            if (bResult)
            {
                lElements = XmlTools.SelectNodes(ProfileElement, ProfileUFs.XML_PROFILEUF_TYPE);
                if (lElements.Count == 0)
                {
                    //for compatibility reasons
                    lElements = XmlTools.SelectNodes(ProfileElement, "type");
                }
                if (lElements.Count == 0)
                {
                    // A missing, duplicated or empty Type tag is reported like the header cases,
                    // reusing the header-named error codes with Type as the field.
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_NOT_FOUND,
                        "", ProfileUFs.XML_PROFILEUF_TYPE, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_MISSING")
                        .Replace("%1", ProfileUFs.XML_PROFILEUF_TYPE).Replace("%2", UFProfileDefinition.FieldName.Value)));
                    bResult = false;
                }
                else if (lElements.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_DUPLICATE,
                        "", ProfileUFs.XML_PROFILEUF_TYPE, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_DUPLICATE_TAG")
                        .Replace("%1", ProfileUFs.XML_PROFILEUF_TYPE).Replace("%2", UFProfileDefinition.FieldName.Value)));
                    bResult = false;
                }
                else
                {
                    // Type text is trimmed and upper-cased before the checks.
                    string strUFType = lElements[0].InnerText.Trim().ToUpper();

                    if (strUFType == "")
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_EMPTY,
                        "", ProfileUFs.XML_PROFILEUF_TYPE,
                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_EMPTY_TAG")
                        .Replace("%1", ProfileUFs.XML_PROFILEUF_TYPE).Replace("%2", UFProfileDefinition.FieldName.Value)));
                        bResult = false;
                    }
					else if(strUFType.ToLower() == "boolean")
					{
						// A boolean type is unsupported: bStop ends decoding without setting
						// FieldType, and the field name fills %1.
						_errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_TYPE_NOT_SUPPORTED,
							strUFType, ProfileUFs.XML_PROFILEUF_TYPE, 
                            JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TYPE_NOT_SUPPORTED").Replace("%1", UFProfileDefinition.FieldName.Value)));
						bStop = true;
					}
                    else
                    {
                        if (!RenlaNix.CIPRemoteConstants.UF_VALID_TYPES.Contains(strUFType.ToUpper()))
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_BAD_TYPE,
                                strUFType, ProfileUFs.XML_PROFILEUF_TYPE, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_INVALID").Replace("%1", ProfileUFs.XML_PROFILEUF_TYPE).Replace("%2", UFProfileDefinition.FieldName.Value.ToUpper())));
                            bResult = false;
                        }

                        // The parse runs even after an invalid-type warning, so an unknown name
                        // throws here and the catch sets the result to false; valid names are
                        // matched against the enum ignoring case.
                        UFProfileDefinition.FieldType.Value = (RenlaNix.CIPRemoteConstants.UFType)Enum.Parse(typeof(RenlaNix.CIPRemoteConstants.UFType), strUFType.ToUpper(), true);
                    }
                }
            }
			// A single MaxOccurrence above 1 is unsupported and stops decoding; a value of 1 or
			// less, or text that is not a number, is ignored. Example: 3 stops, while abc passes.
			if(bResult == true && bStop == false)
			{				
				lElements = XmlTools.SelectNodes(ProfileElement, "MaxOccurrence");
				if (lElements.Count==0)
				{
					//for compatibility reasons
					lElements = XmlTools.SelectNodes(ProfileElement, "maxoccurrence");
				}
				if (lElements.Count > 1)
				{
					// Two or more MaxOccurrence tags are reported as a duplicate; with none, no
					// occurrence check is made.
					_errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_DUPLICATE,
						"", "MaxOccurrence", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_DUPLICATE_TAG")
						.Replace("%1", "MaxOccurrence").Replace("%2", UFProfileDefinition.FieldName.Value)));
					bResult = false;
				}
				else if (lElements.Count == 1)
				{
					int maxOccurrence = 0;
					//the number has to be equal to 1, otherwise the type will be TIMECODE_MUL
					if (Int32.TryParse(lElements[0].InnerText.Trim(), out maxOccurrence))
					{
						if (maxOccurrence > 1)
						{
							_errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_TYPE_NOT_SUPPORTED,
								"", "MaxOccurrence", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TYPE_NOT_SUPPORTED")
								.Replace("%1", UFProfileDefinition.FieldName.Value)));
							bStop = true;
						}
                    }
				}
			}

			// A MaxLength other than 64 only adds a warning and leaves bResult alone, so decoding
			// continues: 128 is reported in %2 and the field can still decode as true. Text that
			// is not a number is ignored, and two or more tags are a duplicate error.
			if(bResult == true && bStop == false)
			{
				lElements = XmlTools.SelectNodes(ProfileElement, "MaxLength");
				if (lElements.Count==0)
				{
					//for compatibility reasons
					lElements = XmlTools.SelectNodes(ProfileElement, "./maxlength");
                }
				if (lElements.Count > 1)
				{
					_errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_DUPLICATE,
						"", "MaxLength", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_DUPLICATE_TAG")
						.Replace("%1", "MaxLength").Replace("%2", UFProfileDefinition.FieldName.Value)));
					bResult = false;
				}
				else if (lElements.Count == 1)
				{
					int maxLength = 0;
					//the number has to be equal to 64 or it will be considered as not supported. It can be changed later
					if (Int32.TryParse(lElements[0].InnerText.Trim(), out maxLength))
					{
						if (maxLength != 64)
						{
							_errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_TYPE_NOT_SUPPORTED,
								"", "MaxLength", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_MAXLENGTH_NOT_SUPPORTED")
								.Replace("%1", UFProfileDefinition.FieldName.Value).Replace("%2",maxLength.ToString())));
						}
					}
				}
			}

			// Predefined values
			if (bResult == true && bStop == false) 
            {
                // More than one Values element is an error for a non-combo field; a non-combo
                // field with zero or one Values element is left without predefined values.
                lElements = XmlTools.SelectNodes(ProfileElement, ProfileUFs.XML_PROFILEUF_VALUES);
                if (lElements.Count == 0)
                {
                    //for compatibility reasons
                    lElements = XmlTools.SelectNodes(ProfileElement, "values");
                }
                if (lElements.Count > 1 && UFProfileDefinition.FieldType.Value != RenlaNix.CIPRemoteConstants.UFType.comboBox)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_BAD_TYPE,
                        "", ProfileUFs.XML_PROFILEUF_VALUES, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_INVALID")
                        .Replace("%1", ProfileUFs.XML_PROFILEUF_VALUES).Replace("%2", UFProfileDefinition.FieldName.Value)));
                    bResult = false;
                }
                // if combo box, the predefined values list is mandatory
                else
                {
                    if (UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.comboBox)
                    {
                        // A combo box needs exactly one Values element with at least one child
                        // node.
                        if (lElements.Count == 0)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_NOT_FOUND,
                                "", ProfileUFs.XML_PROFILEUF_VALUES, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_MISSING")
                                .Replace("%1", ProfileUFs.XML_PROFILEUF_VALUES).Replace("%2", UFProfileDefinition.FieldName.Value)));
                            bResult = false;
                        }
                        else if (lElements.Count > 1)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_DUPLICATE,
                                "", ProfileUFs.XML_PROFILEUF_VALUES, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_DUPLICATE_TAG")
                                .Replace("%1", ProfileUFs.XML_PROFILEUF_VALUES).Replace("%2", UFProfileDefinition.FieldName.Value)));
                            bResult = false;
                        }
                        else if(lElements[0].ChildNodes.Count == 0)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_PREDEFINED_VALUE_NOT_FOUND,
                                "", "values", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_NO_PREDEFINED_VALUE")
                                .Replace("%1", "").Replace("%2", UFProfileDefinition.FieldName.Value)));
                            bResult = false;
                        }
                        else
                        {
                            // Values are specific by default and common only when UFSet is exactly
                            // common, compared case-sensitively.
                            m_UseSpecificFieldValue.Value = true;
                            if (lElements[0].HasAttribute(ProfileUFs.XML_PROFILEUF_UFSET))
                            {
                                if (lElements[0].Attributes[ProfileUFs.XML_PROFILEUF_UFSET].Value == ProfileUFs.XML_PROFILEUF_COMMONTYPE)
                                {
                                    m_UseSpecificFieldValue.Value = false;
                                }
                            }

                            // Every child is checked and the loop continues after a rejection, so
                            // valid siblings are still added while the result becomes false.
                            for (int i = 0; i < lElements[0].ChildNodes.Count; i++)
                            {
                                // Child names compare case-insensitively on LocalName, so Value
                                // and value both pass.
                                if(lElements[0].ChildNodes[i].LocalName.ToLower() != "value")
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_BAD_TYPE,
                                        "", lElements[0].ChildNodes[i].LocalName, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_INVALID")
                                        .Replace("%1", "Value").Replace("%2", UFProfileDefinition.FieldName.Value)));
                                    bResult = false;
                                }
                                else if(lElements[0].ChildNodes[i].InnerText.Length > CIPRemoteConstants.MAX_TEXT_LENGTH)
                                {
                                    // The length limit applies to the untrimmed text, while the
                                    // emptiness test applies to the trimmed text.
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_TAG_TOO_LONG,
                                        lElements[0].ChildNodes[i].InnerText, "Value", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_TOO_LONG")
                                        .Replace("%1", " ").Replace("%2", UFProfileDefinition.FieldName.Value).Replace("%3", CIPRemoteConstants.MAX_TEXT_LENGTH.ToString())));
                                    bResult = false;
                                }
                                else if(lElements[0].ChildNodes[i].InnerText.Trim() == "")
                                {
                                    // A value made only of spaces is rejected as empty rather than
                                    // stored.
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_EMPTY_TAG,
                                        lElements[0].ChildNodes[i].InnerText, "value", JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_INVALID_VALUE")
                                        .Replace("%1", UFProfileDefinition.FieldName.Value)));
                                    bResult = false;
                                }
                                else
                                {
                                    UFComboFieldValue ufComboFieldValue = new UFComboFieldValue();
                                    // Accepted values are stored trimmed.
                                    ufComboFieldValue.Value.Value = lElements[0].ChildNodes[i].InnerText.Trim();

                                    // The list and the duplicate dictionary are created on the
                                    // first accepted value when they do not exist yet.
                                    if (UFComboFieldValueList == null)
                                    {
                                        UFComboFieldValueList = new List<UFComboFieldValue>();
                                    }
                                    if (valuesDic == null)
                                    {
                                        valuesDic = new Dictionary<string, bool>();
                                    }

                                    // Duplicates are matched on lower-cased text within this call
                                    // only and dropped without an error: A, b, a yields A and b.
                                    // Order is the list count after adding, counted from 1, so if
                                    // the list already held two items the first new value gets 3.
                                    if (!valuesDic.ContainsKey(ufComboFieldValue.Value.Value.ToLower()))
                                    {
                                        valuesDic.Add(ufComboFieldValue.Value.Value.ToLower(), true);
                                        UFComboFieldValueList.Add(ufComboFieldValue);
                                        ufComboFieldValue.Order.Value = UFComboFieldValueList.Count;
                                    }
                                }
                            }
                        }
                    }
                }
            }

			if(bResult == true && bStop == false)
            {
                // Description
                lElements = XmlTools.SelectNodes(ProfileElement, ProfileUFs.XML_PROFILEUF_DESCRIPTION);
                if (lElements.Count == 0)
                {
                    //for compatibility reasons
                    lElements = XmlTools.SelectNodes(ProfileElement, "description");
                }
                // More than one Description tag is an error; with none, the current description is
                // left unchanged.
                if (lElements.Count > 1)
                {
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_HEADER_DUPLICATE,
                       "", ProfileUFs.XML_PROFILEUF_DESCRIPTION, JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_DUPLICATE_TAG")
                       .Replace("%1", ProfileUFs.XML_PROFILEUF_DESCRIPTION).Replace("%2", UFProfileDefinition.FieldName.Value)));
                    bResult = false;
                }
                else if (lElements.Count == 1)
                {                    
                    string sDescription = lElements[0].InnerText.Trim();
                    // An over-long description is reported and not stored; a shorter one, even an
                    // empty one, replaces the current description.
                    if (sDescription.Length > CIPRemoteConstants.MAX_DESCRIPTION_LENGTH)
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UF_TAG_TOO_LONG,
                        sDescription, ProfileUFs.XML_PROFILEUF_DESCRIPTION,
                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_UF_TAG_TOO_LONG")
                        .Replace("%1", ProfileUFs.XML_PROFILEUF_DESCRIPTION).Replace("%2", UFProfileDefinition.FieldName.Value).Replace("%3", CIPRemoteConstants.MAX_DESCRIPTION_LENGTH.ToString())));
                        bResult = false;
                    }
                    else
					{
						UFProfileDefinition.Description.Value = sDescription;
					}
                }
            }
        }
            catch(Exception e)
            {
                // Any exception makes the decode fail; assignments already made to FieldName,
                // FieldType or the value list stay in place.
                CLog.Log.AddException(m_LogType, e);
                bResult = false;
            }
            // An unsupported field returns false whatever bResult says.
            if (bStop)
			{
				return (false);
			}
			return (bResult);
        }
        #endregion

    }
}
