/*
 * Holds one Asset table row as wrapped column values, plus five keyword slots that are stored as
 * rows of AssetKeyword rather than as Asset columns. Instance saves take a connection opened by
 * the caller and chain the base row write with SaveKeyword, while LoadKeyword fills the slots once
 * until ResetAllWasChanged clears them. Static helpers query AssetItem, the virtual LSM columns of
 * Asset and two stored procedures, and each opens its own CIpRemoteDb and destroys it in a finally
 * block. Nearly every method catches and logs exceptions and reports failure through false, null
 * or a default value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using CIpRemoteDb;
using IpdDataObject;
using RenlaNix;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode.General;

using UserManager;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Describe an Asset in Database
    /// </summary>
    [System.Serializable]
    [TableDBName("Asset")]
    public class Asset : DataObjectBase, IEquatable<Asset>
    {
        #region Internal Context

        // Fields for creating keywords
        private DataPrimitifKW m_KWID1;
        private DataPrimitifKW m_KWID2;
        private DataPrimitifKW m_KWID3;
        private DataPrimitifKW m_KWID4;
        private DataPrimitifKW m_KWID5;

        /// <summary>
        /// True once LoadKeyword has run for the current state, which stops repeated AssetKeyword
        /// reads. Only ResetAllWasChanged clears it, and that method also empties the five slots so
        /// the next load refills them.
        /// </summary>
        private bool m_KeywordIsLoaded = false;

        // Keyword buffer for the asset
        private List<Keyword> m_keywords;

        // Binding between attribut and name expected by xml/string ...
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// These are static, so the binding maps and the table name are shared by every Asset
        /// instance rather than built per object.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        /// <summary>
        /// These overrides let the base class read and replace the static maps, so assigning
        /// through any instance changes what all Asset objects see. Reset below walks
        /// PropertiesBinding: if the map is still null, its loop throws and the error is only
        /// logged.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #endregion

        #region Fields

        /// <summary>
        /// Each column value is held in a wrapper object that its property exposes read-only.
        /// Callers therefore set .Value on the wrapper instead of replacing it, and the class reads
        /// IsNull and Value from the wrappers to decide what to copy or compare.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ThumbnailTCRefPath = new DataPrimitif<string>();
        protected DataPrimitif<Guid> m_GangGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<DateTime> m_ThumbnailLastQuery = new DataPrimitif<DateTime>();
        protected DataEnum<CIPRemoteConstants.FillAndKeyType, byte> m_FillAndKeyType = new DataEnum<CIPRemoteConstants.FillAndKeyType, byte>();
        protected DataPrimitif<byte> m_InterestLevel = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_Category = new DataPrimitif<int>();
        protected DataPrimitif<string> m_TapeID = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_PrimaryType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
        protected DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        protected DataPrimitif<int> m_TCDuration = new DataPrimitif<int>();
        protected DataObject<TimeCode> m_LimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOut = new DataObject<TimeCode>();
        protected DataPrimitif<int> m_LimitDuration = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.MakeClipSource, byte> m_FromChannelExplorer = new DataEnum<CIPRemoteConstants.MakeClipSource, byte>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();
        protected DataPrimitif<Guid> m_FillKeyGuid = new DataPrimitif<Guid>();
        protected DataObject<TimeCode> m_TodTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TodTCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TodTCLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TodTCLimitOut = new DataObject<TimeCode>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime> m_InsertedDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<int> m_VirtualLsmSerialNum = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_VirtualLsmNum = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_VirtualLsmID = new DataPrimitif<short>();
        protected DataPrimitif<char> m_VirtualCamera = new DataPrimitif<char>();
        protected DataPrimitif<string> m_VirtualDisplayLsmKey = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey1 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey2 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey3 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey4 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualKeywords = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualParticipantKeywords = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualVarID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualUmid = new DataPrimitif<string>();

        #endregion

        #region Property

        /// <summary>
        /// The string argument is the column name. It matches the property name everywhere except
        /// FillKeyID, FillKeyPos and FillKeyGuid, whose columns are FillAndKeyID, FillAndKeyPos and
        /// FillAndKeyGuid.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID { get { return m_ID; } }

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name { get { return m_Name; } }

        [FieldDBName(true, "ThumbnailTCRefPath", false, true, false, false, false)]
        public DataPrimitif<string> ThumbnailTCRefPath { get { return m_ThumbnailTCRefPath; } }

        [FieldDBName(true, "GangGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> GangGuid { get { return m_GangGuid; } }

        [FieldDBName(true, "MSListID", false, true, false, false, false)]
        public DataPrimitif<int> MSListID { get { return m_MSListID; } }

        [FieldDBName(true, "MSListPos", false, true, false, false, false)]
        public DataPrimitif<byte> MSListPos { get { return m_MSListPos; } }

        [FieldDBName(true, "ThumbnailLastQuery", false, true, false, false, false)]
        public DataPrimitif<DateTime> ThumbnailLastQuery { get { return m_ThumbnailLastQuery; } }

        [FieldDBName(true, "FillAndKeyType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillAndKeyType { get { return m_FillAndKeyType; } }

        [FieldDBName(true, "InterestLevel", false, false, false, false, false)]
        public DataPrimitif<byte> InterestLevel { get { return m_InterestLevel; } }

        [FieldDBName(true, "VideoFormat", false, true, false, false, false)]
        public DataPrimitif<byte> VideoFormat { get { return m_VideoFormat; } }

        /// <summary>
        /// The keyword slots carry an empty column name and false as first argument, unlike every
        /// Asset column. Their values reach the database only through the AssetKeyword rows written
        /// by SaveKeyword, and CreateClause turns changed slots into AssetKeyword subqueries.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitifKW KWID1 { get { return m_KWID1; } }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitifKW KWID2 { get { return m_KWID2; } }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitifKW KWID3 { get { return m_KWID3; } }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitifKW KWID4 { get { return m_KWID4; } }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitifKW KWID5 { get { return m_KWID5; } }

        [FieldDBName(true, "Category", false, true, false, false, false)]
        public DataPrimitif<int> Category { get { return m_Category; } }

        [FieldDBName(true, "TapeID", false, true, false, false, false)]
        public DataPrimitif<string> TapeID { get { return m_TapeID; } }

        [FieldDBName(true, "PrimaryType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType { get { return m_PrimaryType; } }

            [FieldDBName(true, "TCIn", false, true, false, false, true)]
            public DataObject<TimeCode> TCIn { get { return m_TCIn; } }

            [FieldDBName(true, "TCOut", false, true, false, false, true)]
            public DataObject<TimeCode> TCOut { get { return m_TCOut; } }

            [FieldDBName(true, "TCDuration", false, true, false, false, true)]
            public DataPrimitif<int> TCDuration { get { return m_TCDuration; } }

            [FieldDBName(true, "LimitIn", false, true, false, false, true)]
            public DataObject<TimeCode> LimitIn { get { return m_LimitIn; } }

            [FieldDBName(true, "LimitOut", false, true, false, false, true)]
            public DataObject<TimeCode> LimitOut { get { return m_LimitOut; } }

            [FieldDBName(true, "LimitDuration", false, true, false, false, true)]
            public DataPrimitif<int> LimitDuration { get { return m_LimitDuration; } }

            [FieldDBName(true, "FromChannelExplorer", false, true, false, false, false)]
            public DataEnum<CIPRemoteConstants.MakeClipSource, byte> FromChannelExplorer { get { return m_FromChannelExplorer; } }

            [FieldDBName(true, "ProfileID", false, true, false, false, false)]
            public DataPrimitif<int> ProfileID { get { return m_ProfileID; } }

            /// <summary>The metadata session read with ProfileID when a clip is made from the asset (no column of the Asset table).</summary>
            public DataPrimitif<int> SessionID { get { return m_SessionID; } }
            protected DataPrimitif<int> m_SessionID = new DataPrimitif<int>();

            /// <summary>
            /// The property and column names differ here, so SQL text built by hand must use
            /// FillAndKeyID, not FillKeyID.
            /// </summary>
            [FieldDBName(true, "FillAndKeyID", false, true, false, false, false)]
            public DataPrimitif<int> FillKeyID { get { return m_FillKeyID; } }

            [FieldDBName(true, "FillAndKeyPos", false, true, false, false, false)]
            public DataPrimitif<byte> FillKeyPos { get { return m_FillKeyPos; } }

            [FieldDBName(true, "FillAndKeyGuid", false, true, false, false, false)]
            public DataPrimitif<Guid> FillKeyGuid { get { return m_FillKeyGuid; } }

            [FieldDBName(true, "TodTCIn", false, true, false, false, false)]
            public DataObject<TimeCode> TodTCIn { get { return m_TodTCIn; } }

            [FieldDBName(true, "TodTCOut", false, true, false, false, false)]
            public DataObject<TimeCode> TodTCOut { get { return m_TodTCOut; } }

            [FieldDBName(true, "TodTCLimitIn", false, true, false, false, false)]
            public DataObject<TimeCode> TodTCLimitIn { get { return m_TodTCLimitIn; } }

            [FieldDBName(true, "TodTCLimitOut", false, true, false, false, false)]
            public DataObject<TimeCode> TodTCLimitOut { get { return m_TodTCLimitOut; } }

        [FieldDBName(true, "Guid", false, true, false, false, false, false)]
        public DataPrimitif<Guid> Guid { get { return m_Guid; } }

        [FieldDBName(true, "CreationDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> CreationDate { get { return m_CreationDate; } }

        [FieldDBName(true, "InsertedDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> InsertedDate { get { return m_InsertedDate; } }

        [FieldDBName(true, "VirtualLsmSerialNum", false, true, false, false, false)]
        public DataPrimitif<int> VirtualLsmSerialNum { get { return m_VirtualLsmSerialNum; } }

        [FieldDBName(true, "VirtualLsmNum", false, true, false, false, true)]
        public DataPrimitif<byte> VirtualLsmNum { get { return m_VirtualLsmNum; } }

        [FieldDBName(true, "VirtualLsmID", false, true, false, false, true)]
        public DataPrimitif<short> VirtualLsmID { get { return m_VirtualLsmID; } }

        [FieldDBName(true, "VirtualCamera", false, true, false, false, true)]
        public DataPrimitif<char> VirtualCamera { get { return m_VirtualCamera; } }

        [FieldDBName(true, "VirtualDisplayLsmKey", false, true, false, false, false)]
        public DataPrimitif<string> VirtualDisplayLsmKey { get { return m_VirtualDisplayLsmKey; } }

        [FieldDBName(true, "VirtualSortLsmKey1", false, true, false, false, false)]
        public DataPrimitif<string> VirtualSortLsmKey1 { get { return m_VirtualSortLsmKey1; } }

        [FieldDBName(true, "VirtualSortLsmKey2", false, true, false, false, false)]
        public DataPrimitif<string> VirtualSortLsmKey2 { get { return m_VirtualSortLsmKey2; } }

        [FieldDBName(true, "VirtualSortLsmKey3", false, true, false, false, false)]
        public DataPrimitif<string> VirtualSortLsmKey3 { get { return m_VirtualSortLsmKey3; } }

        [FieldDBName(true, "VirtualSortLsmKey4", false, true, false, false, false)]
        public DataPrimitif<string> VirtualSortLsmKey4 { get { return m_VirtualSortLsmKey4; } }

        [FieldDBName(true, "VirtualKeywords", false, true, false, false, false)]
        public DataPrimitif<string> VirtualKeywords { get { return m_VirtualKeywords; } }

        [FieldDBName(true, "VirtualParticipantKeywords", false, true, false, false, false)]
        public DataPrimitif<string> VirtualParticipantKeywords { get { return m_VirtualParticipantKeywords; } }

        [FieldDBName(true, "VirtualVarID", false, true, false, false, false)]
        public DataPrimitif<string> VirtualVarID { get { return m_VirtualVarID; } }

        [FieldDBName(true, "VirtualUmid", false, true, false, false, false)]
        public DataPrimitif<string> VirtualUmid { get { return m_VirtualUmid; } }
        #endregion

        #region Constructor

        /// <summary>
        /// The keyword slots are created here instead of in field initializers because each one
        /// receives the owning asset, and a C# field initializer cannot refer to this.
        /// </summary>
        public Asset()
            : base("Asset", 0, 0)
        {
            try
            {
                m_KWID1 = new DataPrimitifKW(this);
                m_KWID2 = new DataPrimitifKW(this);
                m_KWID3 = new DataPrimitifKW(this);
                m_KWID4 = new DataPrimitifKW(this);
                m_KWID5 = new DataPrimitifKW(this);
            }
            catch (Exception e)
            {
                // A failure is only logged, and the object is still constructed with whichever
                // slots were built before the exception.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
        }

        #endregion

        #region Abstract method implemented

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

        #region Asset specialized method

        /// <summary>
        /// Returns the ID of one online AssetItem of this asset. It gives -1 when no item matches,
        /// when the scalar does not return OK, when the value is DBNull or not an int, or when an
        /// exception is thrown. TOP 1 without ORDER BY leaves the choice of row to the database
        /// when several items are online.
        /// </summary>
        public int GetOneAssetItemID()
        {
            int AssetItemID = -1;
            object scaleValue = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            string QueryText = "Select TOP 1 ID FROM AssetItem WHERE AssetID=@1 AND Online=@2";

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetOneAssetItemIDFromAssetID", m_LogType);
                // @1 is bound to this asset's ID and @2 to the online status cast to int.
                TorvoLinReturnDefinition.TorvoLinCode ResultScale = ipRemoteDB.Scalar(ref scaleValue, QueryText, m_ID.Value, (int)CIPRemoteConstants.OnlineStatus.Yes);
                if (ResultScale == TorvoLinReturnCode.General.Default.OK && scaleValue != null && scaleValue != DBNull.Value && scaleValue is int)
                {
                    AssetItemID = (int)scaleValue;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            finally
            {
                // Destroy runs in finally so the connection is released on success, failure and
                // exception alike. Its own errors are caught separately, so they cannot replace
                // the value being returned.
                try
                {
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return AssetItemID;
        }

        /// <summary>
        /// Copies LsmSerialNum, LsmId and Camera of the first online AssetItem, ordered by Mode
        /// then Role, into a new IDLSMEx. A NULL column leaves the matching IDLSMEx value
        /// untouched. When no row matches, the select fails or an exception is thrown, the empty
        /// IDLSMEx is returned rather than null.
        /// </summary>
        public IDLSMEx GetIDLsm()
        {
            IDLSMEx _IDLsmEx = new IDLSMEx();
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetOneAssetItemIDFromAssetID", m_LogType);
                TorvoLinReturnDefinition.TorvoLinCode ResultScale = ipRemoteDB.Select(ref dataReader, "Select TOP 1 LsmSerialNum, LsmId, Camera FROM AssetItem WHERE AssetID=@1 AND Online=@2 ORDER BY AssetItem.Mode, AssetItem.Role", m_ID.Value, (int)CIPRemoteConstants.OnlineStatus.Yes);
                // Read is called only after OK is confirmed, so the reader is not touched when the
                // select failed.
                if (ResultScale == TorvoLinReturnCode.General.Default.OK && dataReader.Read())
                {
                    if (!dataReader.IsDBNull(0))
                        _IDLsmEx.LsmSerialNum.Value = dataReader.GetInt32(0);
                    if (!dataReader.IsDBNull(1))
                        _IDLsmEx.LsmID.Value = dataReader.GetInt16(1);
                    if (!dataReader.IsDBNull(2))
                    {
                        // Only the first character of Camera is kept, so "AB" yields 'A'. An empty
                        // string leaves Camera unset instead of throwing on index 0.
                        string cameraStr = dataReader.GetString(2);
                        if (cameraStr.Length > 0)
                            _IDLsmEx.Camera.Value = cameraStr[0];
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            finally
            {
                try
                {
                    // The reader is disposed before the connection is destroyed, because it reads
                    // through that connection.
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return _IDLsmEx;
        }


        /// <summary>
        /// Fills the five keyword slots from the AssetKeyword rows of this asset, at most once
        /// until ResetAllWasChanged clears the flag. The Position column of each row picks the
        /// slot. A slot is filled only while it is still null and unchanged, so a value the caller
        /// already set is kept over the stored one.
        /// </summary>
        public void LoadKeyword()
        {
            int i = 0;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            try
            {
                // When the flag is already set, the method returns without opening a connection,
                // and the finally block finds nothing to release.
                if (m_KeywordIsLoaded == false)
                {
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("LoadKeyword", m_LogType);
                    TorvoLinReturnDefinition.TorvoLinCode ResultScale = ipRemoteDB.Select(ref dataReader, "SELECT Position, KeywordID FROM AssetKeyword WHERE AssetID = @1", m_ID.Value);
                    if (ResultScale == TorvoLinReturnCode.General.Default.OK)
                    {
                        // At most five rows are consumed. A Position outside 1..5 fills nothing
                        // but still counts toward the five. For example, rows with positions 1, 3
                        // and 7 set KWID1 and KWID3 only, and a sixth row is never used.
                        while (dataReader.Read() && i < 5)
                        {
                            switch (dataReader.GetInt32(0))
                            {
                                case 1:
                                    if (m_KWID1.IsNull == true && m_KWID1.WasChanged == false) m_KWID1.Value = dataReader.GetInt32(1);
                                    break;
                                case 2:
                                    if (m_KWID2.IsNull == true && m_KWID2.WasChanged == false) m_KWID2.Value = dataReader.GetInt32(1);
                                    break;
                                case 3:
                                    if (m_KWID3.IsNull == true && m_KWID3.WasChanged == false) m_KWID3.Value = dataReader.GetInt32(1);
                                    break;
                                case 4:
                                    if (m_KWID4.IsNull == true && m_KWID4.WasChanged == false) m_KWID4.Value = dataReader.GetInt32(1);
                                    break;
                                case 5:
                                    if (m_KWID5.IsNull == true && m_KWID5.WasChanged == false) m_KWID5.Value = dataReader.GetInt32(1);
                                    break;
                            }
                            i++;
                        }

                    }
                    // The flag is set even when the select did not return OK, so the read is not
                    // retried until ResetAllWasChanged clears it.
                    m_KeywordIsLoaded = true;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            finally
            {
                try
                {
                    // Close ends the reader before Destroy releases the connection it reads
                    // through.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
        }

        /// <summary>
        /// This function save the keywords of this asset using the _IpRemoteDb parameters.
        /// The keywords are saved only if one of them was changed.
        /// </summary>
        /// <param name="_IpRemoteDb">Open and valid CIpmRemoteDb</param>
        public void SaveKeyword(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // i numbers the keyword parameters, and it is reused later to receive the row count
            // from Insert or Delete.
            int i = 0;
            bool insert = false;
            string QueryText = "";
            List<object> Parameters = new List<object>();
            try
            {
                // Without a positive ID there is no asset to attach rows to, so nothing is written
                // and no error is logged.
                if (m_ID.Value > 0)
                {
                    // If no slot changed, the stored rows are left alone. Otherwise every row of
                    // the asset is deleted and one INSERT is added per non-null slot, so a slot
                    // set back to null disappears from AssetKeyword.
                    if ((m_KWID1.WasChanged == true) || (m_KWID2.WasChanged == true) || (m_KWID3.WasChanged == true) || (m_KWID4.WasChanged == true) || (m_KWID5.WasChanged == true))
                    {
                        QueryText = "DELETE FROM AssetKeyword WHERE AssetID = @1; ";
                        if (m_KWID1.IsNull == false)
                        {
                            // Keyword parameters are numbered from @2 by how many slots were added
                            // before, not by slot position. With KWID1 null, KWID2 = 7 and KWID4 =
                            // 9, the text gets INSERTs (2, @1, @2) and (4, @1, @3), and the
                            // parameters become [ID, 7, 9].
                            QueryText += "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) VALUES (1, @1, @" + (2 + i).ToString() + "); ";
                            Parameters.Add(m_KWID1.Value);
                            insert = true;
                            i++;
                        }
                        if (m_KWID2.IsNull == false)
                        {
                            QueryText += "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) VALUES (2, @1, @" + (2 + i).ToString() + "); ";
                            Parameters.Add(m_KWID2.Value);
                            insert = true;
                            i++;
                        }
                        if (m_KWID3.IsNull == false)
                        {
                            QueryText += "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) VALUES (3, @1, @" + (2 + i).ToString() + "); ";
                            Parameters.Add(m_KWID3.Value);
                            insert = true;
                            i++;
                        }
                        if (m_KWID4.IsNull == false)
                        {
                            QueryText += "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) VALUES (4, @1, @" + (2 + i).ToString() + "); ";
                            Parameters.Add(m_KWID4.Value);
                            insert = true;
                            i++;
                        }
                        if (m_KWID5.IsNull == false)
                        {
                            QueryText += "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) VALUES (5, @1, @" + (2 + i).ToString() + "); ";
                            Parameters.Add(m_KWID5.Value);
                            insert = true;
                            i++;
                        }
                        // The asset ID is put in front after the keyword values so it becomes @1,
                        // which the DELETE and every INSERT share.
                        Parameters.Insert(0, m_ID.Value);

                        // When every slot is null, only the DELETE is in the text, so it is sent
                        // through Delete instead of Insert.
                        if (insert)
                        {
                            // The caller's connection is used and is not destroyed here. This
                            // method does not reset the change flags of the slots either, so a
                            // second call with the same state rewrites the same rows.
                            _IpRemoteDb.Insert(out i, QueryText, Parameters.ToArray());
                        }
                        else
                        {
                            _IpRemoteDb.Delete(out i, QueryText, Parameters.ToArray());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, so callers such as SaveIntoDBEx still report the result
                // of their base write.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
        }

        /// <summary>
        /// Get the keyword order by position for a clip
        /// </summary>
        /// <returns>An keyword List</returns>
        public List<Keyword> GetKeywords()
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            List<Keyword> result = null;
            try
            {
                // The first call that gets this far caches its list in m_keywords, and later calls
                // return that same list without a query. Nothing in this class clears the cache,
                // not even Reset or ResetAllWasChanged.
                if (m_keywords != null)
                {
                    result = m_keywords;
                }
                else
                {
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("Clip LoadFromDBEx", m_LogType);
                    // Reads this asset's keywords from the database function, keeping rows whose
                    // Type is 1 or 2 in Num order. The asset ID is bound as @1, and 1 and 2 as @2
                    // and @3.
                    string QueryText = "SELECT * FROM dbo.TorbetorFct_GetAllAssetKWs(@1) WHERE (Type=@2 OR Type=@3) ORDER BY [Num]";
                    result = new List<Keyword>();
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ResultScale = ipRemoteDB.Select(ref dataReader, QueryText, this.ID.Value, 1, 2);
                    if (ResultScale == TorvoLinReturnCode.General.Default.OK)
                    {
                        int cpt = 0;
                        while (dataReader.Read())
                        {
                            Keyword keyword = new Keyword();
                            keyword.SetFieldValue(dataReader, false);
                            result.Add(keyword);
                            cpt++;
                        }
                    }
                    // A select that did not return OK still caches an empty list. Only an
                    // exception leaves the cache unset, because this assignment is skipped and
                    // result becomes null, so the next call queries again.
                    m_keywords = result;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                result = null;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Get the idlmex of the virtual LSM.
        /// VirtualLsmSerialNum, VirtualLsmId and VirtualCamera
        /// </summary>
        /// <returns>IDLsmEx or null if error</returns>
        public IDLSMEx GetVirtualIDLSMEx()
        {
            IDLSMEx result = null;
            try
            {
                // The three values are copied only when all four virtual fields are non-null,
                // VirtualLsmNum included. Otherwise an empty IDLSMEx is returned, and null comes
                // back only if creating the IDLSMEx itself throws.
                result = new IDLSMEx();
                if (this.VirtualLsmSerialNum.IsNull == false && this.VirtualLsmNum.IsNull == false && this.VirtualLsmID.IsNull == false && this.VirtualCamera.IsNull == false)
                {
                    result.Camera.Value = this.VirtualCamera.Value;
                    result.LsmID.Value = this.VirtualLsmID.Value;
                    result.LsmSerialNum.Value = this.VirtualLsmSerialNum.Value;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            return result;
        }

        public override bool InsertInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            bool result = false;
            try
            {
                // The base insert is always passed false for _ResetWasChanged, whatever the caller
                // gave. SaveKeyword then runs even when the base insert returned false, and its
                // own ID check decides whether keyword rows are written. The result reflects only
                // the base insert.
                result = base.InsertInDB(_IpRemoteDb, false);
                this.SaveKeyword(_IpRemoteDb);
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            return result;
        }

        public override bool UpdateInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            bool result = false;
            try
            {
                // Keyword rows are written first, before the base update receives the caller's
                // _ResetWasChanged. They are written whether or not the base update then succeeds,
                // and the return value reflects only the base update.
                this.SaveKeyword(_IpRemoteDb);
                result = base.UpdateInDB(_IpRemoteDb, _ResetWasChanged);
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            return result;
        }

        /// <summary>
        /// Starts from the base clause for the given type and fields. When any keyword slot has
        /// changed, it appends one ID IN (...) condition on AssetKeyword.
        /// </summary>
        protected override string CreateClause(DataObjectBase.TypeClause _type, DataObjectBase.TypeField _fields, bool _WasChangeOnly, List<object> _args)
        {
            bool clauseWhere = true;
            List<object> tmpargs = new List<object>();
            StringBuilder QueryText = new StringBuilder();

            try
            {
                // The base text comes first so the keyword condition is appended after whatever
                // conditions the base class produced from the ordinary columns.
                QueryText.Append(base.CreateClause(_type, _fields, _WasChangeOnly, _args));
                // When a keyword slot is changed, the clause built for a search adds a condition
                // on AssetKeyword that needs every changed position to match. Each position is
                // tested in its own subquery on the asset, so several changed slots can all
                // match one asset.
                if ((m_KWID1.WasChanged == true) || (m_KWID2.WasChanged == true) || (m_KWID3.WasChanged == true) || (m_KWID4.WasChanged == true) || (m_KWID5.WasChanged == true))
                {
                    if (clauseWhere == false)
                        QueryText.Append(" AND");
                    // WHERE 1=1 lets every slot condition start with AND. With only KWID2 changed
                    // to 7, the appended text is ID IN (SELECT AssetKeyword.AssetID FROM
                    // AssetKeyword WHERE 1=1 AND AssetKeyword.AssetID IN (SELECT k.AssetID FROM
                    // AssetKeyword k WHERE k.Position = 2 AND k.KeywordID = 7) ).
                    QueryText.Append(" ID IN (SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE 1=1 ");
                    // Slot values are written into the text directly, and nothing is added to
                    // _args for them, so the base parameter numbering is not shifted.
                    if (m_KWID1.WasChanged == true)
                        QueryText.Append(" AND AssetKeyword.AssetID IN (SELECT k.AssetID FROM AssetKeyword k WHERE k.Position = 1 AND k.KeywordID = " + m_KWID1.Value + ") ");
                    if (m_KWID2.WasChanged == true)
                        QueryText.Append(" AND AssetKeyword.AssetID IN (SELECT k.AssetID FROM AssetKeyword k WHERE k.Position = 2 AND k.KeywordID = " + m_KWID2.Value + ") ");
                    if (m_KWID3.WasChanged == true)
                        QueryText.Append(" AND AssetKeyword.AssetID IN (SELECT k.AssetID FROM AssetKeyword k WHERE k.Position = 3 AND k.KeywordID = " + m_KWID3.Value + ") ");
                    if (m_KWID4.WasChanged == true)
                        QueryText.Append(" AND AssetKeyword.AssetID IN (SELECT k.AssetID FROM AssetKeyword k WHERE k.Position = 4 AND k.KeywordID = " + m_KWID4.Value + ") ");
                    if (m_KWID5.WasChanged == true)
                        QueryText.Append(" AND AssetKeyword.AssetID IN (SELECT k.AssetID FROM AssetKeyword k WHERE k.Position = 5 AND k.KeywordID = " + m_KWID5.Value + ") ");
                    QueryText.Append(") ");
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            // After an exception, the text built up to that point is returned.
            return QueryText.ToString();
        }
        public override void Reset(bool _ResetFieldSelector)
        {
            try
            {
                // With _ResetFieldSelector true, every entry of the base class's m_FieldSelector
                // and m_UnicodeFlag arrays is set to 0 before the values are reset. A null array
                // is skipped.
                if (_ResetFieldSelector == true)
                {
                    // Field Selector
                    if (this.m_FieldSelector != null)
                    {
                        for (int i = 0; i < this.m_FieldSelector.Length; i++)
                            this.m_FieldSelector[i] = 0;
                    }
                    // Flag Unicode
                    if (this.m_UnicodeFlag != null)
                    {
                        for (int i = 0; i < this.m_UnicodeFlag.Length; i++)
                            this.m_UnicodeFlag[i] = 0;
                    }
                }

                // Each bound property is read through its PropertyInfo, and when the value is an
                // IData it is reset in place. Only properties present in PropertiesBinding are
                // reached, and m_keywords and the keyword load flag are left as they are.
                foreach (KeyValuePair<string, DataObjectBaseBinding> Bind in PropertiesBinding)
                {
                    PropertyInfo _propInfo = Bind.Value.PropertyInfo;
                    object Data = this.GetPropertyByPropertyInfo(_propInfo);
                    if (Data != null && Data is IData)
                        ((IData)Data).Reset();
                }

            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
        }

        /// <summary>
        /// This methode set m_KeywordIsLoaded to false
        /// </summary>
        public override void ResetAllWasChanged()
        {
            try
            {
                // The base flags are cleared first. Then the load flag is dropped and every slot
                // is made null and unchanged, so a later LoadKeyword reads the stored keywords
                // again instead of keeping the old values.
                base.ResetAllWasChanged();
                this.m_KeywordIsLoaded = false;
                this.m_KWID1.IsNull = true;
                this.m_KWID1.WasChanged = false;
                this.m_KWID2.IsNull = true;
                this.m_KWID2.WasChanged = false;
                this.m_KWID3.IsNull = true;
                this.m_KWID3.WasChanged = false;
                this.m_KWID4.IsNull = true;
                this.m_KWID4.WasChanged = false;
                this.m_KWID5.IsNull = true;
                this.m_KWID5.WasChanged = false;
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
        }

        /// <summary>
        /// This function save all the field for this asset using the _IpRemoteDb parameters.
        /// If some DataPrimitif are not NULL and have WasChanged so NOT false ==> Not save in DB.
        /// This method udpate or insert one line.
        /// </summary>
        /// <param name="_IpRemoteDb">Open and valid CIpmRemoteDb</param>
        /// <param name="_ResetWasChanged">Force the reset of DataPrimitif.WasChanged</param>
        public bool SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            bool result = false;
            try
            {
                // Keywords are saved only after a successful base save. The result reflects the
                // base save alone, because a failing SaveKeyword is logged inside it and does not
                // change the result.
                result = base.SaveIntoDB(_IpRemoteDb, _ResetWasChanged);
                if (result == true)
                    this.SaveKeyword(_IpRemoteDb);
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            return result;
        }

        #region Static methods

        /// <summary>
        /// This method search the correct assetitem to use as a virtual LsmID.
        /// This method update the Asset.VirtualLsmID
        /// This method should not be called if the Asset has no assetitem !
        /// </summary>
        /// <param name="_AssetID">Asset ID to upadte</param>
        /// <param name="_AssetUpdated">TRUE if the DB Row for Asset was updated</param>
        /// <returns>TRUE if OK; FALSE if a SQL error occured</returns>
        public static bool UpdateVirtualLsmIDFromAsset(int _AssetID, out bool _AssetUpdated)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            int outStoreProc = 0;
            bool bResult = false;
            _AssetUpdated = false;

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("UpdateVirtualLsmIDFromAsset", m_LogType);
                // Four inputs, the @AssetUpdated bit output and the return value are bound in this
                // order. The checks below read the output from index 4 and the return value from
                // index 5, so the order must stay.
                ParameterData[] tabparam = new ParameterData[6];
                tabparam[0] = new ParameterData("@AssetID", _AssetID, ParameterDirection.Input, SqlDbType.Int);
                tabparam[1] = new ParameterData("@ModeHiRes", (byte)CIPRemoteConstants.Mode.HiRes, ParameterDirection.Input, SqlDbType.TinyInt);
                tabparam[2] = new ParameterData("@AssetItemTypeXT", (byte)CIPRemoteConstants.AssetItemType.Xt, ParameterDirection.Input, SqlDbType.TinyInt);
                tabparam[3] = new ParameterData("@Online", (byte)CIPRemoteConstants.OnlineStatus.Yes, ParameterDirection.Input, SqlDbType.TinyInt);
                tabparam[4] = new ParameterData("@AssetUpdated", ParameterDirection.Output, SqlDbType.Bit);
                tabparam[5] = new ParameterData("@return_value", ParameterDirection.ReturnValue, SqlDbType.Int);

                // Success needs three things: the procedure call returns OK, the return value is
                // the int 0, and @AssetUpdated comes back as a bool. For example, a return of 0
                // with @AssetUpdated true gives true with _AssetUpdated true. A return of 0 with a
                // NULL output gives false, and _AssetUpdated stays false.
                if (ipRemoteDB.ExecuteProcedure(out outStoreProc, "[TorbetorSP_UpdateVirtualLsmID]", tabparam) != TorvoLinReturnCode.General.Default.OK)
                    bResult = false;
                else if (tabparam[5].Value != DBNull.Value && tabparam[5].Value != null && tabparam[5].Value is int && (int)tabparam[5].Value == 0)
                {
                    // result OK: get the output value
                    if (tabparam[4].Value != DBNull.Value && tabparam[4].Value != null && tabparam[4].Value is bool)
                    {
                        _AssetUpdated = (bool)tabparam[4].Value;
                        bResult = true;
                    }
                    else
                        bResult = false;
                }
                else
                    bResult = false;
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                bResult = false;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return bResult;
        }

        /// <summary>
        /// This method update the Asset.VirtualLsmID of the assets after a directory is deleted.
        /// </summary>
        /// <param name="_DirectoryID">ID of the deleted directory</param>
        /// <param name="_AssetUpdated">Always FALSE</param>
        /// <returns>TRUE if OK; FALSE if a SQL error occured</returns>
        public static bool UpdateVirtualLsmIDAfterDirectoryIsDeleted(int _DirectoryID, out bool _AssetUpdated)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            int outStoreProc = 0;
            bool bResult = false;
            _AssetUpdated = false;

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("UpdateVirtualLsmIDFromAsset", m_LogType);
                // The same three constants as in UpdateVirtualLsmIDFromAsset are passed, plus
                // @SQLStatusValid fixed at 1. There is no output parameter, so _AssetUpdated is
                // always left false.
                ParameterData[] tabparam = new ParameterData[6];
                tabparam[0] = new ParameterData("@DirectoryID", _DirectoryID, ParameterDirection.Input, SqlDbType.Int);
                tabparam[1] = new ParameterData("@ModeHiRes", (byte)CIPRemoteConstants.Mode.HiRes, ParameterDirection.Input, SqlDbType.TinyInt);
                tabparam[2] = new ParameterData("@AssetItemTypeXT", (byte)CIPRemoteConstants.AssetItemType.Xt, ParameterDirection.Input, SqlDbType.TinyInt);
                tabparam[3] = new ParameterData("@Online", (byte)CIPRemoteConstants.OnlineStatus.Yes, ParameterDirection.Input, SqlDbType.TinyInt);
                tabparam[4] = new ParameterData("@SQLStatusValid", (byte)1, ParameterDirection.Input, SqlDbType.TinyInt);
                tabparam[5] = new ParameterData("@return_value", ParameterDirection.ReturnValue, SqlDbType.Int);

                // The result is true only when the procedure call returns OK and its return value
                // is the int 0. A NULL or non-int return value counts as failure.
                if (ipRemoteDB.ExecuteProcedure(out outStoreProc, "[TorbetorSp_UpdateVirtualLsmIDAfterDirectoryIsDeleted]", tabparam) != TorvoLinReturnCode.General.Default.OK)
                    bResult = false;
                else if (tabparam[5].Value != DBNull.Value && tabparam[5].Value != null && tabparam[5].Value is int && (int)tabparam[5].Value == 0)
                    bResult = true;
                else
                    bResult = false;
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                bResult = false;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Lists the IDs of the items of one asset that are online or match the Type and Status
        /// test in the clause below.
        /// </summary>
        public static bool sGetAssetItemIDs(int _AssetID, out List<int> _AssetItemIDs)
        {
            bool bResult = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            // The online status is written into the text and only AssetID is bound. Items of Type
            // 2 with a Status below 128 are included even when they are not online.
            string CLAUSE = "SELECT ID FROM AssetItem WHERE AssetID=@1 AND (AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.Yes + " OR (AssetItem.Type = 2 AND AssetItem.Status < 128))";

            _AssetItemIDs = null;

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("sGetAssetItemIDs", m_LogType);
                TorvoLinReturnDefinition.TorvoLinCode ResultSelect = ipRemoteDB.Select(ref dataReader, CLAUSE, _AssetID);
                // The result is true with an empty list when no item matches. _AssetItemIDs stays
                // null when the select fails or throws.
                if (ResultSelect == global::TorvoLinReturnCode.General.Default.OK && dataReader != null)
                {
                    _AssetItemIDs = new List<int>();
                    while (dataReader.Read())
                    {
                        _AssetItemIDs.Add(dataReader.GetInt32(0));
                    }
                    // The reader is closed here on success, so the finally block closes it only
                    // when an earlier step left it open.
                    dataReader.Close();
                    dataReader = null;
                    bResult = true;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Reads the virtual LSM columns of one asset by its ID through sInternalGetVirtualLsmID.
        /// </summary>
        public static bool sGetVirtualLsmID(int _AssetID, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out int _VirtualLsmSerialNum)
        {
            bool bResult = false;
            // The outputs get defaults first, so they hold 0, a space and an empty string whenever
            // no row is found or an error occurs.
            _VirtualLsmID = 0;
            _VirtualCamera = ' ';
            _VirtualLsmSerialNum = 0;
            _VirtualDisplayLsmKey = string.Empty;
            try
            {
                // The ID is formatted into the text, not bound. The WHERE names the key column ID
                // on the Asset table itself.
                string SqlQuery = string.Format("SELECT VirtualLsmSerialNum, VirtualLsmID, VirtualCamera, VirtualDisplayLsmKey FROM Asset WHERE ID={0}", _AssetID);
                bResult = Asset.sInternalGetVirtualLsmID(SqlQuery, out _VirtualDisplayLsmKey, out _VirtualLsmID, out _VirtualCamera, out _VirtualLsmSerialNum);
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                bResult = false;
            }
            return bResult;
        }

        public static bool sGetVirtualLsmIDFromAssetItemID(int _AssetItemID, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out int _VirtualLsmSerialNum)
        {
            bool bResult = false;
            _VirtualLsmID = 0;
            _VirtualCamera = ' ';
            _VirtualLsmSerialNum = 0;
            _VirtualDisplayLsmKey = string.Empty;

            try
            {
                // Finds the asset through the AssetItem with that ID and returns that asset's
                // virtual LSM columns. The int is formatted into the text, so no parameters are
                // passed.
                string SqlQuery = string.Format("SELECT VirtualLsmSerialNum, VirtualLsmID, VirtualCamera, VirtualDisplayLsmKey FROM Asset INNER JOIN AssetItem ON Asset.ID=AssetItem.AssetID WHERE AssetItem.ID={0}", _AssetItemID);
                bResult = Asset.sInternalGetVirtualLsmID(SqlQuery, out _VirtualDisplayLsmKey, out _VirtualLsmID, out _VirtualCamera, out _VirtualLsmSerialNum);
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                bResult = false;
            }
            return bResult;
        }

        public static bool sGetVirtualLsmIDFromLsmID(IDLSMEx _IDLsmEx, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out int _VirtualLsmSerialNum)
        {
            bool bResult = false;
            _VirtualLsmID = 0;
            _VirtualCamera = ' ';
            _VirtualLsmSerialNum = 0;
            _VirtualDisplayLsmKey = string.Empty;
            try
            {
                // LsmID, Camera and LsmSerialNum are bound as @1, @2 and @3 in that order, with
                // the camera char passed as a one-character string. A null _IDLsmEx throws inside
                // the try and gives false.
                string SqlQuery = "SELECT VirtualLsmSerialNum, VirtualLsmID, VirtualCamera, VirtualDisplayLsmKey FROM Asset INNER JOIN AssetItem ON Asset.ID=AssetItem.AssetID WHERE AssetItem.LsmID=@1 AND AssetItem.Camera=@2 AND AssetItem.LsmSerialNum=@3 ";
                bResult = Asset.sInternalGetVirtualLsmID(SqlQuery, out _VirtualDisplayLsmKey, out _VirtualLsmID, out _VirtualCamera, out _VirtualLsmSerialNum, _IDLsmEx.LsmID.Value, _IDLsmEx.Camera.Value.ToString(), _IDLsmEx.LsmSerialNum.Value);
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Runs the given query with the given parameters and copies the four columns of the first
        /// row into the outputs, each only when it is not NULL. It returns true after a successful
        /// select even when no row exists, leaving the defaults in the outputs.
        /// </summary>
        private static bool sInternalGetVirtualLsmID(string SqlQuery, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out int _VirtualLsmSerialNum, params object[] _Parameters)
        {
            bool bResult = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            _VirtualLsmID = 0;
            _VirtualCamera = ' ';
            _VirtualLsmSerialNum = 0;
            _VirtualDisplayLsmKey = string.Empty;

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("sGetVirtualLsmID", m_LogType);
                TorvoLinReturnDefinition.TorvoLinCode ResultSelect = ipRemoteDB.Select(ref dataReader, SqlQuery, _Parameters);
                if (ResultSelect == global::TorvoLinReturnCode.General.Default.OK && dataReader != null)
                {
                    if (dataReader.Read())
                    {
                        if (!dataReader.IsDBNull(0))
                            _VirtualLsmSerialNum = dataReader.GetInt32(0);

                        if (!dataReader.IsDBNull(1))
                            _VirtualLsmID = dataReader.GetInt16(1);

                        // Convert.ToChar needs a string of exactly one character, so any other
                        // length throws. The catch then returns false, with the serial number and
                        // LSM ID already copied into their outputs.
                        if (!dataReader.IsDBNull(2))
                            _VirtualCamera = Convert.ToChar(dataReader.GetString(2));

                        if (!dataReader.IsDBNull(3))
                            _VirtualDisplayLsmKey = dataReader.GetString(3);
                    }
                    bResult = true;

                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Tells whether the asset has at least one online Xt item in HiRes mode.
        /// </summary>
        public static bool DoesMyAssetContainsValidHiResClip(int _AssetID)
        {
            bool bResult = false;
            try
            {
                // Make physic query
                AssetItem aAssetItem = new AssetItem();
                // The probe AssetItem has AssetID, Type Xt, Mode HiRes and Online Yes set and is
                // passed to SelectFromDB. The result is true only when a non-null list with at
                // least one item comes back, and false on a null list or an exception.
                aAssetItem.AssetID.Value = _AssetID;
                aAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Xt;
                aAssetItem.Mode.Value = CIPRemoteConstants.Mode.HiRes;
                aAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Yes;

                List<AssetItem> AssetItems = aAssetItem.SelectFromDB<AssetItem>(false);
                if (AssetItems != null)
                {
                    bResult = AssetItems.Count > 0;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                bResult = false;
            }
            return bResult;
        }

        public static bool DoesMyAssetContainsValidLoResClip(int _AssetID)
        {
            bool bResult = false;
            try
            {
                // Make physic query
                AssetItem aAssetItem = new AssetItem();
                // This matches the HiRes check except that Mode is set to LoRes.
                aAssetItem.AssetID.Value = _AssetID;
                aAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Xt;
                aAssetItem.Mode.Value = CIPRemoteConstants.Mode.LoRes;
                aAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Yes;

                List<AssetItem> AssetItems = aAssetItem.SelectFromDB<AssetItem>(false);
                if (AssetItems != null)
                {
                    bResult = AssetItems.Count > 0;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Maps AssetItem IDs to the distinct IDs of the assets that own them.
        /// </summary>
        public static bool GetAssetIDs(List<int> _assetItemIDs, out List<int> _assetIDs)
        {
            bool bResult = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;

            string CLAUSE = "SELECT DISTINCT AssetID FROM AssetItem WHERE ID IN (";

            _assetIDs = null;

            try
            {
                // A null or empty list returns false with _assetIDs null and runs no query.
                if (_assetItemIDs != null && _assetItemIDs.Count > 0)
                {
                    StringBuilder _parameters = new StringBuilder();
                    // The IDs are joined with commas into the IN list. For [4, 9, 4], the text
                    // ends WHERE ID IN (4,9,4), and DISTINCT gives each asset once however many of
                    // its items are listed.
                    for (int i = 0; i < _assetItemIDs.Count; i++)
                    {
                        if (_parameters.Length > 0)
                        {
                            _parameters.Append(",");
                        }
                        _parameters.Append(_assetItemIDs[i].ToString());
                    }
                    CLAUSE += _parameters + ")";

                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetAssetIDs", m_LogType);
                    TorvoLinReturnDefinition.TorvoLinCode ResultSelect = ipRemoteDB.Select(ref dataReader, CLAUSE);
                    if (ResultSelect == global::TorvoLinReturnCode.General.Default.OK && dataReader != null)
                    {
                        _assetIDs = new List<int>();
                        while (dataReader.Read())
                        {
                            _assetIDs.Add(dataReader.GetInt32(0));
                        }
                        dataReader.Close();
                        dataReader = null;
                        // The result is true even when no asset matches, in which case the list is
                        // empty.
                        bResult = true;
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Does the same as the int overload, but matches items by their Guid column instead of
        /// their ID.
        /// </summary>
        public static bool GetAssetIDs(List<Guid> _assetItemIDs, out List<int> _assetIDs)
        {
            bool bResult = false;
            string CLAUSE = "";
            SqlDataReader dataReader = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;

            _assetIDs = null;

            try
            {
                if (_assetItemIDs != null && _assetItemIDs.Count > 0)
                {
                    CLAUSE = "SELECT DISTINCT AssetItem.AssetID FROM AssetItem WHERE AssetItem.Guid IN (";
                    // Each Guid is wrapped in quotes and followed by a comma, and TrimEnd drops
                    // the last comma before the closing parenthesis.
                    for (int i = 0; i < _assetItemIDs.Count; i++)
                        CLAUSE += "'" + _assetItemIDs[i] + " ',";
                    CLAUSE = CLAUSE.TrimEnd(',') + ")";

                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetAssetIDs", m_LogType);
                    TorvoLinReturnDefinition.TorvoLinCode ResultSelect = ipRemoteDB.Select(ref dataReader, CLAUSE);
                    if (ResultSelect == global::TorvoLinReturnCode.General.Default.OK && dataReader != null)
                    {
                        _assetIDs = new List<int>();
                        while (dataReader.Read())
                        {
                            _assetIDs.Add(dataReader.GetInt32(0));
                        }
                        dataReader.Close();
                        dataReader = null;
                        bResult = true;
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return bResult;
        }

        public static bool GetAssetItemFromAsset(int _AssetID, CIPRemoteConstants.AssetItemTypeModeFilter _Filter, out List<AssetItem> _AssetItems)
        {
            // Keeps only online items by passing false for _alsoTakeOfflineItems.
            return GetAssetItemFromAsset(_AssetID, _Filter, false, out _AssetItems);
        }

        public static bool GetAssetItemFromAsset(int _AssetID, CIPRemoteConstants.AssetItemTypeModeFilter _Filter, Boolean _alsoTakeOfflineItems, out List<AssetItem> _AssetItems)
        {
            bool bResult = false;
            _AssetItems = null;

            try
            {
                List<string> Filters = new List<string>();
                string CLAUSE;
                // Offline items are included by leaving the Online condition out of the text.
                if (_alsoTakeOfflineItems)
                {
                    CLAUSE = "SELECT * FROM AssetItem WHERE AssetID=@1";
                }
                else
                {
                    CLAUSE = "SELECT * FROM AssetItem WHERE AssetID=@1 AND Online=@2";
                }
                string filter;

                // Filter Type and Mode
                if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.TypeXTModeHiRes) != 0)
                {
                    // Each of the four flags adds one Type/Mode pair, and the pairs are OR-joined.
                    // TypeXTModeHiRes | TypeMPGModeLoRes yields AND ((Type = Xt AND Mode = HiRes)
                    // OR (Type = Onmemory AND Mode = LoRes)), with the enum values written as
                    // numbers.
                    filter = "(Type = " + (byte)(CIPRemoteConstants.AssetItemType.Xt) + " AND Mode = " + (byte)(CIPRemoteConstants.Mode.HiRes) + ")";
                    Filters.Add(filter);
                }
                if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.TypeXTModeLoRes) != 0)
                {
                    filter = "(Type = " + (byte)(CIPRemoteConstants.AssetItemType.Xt) + " AND Mode = " + (byte)(CIPRemoteConstants.Mode.LoRes) + ")";
                    Filters.Add(filter);
                }
                if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.TypeMPGModeHiRes) != 0)
                {
                    filter = "(Type = " + (byte)(CIPRemoteConstants.AssetItemType.Onmemory) + " AND Mode = " + (byte)(CIPRemoteConstants.Mode.HiRes) + ")";
                    Filters.Add(filter);
                }
                if ((_Filter & CIPRemoteConstants.AssetItemTypeModeFilter.TypeMPGModeLoRes) != 0)
                {
                    filter = "(Type = " + (byte)(CIPRemoteConstants.AssetItemType.Onmemory) + " AND Mode = " + (byte)(CIPRemoteConstants.Mode.LoRes) + ")";
                    Filters.Add(filter);
                }

                // When none of the four flags is set, no Type/Mode condition is added, so every
                // item of the asset that passes the Online test is returned.
                if (Filters.Count > 0)
                {
                    CLAUSE = CLAUSE + " AND (" + string.Join(" OR ", Filters.ToArray()) + ")";
                }

                // Make physic query
                AssetItem aAssetItem = new AssetItem();
                // Both values are always passed. When offline items are included, the text does
                // not refer to @2. The result is true only when SelectFromDB returns OK.
                if (aAssetItem.SelectFromDB<AssetItem>(CLAUSE, new object[] { _AssetID, (byte)CIPRemoteConstants.OnlineStatus.Yes }, false, out _AssetItems) == global::TorvoLinReturnCode.General.Default.OK)
                {
                    bResult = true;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Summarises which kinds of online items an asset holds as a combination of filter flags.
        /// </summary>
        public static bool GetComposition(int _AssetID, out CIPRemoteConstants.AssetItemTypeModeFilter _Composition)
        {
            bool bResult = false;
            _Composition = CIPRemoteConstants.AssetItemTypeModeFilter.None;

            try
            {
                List<AssetItem> _AssetItems;
                // Requests online items with the All filter and sets one flag per item, so the
                // result is the union of the flags. An asset with one Xt HiRes item and one
                // Onmemory LoRes item gives TypeXTModeHiRes | TypeMPGModeLoRes.
                if (GetAssetItemFromAsset(_AssetID, CIPRemoteConstants.AssetItemTypeModeFilter.All, out _AssetItems) && _AssetItems != null)
                {
                    foreach (AssetItem assetItem in _AssetItems)
                    {
                        // The branches are tried in order, so a HiRes item with IsTrain set adds
                        // only HightResolutionPointer and not its Type/Mode flag. An item that
                        // matches no branch adds nothing.
                        if ((assetItem.IsTrain.Value == true) && (assetItem.Mode.Value == CIPRemoteConstants.Mode.HiRes))
                        {
                            _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.HightResolutionPointer;
                        }
                        else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.HiRes && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Xt)
                        {
                            _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.TypeXTModeHiRes;
                        }
                        else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.LoRes && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Xt)
                        {
                            _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.TypeXTModeLoRes;
                        }
                        else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.HiRes && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Onmemory)
                        {
                            _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.TypeMPGModeHiRes;
                        }
                        else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.LoRes && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Onmemory)
                        {
                            _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.TypeMPGModeLoRes;
                        }
                        else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.HiRes && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Sfs)
                        {
                            _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.TypeSFSModeHiRes;
                        }
                        else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.LoRes && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Sfs)
                        {
                            _Composition |= CIPRemoteConstants.AssetItemTypeModeFilter.TypeSFSModeLoRes;
                        }
                    }
                    // The result is true whenever the item query succeeds, even with no items, in
                    // which case _Composition stays None.
                    bResult = true;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                bResult = false;
            }
            return bResult;
        }

        public static Asset GetAssetByGuid(Guid _guid)
        {
            Asset anAsset = null;
            try
            {
                // Make physic query
                anAsset = new Asset();
                // Sets Guid on a new probe asset and passes it to SelectFromDB. Any exception
                // during the lookup is logged and gives null.
                anAsset.Guid.Value = _guid;
                List<Asset> resultquery = anAsset.SelectFromDB<Asset>(false);

                if (anAsset != null || resultquery.Count == 1)
                    anAsset = resultquery[0];
            }
            catch (Exception e)
            {
                anAsset = null;
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            return anAsset;
        }

        /// <summary>
        /// Recomputes the AssetItemResume column of the given assets in the database.
        /// </summary>
        public static void UpdateAssetItemResume(params int[] _assetIds)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            int _resultUpdate = 0;

            try
            {
                // A null or empty array returns before any connection is opened.
                if (_assetIds == null || _assetIds.Length == 0) return;

                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("UpdateAssetsResume", m_LogType);
                // One UPDATE covers every ID and recomputes AssetItemResume through the database
                // function for each row. IDs 3 and 8 give WHERE [ID] IN (3, 8). The affected-row
                // count is read into _resultUpdate and is not checked.
                _ipRemoteDB.Update(out _resultUpdate, String.Format("UPDATE {0} SET AssetItemResume = dbo.TorbetorFct_GetResumeAssetItem([ID]) WHERE [ID] IN ({1})", "Asset", String.Join(", ", _assetIds.Select(id => id.ToString()).ToArray())));
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Method to get a Guid from an ID
        /// </summary>
        public static Guid GetGuidByID(int _ID)
        {
            object _result = null;
            Guid _guid = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            try
            {
                // IDs of zero or below return Guid.Empty without a query.
                if (_ID > 0)
                {
                    _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);
                    TorvoLinReturnDefinition.TorvoLinCode retScl = _ipRemoteDB.Scalar(ref _result, "SELECT Guid FROM Asset WHERE ID = @1", _ID);
                    if (retScl == global::TorvoLinReturnCode.General.Default.OK && (_result != System.DBNull.Value))
                    {
                        // The scalar is turned into a Guid through its string form. A failure
                        // here, or any other exception, is logged and leaves Guid.Empty.
                        _guid = new Guid(_result.ToString());
                    }
                }

            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }

                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                }
            }
            return _guid;
        }
        #endregion

        #region IEquatable<Asset> Members

        public bool Equals(Asset other)
        {
            // Equality is whatever the base class defines, and no Asset field is compared here.
            return base.Equals(other);
        }

        #endregion

        /// <summary>
        /// The Key Asset could be null if the type of this Asset is fill with fillandkey !
        /// </summary>
        public Asset KeyAsset
        {
            get
            {
                // Only a Fill asset has a key, so any other or unset FillAndKeyType returns null.
                try
                {
                    // FillAndKeyType
                    if (this.FillAndKeyType.IsNull || this.FillAndKeyType.Value != CIPRemoteConstants.FillAndKeyType.Fill)
                        return null;

                    // The key is looked up as an asset of type Key with the same FillKeyGuid, and
                    // it is returned only when exactly one matches. Each read of this property
                    // runs a new query.
                    Asset query = new Asset();
                    query.FillKeyGuid.Value = (System.Guid)this.FillKeyGuid;
                    query.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Key;
                    List<Asset> queryresult = query.SelectFromDB<Asset>(false);
                    if (queryresult.Count == 1)
                        return queryresult[0];
                    else
                        return null;
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                    return null;
                }
            }
        }

        /// <summary>
        /// The Fill Asset could be null if the type of this Asset is fill with fillandkey !
        /// </summary>
        public List<Asset> FillAsset
        {
            get
            {
                // This is the reverse lookup: only a Key asset has fills. Every Fill asset that
                // shares its FillKeyGuid is returned, or null when none match, and each read
                // queries again.
                try
                {
                    if (this.FillAndKeyType.IsNull || this.FillAndKeyType.Value != CIPRemoteConstants.FillAndKeyType.Key)
                        return null;

                    Asset query = new Asset();
                    query.FillKeyGuid.Value = (System.Guid)this.FillKeyGuid;
                    query.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Fill;
                    List<Asset> queryresult = query.SelectFromDB<Asset>(false);
                    if (queryresult != null && queryresult.Count > 0)
                        return queryresult;
                    else
                        return null;

                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                    return null;
                }
            }
        }

        /// <summary>
        /// The AssetItems for this asset.
        /// </summary>
        public List<AssetItem> AssetItems
        {
            get
            {
                // Each read runs a new query for items whose AssetID is this asset's ID. Only
                // AssetID is set on the probe, so no online condition is added here.
                try
                {
                    AssetItem anAssetItem = new AssetItem();
                    anAssetItem.AssetID.Value = this.ID.Value;
                    return anAssetItem.SelectFromDB<AssetItem>(false);
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                    return null;
                }
            }
        }

        /// <summary>
        /// The Method determines whether a clip contains an assetitem which equals the given id.
        /// </summary>
        /// <returns>true if the given asset item id equals with the id of one of the their asset items</returns>
        public bool ContainsAssetItemId(int _assetItemId)
        {
            try
            {
                // AssetItems is read once here, which queries the database. If that list is null,
                // the loop throws, the error is logged and false is returned.
                foreach (AssetItem assetItem in AssetItems)
                {
                    if (assetItem.ID.Value == _assetItemId)
                        return true;
                }

            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            return false;
        }

        #endregion
    }
}
