/*
 * Maps a StoragePriority row onto an Entity Framework EntityObject keyed by the single integer ID,
 * with four nullable scalars: Priority, ActionType, StorageType and Mode. Each setter brackets the
 * field write with ReportPropertyChanging and ReportPropertyChanged so the context's change
 * tracker sees the edit, and only the ID setter skips these notifications when the value is
 * unchanged.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="StoragePriority")]
    [global::System.Serializable()]
    public class StoragePriority : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Sets only the key; Priority, ActionType, StorageType and Mode start as null, not as
        /// zero.
        /// </summary>
        public static StoragePriority CreateStoragePriority(int id)
        {
            StoragePriority storagePriority = new StoragePriority();
            storagePriority.ID = id;
            return storagePriority;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                // Notifications are raised even for an unchanged value, so assigning Priority its
                // own value can still flag it as modified.
                ReportPropertyChanging("Priority");
                _Priority = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Priority");
            }
        }
        private global::System.Nullable<int> _Priority;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> ActionType
        {
            get
            {
                return _ActionType;
            }
            set
            {
                // The nullable byte keeps null distinct from 0; stored values range from 0 to 255
                // and nothing narrower is checked for ActionType, StorageType or Mode.
                ReportPropertyChanging("ActionType");
                _ActionType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActionType");
            }
        }
        private global::System.Nullable<byte> _ActionType;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> StorageType
        {
            get
            {
                return _StorageType;
            }
            set
            {
                ReportPropertyChanging("StorageType");
                _StorageType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StorageType");
            }
        }
        private global::System.Nullable<byte> _StorageType;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                ReportPropertyChanging("Mode");
                _Mode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Mode");
            }
        }
        private global::System.Nullable<byte> _Mode;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality check makes reassigning the same ID silent, while changing it on a
                // tracked entity is refused by the change tracker.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    }
}

#pragma warning restore 1591
