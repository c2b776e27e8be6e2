/*
 * Holds one target history job record as a set of typed value wrappers and moves those values
 * between the logic layer and the data-access layer. The parameterless constructor allocates every
 * wrapper. From then fills them from an IDATargetHistoryJob, To builds a new data-access object
 * through DAFactory and pushes the values into it, and Clone builds another logic object through
 * LogicFactory and fills it the same way. The three transfer methods walk the same fifty
 * properties in the same order, so adding a property means touching the constructor and all three
 * methods. Each method catches exceptions around its copying, logs them under m_LogType and
 * returns normally, so a failed transfer shows up only in the log or in the returned value.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region TargetHistoryJob

    /// <summary>
    /// Defines the <see cref="TargetHistoryJob"/>
    /// </summary>
    internal class TargetHistoryJob : ILogicTargetHistoryJobInternal
    {
        /// <summary>
        /// Every property holds a wrapper object rather than a raw value. The private setters are
        /// assigned only in the parameterless constructor, so each wrapper instance stays the same
        /// for the object's lifetime. Values change only by calling CopyFrom on the existing
        /// wrapper, never by replacing it.
        /// </summary>
        public DataPrimitif<DateTime> CreationDate { get; private set; }
        public DataPrimitif<bool> Deleted { get; private set; }
        public DataPrimitif<string> Destination { get; private set; }
        public DataPrimitif<char> DestinationCamera { get; private set; }
        public DataPrimitif<short> DestinationLsmID { get; private set; }
        public DataPrimitif<byte> DestinationNumUser { get; private set; }
        public DataPrimitif<UInt32> DestinationSerialNum { get; private set; }
        public DataPrimitif<int> DestinationStorageID { get; private set; }
        public DataPrimitif<int> Duration { get; private set; }
        public DataPrimitif<int> ElementID { get; private set; }
        public DataPrimitif<string> ElementName { get; private set; }
        public DataEnum<CIPRemoteConstants.DragDropItemType, byte> ElementType { get; private set; }
        public DataPrimitif<DateTime> EndTime { get; private set; }
        public DataPrimitif<int> ErrorCode { get; private set; }
        public DataPrimitif<string> ErrorCodeArg { get; private set; }
        public DataPrimitif<int> ErrorCodeDesc { get; private set; }
        public DataPrimitif<string> ErrorCodeDescArg { get; private set; }
        public DataPrimitif<string> ErrorMsg { get; private set; }
        public DataPrimitif<int> ID { get; private set; }
        public DataPrimitif<DateTime> LastUpdate { get; private set; }
        public DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte> MetadataImport { get; private set; }
        public DataPrimitif<int> NewElemID { get; private set; }
        public DataPrimitif<string> OperationID { get; private set; }
        public DataPrimitif<string> ProcessingDevice { get; private set; }
        /// <summary>
        /// ProgressDTC is the only property wrapped in DataObject rather than DataPrimitif or
        /// DataEnum. It carries a TimeCode next to the plain ProgressTC and ProgressTCFormat
        /// values, and it goes through the same CopyFrom calls as the rest.
        /// </summary>
        public DataObject<TimeCode> ProgressDTC { get; private set; }
        public DataPrimitif<int> ProgressPCT { get; private set; }
        public DataPrimitif<int> ProgressTC { get; private set; }
        public DataPrimitif<byte> ProgressTCFormat { get; private set; }
        public DataPrimitif<char> SourceCamera { get; private set; }
        public DataPrimitif<string> SourceDescription { get; private set; }
        public DataPrimitif<string> SourceLouthID { get; private set; }
        public DataPrimitif<short> SourceLsmID { get; private set; }
        public DataPrimitif<string> SourceMaterialID { get; private set; }
        public DataPrimitif<byte> SourceNumUser { get; private set; }
        public DataPrimitif<UInt32> SourceSerialNum { get; private set; }
        public DataPrimitif<int> SourceStorageID { get; private set; }
        public DataEnum<CIPRemoteConstants.TargetSourceType, byte> SourceType { get; private set; }
        public DataPrimitif<DateTime> StartTime { get; private set; }
        public DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte> Status { get; private set; }
        public DataPrimitif<int> TargetID { get; private set; }
        public DataPrimitif<string> TargetName { get; private set; }
        public DataEnum<CIPRemoteConstants.XFileBackupType, byte> TargetType { get; private set; }
        public DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte> TransfertType { get; private set; }
        public DataPrimitif<int> UserID { get; private set; }
        public DataEnum<CIPRemoteConstants.XFileJobType, byte> XFileJobType { get; private set; }
        public DataPrimitif<string> XMLFileReceived { get; private set; }
        public DataPrimitif<string> XMLFileSent { get; private set; }
        public DataPrimitif<int> XMLUnitID { get; private set; }
        public DataPrimitif<int> AssetID { get; private set; }
        public DataPrimitif<int> BinID { get; private set; }

        /// <summary>
        /// Category string passed with every exception logged by From, To and Clone, so failures
        /// from this class can be told apart in the shared log.
        /// </summary>
        protected string m_LogType = "LogicData";
        #region constructors
        /// <summary>
        /// Allocates one empty wrapper per property before any copy happens. From, To and Clone
        /// call CopyFrom on these wrappers without null checks, so a property left unallocated here
        /// would make every transfer throw at that property and log it.
        /// </summary>
        public TargetHistoryJob()
        {
            CreationDate = new DataPrimitif<DateTime>();
            Deleted = new DataPrimitif<bool>();
            Destination = new DataPrimitif<string>();
            DestinationCamera = new DataPrimitif<char>();
            DestinationLsmID = new DataPrimitif<short>();
            DestinationNumUser = new DataPrimitif<byte>();
            DestinationSerialNum = new DataPrimitif<UInt32>();
            DestinationStorageID = new DataPrimitif<int>();
            Duration = new DataPrimitif<int>();
            ElementID = new DataPrimitif<int>();
            ElementName = new DataPrimitif<string>();
            ElementType = new DataEnum<CIPRemoteConstants.DragDropItemType, byte>();
            EndTime = new DataPrimitif<DateTime>();
            ErrorCode = new DataPrimitif<int>();
            ErrorCodeArg = new DataPrimitif<string>();
            ErrorCodeDesc = new DataPrimitif<int>();
            ErrorCodeDescArg = new DataPrimitif<string>();
            ErrorMsg = new DataPrimitif<string>();
            ID = new DataPrimitif<int>();
            LastUpdate = new DataPrimitif<DateTime>();
            MetadataImport = new DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte>();
            NewElemID = new DataPrimitif<int>();
            OperationID = new DataPrimitif<string>();
            ProcessingDevice = new DataPrimitif<string>();
            ProgressDTC = new DataObject<TimeCode>();
            ProgressPCT = new DataPrimitif<int>();
            ProgressTC = new DataPrimitif<int>();
            ProgressTCFormat = new DataPrimitif<byte>();
            SourceCamera = new DataPrimitif<char>();
            SourceDescription = new DataPrimitif<string>();
            SourceLouthID = new DataPrimitif<string>();
            SourceLsmID = new DataPrimitif<short>();
            SourceMaterialID = new DataPrimitif<string>();
            SourceNumUser = new DataPrimitif<byte>();
            SourceSerialNum = new DataPrimitif<UInt32>();
            SourceStorageID = new DataPrimitif<int>();
            SourceType = new DataEnum<CIPRemoteConstants.TargetSourceType, byte>();
            StartTime = new DataPrimitif<DateTime>();
            Status = new DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte>();
            TargetID = new DataPrimitif<int>();
            TargetName = new DataPrimitif<string>();
            TargetType = new DataEnum<CIPRemoteConstants.XFileBackupType, byte>();
            TransfertType = new DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte>();
            UserID = new DataPrimitif<int>();
            XFileJobType = new DataEnum<CIPRemoteConstants.XFileJobType, byte>();
            XMLFileReceived = new DataPrimitif<string>();
            XMLFileSent = new DataPrimitif<string>();
            XMLUnitID = new DataPrimitif<int>();
            AssetID = new DataPrimitif<int>();
            BinID = new DataPrimitif<int>();
        }
        /// <summary>
        /// Chains to the parameterless constructor first so every wrapper exists before From runs.
        /// Without that chain From would hit null properties, log a NullReferenceException and
        /// leave the new object unfilled.
        /// </summary>
        public TargetHistoryJob(IDATargetHistoryJob _da)
            : this()
        {
            From(_da);
        }
        #endregion

        #region methodsinternal
        /// <summary>
        /// Overwrites this object's values with those of the given data-access record, one property
        /// at a time. It can be called again on an existing instance to refresh it, because the
        /// wrappers are reused rather than recreated.
        /// </summary>
        public void From(IDATargetHistoryJob _da)
        {
            // The copies run in order with no rollback. If, for example, the eleventh copy throws,
            // the first ten properties already hold the new values and the remaining forty keep
            // their previous ones. The caller is not told which happened.
            try
            {
                // A null _da fails on this first access, so the exception is logged and no
                // property changes.
                CreationDate.CopyFrom(_da.CreationDate);
                Deleted.CopyFrom(_da.Deleted);
                Destination.CopyFrom(_da.Destination);
                DestinationCamera.CopyFrom(_da.DestinationCamera);
                DestinationLsmID.CopyFrom(_da.DestinationLsmID);
                DestinationNumUser.CopyFrom(_da.DestinationNumUser);
                DestinationSerialNum.CopyFrom(_da.DestinationSerialNum);
                DestinationStorageID.CopyFrom(_da.DestinationStorageID);
                Duration.CopyFrom(_da.Duration);
                ElementID.CopyFrom(_da.ElementID);
                ElementName.CopyFrom(_da.ElementName);
                ElementType.CopyFrom(_da.ElementType);
                EndTime.CopyFrom(_da.EndTime);
                ErrorCode.CopyFrom(_da.ErrorCode);
                ErrorCodeArg.CopyFrom(_da.ErrorCodeArg);
                ErrorCodeDesc.CopyFrom(_da.ErrorCodeDesc);
                ErrorCodeDescArg.CopyFrom(_da.ErrorCodeDescArg);
                ErrorMsg.CopyFrom(_da.ErrorMsg);
                ID.CopyFrom(_da.ID);
                LastUpdate.CopyFrom(_da.LastUpdate);
                MetadataImport.CopyFrom(_da.MetadataImport);
                NewElemID.CopyFrom(_da.NewElemID);
                OperationID.CopyFrom(_da.OperationID);
                ProcessingDevice.CopyFrom(_da.ProcessingDevice);
                ProgressDTC.CopyFrom(_da.ProgressDTC);
                ProgressPCT.CopyFrom(_da.ProgressPCT);
                ProgressTC.CopyFrom(_da.ProgressTC);
                ProgressTCFormat.CopyFrom(_da.ProgressTCFormat);
                SourceCamera.CopyFrom(_da.SourceCamera);
                SourceDescription.CopyFrom(_da.SourceDescription);
                SourceLouthID.CopyFrom(_da.SourceLouthID);
                SourceLsmID.CopyFrom(_da.SourceLsmID);
                SourceMaterialID.CopyFrom(_da.SourceMaterialID);
                SourceNumUser.CopyFrom(_da.SourceNumUser);
                SourceSerialNum.CopyFrom(_da.SourceSerialNum);
                SourceStorageID.CopyFrom(_da.SourceStorageID);
                SourceType.CopyFrom(_da.SourceType);
                StartTime.CopyFrom(_da.StartTime);
                Status.CopyFrom(_da.Status);
                TargetID.CopyFrom(_da.TargetID);
                TargetName.CopyFrom(_da.TargetName);
                TargetType.CopyFrom(_da.TargetType);
                TransfertType.CopyFrom(_da.TransfertType);
                UserID.CopyFrom(_da.UserID);
                XFileJobType.CopyFrom(_da.XFileJobType);
                XMLFileReceived.CopyFrom(_da.XMLFileReceived);
                XMLFileSent.CopyFrom(_da.XMLFileSent);
                XMLUnitID.CopyFrom(_da.XMLUnitID);
                AssetID.CopyFrom(_da.AssetID);
                BinID.CopyFrom(_da.BinID);
            }
            catch (Exception e)
            {
                // The exception is swallowed after logging, so From returns normally and a caller
                // cannot tell a partial copy from a full one except through the log.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            
        }

        /// <summary>
        /// Builds a new data-access record and fills it from this object. It is the reverse of
        /// From: the same properties in the same order, with the direction of each CopyFrom
        /// swapped.
        /// </summary>
        public IDATargetHistoryJob To()
        {

            // Starts as null so that if the factory call throws, the method returns null instead
            // of an unassigned reference.
            IDATargetHistoryJob ret = null;
            try
            {
                // The data-access object comes from the DAFactory singleton, so its concrete type
                // is decided there, not here. The string argument is passed through unchanged.
                ret = DAFactory.Instance.CreateIDATargetHistoryJob("ToIDAAssetItem");


                // Each call copies from this object's wrapper into the matching wrapper of the new
                // record. The target wrappers are assumed to already exist on whatever the factory
                // returned.
                ret.CreationDate.CopyFrom(CreationDate);
                ret.Deleted.CopyFrom(Deleted);
                ret.Destination.CopyFrom(Destination);
                ret.DestinationCamera.CopyFrom(DestinationCamera);
                ret.DestinationLsmID.CopyFrom(DestinationLsmID);
                ret.DestinationNumUser.CopyFrom(DestinationNumUser);
                ret.DestinationSerialNum.CopyFrom(DestinationSerialNum);
                ret.DestinationStorageID.CopyFrom(DestinationStorageID);
                ret.Duration.CopyFrom(Duration);
                ret.ElementID.CopyFrom(ElementID);
                ret.ElementName.CopyFrom(ElementName);
                ret.ElementType.CopyFrom(ElementType);
                ret.EndTime.CopyFrom(EndTime);
                ret.ErrorCode.CopyFrom(ErrorCode);
                ret.ErrorCodeArg.CopyFrom(ErrorCodeArg);
                ret.ErrorCodeDesc.CopyFrom(ErrorCodeDesc);
                ret.ErrorCodeDescArg.CopyFrom(ErrorCodeDescArg);
                ret.ErrorMsg.CopyFrom(ErrorMsg);
                ret.ID.CopyFrom(ID);
                ret.LastUpdate.CopyFrom(LastUpdate);
                ret.MetadataImport.CopyFrom(MetadataImport);
                ret.NewElemID.CopyFrom(NewElemID);
                ret.OperationID.CopyFrom(OperationID);
                ret.ProcessingDevice.CopyFrom(ProcessingDevice);
                ret.ProgressDTC.CopyFrom(ProgressDTC);
                ret.ProgressPCT.CopyFrom(ProgressPCT);
                ret.ProgressTC.CopyFrom(ProgressTC);
                ret.ProgressTCFormat.CopyFrom(ProgressTCFormat);
                ret.SourceCamera.CopyFrom(SourceCamera);
                ret.SourceDescription.CopyFrom(SourceDescription);
                ret.SourceLouthID.CopyFrom(SourceLouthID);
                ret.SourceLsmID.CopyFrom(SourceLsmID);
                ret.SourceMaterialID.CopyFrom(SourceMaterialID);
                ret.SourceNumUser.CopyFrom(SourceNumUser);
                ret.SourceSerialNum.CopyFrom(SourceSerialNum);
                ret.SourceStorageID.CopyFrom(SourceStorageID);
                ret.SourceType.CopyFrom(SourceType);
                ret.StartTime.CopyFrom(StartTime);
                ret.Status.CopyFrom(Status);
                ret.TargetID.CopyFrom(TargetID);
                ret.TargetName.CopyFrom(TargetName);
                ret.TargetType.CopyFrom(TargetType);
                ret.TransfertType.CopyFrom(TransfertType);
                ret.UserID.CopyFrom(UserID);
                ret.XFileJobType.CopyFrom(XFileJobType);
                ret.XMLFileReceived.CopyFrom(XMLFileReceived);
                ret.XMLFileSent.CopyFrom(XMLFileSent);
                ret.XMLUnitID.CopyFrom(XMLUnitID);
                ret.AssetID.CopyFrom(AssetID);
                ret.BinID.CopyFrom(BinID);
            }
            catch (Exception e)
            {
                // As in From, the error is only logged. Any copies made before the failure stay in
                // ret.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }


            // Can return null when the factory call failed, or a partly filled record when a later
            // copy failed. Callers that need a complete record must check for both.
            return ret;

        }

        /// <summary>
        /// Produces a second logic object with the same values, built through LogicFactory rather
        /// than with new. The result is returned as object to match the Clone signature, so callers
        /// cast it back.
        /// </summary>
        public object Clone()
        {
            // The factory call sits outside the try block, so an exception thrown by the factory
            // itself propagates to the caller. The as cast yields null if the factory returns an
            // object that does not implement ILogicTargetHistoryJobInternal. In that case the
            // first CopyFrom below throws, the exception is logged, and null is returned.
            ILogicTargetHistoryJobInternal ret = LogicFactory.Instance.CreateILogicTargetHistoryJob("LogicAssetItem - Clone") as ILogicTargetHistoryJobInternal;

            #region managing exceptions
            try
            {
                // Copies go into the clone's own wrappers, which its constructor allocated.
                // Whether each wrapper's contents are duplicated or shared depends on CopyFrom on
                // the wrapper types.
                ret.CreationDate.CopyFrom(CreationDate);
                ret.Deleted.CopyFrom(Deleted);
                ret.Destination.CopyFrom(Destination);
                ret.DestinationCamera.CopyFrom(DestinationCamera);
                ret.DestinationLsmID.CopyFrom(DestinationLsmID);
                ret.DestinationNumUser.CopyFrom(DestinationNumUser);
                ret.DestinationSerialNum.CopyFrom(DestinationSerialNum);
                ret.DestinationStorageID.CopyFrom(DestinationStorageID);
                ret.Duration.CopyFrom(Duration);
                ret.ElementID.CopyFrom(ElementID);
                ret.ElementName.CopyFrom(ElementName);
                ret.ElementType.CopyFrom(ElementType); 
                ret.EndTime.CopyFrom(EndTime);
                ret.ErrorCode.CopyFrom(ErrorCode);
                ret.ErrorCodeArg.CopyFrom(ErrorCodeArg);
                ret.ErrorCodeDesc.CopyFrom(ErrorCodeDesc);
                ret.ErrorCodeDescArg.CopyFrom(ErrorCodeDescArg);
                ret.ErrorMsg.CopyFrom(ErrorMsg);
                ret.ID.CopyFrom(ID);
                ret.LastUpdate.CopyFrom(LastUpdate); 
                ret.MetadataImport.CopyFrom(MetadataImport);
                ret.NewElemID.CopyFrom(NewElemID);
                ret.OperationID.CopyFrom(OperationID);
                ret.ProcessingDevice.CopyFrom(ProcessingDevice);
                ret.ProgressDTC.CopyFrom(ProgressDTC);
                ret.ProgressPCT.CopyFrom(ProgressPCT);
                ret.ProgressTC.CopyFrom(ProgressTC);
                ret.ProgressTCFormat.CopyFrom(ProgressTCFormat);
                ret.SourceCamera.CopyFrom(SourceCamera);
                ret.SourceDescription.CopyFrom(SourceDescription);
                ret.SourceLouthID.CopyFrom(SourceLouthID);
                ret.SourceLsmID.CopyFrom(SourceLsmID);
                ret.SourceMaterialID.CopyFrom(SourceMaterialID);
                ret.SourceNumUser.CopyFrom(SourceNumUser);
                ret.SourceSerialNum.CopyFrom(SourceSerialNum);
                ret.SourceStorageID.CopyFrom(SourceStorageID);
                ret.SourceType.CopyFrom(SourceType);      
                ret.StartTime.CopyFrom(StartTime);        
                ret.Status.CopyFrom(Status);        
                ret.TargetID.CopyFrom(TargetID);
                ret.TargetName.CopyFrom(TargetName);
                ret.TargetType.CopyFrom(TargetType);
                ret.TransfertType.CopyFrom(TransfertType);
                ret.UserID.CopyFrom(UserID);
                ret.XFileJobType.CopyFrom(XFileJobType);
                ret.XMLFileReceived.CopyFrom(XMLFileReceived);
                ret.XMLFileSent.CopyFrom(XMLFileSent);
                ret.XMLUnitID.CopyFrom(XMLUnitID);
                ret.AssetID.CopyFrom(AssetID);
                ret.BinID.CopyFrom(BinID);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            #endregion

            // Returns the clone even when the copying stopped part way, so the result may hold
            // only some of this object's values.
            return ret;
        }

        /// <summary>
        /// Implements equality for ILogicTargetHistoryJob without comparing any of the fifty
        /// property values.
        /// </summary>
        public bool Equals(ILogicTargetHistoryJob other)
        {
            // The class derives directly from object, so base.Equals is the object implementation:
            // it is true only when other is this very instance. Two jobs holding identical values,
            // such as one made by Clone, compare unequal.
            return base.Equals(other);
        }

        #endregion
    }
    #endregion
}
