/*
 * Holds one change record (an asset item id, the source the operation was asked from, and a clip
 * source item id) and converts it to and from a fixed 9-byte layout. ToByte and FromByte must keep
 * the same field order: 4 bytes AssetItemID, 1 byte OperationAskedFrom, 4 bytes ClipSourceItemID.
 * FromByte returns the offset just past the record, so a caller can read several records back to
 * back from one buffer by passing that offset on. The binding dictionaries and the table name are
 * static, so all instances share them.
 */
using System;
using System.Collections.Generic;

using CIpRemoteDb;
using CLog = global::Log.CLog;
using TorvoLinReturnCode;

using TorvoLinReturnCode.General;

using RenlaNix;
using static RenlaNix.CConvert;
using System.Data.SqlClient;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Use to described the changes performed by clients
    /// </summary>
    [Serializable]
    public class AssetUpdatedInfo : DataObjectBase
    {
        #region Properties

        #region Property
        /// <summary>
        /// The properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // The backing field is static, so setting this through one instance changes it for
            // every AssetUpdatedInfo.
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// The DB properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            // Static like PropertiesBinding: one dictionary is shared across all instances.
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        #endregion
        #region TableName
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion
        #region AssetItemID
        public DataPrimitif<int> AssetItemID
        {
            get { return this.m_AssetItemID; }
        }
        #endregion
        #region OperationAskedFrom
        /// <summary>
        /// Serialized as a single byte, matching the byte underlying type given to DataEnum.
        /// </summary>
        public DataEnum<CIPRemoteConstants.OperationAskedFrom,byte> OperationAskedFrom
        {
            get { return this.m_OperationAskedFrom; }
        }
        #endregion
        #region ClipSourceItemID
        public DataPrimitif<Int32> ClipSourceItemID
        {
            get { return this.m_ClipSourceItemID; }
        }
        #endregion
        #endregion //Properties

        #region Protected Members
        protected DataPrimitif<Int32> m_AssetItemID = new DataPrimitif<Int32>();
        protected DataEnum<CIPRemoteConstants.OperationAskedFrom,byte> m_OperationAskedFrom = new DataEnum<CIPRemoteConstants.OperationAskedFrom,byte>();
        /// <summary>
        /// If this a clip we are dealing with (M) the SourceItemID should be put here
        /// otherwhise it is 0
        /// </summary>
        protected DataPrimitif<Int32> m_ClipSourceItemID = new DataPrimitif<Int32>();
        #endregion //Protected Members

        #region Constructor
        public AssetUpdatedInfo()
            : base("AssetUpdatedInfo", false, false)
        {
            
        }
        #endregion //Constructor

        #region Methods
        public override byte[] ToByte()
        {
            // If a conversion throws, the exception is only logged and the bytes added so far are
            // returned, so the result can be shorter than 9 bytes.
            List<byte> l_Buffer = new List<byte>();
            try
            {
                l_Buffer.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(this.m_AssetItemID.Value));
                // The enum is cast to one byte. FromByte reads it back from the same single
                // position between the two Int32 fields.
                l_Buffer.Add((byte)this.m_OperationAskedFrom.Value);
                l_Buffer.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(this.m_ClipSourceItemID.Value));
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return l_Buffer.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            // Reading starts at offset 0, so for a well-formed buffer the returned value is the
            // byte count consumed, 9.
            return this.FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Running read offset. For example, starting at 10, the fields are read from bytes
            // 10–13, 14 and 15–18, and 19 is returned.
            int l_iReturn = _StartCounterSource;
             
            try
            {
                m_AssetItemID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] 
                                                                                        { _ByteData[l_iReturn], 
                                                                                          _ByteData[l_iReturn + 1], 
                                                                                          _ByteData[l_iReturn + 2], 
                                                                                          _ByteData[l_iReturn + 3] });
                l_iReturn += 4;

                // The byte is cast straight to the enum with no range check, so a value the enum
                // does not define is stored as-is.
                m_OperationAskedFrom.ForceValue = (CIPRemoteConstants.OperationAskedFrom)_ByteData[l_iReturn];
                l_iReturn += 1;

                m_ClipSourceItemID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] 
                                                                                        { _ByteData[l_iReturn], 
                                                                                          _ByteData[l_iReturn + 1], 
                                                                                          _ByteData[l_iReturn + 2], 
                                                                                          _ByteData[l_iReturn + 3] });
                l_iReturn += 4;  
            }
            catch (Exception ex) 
            {
                CLog.Log.AddException(m_LogType, ex);
                // A buffer with fewer than 9 bytes from the start offset throws on indexing.
                // Returning the buffer length here ends a caller's loop over the shared offset
                // instead of leaving it at a mid-record position.
                l_iReturn = _ByteData.Length;
            }

            return l_iReturn;
        }
        #endregion Methods

        #region Static Members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion
    }
}
