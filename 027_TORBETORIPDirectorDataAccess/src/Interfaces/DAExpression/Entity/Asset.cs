using System;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    [Serializable]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Asset")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Asset : System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Builds a new, unattached Asset and assigns exactly the eleven properties whose mapping
        /// says IsNullable=false, so nothing required by the model is left unset; every nullable
        /// scalar stays null and every navigation property starts empty. Each assignment goes
        /// through the public setter, so the partial hooks and change reports run, but with no
        /// context attached nothing is recorded yet. The caller still has to add the returned
        /// object to a context before it can be saved.
        /// </summary>
        public static Asset CreateAsset(int id, byte fillAndKeyType, byte interestLevel, byte videoFormat, byte primaryType, global::System.Guid guid, global::System.DateTime creationDate, global::System.DateTime insertedDate, bool askForThumbnail, byte contentType, bool replaceByHiresThumbnail)
        {
            // The parameterless constructor leaves every backing field at its CLR default, which
            // matters for the ID assignment just below.
            Asset asset = new Asset();
            // The ID setter skips equal values and _ID starts at 0, so CreateAsset(0, ...) runs no
            // ID hook and reports nothing for ID, whereas CreateAsset(5, ...) calls
            // OnIDChanging(5), both reports and OnIDChanged.
            asset.ID = id;
            asset.FillAndKeyType = fillAndKeyType;
            asset.InterestLevel = interestLevel;
            asset.VideoFormat = videoFormat;
            asset.PrimaryType = primaryType;
            // Guid is non-nullable, so every caller must supply one; the factory neither generates
            // nor checks it.
            asset.Guid = guid;
            // Both dates are stored exactly as passed; nothing here compares CreationDate with
            // InsertedDate or fills either from the clock.
            asset.CreationDate = creationDate;
            asset.InsertedDate = insertedDate;
            asset.AskForThumbnail = askForThumbnail;
            asset.ContentType = contentType;
            asset.ReplaceByHiresThumbnail = replaceByHiresThumbnail;
            // The caller gets the only reference to the new object; no context or collection holds
            // it yet.
            return asset;
        }

        #region Primitive Properties

        /// <summary>
        /// EntityKeyProperty=true makes ID the entity key, so the object context identifies and
        /// matches tracked Asset instances by this value, and two instances with the same ID cannot
        /// both be attached to one context.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only this setter compares before writing. Entity Framework rejects a reported
                // change to a key property of an entity it already tracks outside the Added state,
                // so this guard lets code reassign the current ID without error; assigning a
                // different ID to such a tracked Asset still fails inside ReportPropertyChanging.
                if (_ID != value)
                {
                    // OnIDChanging sees the incoming value while _ID still holds the old one; if
                    // no other part of the partial class implements it, the language drops the
                    // call entirely.
                    OnIDChanging(value);
                    // Reports the pending change under the exact mapped property name; the string
                    // must match the property, or the change tracker cannot find the member.
                    ReportPropertyChanging("ID");
                    // The field is written only between the two reports, so observers of the
                    // "changing" report still see the old value and observers of the "changed"
                    // report see the new one.
                    _ID = StructuralObject.SetValidValue(value);
                    // After this report the context can treat ID as modified and PropertyChanged
                    // listeners are notified.
                    ReportPropertyChanged("ID");
                    // OnIDChanged takes no argument; an implementation reads the new value through
                    // the property.
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing storage for ID. Writing this field directly would skip both hooks and both
        /// reports, leaving the context unaware of the edit; the same holds for every underscore
        /// field in this class.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Optional extension point; an implementation in another part of this partial class can
        /// inspect or reject a new ID, for example by throwing, before any state changes.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();

        /// <summary>
        /// Nullable string with no equality check in its setter, so assigning the value it already
        /// holds still runs both hooks and reports, which can mark Name as modified in the context.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
                // The true argument tells SetValidValue that null is allowed for this column; with
                // false a null assignment would throw instead of being stored.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

        /// <summary>
        /// Nullable string handled like Name: null is accepted and every assignment is reported,
        /// even an unchanged one.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ThumbnailTCRefPath
        {
            get
            {
                return _ThumbnailTCRefPath;
            }
            set
            {
                OnThumbnailTCRefPathChanging(value);
                ReportPropertyChanging("ThumbnailTCRefPath");
                // Stores the path string as given; no format or length check happens here, so any
                // limit is enforced only by the store when changes are saved.
                _ThumbnailTCRefPath = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThumbnailTCRefPath");
                OnThumbnailTCRefPathChanged();
            }
        }
        private string _ThumbnailTCRefPath;
        partial void OnThumbnailTCRefPathChanging(string value);
        partial void OnThumbnailTCRefPathChanged();

        /// <summary>
        /// Nullable&lt;int&gt;: null and any int are accepted, and HasValue distinguishes "no
        /// value" from 0.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> MSListID
        {
            get
            {
                return _MSListID;
            }
            set
            {
                OnMSListIDChanging(value);
                ReportPropertyChanging("MSListID");
                // For value types SetValidValue has no null rule to apply, so the value passes
                // through to the field.
                _MSListID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSListID");
                OnMSListIDChanged();
            }
        }
        private Nullable<int> _MSListID;
        partial void OnMSListIDChanging(Nullable<int> value);
        partial void OnMSListIDChanged();

        /// <summary>
        /// Nullable&lt;byte&gt;, so a value is limited to 0 through 255 or null; a larger int must
        /// be cast by the caller, and an unchecked cast wraps, for example 300 becomes 44.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> MSListPos
        {
            get
            {
                return _MSListPos;
            }
            set
            {
                OnMSListPosChanging(value);
                ReportPropertyChanging("MSListPos");
                _MSListPos = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSListPos");
                OnMSListPosChanged();
            }
        }
        private Nullable<byte> _MSListPos;
        partial void OnMSListPosChanging(Nullable<byte> value);
        partial void OnMSListPosChanged();

        /// <summary>
        /// Nullable Guid, separate from the required Guid property below; null here is a valid
        /// state that code reading it must handle.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> GangGuid
        {
            get
            {
                return _GangGuid;
            }
            set
            {
                OnGangGuidChanging(value);
                ReportPropertyChanging("GangGuid");
                _GangGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GangGuid");
                OnGangGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _GangGuid;
        partial void OnGangGuidChanging(Nullable<global::System.Guid> value);
        partial void OnGangGuidChanged();

        /// <summary>
        /// Nullable DateTime; null and a real timestamp are the two states, and this class never
        /// sets it on its own, so it changes only when a caller assigns it.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ThumbnailLastQuery
        {
            get
            {
                return _ThumbnailLastQuery;
            }
            set
            {
                OnThumbnailLastQueryChanging(value);
                ReportPropertyChanging("ThumbnailLastQuery");
                _ThumbnailLastQuery = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThumbnailLastQuery");
                OnThumbnailLastQueryChanged();
            }
        }
        private Nullable<global::System.DateTime> _ThumbnailLastQuery;
        partial void OnThumbnailLastQueryChanging(Nullable<global::System.DateTime> value);
        partial void OnThumbnailLastQueryChanged();

        /// <summary>
        /// Required byte, one of the eleven values CreateAsset always sets; the model forbids null,
        /// so 0 is the value left by the constructor.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte FillAndKeyType
        {
            get
            {
                return _FillAndKeyType;
            }
            set
            {
                OnFillAndKeyTypeChanging(value);
                ReportPropertyChanging("FillAndKeyType");
                // The setter accepts any byte from 0 to 255; which values are meaningful is not
                // checked here.
                _FillAndKeyType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillAndKeyType");
                OnFillAndKeyTypeChanged();
            }
        }
        private byte _FillAndKeyType;
        partial void OnFillAndKeyTypeChanging(byte value);
        partial void OnFillAndKeyTypeChanged();

        /// <summary>
        /// Required byte set by CreateAsset; values run from 0 to 255 with no range check in this
        /// class.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte InterestLevel
        {
            get
            {
                return _InterestLevel;
            }
            set
            {
                OnInterestLevelChanging(value);
                ReportPropertyChanging("InterestLevel");
                _InterestLevel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InterestLevel");
                OnInterestLevelChanged();
            }
        }
        private byte _InterestLevel;
        partial void OnInterestLevelChanging(byte value);
        partial void OnInterestLevelChanged();

        /// <summary>
        /// Required byte set by CreateAsset; like the other byte columns it is stored as passed,
        /// with no mapping to named values in this class.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte VideoFormat
        {
            get
            {
                return _VideoFormat;
            }
            set
            {
                OnVideoFormatChanging(value);
                ReportPropertyChanging("VideoFormat");
                _VideoFormat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoFormat");
                OnVideoFormatChanged();
            }
        }
        private byte _VideoFormat;
        partial void OnVideoFormatChanging(byte value);
        partial void OnVideoFormatChanged();

        /// <summary>
        /// Nullable&lt;int&gt;; null means the column is empty, so callers comparing it should use
        /// HasValue or a nullable comparison rather than assuming 0.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> Category
        {
            get
            {
                return _Category;
            }
            set
            {
                OnCategoryChanging(value);
                ReportPropertyChanging("Category");
                _Category = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Category");
                OnCategoryChanged();
            }
        }
        private Nullable<int> _Category;
        partial void OnCategoryChanging(Nullable<int> value);
        partial void OnCategoryChanged();

        /// <summary>
        /// Nullable string; null and an empty string are stored as different values, since
        /// SetValidValue only rejects null when told to.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TapeID
        {
            get
            {
                return _TapeID;
            }
            set
            {
                OnTapeIDChanging(value);
                ReportPropertyChanging("TapeID");
                _TapeID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TapeID");
                OnTapeIDChanged();
            }
        }
        private string _TapeID;
        partial void OnTapeIDChanging(string value);
        partial void OnTapeIDChanged();

        /// <summary>
        /// Required byte set by CreateAsset, stored as passed.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PrimaryType
        {
            get
            {
                return _PrimaryType;
            }
            set
            {
                OnPrimaryTypeChanging(value);
                ReportPropertyChanging("PrimaryType");
                _PrimaryType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrimaryType");
                OnPrimaryTypeChanged();
            }
        }
        private byte _PrimaryType;
        partial void OnPrimaryTypeChanging(byte value);
        partial void OnPrimaryTypeChanged();

        /// <summary>
        /// Nullable&lt;long&gt;, a wider type than the int used for TCDuration; nothing in this
        /// class derives one from the other.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> TCIn
        {
            get
            {
                return _TCIn;
            }
            set
            {
                OnTCInChanging(value);
                ReportPropertyChanging("TCIn");
                _TCIn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCIn");
                OnTCInChanged();
            }
        }
        private Nullable<long> _TCIn;
        partial void OnTCInChanging(Nullable<long> value);
        partial void OnTCInChanged();

        /// <summary>
        /// Nullable&lt;long&gt; paired with TCIn by name; the setter does not compare the two, so
        /// an out value below the in value is accepted here.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> TCOut
        {
            get
            {
                return _TCOut;
            }
            set
            {
                OnTCOutChanging(value);
                ReportPropertyChanging("TCOut");
                _TCOut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCOut");
                OnTCOutChanged();
            }
        }
        private Nullable<long> _TCOut;
        partial void OnTCOutChanging(Nullable<long> value);
        partial void OnTCOutChanged();

        /// <summary>
        /// Nullable&lt;int&gt; set independently: assigning TCIn or TCOut does not update it, and
        /// assigning it does not move either of them.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> TCDuration
        {
            get
            {
                return _TCDuration;
            }
            set
            {
                OnTCDurationChanging(value);
                ReportPropertyChanging("TCDuration");
                _TCDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCDuration");
                OnTCDurationChanged();
            }
        }
        private Nullable<int> _TCDuration;
        partial void OnTCDurationChanging(Nullable<int> value);
        partial void OnTCDurationChanged();

        /// <summary>
        /// Nullable&lt;long&gt;; like the TC values it is stored independently of LimitOut and
        /// LimitDuration.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> LimitIn
        {
            get
            {
                return _LimitIn;
            }
            set
            {
                OnLimitInChanging(value);
                ReportPropertyChanging("LimitIn");
                _LimitIn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitIn");
                OnLimitInChanged();
            }
        }
        private Nullable<long> _LimitIn;
        partial void OnLimitInChanging(Nullable<long> value);
        partial void OnLimitInChanged();

        /// <summary>
        /// Nullable&lt;long&gt;; no ordering against LimitIn is enforced by this setter.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> LimitOut
        {
            get
            {
                return _LimitOut;
            }
            set
            {
                OnLimitOutChanging(value);
                ReportPropertyChanging("LimitOut");
                _LimitOut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitOut");
                OnLimitOutChanged();
            }
        }
        private Nullable<long> _LimitOut;
        partial void OnLimitOutChanging(Nullable<long> value);
        partial void OnLimitOutChanged();

        /// <summary>
        /// Nullable&lt;int&gt;; no setter in this class recomputes it from LimitIn and LimitOut, so
        /// keeping the three consistent is left to callers.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> LimitDuration
        {
            get
            {
                return _LimitDuration;
            }
            set
            {
                OnLimitDurationChanging(value);
                ReportPropertyChanging("LimitDuration");
                _LimitDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitDuration");
                OnLimitDurationChanged();
            }
        }
        private Nullable<int> _LimitDuration;
        partial void OnLimitDurationChanging(Nullable<int> value);
        partial void OnLimitDurationChanged();

        /// <summary>
        /// Nullable&lt;byte&gt; rather than bool, so it holds null or any of 256 values; code
        /// should not assume only 0 and 1.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> FromChannelExplorer
        {
            get
            {
                return _FromChannelExplorer;
            }
            set
            {
                OnFromChannelExplorerChanging(value);
                ReportPropertyChanging("FromChannelExplorer");
                _FromChannelExplorer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromChannelExplorer");
                OnFromChannelExplorerChanged();
            }
        }
        private Nullable<byte> _FromChannelExplorer;
        partial void OnFromChannelExplorerChanging(Nullable<byte> value);
        partial void OnFromChannelExplorerChanged();

        /// <summary>
        /// Nullable&lt;int&gt; scalar that sits beside the Profile navigation property further
        /// down; nothing in this class copies a value between the two.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ProfileID
        {
            get
            {
                return _ProfileID;
            }
            set
            {
                OnProfileIDChanging(value);
                ReportPropertyChanging("ProfileID");
                _ProfileID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProfileID");
                OnProfileIDChanged();
            }
        }
        private Nullable<int> _ProfileID;
        partial void OnProfileIDChanging(Nullable<int> value);
        partial void OnProfileIDChanged();

        /// <summary>
        /// Nullable&lt;int&gt;; stored alone, with no link in this class to FillAndKeyPos or
        /// FillAndKeyGuid.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> FillAndKeyID
        {
            get
            {
                return _FillAndKeyID;
            }
            set
            {
                OnFillAndKeyIDChanging(value);
                ReportPropertyChanging("FillAndKeyID");
                _FillAndKeyID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillAndKeyID");
                OnFillAndKeyIDChanged();
            }
        }
        private Nullable<int> _FillAndKeyID;
        partial void OnFillAndKeyIDChanging(Nullable<int> value);
        partial void OnFillAndKeyIDChanged();

        /// <summary>
        /// Nullable&lt;byte&gt;, so a position is limited to 0 through 255 or null.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> FillAndKeyPos
        {
            get
            {
                return _FillAndKeyPos;
            }
            set
            {
                OnFillAndKeyPosChanging(value);
                ReportPropertyChanging("FillAndKeyPos");
                _FillAndKeyPos = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillAndKeyPos");
                OnFillAndKeyPosChanged();
            }
        }
        private Nullable<byte> _FillAndKeyPos;
        partial void OnFillAndKeyPosChanging(Nullable<byte> value);
        partial void OnFillAndKeyPosChanged();

        /// <summary>
        /// Nullable Guid, independent of the required Guid of this Asset; null is a normal state.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> FillAndKeyGuid
        {
            get
            {
                return _FillAndKeyGuid;
            }
            set
            {
                OnFillAndKeyGuidChanging(value);
                ReportPropertyChanging("FillAndKeyGuid");
                _FillAndKeyGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillAndKeyGuid");
                OnFillAndKeyGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _FillAndKeyGuid;
        partial void OnFillAndKeyGuidChanging(Nullable<global::System.Guid> value);
        partial void OnFillAndKeyGuidChanged();

        /// <summary>
        /// Nullable&lt;long&gt;; a Tod value and the matching TC value are set separately and
        /// nothing here keeps them aligned.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> TodTCIn
        {
            get
            {
                return _TodTCIn;
            }
            set
            {
                OnTodTCInChanging(value);
                ReportPropertyChanging("TodTCIn");
                _TodTCIn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TodTCIn");
                OnTodTCInChanged();
            }
        }
        private Nullable<long> _TodTCIn;
        partial void OnTodTCInChanging(Nullable<long> value);
        partial void OnTodTCInChanged();

        /// <summary>
        /// Nullable&lt;long&gt;; no comparison with TodTCIn happens on assignment.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> TodTCOut
        {
            get
            {
                return _TodTCOut;
            }
            set
            {
                OnTodTCOutChanging(value);
                ReportPropertyChanging("TodTCOut");
                _TodTCOut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TodTCOut");
                OnTodTCOutChanged();
            }
        }
        private Nullable<long> _TodTCOut;
        partial void OnTodTCOutChanging(Nullable<long> value);
        partial void OnTodTCOutChanged();

        /// <summary>
        /// Nullable&lt;long&gt;; stored as given, alongside TodTCLimitOut.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> TodTCLimitIn
        {
            get
            {
                return _TodTCLimitIn;
            }
            set
            {
                OnTodTCLimitInChanging(value);
                ReportPropertyChanging("TodTCLimitIn");
                _TodTCLimitIn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TodTCLimitIn");
                OnTodTCLimitInChanged();
            }
        }
        private Nullable<long> _TodTCLimitIn;
        partial void OnTodTCLimitInChanging(Nullable<long> value);
        partial void OnTodTCLimitInChanged();

        /// <summary>
        /// Nullable&lt;long&gt;; like its three Tod siblings it has no cross-field check.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> TodTCLimitOut
        {
            get
            {
                return _TodTCLimitOut;
            }
            set
            {
                OnTodTCLimitOutChanging(value);
                ReportPropertyChanging("TodTCLimitOut");
                _TodTCLimitOut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TodTCLimitOut");
                OnTodTCLimitOutChanged();
            }
        }
        private Nullable<long> _TodTCLimitOut;
        partial void OnTodTCLimitOutChanging(Nullable<long> value);
        partial void OnTodTCLimitOutChanged();

        /// <summary>
        /// Required Guid, set by CreateAsset; it is not the entity key, so the context does not use
        /// it for identity and uniqueness is up to the store.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                OnGuidChanging(value);
                ReportPropertyChanging("Guid");
                // Assigning the value already held still produces both reports, because only ID
                // guards against equal values.
                _Guid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
                OnGuidChanged();
            }
        }
        private global::System.Guid _Guid;
        partial void OnGuidChanging(global::System.Guid value);
        partial void OnGuidChanged();

        /// <summary>
        /// Required DateTime set by CreateAsset; the value's Kind is stored as passed, with no
        /// conversion between local and UTC time here.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                OnCreationDateChanging(value);
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
                OnCreationDateChanged();
            }
        }
        private global::System.DateTime _CreationDate;
        partial void OnCreationDateChanging(global::System.DateTime value);
        partial void OnCreationDateChanged();

        /// <summary>
        /// Required DateTime set by CreateAsset; like CreationDate it is never filled automatically
        /// by this class.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime InsertedDate
        {
            get
            {
                return _InsertedDate;
            }
            set
            {
                OnInsertedDateChanging(value);
                ReportPropertyChanging("InsertedDate");
                _InsertedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InsertedDate");
                OnInsertedDateChanged();
            }
        }
        private global::System.DateTime _InsertedDate;
        partial void OnInsertedDateChanging(global::System.DateTime value);
        partial void OnInsertedDateChanged();

        /// <summary>
        /// Nullable&lt;int&gt;; note the three VirtualLsm properties use different widths (int,
        /// byte, short), so values cannot be moved between them without checking range.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> VirtualLsmSerialNum
        {
            get
            {
                return _VirtualLsmSerialNum;
            }
            set
            {
                OnVirtualLsmSerialNumChanging(value);
                ReportPropertyChanging("VirtualLsmSerialNum");
                _VirtualLsmSerialNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VirtualLsmSerialNum");
                OnVirtualLsmSerialNumChanged();
            }
        }
        private Nullable<int> _VirtualLsmSerialNum;
        partial void OnVirtualLsmSerialNumChanging(Nullable<int> value);
        partial void OnVirtualLsmSerialNumChanged();

        /// <summary>
        /// Nullable&lt;byte&gt;, limited to 0 through 255 or null.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> VirtualLsmNum
        {
            get
            {
                return _VirtualLsmNum;
            }
            set
            {
                OnVirtualLsmNumChanging(value);
                ReportPropertyChanging("VirtualLsmNum");
                _VirtualLsmNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VirtualLsmNum");
                OnVirtualLsmNumChanged();
            }
        }
        private Nullable<byte> _VirtualLsmNum;
        partial void OnVirtualLsmNumChanging(Nullable<byte> value);
        partial void OnVirtualLsmNumChanged();

        /// <summary>
        /// Nullable&lt;short&gt;, so values run from -32768 to 32767 or null; a larger int has to
        /// be cast and would wrap.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> VirtualLsmID
        {
            get
            {
                return _VirtualLsmID;
            }
            set
            {
                OnVirtualLsmIDChanging(value);
                ReportPropertyChanging("VirtualLsmID");
                _VirtualLsmID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VirtualLsmID");
                OnVirtualLsmIDChanged();
            }
        }
        private Nullable<short> _VirtualLsmID;
        partial void OnVirtualLsmIDChanging(Nullable<short> value);
        partial void OnVirtualLsmIDChanged();

        /// <summary>
        /// Nullable string, stored with null allowed and reported on every assignment.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualCamera
        {
            get
            {
                return _VirtualCamera;
            }
            set
            {
                OnVirtualCameraChanging(value);
                ReportPropertyChanging("VirtualCamera");
                _VirtualCamera = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualCamera");
                OnVirtualCameraChanged();
            }
        }
        private string _VirtualCamera;
        partial void OnVirtualCameraChanging(string value);
        partial void OnVirtualCameraChanged();

        /// <summary>
        /// Nullable string; as with the other string columns, an empty string and null are distinct
        /// stored values.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualDisplayLsmKey
        {
            get
            {
                return _VirtualDisplayLsmKey;
            }
            set
            {
                OnVirtualDisplayLsmKeyChanging(value);
                ReportPropertyChanging("VirtualDisplayLsmKey");
                _VirtualDisplayLsmKey = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualDisplayLsmKey");
                OnVirtualDisplayLsmKeyChanged();
            }
        }
        private string _VirtualDisplayLsmKey;
        partial void OnVirtualDisplayLsmKeyChanging(string value);
        partial void OnVirtualDisplayLsmKeyChanged();

        /// <summary>
        /// First of four nullable sort-key strings that share one setter pattern; none of them is
        /// derived from the others here.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualSortLsmKey1
        {
            get
            {
                return _VirtualSortLsmKey1;
            }
            set
            {
                OnVirtualSortLsmKey1Changing(value);
                ReportPropertyChanging("VirtualSortLsmKey1");
                _VirtualSortLsmKey1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualSortLsmKey1");
                OnVirtualSortLsmKey1Changed();
            }
        }
        private string _VirtualSortLsmKey1;
        partial void OnVirtualSortLsmKey1Changing(string value);
        partial void OnVirtualSortLsmKey1Changed();

        /// <summary>
        /// Second sort-key string; independent of keys 1, 3 and 4.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualSortLsmKey2
        {
            get
            {
                return _VirtualSortLsmKey2;
            }
            set
            {
                OnVirtualSortLsmKey2Changing(value);
                ReportPropertyChanging("VirtualSortLsmKey2");
                _VirtualSortLsmKey2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualSortLsmKey2");
                OnVirtualSortLsmKey2Changed();
            }
        }
        private string _VirtualSortLsmKey2;
        partial void OnVirtualSortLsmKey2Changing(string value);
        partial void OnVirtualSortLsmKey2Changed();

        /// <summary>
        /// Third sort-key string; independent of the other three keys.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualSortLsmKey3
        {
            get
            {
                return _VirtualSortLsmKey3;
            }
            set
            {
                OnVirtualSortLsmKey3Changing(value);
                ReportPropertyChanging("VirtualSortLsmKey3");
                _VirtualSortLsmKey3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualSortLsmKey3");
                OnVirtualSortLsmKey3Changed();
            }
        }
        private string _VirtualSortLsmKey3;
        partial void OnVirtualSortLsmKey3Changing(string value);
        partial void OnVirtualSortLsmKey3Changed();

        /// <summary>
        /// Fourth sort-key string, the last of the set; null is accepted.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualSortLsmKey4
        {
            get
            {
                return _VirtualSortLsmKey4;
            }
            set
            {
                OnVirtualSortLsmKey4Changing(value);
                ReportPropertyChanging("VirtualSortLsmKey4");
                _VirtualSortLsmKey4 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualSortLsmKey4");
                OnVirtualSortLsmKey4Changed();
            }
        }
        private string _VirtualSortLsmKey4;
        partial void OnVirtualSortLsmKey4Changing(string value);
        partial void OnVirtualSortLsmKey4Changed();

        /// <summary>
        /// Required bool set by CreateAsset; it has only true and false, unlike the
        /// Nullable&lt;bool&gt; columns below that add a null state.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AskForThumbnail
        {
            get
            {
                return _AskForThumbnail;
            }
            set
            {
                OnAskForThumbnailChanging(value);
                ReportPropertyChanging("AskForThumbnail");
                _AskForThumbnail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AskForThumbnail");
                OnAskForThumbnailChanged();
            }
        }
        private bool _AskForThumbnail;
        partial void OnAskForThumbnailChanging(bool value);
        partial void OnAskForThumbnailChanged();

        /// <summary>
        /// Nullable string, stored as given; nothing here relates it to ExcludeAssociationVarID.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualVarID
        {
            get
            {
                return _VirtualVarID;
            }
            set
            {
                OnVirtualVarIDChanging(value);
                ReportPropertyChanging("VirtualVarID");
                _VirtualVarID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualVarID");
                OnVirtualVarIDChanged();
            }
        }
        private string _VirtualVarID;
        partial void OnVirtualVarIDChanging(string value);
        partial void OnVirtualVarIDChanged();

        /// <summary>
        /// Nullable&lt;bool&gt;, three-valued: null, true or false. A test such as VirtualIs3D ==
        /// true is false for both false and null, so code must decide how null is treated.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> VirtualIs3D
        {
            get
            {
                return _VirtualIs3D;
            }
            set
            {
                OnVirtualIs3DChanging(value);
                ReportPropertyChanging("VirtualIs3D");
                _VirtualIs3D = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VirtualIs3D");
                OnVirtualIs3DChanged();
            }
        }
        private Nullable<bool> _VirtualIs3D;
        partial void OnVirtualIs3DChanging(Nullable<bool> value);
        partial void OnVirtualIs3DChanged();

        /// <summary>
        /// Nullable string stored with null allowed.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualSourceName
        {
            get
            {
                return _VirtualSourceName;
            }
            set
            {
                OnVirtualSourceNameChanging(value);
                ReportPropertyChanging("VirtualSourceName");
                _VirtualSourceName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualSourceName");
                OnVirtualSourceNameChanged();
            }
        }
        private string _VirtualSourceName;
        partial void OnVirtualSourceNameChanging(string value);
        partial void OnVirtualSourceNameChanged();

        /// <summary>
        /// Nullable string; the setter checks neither its length nor its format.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualUmid
        {
            get
            {
                return _VirtualUmid;
            }
            set
            {
                OnVirtualUmidChanging(value);
                ReportPropertyChanging("VirtualUmid");
                _VirtualUmid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualUmid");
                OnVirtualUmidChanged();
            }
        }
        private string _VirtualUmid;
        partial void OnVirtualUmidChanging(string value);
        partial void OnVirtualUmidChanged();

        /// <summary>
        /// Nullable&lt;bool&gt;; null is a third state distinct from false.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> VirtualCreatedForTimeLine
        {
            get
            {
                return _VirtualCreatedForTimeLine;
            }
            set
            {
                OnVirtualCreatedForTimeLineChanging(value);
                ReportPropertyChanging("VirtualCreatedForTimeLine");
                _VirtualCreatedForTimeLine = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VirtualCreatedForTimeLine");
                OnVirtualCreatedForTimeLineChanged();
            }
        }
        private Nullable<bool> _VirtualCreatedForTimeLine;
        partial void OnVirtualCreatedForTimeLineChanging(Nullable<bool> value);
        partial void OnVirtualCreatedForTimeLineChanged();

        /// <summary>
        /// Nullable string; any splitting into separate keywords is not done in this class.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualKeywords
        {
            get
            {
                return _VirtualKeywords;
            }
            set
            {
                OnVirtualKeywordsChanging(value);
                ReportPropertyChanging("VirtualKeywords");
                _VirtualKeywords = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualKeywords");
                OnVirtualKeywordsChanged();
            }
        }
        private string _VirtualKeywords;
        partial void OnVirtualKeywordsChanging(string value);
        partial void OnVirtualKeywordsChanged();

        /// <summary>
        /// Nullable string handled exactly like VirtualKeywords but stored in its own column.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualParticipantKeywords
        {
            get
            {
                return _VirtualParticipantKeywords;
            }
            set
            {
                OnVirtualParticipantKeywordsChanging(value);
                ReportPropertyChanging("VirtualParticipantKeywords");
                _VirtualParticipantKeywords = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VirtualParticipantKeywords");
                OnVirtualParticipantKeywordsChanged();
            }
        }
        private string _VirtualParticipantKeywords;
        partial void OnVirtualParticipantKeywordsChanging(string value);
        partial void OnVirtualParticipantKeywordsChanged();

        /// <summary>
        /// Nullable&lt;int&gt;; stored as passed with no range check.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> AssetItemResume
        {
            get
            {
                return _AssetItemResume;
            }
            set
            {
                OnAssetItemResumeChanging(value);
                ReportPropertyChanging("AssetItemResume");
                _AssetItemResume = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemResume");
                OnAssetItemResumeChanged();
            }
        }
        private Nullable<int> _AssetItemResume;
        partial void OnAssetItemResumeChanging(Nullable<int> value);
        partial void OnAssetItemResumeChanged();

        /// <summary>
        /// Nullable string; independent of StorageNameOffline, so both, either or neither may be
        /// set.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StorageNameOnline
        {
            get
            {
                return _StorageNameOnline;
            }
            set
            {
                OnStorageNameOnlineChanging(value);
                ReportPropertyChanging("StorageNameOnline");
                _StorageNameOnline = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StorageNameOnline");
                OnStorageNameOnlineChanged();
            }
        }
        private string _StorageNameOnline;
        partial void OnStorageNameOnlineChanging(string value);
        partial void OnStorageNameOnlineChanged();

        /// <summary>
        /// Nullable string paired by name with StorageNameOnline; no rule here ties the two
        /// together.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StorageNameOffline
        {
            get
            {
                return _StorageNameOffline;
            }
            set
            {
                OnStorageNameOfflineChanging(value);
                ReportPropertyChanging("StorageNameOffline");
                _StorageNameOffline = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StorageNameOffline");
                OnStorageNameOfflineChanged();
            }
        }
        private string _StorageNameOffline;
        partial void OnStorageNameOfflineChanging(string value);
        partial void OnStorageNameOfflineChanged();

        /// <summary>
        /// Nullable string stored as given.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Owner
        {
            get
            {
                return _Owner;
            }
            set
            {
                OnOwnerChanging(value);
                ReportPropertyChanging("Owner");
                _Owner = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Owner");
                OnOwnerChanged();
            }
        }
        private string _Owner;
        partial void OnOwnerChanging(string value);
        partial void OnOwnerChanged();

        /// <summary>
        /// Nullable&lt;bool&gt;; callers must decide whether null behaves like false.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> ExcludeAssociationLog
        {
            get
            {
                return _ExcludeAssociationLog;
            }
            set
            {
                OnExcludeAssociationLogChanging(value);
                ReportPropertyChanging("ExcludeAssociationLog");
                _ExcludeAssociationLog = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExcludeAssociationLog");
                OnExcludeAssociationLogChanged();
            }
        }
        private Nullable<bool> _ExcludeAssociationLog;
        partial void OnExcludeAssociationLogChanging(Nullable<bool> value);
        partial void OnExcludeAssociationLogChanged();

        /// <summary>
        /// Nullable&lt;bool&gt; with the same three states as the other Exclude flags.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> ExcludeBinRules
        {
            get
            {
                return _ExcludeBinRules;
            }
            set
            {
                OnExcludeBinRulesChanging(value);
                ReportPropertyChanging("ExcludeBinRules");
                _ExcludeBinRules = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExcludeBinRules");
                OnExcludeBinRulesChanged();
            }
        }
        private Nullable<bool> _ExcludeBinRules;
        partial void OnExcludeBinRulesChanging(Nullable<bool> value);
        partial void OnExcludeBinRulesChanged();

        /// <summary>
        /// Nullable&lt;bool&gt;; null, true and false are all accepted.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> ExcludeAssociationVarID
        {
            get
            {
                return _ExcludeAssociationVarID;
            }
            set
            {
                OnExcludeAssociationVarIDChanging(value);
                ReportPropertyChanging("ExcludeAssociationVarID");
                _ExcludeAssociationVarID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExcludeAssociationVarID");
                OnExcludeAssociationVarIDChanged();
            }
        }
        private Nullable<bool> _ExcludeAssociationVarID;
        partial void OnExcludeAssociationVarIDChanging(Nullable<bool> value);
        partial void OnExcludeAssociationVarIDChanged();

        /// <summary>
        /// Required byte set by CreateAsset, stored as passed.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ContentType
        {
            get
            {
                return _ContentType;
            }
            set
            {
                OnContentTypeChanging(value);
                ReportPropertyChanging("ContentType");
                _ContentType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContentType");
                OnContentTypeChanged();
            }
        }
        private byte _ContentType;
        partial void OnContentTypeChanging(byte value);
        partial void OnContentTypeChanged();

        /// <summary>
        /// Nullable&lt;byte&gt;, so a count from 0 through 255 or null.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> VirtualNbChannelAV
        {
            get
            {
                return _VirtualNbChannelAV;
            }
            set
            {
                OnVirtualNbChannelAVChanging(value);
                ReportPropertyChanging("VirtualNbChannelAV");
                _VirtualNbChannelAV = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VirtualNbChannelAV");
                OnVirtualNbChannelAVChanged();
            }
        }
        private Nullable<byte> _VirtualNbChannelAV;
        partial void OnVirtualNbChannelAVChanging(Nullable<byte> value);
        partial void OnVirtualNbChannelAVChanged();

        /// <summary>
        /// Nullable&lt;byte&gt;; the setter accepts any byte value.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<byte> ThumbnailAssetItemMode
        {
            get
            {
                return _ThumbnailAssetItemMode;
            }
            set
            {
                OnThumbnailAssetItemModeChanging(value);
                ReportPropertyChanging("ThumbnailAssetItemMode");
                _ThumbnailAssetItemMode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThumbnailAssetItemMode");
                OnThumbnailAssetItemModeChanged();
            }
        }
        private Nullable<byte> _ThumbnailAssetItemMode;
        partial void OnThumbnailAssetItemModeChanging(Nullable<byte> value);
        partial void OnThumbnailAssetItemModeChanged();

        /// <summary>
        /// Required bool, the last parameter of CreateAsset; like AskForThumbnail it has no null
        /// state.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReplaceByHiresThumbnail
        {
            get
            {
                return _ReplaceByHiresThumbnail;
            }
            set
            {
                OnReplaceByHiresThumbnailChanging(value);
                ReportPropertyChanging("ReplaceByHiresThumbnail");
                _ReplaceByHiresThumbnail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReplaceByHiresThumbnail");
                OnReplaceByHiresThumbnailChanged();
            }
        }
        private bool _ReplaceByHiresThumbnail;
        partial void OnReplaceByHiresThumbnailChanging(bool value);
        partial void OnReplaceByHiresThumbnailChanged();

        #endregion


        #region Navigation Properties

        /// <summary>
        /// Binds this property to association FK__UFAsset_0__Asset__7A148A5C, role UFAsset_0. The
        /// same name, prefixed with the model namespace, is passed to the relationship manager
        /// below, and the attribute and the strings must stay identical or the lookup fails at run
        /// time. XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP output, while
        /// DataMember includes it for data contract serialization.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_0__Asset__7A148A5C", "UFAsset_0")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public UFAsset_0 UFAsset_0
        {
            get
            {
                // Reads Value from the EntityReference held by the relationship manager; it is
                // null when no related UFAsset_0 is currently attached to the reference.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_0__Asset__7A148A5C", "UFAsset_0").Value;
            }
            // Assigning an entity sets the single related UFAsset_0; assigning null removes the
            // relationship from this side.
            set
            {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_0__Asset__7A148A5C", "UFAsset_0").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself, which carries loading and key information
        /// that the plain property above hides; Browsable(false) keeps it out of designer property
        /// grids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<UFAsset_0> UFAsset_0Reference
        {
            get
            {
                // Returns the same reference object the UFAsset_0 property reads from, so changes
                // through either are seen by both.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_0__Asset__7A148A5C", "UFAsset_0");
            }
            set
            {
                // A null assignment is ignored, so this setter can install a reference object but
                // never clear one; data contract deserialization uses this setter to restore the
                // serialized reference.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFAsset_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_0__Asset__7A148A5C", "UFAsset_0", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as UFAsset_0 for association FK__UFAsset_1__Asset__28CF7945, role
        /// UFAsset_1; the attribute and the strings below must match.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_1__Asset__28CF7945", "UFAsset_1")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public UFAsset_1 UFAsset_1
        {
            get
            {
                // Null when no related UFAsset_1 is attached.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_1__Asset__28CF7945", "UFAsset_1").Value;
            }
            // Setting null removes the relationship; setting an entity replaces whatever was
            // related before, since the reference holds at most one.
            set
            {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_1__Asset__28CF7945", "UFAsset_1").Value = value;
            }
        }
        /// <summary>
        /// Reference object for UFAsset_1, hidden from designers and shared with the property
        /// above.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<UFAsset_1> UFAsset_1Reference
        {
            get
            {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_1__Asset__28CF7945", "UFAsset_1");
            }
            set
            {
                // Only a non-null reference is installed; null leaves the existing one in place.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFAsset_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_1__Asset__28CF7945", "UFAsset_1", value);
                }
            }
        }

        /// <summary>
        /// Reference to UFAsset_2 through association FK__UFAsset_2__Asset__63862ABF; the strings
        /// in getter and setter repeat that name and must stay in step with it.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_2__Asset__63862ABF", "UFAsset_2")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public UFAsset_2 UFAsset_2
        {
            get
            {
                // Returns the current single related UFAsset_2, or null.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_2__Asset__63862ABF", "UFAsset_2").Value;
            }
            // Writes through the same EntityReference that UFAsset_2Reference exposes.
            set
            {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_2__Asset__63862ABF", "UFAsset_2").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference for UFAsset_2; hidden from property grids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<UFAsset_2> UFAsset_2Reference
        {
            get
            {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_2__Asset__63862ABF", "UFAsset_2");
            }
            set
            {
                // Ignores null, so deserializing a graph without this member keeps the default
                // reference.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFAsset_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_2__Asset__63862ABF", "UFAsset_2", value);
                }
            }
        }

        /// <summary>
        /// Reference to UFAsset_3 through association FK__UFAsset_3__Asset__02FED618, with the same
        /// attribute set as the other UFAsset links.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_3__Asset__02FED618", "UFAsset_3")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public UFAsset_3 UFAsset_3
        {
            get
            {
                // Null until a UFAsset_3 is attached to this reference.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_3__Asset__02FED618", "UFAsset_3").Value;
            }
            // Assigning replaces or, with null, removes the single related UFAsset_3.
            set
            {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_3__Asset__02FED618", "UFAsset_3").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for UFAsset_3, shared with the property above.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<UFAsset_3> UFAsset_3Reference
        {
            get
            {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_3__Asset__02FED618", "UFAsset_3");
            }
            set
            {
                // Installs only non-null references; null is silently skipped.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFAsset_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_3__Asset__02FED618", "UFAsset_3", value);
                }
            }
        }

        /// <summary>
        /// Reference to UFAsset_4 through association FK__UFAsset_4__Asset__1DB2CC54.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_4__Asset__1DB2CC54", "UFAsset_4")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public UFAsset_4 UFAsset_4
        {
            get
            {
                // Returns the related UFAsset_4 or null.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_4__Asset__1DB2CC54", "UFAsset_4").Value;
            }
            // Changes the relationship held by the manager, not any field of this class.
            set
            {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_4__Asset__1DB2CC54", "UFAsset_4").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for UFAsset_4, hidden from designers.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<UFAsset_4> UFAsset_4Reference
        {
            get
            {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_4__Asset__1DB2CC54", "UFAsset_4");
            }
            set
            {
                // A null value is skipped, as for every Reference setter in this class.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFAsset_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_4__Asset__1DB2CC54", "UFAsset_4", value);
                }
            }
        }

        /// <summary>
        /// Collection end of association FK_LogClip_VirClip: one Asset can relate to many LogAsset
        /// entities. The collection object belongs to the relationship manager, so callers add and
        /// remove items on it rather than build a new collection.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogClip_VirClip", "LogAsset")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public System.Data.Objects.DataClasses.EntityCollection<LogAsset> LogAsset
        {
            get
            {
                // Each call returns the collection held by the relationship manager for this role,
                // so repeated reads see the same items.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogAsset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_VirClip", "LogAsset");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is installed as this end of
                // the relationship, which is how data contract deserialization restores it.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogAsset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_VirClip", "LogAsset", value);
                }
            }
        }

        /// <summary>
        /// Reference to Profile through association FK_Profile_Asset; this link and the ProfileID
        /// scalar above are separate members, and nothing in this class keeps one in step with the
        /// other.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Profile_Asset", "Profile")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public Profile Profile
        {
            get
            {
                // Returns the related Profile, or null when none is attached.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Profile_Asset", "Profile").Value;
            }
            // Assigning null removes the Profile relationship; assigning an entity replaces the
            // previous one.
            set
            {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Profile_Asset", "Profile").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for Profile, exposed for loading and key access and hidden from
        /// designers.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<Profile> ProfileReference
        {
            get
            {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Profile_Asset", "Profile");
            }
            set
            {
                // Only non-null references are installed; null leaves the current reference
                // untouched.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Profile_Asset", "Profile", value);
                }
            }
        }

        /// <summary>
        /// Reference to UFAsset_5 through association FK__UFAsset_5__Asset__5503013E, the last
        /// UFAsset link on this entity.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_5__Asset__5503013E", "UFAsset_5")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public UFAsset_5 UFAsset_5
        {
            get
            {
                // Returns the single related UFAsset_5, or null.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_5__Asset__5503013E", "UFAsset_5").Value;
            }
            // Writes through the shared reference, so UFAsset_5Reference reflects the change at
            // once.
            set
            {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_5__Asset__5503013E", "UFAsset_5").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for UFAsset_5, hidden from property grids and included in data contract
        /// serialization.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<UFAsset_5> UFAsset_5Reference
        {
            get
            {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFAsset_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_5__Asset__5503013E", "UFAsset_5");
            }
            set
            {
                // Skips null, matching the other Reference setters, so deserialization only ever
                // adds a reference here.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFAsset_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_5__Asset__5503013E", "UFAsset_5", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
