/*
 * Maps a ToolBarItem entity keyed by ID. It belongs to a toolbar through a required ToolBarID and
 * through the ToolBar navigation property on FK_ToolBarItem_ToolBar, whose other end is the
 * ToolBar.ToolBarItem collection. The factory sets the three non-nullable members (ID, ToolBarID
 * and Type) and leaves LayoutID, Name and Position null. Every scalar setter runs the Changing
 * hook, reports the pending change, writes through StructuralObject.SetValidValue, reports the
 * completed change and runs the Changed hook. Only ID skips this sequence when the value is
 * unchanged.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ToolBarItem")]
    [DataContract(IsReference=true)]
    public partial class ToolBarItem : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ToolBarItem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="toolBarID">Initial value of the ToolBarID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static ToolBarItem CreateToolBarItem(int id, int toolBarID, byte type)
        {
            // Example: CreateToolBarItem(9, 4, 0) reports ID 9 and ToolBarID 4. It reports Type 0
            // as well, even though the field already held 0, because only the ID setter compares
            // first.
            ToolBarItem toolBarItem = new ToolBarItem();
            toolBarItem.ID = id;
            toolBarItem.ToolBarID = toolBarID;
            toolBarItem.Type = type;
            return toolBarItem;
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
                // Guard on the key: assigning the ID the item already has calls nothing.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int ToolBarID
        {
            get
            {
                return _ToolBarID;
            }
            set
            {
                // ToolBarID is required but not a key, and this setter writes only the scalar; it
                // does not itself touch the ToolBar reference below.
                OnToolBarIDChanging(value);
                ReportPropertyChanging("ToolBarID");
                _ToolBarID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToolBarID");
                OnToolBarIDChanged();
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
        public Nullable<int> LayoutID
        {
            get
            {
                return _LayoutID;
            }
            set
            {
                // LayoutID is an optional integer with no navigation property in this class.
                OnLayoutIDChanging(value);
                ReportPropertyChanging("LayoutID");
                _LayoutID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LayoutID");
                OnLayoutIDChanged();
            }
        }
        private Nullable<int> _LayoutID;
        partial void OnLayoutIDChanging(Nullable<int> value);
        partial void OnLayoutIDChanged();
    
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
                // The true argument admits null, so an unnamed item keeps Name null.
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
        public Nullable<byte> Position
        {
            get
            {
                return _Position;
            }
            set
            {
                OnPositionChanging(value);
                ReportPropertyChanging("Position");
                // Position is a nullable byte, so it is either null or in 0 through 255.
                _Position = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Position");
                OnPositionChanged();
            }
        }
        private Nullable<byte> _Position;
        partial void OnPositionChanging(Nullable<byte> value);
        partial void OnPositionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                // Type is required, so unlike Position it cannot be null, and it is written and
                // reported on every assignment without an equality check.
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private byte _Type;
        partial void OnTypeChanging(byte value);
        partial void OnTypeChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ToolBarItem_ToolBar", "ToolBar")]
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        public ToolBar ToolBar
        {
            get
            {
                // Reads the ToolBar end of FK_ToolBarItem_ToolBar, which is null when no related
                // toolbar is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ToolBar>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarItem_ToolBar", "ToolBar").Value;
            }
            // Writes the reference's Value directly, so null is passed on here.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ToolBar>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarItem_ToolBar", "ToolBar").Value = value;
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
                // Returns the EntityReference for the same association end, for callers that need
                // the reference rather than the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ToolBar>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarItem_ToolBar", "ToolBar");
            }
            set
            {
                // Null is ignored; only a non-null reference reaches InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ToolBar>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarItem_ToolBar", "ToolBar", value);
                }
            }
        }

        #endregion
    
    }
}
