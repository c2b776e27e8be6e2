/*
 * Represents one row keyed by the combination of UserID, Shortcut and Application, with two
 * optional integer columns and a link to a Users entity. The three key setters ignore reassignment
 * of the current value, while the nullable VK and VKQwerty setters accept null and always raise
 * change notifications. Users and UsersReference both go through the object's RelationshipManager
 * with the same relationship name and role. They therefore read and write one shared
 * EntityReference instead of a field of their own.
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

    #region ConfigUserShortcut

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ConfigUserShortcut")]
    public class ConfigUserShortcut : EntityObject
    {
        #region Factory Method
    
        /// <summary>
    	/// Create a new ConfigUserShortcut object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="shortcut">Initial value of the Shortcut property.</param>
        /// <param name="application">Initial value of the Application property.</param>
        public static ConfigUserShortcut CreateConfigUserShortcut(global::System.Int32 userID, global::System.Int32 shortcut, global::System.Int32 application)
        {
            // The factory sets only the three key columns; VK and VKQwerty stay null and the Users
            // link stays empty until they are set separately.
            ConfigUserShortcut configUserShortcut = new ConfigUserShortcut();
            configUserShortcut.UserID = userID;
            configUserShortcut.Shortcut = shortcut;
            configUserShortcut.Application = application;
            return configUserShortcut;
        }

        #endregion
        #region Primitive Properties
    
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
            set
            {
                // UserID is one of three key parts, so the guard stops an unchanged assignment
                // from being reported to the tracker as a key change.
                if (_UserID != value)
                {
                    ReportPropertyChanging("UserID");
                    _UserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserID");
                }
            }
        }
        private global::System.Int32 _UserID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Shortcut
        {
            get
            {
                return _Shortcut;
            }
            set
            {
                if (_Shortcut != value)
                {
                    ReportPropertyChanging("Shortcut");
                    _Shortcut = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Shortcut");
                }
            }
        }
        private global::System.Int32 _Shortcut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VK
        {
            get
            {
                return _VK;
            }
            set
            {
                // This nullable column has no equality guard, so assigning null or the same number
                // still raises both notifications.
                ReportPropertyChanging("VK");
                _VK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VK");
            }
        }
        private Nullable<global::System.Int32> _VK;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Application
        {
            get
            {
                return _Application;
            }
            set
            {
                // Application completes the three-part key and uses the same guard, so the key
                // changes only when one of UserID, Shortcut or Application actually differs.
                if (_Application != value)
                {
                    ReportPropertyChanging("Application");
                    _Application = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Application");
                }
            }
        }
        private global::System.Int32 _Application;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VKQwerty
        {
            get
            {
                return _VKQwerty;
            }
            set
            {
                // VKQwerty is independent of VK: either can be null while the other holds a value,
                // and neither setter reads the other.
                ReportPropertyChanging("VKQwerty");
                _VKQwerty = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VKQwerty");
            }
        }
        private Nullable<global::System.Int32> _VKQwerty;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ConfigUserShortCut_Users", "Users")]
        public Users Users
        {
            get
            {
                // Value is the Users entity currently held by the shared reference, or null when
                // the reference holds none.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigUserShortCut_Users", "Users").Value;
            }
            // Assigning Value changes the relationship on that same reference; the name and role
            // strings must match the association named in the attribute above for the manager to
            // find it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigUserShortCut_Users", "Users").Value = value;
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
                // Returns the EntityReference itself, so callers can work with the relationship,
                // for example load it or read its key, without going through the related object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigUserShortCut_Users", "Users");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference is passed to InitializeRelatedReference, which is how the
                // DataMember-marked reference is attached when an object is deserialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigUserShortCut_Users", "Users", value);
                }
            }
        }

        #endregion

    }

    #endregion

    #endregion
}

#pragma warning restore 1591
