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
    [Serializable]
    public class AssetUpdatedInfoList : DataObjectBase
    {
        #region Properties

        #region Property
        /// <summary>
        /// The properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding>PropertiesBinding
        {
            // Shared by every AssetUpdatedInfoList instance, because the backing field is static.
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

        #endregion Properties

        #region Constructor
        public AssetUpdatedInfoList()
            : base("AssetUpdatedInfoList", false, false)
        {
        }
        #endregion Constructor

        #region Protected Members
        /// <summary>
        /// Use to describe changes performed on database
        /// </summary>
        protected List<AssetUpdatedInfo> m_AssetUpdatedInfos = new List<AssetUpdatedInfo>();
        #endregion //Protected Members

        #region Methods
        /// <summary>
        /// Returns the live list, not a copy, so changes made by callers are serialized by ToByte.
        /// </summary>
        public List<AssetUpdatedInfo> AssetUpdatedInfos
        {
            get { return this.m_AssetUpdatedInfos; }
        }

        /// <summary>
        /// Layout is a 4-byte count followed by each 9-byte item, e.g. 2 items give 4 + 18 = 22
        /// bytes.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> l_Buffer = new List<byte>();
            try
            {
                l_Buffer.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(this.m_AssetUpdatedInfos.Count));
                for (int i = 0; i < this.m_AssetUpdatedInfos.Count; i++)
                {
                    // A failure inside an item is logged there and yields a short record, which
                    // would shift every record after it in the buffer.
                    l_Buffer.AddRange(this.m_AssetUpdatedInfos[i].ToByte());
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            return l_Buffer.ToArray();
        }

        /// <summary>
        /// Parses from offset 0 and returns the offset just past the last item.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_iReturn = _StartCounterSource;

            try
            {
                AssetUpdatedInfo l_ClassTemp;
                // The count is trusted as read; a count too large stops the loop at the end of the
                // buffer.
                Int32 l_iItemCount = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] 
                                                                                        { _ByteData[l_iReturn], 
                                                                                          _ByteData[l_iReturn + 1], 
                                                                                          _ByteData[l_iReturn + 2], 
                                                                                          _ByteData[l_iReturn + 3] });
                l_iReturn += 4;

                // Items already in the list are discarded before parsing, so a partial read leaves
                // only the items decoded so far.
                this.m_AssetUpdatedInfos.Clear();
                for(int i=0;i<l_iItemCount;i++)
                {
                    if (l_iReturn >= _ByteData.Length)
                        break;
                    l_ClassTemp = new AssetUpdatedInfo();
                    // Each item advances the shared offset; after a failed item the offset is the
                    // buffer end, so the loop stops before the items that follow.
                    l_iReturn = l_ClassTemp.FromByte(l_iReturn, _ByteData);
                    this.m_AssetUpdatedInfos.Add(l_ClassTemp);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Setting the offset to the buffer end stops any caller that chains reads on the
                // same buffer.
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
