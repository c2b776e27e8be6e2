/*
 * Holds a controller-side copy of a target history job as plain fields, each exposed through a
 * property that raises OnPropertyChanged only when the assigned value differs from the stored one.
 * Data enters through From, which unwraps each member of a logic object, or through SetInternal,
 * which copies another controller object and adopts its SourceObj. Data leaves through To, which
 * writes the fields back into SourceObj, creating one through the logic factory when none is held.
 * SourceObj is the shared link used by all three copy methods and by Equals. Each copy method logs
 * and swallows exceptions, so a failure partway leaves a mix of old and new values.
 */
using System;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// TargetHistoryJob
    /// </summary>
    internal class TargetHistoryJob : DataBase<ICtrlTargetHistoryJobInternal, ILogicTargetHistoryJob>, ICtrlTargetHistoryJobPrivate
    {
         #region Members

        /// <summary>
        /// Backing fields start at their type defaults until From or SetInternal runs:
        /// DateTime.MinValue for dates, null for strings, zero for numbers and enums, and '\0' for
        /// chars. A job built with the parameterless constructor and sent through To carries
        /// exactly these defaults.
        /// </summary>
        System.DateTime m_CreationDate;
        bool m_Deleted;
        string m_Destination;
        char m_DestinationCamera;
        short m_DestinationLsmID;
        byte m_DestinationNumUser;
        uint m_DestinationSerialNum;
        int m_DestinationStorageID;
        int m_Duration;
        int m_ElementID;
        string m_ElementName;
        /// <summary>
        /// Enum-typed fields such as this one start at the underlying value 0, whether or not the
        /// enum names a member for 0.
        /// </summary>
        CIPRemoteConstants.DragDropItemType m_ElementType;
        System.DateTime m_EndTime;
        int m_ErrorCode;
        string m_ErrorCodeArg;
        int m_ErrorCodeDesc;
        string m_ErrorCodeDescArg;
        string m_ErrorMsg;
        int m_ID;
        System.DateTime m_LastUpdate;
        CIPRemoteConstants.JobMetadataImportStatus m_MetadataImport;
        int m_NewElemID;
        string m_OperationID;
        string m_ProcessingDevice;
        /// <summary>
        /// Of all the fields, only this one is copied in From and To through a cast to
        /// DataPrimitif&lt;TimeCode&gt; rather than through the interface member directly.
        /// </summary>
        TimeCode m_ProgressDTC;
        int m_ProgressPCT;
        int m_ProgressTC;
        byte m_ProgressTCFormat;
        char m_SourceCamera;
        string m_SourceDescription;
        string m_SourceLouthID;
        short m_SourceLsmID;
        string m_SourceMaterialID;
        byte m_SourceNumUser;
        uint m_SourceSerialNum;
        int m_SourceStorageID;
        CIPRemoteConstants.TargetSourceType m_SourceType;
        System.DateTime m_StartTime;
        CIPRemoteConstants.TargetJobHistoryStatus m_Status;
        int m_TargetID;
        string m_TargetName;
        CIPRemoteConstants.XFileBackupType m_TargetType;
        CIPRemoteConstants.TargetJobHistoryType m_TransfertType;
        int m_UserID;
        CIPRemoteConstants.XFileJobType m_XFileJobType;
        string m_XMLFileReceived;
        string m_XMLFileSent;
        int m_XMLUnitID;
        /// <summary>
        /// Declared last and exposed in the IDataController region, but it is copied in
        /// SetInternal, From and To like every other field, always as the final step.
        /// </summary>
        int m_AssetID;

        #endregion

        #region Properties

        public System.DateTime CreationDate
        {
            get { return m_CreationDate; }
            // Every property follows this pattern: compare, assign, then notify with the property
            // name as a string literal. Assigning the same DateTime twice raises one notification,
            // not two. Renaming a property without updating its literal makes listeners receive
            // the old name.
            set { if (m_CreationDate != value) { m_CreationDate = value; OnPropertyChanged("CreationDate"); } }
        }
        public bool Deleted
        {
            get { return m_Deleted; }
            set { if (m_Deleted != value) { m_Deleted = value; OnPropertyChanged("Deleted"); } }
        }
        public string Destination
        {
            get { return m_Destination; }
            // For strings, != compares contents, so assigning an equal string held in a different
            // instance raises no notification, while changing null to an empty string does raise
            // one.
            set { if (m_Destination != value) { m_Destination = value; OnPropertyChanged("Destination"); } }
        }
        public char DestinationCamera
        {
            get { return m_DestinationCamera; }
            // The comparison is on the char value, so '\0' (the default) and any other character
            // count as different values.
            set { if (m_DestinationCamera != value) { m_DestinationCamera = value; OnPropertyChanged("DestinationCamera"); } }
        }
        public short DestinationLsmID
        {
            get { return m_DestinationLsmID; }
            set { if (m_DestinationLsmID != value) { m_DestinationLsmID = value; OnPropertyChanged("DestinationLsmID"); } }
        }
        public byte DestinationNumUser
        {
            get { return m_DestinationNumUser; }
            set { if (m_DestinationNumUser != value) { m_DestinationNumUser = value; OnPropertyChanged("DestinationNumUser"); } }
        }
        public uint DestinationSerialNum
        {
            get { return m_DestinationSerialNum; }
            // Unsigned, so the value cannot be negative; the same holds for SourceSerialNum.
            set { if (m_DestinationSerialNum != value) { m_DestinationSerialNum = value; OnPropertyChanged("DestinationSerialNum"); } }
        }
        public int DestinationStorageID
        {
            get { return m_DestinationStorageID; }
            set { if (m_DestinationStorageID != value) { m_DestinationStorageID = value; OnPropertyChanged("DestinationStorageID"); } }
        }
        public int Duration
        {
            get { return m_Duration; }
            set { if (m_Duration != value) { m_Duration = value; OnPropertyChanged("Duration"); } }
        }
        public int ElementID
        {
            get { return m_ElementID; }
            set { if (m_ElementID != value) { m_ElementID = value; OnPropertyChanged("ElementID"); } }
        }
        public string ElementName
        {
            get { return m_ElementName; }
            set { if (m_ElementName != value) { m_ElementName = value; OnPropertyChanged("ElementName"); } }
        }
        public CIPRemoteConstants.DragDropItemType ElementType
        {
            get { return m_ElementType; }
            set { if (m_ElementType != value) { m_ElementType = value; OnPropertyChanged("ElementType"); } }
        }
        public System.DateTime EndTime
        {
            get { return m_EndTime; }
            set { if (m_EndTime != value) { m_EndTime = value; OnPropertyChanged("EndTime"); } }
        }
        public int ErrorCode
        {
            get { return m_ErrorCode; }
            set { if (m_ErrorCode != value) { m_ErrorCode = value; OnPropertyChanged("ErrorCode"); } }
        }
        public string ErrorCodeArg
        {
            get { return m_ErrorCodeArg; }
            set { if (m_ErrorCodeArg != value) { m_ErrorCodeArg = value; OnPropertyChanged("ErrorCodeArg"); } }
        }
        public int ErrorCodeDesc
        {
            get { return m_ErrorCodeDesc; }
            set { if (m_ErrorCodeDesc != value) { m_ErrorCodeDesc = value; OnPropertyChanged("ErrorCodeDesc"); } }
        }
        public string ErrorCodeDescArg
        {
            get { return m_ErrorCodeDescArg; }
            set { if (m_ErrorCodeDescArg != value) { m_ErrorCodeDescArg = value; OnPropertyChanged("ErrorCodeDescArg"); } }
        }
        public string ErrorMsg
        {
            get { return m_ErrorMsg; }
            set { if (m_ErrorMsg != value) { m_ErrorMsg = value; OnPropertyChanged("ErrorMsg"); } }
        }
        public int ID
        {
            get { return m_ID; }
            set { if (m_ID != value) { m_ID = value; OnPropertyChanged("ID"); } }
        }
        public System.DateTime LastUpdate
        {
            get { return m_LastUpdate; }
            set { if (m_LastUpdate != value) { m_LastUpdate = value; OnPropertyChanged("LastUpdate"); } }
        }
        public CIPRemoteConstants.JobMetadataImportStatus MetadataImport
        {
            get { return m_MetadataImport; }
            set { if (m_MetadataImport != value) { m_MetadataImport = value; OnPropertyChanged("MetadataImport"); } }
        }
        public int NewElemID
        {
            get { return m_NewElemID; }
            set { if (m_NewElemID != value) { m_NewElemID = value; OnPropertyChanged("NewElemID"); } }
        }
        public string OperationID
        {
            get { return m_OperationID; }
            set { if (m_OperationID != value) { m_OperationID = value; OnPropertyChanged("OperationID"); } }
        }
        public string ProcessingDevice
        {
            get { return m_ProcessingDevice; }
            set { if (m_ProcessingDevice != value) { m_ProcessingDevice = value; OnPropertyChanged("ProcessingDevice"); } }
        }
        public TimeCode ProgressDTC
        {
            get { return m_ProgressDTC; }
            // Whether a notification fires depends on the != that TimeCode provides, since this
            // setter compares with that operator and nothing else.
            set { if (m_ProgressDTC != value) { m_ProgressDTC = value; OnPropertyChanged("ProgressDTC"); } }
        }
        public int ProgressPCT
        {
            get { return m_ProgressPCT; }
            // No range is enforced here; any int, including values outside 0 to 100, is stored and
            // notified.
            set { if (m_ProgressPCT != value) { m_ProgressPCT = value; OnPropertyChanged("ProgressPCT"); } }
        }
       public int ProgressTC
        {
            get { return m_ProgressTC; }
            set { if (m_ProgressTC != value) { m_ProgressTC = value; OnPropertyChanged("ProgressTC"); } }
        }
        public byte ProgressTCFormat
       {
            get { return m_ProgressTCFormat; }
            set { if (m_ProgressTCFormat != value) { m_ProgressTCFormat = value; OnPropertyChanged("ProgressTCFormat"); } }
        }
        public char SourceCamera
        {
            get { return m_SourceCamera; }
            set { if (m_SourceCamera != value) { m_SourceCamera = value; OnPropertyChanged("SourceCamera"); } }
        }
        public string SourceDescription
        {
            get { return m_SourceDescription; }
            set { if (m_SourceDescription != value) { m_SourceDescription = value; OnPropertyChanged("SourceDescription"); } }
        }
        public string SourceLouthID
        {
            get { return m_SourceLouthID; }
            set { if (m_SourceLouthID != value) { m_SourceLouthID = value; OnPropertyChanged("SourceLouthID"); } }
        }
        public short SourceLsmID
        {
            get { return m_SourceLsmID; }
            set { if (m_SourceLsmID != value) { m_SourceLsmID = value; OnPropertyChanged("SourceLsmID"); } }
        }
        public string SourceMaterialID
        {
            get { return m_SourceMaterialID; }
            set { if (m_SourceMaterialID != value) { m_SourceMaterialID = value; OnPropertyChanged("SourceMaterialID"); } }
        }
        public byte SourceNumUser
        {
            get { return m_SourceNumUser; }
            set { if (m_SourceNumUser != value) { m_SourceNumUser = value; OnPropertyChanged("SourceNumUser"); } }
        }
        public uint SourceSerialNum
        {
            get { return m_SourceSerialNum; }
            set { if (m_SourceSerialNum != value) { m_SourceSerialNum = value; OnPropertyChanged("SourceSerialNum"); } }
        }
        public int SourceStorageID
        {
            get { return m_SourceStorageID; }
            set { if (m_SourceStorageID != value) { m_SourceStorageID = value; OnPropertyChanged("SourceStorageID"); } }
        }
        public CIPRemoteConstants.TargetSourceType SourceType
        {
            get { return m_SourceType; }
            set { if (m_SourceType != value) { m_SourceType = value; OnPropertyChanged("SourceType"); } }
        }
        public System.DateTime StartTime
        {
            get { return m_StartTime; }
            set { if (m_StartTime != value) { m_StartTime = value; OnPropertyChanged("StartTime"); } }
        }
        public CIPRemoteConstants.TargetJobHistoryStatus Status
        {
            get { return m_Status; }
            set { if (m_Status != value) { m_Status = value; OnPropertyChanged("Status"); } }
        }
        public int TargetID
        {
            get { return m_TargetID; }
            set { if (m_TargetID != value) { m_TargetID = value; OnPropertyChanged("TargetID"); } }
        }
        public string TargetName
        {
            get { return m_TargetName; }
            set { if (m_TargetName != value) { m_TargetName = value; OnPropertyChanged("TargetName"); } }
        }
        public CIPRemoteConstants.XFileBackupType TargetType
        {
            get { return m_TargetType; }
            set { if (m_TargetType != value) { m_TargetType = value; OnPropertyChanged("TargetType"); } }
        }
        public CIPRemoteConstants.TargetJobHistoryType TransfertType
        {
            get { return m_TransfertType; }
            set { if (m_TransfertType != value) { m_TransfertType = value; OnPropertyChanged("TransfertType"); } }
        }
        public int UserID
        {
            get { return m_UserID; }
            set { if (m_UserID != value) { m_UserID = value; OnPropertyChanged("UserID"); } }
        }
        public CIPRemoteConstants.XFileJobType XFileJobType
        {
            get { return m_XFileJobType; }
            set { if (m_XFileJobType != value) { m_XFileJobType = value; OnPropertyChanged("XFileJobType"); } }
        }
        public string XMLFileReceived
        {
            get { return m_XMLFileReceived; }
            set { if (m_XMLFileReceived != value) { m_XMLFileReceived = value; OnPropertyChanged("XMLFileReceived"); } }
        }
        public string XMLFileSent
        {
            get { return m_XMLFileSent; }
            set { if (m_XMLFileSent != value) { m_XMLFileSent = value; OnPropertyChanged("XMLFileSent"); } }
        }
        public int XMLUnitID
        {
            get { return m_XMLUnitID; }
            set { if (m_XMLUnitID != value) { m_XMLUnitID = value; OnPropertyChanged("XMLUnitID"); } }
        }
        /// <summary>
        /// Link to the logic-layer object that From reads, To writes and Equals compares through.
        /// Unlike the other properties it raises no change notification, and it can be shared:
        /// SetInternal copies another controller object's reference rather than making a new logic
        /// object.
        /// </summary>
        public ILogicTargetHistoryJob SourceObj { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// Leaves SourceObj null, so the first To call creates a fresh logic object through the
        /// factory.
        /// </summary>
        public TargetHistoryJob() { }
        /// <summary>
        /// Fills every field from the given logic object and keeps it as SourceObj.
        /// </summary>
        public TargetHistoryJob(ILogicTargetHistoryJob _LogicTHJ)
        {
            // With a null argument, From first sets SourceObj to null and then throws
            // NullReferenceException at the first member access. That exception is caught and
            // logged, so construction still succeeds, with all fields at their defaults.
            From(_LogicTHJ);
        }
        #endregion
        #region IDataController overrides
        /// <summary>
        /// Declared here instead of with the other properties but behaves the same: it notifies
        /// only on an actual change.
        /// </summary>
        public int AssetID
        {
            get { return m_AssetID; }
            set { if (m_AssetID != value) { m_AssetID = value; OnPropertyChanged("AssetID"); } }
        }

        /// <summary>
        /// Add using internal interface
        /// </summary>
        public override void SetInternal(ICtrlTargetHistoryJobInternal _obj)
        {
            // The cast runs before any field is touched. If _obj does not implement
            // ICtrlTargetHistoryJobPrivate, InvalidCastException leaves this object unchanged; if
            // _obj is null, the access to SourceObj throws NullReferenceException with the same
            // result.
            try
            {
                // After this assignment both controller objects hold the same logic instance, so a
                // later To on either one overwrites the values the other last wrote.
                SourceObj = ((ICtrlTargetHistoryJobPrivate)_obj).SourceObj;
                // Each assignment goes through its property setter, so only the fields whose
                // values differ raise notifications. If a getter on _obj throws partway through,
                // the fields already assigned keep their new values and the rest keep their old
                // ones.
                CreationDate = _obj.CreationDate;
                Deleted = _obj.Deleted;
                Destination = _obj.Destination;
                DestinationCamera = _obj.DestinationCamera;
                DestinationLsmID = _obj.DestinationLsmID;
                DestinationNumUser = _obj.DestinationNumUser;
                DestinationSerialNum = _obj.DestinationSerialNum;
                DestinationStorageID = _obj.DestinationStorageID;
                Duration = _obj.Duration;
                ElementID = _obj.ElementID;
                ElementName = _obj.ElementName;
                ElementType = _obj.ElementType;
                EndTime = _obj.EndTime;
                ErrorCode = _obj.ErrorCode;
                ErrorCodeArg = _obj.ErrorCodeArg;
                ErrorCodeDesc = _obj.ErrorCodeDesc;
                ErrorCodeDescArg = _obj.ErrorCodeDescArg;
                ErrorMsg = _obj.ErrorMsg;
                ID = _obj.ID;
                LastUpdate = _obj.LastUpdate;
                MetadataImport = _obj.MetadataImport;
                NewElemID = _obj.NewElemID;
                OperationID = _obj.OperationID;
                ProcessingDevice = _obj.ProcessingDevice;
                ProgressDTC = _obj.ProgressDTC;
                ProgressPCT = _obj.ProgressPCT;
                ProgressTC = _obj.ProgressTC;
                ProgressTCFormat = _obj.ProgressTCFormat;
                SourceCamera = _obj.SourceCamera;
                SourceDescription = _obj.SourceDescription;
                SourceLouthID = _obj.SourceLouthID;
                SourceLsmID = _obj.SourceLsmID;
                SourceMaterialID = _obj.SourceMaterialID;
                SourceNumUser = _obj.SourceNumUser;
                SourceSerialNum = _obj.SourceSerialNum;
                SourceStorageID = _obj.SourceStorageID;
                SourceType = _obj.SourceType;
                StartTime = _obj.StartTime;
                Status = _obj.Status;
                TargetID = _obj.TargetID;
                TargetName = _obj.TargetName;
                TargetType = _obj.TargetType;
                TransfertType = _obj.TransfertType;
                UserID = _obj.UserID;
                XFileJobType = _obj.XFileJobType;
                XMLFileReceived = _obj.XMLFileReceived;
                XMLFileSent = _obj.XMLFileSent;
                XMLUnitID = _obj.XMLUnitID;
                // Last step of the copy; reaching it means every field now matches _obj.
                AssetID = _obj.AssetID;
            }
            catch (Exception e)
            {
                // The exception is logged against this object and not rethrown, so the caller
                // cannot tell a partial copy from a complete one.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        //
        // Fill this link object from logic object
        public override void From(ILogicTargetHistoryJob _obj)
        {
            // SourceObj is replaced before any field is read, so even if a later step fails, this
            // object stays linked to the new logic object while some of its fields still hold
            // values from the old one.
            try
            {
                SourceObj = _obj;
                // Each logic member is a wrapper read through Value. If a wrapper is null,
                // NullReferenceException stops the copy at that field, and the fields after it
                // keep their previous values.
                CreationDate = SourceObj.CreationDate.Value;
                Deleted = SourceObj.Deleted.Value;
                Destination = SourceObj.Destination.Value;
                DestinationCamera = SourceObj.DestinationCamera.Value;
                DestinationLsmID = SourceObj.DestinationLsmID.Value;
                DestinationNumUser = SourceObj.DestinationNumUser.Value;
                DestinationSerialNum = SourceObj.DestinationSerialNum.Value;
                DestinationStorageID = SourceObj.DestinationStorageID.Value;
                Duration = SourceObj.Duration.Value;
                ElementID = SourceObj.ElementID.Value;
                ElementName = SourceObj.ElementName.Value;
                ElementType = SourceObj.ElementType.Value;
                EndTime = SourceObj.EndTime.Value;
                ErrorCode = SourceObj.ErrorCode.Value;
                ErrorCodeArg = SourceObj.ErrorCodeArg.Value;
                ErrorCodeDesc = SourceObj.ErrorCodeDesc.Value;
                ErrorCodeDescArg = SourceObj.ErrorCodeDescArg.Value;
                ErrorMsg = SourceObj.ErrorMsg.Value;
                ID = SourceObj.ID.Value;
                LastUpdate = SourceObj.LastUpdate.Value;
                MetadataImport = SourceObj.MetadataImport.Value;
                NewElemID = SourceObj.NewElemID.Value;
                OperationID = SourceObj.OperationID.Value;
                ProcessingDevice = SourceObj.ProcessingDevice.Value;
                // This member is cast to DataPrimitif<TimeCode> before Value is read. If the
                // instance is of another type, the cast throws InvalidCastException, and this
                // field plus ProgressPCT through AssetID keep their previous values.
                ProgressDTC = ((DataPrimitif<TimeCode>)SourceObj.ProgressDTC).Value;
                ProgressPCT = SourceObj.ProgressPCT.Value;
                ProgressTC = SourceObj.ProgressTC.Value;
                ProgressTCFormat = SourceObj.ProgressTCFormat.Value;
                SourceCamera = SourceObj.SourceCamera.Value;
                SourceDescription = SourceObj.SourceDescription.Value;
                SourceLouthID = SourceObj.SourceLouthID.Value;
                SourceLsmID = SourceObj.SourceLsmID.Value;
                SourceMaterialID = SourceObj.SourceMaterialID.Value;
                SourceNumUser = SourceObj.SourceNumUser.Value;
                SourceSerialNum = SourceObj.SourceSerialNum.Value;
                SourceStorageID = SourceObj.SourceStorageID.Value;
                SourceType = SourceObj.SourceType.Value;
                StartTime = SourceObj.StartTime.Value;
                Status = SourceObj.Status.Value;
                TargetID = SourceObj.TargetID.Value;
                TargetName = SourceObj.TargetName.Value;
                TargetType = SourceObj.TargetType.Value;
                TransfertType = SourceObj.TransfertType.Value;
                UserID = SourceObj.UserID.Value;
                XFileJobType = SourceObj.XFileJobType.Value;
                XMLFileReceived = SourceObj.XMLFileReceived.Value;
                XMLFileSent = SourceObj.XMLFileSent.Value;
                XMLUnitID = SourceObj.XMLUnitID.Value;
                AssetID = SourceObj.AssetID.Value;
            }
            catch (Exception e)
            {
                // Logged and swallowed as in SetInternal. When the constructor's call fails, this
                // is where the failure ends.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        //
        // Fill logic object from link object
        public override ILogicTargetHistoryJob To()
        {
            // Writing is the reverse of From: each field is pushed into the matching wrapper's
            // Value on the held logic object, in the same order.
            try
            {
                // The logic object is created lazily and then kept in SourceObj, so repeated To
                // calls update and return the same instance rather than building a new one each
                // time.
                if (SourceObj == null)
                {
                    // The factory receives the runtime class name. For a plain instance, new
                    // TargetHistoryJob().To() passes "TargetHistoryJob"; an instance of a derived
                    // class would pass that class's name instead. If the factory throws, SourceObj
                    // stays null and To returns null.
                    SourceObj = Logic.LogicFactory.Instance.CreateILogicTargetHistoryJob(GetType().Name);
                }
                // The values are written into the existing wrappers in place. Anything else
                // holding this same logic object, such as another controller object that received
                // it through SetInternal or From, sees the new values at once.
                SourceObj.CreationDate.Value = CreationDate;
                SourceObj.Deleted.Value = Deleted;
                SourceObj.Destination.Value = Destination;
                SourceObj.DestinationCamera.Value = DestinationCamera;
                SourceObj.DestinationLsmID.Value = DestinationLsmID;
                SourceObj.DestinationNumUser.Value = DestinationNumUser;
                SourceObj.DestinationSerialNum.Value = DestinationSerialNum;
                SourceObj.DestinationStorageID.Value = DestinationStorageID;
                SourceObj.Duration.Value = Duration;
                SourceObj.ElementID.Value = ElementID;
                SourceObj.ElementName.Value = ElementName;
                SourceObj.ElementType.Value = ElementType;
                SourceObj.EndTime.Value = EndTime;
                SourceObj.ErrorCode.Value = ErrorCode;
                SourceObj.ErrorCodeArg.Value = ErrorCodeArg;
                SourceObj.ErrorCodeDesc.Value = ErrorCodeDesc;
                SourceObj.ErrorCodeDescArg.Value = ErrorCodeDescArg;
                SourceObj.ErrorMsg.Value = ErrorMsg;
                SourceObj.ID.Value = ID;
                SourceObj.LastUpdate.Value = LastUpdate;
                SourceObj.MetadataImport.Value = MetadataImport;
                SourceObj.NewElemID.Value = NewElemID;
                SourceObj.OperationID.Value = OperationID;
                SourceObj.ProcessingDevice.Value = ProcessingDevice;
                ((DataPrimitif<TimeCode>)SourceObj.ProgressDTC).Value = ProgressDTC;
                // The preceding statement writes ProgressDTC through the same
                // DataPrimitif<TimeCode> cast used in From. If that cast fails, ProgressPCT and
                // every later value is not written, while the earlier ones already are.
                SourceObj.ProgressPCT.Value = ProgressPCT;
                SourceObj.ProgressTC.Value = ProgressTC;
                SourceObj.ProgressTCFormat.Value = ProgressTCFormat;
                SourceObj.SourceCamera.Value = SourceCamera;
                SourceObj.SourceDescription.Value = SourceDescription;
                SourceObj.SourceLouthID.Value = SourceLouthID;
                SourceObj.SourceLsmID.Value = SourceLsmID;
                SourceObj.SourceMaterialID.Value = SourceMaterialID;
                SourceObj.SourceNumUser.Value = SourceNumUser;
                SourceObj.SourceSerialNum.Value = SourceSerialNum;
                SourceObj.SourceStorageID.Value = SourceStorageID;
                SourceObj.SourceType.Value = SourceType;
                SourceObj.StartTime.Value = StartTime;
                SourceObj.Status.Value = Status;
                SourceObj.TargetID.Value = TargetID;
                SourceObj.TargetName.Value = TargetName;
                SourceObj.TargetType.Value = TargetType;
                SourceObj.TransfertType.Value = TransfertType;
                SourceObj.UserID.Value = UserID;
                SourceObj.XFileJobType.Value = XFileJobType;
                SourceObj.XMLFileReceived.Value = XMLFileReceived;
                SourceObj.XMLFileSent.Value = XMLFileSent;
                SourceObj.XMLUnitID.Value = XMLUnitID;
                SourceObj.AssetID.Value = AssetID;
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown. Execution still falls through to the
                // return, so the caller gets a logic object that may be only partly updated.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, e);
            }
            // Returns the held instance, not a copy, so changes the caller makes to it are visible
            // through SourceObj on the next From or Equals.
            return SourceObj;
        }
        //
        // Compare objects
        public bool Equals(ILogicTargetHistoryJob other)
        {
            // Equality is delegated entirely to the logic object, so the controller fields are not
            // compared. When no logic object is held the result is false, even if other is null.
            // The parameter is typed ILogicTargetHistoryJob, so this overloads object.Equals
            // rather than overriding it; calls made through an object-typed reference do not reach
            // it.
            return SourceObj != null && SourceObj.Equals(other);
        }
        #endregion
    }
}
