/*
 * Maps one row of the IpdBasedPlaylistTag entity set onto an Entity Framework EntityObject keyed
 * by ID, with scalar columns only and no navigation properties. CreateIpdBasedPlaylistTag fills
 * the seven non-nullable columns, and the seven nullable ones start as null until a caller assigns
 * them. Every setter follows the same sequence: a partial Changing hook, ReportPropertyChanging,
 * the field write through StructuralObject.SetValidValue, ReportPropertyChanged, and then a
 * partial Changed hook. Only the ID setter skips that sequence when the incoming value equals the
 * current one.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IpdBasedPlaylistTag")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IpdBasedPlaylistTag : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new IpdBasedPlaylistTag object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="ipdBasedPlaylistElemID">Initial value of the IpdBasedPlaylistElemID property.</param>
        /// <param name="command">Initial value of the Command property.</param>
        /// <param name="tcField">Initial value of the TcField property.</param>
        /// <param name="param">Initial value of the Param property.</param>
        /// <param name="sQLStatus">Initial value of the SQLStatus property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        public static IpdBasedPlaylistTag CreateIpdBasedPlaylistTag(int id, int ipdBasedPlaylistElemID, byte command, int tcField, string param, byte sQLStatus, global::System.Guid guid)
        {
            // The factory assigns through the public setters rather than the fields, so each
            // assignment runs its hooks and change notifications. A null param makes the Param
            // setter throw a ConstraintException, and in that case no object is returned. The new
            // object is not attached to any context while this runs.
            IpdBasedPlaylistTag ipdBasedPlaylistTag = new IpdBasedPlaylistTag();
            ipdBasedPlaylistTag.ID = id;
            ipdBasedPlaylistTag.IpdBasedPlaylistElemID = ipdBasedPlaylistElemID;
            ipdBasedPlaylistTag.Command = command;
            ipdBasedPlaylistTag.TcField = tcField;
            ipdBasedPlaylistTag.Param = param;
            ipdBasedPlaylistTag.SQLStatus = sQLStatus;
            ipdBasedPlaylistTag.Guid = guid;
            return ipdBasedPlaylistTag;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                // Getters return the backing field as is; reading a property raises no
                // notification and touches no tracking state.
                return _ID;
            }
            set
            {
                // ID is the entity key, and the change tracker refuses a key change on an attached
                // entity. This equality check lets code reassign the current key without reaching
                // ReportPropertyChanging and its exception. For example, setting ID = 5 when it is
                // already 5 does nothing.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // ReportPropertyChanging has to run before the field is overwritten so that
                    // the tracker can capture the original value. If it ran after the assignment,
                    // the new value would be recorded as the original.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Writing this field directly bypasses change tracking and notifications, so other parts
        /// of the partial class should assign through ID instead.
        /// </summary>
        private int _ID;
        /// <summary>
        /// These are partial hooks with no body here. If no other part of the class implements
        /// them, calls to them do nothing and their arguments are not evaluated.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IpdBasedPlaylistElemID
        {
            get
            {
                return _IpdBasedPlaylistElemID;
            }
            set
            {
                // Unlike ID, this setter has no equality check, so assigning the current value
                // still raises both change notifications. The column is a plain int, and no
                // related entity for it is declared in this class.
                OnIpdBasedPlaylistElemIDChanging(value);
                ReportPropertyChanging("IpdBasedPlaylistElemID");
                _IpdBasedPlaylistElemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IpdBasedPlaylistElemID");
                OnIpdBasedPlaylistElemIDChanged();
            }
        }
        private int _IpdBasedPlaylistElemID;
        partial void OnIpdBasedPlaylistElemIDChanging(int value);
        partial void OnIpdBasedPlaylistElemIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> LsmTagNum
        {
            get
            {
                return _LsmTagNum;
            }
            set
            {
                // Nullable<int> stores null as is. The factory never sets this property, so a new
                // tag has LsmTagNum == null until it is assigned.
                OnLsmTagNumChanging(value);
                ReportPropertyChanging("LsmTagNum");
                _LsmTagNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmTagNum");
                OnLsmTagNumChanged();
            }
        }
        private Nullable<int> _LsmTagNum;
        partial void OnLsmTagNumChanging(Nullable<int> value);
        partial void OnLsmTagNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Command
        {
            get
            {
                return _Command;
            }
            set
            {
                // Command is typed as byte, so only 0 to 255 fit. A caller holding an int has to
                // cast, and an unchecked (byte)300 would store 44.
                OnCommandChanging(value);
                ReportPropertyChanging("Command");
                _Command = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Command");
                OnCommandChanged();
            }
        }
        private byte _Command;
        partial void OnCommandChanging(byte value);
        partial void OnCommandChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int TcField
        {
            get
            {
                return _TcField;
            }
            set
            {
                // TcField is a non-nullable int, so a bare new IpdBasedPlaylistTag() holds 0 here
                // until the factory or a caller sets it.
                OnTcFieldChanging(value);
                ReportPropertyChanging("TcField");
                _TcField = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TcField");
                OnTcFieldChanged();
            }
        }
        private int _TcField;
        partial void OnTcFieldChanging(int value);
        partial void OnTcFieldChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Param
        {
            get
            {
                return _Param;
            }
            set
            {
                OnParamChanging(value);
                ReportPropertyChanging("Param");
                // The false argument makes SetValidValue reject null with a ConstraintException,
                // matching IsNullable=false. The throw comes before the assignment, so the field
                // keeps its old value, although OnParamChanging and ReportPropertyChanging have
                // already run.
                _Param = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Param");
                OnParamChanged();
            }
        }
        private string _Param;
        partial void OnParamChanging(string value);
        partial void OnParamChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte SQLStatus
        {
            get
            {
                return _SQLStatus;
            }
            set
            {
                // OnSQLStatusChanging receives the incoming value while _SQLStatus still holds the
                // old one, so an implementation can compare the two. OnSQLStatusChanged runs only
                // after the write.
                OnSQLStatusChanging(value);
                ReportPropertyChanging("SQLStatus");
                _SQLStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SQLStatus");
                OnSQLStatusChanged();
            }
        }
        private byte _SQLStatus;
        partial void OnSQLStatusChanging(byte value);
        partial void OnSQLStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> LinkTo
        {
            get
            {
                return _LinkTo;
            }
            set
            {
                OnLinkToChanging(value);
                ReportPropertyChanging("LinkTo");
                // Null means no value here; any value that is set lies between 0 and 255.
                _LinkTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LinkTo");
                OnLinkToChanged();
            }
        }
        private Nullable<byte> _LinkTo;
        partial void OnLinkToChanging(Nullable<byte> value);
        partial void OnLinkToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> AdvanceDelay
        {
            get
            {
                return _AdvanceDelay;
            }
            set
            {
                OnAdvanceDelayChanging(value);
                ReportPropertyChanging("AdvanceDelay");
                // AdvanceDelay and AdvanceDelayDuration are independent nullable columns, and
                // nothing in this class requires one to be set when the other is.
                _AdvanceDelay = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AdvanceDelay");
                OnAdvanceDelayChanged();
            }
        }
        private Nullable<byte> _AdvanceDelay;
        partial void OnAdvanceDelayChanging(Nullable<byte> value);
        partial void OnAdvanceDelayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> AdvanceDelayDuration
        {
            get
            {
                return _AdvanceDelayDuration;
            }
            set
            {
                OnAdvanceDelayDurationChanging(value);
                ReportPropertyChanging("AdvanceDelayDuration");
                // AdvanceDelayDuration is an int?, which is wider than the byte? used by
                // AdvanceDelay, so it accepts values above 255.
                _AdvanceDelayDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AdvanceDelayDuration");
                OnAdvanceDelayDurationChanged();
            }
        }
        private Nullable<int> _AdvanceDelayDuration;
        partial void OnAdvanceDelayDurationChanging(Nullable<int> value);
        partial void OnAdvanceDelayDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                OnCommentChanging(value);
                ReportPropertyChanging("Comment");
                // The true argument lets SetValidValue accept null, unlike Param, matching
                // IsNullable=true on Comment.
                _Comment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
                OnCommentChanged();
            }
        }
        private string _Comment;
        partial void OnCommentChanging(string value);
        partial void OnCommentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> TagGuid
        {
            get
            {
                return _TagGuid;
            }
            set
            {
                OnTagGuidChanging(value);
                ReportPropertyChanging("TagGuid");
                // TagGuid is optional and separate from the required Guid property below; the
                // factory sets only Guid.
                _TagGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TagGuid");
                OnTagGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _TagGuid;
        partial void OnTagGuidChanging(Nullable<global::System.Guid> value);
        partial void OnTagGuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                OnGuidChanging(value);
                ReportPropertyChanging("Guid");
                // Guid is a struct, so SetValidValue has no null case to reject here. The value is
                // required by the factory alongside the key.
                _Guid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
                OnGuidChanged();
            }
        }
        private global::System.Guid _Guid;
        partial void OnGuidChanging(global::System.Guid value);
        partial void OnGuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> OperationType
        {
            get
            {
                return _OperationType;
            }
            set
            {
                OnOperationTypeChanging(value);
                ReportPropertyChanging("OperationType");
                // OperationType is an optional byte that the factory leaves null.
                _OperationType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OperationType");
                OnOperationTypeChanged();
            }
        }
        private Nullable<byte> _OperationType;
        partial void OnOperationTypeChanging(Nullable<byte> value);
        partial void OnOperationTypeChanged();

        #endregion
    
    }
}
