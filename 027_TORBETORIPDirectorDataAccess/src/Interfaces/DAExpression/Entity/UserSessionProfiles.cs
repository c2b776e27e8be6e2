/*
 * Defines an Entity Framework entity, derived from EntityObject, that holds one row per user key
 * with six optional integer profile columns, and reaches related Profile, LogsheetMetaProfile,
 * Users and self-referencing UserSessionProfiles entities through navigation members. Every scalar
 * setter reports its change through ReportPropertyChanging and ReportPropertyChanged, so the
 * object context's change tracker learns which columns to write on save. Each navigation pair
 * fetches one EntityReference from the relationship manager by association and role name. The
 * entity-typed member gets or sets that reference's Value. The matching Reference member hands out
 * the EntityReference itself, for loading or for installing it during deserialization. Objects are
 * built with the factory method, which fills the only non-nullable property, the key.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UserSessionProfiles")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UserSessionProfiles : EntityObject
    {
		#region Factory Method
    
        /// <summary>
        /// Create a new UserSessionProfiles object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        public static UserSessionProfiles CreateUserSessionProfiles(global::System.Int32 userID)
        {
            // The new entity starts Detached, outside any ObjectContext, so no change tracker
            // records the assignment below until the object is added to a context.
            UserSessionProfiles userSessionProfiles = new UserSessionProfiles();
            // Going through the setter rather than the field keeps the notification logic.
            // CreateUserSessionProfiles(0) assigns 0 to a field that already holds 0, so the
            // equality test skips and no event fires. CreateUserSessionProfiles(42) raises both
            // events and stores 42.
            userSessionProfiles.UserID = userID;
            // All six nullable profile properties are still null at this point; callers set them
            // afterwards.
            return userSessionProfiles;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Backing field for the entity key; it holds 0 until the factory or the setter assigns a
        /// value.
        /// </summary>
        private int _UserID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UserID
        {
            get
            {
                return _UserID;
            }
            // Marked EntityKeyProperty, so this value identifies the row. Once the entity is
            // attached to a context, the tracker refuses a change to a key property, and that
            // refusal surfaces as an exception from ReportPropertyChanging.
            set
            {
                // Skips the notification pair when the value is unchanged. Re-assigning the same
                // key is therefore a no-op and does not trigger the key-change check.
                if (_UserID != value)
                {
                    // Runs before the field is overwritten so the tracker can capture the original
                    // value first.
                    ReportPropertyChanging("UserID");
                    // SetValidValue is the library's validation step for scalar values; for a
                    // non-nullable int it returns the value as given.
                    _UserID = StructuralObject.SetValidValue(value);
                    // The Changing and Changed calls must stay paired and in this order, because
                    // EntityObject rejects a Changed report that has no matching Changing report
                    // before it.
                    ReportPropertyChanged("UserID");
                }
            }
        }
        /// <summary>
        /// Nullable backing field. The model allows null here (IsNullable=true), and null is also
        /// the starting value.
        /// </summary>
        private Nullable<int> _LogsheetMetaProfile;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LogsheetMetaProfile
        {
            get
            {
                return _LogsheetMetaProfile;
            }
            set
            {
                // Unlike UserID, this setter has no equality test. Assigning the current value
                // therefore still raises both notifications and reports a change to the tracker.
                ReportPropertyChanging("LogsheetMetaProfile");
                // For a Nullable<int>, SetValidValue lets null through, which the model permits
                // for this column.
                _LogsheetMetaProfile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogsheetMetaProfile");
            }
        }
    
        /// <summary>
        /// Same nullable pattern as LogsheetMetaProfile: null until set, with notifications on
        /// every assignment.
        /// </summary>
        private Nullable<int> _AssetProfile;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AssetProfile
        {
            get
            {
                return _AssetProfile;
            }
            set
            {
                ReportPropertyChanging("AssetProfile");
                _AssetProfile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetProfile");
            }
        }
    
        /// <summary>
        /// Stores only an integer id; any related entity object is reached through the navigation
        /// members further down.
        /// </summary>
        private Nullable<int> _PlaylistProfile;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PlaylistProfile
        {
            get
            {
                return _PlaylistProfile;
            }
            set
            {
                ReportPropertyChanging("PlaylistProfile");
                _PlaylistProfile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlaylistProfile");
            }
        }
    
        /// <summary>
        /// Optional integer column with the same nullable pattern. Nothing in this class copies
        /// values between these ids and the navigation references.
        /// </summary>
        private Nullable<int> _TimeLineProfile;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TimeLineProfile
        {
            get
            {
                return _TimeLineProfile;
            }
            set
            {
                ReportPropertyChanging("TimeLineProfile");
                _TimeLineProfile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeLineProfile");
            }
        }
    
        /// <summary>
        /// One association name used by Profile1 mentions EditProfile. This setter, however, writes
        /// only the field and does not touch that reference.
        /// </summary>
        private Nullable<int> _EditProfile;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EditProfile
        {
            get
            {
                return _EditProfile;
            }
            set
            {
                ReportPropertyChanging("EditProfile");
                _EditProfile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditProfile");
            }
        }
    
        /// <summary>
        /// The association behind the Profile member mentions DC_ProductionProfile, yet this setter
        /// changes only the field and leaves that reference as it is.
        /// </summary>
        private Nullable<int> _DC_ProductionProfile;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DC_ProductionProfile
        {
            get
            {
                return _DC_ProductionProfile;
            }
            set
            {
                ReportPropertyChanging("DC_ProductionProfile");
                _DC_ProductionProfile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DC_ProductionProfile");
            }
        }
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_LogsheetMetaProfile", "LogsheetMetaProfile")]
        public LogsheetMetaProfile LogsheetMetaProfile1
        {
            // The scalar member already uses the name LogsheetMetaProfile, so this navigation
            // member, typed by the LogsheetMetaProfile entity, carries the suffix 1.
            get
            {
                // Looks up the EntityReference for this association and role on every call and
                // returns its Value. The result is null when no related entity is loaded or
                // attached; LogsheetMetaProfile1Reference.Load fetches it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LogsheetMetaProfile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_LogsheetMetaProfile", "LogsheetMetaProfile").Value;
            }
            // Assigning an entity to Value relates the two objects in the relationship manager;
            // assigning null removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LogsheetMetaProfile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_LogsheetMetaProfile", "LogsheetMetaProfile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LogsheetMetaProfile> LogsheetMetaProfile1Reference
        {
            get
            {
                // Returns the EntityReference itself. Use it for Load, for checking IsLoaded, or
                // for setting EntityKey without loading the related entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LogsheetMetaProfile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_LogsheetMetaProfile", "LogsheetMetaProfile");
            }
            // The DataMember attribute makes the DataContract serializer call this setter when it
            // rebuilds the object, which installs the reference into the relationship manager.
            set
            {
                // A null value is ignored, so an existing reference stays in place rather than
                // being cleared.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LogsheetMetaProfile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_LogsheetMetaProfile", "LogsheetMetaProfile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_DC_ProductionProfile_ProfileID", "Profile")]
        public Profile Profile
        {
            // Profile through Profile4 are five members of the same Profile type, each bound to a
            // different association, so each can point at a different related Profile. The
            // association string decides which link is used, not the member number.
            get
            {
                // All five Profile members share the role name "Profile", so only the association
                // string keeps them apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_DC_ProductionProfile_ProfileID", "Profile").Value;
            }
            // Setting a Profile here affects only this association; the same Profile object can
            // also be assigned to Profile1 through Profile4 independently.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_DC_ProductionProfile_ProfileID", "Profile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Profile> ProfileReference
        {
            get
            {
                // Both members of each pair must use identical association and role strings so
                // that they address the same reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_DC_ProductionProfile_ProfileID", "Profile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_DC_ProductionProfile_ProfileID", "Profile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_EditProfile_ProfileID", "Profile")]
        public Profile Profile1
        {
            get
            {
                // Reads the Profile on the association whose name mentions EditProfile. The result
                // is null until a related Profile is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_EditProfile_ProfileID", "Profile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_EditProfile_ProfileID", "Profile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Profile> Profile1Reference
        {
            get
            {
                // Returns the EntityReference for the EditProfile-named association, for example
                // to call Load when only the key is known.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_EditProfile_ProfileID", "Profile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_EditProfile_ProfileID", "Profile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_Profile", "Profile")]
        public Profile Profile2
        {
            get
            {
                // Member numbers and association suffixes differ by one. Profile2 uses
                // FK_UserSessionProfiles_Profile, Profile3 uses FK_UserSessionProfiles_Profile1,
                // and Profile4 uses FK_UserSessionProfiles_Profile2.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile", "Profile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile", "Profile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Profile> Profile2Reference
        {
            get
            {
                // Returns the same EntityReference that Profile2 reads and writes through its
                // Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile", "Profile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile", "Profile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_Profile1", "Profile")]
        public Profile Profile3
        {
            get
            {
                // Bound to FK_UserSessionProfiles_Profile1, not to an association named after
                // Profile3.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile1", "Profile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile1", "Profile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Profile> Profile3Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile1", "Profile");
            }
            set
            {
                // As in the other Reference setters, a null EntityReference is skipped and only a
                // non-null one is installed.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile1", "Profile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_Profile2", "Profile")]
        public Profile Profile4
        {
            get
            {
                // The last of the Profile members, bound to FK_UserSessionProfiles_Profile2.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile2", "Profile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile2", "Profile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Profile> Profile4Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile2", "Profile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile2", "Profile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_Users", "Users")]
        public Users Users
        {
            get
            {
                // Returns the related Users entity, or null when it has not been loaded or
                // attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Users", "Users").Value;
            }
            // Setting a Users entity relates it to this row and setting null removes the link;
            // this setter itself never writes UserID.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                // Returns the EntityReference for the Users association, so callers can check
                // IsLoaded or call Load before reading Users.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Users", "Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Users", "Users", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles1")]
        public UserSessionProfiles UserSessionProfiles1
        {
            get
            {
                // UserSessionProfiles1 and UserSessionProfiles2 are the two ends of one
                // self-referencing association, FK_UserSessionProfiles_UserSessionProfiles. They
                // differ only in role name: UserSessionProfiles1 here, UserSessionProfiles below.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles1").Value;
            }
            // Both ends are single references, so the relationship manager keeps them in step.
            // Once both objects are in the same context or graph, after a.UserSessionProfiles1 =
            // b, b.UserSessionProfiles2 returns a.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles1").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UserSessionProfiles> UserSessionProfiles1Reference
        {
            get
            {
                // DataContractAttribute(IsReference=true) on the class lets a serialized graph
                // carry the cycle formed by these two ends without writing the same objects over
                // and over.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles1", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles")]
        public UserSessionProfiles UserSessionProfiles2
        {
            get
            {
                // Navigates to the opposite role of the same association as UserSessionProfiles1,
                // so from the related row this member leads back to this one.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles").Value;
            }
            // Assigning here replaces any existing link at this end. Because both ends are single
            // references, the row that was related before loses its matching back-link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UserSessionProfiles> UserSessionProfiles2Reference
        {
            get
            {
                // Returns the reference for the "UserSessionProfiles" role, which
                // UserSessionProfiles2 reads and writes through its Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles");
            }
            set
            {
                // Null is ignored here as well, so deserializing an empty reference leaves
                // whatever this end already holds.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_UserSessionProfiles", "UserSessionProfiles", value);
                }
            }
        }

        #endregion
    }
}
