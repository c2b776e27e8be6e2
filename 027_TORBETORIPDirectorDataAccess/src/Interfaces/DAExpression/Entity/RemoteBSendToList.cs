/*
 * Maps a RemoteBSendToList row as an Entity Framework entity keyed by MachineGuid plus ID, with
 * FullPath, IsDefault and Type all optional. Setters report to the change tracker before and after
 * the store. The key setters compare first and skip both reports when the value is the same, while
 * the three optional setters always report. Every non-key column accepts null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
#pragma warning disable 1591
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="RemoteBSendToList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RemoteBSendToList : EntityObject
    {
        /// <summary>
        /// Sets only the key pair. For example, CreateRemoteBSendToList(g, 3) gives an entity with
        /// ID 3 and FullPath, IsDefault and Type all null.
        /// </summary>
        public static RemoteBSendToList CreateRemoteBSendToList(global::System.Guid machineGuid, int id)
        {
            RemoteBSendToList remoteBSendToList = new RemoteBSendToList();
            remoteBSendToList.MachineGuid = machineGuid;
            remoteBSendToList.ID = id;
            return remoteBSendToList;
        }
        /// <summary>
        /// Key member; an equal value skips notification, because a reported key change on a
        /// tracked entity can be rejected.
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
        /// Second key member; no range check applies, so zero and negative IDs are stored as given.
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    
        /// <summary>
        /// SetValidValue with true accepts null, so clearing the path is allowed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FullPath
        {
            get
            {
                return _FullPath;
            }
            set
            {
                ReportPropertyChanging("FullPath");
                _FullPath = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullPath");
            }
        }
        private string _FullPath;
    
        /// <summary>
        /// Three-state flag: null, true and false are all stored as given and reported on every
        /// set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                ReportPropertyChanging("IsDefault");
                _IsDefault = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDefault");
            }
        }
        private Nullable<bool> _IsDefault;
    
        /// <summary>
        /// Nullable byte: null, or a value from 0 through 255, always reported on set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
            }
        }
        private Nullable<byte> _Type;
    }
}
#pragma warning restore 1591
