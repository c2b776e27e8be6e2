/*
 * Maps a JobHistory row onto an EntityObject keyed by ID, holding scalar columns only and no
 * navigation properties. CreateJobHistory fills the six non-nullable columns, including the two
 * required XML strings, and leaves the optional Description null. Each setter runs the partial
 * Changing hook, ReportPropertyChanging, the SetValidValue write, ReportPropertyChanged and the
 * Changed hook, in that order. The ID setter alone returns early when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="JobHistory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class JobHistory : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new JobHistory object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="executionTime">Initial value of the ExecutionTime property.</param>
        /// <param name="operation">Initial value of the Operation property.</param>
        /// <param name="xmlFileIN">Initial value of the XmlFileIN property.</param>
        /// <param name="xmlFileOUT">Initial value of the XmlFileOUT property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        public static JobHistory CreateJobHistory(int id, global::System.DateTime executionTime, byte operation, string xmlFileIN, string xmlFileOUT, byte status)
        {
            // A null xmlFileIN or xmlFileOUT makes its setter throw a ConstraintException, so both
            // must be non-null strings. Description is not a parameter and stays null.
            JobHistory jobHistory = new JobHistory();
            jobHistory.ID = id;
            jobHistory.ExecutionTime = executionTime;
            jobHistory.Operation = operation;
            jobHistory.XmlFileIN = xmlFileIN;
            jobHistory.XmlFileOUT = xmlFileOUT;
            jobHistory.Status = status;
            return jobHistory;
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
                return _ID;
            }
            set
            {
                // ID is the entity key, and a tracked entity refuses key changes. This guard keeps
                // an assignment of the current value from reaching ReportPropertyChanging and
                // throwing.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ExecutionTime
        {
            get
            {
                return _ExecutionTime;
            }
            set
            {
                // OnExecutionTimeChanging sees the incoming value while _ExecutionTime still holds
                // the old one.
                OnExecutionTimeChanging(value);
                ReportPropertyChanging("ExecutionTime");
                // DateTime is not nullable here, so a bare new JobHistory() holds
                // DateTime.MinValue until a value is assigned.
                _ExecutionTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExecutionTime");
                OnExecutionTimeChanged();
            }
        }
        private global::System.DateTime _ExecutionTime;
        partial void OnExecutionTimeChanging(global::System.DateTime value);
        partial void OnExecutionTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Operation
        {
            get
            {
                return _Operation;
            }
            set
            {
                OnOperationChanging(value);
                ReportPropertyChanging("Operation");
                // Operation is a byte, so only values from 0 to 255 can be stored.
                _Operation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Operation");
                OnOperationChanged();
            }
        }
        private byte _Operation;
        partial void OnOperationChanging(byte value);
        partial void OnOperationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string XmlFileIN
        {
            get
            {
                return _XmlFileIN;
            }
            set
            {
                OnXmlFileINChanging(value);
                ReportPropertyChanging("XmlFileIN");
                // The false argument rejects null with a ConstraintException. The string is stored
                // as given, with no parsing and no check that it contains XML.
                _XmlFileIN = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("XmlFileIN");
                OnXmlFileINChanged();
            }
        }
        private string _XmlFileIN;
        partial void OnXmlFileINChanging(string value);
        partial void OnXmlFileINChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string XmlFileOUT
        {
            get
            {
                return _XmlFileOUT;
            }
            set
            {
                OnXmlFileOUTChanging(value);
                ReportPropertyChanging("XmlFileOUT");
                // XmlFileOUT follows the same null rule as XmlFileIN. The two columns are
                // independent and may hold equal strings.
                _XmlFileOUT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("XmlFileOUT");
                OnXmlFileOUTChanged();
            }
        }
        private string _XmlFileOUT;
        partial void OnXmlFileOUTChanging(string value);
        partial void OnXmlFileOUTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                // Status here is a byte from 0 to 255, unlike Job.Status, which is a string.
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private byte _Status;
        partial void OnStatusChanging(byte value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The true argument lets null through, matching IsNullable=true.
                // JobType.Description, by contrast, passes false and is required.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();

        #endregion

    
    }
}
