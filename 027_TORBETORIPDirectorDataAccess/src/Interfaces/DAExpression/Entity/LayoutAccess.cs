/*
 * Maps one LayoutAccess row, keyed by the pair UserID and LayOutID, with an optional IsProprio
 * flag and navigation properties to the linked Layout and Users entities. Both key setters skip
 * hooks and notifications when the value is unchanged, while IsProprio reports every write. The
 * Layout navigation is the single end of the relationship whose collection end is
 * Layout.LayoutAccess, so a row added to that collection appears here as its Layout. Navigation
 * values come from the inherited relationship manager on each access; nothing is cached in this
 * class.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Usings

    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion Usings

    /// <summary>
    /// <para>EntityType name='LayoutAccess'.</para>
    /// <para>Namespace name='DAExpression'.</para>
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LayoutAccess")]
    public partial class LayoutAccess : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create an instance of LayoutAccess class.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="layOutID">Initial value of the LayOutID property.</param>
        public static LayoutAccess CreateLayoutAccess(global::System.Int32 userID, global::System.Int32 layOutID)
        {
            // Both key parts are required, and IsProprio stays null. Example:
            // CreateLayoutAccess(3, 0) reports a UserID change but none for LayOutID, because
            // _LayOutID already holds 0.
            LayoutAccess layoutAccess = new LayoutAccess();
            layoutAccess.UserID = userID;
            layoutAccess.LayOutID = layOutID;
            return layoutAccess;
        }

        #endregion Factory Method

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property UserID in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // UserID is half of a composite key. Writing the same number again is a no-op,
                // with no hook and no notification.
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
        private global::System.Int32 _UserID;
        partial void OnUserIDChanging(global::System.Int32 value);
        partial void OnUserIDChanged();
    
        /// <summary>
        /// There are no comments for Property LayOutID in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 LayOutID
        {
            get
            {
                return _LayOutID;
            }
            set
            {
                // Same equality guard as UserID. It is the pair of both values, not either one
                // alone, that identifies the entity.
                if (_LayOutID != value)
                {
                    OnLayOutIDChanging(value);
                    ReportPropertyChanging("LayOutID");
                    _LayOutID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LayOutID");
                    OnLayOutIDChanged();
                }
            }
        }
        private global::System.Int32 _LayOutID;
        partial void OnLayOutIDChanging(global::System.Int32 value);
        partial void OnLayOutIDChanged();
    
        /// <summary>
        /// There are no comments for Property IsProprio in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Boolean> IsProprio
        {
            get
            {
                return _IsProprio;
            }
            set
            {
                // IsProprio is a nullable Boolean, so it has three states: true, false and null.
                // Code that reads it must handle null.
                OnIsProprioChanging(value);
                ReportPropertyChanging("IsProprio");
                _IsProprio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsProprio");
                OnIsProprioChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsProprio;
        partial void OnIsProprioChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsProprioChanged();

        #endregion Primitive Properties

        #region Navigation Properties

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LayOutAccess_LayOut1", "Layout")]
        public Layout Layout
        {
            get
            {
                // Returns the Layout at the Layout role of FK_LayOutAccess_LayOut1, or null when
                // it is not loaded or not set. LayOutID holds the key column independently of this
                // lookup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Layout>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutAccess_LayOut1", "Layout").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Layout>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutAccess_LayOut1", "Layout").Value = value;
            }
        }
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Layout> LayoutReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Layout>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutAccess_LayOut1", "Layout");
            }
            set
            {
                // A null assignment is ignored, leaving the current reference in place. Only a
                // non-null reference is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Layout>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutAccess_LayOut1", "Layout", value);
                }
            }
        }

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LayoutAccess_Users", "Users")]
        public Users Users
        {
            get
            {
                // Same pattern for the Users end of FK_LayoutAccess_Users. Despite its plural
                // name, Users here is a single entity, not a collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayoutAccess_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayoutAccess_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayoutAccess_Users", "Users");
            }
            set
            {
                // As with LayoutReference, a null assignment leaves the existing reference
                // unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayoutAccess_Users", "Users", value);
                }
            }
        }
        #endregion
    }
}
