/*
 * Carries one asset item update and packs it into a fixed 9-byte record for transfer. The update
 * holds an asset item ID, where the operation was asked from, and a clip source item ID. ToByte
 * writes the two Int32 values as 4 bytes each, around one byte for the operation. FromByte reads
 * them back in the same order from a given offset and returns the offset just past the record. The
 * binding and table-name properties keep their values in static fields shared by every instance,
 * and AssetUpdatedInfoList places these records one after another.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;



namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Marked NO_TABLE, and none of its properties carry FieldDBName attributes, unlike the
    /// table-backed classes in this namespace.
    /// </summary>
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class AssetUpdatedInfo : DataObjectBase<IDAAssetUpdatedInfo, AssetUpdatedInfo>, IDAAssetUpdatedInfo // public and protected private
    {
        #region PROTECTED ATTRIBUTES
        protected DataPrimitif<Int32> m_AssetItemID = new DataPrimitif<Int32>();
        protected DataEnum<CIPRemoteConstants.OperationAskedFrom, Byte> m_OperationAskedFrom = new DataEnum<CIPRemoteConstants.OperationAskedFrom, Byte>();
        protected DataPrimitif<Int32> m_ClipSourceItemID = new DataPrimitif<Int32>();
        #endregion PROTECTED ATTRIBUTES

        #region PRIVATE ATTRIBUTES
        /// <summary>
        /// Static, so the values behind PropertiesBinding, DBPropertiesBinding and TableName belong
        /// to the type and are seen by all instances; they start null or empty until assigned.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = string.Empty;
        #endregion PRIVATE ATTRIBUTES

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor
        /// </summary>
        public AssetUpdatedInfo()
            : base("AssetUpdatedInfo")
        {

        }
        #endregion CONSTRUCTOR

        #region PROTECTED PROPERTIES
        #region ISerialized Methods
        /// <summary>
        /// Layout is AssetItemID in 4 bytes, OperationAskedFrom in 1 byte and ClipSourceItemID in 4
        /// bytes, 9 bytes in all. If a step throws, the bytes added so far are returned, so the
        /// record can come out short.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> l_Return = new List<byte>();
            try
            {
                l_Return.AddRange(m_AssetItemID.Value.IPD_ToByteArray());
                l_Return.Add((byte)m_OperationAskedFrom.Value);
                l_Return.AddRange(m_ClipSourceItemID.Value.IPD_ToByteArray());
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return l_Return.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Reads the 9-byte record starting at _StartCounterSource and returns the next offset; for
        /// example, a start of 10 returns 19. If fewer than 9 bytes remain, the index error is
        /// logged and fields already read keep their new values. The array length is then returned
        /// so that callers stop reading.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_StartCounterSource = _StartCounterSource;
            try
            {
                // The four bytes are passed in array order, as the counterpart of IPD_ToByteArray
                // in ToByte.
                m_AssetItemID.ForceValue = m_AssetItemID.ForceValue.IPD_FromByteArray(_ByteData[l_StartCounterSource], _ByteData[l_StartCounterSource + 1], _ByteData[l_StartCounterSource + 2], _ByteData[l_StartCounterSource + 3]);
                l_StartCounterSource += 4;
                m_OperationAskedFrom.ForceValue = (CIPRemoteConstants.OperationAskedFrom)_ByteData[l_StartCounterSource];
                l_StartCounterSource++;
                m_ClipSourceItemID.ForceValue = m_ClipSourceItemID.ForceValue.IPD_FromByteArray(_ByteData[l_StartCounterSource], _ByteData[l_StartCounterSource + 1], _ByteData[l_StartCounterSource + 2], _ByteData[l_StartCounterSource + 3]);
                l_StartCounterSource += 4;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_StartCounterSource = _ByteData.Length;
            }

            return l_StartCounterSource;
        }

        #endregion ISerialized Methods
        #endregion PROTECTED ATTRIBUTES
        #region PROTECTED PROPERTIES
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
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
        #region PROPS
        #endregion PROPS
        #endregion PROTECTED PROPERTIES

        #region PUBLIC PROPERTIES

        #region ATT
        public override System.Collections.Generic.Dictionary<System.String, DataObjectBaseBinding> DBPropertiesBinding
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

        public override String TableName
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

        #endregion ATT

        /// <summary>
        /// Exposes the wrapper itself with no setter, so callers change the value through the
        /// wrapper.
        /// </summary>
        public DataPrimitif<Int32> AssetItemID
        {
            get { return m_AssetItemID; }
        }
        public DataEnum<CIPRemoteConstants.OperationAskedFrom, Byte> OperationAskedFrom
        {
            get { return m_OperationAskedFrom; }
        }
        public DataPrimitif<Int32> ClipSourceItemID
        {
            get { return m_ClipSourceItemID; }
        }
        #endregion PUBLIC PROPERTIES
    }
}
