/*
 * Holds a current value keyed by UFID, ProfileID, CurrentValue and Type, with an optional
 * LogsheetID and an optional UserID. It exposes four relationships, to Logsheet, Profile,
 * UFProfileDefinition and Users. Each has an entity property and a matching EntityReference
 * property that share one reference in the RelationshipManager. The key setters skip unchanged
 * values, while the nullable LogsheetID and UserID setters always notify. The factory fills only
 * the four key columns and leaves both nullable IDs null and all four relationships unset.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    #region CurrentUFValues

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="CurrentUFValues")]
    public class CurrentUFValues : EntityObject
    {
        #region Factory Method
    
        /// <summary>
    	/// Create a new CurrentUFValues object.
        /// </summary>
        /// <param name="uFID">Initial value of the UFID property.</param>
        /// <param name="profileID">Initial value of the ProfileID property.</param>
        /// <param name="currentValue">Initial value of the CurrentValue property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static CurrentUFValues CreateCurrentUFValues(global::System.Int32 uFID, global::System.Int32 profileID, global::System.String currentValue, global::System.Byte type)
        {
            CurrentUFValues currentUFValues = new CurrentUFValues();
            currentUFValues.UFID = uFID;
            currentUFValues.ProfileID = profileID;
            // CurrentValue starts as null on a new object, so passing null here matches the
            // setter's guard and is left unset without the non-null check running.
            currentUFValues.CurrentValue = currentValue;
            currentUFValues.Type = type;
            return currentUFValues;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UFID
        {
            get
            {
                return _UFID;
            }
            set
            {
                // UFID is a key part, so the guard stops an unchanged assignment from being
                // reported to the tracker as a key change.
                if (_UFID != value)
                {
                    ReportPropertyChanging("UFID");
                    _UFID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UFID");
                }
            }
        }
        private global::System.Int32 _UFID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProfileID
        {
            get
            {
                return _ProfileID;
            }
            set
            {
                // ProfileID uses the same guard; only a value that differs from the stored one
                // raises notifications.
                if (_ProfileID != value)
                {
                    ReportPropertyChanging("ProfileID");
                    _ProfileID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProfileID");
                }
            }
        }
        private global::System.Int32 _ProfileID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LogsheetID
        {
            get
            {
                return _LogsheetID;
            }
            set
            {
                // LogsheetID is nullable and outside the key, so null is accepted and every
                // assignment notifies, even one that repeats the stored value.
                ReportPropertyChanging("LogsheetID");
                _LogsheetID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogsheetID");
            }
        }
        private Nullable<global::System.Int32> _LogsheetID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // UserID here is a nullable non-key column; it can be null or cleared after being
                // set, and no equality check suppresses the notifications.
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
            }
        }
        private Nullable<global::System.Int32> _UserID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CurrentValue
        {
            get
            {
                return _CurrentValue;
            }
            set
            {
                // CurrentValue is text but part of the key, so rows sharing UFID, ProfileID and
                // Type are told apart by this text.
                if (_CurrentValue != value)
                {
                    ReportPropertyChanging("CurrentValue");
                    // The non-null rule applies only when the new text differs from the stored
                    // one; replacing "abc" with null throws, but null over null is skipped by the
                    // guard above.
                    _CurrentValue = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CurrentValue");
                }
            }
        }
        private global::System.String _CurrentValue;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Type is the fourth key part, a byte from 0 to 255, and the guard skips
                // reassignment of the same value.
                if (_Type != value)
                {
                    ReportPropertyChanging("Type");
                    _Type = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Type");
                }
            }
        }
        private global::System.Byte _Type;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CurrentUFValues_Logsheet", "Logsheet")]
        public Logsheet Logsheet
        {
            // The attributes above make the XML and SOAP serializers skip this property, while the
            // data contract serializer includes it; IsReference on the class lets that serializer
            // write a shared entity once even when several relationships reach it.
            get
            {
                // Returns the Logsheet held by the reference registered under the full association
                // name, or null when that reference holds none.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Logsheet", "Logsheet").Value;
            }
            // This setter and LogsheetReference.Value act on the same EntityReference, so either
            // way of assigning changes the one relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Logsheet", "Logsheet").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Logsheet> LogsheetReference
        {
            get
            {
                // Gives callers the reference object itself, so they can work with the Logsheet
                // relationship without reading the related entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Logsheet", "Logsheet");
            }
            set
            {
                // A null reference is ignored and the existing one stays. A non-null one goes to
                // InitializeRelatedReference, which attaches the deserialized reference under the
                // Logsheet association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Logsheet", "Logsheet", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CurrentUFValues_Profile", "Profile")]
        public Profile Profile
        {
            get
            {
                // Reads the related Profile through its own association; this relationship is
                // separate from the Logsheet one, so setting one leaves the other unchanged.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Profile", "Profile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Profile", "Profile").Value = value;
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
                // Returns the shared EntityReference for the Profile association, the same object
                // the Profile property reads and writes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Profile", "Profile");
            }
            set
            {
                // Null is ignored here as for LogsheetReference, so assigning null does not clear
                // the Profile relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Profile", "Profile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CurrentUFValues_UFProfileDefinition", "UFProfileDefinition")]
        public UFProfileDefinition UFProfileDefinition
        {
            get
            {
                // Returns the related UFProfileDefinition, or null when the reference holds none;
                // the association name string must match the attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFProfileDefinition>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_UFProfileDefinition", "UFProfileDefinition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFProfileDefinition>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_UFProfileDefinition", "UFProfileDefinition").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UFProfileDefinition> UFProfileDefinitionReference
        {
            get
            {
                // Exposes the UFProfileDefinition reference itself; the entity property above goes
                // through this same reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFProfileDefinition>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_UFProfileDefinition", "UFProfileDefinition");
            }
            set
            {
                // Only a non-null reference is attached through InitializeRelatedReference; a null
                // assignment has no effect.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFProfileDefinition>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_UFProfileDefinition", "UFProfileDefinition", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CurrentUFValues_Users", "Users")]
        public Users Users
        {
            get
            {
                // Returns the related Users entity for this row, or null when the reference holds
                // none; this is separate from the nullable UserID column above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Users", "Users").Value = value;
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
                // Returns the shared reference for the Users association, so reading it and
                // reading Users see the same relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Users", "Users");
            }
            set
            {
                // As with the other three reference setters, null is ignored and only a non-null
                // reference is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Users", "Users", value);
                }
            }
        }

        #endregion

    }

    #endregion

    #endregion
}

#pragma warning restore 1591
