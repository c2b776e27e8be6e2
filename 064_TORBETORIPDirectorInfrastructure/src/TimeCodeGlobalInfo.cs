using System;
using System.Collections.Generic;
using IpdDataObject;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// The timecodes of a player: time of day (TOD), user timecode (USR) and which of them is the
    /// primary one. The layered twin of IpdDataObject.TimeCodeGlobalInfo (077), which keeps the same
    /// values in DataObject wrappers for the database; here they are plain TimeCode values.
    /// </summary>
    [Serializable]
    public class TimeCodeGlobalInfo : IComparable, IEquatable<TimeCodeGlobalInfo>, ICloneable, IIPSerializable, System.ComponentModel.INotifyPropertyChanged
    {
        private TimeCode m_TOD;
        private TimeCode m_USR;
        private CIPRemoteConstants.TC_PRIMARY m_PrimaryTcType;

        /// <summary>
        /// Raised when a timecode or the primary type is set (the controller data of 016 watch it).
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string _name)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(_name));
            }
        }

        public TimeCode TOD
        {
            get { return m_TOD; }
            set { m_TOD = value; OnPropertyChanged("TOD"); }
        }

        public TimeCode USR
        {
            get { return m_USR; }
            set { m_USR = value; OnPropertyChanged("USR"); }
        }

        public CIPRemoteConstants.TC_PRIMARY PrimaryTcType
        {
            get { return m_PrimaryTcType; }
            set { m_PrimaryTcType = value; OnPropertyChanged("PrimaryTcType"); }
        }

        /// <summary>
        /// TOD when it is the primary type, USR otherwise (the same instance, not a copy).
        /// </summary>
        public TimeCode PrimaryTc
        {
            get { return PrimaryTcType == CIPRemoteConstants.TC_PRIMARY.TOD ? TOD : USR; }
            set
            {
                if (PrimaryTcType == CIPRemoteConstants.TC_PRIMARY.TOD)
                {
                    TOD = value;
                }
                else
                {
                    USR = value;
                }
            }
        }

        public static TimeCodeGlobalInfo Empty
        {
            get { return new TimeCodeGlobalInfo(); }
        }

        public TimeCodeGlobalInfo()
            : this(TimeCode.Empty, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TOD)
        {
        }

        public TimeCodeGlobalInfo(TimeCode _TOD, TimeCode _USR, CIPRemoteConstants.TC_PRIMARY _PrimaryTcType)
        {
            TOD = _TOD ?? TimeCode.Empty;
            USR = _USR ?? TimeCode.Empty;
            PrimaryTcType = _PrimaryTcType;
        }

        public int CompareTo(object _obj)
        {
            TimeCodeGlobalInfo other = _obj as TimeCodeGlobalInfo;
            return other == null ? -1 : PrimaryTc.CompareTo(other.PrimaryTc);
        }

        public bool Equals(TimeCodeGlobalInfo _other)
        {
            return _other != null && PrimaryTcType == _other.PrimaryTcType && TOD.Equals(_other.TOD) && USR.Equals(_other.USR);
        }

        /// <summary>
        /// TOD bytes, USR bytes, then one byte for the primary type.
        /// </summary>
        public byte[] ToByte()
        {
            List<byte> byteList = new List<byte>();
            byteList.AddRange(TOD.ToByte());
            byteList.AddRange(USR.ToByte());
            byteList.Add((byte)PrimaryTcType);
            return byteList.ToArray();
        }

        public int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int start = _StartCounterSource;
            try
            {
                TOD = new TimeCode();
                USR = new TimeCode();
                start = TOD.FromByte(start, _ByteData);
                start = USR.FromByte(start, _ByteData);
                PrimaryTcType = (CIPRemoteConstants.TC_PRIMARY)_ByteData[start];
                start++;
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
                start = _ByteData.Length;
            }
            return start;
        }

        public object Clone()
        {
            return new TimeCodeGlobalInfo(new TimeCode(TOD), new TimeCode(USR), PrimaryTcType);
        }

        public override string ToString()
        {
            return PrimaryTc.ToString() + " " + (PrimaryTcType == CIPRemoteConstants.TC_PRIMARY.TOD ? "TOD" : "USR");
        }
    }
}
