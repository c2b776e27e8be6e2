using System;
using System.Collections.Generic;

using static RenlaNix.CConvert;
using static RenlaNix.CIPRemoteConstants;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Thumbnail row: which XML unit it belongs to, how it was grabbed and where the image file is
    /// stored.
    /// </summary>
    [Serializable]
    [TableDBName("Thumbnail")]
    public class Thumbnail : DataObjectBase
    {
        /// <summary>
        /// IpdDataObject can give a Static PropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return Thumbnail.s_PropertiesBinding; }
            set { Thumbnail.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// IpdDataObject can give a Static DBPropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return Thumbnail.s_DBPropertiesBinding; }
            set { Thumbnail.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Get or set TableName (no DB matching for this object)
        /// </summary>
        public override string TableName
        {
            get { return Thumbnail.s_TableName; }
            set { Thumbnail.s_TableName = value; }
        }

        /// <summary>
        /// Key in Database (primary Key)
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// XMLUnitID in Database
        /// </summary>
        [FieldDBName(true, "XMLUnitID", false, false, false, false, true)]
        public DataPrimitif<Int32> XMLUnitID
        {
            get { return m_XMLUnitID; }
        }

        /// <summary>
        /// GrabType in Database
        /// </summary>
        [FieldDBName(true, "GrabType", false, false, false, false, true)]
        public DataEnum<XFileThumbnailUnitType, Byte> GrabType
        {
            get { return m_GrabType; }
        }

        /// <summary>
        /// Path in Database
        /// </summary>
        [FieldDBName(true, "Path", false, true, false, false, true)]
        public DataPrimitif<string> Path
        {
            // This is the only field the second argument of FieldDBName marks as true, unlike ID,
            // XMLUnitID and GrabType.
            get { return m_Path; }
        }

        /// <summary>
        /// TorvoLin Types Definition
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_XMLUnitID = new DataPrimitif<Int32>();
        protected DataEnum<XFileThumbnailUnitType, Byte> m_GrabType = new DataEnum<XFileThumbnailUnitType, Byte>();
        protected DataPrimitif<string> m_Path = new DataPrimitif<string>();

        /// <summary>
        /// Create an instance of Thumbnail with no parameter
        /// </summary>
        /// <returns>the Thumbnail instance</returns>
        public Thumbnail()
            : base("Thumbnail", 0, 0)
        {

        }
        /// <summary>
        /// Conversion to byte. Foreach inherited class overides if need
        /// </summary>
        /// <returns>The converted object to byte[]</returns>
        public override byte[] ToByte()
        {
            // There is no byte form for thumbnails; every call throws, so they can only be read
            // from and written to the database.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Fill fields by converting array of byte to the object. Foreach inherited class overides if need
        /// </summary>
        /// <param name="_ByteData">Array of byte to parse</param>
        /// <returns>The offset for next call</returns>
        public override Int32 FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Int32 FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
