/*
 * Maps a saved search filter onto the SearchFilter table through DataObjectBase. The record holds
 * an owner, a plugin grid type stored as a byte, and quick search fields for free text, a time
 * code and a keyword recursion flag.
 */
using System;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    #region Class SearchFilter
    [Serializable()]
    [TableDBName("SearchFilter")]
    public class SearchFilter : DataObjectBase, IEquatable<SearchFilter>
    {
        #region Variables

        #endregion
        #region Properties
        /// <summary>
        /// Gives the base class access to static dictionaries, so all SearchFilter instances share
        /// one binding map per type.
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return m_PropertiesBinding; }
            set { m_PropertiesBinding = value; }
        }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return m_DBPropertiesBinding; }
            set { m_DBPropertiesBinding = value; }
        }
        /// <summary>
        /// Backed by a static field, so changing it on one instance changes it for every
        /// SearchFilter.
        /// </summary>
        public override string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }
 
        /// <summary>
        /// Declared with new, so it hides the base class's ID member when the object is typed as
        /// SearchFilter.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false,true)]
        public new DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }
        [FieldDBName(true, "Name", false, false, false, false,true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }
        /// <summary>
        /// Holds a PluginGridType enum with Byte as its storage type. It is the same enum that
        /// QuickFilterData matches against query Plugin values.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false,true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.PluginGridType,Byte> Type
        {
            get { return m_Type; }
        }

        [FieldDBName(true, "Owner", false, false, false, false,true)]
        public DataPrimitif<Int32> Owner
        {
            get { return m_Owner; }
        }
        [FieldDBName(true, "QuickTextSearch", false, true, false, false,true)]
        public DataPrimitif<String> QuickTextSearch
        {
            get { return m_QuickTextSearch; }
        }
        /// <summary>
        /// Wraps a TimeCode object, so it uses DataObject rather than DataPrimitif, unlike the
        /// other fields.
        /// </summary>
        [FieldDBName(true, "QuickTCSearch", false, true, false, false,true)]
        public DataObject<TimeCode> QuickTCSearch
        {
            get { return m_QuickTCSearch; }
        }
        [FieldDBName(true, "KeywordRecursive", false, true, false, false,true)]
        public DataPrimitif<bool> KeywordRecursive
        {
            get { return m_KeywordRecursive; }
        }
        #endregion
        #region Internal data

        /// <summary>
        /// Every holder is created with the object, so no property here returns null.
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.PluginGridType,Byte> m_Type = new DataEnum<RenlaNix.CIPRemoteConstants.PluginGridType, Byte>();
        protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
        protected DataPrimitif<Int32> m_Owner = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_QuickTextSearch = new DataPrimitif<String>();
        protected DataObject<TimeCode> m_QuickTCSearch = new DataObject<TimeCode>();
        protected DataPrimitif<Boolean> m_KeywordRecursive = new DataPrimitif<bool>();
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor of class
        /// </summary>
        public SearchFilter()
            : base("SearchFilter")
		{
		}
        /// <summary>
        /// return the value of all Variable in a ByteArray usable for copy In XFile
        /// </summary>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Restaure toutes les variables d'une classe à partir d'un flux binaire lu dans un fichier
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int FromByte(int _StartCounterSource,byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Indices the current instance is equatable with the other.
        /// </summary>
        /// <returns><c>true</c>, if current instance is equatable with the other, <c>false</c> otherwise.</returns>
        /// <param name="other">Other.</param>
        public bool Equals(SearchFilter other)
        {
            // Defers to DataObjectBase's Equals; no field is compared here.
            return base.Equals(other);
        }
        #endregion
        #region Binding
        /// <summary>
        /// These start null, and the table name starts empty. Being static, they are shared by
        /// every SearchFilter instance.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_PropertiesBinding = null;
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_DBPropertiesBinding = null;
        private static string m_TableName = "";
        #endregion
	}

    #endregion
}
