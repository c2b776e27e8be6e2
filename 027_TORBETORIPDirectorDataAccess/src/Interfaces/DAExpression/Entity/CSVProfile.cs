/*
 * Maps one row of the CSVProfile entity set to an Entity Framework EntityObject with an integer
 * key and three required columns. CreateCSVProfile fills every property through its setter, so
 * each value passes the same checks and change notifications as a later edit. Every setter wraps
 * the field write in ReportPropertyChanging and ReportPropertyChanged so the change tracker can
 * record old and new values. Only the key setter ID skips both notifications when the value is
 * unchanged.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    #region CSVProfile

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="CSVProfile")]
    public class CSVProfile : EntityObject
    {
        #region Factory Method
    
        /// <summary>
    	/// Create a new CSVProfile object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="profile">Initial value of the Profile property.</param>
        /// <param name="applyTo">Initial value of the ApplyTo property.</param>
        public static CSVProfile CreateCSVProfile(global::System.Int32 id, global::System.String name, global::System.String profile, global::System.Byte applyTo)
        {
            // The object is built with the parameterless constructor and then the setters, so a
            // null name or profile throws from SetValidValue here, as it would on a later
            // assignment.
            CSVProfile cSVProfile = new CSVProfile();
            cSVProfile.ID = id;
            cSVProfile.Name = name;
            cSVProfile.Profile = profile;
            cSVProfile.ApplyTo = applyTo;
            return cSVProfile;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // With this equality guard, setting ID to 5 when it is already 5 raises no
                // notification, so the tracker never sees a key change that did not happen.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false flag marks the column as non-nullable, so SetValidValue throws on null
                // before the field changes; an empty string is accepted.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Profile
        {
            get
            {
                return _Profile;
            }
            set
            {
                ReportPropertyChanging("Profile");
                // Profile follows the same non-null rule as Name, and with no equality guard,
                // assigning the same text again still raises both notifications.
                _Profile = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Profile");
            }
        }
        private global::System.String _Profile;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte ApplyTo
        {
            get
            {
                return _ApplyTo;
            }
            set
            {
                ReportPropertyChanging("ApplyTo");
                // A byte holds 0 to 255, and SetValidValue returns value types unchanged, so no
                // further range check is made here.
                _ApplyTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ApplyTo");
            }
        }
        private global::System.Byte _ApplyTo;

        #endregion
    }

    #endregion

    #endregion
}

#pragma warning restore 1591
