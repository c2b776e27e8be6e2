/*
 * Maps a TimeLineTrack entity onto a change-tracked EntityObject keyed by a single integer ID. The
 * factory sets the four non-nullable members (ID, TimeLineID, TrackNumber and Type) and leaves the
 * seven nullable ones null. Each setter calls a partial Changing hook and reports the pending
 * change to the base class. It then writes the backing field through
 * StructuralObject.SetValidValue, reports the completed change and calls a partial Changed hook.
 * Only the ID setter checks for an unchanged value first, so every other assignment is reported
 * even when it repeats the current value.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="TimeLineTrack")]
    [DataContract(IsReference=true)]
    public partial class TimeLineTrack : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TimeLineTrack object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="timeLineID">Initial value of the TimeLineID property.</param>
        /// <param name="trackNumber">Initial value of the TrackNumber property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static TimeLineTrack CreateTimeLineTrack(int id, int timeLineID, short trackNumber, byte type)
        {
            // Worked case: CreateTimeLineTrack(7, 2, 1, 0) moves ID from 0 to 7 and reports it.
            // TimeLineID, TrackNumber and Type are reported too, Type included even though 0
            // equals its default, because their setters have no equality check.
            TimeLineTrack timeLineTrack = new TimeLineTrack();
            timeLineTrack.ID = id;
            timeLineTrack.TimeLineID = timeLineID;
            timeLineTrack.TrackNumber = trackNumber;
            timeLineTrack.Type = type;
            return timeLineTrack;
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
                // The equality check makes reassigning the current ID a no-op: neither partial
                // hook nor either notification fires.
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
        public int TimeLineID
        {
            get
            {
                return _TimeLineID;
            }
            set
            {
                // TimeLineID is required but not part of the key, so changing it leaves the
                // entity's identity alone. It is a plain int here, while TimeLineTag declares its
                // TimeLineID as nullable.
                OnTimeLineIDChanging(value);
                ReportPropertyChanging("TimeLineID");
                _TimeLineID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeLineID");
                OnTimeLineIDChanged();
            }
        }
        private int _TimeLineID;
        partial void OnTimeLineIDChanging(int value);
        partial void OnTimeLineIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public short TrackNumber
        {
            get
            {
                return _TrackNumber;
            }
            set
            {
                // TrackNumber is a short and, unlike TimeLineTag.TrackNum, not a key property, so
                // a track is told apart from others by ID alone.
                OnTrackNumberChanging(value);
                ReportPropertyChanging("TrackNumber");
                _TrackNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrackNumber");
                OnTrackNumberChanged();
            }
        }
        private short _TrackNumber;
        partial void OnTrackNumberChanging(short value);
        partial void OnTrackNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> LsmTrackNum
        {
            get
            {
                return _LsmTrackNum;
            }
            set
            {
                // LsmTrackNum has the same short range as TrackNumber but accepts null, which is
                // its value until assigned.
                OnLsmTrackNumChanging(value);
                ReportPropertyChanging("LsmTrackNum");
                _LsmTrackNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmTrackNum");
                OnLsmTrackNumChanged();
            }
        }
        private Nullable<short> _LsmTrackNum;
        partial void OnLsmTrackNumChanging(Nullable<short> value);
        partial void OnLsmTrackNumChanged();
    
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
                // Type is a plain byte, so it can never be null; a track built through the factory
                // carries whatever byte was passed, 0 included.
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private byte _Type;
        partial void OnTypeChanging(byte value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> Muted
        {
            get
            {
                return _Muted;
            }
            set
            {
                OnMutedChanging(value);
                ReportPropertyChanging("Muted");
                // Muted is a nullable byte rather than a bool, so it has 257 possible states, null
                // or 0 through 255, and nothing in this class narrows it to two.
                _Muted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Muted");
                OnMutedChanged();
            }
        }
        private Nullable<byte> _Muted;
        partial void OnMutedChanging(Nullable<byte> value);
        partial void OnMutedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> OldPLID
        {
            get
            {
                return _OldPLID;
            }
            set
            {
                OnOldPLIDChanging(value);
                ReportPropertyChanging("OldPLID");
                // OldPLID is an optional integer with no key or navigation role in this class.
                _OldPLID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OldPLID");
                OnOldPLIDChanged();
            }
        }
        private Nullable<int> _OldPLID;
        partial void OnOldPLIDChanging(Nullable<int> value);
        partial void OnOldPLIDChanged();
    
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
                // For strings the true argument allows null, which is also the starting value
                // because the factory never sets Name.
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
        public string VarID
        {
            get
            {
                return _VarID;
            }
            set
            {
                OnVarIDChanging(value);
                ReportPropertyChanging("VarID");
                // VarID is stored as a string, not a number, and follows the same nullable-string
                // rule as Name.
                _VarID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VarID");
                OnVarIDChanged();
            }
        }
        private string _VarID;
        partial void OnVarIDChanging(string value);
        partial void OnVarIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> NumberOfElems
        {
            get
            {
                return _NumberOfElems;
            }
            set
            {
                OnNumberOfElemsChanging(value);
                ReportPropertyChanging("NumberOfElems");
                // NumberOfElems is a nullable short that this class never checks against any other
                // property, so nothing here keeps it in step with another value.
                _NumberOfElems = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberOfElems");
                OnNumberOfElemsChanged();
            }
        }
        private Nullable<short> _NumberOfElems;
        partial void OnNumberOfElemsChanging(Nullable<short> value);
        partial void OnNumberOfElemsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> SQLStatus
        {
            get
            {
                return _SQLStatus;
            }
            set
            {
                OnSQLStatusChanging(value);
                ReportPropertyChanging("SQLStatus");
                // SQLStatus is the last of the seven nullable properties and, like them, is
                // reported on every assignment.
                _SQLStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SQLStatus");
                OnSQLStatusChanged();
            }
        }
        private Nullable<byte> _SQLStatus;
        partial void OnSQLStatusChanging(Nullable<byte> value);
        partial void OnSQLStatusChanged();

        #endregion
    
    }
}
