/*
 * Holds one VtrBatchItem entity for change tracking under Entity Framework's ObjectContext. It is
 * keyed by ID alone and carries its scalar columns and its links to Users, VtrBatchItemKeyword and
 * VtrBatchItemSendTo. Scalar setters notify the tracker before and after storing the value through
 * StructuralObject.SetValidValue. Navigation properties hold no data of their own: each asks the
 * RelationshipManager for the reference or collection named by an association string.
 * CreateVtrBatchItem fills every non-nullable column and leaves the seven nullable ones null. The
 * keyword and send-to collections share their association names with the VtrBatchItem reference on
 * those classes, so each pair describes one relationship from both ends.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity. This lets the
    /// cycle from an item to its keywords or send-to rows and back to the item serialize without
    /// endless recursion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="VtrBatchItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class VtrBatchItem : EntityObject
    {

        /// <summary>
        /// All fifteen non-nullable columns are parameters. ErrorMessage, DigitizePosition, UmID,
        /// VarID, ClipNameFormatString, UsePostfixNameCounter and Guardband stay null. The
        /// initializer runs each setter, so SetValidValue rejects a null clipName or tapeID before
        /// the object is returned.
        /// </summary>
        public static VtrBatchItem CreateVtrBatchItem(global::System.Int32 id, global::System.Int32 vtrBatchListID, global::System.Int32 userID, global::System.Int16 position, global::System.String clipName, global::System.String tapeID, global::System.Byte level, global::System.Byte type, global::System.Int64 tcIn, global::System.Int64 tcOut, global::System.Int32 duration, global::System.Byte status, global::System.Byte videoFormat, global::System.Byte job, global::System.Byte primaryTC)
        {
            return new VtrBatchItem {ID = id, VtrBatchListID = vtrBatchListID, UserID = userID, Position = position, ClipName = clipName, TapeID = tapeID, Level = level, Type = type, TcIn = tcIn, TcOut = tcOut, Duration = duration, Status = status, VideoFormat = videoFormat, Job = job, PrimaryTC = primaryTC};
        }

        /// <summary>
        /// _ID is the only key member. Only the ID setter compares before reporting, so assigning
        /// the current ID raises no notifications. Every other scalar setter in this class reports
        /// on each assignment, even one that repeats the current value.
        /// </summary>
        private Int32 _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// VtrBatchListID is stored as a plain integer with no navigation property in this class,
        /// so setting it changes only the column value.
        /// </summary>
        private Int32 _VtrBatchListID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Int32 VtrBatchListID
        {
            get
            {
                return _VtrBatchListID;
            }
            set
            {
                ReportPropertyChanging("VtrBatchListID");
                _VtrBatchListID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VtrBatchListID");
            }
        }
        private Int32 _UserID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Int32 UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
            }
        }
        /// <summary>
        /// Position is an Int16, so a caller converting from int must stay within -32768 to 32767.
        /// Otherwise the cast wraps, or throws in a checked context.
        /// </summary>
        private Int16 _Position;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Int16 Position
        {
            get
            {
                return _Position;
            }
            set
            {
                ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Position");
            }
        }
        /// <summary>
        /// ClipName and TapeID are required strings. SetValidValue with false throws on null, but
        /// an empty string is accepted.
        /// </summary>
        private String _ClipName;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public String ClipName
        {
            get
            {
                return _ClipName;
            }
            set
            {
                ReportPropertyChanging("ClipName");
                _ClipName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ClipName");
            }
        }
        private String _TapeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public String TapeID
        {
            get
            {
                return _TapeID;
            }
            set
            {
                ReportPropertyChanging("TapeID");
                _TapeID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TapeID");
            }
        }
        /// <summary>
        /// Level, Type, Status, VideoFormat, Job and PrimaryTC are bytes. Each is stored as given,
        /// with no range other than the 0 to 255 of Byte.
        /// </summary>
        private Byte _Level;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Byte Level
        {
            get
            {
                return _Level;
            }
            set
            {
                ReportPropertyChanging("Level");
                _Level = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Level");
            }
        }
        private Byte _Type;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
            }
        }
        /// <summary>
        /// TcIn and TcOut are 64-bit and Duration is 32-bit. Each setter stores its value on its
        /// own, so nothing in this class ties Duration to the span between TcIn and TcOut.
        /// </summary>
        private Int64 _TcIn;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Int64 TcIn
        {
            get
            {
                return _TcIn;
            }
            set
            {
                ReportPropertyChanging("TcIn");
                _TcIn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TcIn");
            }
        }
        private Int64 _TcOut;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Int64 TcOut
        {
            get
            {
                return _TcOut;
            }
            set
            {
                ReportPropertyChanging("TcOut");
                _TcOut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TcOut");
            }
        }
        private Int32 _Duration;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Int32 Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                ReportPropertyChanging("Duration");
                _Duration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Duration");
            }
        }
        private Byte _Status;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        private Byte _VideoFormat;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Byte VideoFormat
        {
            get
            {
                return _VideoFormat;
            }
            set
            {
                ReportPropertyChanging("VideoFormat");
                _VideoFormat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoFormat");
            }
        }
        /// <summary>
        /// Passing true lets SetValidValue accept null, matching IsNullable = true. UmID, VarID and
        /// ClipNameFormatString use the same pairing.
        /// </summary>
        private String _ErrorMessage;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public String ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            {
                ReportPropertyChanging("ErrorMessage");
                _ErrorMessage = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ErrorMessage");
            }
        }

        /// <summary>
        /// The Nullable&lt;Int16&gt; overload of SetValidValue stores null as no value. Guardband
        /// and UsePostfixNameCounter behave the same way.
        /// </summary>
        private Nullable<Int16> _DigitizePosition;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Int16> DigitizePosition
        {
            get
            {
                return _DigitizePosition;
            }
            set
            {
                ReportPropertyChanging("DigitizePosition");
                _DigitizePosition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitizePosition");
            }
        }
        private String _UmID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public String UmID
        {
            get
            {
                return _UmID;
            }
            set
            {
                ReportPropertyChanging("UmID");
                _UmID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UmID");
            }
        }
        private String _VarID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public String VarID
        {
            get
            {
                return _VarID;
            }
            set
            {
                ReportPropertyChanging("VarID");
                _VarID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VarID");
            }
        }
        private Byte _Job;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Byte Job
        {
            get
            {
                return _Job;
            }
            set
            {
                ReportPropertyChanging("Job");
                _Job = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Job");
            }
        }
        private Byte _PrimaryTC;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Byte PrimaryTC
        {
            get
            {
                return _PrimaryTC;
            }
            set
            {
                ReportPropertyChanging("PrimaryTC");
                _PrimaryTC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrimaryTC");
            }
        }
        private String _ClipNameFormatString;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public String ClipNameFormatString
        {
            get
            {
                return _ClipNameFormatString;
            }
            set
            {
                ReportPropertyChanging("ClipNameFormatString");
                _ClipNameFormatString = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClipNameFormatString");
            }
        }
        /// <summary>
        /// UsePostfixNameCounter has three states, true, false and null. An item built by
        /// CreateVtrBatchItem holds null.
        /// </summary>
        private Nullable<Boolean> _UsePostfixNameCounter;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> UsePostfixNameCounter
        {
            get
            {
                return _UsePostfixNameCounter;
            }
            set
            {
                ReportPropertyChanging("UsePostfixNameCounter");
                _UsePostfixNameCounter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsePostfixNameCounter");
            }
        }
        private Nullable<Int16> _Guardband;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Int16> Guardband
        {
            get
            {
                return _Guardband;
            }
            set
            {
                ReportPropertyChanging("Guardband");
                _Guardband = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guardband");
            }
        }
        /// <summary>
        /// The EntityReference form gives access to the related Users' key and to loading.
        /// Browsable(false) hides it from property grids. The getter asks the RelationshipManager
        /// on every call instead of caching the reference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                // The association string is the model namespace plus the association name. It must
                // match the EdmRelationshipNavigationPropertyAttribute on Users below, or the
                // lookup in the relationship metadata fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItem_Users", "Users");
            }
            set
            {
                // A null value is ignored. A non-null one goes to InitializeRelatedReference,
                // which binds a reference created outside the manager, such as one rebuilt during
                // deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItem_Users", "Users", value);
                }
            }
        }
        /// <summary>
        /// Users reads and writes the Value of the same reference that UsersReference returns.
        /// Setting Users to null clears the link, while setting UsersReference to null does
        /// nothing. XmlIgnore and SoapIgnore keep it out of XML and SOAP output, and DataMember
        /// keeps it in the data contract.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchItem_Users", "Users")]
        public Users Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItem_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItem_Users", "Users").Value = value;
            }
        }

        /// <summary>
        /// This uses the same FK_VtrBatchItemKeyword_VtrBatchItem association as
        /// VtrBatchItemKeyword.VtrBatchItem. Adding a keyword row here and setting that row's
        /// VtrBatchItem are two views of one relationship, which the framework keeps in step.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchItemKeyword_VtrBatchItem", "VtrBatchItemKeyword")]
        public EntityCollection<VtrBatchItemKeyword> VtrBatchItemKeyword
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VtrBatchItemKeyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_VtrBatchItem", "VtrBatchItemKeyword");
            }
            set
            {
                // Null is ignored, so assignment cannot detach the collection.
                // InitializeRelatedCollection binds a collection built elsewhere, for example by
                // the serializer.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VtrBatchItemKeyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_VtrBatchItem", "VtrBatchItemKeyword", value);
                }
            }
        }

        /// <summary>
        /// This is the many end of FK_VtrBatchItemSendTo_VtrBatchItem, whose single end is
        /// VtrBatchItemSendTo.VtrBatchItem. Its setter follows the same null rule as the keyword
        /// collection above.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchItemSendTo_VtrBatchItem", "VtrBatchItemSendTo")]
        public EntityCollection<VtrBatchItemSendTo> VtrBatchItemSendTo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VtrBatchItemSendTo>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemSendTo_VtrBatchItem", "VtrBatchItemSendTo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VtrBatchItemSendTo>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemSendTo_VtrBatchItem", "VtrBatchItemSendTo", value);
                }
            }
        }

        /// <summary>
        /// Users1 is a collection of Users reached through the VtrBatchItemGroup association. It is
        /// a different association from FK_VtrBatchItem_Users, which backs the single Users
        /// reference.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "VtrBatchItemGroup", "Users")]
        public EntityCollection<Users> Users1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.VtrBatchItemGroup", "Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.VtrBatchItemGroup", "Users", value);
                }
            }
        }
    }
}
