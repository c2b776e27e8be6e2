/*
 * Maps a ToolBar entity keyed by ID with an optional Name and Date. It exposes two navigation
 * collections, ToolBarAccess and ToolBarItem, which the base class's RelationshipManager resolves
 * through the FK_ToolBarAccess_ToolBar and FK_ToolBarItem_ToolBar associations. Scalar setters
 * follow the Changing-hook, report, write, report, Changed-hook sequence, with an equality guard
 * only on ID. The collections are marked XmlIgnore and SoapIgnore but also DataMember, so they
 * travel only with data-contract serialization.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ToolBar")]
    [DataContract(IsReference=true)]
    public partial class ToolBar : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ToolBar object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static ToolBar CreateToolBar(int id)
        {
            // With CreateToolBar(0) the ID setter sees the default 0 and returns early, so the
            // instance ends with ID 0 and no reported change.
            ToolBar toolBar = new ToolBar();
            toolBar.ID = id;
            return toolBar;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Guard on the key: reassigning the same ID calls no hook and reports nothing.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing true lets Name be null, which it is until assigned.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> Date
        {
            get
            {
                return _Date;
            }
            set
            {
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                // Date is a nullable DateTime, and SetValidValue accepts null for it.
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private Nullable<System.DateTime> _Date;
        partial void OnDateChanging(Nullable<System.DateTime> value);
        partial void OnDateChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ToolBarAccess_ToolBar", "ToolBarAccess")]
        [SoapIgnore()]
        public EntityCollection<ToolBarAccess> ToolBarAccess
        {
            get
            {
                // Returns the collection the RelationshipManager holds for the ToolBarAccess role
                // of FK_ToolBarAccess_ToolBar. This relationship string must match the one
                // ToolBarAccess.ToolBar uses, or the two sides would name different associations.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ToolBarAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_ToolBar", "ToolBarAccess");
            }
            set
            {
                // A null assignment is ignored rather than clearing the relationship; only a
                // non-null collection is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ToolBarAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_ToolBar", "ToolBarAccess", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ToolBarItem_ToolBar", "ToolBarItem")]
        [SoapIgnore()]
        public EntityCollection<ToolBarItem> ToolBarItem
        {
            get
            {
                // Same pattern for items: the collection belongs to the ToolBarItem role of
                // FK_ToolBarItem_ToolBar, the association whose other end ToolBarItem.ToolBar
                // reads.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ToolBarItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarItem_ToolBar", "ToolBarItem");
            }
            set
            {
                // As above, assigning null leaves the existing collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ToolBarItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarItem_ToolBar", "ToolBarItem", value);
                }
            }
        }

        #endregion
    
    }
}
