/*
 * Holds one row of the UFComboFieldValue table, mapped through TableDBName and FieldDBName
 * attributes on four wrapped columns. Its XML side only writes: both encoders turn a non-blank
 * Value into a single "value" element and return null otherwise. The two-argument EncodeXMLV2
 * forwards to the namespaced overload with an empty prefix and namespace. The three-argument
 * DecodeXMLV1 reports failure without reading the node, and the binding tables and table name live
 * in static fields shared by every instance.
 */
using RenlaNix;
using CLog = global::Log.CLog;
using System;
using System.Collections.Generic;
using System.Xml;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using XMLReturnCode = RenlaNix.XMLReturnCode;
    [TableDBName("UFComboFieldValue")]
    [System.Serializable()]
    public class UFComboFieldValue : IpdDataObject.DataObjectBase, IXMLProfile
    {
        //---balises
        private const string XML_UFCOMBO_VALUE = "value";
        #region DataObjectBase definition

        /// <summary>
        /// These overrides and TableName are backed by static fields at the end of the class, so a
        /// binding table or table name set through one instance applies to every UFComboFieldValue.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }
        #endregion
        /// <summary>
        /// UFID and ProfileID set the last flag, and ProfileID also sets the fourth; Value and
        /// Order set only the first. Each column name matches its property name.
        /// </summary>
        [FieldDBName(true, "UFID", false, false, false, false, true)]
        public DataPrimitif<int> UFID
        {
            get { return m_UFID; }
        }
        [FieldDBName(true, "ProfileID", false, true, false, false, true)]
        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }
        [FieldDBName(true, "Value", false, false, false, false, false)]
        public DataPrimitif<string> Value
        {
            get { return m_Value; }
        }
        [FieldDBName(true, "Order", false, false, false, false, false)]
        public DataPrimitif<int> Order
        {
            get { return m_Order; }
        }


        #region données membres

        protected DataPrimitif<int> m_UFID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Value = new DataPrimitif<string>();
        protected DataPrimitif<int> m_Order = new DataPrimitif<int>();

        #endregion


        //default CallBack to prevent cross callBack mecanism
        public UFComboFieldValue()
            : base("UFComboFieldValue", 0, 0)
        {
        }

        #region IPD stream Support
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

        #region interfaces IXMLProfile

        /// <summary>
        /// Returns null when Value is null, empty or whitespace only. For example "   " trims to ""
        /// and yields no element, while " Red " passes the check and the untrimmed " Red " is
        /// handed to SetElementValue.
        /// </summary>
        public System.Xml.XmlNode EncodeXMLV1(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            XmlElement UFComboFieldValueElement = null;
            try
            {
                if (Value.Value != null && Value.Value.Trim() != "")
                {
                    // The element is assigned before its text is set, so if SetElementValue
                    // throws, the exception is logged and the created element is still returned.
                    UFComboFieldValueElement = _doc.CreateElement(XML_UFCOMBO_VALUE);
                    RenlaNix.XmlTools.SetElementValue(UFComboFieldValueElement, Value.Value);
                }
                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, ex);
            }
            return UFComboFieldValueElement;
        }

        /// <summary>
        /// CreateElement with an empty prefix and empty namespace URI produces an unqualified
        /// element, so this overload gives the same shape of output as EncodeXMLV1.
        /// </summary>
        public System.Xml.XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            return EncodeXMLV2(_metadataCtrl, _doc, "", "");
        }

        /// <summary>
        /// out la définition d'un UF
        /// </summary>
        /// <param name="_metadataCtrl">Controleur</param>
        /// <returns>element xml pret a etre inséré dans un document XmlDocument.AppendChild</returns>
        public System.Xml.XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, System.Xml.XmlDocument _doc, string _prefix, string _namespaceUri)
        {
            System.Xml.XmlElement UFComboFieldValueElement = null;
            try
            {
                if (Value.Value != null && Value.Value.Trim() != "")
                {
                    // The blank check and the exception handling match EncodeXMLV1; only the
                    // element's prefix and namespace differ.
                    UFComboFieldValueElement = _doc.CreateElement(_prefix, XML_UFCOMBO_VALUE, _namespaceUri);
                    RenlaNix.XmlTools.SetElementValue(UFComboFieldValueElement, Value.Value);
                }
                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, ex);
            }
            return UFComboFieldValueElement;
        }

        public bool DecodeXMLV1(System.Xml.XmlNode _Node, out List<XMLReturnCode> _errors)
        {
            throw new NotImplementedException();
        }

        public bool DecodeXMLV2(System.Xml.XmlNode _Node, out List<XMLReturnCode> _errors)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns false with an empty error list for any node and any _decodeHeader, without
        /// reading the node.
        /// </summary>
        public bool DecodeXMLV1(System.Xml.XmlNode _ProfileElement, out List<XMLReturnCode> _errors, bool _decodeHeader)
        {
            _errors = new List<XMLReturnCode>();
            return false;
        }
        #endregion

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
