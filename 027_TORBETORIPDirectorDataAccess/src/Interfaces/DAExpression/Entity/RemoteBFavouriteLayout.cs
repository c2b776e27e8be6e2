/*
 * Represents a RemoteBFavouriteLayout row whose two columns, MachineGuid and Layout, together form
 * the entity key. The entity therefore carries no data beyond its identity. Both setters skip
 * change notification when the value is unchanged.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
#pragma warning disable 1591
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="RemoteBFavouriteLayout")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RemoteBFavouriteLayout : EntityObject
    {
        /// <summary>
        /// Sets both key members. A second instance with the same pair conflicts with the first if
        /// both are attached to one context.
        /// </summary>
        public static RemoteBFavouriteLayout CreateRemoteBFavouriteLayout(global::System.Guid machineGuid, byte layout)
        {
            RemoteBFavouriteLayout remoteBFavouriteLayout = new RemoteBFavouriteLayout();
            remoteBFavouriteLayout.MachineGuid = machineGuid;
            remoteBFavouriteLayout.Layout = layout;
            return remoteBFavouriteLayout;
        }
        /// <summary>
        /// Key member; the guard keeps an equal reassignment from being reported as a key change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid MachineGuid
        {
            get
            {
                return _MachineGuid;
            }
            set
            {
                if (_MachineGuid != value)
                {
                    ReportPropertyChanging("MachineGuid");
                    _MachineGuid = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MachineGuid");
                }
            }
        }
        private global::System.Guid _MachineGuid;
    
        /// <summary>
        /// Second key member, guarded like MachineGuid; as a byte it allows at most 256 layouts per
        /// MachineGuid.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Layout
        {
            get
            {
                return _Layout;
            }
            set
            {
                if (_Layout != value)
                {
                    ReportPropertyChanging("Layout");
                    _Layout = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Layout");
                }
            }
        }
        private byte _Layout;
    }
}
#pragma warning restore 1591
