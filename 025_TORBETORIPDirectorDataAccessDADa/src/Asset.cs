/*
 * Maps one row of the Asset table to an object and extends it with five keyword slots kept in the
 * separate AssetKeyword table. Each column is a DataPrimitif, DataEnum or DataObject field exposed
 * through a property tagged with FieldDBName, and the DataObjectBase base class drives select,
 * insert and update through a binding map shared statically by all instances. The keyword slots
 * are read by LoadKeyword and written by SaveKeyword, which runs after a successful base insert or
 * save and before a base update. CreateClause adds changed slots to search filters. Related
 * records (the key asset, fill assets and asset items) are fetched by filling a probe object's
 * filter fields and calling its SelectFromDB. Exceptions are logged and turned into null, false or
 * the current return code instead of being rethrown.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Text;
    using System.Reflection;
    using TORBETOR.IPDirector.DataAccess.DACodecManager;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
    using TORBETOR.IPDirector.Infrastructure;
    using IpdDataObject;


    /// <summary>
    /// Class representing an asset in IP Director's Data Access Layer.
    /// </summary>
    [Serializable]
    [TableDBName("Asset")]
    internal class Asset : DataObjectBase<IDAAsset, Asset>, IDAPrivateAsset
    {
        #region - Fields -

        #region FieldsBinding

        // Real Members
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ThumbnailTCRefPath = new DataPrimitif<string>();
        protected DataPrimitif<Guid> m_GangGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<DateTime> m_ThumbnailLastQuery = new DataPrimitif<DateTime>();
        /// <summary>
        /// Stored as a byte; together with FillKeyGuid it decides whether KeyAsset or FillAsset
        /// returns anything, as one needs FILL and the other KEY.
        /// </summary>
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
        /// <summary>
        /// The guid shared by a fill asset and its key asset; KeyAsset and FillAsset select the
        /// partner rows by matching this value, and an empty guid makes both return null.
        /// </summary>
        protected DataPrimitif<Guid> m_FillKeyGuid = new DataPrimitif<Guid>();
        protected DataObject<TimeCode> m_TodTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TodTCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TodTCLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TodTCLimitOut = new DataObject<TimeCode>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime> m_InsertedDate = new DataPrimitif<DateTime>();
        /// <summary>
        /// The four virtual LSM fields (serial number, number, ID and camera) must all be set
        /// before GetVirtualIDLSMEx copies anything from them.
        /// </summary>
        protected DataPrimitif<uint> m_VirtualLsmSerialNum = new DataPrimitif<uint>();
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
        protected DataPrimitif<bool> m_AskForThumbnail = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_VirtualIs3D = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_VirtualSourceName = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_VirtualCreatedForTimeLine = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_AssetItemResume = new DataPrimitif<int>();
		protected DataPrimitif<string> m_StorageNameOnline= new DataPrimitif<string>();
		protected DataPrimitif<string> m_StorageNameOffline = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();
		protected DataPrimitif<bool> m_ExcludeAssociationLog = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_ExcludeBinRules = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_ExcludeAssociationVarID = new DataPrimitif<bool>();
        protected DataEnum<DAIpDirectorContentType, byte> m_ContentType = new DataEnum<DAIpDirectorContentType, byte>();
        #endregion

        #region Virtual Members

        /// <summary>
        /// Set by LoadKeyword only after its query succeeds, so later calls skip the database;
        /// Reset and ResetAllWasChanged clear it so the slots can be read again.
        /// </summary>
        internal bool m_KeywordIsLoaded = false;

        /// <summary>
        /// Keyword slots for positions 1 to 5 of AssetKeyword, created in the constructor with this
        /// asset as owner. LoadKeyword fills only slots that are still null and unchanged, so a
        /// value a caller set before loading is kept over the stored one.
        /// </summary>
        private IDADataPrimitifKW m_KWID1;
        private IDADataPrimitifKW m_KWID2;
        private IDADataPrimitifKW m_KWID3;
        private IDADataPrimitifKW m_KWID4;
        private IDADataPrimitifKW m_KWID5;

        /// <summary>
        /// m_ID.Value is the AssetID used for keyword rows, asset item lookups and GetIDLsm;
        /// SaveKeyword does nothing until it is above zero.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get
            {
                return m_ID;
            }
        }

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {

            get
            {
                return m_Name;
            }
        }

        [FieldDBName(true, "ThumbnailTCRefPath", false, true, false, false, false)]
        public DataPrimitif<string> ThumbnailTCRefPath
        {
            get
            {
                return m_ThumbnailTCRefPath;
            }
        }

        [FieldDBName(true, "GangGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> GangGuid
        {
            get
            {
                return m_GangGuid;
            }
        }

        [FieldDBName(true, "MSListID", false, true, false, false, false)]
        public DataPrimitif<int> MSListID
        {
            get
            {
                return m_MSListID;
            }
        }

        [FieldDBName(true, "MSListPos", false, true, false, false, false)]
        public DataPrimitif<byte> MSListPos
        {
            get
            {
                return m_MSListPos;
            }
        }

        [FieldDBName(true, "ThumbnailLastQuery", false, true, false, false, false)]
        public DataPrimitif<DateTime> ThumbnailLastQuery
        {
            get
            {
                return m_ThumbnailLastQuery;
            }
        }

        [FieldDBName(true, "FillAndKeyType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillAndKeyType
        {
            get
            {
                return m_FillAndKeyType;
            }
        }

        /// <summary>
        /// Only a FILL asset with a non-empty FillKeyGuid has a key. A probe asset with the same
        /// guid and type KEY is selected, and its row is returned only when exactly one matches;
        /// zero or several matches, a failed select or an exception all give null.
        /// </summary>
        public IDAAsset KeyAsset
        {
            get
            {
                try
                {
                    // Any null or mismatched guard field ends the lookup before the database is
                    // touched.
                    if (FillAndKeyType.IsNull || FillAndKeyType.Value != CIPRemoteConstants.FillAndKeyType.FILL ||
                        FillKeyGuid.IsNull || FillKeyGuid.Value == System.Guid.Empty)
                    {
                        return null;
                    }
					IDAPrivateAsset newDAAsset = FactoryPrivate.Instance.CreateAsset() as IDAPrivateAsset;
                    newDAAsset.FillKeyGuid.Value = FillKeyGuid;
                    newDAAsset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.KEY;
                    // The probe's filter fields are the guid and KEY type set just above, so the
                    // select returns the assets that share this guid.
                    ReturnCodeGeneric<List<IDAAsset>> rc = newDAAsset.SelectFromDB(false);
                    // A count of exactly one is required, so an ambiguous pairing yields null
                    // rather than an arbitrary pick.
                    if (rc == ReturnCode.OK && rc.ReturnValue.Count == 1)
                    {
                        return rc.ReturnValue[0];
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// The reverse of KeyAsset: a KEY asset with a non-empty FillKeyGuid gets every FILL asset
        /// that shares the guid. An empty or null result is returned as null, never as an empty
        /// list.
        /// </summary>
        public List<IDAAsset> FillAsset
        {
            get
            {
                try
                {
                    if (FillAndKeyType.IsNull || FillAndKeyType.Value != CIPRemoteConstants.FillAndKeyType.KEY ||
                        FillKeyGuid.IsNull || FillKeyGuid.Value == System.Guid.Empty)
                    {
                        return null;
                    }
                    IDAAsset asset = DAFactory.Instance.CreateIDAAsset("FillAsset");
                    asset.FillKeyGuid.Value = FillKeyGuid;
                    asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.FILL;
                    // The return code is not inspected here; a failed select is expected to show
                    // up as a null or empty ReturnValue, which the next check maps to null.
                    List<IDAAsset> ret = asset.SelectFromDB(false).ReturnValue;
                    if (ret != null && ret.Count > 0)
                    {
                        return ret;
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return null;
                }
            }
        }

        [FieldDBName(true, "InterestLevel", false, false, false, false, false)]
        public DataPrimitif<byte> InterestLevel
        {
            get
            {
                return m_InterestLevel;
            }
        }

        [FieldDBName(true, "VideoFormat", false, true, false, false, false)]
        public DataPrimitif<byte> VideoFormat
        {
            get
            {
                return m_VideoFormat;
            }
        }

        /// <summary>
        /// Unlike the column properties, the keyword slots carry an empty column name in
        /// FieldDBName; their values live in AssetKeyword rows written by SaveKeyword.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public IDADataPrimitifKW KWID1
        {
            get
            {
                return m_KWID1;
            }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public IDADataPrimitifKW KWID2
        {
            get
            {
                return m_KWID2;
            }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public IDADataPrimitifKW KWID3
        {
            get
            {
                return m_KWID3;
            }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public IDADataPrimitifKW KWID4
        {
            get
            {
                return m_KWID4;
            }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public IDADataPrimitifKW KWID5
        {
            get
            {
                return m_KWID5;
            }
        }
        /// <summary>
        /// Cache for GetKeywords: filled on its first call and reused afterwards; Reset drops it,
        /// ResetAllWasChanged leaves it in place.
        /// </summary>
        internal List<IDAKeyword> m_keywords = null;

        [FieldDBName(true, "Category", false, true, false, false, false)]
        public DataPrimitif<int> Category
        {
            get
            {
                return m_Category;
            }
        }

        [FieldDBName(true, "TapeID", false, true, false, false, false)]
        public DataPrimitif<string> TapeID
        {
            get
            {
                return m_TapeID;
            }
        }

        [FieldDBName(true, "PrimaryType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType
        {
            get
            {
                return m_PrimaryType;
            }
        }

        [FieldDBName(true, "TCIn", false, true, false, false, true)]
        public DataObject<TimeCode> TCIn
        {
            get
            {
                return m_TCIn;
            }
        }

        [FieldDBName(true, "TCOut", false, true, false, false, true)]
        public DataObject<TimeCode> TCOut
        {
            get
            {
                return m_TCOut;
            }
        }

        [FieldDBName(true, "TCDuration", false, true, false, false, true)]
        public DataPrimitif<int> TCDuration
        {
            get
            {
                return m_TCDuration;
            }
        }

        [FieldDBName(true, "LimitIn", false, true, false, false, true)]
        public DataObject<TimeCode> LimitIn
        {
            get
            {
                return m_LimitIn;
            }
        }

        [FieldDBName(true, "LimitOut", false, true, false, false, true)]
        public DataObject<TimeCode> LimitOut
        {
            get
            {
                return m_LimitOut;
            }
        }

        [FieldDBName(true, "LimitDuration", false, true, false, false, true)]
        public DataPrimitif<int> LimitDuration
        {
            get
            {
                return m_LimitDuration;
            }
        }

        [FieldDBName(true, "FromChannelExplorer", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.MakeClipSource, byte> FromChannelExplorer
        {
            get
            {
                return m_FromChannelExplorer;
            }
        }

        [FieldDBName(true, "ProfileID", false, true, false, false, false)]
        public DataPrimitif<int> ProfileID
        {
            get
            {
                return m_ProfileID;
            }
        }

        /// <summary>
        /// The three fill/key properties map to columns named FillAndKeyID, FillAndKeyPos and
        /// FillAndKeyGuid, which differ from the property names.
        /// </summary>
        [FieldDBName(true, "FillAndKeyID", false, true, false, false, false)]
        public DataPrimitif<int> FillKeyID
        {
            get
            {
                return m_FillKeyID;
            }
        }

        [FieldDBName(true, "FillAndKeyPos", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyPos
        {
            get
            {
                return m_FillKeyPos;
            }
        }

        [FieldDBName(true, "FillAndKeyGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> FillKeyGuid
        {
            get
            {
                return m_FillKeyGuid;
            }
        }

        [FieldDBName(true, "TodTCIn", false, true, false, false, false)]
        public DataObject<TimeCode> TodTCIn
        {
            get
            {
                return m_TodTCIn;
            }
        }

        [FieldDBName(true, "TodTCOut", false, true, false, false, false)]
        public DataObject<TimeCode> TodTCOut
        {
            get
            {
                return m_TodTCOut;
            }
        }

        [FieldDBName(true, "TodTCLimitIn", false, true, false, false, false)]
        public DataObject<TimeCode> TodTCLimitIn
        {
            get
            {
                return m_TodTCLimitIn;
            }
        }

        [FieldDBName(true, "TodTCLimitOut", false, true, false, false, false)]
        public DataObject<TimeCode> TodTCLimitOut
        {
            get
            {
                return m_TodTCLimitOut;
            }
        }

        [FieldDBName(true, "Guid", false, true, false, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get
            {
                return m_Guid;
            }
        }

        [FieldDBName(true, "CreationDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> CreationDate
        {
            get
            {
                return m_CreationDate;
            }
        }

        [FieldDBName(true, "InsertedDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> InsertedDate
        {
            get
            {
                return m_InsertedDate;
            }
        }

        [FieldDBName(true, "VirtualLsmSerialNum", false, true, false, false, false)]
        public DataPrimitif<uint> VirtualLsmSerialNum
        {
            get
            {
                return m_VirtualLsmSerialNum;
            }
        }

        [FieldDBName(true, "VirtualLsmNum", false, true, false, false, true)]
        public DataPrimitif<byte> VirtualLsmNum
        {
            get
            {
                return m_VirtualLsmNum;
            }
        }

        [FieldDBName(true, "VirtualLsmID", false, true, false, false, true)]
        public DataPrimitif<short> VirtualLsmID
        {
            get
            {
                return m_VirtualLsmID;
            }
        }

        [FieldDBName(true, "VirtualCamera", false, true, false, false, true)]
        public DataPrimitif<char> VirtualCamera
        {
            get
            {
                return m_VirtualCamera;
            }
        }

        [FieldDBName(true, "VirtualDisplayLsmKey", false, true, false, false, false)]
        public DataPrimitif<string> VirtualDisplayLsmKey
        {
            get
            {
                return m_VirtualDisplayLsmKey;
            }
        }

        [FieldDBName(true, "VirtualSortLsmKey1", false, true, false, false, false)]
        public DataPrimitif<string> VirtualSortLsmKey1
        {
            get
            {
                return m_VirtualSortLsmKey1;
            }
        }

        [FieldDBName(true, "VirtualSortLsmKey2", false, true, false, false, false)]
        public DataPrimitif<string> VirtualSortLsmKey2
        {
            get
            {
                return m_VirtualSortLsmKey2;
            }
        }

        [FieldDBName(true, "VirtualSortLsmKey3", false, true, false, false, false)]
        public DataPrimitif<string> VirtualSortLsmKey3
        {
            get
            {
                return m_VirtualSortLsmKey3;
            }
        }

        [FieldDBName(true, "VirtualSortLsmKey4", false, true, false, false, false)]
        public DataPrimitif<string> VirtualSortLsmKey4
        {
            get
            {
                return m_VirtualSortLsmKey4;
            }
        }
        
        [FieldDBName(true, "VirtualKeywords", false, true, false, false, false)]
        public DataPrimitif<string> VirtualKeywords
        {
            get { return m_VirtualKeywords; }
        }

        [FieldDBName(true, "VirtualParticipantKeywords", false, true, false, false, false)]
        public DataPrimitif<string> VirtualParticipantKeywords
        {
            get { return m_VirtualParticipantKeywords; }
        }

        [FieldDBName(true, "VirtualVarID", false, true, false, false, false)]
        public DataPrimitif<string> VirtualVarID
        {
            get { return m_VirtualVarID; }
        }
        
        [FieldDBName(true, "VirtualUmid", false, true, false, false, false)]
        public DataPrimitif<string> VirtualUmid
        {
            get
            {
                return m_VirtualUmid;
            }
        }

        [FieldDBName(true, "AskForThumbnail", false, true, false, false, false)]
        public DataPrimitif<bool> AskForThumbnail
        {
            get
            {
                return m_AskForThumbnail;
            }
        }

        [FieldDBName(true, "VirtualIs3D", false, true, false, false, false)]
        public DataPrimitif<bool> VirtualIs3D
        {
            get
            {
                return m_VirtualIs3D;
            }
        }

        [FieldDBName(true, "VirtualSourceName", false, true, false, false, false)]
        public DataPrimitif<string> VirtualSourceName
        {
            get
            {
                return m_VirtualSourceName;
            }
        }

        [FieldDBName(true, "VirtualCreatedForTimeLine", false, true, false, false, false)]
        public DataPrimitif<bool> VirtualCreatedForTimeLine
        {
            get { return m_VirtualCreatedForTimeLine; }
        }

        [FieldDBName(true, "AssetItemResume", false, true, false, false, false)]
        public DataPrimitif<int> AssetItemResume
        {
            get { return m_AssetItemResume; }
        }

		[FieldDBName(true, "StorageNameOnline", false, true, false, false, false)]
		public DataPrimitif<string> StorageNameOnline
		{
			get { return m_StorageNameOnline; }
		}

		[FieldDBName(true, "StorageNameOffline", false, true, false, false, false)]
		public DataPrimitif<string> StorageNameOffline
		{
			get { return m_StorageNameOffline; }
		}
        
        [FieldDBName(true, "Owner", false, true, false, false, false)]
        public DataPrimitif<string> Owner
        {
            get { return m_Owner; }
        }
        
		[FieldDBName(true, "ExcludeAssociationLog", false, true, false, false, false)]
		public DataPrimitif<bool> ExcludeAssociationLog
		{
			get { return m_ExcludeAssociationLog; }
		}

		[FieldDBName(true, "ExcludeBinRules", false, true, false, false, false)]
		public DataPrimitif<bool> ExcludeBinRules
		{
			get { return m_ExcludeBinRules; }
		}

		[FieldDBName(true, "ExcludeAssociationVarID", false, true, false, false, false)]
		public DataPrimitif<bool> ExcludeAssociationVarID
		{
			get { return m_ExcludeAssociationVarID; }
		}
        
        [FieldDBName(true, "ContentType", false, true, false, false, false)]
        public DataEnum<DAIpDirectorContentType,byte> ContentType
        {
            get { return m_ContentType; }
        }
        #endregion

        #endregion - Fields -

        #region - Static Fields Binding -
        /// <summary>
        /// Backed by a static field, so the map is shared by every Asset instance and setting it
        /// through any instance changes it for all of them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return Asset.s_PropertiesBinding; }
            set { Asset.s_PropertiesBinding = value; }
        }

		/// <summary>
		/// Static as well, shared across all instances in the same way as the properties binding.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
            get { return Asset.s_DBPropertiesBinding; }
            set { Asset.s_DBPropertiesBinding = value; }
        }

		/// <summary>
		/// Starts empty and, being static, holds one table name for every Asset once it is set
		/// through any instance.
		/// </summary>
		private static string s_TableName = String.Empty;
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}
        #endregion - Static Fields Binding -

        #region - Accessors -

        /// <summary>
        /// Constructor.
        /// </summary>
        public Asset()
            : base("Asset")
        {
            // Each slot gets this asset as its owner. If the factory throws, the exception is
            // logged and the constructor still returns, leaving the remaining slots unset.
            try
            {
                m_KWID1 = DAFactory.Instance.CreateIDADataPrimitifKW("Asset", this);
                m_KWID2 = DAFactory.Instance.CreateIDADataPrimitifKW("Asset", this);
                m_KWID3 = DAFactory.Instance.CreateIDADataPrimitifKW("Asset", this);
                m_KWID4 = DAFactory.Instance.CreateIDADataPrimitifKW("Asset", this);
                m_KWID5 = DAFactory.Instance.CreateIDADataPrimitifKW("Asset", this);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region - Methods -

        #region Insert/update
		/// <summary>
		/// Runs the base save first and writes keywords only when it reports success, using the
		/// same transaction. Because SaveKeyword needs m_ID above zero, keyword rows for a new
		/// asset depend on the base save having set the ID.
		/// </summary>
		protected override ReturnCode PrivateSaveIntoDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            ReturnCode rc = ReturnCode.NOT_OK;
            try
            {
                rc = base.PrivateSaveIntoDB(_dbTransaction, _resetWasChanged);

                // The ReturnCode is tested directly as a condition, so only a successful base save
                // leads to keyword writes.
                if (rc)
                {
                    SaveKeyword(_dbTransaction);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // The result is the base save's; failures inside SaveKeyword are logged there and do
            // not change it.
            return rc;
        }

        /// <summary>
        /// Sauvegarde les keywords si c'est nécessaire dans la base en utilisant
        /// la transaction spécifiée.
        /// 
        /// Note:
        /// Chaque keyword est placé à la position correspondant à sa colonne
        /// (KWID1 en position 1, KWID2 en position 2, etc.).
        /// </summary>
        /// <param name="_dbTransaction"></param>
        public void SaveKeyword(IDADBTransaction _dbTransaction)
        {
            // Keeps the parameter numbers consecutive: @1 is always the asset ID and each non-null
            // slot takes the next number. Example: KWID1 null, KWID2 = 7, KWID4 = 9 gives position
            // 2 with @2 and position 4 with @3, and the argument list becomes [ID, 7, 9] after the
            // ID is put in front.
            int numarg = 0; // va compter les arguments effectif saisis dans la query
            bool EffectiveWork = false;
            string query = string.Empty;
            List<object> arguments = new List<object>();
            try
            {

                // Keyword rows are only touched for an asset that already has a positive ID; for
                // an unsaved asset the call is a no-op.
                if (m_ID.Value > 0) // Si l'assets est déja sauvés.
                {
                    //Si ils ont changés...
                    if (m_KWID1.WasChanged ||
                        m_KWID2.WasChanged ||
                        m_KWID3.WasChanged ||
                        m_KWID4.WasChanged ||
                        m_KWID5.WasChanged)
                    {
                        // On supprime et on recrée la liste
                        query = "DELETE FROM AssetKeyword WHERE AssetID = @1; ";
                        
                        // The position written is fixed by the slot, while the parameter number
                        // depends on how many earlier slots were non-null.
                        if (!m_KWID1.IsNull)
                        {
                            query = query + "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) " +
                                            "VALUES (1, @1, @" + (2 + numarg) + "); ";
                            arguments.Add(m_KWID1.Value);
                            EffectiveWork = true;
                            numarg++;
                        }
                        if (!m_KWID2.IsNull)
                        {
                            query = query + "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) " +
                                            "VALUES (2, @1, @" + (2 + numarg) + "); ";
                            arguments.Add(m_KWID2.Value);
                            EffectiveWork = true;
                            numarg++;
                        }
                        if (!m_KWID3.IsNull)
                        {
                            query = query + "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) " +
                                            "VALUES (3, @1, @" + (2 + numarg) + "); ";
                            arguments.Add(m_KWID3.Value);
                            EffectiveWork = true;
                            numarg++;
                        }
                        if (!m_KWID4.IsNull)
                        {
                            query = query + "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) " +
                                            "VALUES (4, @1, @" + (2 + numarg) + "); ";
                            arguments.Add(m_KWID4.Value);
                            EffectiveWork = true;
                            numarg++;
                        }
                        if (!m_KWID5.IsNull)
                        {
                            query = query + "INSERT INTO AssetKeyword (Position, AssetID, KeywordID) " +
                                            "VALUES (5, @1, @" + (2 + numarg) + "); ";
                            arguments.Add(m_KWID5.Value);
                            EffectiveWork = true;
                            numarg++;
                        }

                        // The ID goes in front of the keyword values so it binds to @1, which
                        // every statement in the batch uses for AssetID.
                        arguments.Insert(0, m_ID.Value);
                        // With no non-null slot the batch holds only the DELETE, so it runs
                        // through Delete; otherwise the DELETE plus INSERTs run through Insert.
                        // Either way the existing rows for this asset are removed first, so
                        // clearing all slots clears the stored keywords.
                        if (EffectiveWork)
                        {
                            ((PrivateDBTransaction)_dbTransaction).IPRemoteDB.Insert(query, arguments.ToArray());
                        }
                        else
                        {
                            ((PrivateDBTransaction)_dbTransaction).IPRemoteDB.Delete(query, arguments.ToArray());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region DAAsset Members

        /// <summary>
        /// Gets the first AssetItem for this asset.
        /// </summary>
        /// <returns>Id of the AssetItem or -1 if not found</returns>
        public int GetOneAssetItemID()
        {
            // Delegates to the shared AssetStatic helper, passing only this asset's ID.
            return DAStatic.Instance.AssetStatic.GetOneAssetItemID
            (
                m_ID.Value
            );
        }

        /// <summary>
        /// Get the first AssetItem for this asset.
        /// </summary>
        /// <returns>New DAIDLSMEx with the correct information but only LsmSerialNum, LsmID, and Camera filled.</returns>
        public IDAIDLSMEx GetIDLsm()
        {
            // A fresh LSM identifier is always returned, even when no asset item matches; its
            // fields then stay as the factory created them. It is null only if the factory call
            // itself throws.
            IDAIDLSMEx retVal = null;
            SqlDataReader dr = null;
            IInfraRemoteDb dbTransaction = null;
            try
            {
                retVal = DAFactory.Instance.CreateIDAIDLSMEx("Asset");
                // A dedicated remote database object is created for this one query and destroyed
                // in the finally block whatever happens.
                dbTransaction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetOneAssetItemIDFromAssetID", m_LogType);

                // Picks the first asset item with Online = 1, ordered by Mode then Role, and reads
                // only its serial number, LSM ID and camera.
                ReturnCode rc = dbTransaction.Select(ref dr, "Select TOP 1 LsmSerialNum, LsmId, Camera FROM AssetItem WHERE AssetID=@1 AND Online=@2 ORDER BY AssetItem.Mode, AssetItem.Role", m_ID.Value, 1);
                if (rc == ReturnCode.OK)
                {
                    if (dr.Read())
                    {
                        if (!dr.IsDBNull(0))
                        {
                            // The serial number is read as a 32-bit signed integer and cast to
                            // uint, so the stored bit pattern is kept as is.
                            retVal.LsmSerialNum.Value = (uint)dr.GetInt32(0);
                        }
                        if (!dr.IsDBNull(1))
                        {
                            retVal.LsmID.Value = dr.GetInt16(1);
                        }
                        if (!dr.IsDBNull(2))
                        {
                            // The camera column is a string and only its first character is kept;
                            // an empty string leaves Camera unset.
                            String tmp = dr.GetString(2);
                            if (tmp.Length > 0)
                            {
                                retVal.Camera.Value = tmp[0];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Clean
                try
                {
                    // The reader is disposed before the database object is destroyed; cleanup
                    // errors are logged separately so they cannot replace retVal.
                    if (dr != null)
                    {
                        dr.Dispose();
                        dr = null;
                    }
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception err)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Get all AssetItems for this asset.
        /// </summary>
        public List<IDAAssetItem> AssetItems
        {
            // Each access runs a new select through a probe asset item filtered by this asset's
            // ID; no list is cached. The return code is not checked, so the caller receives
            // whatever ReturnValue the select produced.
            get
            {
                try
                {
					IDAPrivateAssetItem daAssetItem = FactoryPrivate.Instance.CreateAssetItem();
                    daAssetItem.AssetID.Value = this.ID.Value;
                    return daAssetItem.SelectFromDB(false).ReturnValue;
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Charger les keywords fonction de l'AssetID
        /// </summary>
        public void LoadKeyword()
        {
            // i counts rows read so that at most five are processed.
            int i = 0;
            IInfraRemoteDb dbTransaction = null;
			SqlDataReader dr = null;
            try
            {
                // After one successful load the method returns without querying until a reset
                // clears the flag.
                if (!m_KeywordIsLoaded)
                {
                    dbTransaction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadKeyword", m_LogType);

                    // The query has no ORDER BY, so which rows are among the first five depends on
                    // the database's return order.
                    ReturnCode rc = dbTransaction.Select(ref dr, "SELECT Position, KeywordID FROM AssetKeyword WHERE AssetID = @1", m_ID.Value);
                    if (rc == ReturnCode.OK)
                    {
                        while (dr.Read() && i < 5)
                        {
                            // Column 0 is the position; positions outside 1 to 5 match no case and
                            // are ignored, but still count toward the five rows.
                            switch (dr.GetInt32(0))
                            {
                                // A slot is filled only if it is null and was not changed, so
                                // values set by the caller before loading are not overwritten.
                                case 1: if (m_KWID1.IsNull && !m_KWID1.WasChanged) m_KWID1.Value = dr.GetInt32(1);
                                    break;
                                case 2: if (m_KWID2.IsNull && !m_KWID2.WasChanged) m_KWID2.Value = dr.GetInt32(1);
                                    break;
                                case 3: if (m_KWID3.IsNull && !m_KWID3.WasChanged) m_KWID3.Value = dr.GetInt32(1);
                                    break;
                                case 4: if (m_KWID4.IsNull && !m_KWID4.WasChanged) m_KWID4.Value = dr.GetInt32(1);
                                    break;
                                case 5: if (m_KWID5.IsNull && !m_KWID5.WasChanged) m_KWID5.Value = dr.GetInt32(1);
                                    break;
                            }
                            i++;
                        }

                        // Set only when the select succeeded, so a failed query lets the next call
                        // try again.
                        m_KeywordIsLoaded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Clean
                try
                {
                    if (dr != null)
                    {
                        // The reader is closed before the database object is destroyed, and errors
                        // here are logged on their own.
                        dr.Close();
                        dr = null;
                    }
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception err)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
            }
        }

        /// <summary>
        /// Permet d'obtenir
        /// l'ensemble des Keywords 
        /// </summary>
        public List<IDAKeyword> GetKeywords()
        {
            // Returns the cached list when there is one; otherwise queries once and caches what it
            // gets.
            IInfraRemoteDb dbTransaction = null;
			SqlDataReader dr = null;
            List<IDAKeyword> retVal = null;

            try
            {
                if (m_keywords != null)
                {
                    retVal = m_keywords;
                }
                else
                {
                    dbTransaction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywords", m_LogType);

                    // Reads from a table-valued database function for this asset, keeping rows
                    // whose Type is 1 or 2, ordered by the Num column.
                    String query = "SELECT * FROM dbo.TorbetorFct_GetAllAssetKWs(@1) WHERE (Type=@2 OR Type=@3) ORDER BY [Num]";
                        
                    // Created before the select, so a select that does not return OK still yields
                    // an empty list, which is then cached.
                    retVal = new List<IDAKeyword>();

                    ReturnCode rc = dbTransaction.Select
                    (
                    ref dr,
                    query,
                    ID.Value,
                    1,
                    2
                    );
                    if (rc == ReturnCode.OK)
                    {
                        int i = 0;
                        while (dr.Read())
                        {
                            Keyword newKeyword = new Keyword();
                            // Each row is mapped onto a new Keyword through its own SetFieldValue.
                            newKeyword.SetFieldValue(dr, false);

                            retVal.Add(newKeyword);
                            i++;
                        }
                    }
                    // The cache is set even when the list is empty, so an empty result is not
                    // queried again until Reset.
                    m_keywords = retVal;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On an exception the caller gets null and the cache is left as it was, so the
                // next call queries again.
                retVal = null;
            }
            finally
            {
                // Clean
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception err)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Get a new IDAIDLSMEx with the LSM information (only the virtual ones).
        /// </summary>
        /// <returns>Available LSM et null if not</returns>
        public IDAIDLSMEx GetVirtualIDLSMEx()
        {
            // A fresh identifier is always returned. The virtual fields are copied only when all
            // four are set; VirtualLsmNum must be present too even though only camera, LSM ID and
            // serial number are copied.
            IDAIDLSMEx retVal = null;
            try
            {
                retVal = DAFactory.Instance.CreateIDAIDLSMEx("Asset");

                if (!m_VirtualLsmSerialNum.IsNull &&
                    !m_VirtualLsmNum.IsNull &&
                    !m_VirtualLsmID.IsNull &&
                    !m_VirtualCamera.IsNull
                    )
                {
                    retVal.Camera.Value = m_VirtualCamera.Value;
                    retVal.LsmID.Value = m_VirtualLsmID.Value;
                    retVal.LsmSerialNum.Value = m_VirtualLsmSerialNum.Value;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Insert the new Asset and the corresponding Keyword in the
        /// DataBase
        /// </summary>
        /// <returns>Return Code</returns>
		protected override ReturnCode PrivateInsertInDB(PrivateDBTransaction _dbTransaction, bool _ResetWasChanged)
        {
            // The caller's _ResetWasChanged is not passed on: the base insert always receives
            // false, and keywords are written only when it returns OK.
            ReturnCode rc = ReturnCode.NOT_OK;
            try
            {
				rc = base.PrivateInsertInDB(_dbTransaction, false);// on n'autorise pas la remise à zero 
               
				if (rc == ReturnCode.OK)
				{
					SaveKeyword(_dbTransaction);
				}
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // The result is the base insert's; keyword failures are logged inside SaveKeyword and
            // do not change it.
            return rc;
        }


        /// <summary>
        /// Update the Asset in the DataBase
        /// </summary>
        /// <param name="_dbTransaction">Database Transaction</param>
		protected override ReturnCode PrivateUpdateInDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            // On sauve les keywords
            SaveKeyword(_dbTransaction);
            // Keywords are saved before the base update, unlike insert and save where they follow;
            // SaveKeyword returns nothing, so only the base update's code reaches the caller.
            return base.PrivateUpdateInDB(_dbTransaction, _resetWasChanged);
        }

        /// <summary>
        /// Adds keyword criteria to the base clause: when any slot was changed, the asset ID must
        /// appear in AssetKeyword with each changed slot's keyword at that slot's position.
        /// Example: only KWID2 changed to 7 appends " ID IN (SELECT AssetKeyword.AssetID FROM
        /// AssetKeyword WHERE 1=1  AND AssetKeyword.AssetID IN (SELECT AssetID FROM AssetKeyword
        /// WHERE Position = 2 AND KeywordID = 7) ) ".
        /// </summary>
        protected override string CreateClause(TypeClause _type, TypeField _fields, bool _WasChangeOnly, List<object> _args)
        {
            bool EffectiveWork = true;
            List<object> lArgs = new List<object>();
            StringBuilder strClause = new StringBuilder();
            try
            {
                strClause.Append(base.CreateClause(_type, _fields, _WasChangeOnly, _args));

                //Si ils ont changés...
                if (m_KWID1.WasChanged ||
                    m_KWID2.WasChanged ||
                    m_KWID3.WasChanged ||
                    m_KWID4.WasChanged ||
                    m_KWID5.WasChanged)
                {
                    if (!EffectiveWork)
                    {
                        strClause.Append(" AND");
                    }
                    // WHERE 1=1 lets every per-slot condition start with AND, whichever slots are
                    // present.
                    strClause.Append(" ID IN (SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE 1=1 ");
                    if (m_KWID1.WasChanged)
                    {
                        strClause.Append(" AND AssetKeyword.AssetID IN (SELECT AssetID FROM AssetKeyword WHERE Position = 1 AND KeywordID = " + m_KWID1.Value + ") ");
                    }
                    if (m_KWID2.WasChanged)
                    {
                        strClause.Append(" AND AssetKeyword.AssetID IN (SELECT AssetID FROM AssetKeyword WHERE Position = 2 AND KeywordID = " + m_KWID2.Value + ") ");
                    }
                    if (m_KWID3.WasChanged)
                    {
                        strClause.Append(" AND AssetKeyword.AssetID IN (SELECT AssetID FROM AssetKeyword WHERE Position = 3 AND KeywordID = " + m_KWID3.Value + ") ");
                    }
                    if (m_KWID4.WasChanged)
                    {
                        strClause.Append(" AND AssetKeyword.AssetID IN (SELECT AssetID FROM AssetKeyword WHERE Position = 4 AND KeywordID = " + m_KWID4.Value + ") ");
                    }
                    if (m_KWID5.WasChanged)
                    {
                        strClause.Append(" AND AssetKeyword.AssetID IN (SELECT AssetID FROM AssetKeyword WHERE Position = 5 AND KeywordID = " + m_KWID5.Value + ") ");
                    }
                    strClause.Append(") ");
                }
            }
            catch (Exception ex)
            {
                // On an exception the text built so far, possibly only the base clause, is
                // returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return strClause.ToString();
        }

        public override void Reset(bool _ResetFieldSelector)
        {
            try
            {
                // When asked, the base class's field selector and unicode flag arrays are zeroed
                // element by element; a null array is skipped.
                if (_ResetFieldSelector)
                {
                    if (m_FieldSelector != null)
                    {
                        for (int i = 0; i < m_FieldSelector.Length; i++)
                        {
                            m_FieldSelector[i] = 0;
                        }
                    }
                    if (m_UnicodeFlag != null)
                    {
                        for (int i = 0; i < m_UnicodeFlag.Length; i++)
                        {
                            m_UnicodeFlag[i] = 0;
                        }
                    }
                }
                // The cached keyword list is dropped, and the loaded flag is cleared so
                // keyword slots can be reloaded.
                if (m_keywords != null)
                {
                    m_keywords = null;
                }
                m_KeywordIsLoaded = false;

                // Every property in the binding map is fetched through reflection and reset if its
                // value implements IData; values of other types are left alone.
                PropertyInfo propertyInfo = null;
                Dictionary<string, DataObjectBaseBinding>.Enumerator enumerator = this.PropertiesBinding.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    propertyInfo = enumerator.Current.Value.PropertyInfo;
                    object propertyValue = GetPropertyByPropertyInfo(propertyInfo, this);
                    if (propertyValue != null && propertyValue is IData)
                    {
                        ((IData)propertyValue).Reset();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// After the base reset, the keyword slots are also emptied and marked unchanged and the
        /// loaded flag is cleared, so the next LoadKeyword refills them from the database. The
        /// GetKeywords cache is not touched here.
        /// </summary>
        public override void ResetAllWasChanged()
        {
            try
            {
                base.ResetAllWasChanged();
                m_KeywordIsLoaded = false;
                m_KWID1.IsNull = true;
                m_KWID1.WasChanged = false;
                m_KWID2.IsNull = true;
                m_KWID2.WasChanged = false;
                m_KWID3.IsNull = true;
                m_KWID3.WasChanged = false;
                m_KWID4.IsNull = true;
                m_KWID4.WasChanged = false;
                m_KWID5.IsNull = true;
                m_KWID5.WasChanged = false;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Loads all asset items through AssetItems on every call and compares their IDs. If
        /// AssetItems returns null, the foreach throws, which is logged and gives false.
        /// </summary>
        public bool ContainsAssetItemId(int _assetItemId)
        {
            try
            {
                foreach (AssetItem assetItem in AssetItems) 
                {
                    if (assetItem.ID.Value == _assetItemId) {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }
        #endregion DAAsset Members

        #endregion - Methods -
    }
}
