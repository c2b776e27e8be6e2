/*
 * Describes the Category entity: an integer ID as its key and a required Name. CreateCategory
 * assigns both through the setters, so a null name fails as soon as the object is built. Each
 * setter follows the pattern of partial hook, change report, store, change report and hook.
 */
#pragma warning disable 1591
#region Generated code

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {

    #region Category
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Category")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Category : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Category object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Category CreateCategory(global::System.Int32 id, global::System.String name)
        {
            // Example: CreateCategory(4, "News") stores ID 4 and Name "News". CreateCategory(4,
            // null) throws from the Name setter, after ID is already set on the discarded object.
            Category category = new Category();
            category.ID = id;
            category.Name = name;
            return category;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Key guard: an unchanged ID runs nothing. A different ID on a tracked entity that
                // is not in the Added state is refused by the context.
                if (this._ID != value)
                {
                    OnIDChanging(value);
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                // The second argument false marks Name as not nullable, so SetValidValue throws a
                // ConstraintException for null. An empty string is still accepted.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        /// <summary>
        /// Null until a setter runs, so an instance created with new rather than CreateCategory has
        /// no Name.
        /// </summary>
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion

    
    }

    #endregion

}

#endregion

#pragma warning restore 1591
