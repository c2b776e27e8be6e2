/*
 * Represents a row that links a user to a logsheet as an Entity Framework EntityObject whose
 * changes the object context tracks. The row is keyed on the pair UserID and LogsheetID and
 * carries an IsProprio flag. Each scalar setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged so the context can record the change. The Logsheet and Users navigation
 * properties, and their EntityReference counterparts, all resolve through the entity's
 * RelationshipManager by association name and role. CreateLogsheetAccess fills the three required
 * scalars in one call.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Contextes
    
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogsheetAccess")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LogsheetAccess : EntityObject
    {
        #region Fabrique
        
        /// <summary>
        /// Create a new LogsheetAccess object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="logsheetID">Initial value of the LogsheetID property.</param>
        /// <param name="isProprio">Initial value of the IsProprio property.</param>
        public static LogsheetAccess CreateLogsheetAccess(int userID, int logsheetID, bool isProprio)
        {
            // The object initializer runs the three setters in order, so each value passes through
            // change reporting. For example, CreateLogsheetAccess(5, 12, true) gives the key (5,
            // 12) with IsProprio true, and neither navigation property holds a related entity yet.
            return new LogsheetAccess() { UserID = userID, LogsheetID = logsheetID, IsProprio = isProprio };
        }

        #endregion
        #region Propriétés primitives
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // The equality check keeps a write of the current value from reporting a change to
                // a key property. Entity Framework throws when the key of an entity the context is
                // tracking is changed, so a different value is only accepted before the entity is
                // attached.
                if (_UserID != value)
                {
                    ReportPropertyChanging("UserID");
                    _UserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserID");
                }
            }
        }
        private int _UserID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LogsheetID
        {
            get
            {
                return _LogsheetID;
            }
            set
            {
                // This is the second half of the composite key, with the same guard and rule as
                // UserID. Two objects with equal (UserID, LogsheetID) pairs have the same entity
                // key for the context.
                if (_LogsheetID != value)
                {
                    ReportPropertyChanging("LogsheetID");
                    _LogsheetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogsheetID");
                }
            }
        }
        private int _LogsheetID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsProprio
        {
            get
            {
                return _IsProprio;
            }
            set
            {
                // Not a key, so there is no equality guard, and assigning the value already held
                // still raises both notifications.
                ReportPropertyChanging("IsProprio");
                _IsProprio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsProprio");
            }
        }
        private bool _IsProprio;

        #endregion

        #region Propriétés de navigation
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventAccess_Event", "Logsheet")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Logsheet Logsheet
        {
            get
            {
                // Reads the reference for the FK_EventAccess_Event association with Logsheet as
                // the target role. Value is whatever is currently attached or loaded, and it can
                // be null when nothing has been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Event", "Logsheet").Value;
            }
            // Assigning here changes the relationship itself, and assigning null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Event", "Logsheet").Value = value;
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
                // Returns the same EntityReference that the Logsheet property reads through, which
                // exposes Load, IsLoaded and the EntityKey of the related logsheet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Event", "Logsheet");
            }
            set
            {
                // A null value is ignored and leaves the current reference in place. A non-null
                // reference goes to InitializeRelatedReference, which connects a reference that
                // arrived separately, for example through deserialization, to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Event", "Logsheet", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventAccess_Users", "Users")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Users Users
        {
            get
            {
                // Follows the same pattern as Logsheet, over the FK_EventAccess_Users association
                // with the Users role, and also returns null when no user is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Users", "Users").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Users", "Users");
            }
            set
            {
                // As with LogsheetReference, a null value is silently dropped rather than clearing
                // the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Users", "Users", value);
                }
            }
        }

        #endregion
    }
}
