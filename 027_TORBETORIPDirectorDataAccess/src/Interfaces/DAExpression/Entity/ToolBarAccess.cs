/*
 * Maps a ToolBarAccess entity that pairs a user with a toolbar. Its key is the combination of
 * UserID and ToolBarID, and it carries an optional IsProprio flag. Navigation properties reach the
 * ToolBar and the Users entity through the FK_ToolBarAccess_ToolBar and FK_ToolBarAccess_Users
 * associations. Each association is exposed twice, as the related object and as its
 * EntityReference, both fetched by the same RelationshipManager lookup. Key setters skip unchanged
 * values, while the IsProprio setter reports every assignment.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ToolBarAccess")]
    [DataContract(IsReference=true)]
    public partial class ToolBarAccess : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ToolBarAccess object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="toolBarID">Initial value of the ToolBarID property.</param>
        public static ToolBarAccess CreateToolBarAccess(int userID, int toolBarID)
        {
            // CreateToolBarAccess(12, 4) yields the key pair (12, 4); another instance built with
            // the same pair carries the same identity.
            ToolBarAccess toolBarAccess = new ToolBarAccess();
            toolBarAccess.UserID = userID;
            toolBarAccess.ToolBarID = toolBarID;
            return toolBarAccess;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // Guard on a key part: setting UserID to its current value returns without hooks
                // or notifications.
                if (_UserID != value)
                {
                    OnUserIDChanging(value);
                    ReportPropertyChanging("UserID");
                    _UserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserID");
                    OnUserIDChanged();
                }
            }
        }
        private int _UserID;
        partial void OnUserIDChanging(int value);
        partial void OnUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ToolBarID
        {
            get
            {
                return _ToolBarID;
            }
            set
            {
                // ToolBarID is the second key part, so changing it gives the entity a different
                // identity even when UserID stays the same.
                if (_ToolBarID != value)
                {
                    OnToolBarIDChanging(value);
                    ReportPropertyChanging("ToolBarID");
                    _ToolBarID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ToolBarID");
                    OnToolBarIDChanged();
                }
            }
        }
        private int _ToolBarID;
        partial void OnToolBarIDChanging(int value);
        partial void OnToolBarIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<bool> IsProprio
        {
            get
            {
                return _IsProprio;
            }
            set
            {
                OnIsProprioChanging(value);
                ReportPropertyChanging("IsProprio");
                // IsProprio is a nullable bool with three states (true, false or null) and starts
                // as null because the factory does not set it.
                _IsProprio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsProprio");
                OnIsProprioChanged();
            }
        }
        private Nullable<bool> _IsProprio;
        partial void OnIsProprioChanging(Nullable<bool> value);
        partial void OnIsProprioChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ToolBarAccess_ToolBar", "ToolBar")]
        [SoapIgnore()]
        public ToolBar ToolBar
        {
            get
            {
                // Reads the Value of the ToolBar end of FK_ToolBarAccess_ToolBar, which is null
                // when no related ToolBar is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ToolBar>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_ToolBar", "ToolBar").Value;
            }
            // Writes straight to the reference's Value, so a null here is passed on, unlike in the
            // ToolBarReference setter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ToolBar>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_ToolBar", "ToolBar").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<ToolBar> ToolBarReference
        {
            get
            {
                // Returns the EntityReference from the same lookup the ToolBar property uses, for
                // callers that need the reference rather than the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ToolBar>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_ToolBar", "ToolBar");
            }
            set
            {
                // A null assignment is ignored; only a non-null reference is passed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ToolBar>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_ToolBar", "ToolBar", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ToolBarAccess_Users", "Users")]
        [SoapIgnore()]
        public Users Users
        {
            get
            {
                // Same pattern for the user: the Users end of FK_ToolBarAccess_Users, null when
                // nothing is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_Users", "Users").Value;
            }
            // Direct write to the reference's Value; a null here is passed on, unlike in
            // UsersReference below.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_Users", "Users");
            }
            set
            {
                // As with ToolBarReference, assigning null leaves the existing reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_Users", "Users", value);
                }
            }
        }

        #endregion
    
    }
}
