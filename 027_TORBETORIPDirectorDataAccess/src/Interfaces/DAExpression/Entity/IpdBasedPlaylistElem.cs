/*
 * Defines an Entity Framework ObjectContext entity that holds one playlist element row. The row
 * has an integer key, a required link to a playlist item, and a long run of scalar columns, most
 * of them nullable. The static factory fills every column marked IsNullable=false, and callers set
 * the nullable ones afterwards through the properties. Each property setter writes its value
 * through StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged,
 * so the change tracker and any PropertyChanging or PropertyChanged listeners see every write. The
 * link to IpdBasedPlaylistItem lives in the framework's RelationshipManager rather than in a
 * field, and is reached either as the related entity or as its EntityReference. Because of the
 * DataContract and Serializable markings, every scalar and the relationship reference are carried
 * as data members when the object is serialized.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IpdBasedPlaylistElem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class IpdBasedPlaylistElem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new IpdBasedPlaylistElem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="ipdBasedPlaylistItemID">Initial value of the IpdBasedPlaylistItemID property.</param>
        /// <param name="typeBorneIn">Initial value of the TypeBorneIn property.</param>
        /// <param name="videoBorneIn">Initial value of the VideoBorneIn property.</param>
        /// <param name="audioBorneIn">Initial value of the AudioBorneIn property.</param>
        /// <param name="typeBorneOut">Initial value of the TypeBorneOut property.</param>
        /// <param name="videoBorneOut">Initial value of the VideoBorneOut property.</param>
        /// <param name="audioBorneOut">Initial value of the AudioBorneOut property.</param>
        /// <param name="speedN">Initial value of the SpeedN property.</param>
        /// <param name="speedD">Initial value of the SpeedD property.</param>
        /// <param name="videoEffectType">Initial value of the VideoEffectType property.</param>
        /// <param name="videoEffectDuration">Initial value of the VideoEffectDuration property.</param>
        /// <param name="audioEffectType">Initial value of the AudioEffectType property.</param>
        /// <param name="audioEffectDuration">Initial value of the AudioEffectDuration property.</param>
        /// <param name="sQLStatus">Initial value of the SQLStatus property.</param>
        /// <param name="elemType">Initial value of the ElemType property.</param>
        /// <param name="elemGuid">Initial value of the ElemGuid property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        /// <param name="askForThumbnail">Initial value of the AskForThumbnail property.</param>
        /// <param name="left">Initial value of the Left property.</param>
        /// <param name="right">Initial value of the Right property.</param>
        /// <param name="operationType">Initial value of the OperationType property.</param>
        public static IpdBasedPlaylistElem CreateIpdBasedPlaylistElem(global::System.Int32 id, global::System.Int32 ipdBasedPlaylistItemID, global::System.Byte typeBorneIn, global::System.Int32 videoBorneIn, global::System.Int32 audioBorneIn, global::System.Byte typeBorneOut, global::System.Int32 videoBorneOut, global::System.Int32 audioBorneOut, global::System.Int16 speedN, global::System.Int16 speedD, global::System.Byte videoEffectType, global::System.Int16 videoEffectDuration, global::System.Byte audioEffectType, global::System.Int16 audioEffectDuration, global::System.Byte sQLStatus, global::System.Byte elemType, global::System.Guid elemGuid, global::System.Guid guid, global::System.Boolean askForThumbnail, global::System.Int32 left, global::System.Int32 right, global::System.Byte operationType)
        {
            // Starts from the parameterless constructor, so each backing field holds its type's
            // default and each nullable column starts as null. Only the 22 columns marked
            // IsNullable=false are then assigned, and each goes through its public setter rather
            // than the field.
            IpdBasedPlaylistElem ipdBasedPlaylistElem = new IpdBasedPlaylistElem();
            // ID is written first through its guarded setter. For id 0 the new object's _ID
            // already equals 0, so the setter does nothing. For id 7 the setter reports Changing,
            // stores 7 and reports Changed.
            ipdBasedPlaylistElem.ID = id;
            // Only the parent item's key number is copied. The IpdBasedPlaylistItem navigation
            // property is not touched here, so no related entity is assigned or attached by the
            // factory.
            ipdBasedPlaylistElem.IpdBasedPlaylistItemID = ipdBasedPlaylistItemID;
            // TypeBorneIn and TypeBorneOut are bytes, so a caller holding an int must convert it
            // first. In an unchecked context 300 becomes 44 (300 minus 256); in a checked context
            // the same conversion throws OverflowException.
            ipdBasedPlaylistElem.TypeBorneIn = typeBorneIn;
            // The four Int32 Borne values are stored exactly as passed. No comparison between In
            // and Out values, or between video and audio values, happens in this method or in
            // their setters.
            ipdBasedPlaylistElem.VideoBorneIn = videoBorneIn;
            ipdBasedPlaylistElem.AudioBorneIn = audioBorneIn;
            ipdBasedPlaylistElem.TypeBorneOut = typeBorneOut;
            ipdBasedPlaylistElem.VideoBorneOut = videoBorneOut;
            ipdBasedPlaylistElem.AudioBorneOut = audioBorneOut;
            // SpeedN and SpeedD are written one after the other with no arithmetic between them.
            // The factory accepts any Int16 pair, zero and negative values included.
            ipdBasedPlaylistElem.SpeedN = speedN;
            ipdBasedPlaylistElem.SpeedD = speedD;
            // Each effect has a byte type, from 0 to 255, and an Int16 duration, up to 32767. The
            // pairs for video and audio are copied independently.
            ipdBasedPlaylistElem.VideoEffectType = videoEffectType;
            ipdBasedPlaylistElem.VideoEffectDuration = videoEffectDuration;
            ipdBasedPlaylistElem.AudioEffectType = audioEffectType;
            ipdBasedPlaylistElem.AudioEffectDuration = audioEffectDuration;
            // SQLStatus is required and lands on the row exactly as given; no value is derived or
            // defaulted here.
            ipdBasedPlaylistElem.SQLStatus = sQLStatus;
            // ElemType is one of the required byte columns. Its allowed codes are not listed
            // anywhere in this class, so any byte is accepted.
            ipdBasedPlaylistElem.ElemType = elemType;
            // ElemGuid and Guid are two separate required Guid columns. The factory takes both
            // from the caller and creates neither itself, so supplying distinct values is the
            // caller's job.
            ipdBasedPlaylistElem.ElemGuid = elemGuid;
            ipdBasedPlaylistElem.Guid = guid;
            // AskForThumbnail is the only required boolean. Passing false stores false explicitly,
            // which still counts as a written value for the change notifications.
            ipdBasedPlaylistElem.AskForThumbnail = askForThumbnail;
            // Left and Right are both required Int32 values. No ordering between them is checked,
            // so Left 10 with Right 3 is stored unchanged.
            ipdBasedPlaylistElem.Left = left;
            ipdBasedPlaylistElem.Right = right;
            // None of these setters reads another property, so the order of the assignments does
            // not change the final state; only the sequence of notifications differs.
            ipdBasedPlaylistElem.OperationType = operationType;
            // The object is returned detached: nothing here adds it to a context. Saving it needs
            // the caller to add or attach it, and until then the setters only raise the property
            // events.
            return ipdBasedPlaylistElem;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            // ID is the entity key, marked EntityKeyProperty=true. The change tracker identifies
            // this row by it, so two instances tracked by the same context can't share one ID.
            get
            {
                // Returns the stored key without touching the tracker. A fresh instance that was
                // not built by the factory reads 0 here.
                return _ID;
            }
            // This is the only setter in the class that compares old and new values before
            // reporting, because the key needs special handling.
            set
            {
                // The framework refuses to change a key property on an entity it is tracking as
                // unchanged or modified. Skipping the calls when the value is equal (for example,
                // writing 12 over 12) keeps a harmless re-assignment from reaching that check.
                if (_ID != value)
                {
                    // Must run before the field is written, so the tracker still sees the old key
                    // when it applies its rules for key changes.
                    ReportPropertyChanging("ID");
                    // For a plain Int32, SetValidValue returns the value unchanged, so 12 is
                    // stored as 12. The call keeps the key on the same write path as every other
                    // column.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Pairs with the Changing call above through the same member-name string. The
                    // tracker matches the two calls by that string, so renaming the property means
                    // changing both literals.
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing store for the key. It starts at 0, which the guard in the setter treats as the
        /// current value of a new instance.
        /// </summary>
        private global::System.Int32 _ID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> PlaylistElemNum
        {
            // PlaylistElemNum is an optional Int32 that is null on a new instance and is never set
            // by the factory. Unlike ID, it has no equality guard, so writing the same number
            // again still raises both notifications.
            get
            {
                return _PlaylistElemNum;
            }
            set
            {
                ReportPropertyChanging("PlaylistElemNum");
                // The column is declared IsNullable=true, so SetValidValue passes both numbers and
                // null straight through.
                _PlaylistElemNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlaylistElemNum");
            }
        }
        /// <summary>
        /// Null until assigned. Code that reads it must handle HasValue being false.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _PlaylistElemNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IpdBasedPlaylistItemID
        {
            // IpdBasedPlaylistItemID is the required number of the parent playlist item, and the
            // factory fills it. The same parent can also be reached as an object through the
            // FK_IpdBasedPlaylistElem_IpdBasedPlaylistItem relationship further down.
            get
            {
                return _IpdBasedPlaylistItemID;
            }
            set
            {
                // Has no equality guard, unlike ID. Re-assigning the same parent number still
                // reports Changing and Changed.
                ReportPropertyChanging("IpdBasedPlaylistItemID");
                _IpdBasedPlaylistItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IpdBasedPlaylistItemID");
            }
        }
        /// <summary>
        /// Defaults to 0 on a new instance. Nothing in this class checks that an item with that
        /// number exists.
        /// </summary>
        private global::System.Int32 _IpdBasedPlaylistItemID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClipLouthID
        {
            // ClipLouthID is an optional string. The name is used as it stands, and its content
            // isn't interpreted anywhere in this class.
            get
            {
                return _ClipLouthID;
            }
            set
            {
                ReportPropertyChanging("ClipLouthID");
                // The second argument to SetValidValue is the nullable flag. Passing true lets
                // null through; with false, the framework would throw a constraint exception on
                // null.
                _ClipLouthID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClipLouthID");
            }
        }
        /// <summary>
        /// Starts as null. No trimming or length check happens on write, so an empty string and
        /// null remain distinct stored values.
        /// </summary>
        private global::System.String _ClipLouthID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte TypeBorneIn
        {
            // TypeBorneIn is a required byte, so it only holds values from 0 to 255. Its allowed
            // codes are not listed in this class.
            get
            {
                return _TypeBorneIn;
            }
            set
            {
                ReportPropertyChanging("TypeBorneIn");
                // For a byte, SetValidValue returns the value as given. Range is enforced only by
                // the byte type itself.
                _TypeBorneIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeBorneIn");
            }
        }
        /// <summary>
        /// Zero until the factory or a caller writes it.
        /// </summary>
        private global::System.Byte _TypeBorneIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VideoBorneIn
        {
            // VideoBorneIn is a required Int32 written by the factory. Nothing relates it to
            // TypeBorneIn or AudioBorneIn when any of them changes.
            get
            {
                return _VideoBorneIn;
            }
            set
            {
                ReportPropertyChanging("VideoBorneIn");
                // Stored as passed, negative values included; the setter applies no clamp or
                // check.
                _VideoBorneIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoBorneIn");
            }
        }
        /// <summary>
        /// Defaults to 0 on a new instance.
        /// </summary>
        private global::System.Int32 _VideoBorneIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 AudioBorneIn
        {
            // AudioBorneIn is a required Int32 that sits alongside VideoBorneIn. The two are
            // written separately, and changing one leaves the other alone.
            get
            {
                return _AudioBorneIn;
            }
            set
            {
                ReportPropertyChanging("AudioBorneIn");
                // Any Int32, from -2147483648 to 2147483647, is accepted as is.
                _AudioBorneIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioBorneIn");
            }
        }
        /// <summary>
        /// Zero until assigned.
        /// </summary>
        private global::System.Int32 _AudioBorneIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte TypeBorneOut
        {
            // TypeBorneOut is the byte counterpart of TypeBorneIn on the Out side. The two are
            // independent, so they can differ or match freely.
            get
            {
                return _TypeBorneOut;
            }
            set
            {
                ReportPropertyChanging("TypeBorneOut");
                // Accepts any byte. A caller's int must fit in 0 to 255 before it reaches this
                // setter.
                _TypeBorneOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeBorneOut");
            }
        }
        /// <summary>
        /// Zero until assigned by the factory or a caller.
        /// </summary>
        private global::System.Byte _TypeBorneOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VideoBorneOut
        {
            // VideoBorneOut is a required Int32. No ordering against VideoBorneIn is kept, so In
            // 500 with Out 100 is stored unchanged.
            get
            {
                return _VideoBorneOut;
            }
            set
            {
                ReportPropertyChanging("VideoBorneOut");
                // Passed through SetValidValue without any range change.
                _VideoBorneOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoBorneOut");
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private global::System.Int32 _VideoBorneOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 AudioBorneOut
        {
            // AudioBorneOut is a required Int32, the Out counterpart of AudioBorneIn. As with the
            // video pair, nothing keeps the two ordered.
            get
            {
                return _AudioBorneOut;
            }
            set
            {
                ReportPropertyChanging("AudioBorneOut");
                // The value is written as given, and the notifications that follow carry only the
                // name AudioBorneOut.
                _AudioBorneOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioBorneOut");
            }
        }
        /// <summary>
        /// Zero on a new instance.
        /// </summary>
        private global::System.Int32 _AudioBorneOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 SpeedN
        {
            // SpeedN is a required Int16, holding values from -32768 to 32767. The class stores it
            // on its own and never combines it with SpeedD.
            get
            {
                return _SpeedN;
            }
            set
            {
                ReportPropertyChanging("SpeedN");
                // No range or sign check is applied beyond the Int16 type.
                _SpeedN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SpeedN");
            }
        }
        /// <summary>
        /// Zero until assigned.
        /// </summary>
        private global::System.Int16 _SpeedN;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 SpeedD
        {
            // SpeedD is a required Int16 stored separately from SpeedN. Any value, zero included,
            // is accepted, because no calculation in this class reads it.
            get
            {
                return _SpeedD;
            }
            set
            {
                ReportPropertyChanging("SpeedD");
                // Passed through unchanged; a caller that divides by this value must guard against
                // zero itself.
                _SpeedD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SpeedD");
            }
        }
        /// <summary>
        /// Zero on a new instance that was not built by the factory.
        /// </summary>
        private global::System.Int16 _SpeedD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte VideoEffectType
        {
            // VideoEffectType is a required byte, paired by name with VideoEffectDuration. The two
            // are not cross-checked when either one changes.
            get
            {
                return _VideoEffectType;
            }
            set
            {
                ReportPropertyChanging("VideoEffectType");
                // Accepts any value from 0 to 255.
                _VideoEffectType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoEffectType");
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private global::System.Byte _VideoEffectType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 VideoEffectDuration
        {
            // VideoEffectDuration is a required Int16, so it holds at most 32767. This class does
            // not define its unit.
            get
            {
                return _VideoEffectDuration;
            }
            set
            {
                ReportPropertyChanging("VideoEffectDuration");
                // Negative durations are accepted, since the setter does no validation of its own.
                _VideoEffectDuration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoEffectDuration");
            }
        }
        /// <summary>
        /// Zero until assigned.
        /// </summary>
        private global::System.Int16 _VideoEffectDuration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte AudioEffectType
        {
            // AudioEffectType is the audio counterpart of VideoEffectType: a required byte,
            // written independently of the video settings.
            get
            {
                return _AudioEffectType;
            }
            set
            {
                ReportPropertyChanging("AudioEffectType");
                // Stored exactly as given.
                _AudioEffectType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioEffectType");
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private global::System.Byte _AudioEffectType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 AudioEffectDuration
        {
            // AudioEffectDuration is a required Int16 that pairs with AudioEffectType. A duration
            // of 0 is accepted the same as any other value.
            get
            {
                return _AudioEffectDuration;
            }
            set
            {
                ReportPropertyChanging("AudioEffectDuration");
                // Passed through SetValidValue without any limit beyond the Int16 range.
                _AudioEffectDuration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioEffectDuration");
            }
        }
        /// <summary>
        /// Zero until the factory or a caller writes it.
        /// </summary>
        private global::System.Int16 _AudioEffectDuration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> StillMode
        {
            // StillMode is an optional byte: null means not set, and any of 0 to 255 is a stored
            // value. Null and 0 are distinct.
            get
            {
                return _StillMode;
            }
            set
            {
                ReportPropertyChanging("StillMode");
                // A nullable byte passes through unchanged, null included.
                _StillMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StillMode");
            }
        }
        /// <summary>
        /// Null on every new instance, because the factory does not assign it.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _StillMode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> StartMode
        {
            // StartMode is an optional byte that sits beside StartModeGPI and StartModeTime.
            // Setting one of them does not change the others.
            get
            {
                return _StartMode;
            }
            set
            {
                ReportPropertyChanging("StartMode");
                // Null or any byte value is accepted.
                _StartMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartMode");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _StartMode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> TransitionTimer
        {
            // TransitionTimer is an optional Int16. Null leaves it unset; otherwise it holds
            // -32768 to 32767 in units this class does not state.
            get
            {
                return _TransitionTimer;
            }
            set
            {
                ReportPropertyChanging("TransitionTimer");
                // No range check applies beyond the type.
                _TransitionTimer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransitionTimer");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _TransitionTimer;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte SQLStatus
        {
            // SQLStatus is a required byte that the factory sets. This class assigns no meaning to
            // its values and never changes it by itself when the entity is saved.
            get
            {
                return _SQLStatus;
            }
            set
            {
                ReportPropertyChanging("SQLStatus");
                // Stored as passed.
                _SQLStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SQLStatus");
            }
        }
        /// <summary>
        /// Zero on an instance that was not created through the factory.
        /// </summary>
        private global::System.Byte _SQLStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TrainDelayDuration
        {
            // TrainDelayDuration is an optional Int32, held separately from TrainDelay. Neither
            // value is derived from the other here.
            get
            {
                return _TrainDelayDuration;
            }
            set
            {
                ReportPropertyChanging("TrainDelayDuration");
                // Null and negative numbers are both accepted unchanged.
                _TrainDelayDuration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainDelayDuration");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _TrainDelayDuration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TrainDelay
        {
            // TrainDelay is an optional Int32. Assigning it does not touch TrainDelayDuration or
            // IsTrain.
            get
            {
                return _TrainDelay;
            }
            set
            {
                ReportPropertyChanging("TrainDelay");
                // Passed through as given.
                _TrainDelay = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainDelay");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _TrainDelay;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> StartModeGPI
        {
            // StartModeGPI is an optional byte, one of three start-related columns. The other two,
            // StartMode and StartModeTime, are stored independently.
            get
            {
                return _StartModeGPI;
            }
            set
            {
                ReportPropertyChanging("StartModeGPI");
                // Accepts null or any value from 0 to 255.
                _StartModeGPI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartModeGPI");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _StartModeGPI;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> StartModeTime
        {
            // StartModeTime is an optional Int64 whose units are not defined in this class.
            get
            {
                return _StartModeTime;
            }
            set
            {
                ReportPropertyChanging("StartModeTime");
                // Any Int64 value, or null, is stored unchanged.
                _StartModeTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartModeTime");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _StartModeTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Comment
        {
            // Comment is optional free text. It passes the nullable flag true, so null clears it
            // instead of raising an error.
            get
            {
                return _Comment;
            }
            set
            {
                ReportPropertyChanging("Comment");
                // No length limit is enforced here; any limit on the underlying column applies
                // only when changes are saved.
                _Comment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.String _Comment;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VideoTcIn
        {
            // VideoTcIn is an optional Int64. It is not linked to VideoTCInLTC, VideoTCInUSR or
            // VideoTCInPrimary, so writing one of them leaves the others unchanged.
            get
            {
                return _VideoTcIn;
            }
            set
            {
                ReportPropertyChanging("VideoTcIn");
                // Stored as given, with no conversion between formats.
                _VideoTcIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoTcIn");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _VideoTcIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AudioTcIn
        {
            // AudioTcIn is the audio counterpart of VideoTcIn: an optional Int64 held apart from
            // the other audio In columns.
            get
            {
                return _AudioTcIn;
            }
            set
            {
                ReportPropertyChanging("AudioTcIn");
                // Null or any Int64 is accepted.
                _AudioTcIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioTcIn");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AudioTcIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VideoTcOut
        {
            // VideoTcOut is an optional Int64. No check keeps it at or above VideoTcIn, so In 100
            // with Out 40 is stored as is.
            get
            {
                return _VideoTcOut;
            }
            set
            {
                ReportPropertyChanging("VideoTcOut");
                // Passed through unchanged.
                _VideoTcOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoTcOut");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _VideoTcOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AudioTcOut
        {
            // AudioTcOut is an optional Int64, the Out side of AudioTcIn, and is not kept in order
            // with it.
            get
            {
                return _AudioTcOut;
            }
            set
            {
                ReportPropertyChanging("AudioTcOut");
                // Any value, null included, is stored.
                _AudioTcOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioTcOut");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AudioTcOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte ElemType
        {
            // ElemType is a required byte that the factory sets. Which values are valid is not
            // defined in this class, so any byte is accepted.
            get
            {
                return _ElemType;
            }
            set
            {
                ReportPropertyChanging("ElemType");
                // Stored as passed.
                _ElemType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ElemType");
            }
        }
        /// <summary>
        /// Zero until assigned.
        /// </summary>
        private global::System.Byte _ElemType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> ForeColor_R
        {
            // ForeColor_R is one channel, 0 to 255, of a colour split over three nullable bytes.
            // Each channel is set alone, so R can hold 255 while G and B are still null.
            get
            {
                return _ForeColor_R;
            }
            set
            {
                ReportPropertyChanging("ForeColor_R");
                // Null or any byte is accepted; nothing ties this value to the G and B columns.
                _ForeColor_R = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ForeColor_R");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _ForeColor_R;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> ForeColor_G
        {
            // ForeColor_G is the second foreground channel. Like its siblings, it accepts null
            // independently.
            get
            {
                return _ForeColor_G;
            }
            set
            {
                ReportPropertyChanging("ForeColor_G");
                // Stored without any check against the other channels.
                _ForeColor_G = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ForeColor_G");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _ForeColor_G;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> ForeColor_B
        {
            // ForeColor_B completes the foreground triple. Code that builds a colour from the
            // three must decide what to do when any of them is null.
            get
            {
                return _ForeColor_B;
            }
            set
            {
                ReportPropertyChanging("ForeColor_B");
                // Passed through unchanged.
                _ForeColor_B = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ForeColor_B");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _ForeColor_B;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> BackColor_R
        {
            // BackColor_R is the first channel of the background colour. It is stored and nullable
            // in the same way as the foreground channels.
            get
            {
                return _BackColor_R;
            }
            set
            {
                ReportPropertyChanging("BackColor_R");
                // Any value from 0 to 255, or null, is accepted.
                _BackColor_R = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BackColor_R");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _BackColor_R;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> BackColor_G
        {
            // BackColor_G is the second background channel, written independently of R and B.
            get
            {
                return _BackColor_G;
            }
            set
            {
                ReportPropertyChanging("BackColor_G");
                // Stored as given.
                _BackColor_G = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BackColor_G");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _BackColor_G;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> BackColor_B
        {
            // BackColor_B is the third background channel. A full colour needs all three BackColor
            // values to be non-null.
            get
            {
                return _BackColor_B;
            }
            set
            {
                ReportPropertyChanging("BackColor_B");
                // Passed through without checks.
                _BackColor_B = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BackColor_B");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _BackColor_B;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TrainVideoTcInUsr
        {
            // TrainVideoTcInUsr is an optional Int64, one of four Train...Usr values (video and
            // audio, In and Out). None of them is derived from the others.
            get
            {
                return _TrainVideoTcInUsr;
            }
            set
            {
                ReportPropertyChanging("TrainVideoTcInUsr");
                // Stored as passed, null included.
                _TrainVideoTcInUsr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainVideoTcInUsr");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _TrainVideoTcInUsr;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TrainVideoTcOutUsr
        {
            // TrainVideoTcOutUsr is an optional Int64. Nothing orders it against
            // TrainVideoTcInUsr.
            get
            {
                return _TrainVideoTcOutUsr;
            }
            set
            {
                ReportPropertyChanging("TrainVideoTcOutUsr");
                // Any Int64 or null is accepted.
                _TrainVideoTcOutUsr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainVideoTcOutUsr");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _TrainVideoTcOutUsr;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TrainAudioTcInUsr
        {
            // TrainAudioTcInUsr is the audio In value of the Usr group, independent of the video
            // pair.
            get
            {
                return _TrainAudioTcInUsr;
            }
            set
            {
                ReportPropertyChanging("TrainAudioTcInUsr");
                // Passed through unchanged.
                _TrainAudioTcInUsr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainAudioTcInUsr");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _TrainAudioTcInUsr;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TrainAudioTcOutUsr
        {
            // TrainAudioTcOutUsr closes the Usr group. Like the others, it is optional and
            // unordered.
            get
            {
                return _TrainAudioTcOutUsr;
            }
            set
            {
                ReportPropertyChanging("TrainAudioTcOutUsr");
                // Stored as given.
                _TrainAudioTcOutUsr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainAudioTcOutUsr");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _TrainAudioTcOutUsr;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ThumbnailTCRefPath
        {
            // ThumbnailTCRefPath is an optional string stored as given. This class does not check
            // whether it refers to anything that exists.
            get
            {
                return _ThumbnailTCRefPath;
            }
            set
            {
                ReportPropertyChanging("ThumbnailTCRefPath");
                // The nullable flag true lets null clear the value.
                _ThumbnailTCRefPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThumbnailTCRefPath");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.String _ThumbnailTCRefPath;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ThumbnailLastQuery
        {
            // ThumbnailLastQuery is an optional DateTime, stored as given. Its Kind is not
            // changed, so the caller decides whether it holds local or UTC time.
            get
            {
                return _ThumbnailLastQuery;
            }
            set
            {
                ReportPropertyChanging("ThumbnailLastQuery");
                // SetValidValue passes a nullable DateTime through, null included.
                _ThumbnailLastQuery = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThumbnailLastQuery");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _ThumbnailLastQuery;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ElemGuid
        {
            // ElemGuid is a required Guid that the factory takes from the caller. The setter does
            // not generate a value of its own.
            get
            {
                return _ElemGuid;
            }
            set
            {
                ReportPropertyChanging("ElemGuid");
                // Stored exactly as passed; no uniqueness check happens in this class.
                _ElemGuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ElemGuid");
            }
        }
        /// <summary>
        /// Holds the Guid type's default until the factory or a caller assigns it.
        /// </summary>
        private global::System.Guid _ElemGuid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> NbRunLoop
        {
            // NbRunLoop is an optional Int16. Null leaves it unset, and any value from -32768 to
            // 32767 is otherwise stored.
            get
            {
                return _NbRunLoop;
            }
            set
            {
                ReportPropertyChanging("NbRunLoop");
                // No range check applies beyond the type.
                _NbRunLoop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbRunLoop");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _NbRunLoop;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> RecreateThumbnail
        {
            // RecreateThumbnail is a nullable flag with three states: true, false and null. The
            // required AskForThumbnail is a separate column and is not changed by this one.
            get
            {
                return _RecreateThumbnail;
            }
            set
            {
                ReportPropertyChanging("RecreateThumbnail");
                // Stored as given.
                _RecreateThumbnail = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecreateThumbnail");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Boolean> _RecreateThumbnail;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AssetItemID
        {
            // AssetItemID is an optional Int32. It is a plain column here, with no navigation
            // property behind it.
            get
            {
                return _AssetItemID;
            }
            set
            {
                ReportPropertyChanging("AssetItemID");
                // Null or any Int32 is accepted.
                _AssetItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemID");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _AssetItemID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> ClipStatus
        {
            // ClipStatus is an optional byte. It is independent of the required SQLStatus and of
            // the nullable Status column.
            get
            {
                return _ClipStatus;
            }
            set
            {
                ReportPropertyChanging("ClipStatus");
                // Passed through unchanged.
                _ClipStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClipStatus");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _ClipStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NameVirtual
        {
            // NameVirtual is an optional string stored separately from ClipName. Writing one does
            // not copy its value into the other.
            get
            {
                return _NameVirtual;
            }
            set
            {
                ReportPropertyChanging("NameVirtual");
                // Null is accepted because the nullable flag is true.
                _NameVirtual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NameVirtual");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _NameVirtual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> INVirtual
        {
            // INVirtual is an optional Int64 that sits with OUTVirtual. The pair is not checked
            // for order.
            get
            {
                return _INVirtual;
            }
            set
            {
                ReportPropertyChanging("INVirtual");
                // Stored as given.
                _INVirtual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INVirtual");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _INVirtual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> OUTVirtual
        {
            // OUTVirtual is an optional Int64, so OUTVirtual 10 with INVirtual 90 is stored
            // unchanged.
            get
            {
                return _OUTVirtual;
            }
            set
            {
                ReportPropertyChanging("OUTVirtual");
                // Passed through without checks.
                _OUTVirtual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OUTVirtual");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _OUTVirtual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> BoundariesMode
        {
            // BoundariesMode is an optional byte. Which codes it may hold is not defined in this
            // class.
            get
            {
                return _BoundariesMode;
            }
            set
            {
                ReportPropertyChanging("BoundariesMode");
                // Null or any value from 0 to 255 is accepted.
                _BoundariesMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BoundariesMode");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _BoundariesMode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VarID
        {
            // VarID is an optional string, kept separate from VirtualVarID. Neither is derived
            // from the other here.
            get
            {
                return _VarID;
            }
            set
            {
                ReportPropertyChanging("VarID");
                // Nullable flag true, so null is stored as null.
                _VarID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VarID");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _VarID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid Guid
        {
            // Guid is a second required Guid column, distinct from ElemGuid, and the factory sets
            // it. The property name matches the System.Guid type name, which is why the type is
            // written with the global:: prefix.
            get
            {
                return _Guid;
            }
            set
            {
                ReportPropertyChanging("Guid");
                // Stored exactly as passed.
                _Guid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
            }
        }
        /// <summary>
        /// Holds the Guid type's default until it is assigned.
        /// </summary>
        private global::System.Guid _Guid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Channel
        {
            // Channel is an optional Int32. Null means no channel has been stored.
            get
            {
                return _Channel;
            }
            set
            {
                ReportPropertyChanging("Channel");
                // Any Int32 or null is accepted.
                _Channel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Channel");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _Channel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomField1
        {
            // CustomField1 is the first of six optional string columns that this class treats
            // identically. It gives none of them a meaning.
            get
            {
                return _CustomField1;
            }
            set
            {
                ReportPropertyChanging("CustomField1");
                // Null is allowed because of the nullable flag true.
                _CustomField1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomField1");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _CustomField1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomField2
        {
            // CustomField2 is optional and stored independently of the other custom fields.
            get
            {
                return _CustomField2;
            }
            set
            {
                ReportPropertyChanging("CustomField2");
                // Passed through as given.
                _CustomField2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomField2");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.String _CustomField2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomField3
        {
            // CustomField3 is another optional free string; writing it raises notifications only
            // for this member.
            get
            {
                return _CustomField3;
            }
            set
            {
                ReportPropertyChanging("CustomField3");
                // Null or any string is accepted.
                _CustomField3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomField3");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.String _CustomField3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomField4
        {
            // CustomField4 is optional text with no validation in this class.
            get
            {
                return _CustomField4;
            }
            set
            {
                ReportPropertyChanging("CustomField4");
                // Stored as passed.
                _CustomField4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomField4");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _CustomField4;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomField5
        {
            // CustomField5 is optional, handled like the other five custom fields.
            get
            {
                return _CustomField5;
            }
            set
            {
                ReportPropertyChanging("CustomField5");
                // Nullable flag true, so null clears it.
                _CustomField5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomField5");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.String _CustomField5;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomField6
        {
            // CustomField6 is the last custom string column.
            get
            {
                return _CustomField6;
            }
            set
            {
                ReportPropertyChanging("CustomField6");
                // Passed through unchanged.
                _CustomField6 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomField6");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _CustomField6;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> FreezeMode
        {
            // FreezeMode is an optional byte. It is not coordinated with StillMode or StartMode.
            get
            {
                return _FreezeMode;
            }
            set
            {
                ReportPropertyChanging("FreezeMode");
                // Null or any value from 0 to 255 is accepted.
                _FreezeMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FreezeMode");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _FreezeMode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ThirdParty_ID
        {
            // ThirdParty_ID is an optional string identifier. Nothing in this class checks that it
            // is unique.
            get
            {
                return _ThirdParty_ID;
            }
            set
            {
                ReportPropertyChanging("ThirdParty_ID");
                // Stored as given; null is accepted.
                _ThirdParty_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThirdParty_ID");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _ThirdParty_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean AskForThumbnail
        {
            // AskForThumbnail is a required boolean that the factory sets. Unlike
            // RecreateThumbnail, it can't be null.
            get
            {
                return _AskForThumbnail;
            }
            set
            {
                ReportPropertyChanging("AskForThumbnail");
                // Stored as passed.
                _AskForThumbnail = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AskForThumbnail");
            }
        }
        /// <summary>
        /// False on an instance that was not created through the factory.
        /// </summary>
        private global::System.Boolean _AskForThumbnail;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Left
        {
            // Left is a required Int32. Nothing here relates it to Right, Level or NParentID, so
            // any combination is stored as given.
            get
            {
                return _Left;
            }
            set
            {
                ReportPropertyChanging("Left");
                // Stored without any bounds or ordering check.
                _Left = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Left");
            }
        }
        /// <summary>
        /// Zero until assigned.
        /// </summary>
        private global::System.Int32 _Left;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Right
        {
            // Right is a required Int32, written independently of Left.
            get
            {
                return _Right;
            }
            set
            {
                ReportPropertyChanging("Right");
                // Any Int32 is accepted.
                _Right = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Right");
            }
        }
        /// <summary>
        /// Zero on a new instance.
        /// </summary>
        private global::System.Int32 _Right;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> Level
        {
            // Level is an optional byte, so it holds 0 to 255 when set. It is not computed from
            // Left, Right or NParentID here.
            get
            {
                return _Level;
            }
            set
            {
                ReportPropertyChanging("Level");
                // Passed through unchanged.
                _Level = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Level");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _Level;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NParentID
        {
            // NParentID is an optional Int32. It is a plain number here, with no navigation
            // property and no check that the referenced row exists.
            get
            {
                return _NParentID;
            }
            set
            {
                ReportPropertyChanging("NParentID");
                // Null or any Int32 is accepted.
                _NParentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NParentID");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _NParentID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte OperationType
        {
            // OperationType is a required byte that the factory sets. Which codes are valid is not
            // defined in this class.
            get
            {
                return _OperationType;
            }
            set
            {
                ReportPropertyChanging("OperationType");
                // Stored as given.
                _OperationType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OperationType");
            }
        }
        /// <summary>
        /// Zero until assigned.
        /// </summary>
        private global::System.Byte _OperationType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsTrain
        {
            // IsTrain is a nullable flag kept apart from AssetItemIsTrain. Setting one doesn't
            // update the other.
            get
            {
                return _IsTrain;
            }
            set
            {
                ReportPropertyChanging("IsTrain");
                // True, false or null is stored as passed.
                _IsTrain = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsTrain");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Boolean> _IsTrain;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VideoTCInLTC
        {
            // VideoTCInLTC is an optional Int64, one of several video In values (Tc, LTC, USR,
            // Primary). No conversion runs between them.
            get
            {
                return _VideoTCInLTC;
            }
            set
            {
                ReportPropertyChanging("VideoTCInLTC");
                // Stored unchanged.
                _VideoTCInLTC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoTCInLTC");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _VideoTCInLTC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ProtectIn
        {
            // ProtectIn is an optional Int32 that pairs by name with ProtectOut. Neither value is
            // validated against the other.
            get
            {
                return _ProtectIn;
            }
            set
            {
                ReportPropertyChanging("ProtectIn");
                // Null or any Int32 is accepted.
                _ProtectIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProtectIn");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _ProtectIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ProtectOut
        {
            // ProtectOut is an optional Int32, the Out side of ProtectIn. Nothing keeps the pair
            // in order.
            get
            {
                return _ProtectOut;
            }
            set
            {
                ReportPropertyChanging("ProtectOut");
                // Passed through as given.
                _ProtectOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProtectOut");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _ProtectOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NbFileHi
        {
            // NbFileHi is one of six optional Int32 counts (NbFileHi, NbFileLO, NbXTHI, NbXTLO and
            // the two Offline values). None of them is computed from the others here.
            get
            {
                return _NbFileHi;
            }
            set
            {
                ReportPropertyChanging("NbFileHi");
                // Stored as passed, negative values included.
                _NbFileHi = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbFileHi");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _NbFileHi;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NbFileLO
        {
            // NbFileLO is an optional Int32, written separately from NbFileHi.
            get
            {
                return _NbFileLO;
            }
            set
            {
                ReportPropertyChanging("NbFileLO");
                // Null or any Int32 is accepted.
                _NbFileLO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbFileLO");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _NbFileLO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NbXTHI
        {
            // NbXTHI is an optional Int32 with no relation to the NbFile values enforced here.
            get
            {
                return _NbXTHI;
            }
            set
            {
                ReportPropertyChanging("NbXTHI");
                // Passed through unchanged.
                _NbXTHI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbXTHI");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _NbXTHI;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NbXTLO
        {
            // NbXTLO is an optional Int32, the LO companion of NbXTHI, stored on its own.
            get
            {
                return _NbXTLO;
            }
            set
            {
                ReportPropertyChanging("NbXTLO");
                // Stored as given.
                _NbXTLO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbXTLO");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _NbXTLO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NbFileHIOffline
        {
            // NbFileHIOffline is an optional Int32. It is not required to stay at or below
            // NbFileHi.
            get
            {
                return _NbFileHIOffline;
            }
            set
            {
                ReportPropertyChanging("NbFileHIOffline");
                // Any Int32 or null is accepted.
                _NbFileHIOffline = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbFileHIOffline");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _NbFileHIOffline;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NbFileLOOffline
        {
            // NbFileLOOffline is an optional Int32, kept independently of NbFileLO.
            get
            {
                return _NbFileLOOffline;
            }
            set
            {
                ReportPropertyChanging("NbFileLOOffline");
                // Passed through unchanged.
                _NbFileLOOffline = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbFileLOOffline");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _NbFileLOOffline;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TrainVideoTCINPrimary
        {
            // TrainVideoTCINPrimary is an optional Int64 in the Train...Primary group. It is
            // stored separately from the Train...Usr values.
            get
            {
                return _TrainVideoTCINPrimary;
            }
            set
            {
                ReportPropertyChanging("TrainVideoTCINPrimary");
                // Stored as given.
                _TrainVideoTCINPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainVideoTCINPrimary");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _TrainVideoTCINPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TrainAudioTCINPrimary
        {
            // TrainAudioTCINPrimary is the audio In value of the Primary group, independent of the
            // video one.
            get
            {
                return _TrainAudioTCINPrimary;
            }
            set
            {
                ReportPropertyChanging("TrainAudioTCINPrimary");
                // Null or any Int64 is accepted.
                _TrainAudioTCINPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainAudioTCINPrimary");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _TrainAudioTCINPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TrainVideoTCOUTPrimary
        {
            // TrainVideoTCOUTPrimary is an optional Int64, with no ordering kept against
            // TrainVideoTCINPrimary.
            get
            {
                return _TrainVideoTCOUTPrimary;
            }
            set
            {
                ReportPropertyChanging("TrainVideoTCOUTPrimary");
                // Passed through unchanged.
                _TrainVideoTCOUTPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainVideoTCOUTPrimary");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _TrainVideoTCOUTPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TrainAudioTCOUTPrimary
        {
            // TrainAudioTCOUTPrimary closes the Primary group. Like the others, it is optional and
            // unchecked.
            get
            {
                return _TrainAudioTCOUTPrimary;
            }
            set
            {
                ReportPropertyChanging("TrainAudioTCOUTPrimary");
                // Stored as passed.
                _TrainAudioTCOUTPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrainAudioTCOUTPrimary");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _TrainAudioTCOUTPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsBlackClip
        {
            // IsBlackClip is a nullable flag. Null is kept distinct from false, so readers need to
            // decide how to treat an unset value.
            get
            {
                return _IsBlackClip;
            }
            set
            {
                ReportPropertyChanging("IsBlackClip");
                // True, false or null is stored as given.
                _IsBlackClip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsBlackClip");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Boolean> _IsBlackClip;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AudioTCInLTC
        {
            // AudioTCInLTC is an optional Int64. It is independent of AudioTcIn, AudioTCInUSR and
            // AudioTCInPrimary.
            get
            {
                return _AudioTCInLTC;
            }
            set
            {
                ReportPropertyChanging("AudioTCInLTC");
                // Stored unchanged.
                _AudioTCInLTC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioTCInLTC");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AudioTCInLTC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AudioTCOutLTC
        {
            // AudioTCOutLTC is the Out counterpart of AudioTCInLTC, with no ordering between them.
            get
            {
                return _AudioTCOutLTC;
            }
            set
            {
                ReportPropertyChanging("AudioTCOutLTC");
                // Null or any Int64 is accepted.
                _AudioTCOutLTC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioTCOutLTC");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AudioTCOutLTC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AudioTCInUSR
        {
            // AudioTCInUSR is an optional Int64. Its spelling differs from the Train...Usr
            // columns, so each name string must match its own property exactly.
            get
            {
                return _AudioTCInUSR;
            }
            set
            {
                ReportPropertyChanging("AudioTCInUSR");
                // Passed through as given.
                _AudioTCInUSR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioTCInUSR");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AudioTCInUSR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AudioTCOutUSR
        {
            // AudioTCOutUSR is the Out value of the USR pair for audio.
            get
            {
                return _AudioTCOutUSR;
            }
            set
            {
                ReportPropertyChanging("AudioTCOutUSR");
                // Stored without checks.
                _AudioTCOutUSR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioTCOutUSR");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AudioTCOutUSR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AudioTCInPrimary
        {
            // AudioTCInPrimary is an optional Int64, separate from TrainAudioTCINPrimary even
            // though the names are close.
            get
            {
                return _AudioTCInPrimary;
            }
            set
            {
                ReportPropertyChanging("AudioTCInPrimary");
                // Null or any Int64 is accepted.
                _AudioTCInPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioTCInPrimary");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AudioTCInPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AudioTCOutPrimary
        {
            // AudioTCOutPrimary is the Out side of the audio Primary pair. It is not kept in order
            // against the In side.
            get
            {
                return _AudioTCOutPrimary;
            }
            set
            {
                ReportPropertyChanging("AudioTCOutPrimary");
                // Stored as given.
                _AudioTCOutPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioTCOutPrimary");
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AudioTCOutPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AssetItemCamera
        {
            // AssetItemCamera is an optional string stored separately from AssetItemCameraName.
            // The class does not keep the two consistent.
            get
            {
                return _AssetItemCamera;
            }
            set
            {
                ReportPropertyChanging("AssetItemCamera");
                // Null is allowed via the nullable flag true.
                _AssetItemCamera = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AssetItemCamera");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _AssetItemCamera;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AssetID
        {
            // AssetID is an optional Int32, stored independently of AssetItemID and
            // AssetItemLsmID.
            get
            {
                return _AssetID;
            }
            set
            {
                ReportPropertyChanging("AssetID");
                // Passed through unchanged.
                _AssetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetID");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _AssetID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsVirtualClip
        {
            // IsVirtualClip is a nullable flag. It does not clear or fill NameVirtual, INVirtual
            // or OUTVirtual when it changes.
            get
            {
                return _IsVirtualClip;
            }
            set
            {
                ReportPropertyChanging("IsVirtualClip");
                // True, false or null is stored as given.
                _IsVirtualClip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsVirtualClip");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Boolean> _IsVirtualClip;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> AssetItemPrimaryType
        {
            // AssetItemPrimaryType is an optional byte whose codes are not defined in this class.
            get
            {
                return _AssetItemPrimaryType;
            }
            set
            {
                ReportPropertyChanging("AssetItemPrimaryType");
                // Any value from 0 to 255, or null, is accepted.
                _AssetItemPrimaryType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemPrimaryType");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _AssetItemPrimaryType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> VideoFormat
        {
            // VideoFormat is an optional byte. This class neither lists nor checks its values.
            get
            {
                return _VideoFormat;
            }
            set
            {
                ReportPropertyChanging("VideoFormat");
                // Stored as passed.
                _VideoFormat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoFormat");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _VideoFormat;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LsmSerialNum
        {
            // LsmSerialNum is an optional Int32, kept as a plain number.
            get
            {
                return _LsmSerialNum;
            }
            set
            {
                ReportPropertyChanging("LsmSerialNum");
                // Null or any Int32 is accepted.
                _LsmSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmSerialNum");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _LsmSerialNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VideoTCInUSR
        {
            // VideoTCInUSR is an optional Int64 in the USR group for video. It is not linked to
            // VideoTcIn.
            get
            {
                return _VideoTCInUSR;
            }
            set
            {
                ReportPropertyChanging("VideoTCInUSR");
                // Passed through unchanged.
                _VideoTCInUSR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoTCInUSR");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _VideoTCInUSR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VideoTCInPrimary
        {
            // VideoTCInPrimary is an optional Int64, held separately from TrainVideoTCINPrimary.
            get
            {
                return _VideoTCInPrimary;
            }
            set
            {
                ReportPropertyChanging("VideoTCInPrimary");
                // Stored as given.
                _VideoTCInPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoTCInPrimary");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _VideoTCInPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VideoTCOutLTC
        {
            // VideoTCOutLTC is the Out value matching VideoTCInLTC. No ordering is enforced
            // between them.
            get
            {
                return _VideoTCOutLTC;
            }
            set
            {
                ReportPropertyChanging("VideoTCOutLTC");
                // Null or any Int64 is accepted.
                _VideoTCOutLTC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoTCOutLTC");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _VideoTCOutLTC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VideoTCOutPrimary
        {
            // VideoTCOutPrimary is the Out counterpart of VideoTCInPrimary.
            get
            {
                return _VideoTCOutPrimary;
            }
            set
            {
                ReportPropertyChanging("VideoTCOutPrimary");
                // Stored unchanged.
                _VideoTCOutPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoTCOutPrimary");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _VideoTCOutPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VideoTCOutUSR
        {
            // VideoTCOutUSR is the Out counterpart of VideoTCInUSR.
            get
            {
                return _VideoTCOutUSR;
            }
            set
            {
                ReportPropertyChanging("VideoTCOutUSR");
                // Passed through as given.
                _VideoTCOutUSR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoTCOutUSR");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _VideoTCOutUSR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClipName
        {
            // ClipName is an optional string, separate from NameVirtual and ClipLouthID. None of
            // the three is copied into another.
            get
            {
                return _ClipName;
            }
            set
            {
                ReportPropertyChanging("ClipName");
                // The nullable flag true lets null be stored.
                _ClipName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClipName");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.String _ClipName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> LimitINPrimary
        {
            // LimitINPrimary is an optional Int64, one of six Limit values (Primary, LTC and USER,
            // each with In and Out). This class does not check the stored time values against any
            // of them.
            get
            {
                return _LimitINPrimary;
            }
            set
            {
                ReportPropertyChanging("LimitINPrimary");
                // Stored as given.
                _LimitINPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitINPrimary");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _LimitINPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> LimitOUTPrimary
        {
            // LimitOUTPrimary is the Out limit of the Primary pair. Nothing orders it against
            // LimitINPrimary.
            get
            {
                return _LimitOUTPrimary;
            }
            set
            {
                ReportPropertyChanging("LimitOUTPrimary");
                // Null or any Int64 is accepted.
                _LimitOUTPrimary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitOUTPrimary");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _LimitOUTPrimary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> LimitInLTC
        {
            // LimitInLTC is an optional Int64 in the LTC limit pair.
            get
            {
                return _LimitInLTC;
            }
            set
            {
                ReportPropertyChanging("LimitInLTC");
                // Passed through unchanged.
                _LimitInLTC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitInLTC");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _LimitInLTC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> LimitOutLTC
        {
            // LimitOutLTC is the Out side of the LTC limits; In 500 with Out 200 is stored without
            // complaint.
            get
            {
                return _LimitOutLTC;
            }
            set
            {
                ReportPropertyChanging("LimitOutLTC");
                // Stored as given.
                _LimitOutLTC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitOutLTC");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _LimitOutLTC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> LimitOutUSER
        {
            // LimitOutUSER is an optional Int64. It is declared before LimitInUSER, which has no
            // effect, because neither setter reads the other.
            get
            {
                return _LimitOutUSER;
            }
            set
            {
                ReportPropertyChanging("LimitOutUSER");
                // Any Int64 or null is accepted.
                _LimitOutUSER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitOutUSER");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _LimitOutUSER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> LimitInUSER
        {
            // LimitInUSER is the In side of the USER limits.
            get
            {
                return _LimitInUSER;
            }
            set
            {
                ReportPropertyChanging("LimitInUSER");
                // Stored unchanged.
                _LimitInUSER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitInUSER");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _LimitInUSER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> VideoOffsetTCIn
        {
            // VideoOffsetTCIn is an optional Int32, unlike the Int64 time columns. A caller
            // copying a 64-bit value into it must ensure the value fits in 32 bits.
            get
            {
                return _VideoOffsetTCIn;
            }
            set
            {
                ReportPropertyChanging("VideoOffsetTCIn");
                // Stored as given, negative values included.
                _VideoOffsetTCIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoOffsetTCIn");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _VideoOffsetTCIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> VideoOffsetTCOut
        {
            // VideoOffsetTCOut is an optional Int32, the Out counterpart of VideoOffsetTCIn.
            get
            {
                return _VideoOffsetTCOut;
            }
            set
            {
                ReportPropertyChanging("VideoOffsetTCOut");
                // Passed through unchanged.
                _VideoOffsetTCOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoOffsetTCOut");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _VideoOffsetTCOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AudioOffsetTCIn
        {
            // AudioOffsetTCIn is an optional Int32 offset for audio, independent of the video
            // offsets.
            get
            {
                return _AudioOffsetTCIn;
            }
            set
            {
                ReportPropertyChanging("AudioOffsetTCIn");
                // Null or any Int32 is accepted.
                _AudioOffsetTCIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioOffsetTCIn");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _AudioOffsetTCIn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AudioOffsetTCOut
        {
            // AudioOffsetTCOut closes the four offset columns; like the others, it is optional and
            // unchecked.
            get
            {
                return _AudioOffsetTCOut;
            }
            set
            {
                ReportPropertyChanging("AudioOffsetTCOut");
                // Stored as given.
                _AudioOffsetTCOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioOffsetTCOut");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _AudioOffsetTCOut;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> AssetItemIsTrain
        {
            // AssetItemIsTrain is a nullable flag stored apart from IsTrain. The two can disagree.
            get
            {
                return _AssetItemIsTrain;
            }
            set
            {
                ReportPropertyChanging("AssetItemIsTrain");
                // True, false or null is stored unchanged.
                _AssetItemIsTrain = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemIsTrain");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Boolean> _AssetItemIsTrain;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AssetItemDisplayLsmKey
        {
            // AssetItemDisplayLsmKey is an optional string whose content is not parsed here.
            get
            {
                return _AssetItemDisplayLsmKey;
            }
            set
            {
                ReportPropertyChanging("AssetItemDisplayLsmKey");
                // Null passes because of the nullable flag true.
                _AssetItemDisplayLsmKey = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AssetItemDisplayLsmKey");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.String _AssetItemDisplayLsmKey;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> FillKeyType
        {
            // FillKeyType is an optional byte whose codes are not listed in this class.
            get
            {
                return _FillKeyType;
            }
            set
            {
                ReportPropertyChanging("FillKeyType");
                // Any value from 0 to 255, or null, is accepted.
                _FillKeyType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillKeyType");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _FillKeyType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AudioTCDuration
        {
            // AudioTCDuration is stored, not computed. AudioTcIn 100 with AudioTcOut 250 leaves it
            // untouched rather than setting it to 150, so it must be assigned separately.
            get
            {
                return _AudioTCDuration;
            }
            set
            {
                ReportPropertyChanging("AudioTCDuration");
                // Stored as given.
                _AudioTCDuration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioTCDuration");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AudioTCDuration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VideoTCDuration
        {
            // VideoTCDuration is a stored Int64 as well. Changing any video In or Out value does
            // not recalculate it.
            get
            {
                return _VideoTCDuration;
            }
            set
            {
                ReportPropertyChanging("VideoTCDuration");
                // Passed through unchanged.
                _VideoTCDuration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoTCDuration");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _VideoTCDuration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UmID
        {
            // UmID is an optional string that this class does not check for format or uniqueness.
            get
            {
                return _UmID;
            }
            set
            {
                ReportPropertyChanging("UmID");
                // Null is accepted via the nullable flag true.
                _UmID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UmID");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.String _UmID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VirtualVarID
        {
            // VirtualVarID is an optional string held separately from VarID.
            get
            {
                return _VirtualVarID;
            }
            set
            {
                ReportPropertyChanging("VirtualVarID");
                // Stored as given.
                _VirtualVarID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualVarID");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _VirtualVarID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> AssetItemMode
        {
            // AssetItemMode is an optional byte whose allowed values are not defined in this
            // class.
            get
            {
                return _AssetItemMode;
            }
            set
            {
                ReportPropertyChanging("AssetItemMode");
                // Null or any byte is accepted.
                _AssetItemMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemMode");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _AssetItemMode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AssetItemLsmID
        {
            // AssetItemLsmID is an optional Int32, independent of AssetItemID and LsmSerialNum.
            get
            {
                return _AssetItemLsmID;
            }
            set
            {
                ReportPropertyChanging("AssetItemLsmID");
                // Passed through unchanged.
                _AssetItemLsmID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemLsmID");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _AssetItemLsmID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AssetItemCameraName
        {
            // AssetItemCameraName is an optional string that is not synchronised with
            // AssetItemCamera.
            get
            {
                return _AssetItemCameraName;
            }
            set
            {
                ReportPropertyChanging("AssetItemCameraName");
                // Null is allowed by the nullable flag true.
                _AssetItemCameraName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AssetItemCameraName");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.String _AssetItemCameraName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> AssetItemOnlineStatus
        {
            // AssetItemOnlineStatus is an optional byte, separate from ClipStatus and Status.
            get
            {
                return _AssetItemOnlineStatus;
            }
            set
            {
                ReportPropertyChanging("AssetItemOnlineStatus");
                // Stored as given.
                _AssetItemOnlineStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemOnlineStatus");
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _AssetItemOnlineStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> Status
        {
            // Status is the last scalar column: an optional byte, distinct from the required
            // SQLStatus.
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                // Null or any value from 0 to 255 is accepted.
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _Status;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_IpdBasedPlaylistElem_IpdBasedPlaylistItem", "IpdBasedPlaylistItem")]
        public IpdBasedPlaylistItem IpdBasedPlaylistItem
        {
            // Navigation to the parent IpdBasedPlaylistItem. It has no backing field, because the
            // RelationshipManager holds the reference. XmlIgnore and SoapIgnore keep it out of XML
            // and SOAP output, while DataMember still carries it in data-contract serialization.
            get
            {
                // The relationship and role are found through the full relationship name string
                // plus the role name. If either string doesn't match the model, the lookup throws
                // instead of returning null. Value is null when no related item is present in
                // memory, and whether reading it triggers a load depends on the context's
                // lazy-loading setting.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistElem_IpdBasedPlaylistItem", "IpdBasedPlaylistItem").Value;
            }
            // Assigning Value links this element to the given item, and assigning null removes the
            // link. The change goes through the relationship manager rather than through
            // IpdBasedPlaylistItemID directly.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistElem_IpdBasedPlaylistItem", "IpdBasedPlaylistItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<IpdBasedPlaylistItem> IpdBasedPlaylistItemReference
        {
            // Exposes the EntityReference wrapper for the same relationship, which gives access to
            // Load and to the related key. Browsable(false) hides it from designer property grids.
            get
            {
                // Returns the reference object itself rather than its Value. Reading it therefore
                // never yields the related entity directly, and calling Load on it is how the
                // parent is fetched explicitly.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistElem_IpdBasedPlaylistItem", "IpdBasedPlaylistItem");
            }
            // This setter only supports rebuilding a reference, for example when a deserializer
            // hands one over. It does not replace the current parent the way assigning
            // IpdBasedPlaylistItem does.
            set
            {
                // Null is ignored and leaves the existing reference in place. A non-null reference
                // is handed to InitializeRelatedReference, which the framework accepts only while
                // this entity is not tracked by a context.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistElem_IpdBasedPlaylistItem", "IpdBasedPlaylistItem", value);
                }
            }
        }

        #endregion
    }
}
