/*
 * Maps a TimeLineTag entity onto a change-tracked EntityObject whose identity is the combination
 * of four key properties: TrackNum, IRQIn, Offset and Type. The factory fills in these four keys.
 * Every setter follows one sequence. A partial Changing hook receives the incoming value, and the
 * base class is told the property is about to change. The backing field is then written through
 * StructuralObject.SetValidValue, the base class is told it changed, and a partial Changed hook
 * runs. Key setters skip the whole sequence when the value is unchanged, while the five nullable
 * properties run it on every assignment.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="TimeLineTag")]
    [DataContract(IsReference=true)]
    public partial class TimeLineTag : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TimeLineTag object.
        /// </summary>
        /// <param name="trackNum">Initial value of the TrackNum property.</param>
        /// <param name="iRQIn">Initial value of the IRQIn property.</param>
        /// <param name="offset">Initial value of the Offset property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static TimeLineTag CreateTimeLineTag(short trackNum, int iRQIn, int offset, byte type)
        {
            // Only the four key properties are assigned here; SerialNum, TimeLineNum, Param,
            // ToMove and TimeLineID stay null until a caller sets them.
            TimeLineTag timeLineTag = new TimeLineTag();
            timeLineTag.TrackNum = trackNum;
            timeLineTag.IRQIn = iRQIn;
            // The fresh instance already holds zero in every key field, and the key setters
            // compare before writing. So CreateTimeLineTag(3, 100, 0, 1) runs the full
            // notification sequence for TrackNum, IRQIn and Type but returns early for Offset,
            // which still ends at 0.
            timeLineTag.Offset = offset;
            timeLineTag.Type = type;
            return timeLineTag;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> SerialNum
        {
            get
            {
                return _SerialNum;
            }
            set
            {
                // The Changing hook runs first, so an implementation in another part of this
                // partial class can inspect the new value while _SerialNum still holds the old
                // one; with no implementation the call does nothing.
                OnSerialNumChanging(value);
                // Reporting before the write lets the entity's change tracker see the value that
                // is about to be replaced, so this call has to stay ahead of the assignment below.
                ReportPropertyChanging("SerialNum");
                // For a Nullable<int> SetValidValue accepts null, so clearing SerialNum is
                // allowed.
                _SerialNum = StructuralObject.SetValidValue(value);
                // The changed notifications mirror the changing ones in reverse, base class first
                // and then the partial hook, so OnSerialNumChanged observes the stored value.
                ReportPropertyChanged("SerialNum");
                OnSerialNumChanged();
            }
        }
        private Nullable<int> _SerialNum;
        partial void OnSerialNumChanging(Nullable<int> value);
        partial void OnSerialNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> TimeLineNum
        {
            get
            {
                return _TimeLineNum;
            }
            set
            {
                // Non-key setters have no equality check, so assigning the TimeLineNum already
                // held still raises both hooks and both notifications.
                OnTimeLineNumChanging(value);
                ReportPropertyChanging("TimeLineNum");
                _TimeLineNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeLineNum");
                OnTimeLineNumChanged();
            }
        }
        private Nullable<short> _TimeLineNum;
        partial void OnTimeLineNumChanging(Nullable<short> value);
        partial void OnTimeLineNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public short TrackNum
        {
            get
            {
                return _TrackNum;
            }
            set
            {
                // Equality guard found only on key setters: assigning 5 when TrackNum is already 5
                // returns without calling any hook or reporting a change.
                if (_TrackNum != value)
                {
                    OnTrackNumChanging(value);
                    ReportPropertyChanging("TrackNum");
                    _TrackNum = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TrackNum");
                    OnTrackNumChanged();
                }
            }
        }
        private short _TrackNum;
        partial void OnTrackNumChanging(short value);
        partial void OnTrackNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int IRQIn
        {
            get
            {
                return _IRQIn;
            }
            set
            {
                // IRQIn is one of the four key parts, so two tags that agree on TrackNum, Offset
                // and Type but differ here are separate entities.
                if (_IRQIn != value)
                {
                    OnIRQInChanging(value);
                    ReportPropertyChanging("IRQIn");
                    _IRQIn = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IRQIn");
                    OnIRQInChanged();
                }
            }
        }
        private int _IRQIn;
        partial void OnIRQInChanging(int value);
        partial void OnIRQInChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Offset
        {
            get
            {
                return _Offset;
            }
            set
            {
                // Zero is both the field's default and a legal key value, so setting Offset to 0
                // on a new tag passes straight through this guard with no notification.
                if (_Offset != value)
                {
                    OnOffsetChanging(value);
                    ReportPropertyChanging("Offset");
                    _Offset = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Offset");
                    OnOffsetChanged();
                }
            }
        }
        private int _Offset;
        partial void OnOffsetChanging(int value);
        partial void OnOffsetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Type is a byte key, so it ranges from 0 to 255 and takes part in the entity's
                // identity alongside the other three keys.
                if (_Type != value)
                {
                    OnTypeChanging(value);
                    ReportPropertyChanging("Type");
                    _Type = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Type");
                    OnTypeChanged();
                }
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
        public byte[] Param
        {
            get
            {
                // Param is the only property in this class whose getter goes through
                // StructuralObject.GetValidValue instead of returning its field directly.
                return StructuralObject.GetValidValue(_Param);
            }
            set
            {
                OnParamChanging(value);
                ReportPropertyChanging("Param");
                // The second argument declares the column nullable, so assigning null stores null
                // instead of being rejected.
                _Param = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Param");
                OnParamChanged();
            }
        }
        private byte[] _Param;
        partial void OnParamChanging(byte[] value);
        partial void OnParamChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> ToMove
        {
            get
            {
                return _ToMove;
            }
            set
            {
                // Same unguarded sequence as the other nullable properties; ToMove holds a byte or
                // null.
                OnToMoveChanging(value);
                ReportPropertyChanging("ToMove");
                _ToMove = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToMove");
                OnToMoveChanged();
            }
        }
        private Nullable<byte> _ToMove;
        partial void OnToMoveChanging(Nullable<byte> value);
        partial void OnToMoveChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> TimeLineID
        {
            get
            {
                return _TimeLineID;
            }
            set
            {
                OnTimeLineIDChanging(value);
                ReportPropertyChanging("TimeLineID");
                // TimeLineID is nullable and outside the key here, and the class declares no
                // navigation properties, so nothing in this class loads a related entity from this
                // value.
                _TimeLineID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeLineID");
                OnTimeLineIDChanged();
            }
        }
        private Nullable<int> _TimeLineID;
        partial void OnTimeLineIDChanging(Nullable<int> value);
        partial void OnTimeLineIDChanged();

        #endregion
    
    }
}
