/*
 * Maps a StorageDirectoryNestedView row onto an Entity Framework EntityObject whose key is made of
 * all five non-nullable columns: id, guid, left, right and rowType. Key setters raise change
 * events only when the value differs, while the nullable name and storageid setters always raise
 * them. The factory fills the five key columns and leaves name and storageid null.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="StorageDirectoryNestedView")]
    [global::System.Serializable()]
    public class StorageDirectoryNestedView : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Two instances are the same entity only when all five arguments match; for example, id 4
        /// with rowType 1 and id 4 with rowType 2 are distinct entities.
        /// </summary>
        public static StorageDirectoryNestedView CreateStorageDirectoryNestedView(int id, global::System.Guid guid, int left, int right, int rowType)
        {
            StorageDirectoryNestedView storageDirectoryNestedView = new StorageDirectoryNestedView();
            storageDirectoryNestedView.id = id;
            storageDirectoryNestedView.guid = guid;
            storageDirectoryNestedView.left = left;
            storageDirectoryNestedView.right = right;
            storageDirectoryNestedView.rowType = rowType;
            return storageDirectoryNestedView;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                // Skipping equal values keeps a reassignment of the same key silent; a real change
                // on an entity the context tracks is refused by the change tracker.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private int _id;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid guid
        {
            get
            {
                return _guid;
            }
            set
            {
                // Guid compares by value, so reassigning an equal Guid raises no events.
                if (_guid != value)
                {
                    ReportPropertyChanging("guid");
                    _guid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("guid");
                }
            }
        }
        private global::System.Guid _guid;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String name
        {
            get
            {
                return _name;
            }
            // There is no equality check here, so assigning the same name still reports a change
            // and can mark the property modified though its value is unchanged.
            set
            {
                ReportPropertyChanging("name");
                // Passing true lets name be null, matching IsNullable=true on the property.
                _name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("name");
            }
        }
        private global::System.String _name;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> storageid
        {
            get
            {
                return _storageid;
            }
            set
            {
                // storageid is not part of the key, so a null or changed value here does not
                // affect which entity this is.
                ReportPropertyChanging("storageid");
                _storageid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("storageid");
            }
        }
        private global::System.Nullable<int> _storageid;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int left
        {
            get
            {
                return _left;
            }
            set
            {
                // left and right are plain integer key columns; nothing here checks that left is
                // smaller than right or relates the two in any way.
                if (_left != value)
                {
                    ReportPropertyChanging("left");
                    _left = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("left");
                }
            }
        }
        private int _left;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int right
        {
            get
            {
                return _right;
            }
            set
            {
                if (_right != value)
                {
                    ReportPropertyChanging("right");
                    _right = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("right");
                }
            }
        }
        private int _right;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int rowType
        {
            get
            {
                return _rowType;
            }
            set
            {
                // rowType accepts any int; no range of row types is checked before it becomes part
                // of the key.
                if (_rowType != value)
                {
                    ReportPropertyChanging("rowType");
                    _rowType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("rowType");
                }
            }
        }
        private int _rowType;
    }
}

#pragma warning restore 1591
