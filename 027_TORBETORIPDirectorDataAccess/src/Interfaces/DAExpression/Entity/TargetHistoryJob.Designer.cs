using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="TargetHistoryJob")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TargetHistoryJob : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TargetHistoryJob object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="elementType">Initial value of the ElementType property.</param>
        /// <param name="elementName">Initial value of the ElementName property.</param>
        /// <param name="transfertType">Initial value of the TransfertType property.</param>
        /// <param name="sourceType">Initial value of the SourceType property.</param>
        /// <param name="sourceDescription">Initial value of the SourceDescription property.</param>
        /// <param name="targetType">Initial value of the TargetType property.</param>
        /// <param name="targetName">Initial value of the TargetName property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="deleted">Initial value of the Deleted property.</param>
        public static TargetHistoryJob CreateTargetHistoryJob(global::System.Int32 id, global::System.Byte elementType, global::System.String elementName, global::System.Byte transfertType, global::System.Byte sourceType, global::System.String sourceDescription, global::System.Byte targetType, global::System.String targetName, global::System.DateTime creationDate, global::System.DateTime lastUpdate, global::System.Byte status, global::System.Boolean deleted)
        {
            TargetHistoryJob targetHistoryJob = new TargetHistoryJob();
            targetHistoryJob.ID = id;
            targetHistoryJob.ElementType = elementType;
            targetHistoryJob.ElementName = elementName;
            targetHistoryJob.TransfertType = transfertType;
            targetHistoryJob.SourceType = sourceType;
            targetHistoryJob.SourceDescription = sourceDescription;
            targetHistoryJob.TargetType = targetType;
            targetHistoryJob.TargetName = targetName;
            targetHistoryJob.CreationDate = creationDate;
            targetHistoryJob.LastUpdate = lastUpdate;
            targetHistoryJob.Status = status;
            targetHistoryJob.Deleted = deleted;
            return targetHistoryJob;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// There are no comments for ElementID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ElementID
        {
            get
            {
                return _ElementID;
            }
            set
            {
                ReportPropertyChanging("ElementID");
                _ElementID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ElementID");
            }
        }
        private Nullable<global::System.Int32> _ElementID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte ElementType
        {
            get
            {
                return _ElementType;
            }
            set
            {
                ReportPropertyChanging("ElementType");
                _ElementType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ElementType");
            }
        }
        private global::System.Byte _ElementType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ElementName
        {
            get
            {
                return _ElementName;
            }
            set
            {
                ReportPropertyChanging("ElementName");
                _ElementName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ElementName");
            }
        }
        private global::System.String _ElementName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte TransfertType
        {
            get
            {
                return _TransfertType;
            }
            set
            {
                ReportPropertyChanging("TransfertType");
                _TransfertType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransfertType");
            }
        }
        private global::System.Byte _TransfertType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> XFileJobType
        {
            get
            {
                return _XFileJobType;
            }
            set
            {
                ReportPropertyChanging("XFileJobType");
                _XFileJobType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XFileJobType");
            }
        }
        private Nullable<global::System.Byte> _XFileJobType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> XMLUnitID
        {
            get
            {
                return _XMLUnitID;
            }
            set
            {
                ReportPropertyChanging("XMLUnitID");
                _XMLUnitID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLUnitID");
            }
        }
        private Nullable<global::System.Int32> _XMLUnitID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ErrorMsg
        {
            get
            {
                return _ErrorMsg;
            }
            set
            {
                ReportPropertyChanging("ErrorMsg");
                _ErrorMsg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ErrorMsg");
            }
        }
        private global::System.String _ErrorMsg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
            set
            {
                ReportPropertyChanging("ErrorCode");
                _ErrorCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ErrorCode");
            }
        }
        private Nullable<global::System.Int32> _ErrorCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ErrorCodeArg
        {
            get
            {
                return _ErrorCodeArg;
            }
            set
            {
                ReportPropertyChanging("ErrorCodeArg");
                _ErrorCodeArg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ErrorCodeArg");
            }
        }
        private global::System.String _ErrorCodeArg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ErrorCodeDesc
        {
            get
            {
                return _ErrorCodeDesc;
            }
            set
            {
                ReportPropertyChanging("ErrorCodeDesc");
                _ErrorCodeDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ErrorCodeDesc");
            }
        }
        private Nullable<global::System.Int32> _ErrorCodeDesc;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ErrorCodeDescArg
        {
            get
            {
                return _ErrorCodeDescArg;
            }
            set
            {
                ReportPropertyChanging("ErrorCodeDescArg");
                _ErrorCodeDescArg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ErrorCodeDescArg");
            }
        }
        private global::System.String _ErrorCodeDescArg;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte SourceType
        {
            get
            {
                return _SourceType;
            }
            set
            {
                ReportPropertyChanging("SourceType");
                _SourceType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceType");
            }
        }
        private global::System.Byte _SourceType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SourceDescription
        {
            get
            {
                return _SourceDescription;
            }
            set
            {
                ReportPropertyChanging("SourceDescription");
                _SourceDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SourceDescription");
            }
        }
        private global::System.String _SourceDescription;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SourceSerialNum
        {
            get
            {
                return _SourceSerialNum;
            }
            set
            {
                ReportPropertyChanging("SourceSerialNum");
                _SourceSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceSerialNum");
            }
        }
        private Nullable<global::System.Int32> _SourceSerialNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> SourceNumUser
        {
            get
            {
                return _SourceNumUser;
            }
            set
            {
                ReportPropertyChanging("SourceNumUser");
                _SourceNumUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceNumUser");
            }
        }
        private Nullable<global::System.Byte> _SourceNumUser;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SourceCamera
        {
            get
            {
                return _SourceCamera;
            }
            set
            {
                ReportPropertyChanging("SourceCamera");
                _SourceCamera = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SourceCamera");
            }
        }
        private global::System.String _SourceCamera;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> SourceLsmID
        {
            get
            {
                return _SourceLsmID;
            }
            set
            {
                ReportPropertyChanging("SourceLsmID");
                _SourceLsmID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceLsmID");
            }
        }
        private Nullable<global::System.Int16> _SourceLsmID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SourceStorageID
        {
            get
            {
                return _SourceStorageID;
            }
            set
            {
                ReportPropertyChanging("SourceStorageID");
                _SourceStorageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceStorageID");
            }
        }
        private Nullable<global::System.Int32> _SourceStorageID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SourceLouthID
        {
            get
            {
                return _SourceLouthID;
            }
            set
            {
                ReportPropertyChanging("SourceLouthID");
                _SourceLouthID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SourceLouthID");
            }
        }
        private global::System.String _SourceLouthID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SourceMaterialID
        {
            get
            {
                return _SourceMaterialID;
            }
            set
            {
                ReportPropertyChanging("SourceMaterialID");
                _SourceMaterialID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SourceMaterialID");
            }
        }
        private global::System.String _SourceMaterialID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TargetID
        {
            get
            {
                return _TargetID;
            }
            set
            {
                ReportPropertyChanging("TargetID");
                _TargetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetID");
            }
        }
        private Nullable<global::System.Int32> _TargetID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte TargetType
        {
            get
            {
                return _TargetType;
            }
            set
            {
                ReportPropertyChanging("TargetType");
                _TargetType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetType");
            }
        }
        private global::System.Byte _TargetType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TargetName
        {
            get
            {
                return _TargetName;
            }
            set
            {
                ReportPropertyChanging("TargetName");
                _TargetName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TargetName");
            }
        }
        private global::System.String _TargetName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Destination
        {
            get
            {
                return _Destination;
            }
            set
            {
                ReportPropertyChanging("Destination");
                _Destination = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Destination");
            }
        }
        private global::System.String _Destination;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DestinationSerialNum
        {
            get
            {
                return _DestinationSerialNum;
            }
            set
            {
                ReportPropertyChanging("DestinationSerialNum");
                _DestinationSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DestinationSerialNum");
            }
        }
        private Nullable<global::System.Int32> _DestinationSerialNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> DestinationNumUser
        {
            get
            {
                return _DestinationNumUser;
            }
            set
            {
                ReportPropertyChanging("DestinationNumUser");
                _DestinationNumUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DestinationNumUser");
            }
        }
        private Nullable<global::System.Byte> _DestinationNumUser;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DestinationCamera
        {
            get
            {
                return _DestinationCamera;
            }
            set
            {
                ReportPropertyChanging("DestinationCamera");
                _DestinationCamera = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DestinationCamera");
            }
        }
        private global::System.String _DestinationCamera;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> DestinationLsmID
        {
            get
            {
                return _DestinationLsmID;
            }
            set
            {
                ReportPropertyChanging("DestinationLsmID");
                _DestinationLsmID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DestinationLsmID");
            }
        }
        private Nullable<global::System.Int16> _DestinationLsmID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DestinationStorageID
        {
            get
            {
                return _DestinationStorageID;
            }
            set
            {
                ReportPropertyChanging("DestinationStorageID");
                _DestinationStorageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DestinationStorageID");
            }
        }
        private Nullable<global::System.Int32> _DestinationStorageID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                ReportPropertyChanging("CreationDate");
                _CreationDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        private global::System.DateTime _CreationDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                ReportPropertyChanging("LastUpdate");
                _LastUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.DateTime _LastUpdate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                ReportPropertyChanging("StartTime");
                _StartTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartTime");
            }
        }
        private Nullable<global::System.DateTime> _StartTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                ReportPropertyChanging("EndTime");
                _EndTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndTime");
            }
        }
        private Nullable<global::System.DateTime> _EndTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                ReportPropertyChanging("Duration");
                _Duration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Duration");
            }
        }
        private Nullable<global::System.Int32> _Duration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                ReportPropertyChanging("UserID");
                _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
            }
        }
        private Nullable<global::System.Int32> _UserID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ProgressPCT
        {
            get
            {
                return _ProgressPCT;
            }
            set
            {
                ReportPropertyChanging("ProgressPCT");
                _ProgressPCT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgressPCT");
            }
        }
        private Nullable<global::System.Int32> _ProgressPCT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ProgressTC
        {
            get
            {
                return _ProgressTC;
            }
            set
            {
                ReportPropertyChanging("ProgressTC");
                _ProgressTC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgressTC");
            }
        }
        private Nullable<global::System.Int32> _ProgressTC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> ProgressTCFormat
        {
            get
            {
                return _ProgressTCFormat;
            }
            set
            {
                ReportPropertyChanging("ProgressTCFormat");
                _ProgressTCFormat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgressTCFormat");
            }
        }
        private Nullable<global::System.Byte> _ProgressTCFormat;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> ProgressDTC
        {
            get
            {
                return _ProgressDTC;
            }
            set
            {
                ReportPropertyChanging("ProgressDTC");
                _ProgressDTC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgressDTC");
            }
        }
        private Nullable<global::System.Int64> _ProgressDTC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        private global::System.Byte _Status;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String XMLFileSent
        {
            get
            {
                return _XMLFileSent;
            }
            set
            {
                ReportPropertyChanging("XMLFileSent");
                _XMLFileSent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XMLFileSent");
            }
        }
        private global::System.String _XMLFileSent;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String XMLFileReceived
        {
            get
            {
                return _XMLFileReceived;
            }
            set
            {
                ReportPropertyChanging("XMLFileReceived");
                _XMLFileReceived = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XMLFileReceived");
            }
        }
        private global::System.String _XMLFileReceived;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ProcessingDevice
        {
            get
            {
                return _ProcessingDevice;
            }
            set
            {
                ReportPropertyChanging("ProcessingDevice");
                _ProcessingDevice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProcessingDevice");
            }
        }
        private global::System.String _ProcessingDevice;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                ReportPropertyChanging("Deleted");
                _Deleted = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Deleted");
            }
        }
        private global::System.Boolean _Deleted;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NewElemID
        {
            get
            {
                return _NewElemID;
            }
            set
            {
                ReportPropertyChanging("NewElemID");
                _NewElemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NewElemID");
            }
        }
        private Nullable<global::System.Int32> _NewElemID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperationID
        {
            get
            {
                return _OperationID;
            }
            set
            {
                ReportPropertyChanging("OperationID");
                _OperationID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OperationID");
            }
        }
        private global::System.String _OperationID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> MetadataImport
        {
            get
            {
                return _MetadataImport;
            }
            set
            {
                ReportPropertyChanging("MetadataImport");
                _MetadataImport = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MetadataImport");
            }
        }
        private Nullable<global::System.Byte> _MetadataImport;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AssetID
        {
            get
            {
                return _AssetID;
            }
            set
            {
                ReportPropertyChanging("AssetID");
                _AssetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetID");
            }
        }
        private Nullable<global::System.Int32> _AssetID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ElemGuid
        {
            get
            {
                return _ElemGuid;
            }
            set
            {
                ReportPropertyChanging("ElemGuid");
                _ElemGuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ElemGuid");
            }
        }
        private Nullable<global::System.Guid> _ElemGuid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BinID
        {
            get
            {
                return _BinID;
            }
            set
            {
                ReportPropertyChanging("BinID");
                _BinID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BinID");
            }
        }
        private Nullable<global::System.Int32> _BinID;
    
        #endregion
    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="TargetToDo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TargetToDo : EntityObject
    {
    #region Factory Method
    
        /// <summary>
        /// Create a new TargetToDo object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="assetID">Initial value of the AssetID property.</param>
        /// <param name="targetID">Initial value of the TargetID property.</param>
        public static TargetToDo CreateTargetToDo(global::System.Int32 id, global::System.Int32 assetID, global::System.Int32 targetID)
        {
            TargetToDo targetToDo = new TargetToDo();
            targetToDo.ID = id;
            targetToDo.AssetID = assetID;
            targetToDo.TargetID = targetID;
            return targetToDo;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AssetID
        {
            get
            {
                return _AssetID;
            }
            set
            {
                if (_AssetID != value)
                {
                    ReportPropertyChanging("AssetID");
                    _AssetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AssetID");
                }
            }
        }
        private global::System.Int32 _AssetID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TargetID
        {
            get
            {
                return _TargetID;
            }
            set
            {
                if (_TargetID != value)
                {
                    ReportPropertyChanging("TargetID");
                    _TargetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TargetID");
                }
            }
        }
        private global::System.Int32 _TargetID;

        #endregion

    }

    #endregion

}
