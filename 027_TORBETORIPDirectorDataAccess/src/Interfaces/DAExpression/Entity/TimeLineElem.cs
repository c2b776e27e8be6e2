/*
 * Holds one element row as an Entity Framework EntityObject with no navigation properties, keyed
 * by the single int ID. Alongside the key it holds required TrackID, ClipLouthID, IRQIn, TCIn,
 * TCOut, TcTypeTransmitted, Status and SQLStatus, plus many optional members. CreateTimeLineElem
 * fills the nine non-nullable members through their setters and leaves every Nullable<T> and
 * nullable string at null. Each setter runs ReportPropertyChanging, SetValidValue and
 * ReportPropertyChanged in that order. Only the ID setter compares with the current value first,
 * so every other assignment counts as an edit even when the value is unchanged.
 */
#pragma warning disable 1591

using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="TimeLineElem")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class TimeLineElem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TimeLineElem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="trackID">Initial value of the TrackID property.</param>
        /// <param name="clipLouthID">Initial value of the ClipLouthID property.</param>
        /// <param name="iRQIn">Initial value of the IRQIn property.</param>
        /// <param name="tCIn">Initial value of the TCIn property.</param>
        /// <param name="tCOut">Initial value of the TCOut property.</param>
        /// <param name="tcTypeTransmitted">Initial value of the TcTypeTransmitted property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="sQLStatus">Initial value of the SQLStatus property.</param>
        public static TimeLineElem CreateTimeLineElem(int id, int trackID, string clipLouthID, int iRQIn, long tCIn, long tCOut, byte tcTypeTransmitted, short status, byte sQLStatus)
        {
            // No setter reads another property, so these assignments can run in any order. The
            // object was created just above and has no listeners yet, so the notifications reach
            // no one.
            TimeLineElem timeLineElem = new TimeLineElem();
            // With id 0 the key guard skips the notification, because the field already holds 0;
            // any other id is reported.
            timeLineElem.ID = id;
            timeLineElem.TrackID = trackID;
            // ClipLouthID passes through SetValidValue(value, false), so a null clipLouthID throws
            // a ConstraintException here and no object is returned. An empty string is accepted.
            timeLineElem.ClipLouthID = clipLouthID;
            timeLineElem.IRQIn = iRQIn;
            // TCIn and TCOut are stored exactly as given, and nothing in this class relates one to
            // the other; TCIn 500 with TCOut 100 is stored as passed.
            timeLineElem.TCIn = tCIn;
            timeLineElem.TCOut = tCOut;
            // tcTypeTransmitted and sQLStatus are bytes, so the type holds them to 0–255. Status
            // is a short, ranging from -32768 to 32767.
            timeLineElem.TcTypeTransmitted = tcTypeTransmitted;
            timeLineElem.Status = status;
            timeLineElem.SQLStatus = sQLStatus;
            return timeLineElem;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the only key member here, and its setter alone skips unchanged values.
                // Entity Framework refuses edits to key members of a tracked entity, so
                // reassigning the same ID stays silent.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field of the entity key. As an int, it holds 0 on an instance made with new.
        /// </summary>
        private int _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TrackID
        {
            get
            {
                return _TrackID;
            }
            set
            {
                    // There is no equality check here, so writing TrackID 12 over 12 still raises
                    // PropertyChanging and PropertyChanged and counts as a modification.
                    this.ReportPropertyChanging("TrackID");
                    _TrackID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TrackID");
            }
        }
        private int _TrackID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> LsmElemNum
        {
            get
            {
                return _LsmElemNum;
            }
            set
            {
                    // A Nullable<int>, which SetValidValue passes through unchanged, so assigning
                    // null clears the value rather than storing 0.
                    this.ReportPropertyChanging("LsmElemNum");
                    _LsmElemNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LsmElemNum");
            }
        }
        private Nullable<int> _LsmElemNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ClipLouthID
        {
            get
            {
                return _ClipLouthID;
            }
            set
            {
                    this.ReportPropertyChanging("ClipLouthID");
                    // The false argument marks the string as required. A null value throws a
                    // ConstraintException after ReportPropertyChanging has already run, but before
                    // the field is written and before ReportPropertyChanged.
                    _ClipLouthID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("ClipLouthID");
            }
        }
        /// <summary>
        /// On an instance made with new rather than the factory, this stays null until a non-null
        /// value is assigned.
        /// </summary>
        private string _ClipLouthID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IRQIn
        {
            get
            {
                return _IRQIn;
            }
            set
            {
                    this.ReportPropertyChanging("IRQIn");
                    // A plain int with no range check from SetValidValue, so negative values are
                    // stored too.
                    _IRQIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IRQIn");
            }
        }
        private int _IRQIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long TCIn
        {
            get
            {
                return _TCIn;
            }
            set
            {
                    this.ReportPropertyChanging("TCIn");
                    // Stored as a 64-bit long, unlike the int IRQIn, so it can hold values well
                    // past int.MaxValue (2147483647).
                    _TCIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TCIn");
            }
        }
        private long _TCIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long TCOut
        {
            get
            {
                return _TCOut;
            }
            set
            {
                    this.ReportPropertyChanging("TCOut");
                    // Updating TCIn and then TCOut raises two separate changing/changed pairs, so
                    // a listener sees TCIn already updated while TCOut still holds its old value.
                    _TCOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TCOut");
            }
        }
        private long _TCOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte TcTypeTransmitted
        {
            get
            {
                return _TcTypeTransmitted;
            }
            set
            {
                    this.ReportPropertyChanging("TcTypeTransmitted");
                    // A byte, so a caller holding a wider number must cast it first. In an
                    // unchecked context, 300 cast to byte becomes 44 before it reaches this
                    // setter.
                    _TcTypeTransmitted = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TcTypeTransmitted");
            }
        }
        private byte _TcTypeTransmitted;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Label
        {
            get
            {
                return _Label;
            }
            set
            {
                    this.ReportPropertyChanging("Label");
                    // The true argument allows null, so Label can be cleared. Unlike the
                    // ClipLouthID setter, this one never throws for any string value.
                    _Label = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("Label");
            }
        }
        private string _Label;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> Muted
        {
            get
            {
                return _Muted;
            }
            set
            {
                    this.ReportPropertyChanging("Muted");
                    // Nullable<byte>, so null and each value from 0 to 255 are separate states;
                    // nothing here turns null into 0.
                    _Muted = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Muted");
            }
        }
        private Nullable<byte> _Muted;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> SpeedN
        {
            get
            {
                return _SpeedN;
            }
            set
            {
                    this.ReportPropertyChanging("SpeedN");
                    // SpeedN and SpeedD are independent nullable shorts. Either may be null while
                    // the other holds a value, and nothing here ties the two together.
                    _SpeedN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SpeedN");
            }
        }
        private Nullable<short> _SpeedN;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> SpeedD
        {
            get
            {
                return _SpeedD;
            }
            set
            {
                    this.ReportPropertyChanging("SpeedD");
                    _SpeedD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SpeedD");
            }
        }
        private Nullable<short> _SpeedD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> ForeGroundColor_R
        {
            get
            {
                return _ForeGroundColor_R;
            }
            set
            {
                    this.ReportPropertyChanging("ForeGroundColor_R");
                    // The three ForeGroundColor channels are separate nullable bytes, each 0–255
                    // or null. Setting all three raises three changing/changed pairs, and a partly
                    // set colour such as R 255, G null, B 0 is stored as is.
                    _ForeGroundColor_R = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ForeGroundColor_R");
            }
        }
        private Nullable<byte> _ForeGroundColor_R;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> ForeGroundColor_G
        {
            get
            {
                return _ForeGroundColor_G;
            }
            set
            {
                    this.ReportPropertyChanging("ForeGroundColor_G");
                    _ForeGroundColor_G = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ForeGroundColor_G");
            }
        }
        private Nullable<byte> _ForeGroundColor_G;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> ForeGroundColor_B
        {
            get
            {
                return _ForeGroundColor_B;
            }
            set
            {
                    this.ReportPropertyChanging("ForeGroundColor_B");
                    _ForeGroundColor_B = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ForeGroundColor_B");
            }
        }
        private Nullable<byte> _ForeGroundColor_B;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> BackGroundColor_R
        {
            get
            {
                return _BackGroundColor_R;
            }
            set
            {
                    this.ReportPropertyChanging("BackGroundColor_R");
                    // The BackGroundColor channels follow the same rules as the ForeGroundColor
                    // ones and are set independently of them.
                    _BackGroundColor_R = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BackGroundColor_R");
            }
        }
        private Nullable<byte> _BackGroundColor_R;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> BackGroundColor_G
        {
            get
            {
                return _BackGroundColor_G;
            }
            set
            {
                    this.ReportPropertyChanging("BackGroundColor_G");
                    _BackGroundColor_G = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BackGroundColor_G");
            }
        }
        private Nullable<byte> _BackGroundColor_G;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> BackGroundColor_B
        {
            get
            {
                return _BackGroundColor_B;
            }
            set
            {
                    this.ReportPropertyChanging("BackGroundColor_B");
                    _BackGroundColor_B = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BackGroundColor_B");
            }
        }
        private Nullable<byte> _BackGroundColor_B;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> OldElemPlsID
        {
            get
            {
                return _OldElemPlsID;
            }
            set
            {
                    this.ReportPropertyChanging("OldElemPlsID");
                    // This value is stored as given and is not checked here against any other
                    // entity.
                    _OldElemPlsID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("OldElemPlsID");
            }
        }
        private Nullable<int> _OldElemPlsID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> Synchro
        {
            get
            {
                return _Synchro;
            }
            set
            {
                    this.ReportPropertyChanging("Synchro");
                    _Synchro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Synchro");
            }
        }
        private Nullable<int> _Synchro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short Status
        {
            get
            {
                return _Status;
            }
            set
            {
                    this.ReportPropertyChanging("Status");
                    // Required by the factory, but an instance made with new holds 0 until it is
                    // set.
                    _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Status");
            }
        }
        private short _Status;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> EffectType
        {
            get
            {
                return _EffectType;
            }
            set
            {
                    this.ReportPropertyChanging("EffectType");
                    // EffectType, EffectDuration and EffectPos are each optional and set
                    // independently. Nothing here requires them to be filled together.
                    _EffectType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("EffectType");
            }
        }
        private Nullable<byte> _EffectType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> EffectDuration
        {
            get
            {
                return _EffectDuration;
            }
            set
            {
                    this.ReportPropertyChanging("EffectDuration");
                    _EffectDuration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("EffectDuration");
            }
        }
        private Nullable<short> _EffectDuration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> EffectPos
        {
            get
            {
                return _EffectPos;
            }
            set
            {
                    this.ReportPropertyChanging("EffectPos");
                    _EffectPos = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("EffectPos");
            }
        }
        private Nullable<short> _EffectPos;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SynchronizeGUID
        {
            get
            {
                return _SynchronizeGUID;
            }
            set
            {
                    this.ReportPropertyChanging("SynchronizeGUID");
                    // Kept as a nullable string rather than a Guid, so any text is stored without
                    // a format check, and null is allowed.
                    _SynchronizeGUID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("SynchronizeGUID");
            }
        }
        private string _SynchronizeGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LsmID
        {
            get
            {
                return _LsmID;
            }
            set
            {
                    this.ReportPropertyChanging("LsmID");
                    // LsmID, LsmElemNum and LsmSerialNum are separate optional members, and none
                    // of them is checked against the others here.
                    _LsmID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("LsmID");
            }
        }
        private string _LsmID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> LsmSerialNum
        {
            get
            {
                return _LsmSerialNum;
            }
            set
            {
                    this.ReportPropertyChanging("LsmSerialNum");
                    _LsmSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LsmSerialNum");
            }
        }
        private Nullable<int> _LsmSerialNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte SQLStatus
        {
            get
            {
                return _SQLStatus;
            }
            set
            {
                    this.ReportPropertyChanging("SQLStatus");
                    // A required byte set by the factory. Like every non-key member, it is
                    // reported on each assignment, even an unchanged one.
                    _SQLStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SQLStatus");
            }
        }
        private byte _SQLStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> ToMove
        {
            get
            {
                return _ToMove;
            }
            set
            {
                    this.ReportPropertyChanging("ToMove");
                    // A null here stays null rather than becoming 0, so readers must handle
                    // HasValue being false.
                    _ToMove = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ToMove");
            }
        }
        private Nullable<byte> _ToMove;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> UserType
        {
            get
            {
                return _UserType;
            }
            set
            {
                    this.ReportPropertyChanging("UserType");
                    _UserType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UserType");
            }
        }
        private Nullable<byte> _UserType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> FieldShortIn
        {
            get
            {
                return _FieldShortIn;
            }
            set
            {
                    this.ReportPropertyChanging("FieldShortIn");
                    // FieldShortIn and FieldShortOut are independent nullable ints, and no
                    // relation between them is enforced here.
                    _FieldShortIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("FieldShortIn");
            }
        }
        private Nullable<int> _FieldShortIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> FieldShortOut
        {
            get
            {
                return _FieldShortOut;
            }
            set
            {
                    this.ReportPropertyChanging("FieldShortOut");
                    _FieldShortOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("FieldShortOut");
            }
        }
        private Nullable<int> _FieldShortOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> FreezeMode
        {
            get
            {
                return _FreezeMode;
            }
            set
            {
                    this.ReportPropertyChanging("FreezeMode");
                    // FreezeMode and TCFrozen are set independently, so either can be null while
                    // the other holds a value.
                    _FreezeMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("FreezeMode");
            }
        }
        private Nullable<byte> _FreezeMode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> TCFrozen
        {
            get
            {
                return _TCFrozen;
            }
            set
            {
                    this.ReportPropertyChanging("TCFrozen");
                    // TCFrozen is a Nullable<long>, the same 64-bit width as TCIn and TCOut.
                    _TCFrozen = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TCFrozen");
            }
        }
        /// <summary>
        /// As a Nullable&lt;long&gt;, this starts as null on any new instance, including one
        /// returned by CreateTimeLineElem.
        /// </summary>
        private Nullable<long> _TCFrozen;

        #endregion

    }
    #endregion

    #pragma warning restore 1591
}
