/*
 * Holds a list of AssetUpdatedInfo records and serializes them as a count followed by each record.
 * ToByte writes the Int32 count in 4 bytes, then each item's ToByte output. FromByte reads the
 * count, clears the list, and rebuilds it by passing the running offset to
 * AssetUpdatedInfo.FromByte for each item. Example: two items give 4 + 2 × 9 = 22 bytes. As in
 * AssetUpdatedInfo, the binding and table-name properties live in static fields shared by all
 * instances.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;



namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class AssetUpdatedInfoList : DataObjectBase<IDAAssetUpdatedInfoList, AssetUpdatedInfoList>, IDAAssetUpdatedInfoList // public and protected private
    {
        #region PROTECTED ATTRIBUTES
        /// <summary>
        /// This list is exposed directly through AssetUpdatedInfos, so callers edit it in place,
        /// and FromByte replaces its contents.
        /// </summary>
        protected List<IDAAssetUpdatedInfo> m_AssetUpdatedInfos = new List<IDAAssetUpdatedInfo>();
        #endregion PROTECTED ATTRIBUTES

        #region PRIVATE ATTRIBUTES
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = string.Empty;
        #endregion PRIVATE ATTRIBUTES

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor
        /// </summary>
        public AssetUpdatedInfoList()
            : base("AssetUpdatedInfoList")
        {

        }
        #endregion CONSTRUCTOR

        #region PROTECTED PROPERTIES
        #region ISerialized Methods
        /// <summary>
        /// Item bytes follow one another with no per-item length, so FromByte depends on each item
        /// writing exactly the layout that AssetUpdatedInfo.FromByte reads.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> l_Return = new List<byte>();
            try
            {
                l_Return.AddRange(m_AssetUpdatedInfos.Count.IPD_ToByteArray());
                for (int i = 0; i < m_AssetUpdatedInfos.Count; i++)
                {
                    l_Return.AddRange(m_AssetUpdatedInfos[i].ToByte());
                }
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
        /// Returns the offset after the last record read, or the array length after a failure. If
        /// fewer than 4 bytes remain for the count, the exception is logged before Clear runs, so
        /// the list keeps its previous items.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_AssetUpdatedInfosCount = 0;
            int l_StartCounterSource = _StartCounterSource;
            try
            {
                l_AssetUpdatedInfosCount = l_AssetUpdatedInfosCount.IPD_FromByteArray(_ByteData[l_StartCounterSource], _ByteData[l_StartCounterSource + 1], _ByteData[l_StartCounterSource + 2], _ByteData[l_StartCounterSource + 3]);
                l_StartCounterSource += 4;
                // Cleared only after the count has been read, so decoding replaces the contents
                // instead of appending to them.
                m_AssetUpdatedInfos.Clear();
                AssetUpdatedInfo l_AssetUpdatedInfo;
                // A count of zero or less reads no items. The second condition stops at the end of
                // the data when the count claims more items than are present.
                for (int i = 0; i < l_AssetUpdatedInfosCount && l_StartCounterSource < _ByteData.Length; i++)
                {
                    // A concrete AssetUpdatedInfo is created here, so decoding always yields that
                    // type whatever implementation was serialized.
                    l_AssetUpdatedInfo = new AssetUpdatedInfo();
                    // Each item returns the next offset. After a truncated record it returns the
                    // array length, and reading stops there even if the count is not reached.
                    l_StartCounterSource = l_AssetUpdatedInfo.FromByte(l_StartCounterSource, _ByteData);
                    m_AssetUpdatedInfos.Add(l_AssetUpdatedInfo);
                }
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
        public List<IDAAssetUpdatedInfo> AssetUpdatedInfos
        {
            get { return m_AssetUpdatedInfos; }
        }
        #endregion PUBLIC PROPERTIES
    }
}
