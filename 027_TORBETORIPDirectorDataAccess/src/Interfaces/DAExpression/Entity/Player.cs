/*
 * Player is an Entity Framework entity with an integer key, a nullable name, several nullable int
 * and byte columns and a one-to-many link to PlayerItem. Each scalar setter wraps its field write
 * between ReportPropertyChanging and ReportPropertyChanged, so a tracking ObjectContext records
 * the new value and PropertyChanged listeners are notified. The PlayerItem collection has no
 * backing field. It lives in the RelationshipManager under the same relationship name that
 * PlayerItem.Player uses, so adding an item on one side shows up on the other.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity 
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true makes DataContractSerializer write each object once and refer back to it
    /// after that, so the Player to PlayerItem to Player cycle serializes without endless
    /// recursion.
    /// </summary>
    [Serializable, DataContract(IsReference=true), EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Player")]
    public class Player : EntityObject
    {
        /// <summary>
        /// Sets only the non-nullable key, so every nullable property starts as null. The new
        /// object stays detached until it is added to or attached to a context.
        /// </summary>
        public static Player CreatePlayer(int id)
        {
            return new Player { ID = id };
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Only a differing value is reported, so assigning the current ID again raises no
                // notification. Entity Framework rejects key changes on an entity it tracks, and
                // this guard keeps same-value assignments clear of that check.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // Non-key setters report every assignment, even of the current value. On a tracked
                // entity, setting Name to what it already holds still marks the property modified.
                this.ReportPropertyChanging("Name");
                // The second argument true declares the column nullable, so null is stored. With
                // false, SetValidValue would throw on null.
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? MSListID
        {
            get
            {
                return this._MSListID;
            }
            set
            {
                this.ReportPropertyChanging("MSListID");
                this._MSListID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MSListID");
            }
        }
        private int? _MSListID;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte? MSListPos
        {
            get
            {
                return this._MSListPos;
            }
            set
            {
                this.ReportPropertyChanging("MSListPos");
                this._MSListPos = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MSListPos");
            }
        }
        private byte? _MSListPos;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte? MSListType
        {
            get
            {
                return this._MSListType;
            }
            set
            {
                this.ReportPropertyChanging("MSListType");
                this._MSListType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MSListType");
            }
        }
        private byte? _MSListType;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte? MSUnsync
        {
            get
            {
                return this._MSUnsync;
            }
            set
            {
                this.ReportPropertyChanging("MSUnsync");
                this._MSUnsync = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MSUnsync");
            }
        }
        private byte? _MSUnsync;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? FillKeyID
        {
            get
            {
                return this._FillKeyID;
            }
            set
            {
                this.ReportPropertyChanging("FillKeyID");
                this._FillKeyID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FillKeyID");
            }
        }
        private int? _FillKeyID;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte? FillKeyType
        {
            get
            {
                return this._FillKeyType;
            }
            set
            {
                this.ReportPropertyChanging("FillKeyType");
                this._FillKeyType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FillKeyType");
            }
        }
        private byte? _FillKeyType;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte? FillKeyPos
        {
            get
            {
                return this._FillKeyPos;
            }
            set
            {
                this.ReportPropertyChanging("FillKeyPos");
                this._FillKeyPos = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FillKeyPos");
            }
        }
        private byte? _FillKeyPos;

        [XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__PlayerIte__Playe__4A98EAB6", "PlayerItem")]
        public EntityCollection<PlayerItem> PlayerItem
        {
            get
            {
                // The full relationship name is the model namespace joined by a dot to
                // FK__PlayerIte__Playe__4A98EAB6, and PlayerItem is the role of the far end. Both
                // strings must match those used by PlayerItem's navigation properties for the two
                // ends to meet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PlayerItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__PlayerIte__Playe__4A98EAB6", "PlayerItem");
            }
            set
            {
                // A null assignment is ignored, which leaves the manager's collection in place. A
                // non-null one, such as DataContractSerializer supplies when it rebuilds this
                // DataMember, is handed to InitializeRelatedCollection as this end's collection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PlayerItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__PlayerIte__Playe__4A98EAB6", "PlayerItem", value);
                }
            }
        }
    }
}
