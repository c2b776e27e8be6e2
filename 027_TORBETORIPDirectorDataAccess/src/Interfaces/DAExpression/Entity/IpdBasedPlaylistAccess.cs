/*
 * Defines an Entity Framework entity that records one user's access to one playlist item. It is
 * keyed jointly by UserID and IpdBasedPlayListItemID and carries the IsProprio flag. Scalar
 * setters wrap each assignment in ReportPropertyChanging/ReportPropertyChanged so the object
 * context's change tracking sees it. The navigation properties read and write the related
 * IpdBasedPlaylistItem and Users entities through the relationship manager, addressed by
 * relationship name and role.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer preserve object identity, so a graph
    /// that reaches this entity more than once through navigation properties writes it once and
    /// refers back to it.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IpdBasedPlaylistAccess")]
    public class IpdBasedPlaylistAccess : EntityObject
    {
        /// <summary>
        /// Sets the three non-nullable scalars in one call; for example (5, 12, true) yields a
        /// detached entity with key (5, 12) and IsProprio true, not yet added to any context.
        /// </summary>
        public static IpdBasedPlaylistAccess CreateIpdBasedPlaylistAccess(int userID, int ipdBasedPlayListItemID, bool isProprio)
        {
            IpdBasedPlaylistAccess ipdBasedPlaylistAccess = new IpdBasedPlaylistAccess();
            ipdBasedPlaylistAccess.UserID = userID;
            ipdBasedPlaylistAccess.IpdBasedPlayListItemID = ipdBasedPlayListItemID;
            ipdBasedPlaylistAccess.IsProprio = isProprio;
            return ipdBasedPlaylistAccess;
        }
        #region Scalar Properties
        
        private int _UserID;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // The equality guard means reassigning the current key value raises no change
                // notifications.
                if (_UserID != value)
                {
                    // Changing must be reported before the field is written and Changed after, so
                    // the tracker can capture the old value before it is replaced.
                    this.ReportPropertyChanging("UserID");
                    _UserID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UserID");
                }
            }
        }
        
        private int _IpdBasedPlayListItemID;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int IpdBasedPlayListItemID
        {
            get
            {
                return _IpdBasedPlayListItemID;
            }
            set
            {
                if (_IpdBasedPlayListItemID != value)
                {
                    this.ReportPropertyChanging("IpdBasedPlayListItemID");
                    _IpdBasedPlayListItemID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IpdBasedPlayListItemID");
                }
            }
        }
        
        private bool _IsProprio;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool IsProprio
        {
            get
            {
                return _IsProprio;
            }
            set
            {
                // Unlike the two key setters, there is no equality check here, so assigning the
                // current value still reports a change.
                this.ReportPropertyChanging("IsProprio");
                _IsProprio = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsProprio");
            }
        }

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the navigation out of XML and SOAP serialization, while
        /// DataMember still includes it for data contract serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_IpdBasedPlaylistAccess_IpdBasedPlaylistItem", "IpdBasedPlaylistItem")]
        public IpdBasedPlaylistItem IpdBasedPlaylistItem
        {
            get
            {
                // Value is null when no related item is attached or loaded into this reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistAccess_IpdBasedPlaylistItem", "IpdBasedPlaylistItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistAccess_IpdBasedPlaylistItem", "IpdBasedPlaylistItem").Value = value;
            }
        }
        /// <summary>
        /// Exposes the underlying EntityReference, for example to call Load or inspect EntityKey.
        /// BrowsableAttribute(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IpdBasedPlaylistItem> IpdBasedPlaylistItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistAccess_IpdBasedPlaylistItem", "IpdBasedPlaylistItem");
            }
            set
            {
                // Only a non-null reference is attached; assigning null leaves the current
                // reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistAccess_IpdBasedPlaylistItem", "IpdBasedPlaylistItem", value);
                }
            }
        }
        
        /// <summary>
        /// Same pattern as IpdBasedPlaylistItem, but for the user on the other side of the
        /// FK_IpdBasedPlayListAccess_Users relationship.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_IpdBasedPlayListAccess_Users", "Users")]
        public Users Users
        {
            get
            {
                // The full relationship name here spells "PlayList" with a capital L, and it must
                // match the EdmRelationshipNavigationPropertyAttribute above exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlayListAccess_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlayListAccess_Users", "Users").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlayListAccess_Users", "Users");
            }
            set
            {
                // As with IpdBasedPlaylistItemReference, a null assignment is ignored rather than
                // clearing the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlayListAccess_Users", "Users", value);
                }
            }
        }

        #endregion
    }
}
