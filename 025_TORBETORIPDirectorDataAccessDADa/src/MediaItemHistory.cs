/*
 * Describes one row of the MediaItemHistory table as a data object, holding each value in a
 * DataPrimitif or DataEnum wrapper reached through a get-only property. Operation and Status each
 * pair an update-operation enum with Byte through DataEnum. Only some properties carry a
 * FieldDBName attribute naming a column. The asset item VarID, UmID and GuidIsNew values, the
 * growing and master flags, and the two HiRes comparison flags have none. Binding maps and the
 * table name are statics shared by every instance.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

using System.Runtime.CompilerServices;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("MediaItemHistory")]
    [Serializable]
    class MediaItemHistory : DataObjectBase<IDAMediaItemHistory, MediaItemHistory>, IDAPrivateMediaItemHistory
    {
        #region Variable
        /// <summary>
        /// Static, so there is one property binding map per class, and setting it through the
        /// override below affects every instance; the DB map on the next line works the same way.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Every wrapper is created here, so each getter returns a ready object and never null.
        /// </summary>
        private DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();        
        private DataPrimitif<Int32> m_MediaItemID = new DataPrimitif<Int32>();        
        /// <summary>
        /// The Byte type argument pairs the operation enum with a byte value; Status uses the same
        /// pairing over XmlUpdateOperationStatus.
        /// </summary>
        private DataEnum<CIPRemoteConstants.XmlUpdateOperationType, Byte> m_Operation = new DataEnum<CIPRemoteConstants.XmlUpdateOperationType, Byte>();        
        private DataPrimitif<Guid> m_AssetItemGuid = new DataPrimitif<Guid>();
        /// <summary>
        /// This field and the next two back properties that carry no FieldDBName attribute.
        /// </summary>
        private DataPrimitif<String> m_AssetItemVarID = new DataPrimitif<String>();
        private DataPrimitif<String> m_AssetItemUmID = new DataPrimitif<String>();
        private DataPrimitif<Boolean> m_AssetItemGuidIsNew = new DataPrimitif<Boolean>();
        private DataEnum<CIPRemoteConstants.XmlUpdateOperationStatus, Byte> m_Status = new DataEnum<CIPRemoteConstants.XmlUpdateOperationStatus, Byte>();
        private DataPrimitif<Boolean> m_Conflict = new DataPrimitif<Boolean>();
        private DataPrimitif<DateTime> m_OperationDate = new DataPrimitif<DateTime>();
        private DataPrimitif<Int32> m_ModifiedInRevision = new DataPrimitif<Int32>();
        private DataPrimitif<String> m_Username = new DataPrimitif<String>();
        
        /// <summary>
        /// These four flags also back properties without a FieldDBName attribute.
        /// </summary>
        private DataPrimitif<Boolean> m_WasGrowing = new DataPrimitif<Boolean>();
        private DataPrimitif<Boolean> m_IsMaster = new DataPrimitif<Boolean>();
        private DataPrimitif<Boolean> m_NewIDAreTheSameAsHiResClip = new DataPrimitif<Boolean>();
        private DataPrimitif<Boolean> m_NewTCAreTheSameAsHiResClip = new DataPrimitif<Boolean>();

        /// <summary>
        /// Starts empty; only the TableName setter changes it, and then for every instance at once.
        /// </summary>
        private static string s_TableName = string.Empty;

        #endregion

        #region Accessor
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
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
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

        #region ID
        /// <summary>
        /// ID uses the seven-argument FieldDBName form, as ID does in the other data objects; what
        /// each flag means is left to the attribute.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get
            {
                return m_ID;
            }
        }
        #endregion
        #region MediaItemID 
        [FieldDBName(true, "MediaItemID")]
        public DataPrimitif<Int32> MediaItemID 
        {
            get
            {
                return m_MediaItemID;
            }
        }
        #endregion
        #region Operation
        [FieldDBName(true, "Operation")]
        public DataEnum<CIPRemoteConstants.XmlUpdateOperationType, Byte> Operation 
        {
            get
            {
                return m_Operation;
            }
        }
        #endregion
        #region AssetItemGuid
        /// <summary>
        /// AssetItemGuid has a column attribute, while the AssetItemVarID and AssetItemUmID
        /// properties below do not.
        /// </summary>
        [FieldDBName(true, "AssetItemGuid", false, true)]
        public DataPrimitif<Guid> AssetItemGuid
        {
            get
            {
                return m_AssetItemGuid;
            }
        }
        #endregion
        #region AssetItemVarID
        public DataPrimitif<String> AssetItemVarID
        {
            get
            {
                return m_AssetItemVarID;
            }
        }
        #endregion
        #region AssetItemUmID
        public DataPrimitif<String> AssetItemUmID
        {
            get
            {
                return m_AssetItemUmID;
            }
        }
        #endregion
        #region AssetItemGuidIsNew
        public DataPrimitif<Boolean> AssetItemGuidIsNew
        {
            get
            {
                return m_AssetItemGuidIsNew;
            }
        }
        #endregion
        #region Status
        /// <summary>
        /// This is the same Byte-backed enum wrapper as Operation, here over
        /// XmlUpdateOperationStatus.
        /// </summary>
        [FieldDBName(true, "Status")]
        public DataEnum<CIPRemoteConstants.XmlUpdateOperationStatus, Byte> Status
        {
            get
            {
                return m_Status;
            }
        }
        #endregion
        #region Conflict
        [FieldDBName(true, "Conflict", false, true)]
        public DataPrimitif<Boolean> Conflict
        {
            get
            {
                return m_Conflict;
            }
        }
        #endregion
        #region OperationDate
        [FieldDBName(true, "OperationDate", false, true)]
        public DataPrimitif<DateTime> OperationDate
        {
            get
            {
                return m_OperationDate;
            }
        }
        #endregion
        #region ModifiedInRevision
        /// <summary>
        /// Mapped with the short two-argument attribute form, like MediaItemID, Operation, Status
        /// and Username.
        /// </summary>
        [FieldDBName(true, "ModifiedInRevision")]
        public DataPrimitif<Int32> ModifiedInRevision
        {
            get
            {
                return m_ModifiedInRevision;
            }
        }
        #endregion
        #region Username
        [FieldDBName(true, "Username")]
        public DataPrimitif<String> Username
        {
            get
            {
                return m_Username;
            }
        }
        #endregion
        #region WasGrowing
        /// <summary>
        /// None of the four flag properties from here to the end of the accessors has a FieldDBName
        /// attribute.
        /// </summary>
        public DataPrimitif<Boolean> WasGrowing
        {
            get
            {
                return m_WasGrowing;
            }
        }
        #endregion
        #region IsMaster
        public DataPrimitif<Boolean> IsMaster
        {
            get
            {
                return m_IsMaster;
            }
        }
        #endregion
        #region NewIDAreTheSameAsHiResClip
        public DataPrimitif<Boolean> NewIDAreTheSameAsHiResClip
        {
            get
            {
                return m_NewIDAreTheSameAsHiResClip;
            }
        }
        #endregion
        #region NewTCAreTheSameAsHiResClip
        public DataPrimitif<Boolean> NewTCAreTheSameAsHiResClip
        {
            get
            {
                return m_NewTCAreTheSameAsHiResClip;
            }
        }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// The field initialisers have already built every wrapper, so the constructor only
        /// forwards the object name to DataObjectBase.
        /// </summary>
        public MediaItemHistory()
            : base("MediaItemHistory")
        {
        }
        #endregion
    }
}
