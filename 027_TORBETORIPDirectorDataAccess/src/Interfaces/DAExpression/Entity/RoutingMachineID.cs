/*
 * Represents a RoutingMachineID row for Entity Framework, keyed by the int MachineID, with an
 * optional IPAddress string and an optional ExternalId Guid. MachineID is the only setter that
 * compares before reporting. The two optional setters always report and accept null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
#pragma warning disable 1591
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="RoutingMachineID")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RoutingMachineID : EntityObject
    {
        /// <summary>
        /// Sets only the key; IPAddress and ExternalId start null.
        /// </summary>
        public static RoutingMachineID CreateRoutingMachineID(int machineID)
        {
            RoutingMachineID routingMachineID = new RoutingMachineID();
            routingMachineID.MachineID = machineID;
            return routingMachineID;
        }
        /// <summary>
        /// Stored as given: SetValidValue with true allows null, and no address format is checked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string IPAddress
        {
            get
            {
                return _IPAddress;
            }
            set
            {
                ReportPropertyChanging("IPAddress");
                _IPAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IPAddress");
            }
        }
        private string _IPAddress;
    
        /// <summary>
        /// Sole key member; the guard keeps equal reassignments away from the change tracker, which
        /// can reject a key change on a tracked entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MachineID
        {
            get
            {
                return _MachineID;
            }
            set
            {
                if (_MachineID != value)
                {
                    ReportPropertyChanging("MachineID");
                    _MachineID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MachineID");
                }
            }
        }
        private int _MachineID;
    
        /// <summary>
        /// Nullable&lt;Guid&gt;, so HasValue is false until assigned; SetValidValue returns it
        /// unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ExternalId
        {
            get
            {
                return _ExternalId;
            }
            set
            {
                ReportPropertyChanging("ExternalId");
                _ExternalId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExternalId");
            }
        }
        private Nullable<global::System.Guid> _ExternalId;
    }
}
#pragma warning restore 1591
