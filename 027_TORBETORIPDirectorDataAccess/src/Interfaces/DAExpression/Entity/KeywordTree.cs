/*
 * Maps keyword trees and the per-user access rows on them onto Entity Framework object-services
 * entities. KeywordTree carries an ID and a required name, description, date and Guid, plus an
 * optional LockedBy value and third-party ID; its navigation properties reach the tree's elements,
 * a Users record and its access rows. KeywordTreeAccess is keyed by the pair UserID and
 * KeywordTreeID and carries an IsProprio flag. Each scalar write is reported to the change tracker
 * before and after the field changes. Navigation properties resolve through the
 * RelationshipManager by relationship and role name, so KeywordTree.KeywordTreeAccess and
 * KeywordTreeAccess.KeywordTree are two views of one association.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entités
    /// <summary>
    /// One keyword tree, keyed by ID. IsReference=true keeps object identity during DataContract
    /// serialization, so a tree and the access rows that point back to it are written once each.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="KeywordTree")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class KeywordTree : EntityObject
    {
        /// <summary>
        /// Sets the five non-nullable scalars, and LockedBy and ThirdPartyID stay null. Name and
        /// Description are non-nullable strings, so a null for either throws from its setter and no
        /// entity is returned. For example, passing id 4 yields a detached tree with key 4 and no
        /// lock holder.
        /// </summary>
        public static KeywordTree CreateKeywordTree(int id, string name, string description, global::System.DateTime date, global::System.Guid guid)
        {
            KeywordTree keywordTree = new KeywordTree();
            keywordTree.ID = id;
            keywordTree.Name = name;
            keywordTree.Description = description;
            keywordTree.Date = date;
            keywordTree.Guid = guid;
            return keywordTree;
        }
        private int _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Equal values return early, so assigning the current key again raises no
                // notification. Any other value is reported before and after the write.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private string _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // Reports bracket the write so the context keeps the original value and marks Name
                // modified. The false argument below makes a null name throw.
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                // Same non-nullable rule as Name: SetValidValue with false throws on null and the
                // field is left unchanged.
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Nullable int where null means no value is stored. Nothing in this class links it to the
        /// Users reference below, so the two are set independently.
        /// </summary>
        private Nullable<int> _LockedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> LockedBy
        {
            get
            {
                return this._LockedBy;
            }
            set
            {
                this.ReportPropertyChanging("LockedBy");
                this._LockedBy = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LockedBy");
            }
        }
        /// <summary>
        /// DateTime is a value type, so Date always holds a value. A tree built with new instead of
        /// the factory keeps DateTime.MinValue until assigned.
        /// </summary>
        private global::System.DateTime _Date;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                this._Date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
            }
        }
        private string _ThirdPartyID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ThirdPartyID
        {
            get
            {
                return this._ThirdPartyID;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyID");
                // The true argument allows null, matching IsNullable=true on the attribute.
                // Clearing ThirdPartyID by assigning null is accepted and reported like any other
                // change.
                this._ThirdPartyID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ThirdPartyID");
            }
        }
        private global::System.Guid _Guid;
        /// <summary>
        /// Required and never null because Guid is a value type. It is an ordinary column, not part
        /// of the entity key.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return this._Guid;
            }
            set
            {
                this.ReportPropertyChanging("Guid");
                this._Guid = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Guid");
            }
        }
    
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordTree_KeyWordTree", "KeywordTreeElem")]
        public EntityCollection<KeywordTreeElem> KeywordTreeElem
        {
            get
            {
                // The tree's end of FK_ElemKeyWordTree_KeyWordTree. Elements are added to or
                // removed from the returned collection, since the setter below only initializes a
                // collection and skips null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWordTree", "KeywordTreeElem");
            }
            set
            {
                // A null assignment is ignored, and the existing collection stays attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWordTree", "KeywordTreeElem", value);
                }
            }
        }    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this reference out of XML and SOAP output, while
        /// DataMember keeps it for DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordTree_Users", "Users")]
        public Users Users
        {
            get
            {
                // Reads the Users end of FK_KeyWordTree_Users. The setter writes to the same end,
                // so Users and UsersReference.Value always agree.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTree_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTree_Users", "Users").Value = value;
            }
        }        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTree_Users", "Users");
            }
            set
            {
                // Null is ignored; only a non-null reference object is installed for
                // FK_KeyWordTree_Users.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTree_Users", "Users", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordTreeAccess_KeyWordTree", "KeywordTreeAccess")]
        public EntityCollection<KeywordTreeAccess> KeywordTreeAccess
        {
            get
            {
                // The tree's side of FK_KeyWordTreeAccess_KeyWordTree. Each KeywordTreeAccess
                // whose KeywordTree points here appears in this collection, because the
                // relationship manager keeps both ends in step.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordTreeAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_KeyWordTree", "KeywordTreeAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordTreeAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_KeyWordTree", "KeywordTreeAccess", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    #region Entités
    /// <summary>
    /// Links one user to one tree. The pair UserID and KeywordTreeID is the entity key, so two
    /// access rows with the same pair cannot be tracked in one context.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="KeywordTreeAccess")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class KeywordTreeAccess : EntityObject
    {
        /// <summary>
        /// Fills both key parts and IsProprio. For example, CreateKeywordTreeAccess(5, 12, true)
        /// yields a detached row with key (5, 12) and IsProprio true.
        /// </summary>
        public static KeywordTreeAccess CreateKeywordTreeAccess(int userID, int keywordTreeID, bool isProprio)
        {
            KeywordTreeAccess keywordTreeAccess = new KeywordTreeAccess();
            keywordTreeAccess.UserID = userID;
            keywordTreeAccess.KeywordTreeID = keywordTreeID;
            keywordTreeAccess.IsProprio = isProprio;
            return keywordTreeAccess;
        }
        private int _UserID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                // Key guard: an unchanged UserID raises no notification, and any other value is
                // reported around the write.
                if (this._UserID != value)
                {
                    this.ReportPropertyChanging("UserID");
                    this._UserID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UserID");
                }
            }
        }
        private int _KeywordTreeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int KeywordTreeID
        {
            get
            {
                return this._KeywordTreeID;
            }
            set
            {
                // Same guard for the second key part. The key is only complete when both UserID
                // and KeywordTreeID are set.
                if (this._KeywordTreeID != value)
                {
                    this.ReportPropertyChanging("KeywordTreeID");
                    this._KeywordTreeID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("KeywordTreeID");
                }
            }
        }
        /// <summary>
        /// A plain bool that is never null. It reads false until assigned when the row is built
        /// without the factory.
        /// </summary>
        private bool _IsProprio;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsProprio
        {
            get
            {
                return this._IsProprio;
            }
            set
            {
                // No equality check, so assigning the same flag still reports a change to the
                // context.
                this.ReportPropertyChanging("IsProprio");
                this._IsProprio = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsProprio");
            }
        }
    
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordTreeAccess_KeyWordTree", "KeywordTree")]
        public KeywordTree KeywordTree
        {
            get
            {
                // Reads the tree end of FK_KeyWordTreeAccess_KeyWordTree, the same association
                // that backs KeywordTree.KeywordTreeAccess. Setting it here changes that tree's
                // access collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_KeyWordTree", "KeywordTree").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_KeyWordTree", "KeywordTree").Value = value;
            }
        }        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<KeywordTree> KeywordTreeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_KeyWordTree", "KeywordTree");
            }
            set
            {
                // A null assignment is ignored; a non-null reference object replaces the tree end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_KeyWordTree", "KeywordTree", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordTreeAccess_Users", "Users")]
        public Users Users
        {
            get
            {
                // Uses FK_KeyWordTreeAccess_Users, not the FK_KeyWordTree_Users association behind
                // KeywordTree.Users. The user on an access row and the user on its tree are
                // therefore separate references.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_Users", "Users").Value = value;
            }
        }        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_Users", "Users");
            }
            set
            {
                // Same null rule as the other reference setters: null is skipped, and anything
                // else is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_Users", "Users", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
}
