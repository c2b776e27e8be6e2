/*
 * Holds one send destination of a batch item (the item ID, the destination ID and type, a full
 * path and a value) and maps it to the "VtrBatchItemSendTo" table. The constructor calls Reset to
 * set defaults. GetSendItem picks a loader by the destination type (target, bin, directory or
 * playlist item) and selects the row with SendItemID from the database. It then caches the loaded
 * object together with its type and default flags, so that a later call with the same ID and type
 * returns the cached object without a query. The bindings and the table name are static, so every
 * instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Collections.Concurrent;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("VtrBatchItemSendTo")]
    internal class VtrBatchItemSendTo : DataObjectBase<IDAVtrBatchItemSendTo,VtrBatchItemSendTo>, IDAVtrBatchItemSendTo
    {
        #region Properties
        
        /// <summary>
        /// All three properties read and write static fields, so setting a binding or the table
        /// name through one instance changes it for every VtrBatchItemSendTo.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get{return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get{return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        [FieldDBName(true, "VtrBatchItemID", true, false, false, false, false)]
        public DataPrimitif<int> VtrBatchItemID { get { return m_VtrBatchItemID; } }
        
        [FieldDBName(true, "SendItemID", true, false, false, false, false)]
        public DataPrimitif<int> SendItemID { get { return m_SendItemID; } }
        
        [FieldDBName(true, "SendItemType", true, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.VtrBatchItemSentToType, byte> SendItemType { get { return m_SendItemType; } }

        [FieldDBName(true, "SendItemFullPath", false, false, false, false, false)]
        public DataPrimitif<string> SendItemFullPath { get { return m_SendItemFullPath; } }

        [FieldDBName(false, "SendItemValue", false, false, false, false, false)]
        public DataPrimitif<string> SendItemValue { get { return m_SendItemValue; } }

        /// <summary>
        /// These start null and empty, and the shown code changes them only through the overridden
        /// properties above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = String.Empty;
        protected DataPrimitif<int> m_SendItemID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_VtrBatchItemID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.VtrBatchItemSentToType, byte> m_SendItemType = new DataEnum<CIPRemoteConstants.VtrBatchItemSentToType, byte>();
        protected DataPrimitif<string> m_SendItemValue = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SendItemFullPath = new DataPrimitif<string>();
        #endregion

        #region ContructorMethodDestructor

        public VtrBatchItemSendTo()
            : base("VtrBatchItemSendTo", 0, 0)
        {
            // Reset runs during construction, so a new object starts with SendItemID -1, type Bin
            // and an empty value. VtrBatchItemID and SendItemFullPath keep their freshly
            // constructed state.
            Reset();
        }

        public void Reset()
        {
            try
            {
                // With these defaults, calling GetSendItem on a fresh object takes the Bin branch
                // and selects a bin with ID -1.
                m_SendItemID.ForceValue = -1;
                m_SendItemType.ForceValue = CIPRemoteConstants.VtrBatchItemSentToType.Bin;
                m_SendItemValue.ForceValue = "";
            }
            catch (Exception _e)
            {
                // The exception is logged and not rethrown, so Reset never throws to the
                // constructor.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Cache filled by GetSendItem; it is reused only while its SendToID still equals
        /// SendItemID and its type still equals SendItemType.
        /// </summary>
        private IDASendTo m_SendItem = null;
        /// <summary>
        /// The type is nullable so that it matches nothing before the first successful lookup. The
        /// three flags below store the out values of that lookup, so that a cache hit can return
        /// them again.
        /// </summary>
        private CIPRemoteConstants.VtrBatchItemSentToType? m_SendItemCachedType = null;
        private bool m_isDefaultArchive = false;        
        private bool m_isDefaultBin = false;
        private bool m_isDefaultPlayList = false;
        /// <summary>
        /// All out flags are cleared first. The result is OK with the loaded object, OK with null
        /// for DefaultArchive, or the value built from null at the start when the type or ID is
        /// null or no single row is found.
        /// </summary>
        public ReturnCodeGeneric<IDASendTo>  GetSendItem(out bool _isDefaultArchive,out bool _isDefaultBin, out bool _isDefaultPlayList)
        {
            ReturnCodeGeneric<IDASendTo> rcgReturn = new ReturnCodeGeneric<IDASendTo>(null);
            _isDefaultArchive = false;
            _isDefaultBin = false;
            _isDefaultPlayList = false;
            try
            {
                // A cache hit needs a cached object whose SendToID equals SendItemID and a cached
                // type equal to SendItemType. For example, if object 12 of type Bin is cached and
                // SendItemID becomes 13, the lookup runs again.
                if (m_SendItem != null && !m_SendItem.SendToID.IsNull && !SendItemID.IsNull && m_SendItem.SendToID.Value == this.SendItemID.Value
                    && !SendItemType.IsNull && m_SendItemCachedType == SendItemType.Value)
                {
                    rcgReturn = new ReturnCodeGeneric<IDASendTo>(ReturnCode.OK,m_SendItem);
                    _isDefaultArchive = m_isDefaultArchive ;
                    _isDefaultBin = m_isDefaultBin;
                    _isDefaultPlayList = m_isDefaultPlayList;
                }
                else
                {
                    // If the type or the ID is null, no case runs and rcgReturn keeps its initial
                    // value, which is not cached.
                    if (!SendItemType.IsNull && !SendItemID.IsNull)
                        switch (SendItemType.Value)
                        {
                            // All seven of these types load an IDATarget by the same ID.
                            case CIPRemoteConstants.VtrBatchItemSentToType.Archive:
                            case CIPRemoteConstants.VtrBatchItemSentToType.SystemTarget:
                            case CIPRemoteConstants.VtrBatchItemSentToType.BroadcasterTarget:
                            case CIPRemoteConstants.VtrBatchItemSentToType.RoutersTarget:
                            case CIPRemoteConstants.VtrBatchItemSentToType.Button:
                            case CIPRemoteConstants.VtrBatchItemSentToType.SwitcherTarget:
                            case CIPRemoteConstants.VtrBatchItemSentToType.BlackMagic422:                            
                                {
                                    IDATarget iDASendItem = DAFactory.Instance.CreateIDATarget(m_LogType);
                                    iDASendItem.ID.Value = this.SendItemID.Value;
                                    ReturnCodeGeneric<List<IDATarget>> rcgSend = iDASendItem.SelectFromDB(false);
                                    // Success needs an OK code and exactly one row. Zero or
                                    // several rows leave rcgReturn unchanged.
                                    if (rcgSend == ReturnCode.OK && rcgSend.ReturnValue.Count == 1)
                                    {
                                        rcgReturn = new ReturnCodeGeneric<IDASendTo>(ReturnCode.OK, rcgSend.ReturnValue[0]);
                                    }
                                    break;
                                }
                            case CIPRemoteConstants.VtrBatchItemSentToType.Bin:
                                {
                                    IDABin iDASendItem = DAFactory.Instance.CreateIDABin(m_LogType);
                                    iDASendItem.ID.Value = this.SendItemID.Value;
                                    ReturnCodeGeneric<List<IDABin>> rcgSend = iDASendItem.SelectFromDB(false);
                                    if (rcgSend == ReturnCode.OK && rcgSend.ReturnValue.Count == 1)
                                    {
                                        IDABin iDABin = rcgSend.ReturnValue[0];
                                        rcgReturn = new ReturnCodeGeneric<IDASendTo>(ReturnCode.OK, iDABin);
                                    }
                                    break;
                                }
                            case CIPRemoteConstants.VtrBatchItemSentToType.DefaultArchive:
                                {
                                    // No database lookup is done. Because the cached object is
                                    // then null, the cache test fails on every call and this
                                    // branch runs again each time.
                                    rcgReturn = new ReturnCodeGeneric<IDASendTo>(ReturnCode.OK, null);
                                    _isDefaultArchive = true;
                                    break;
                                }
                            case CIPRemoteConstants.VtrBatchItemSentToType.Tray:
                                {
                                    IDADirectory iDASendItem = DAFactory.Instance.CreateIDADirectory(m_LogType);
                                    iDASendItem.ID.Value = this.SendItemID.Value;
                                    ReturnCodeGeneric<List<IDADirectory>> rcgSend = iDASendItem.SelectFromDB(false);
                                    if (rcgSend == ReturnCode.OK && rcgSend.ReturnValue.Count == 1)
                                    {
                                        rcgReturn = new ReturnCodeGeneric<IDASendTo>(ReturnCode.OK, rcgSend.ReturnValue[0]);
                                    }
                                    break;
                                }
                            case CIPRemoteConstants.VtrBatchItemSentToType.DefaultPlayList:
                                {
                                    IDAIpdBasedPlaylistItem iDAPlayList = DAFactory.Instance.CreateIDAIpdBasedPlaylistItem(m_LogType);
                                    iDAPlayList.ID.Value = this.SendItemID.Value;
                                    ReturnCodeGeneric<List<IDAIpdBasedPlaylistItem>> rcgPlayList = iDAPlayList.SelectFromDB(false);
                                    if (rcgPlayList == ReturnCode.OK && rcgPlayList.ReturnValue.Count == 1)
                                    {
                                        rcgReturn = new ReturnCodeGeneric<IDASendTo>(ReturnCode.OK, rcgPlayList.ReturnValue[0]);
                                    }
                                    // The flag is set even when the select fails, so the caller
                                    // gets true with an unchanged result. The cache fields are
                                    // updated only on success.
                                    _isDefaultPlayList = true;
                                    break;
                                }
                        }
                    // Only OK results are cached, so a failed lookup is retried by the database on
                    // the next call.
                    if (rcgReturn == ReturnCode.OK)
                    {
                        m_SendItem = rcgReturn.ReturnValue;
                        m_SendItemCachedType = SendItemType.Value;
                        m_isDefaultArchive = _isDefaultArchive;
                        m_isDefaultBin = _isDefaultBin;
                        m_isDefaultPlayList = _isDefaultPlayList;
                    }
                }
            }
            catch (Exception _e)
            {
                // The exception is logged and swallowed. The caller gets whatever rcgReturn and
                // the out flags held when it was thrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return rcgReturn;
        }
        #endregion
    }
}
