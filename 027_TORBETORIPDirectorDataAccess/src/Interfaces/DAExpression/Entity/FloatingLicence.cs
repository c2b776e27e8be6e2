#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// There are no comments for FloatingLicence in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="FloatingLicence")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class FloatingLicence : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new FloatingLicence object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="applicationID">Initial value of the ApplicationID property.</param>
        /// <param name="moduleID">Initial value of the ModuleID property.</param>
        /// <param name="startTime">Initial value of the StartTime property.</param>
        /// <param name="endTime">Initial value of the EndTime property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        public static FloatingLicence CreateFloatingLicence(global::System.Int32 id, global::System.Int32 applicationID, global::System.Int32 moduleID, global::System.DateTime startTime, global::System.DateTime endTime, global::System.Int32 status)
        {
            // The factory sets every non-nullable property so none is left at its default;
            // MachineID, Watchdog and MachineName stay null until set.
            FloatingLicence floatingLicence = new FloatingLicence();
            // Setting the key here runs the ID setter's change check, so an ID of 0 on a fresh
            // object reports nothing, since the field already holds 0.
            floatingLicence.ID = id;
            floatingLicence.ApplicationID = applicationID;
            floatingLicence.ModuleID = moduleID;
            floatingLicence.StartTime = startTime;
            floatingLicence.EndTime = endTime;
            floatingLicence.Status = status;
            return floatingLicence;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property ID in the schema.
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
                // The key is reported only when it really changes, because reporting a change to
                // the key of an entity the context tracks makes the context throw; assigning the
                // same ID again must stay silent.
                if (_ID != value)
                {
                    // Changing has to come before the field is written, so the context can take
                    // the original value while the field still holds it.
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
        
        /// <summary>
        /// There are no comments for Property ApplicationID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ApplicationID
        {
            get
            {
                return _ApplicationID;
            }
            set
            {
                // Unlike ID, this and the other non-key setters report on every assignment, even
                // of the same value, so the context may mark the property modified and write it on
                // save.
                this.ReportPropertyChanging("ApplicationID");
                _ApplicationID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ApplicationID");
            }
        }
        private global::System.Int32 _ApplicationID;
        
        /// <summary>
        /// There are no comments for Property ModuleID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ModuleID
        {
            get
            {
                return _ModuleID;
            }
            set
            {
                this.ReportPropertyChanging("ModuleID");
                _ModuleID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModuleID");
            }
        }
        private global::System.Int32 _ModuleID;
        
        /// <summary>
        /// There are no comments for Property StartTime in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                this.ReportPropertyChanging("StartTime");
                _StartTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartTime");
            }
        }
        private global::System.DateTime _StartTime;
        
        /// <summary>
        /// There are no comments for Property EndTime in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                this.ReportPropertyChanging("EndTime");
                _EndTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndTime");
            }
        }
        private global::System.DateTime _EndTime;
        
        /// <summary>
        /// There are no comments for Property Status in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Status
        {
            get
            {
                return _Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Status");
            }
        }
        private global::System.Int32 _Status;
        
        /// <summary>
        /// There are no comments for Property MachineID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MachineID
        {
            get
            {
                return _MachineID;
            }
            set
            {
                this.ReportPropertyChanging("MachineID");
                // Null here means no machine is recorded; the value passes through unchanged, null
                // included.
                _MachineID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MachineID");
            }
        }
        private Nullable<global::System.Int32> _MachineID;
        
        /// <summary>
        /// There are no comments for Property Watchdog in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Watchdog
        {
            get
            {
                return _Watchdog;
            }
            set
            {
                this.ReportPropertyChanging("Watchdog");
                // Watchdog is nullable, so an entity that has never had it set keeps null rather
                // than a default date.
                _Watchdog = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Watchdog");
            }
        }
        private Nullable<global::System.DateTime> _Watchdog;
        
        /// <summary>
        /// There are no comments for Property MachineName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MachineName
        {
            get
            {
                return _MachineName;
            }
            set
            {
                this.ReportPropertyChanging("MachineName");
                // The true flag lets the string be null, matching IsNullable=true above; with
                // false, a null value would throw instead of being stored.
                _MachineName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MachineName");
            }
        }
        private global::System.String _MachineName;

        #endregion
    }
}
