/*
 * PlayerItem is an Entity Framework entity keyed by the pair LsmSerialNum and Num. It holds
 * required byte, int, bool and Guid columns, several nullable ones, a one-to-many link to
 * GroupPlayerRessource and a many-to-one link back to Player. Scalar setters bracket each write
 * with ReportPropertyChanging and ReportPropertyChanged for the change tracker and PropertyChanged
 * listeners. The navigation properties keep no fields; all three work through the
 * RelationshipManager. Player and PlayerReference go through the same EntityReference, so a change
 * made through either one is seen by the other and by Player.PlayerItem.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity 
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true lets the back-reference from PlayerItem to Player serialize as a reference
    /// to an object already written, rather than as a new copy.
    /// </summary>
    [Serializable, DataContract(IsReference=true), EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="PlayerItem")]
    public class PlayerItem : EntityObject
    {
        /// <summary>
        /// Takes one argument for each of the eight non-nullable properties, so an item built here
        /// already has a value for every column that may not be null. The nullable ones, such as
        /// Name, Online and RollGroupID, start as null.
        /// </summary>
        public static PlayerItem CreatePlayerItem(int lsmSerialNum, byte num, int playerID, byte mode, byte role, bool hasAlreadyBeenOnline, Guid guid, bool timelineLocked)
        {
            return new PlayerItem { LsmSerialNum = lsmSerialNum, Num = num, PlayerID = playerID, Mode = mode, Role = role, HasAlreadyBeenOnline = hasAlreadyBeenOnline, Guid = guid, TimelineLocked = timelineLocked };
        }

        /// <summary>
        /// LsmSerialNum and Num together form the entity key. Two items may share a serial number
        /// as long as their Num differs, for example serial 100 with Num 1 and serial 100 with Num
        /// 2.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int LsmSerialNum
        {
            get
            {
                return this._LsmSerialNum;
            }
            set
            {
                // The guard skips notification when the key value is unchanged, since a tracked
                // entity's key may not be modified.
                if (this._LsmSerialNum != value)
                {
                    this.ReportPropertyChanging("LsmSerialNum");
                    this._LsmSerialNum = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LsmSerialNum");
                }
            }
        }
        private int _LsmSerialNum;

        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public byte Num
        {
            get
            {
                return this._Num;
            }
            set
            {
                if (this._Num != value)
                {
                    this.ReportPropertyChanging("Num");
                    this._Num = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Num");
                }
            }
        }
        private byte _Num;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // Non-key setters report every assignment, even of the current value, so a tracked
                // item is marked modified whenever one of them is set.
                this.ReportPropertyChanging("Name");
                // True marks the column nullable, so null passes SetValidValue. The same holds for
                // PlayerLiveTrainCamera.
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte? Online
        {
            get
            {
                return this._Online;
            }
            set
            {
                this.ReportPropertyChanging("Online");
                this._Online = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Online");
            }
        }
        private byte? _Online;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int PlayerID
        {
            get
            {
                return this._PlayerID;
            }
            set
            {
                this.ReportPropertyChanging("PlayerID");
                this._PlayerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PlayerID");
            }
        }
        private int _PlayerID;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public byte Mode
        {
            get
            {
                return this._Mode;
            }
            set
            {
                this.ReportPropertyChanging("Mode");
                // SetValidValue passes non-nullable value types through unchanged, so any byte
                // from 0 to 255 is stored; no range check applies to Mode or Role.
                this._Mode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Mode");
            }
        }
        private byte _Mode;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public byte Role
        {
            get
            {
                return this._Role;
            }
            set
            {
                this.ReportPropertyChanging("Role");
                this._Role = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Role");
            }
        }
        private byte _Role;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? PlayerLiveTrainLsmSN
        {
            get
            {
                return this._PlayerLiveTrainLsmSN;
            }
            set
            {
                this.ReportPropertyChanging("PlayerLiveTrainLsmSN");
                this._PlayerLiveTrainLsmSN = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PlayerLiveTrainLsmSN");
            }
        }
        private int? _PlayerLiveTrainLsmSN;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string PlayerLiveTrainCamera
        {
            get
            {
                return this._PlayerLiveTrainCamera;
            }
            set
            {
                this.ReportPropertyChanging("PlayerLiveTrainCamera");
                this._PlayerLiveTrainCamera = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PlayerLiveTrainCamera");
            }
        }
        private string _PlayerLiveTrainCamera;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte? PgmPrvMode
        {
            get
            {
                return this._PgmPrvMode;
            }
            set
            {
                this.ReportPropertyChanging("PgmPrvMode");
                this._PgmPrvMode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PgmPrvMode");
            }
        }
        private byte? _PgmPrvMode;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool HasAlreadyBeenOnline
        {
            get
            {
                return this._HasAlreadyBeenOnline;
            }
            set
            {
                this.ReportPropertyChanging("HasAlreadyBeenOnline");
                // HasAlreadyBeenOnline and TimelineLocked are non-nullable bools, so they hold
                // false until set unless the factory supplied a value.
                this._HasAlreadyBeenOnline = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HasAlreadyBeenOnline");
            }
        }
        private bool _HasAlreadyBeenOnline;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public bool? AsWillRunLog
        {
            get
            {
                return this._AsWillRunLog;
            }
            set
            {
                this.ReportPropertyChanging("AsWillRunLog");
                this._AsWillRunLog = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AsWillRunLog");
            }
        }
        private bool? _AsWillRunLog;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public Guid Guid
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
        private Guid _Guid;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte? RollGroupID
        {
            get
            {
                return this._RollGroupID;
            }
            set
            {
                this.ReportPropertyChanging("RollGroupID");
                this._RollGroupID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RollGroupID");
            }
        }
        private byte? _RollGroupID;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte? IndexChannel
        {
            get
            {
                return this._IndexChannel;
            }
            set
            {
                this.ReportPropertyChanging("IndexChannel");
                this._IndexChannel = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IndexChannel");
            }
        }
        private byte? _IndexChannel;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool TimelineLocked
        {
            get
            {
                return this._TimelineLocked;
            }
            set
            {
                this.ReportPropertyChanging("TimelineLocked");
                this._TimelineLocked = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimelineLocked");
            }
        }
        private bool _TimelineLocked;

        /// <summary>
        /// XmlIgnore and SoapIgnore leave this collection out of XML and SOAP output, while
        /// DataMember keeps it in DataContract serialization.
        /// </summary>
        [DataMember, SoapIgnore, XmlIgnore, EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_GroupPlayerRessource_Player", "GroupPlayerRessource")]
        public EntityCollection<GroupPlayerRessource> GroupPlayerRessource
        {
            get
            {
                // The collection is looked up by the full relationship name, the model namespace
                // plus FK_GroupPlayerRessource_Player, and by the far role GroupPlayerRessource.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GroupPlayerRessource>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Player", "GroupPlayerRessource");
            }
            set
            {
                // Null is ignored, so the getter keeps its collection. A non-null collection, as
                // supplied by DataContractSerializer, is installed through
                // InitializeRelatedCollection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GroupPlayerRessource>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Player", "GroupPlayerRessource", value);
                }
            }
        }

        /// <summary>
        /// Uses the same relationship as Player.PlayerItem with the role Player, so this is the
        /// single-valued end of that one-to-many link.
        /// </summary>
        [DataMember, XmlIgnore, SoapIgnore, EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__PlayerIte__Playe__4A98EAB6", "Player")]
        public Player Player
        {
            get
            {
                // Returns the Value of the EntityReference, which is null when no Player is
                // related or the related Player has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Player>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__PlayerIte__Playe__4A98EAB6", "Player").Value;
            }
            // Assigning Value relates this item to the given Player and replaces any previous one,
            // while null removes the link. The PlayerItem collections of both players change to
            // match.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Player>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__PlayerIte__Playe__4A98EAB6", "Player").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so callers can call Load or read EntityKey without
        /// going through Value. Browsable(false) hides it from property grids and designers.
        /// </summary>
        [DataMember, Browsable(false)]
        public EntityReference<Player> PlayerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Player>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__PlayerIte__Playe__4A98EAB6", "Player");
            }
            set
            {
                // Null is ignored. A non-null reference, as supplied during deserialization, is
                // installed through InitializeRelatedReference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Player>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__PlayerIte__Playe__4A98EAB6", "Player", value);
                }
            }
        }
    }
}
