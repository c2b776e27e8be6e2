/*
 * Describes the CdmProfile entity: an integer ID as its key, required Name and Profile strings, a
 * required Date and an optional Description. CreateCdmProfile assigns every required member
 * through the setters, so a null Name or Profile makes construction throw, and Description is left
 * null. Each setter follows the same steps of hook, change report, store, change report and hook,
 * and only the key setter skips them when the value is unchanged.
 */
#pragma warning disable 1591
#region Generated code

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    
    #region CdmProfile
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="CdmProfile")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class CdmProfile : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new CdmProfile object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="profile">Initial value of the Profile property.</param>
        public static CdmProfile CreateCdmProfile(global::System.Int32 id, global::System.String name, global::System.DateTime date, global::System.String profile)
        {
            // Example: CreateCdmProfile(2, "Default", date, text) stores all four in the order
            // given. If name is null, the Name setter throws after ID is set, and the Profile
            // argument is never reached.
            CdmProfile cdmProfile = new CdmProfile();
            cdmProfile.ID = id;
            cdmProfile.Name = name;
            cdmProfile.Date = date;
            cdmProfile.Profile = profile;
            return cdmProfile;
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
                // Key guard: an unchanged ID runs nothing. A new ID on a tracked entity that is
                // not in the Added state is refused by the context.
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
                // False marks Name as required, so SetValidValue throws a ConstraintException for
                // null. An empty string is accepted.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                OnDescriptionChanging(value);
                this.ReportPropertyChanging("Description");
                // True marks Description as optional, so null is stored as given. The factory
                // never assigns it, so it starts null.
                this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                OnDateChanging(value);
                this.ReportPropertyChanging("Date");
                // Date is a non-nullable DateTime, stored as given with no range check and
                // reported on every assignment.
                this._Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private global::System.DateTime _Date;
        partial void OnDateChanging(global::System.DateTime value);
        partial void OnDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Profile
        {
            get
            {
                return this._Profile;
            }
            set
            {
                OnProfileChanging(value);
                this.ReportPropertyChanging("Profile");
                // Profile is required like Name: null throws from SetValidValue before the field
                // changes, which leaves the earlier ReportPropertyChanging without its matching
                // ReportPropertyChanged.
                this._Profile = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Profile");
                OnProfileChanged();
            }
        }
        /// <summary>
        /// Null only until a setter runs. Instances made with new rather than CreateCdmProfile keep
        /// null here.
        /// </summary>
        private global::System.String _Profile;
        partial void OnProfileChanging(global::System.String value);
        partial void OnProfileChanged();

        #endregion

    
    }

    #endregion

}

#endregion

#pragma warning restore 1591
