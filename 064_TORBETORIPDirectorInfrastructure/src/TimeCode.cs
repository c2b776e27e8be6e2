/*
 * Stores a video timecode as one unsigned count of fixed-size units since midnight of the null
 * date, and keeps a calendar view of that count: date, time, frame and field parity. Methods that
 * edit the calendar side call RefreshInternalTC to recompute the units. Methods that edit the
 * units call RefreshInternalDateTime, which decodes through ToIRQ. The length of a field depends
 * on the standard (PAL, NTSC, NTSC drop) through UnitsPerFld, so the standard and the video format
 * are changed together. On top of this sit several layers: text formatting and parsing, an 8-byte
 * packed form, a database integer that holds standard and type in its low bits, SQL range
 * fragments built on that integer, field-stepping operators, and sign-aware arithmetic that uses a
 * separate Negative flag. Most methods catch and log exceptions through LogManager and return a
 * default value; ToDB is the exception and throws.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using System;
    using IpdDataObject;
using System.Xml;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Each instance holds one authoritative unit count (m_TC) plus a cached date, frame and parity
    /// derived from it, and the two stay in step only through the refresh methods. Ordering and the
    /// ==/!= operators go by the unit count alone. Equals also requires the same standard. The
    /// Negative flag is honoured only by the AddTimeCode, SubTimeCode and IsG/IsGE family.
    /// </summary>
    [Serializable]
    public sealed class TimeCode : IEquatable<TimeCode>, IEquatable<TimeCodeGlobalInfo>, ICloneable, IDataObjectCompliant, IDataObjectDB, IIPSerializable, IComparable<TimeCode>, IComparable
    {
        /// <summary>
        /// Units added by AddCentiSecondes per hundredth of a second: the 599400 units of a second
        /// divided by 100.
        /// </summary>
        private const long UnitsPer10Millisec = 5994L;

        private const long UnitsPerSec = 599400L;

        private const long UnitsPerMinute = 35964000L;

        private const long UnitsPerHour = 2157840000L;

        /// <summary>
        /// Units in one day: 599400 × 86400 = 51788160000. m_TC divided by this gives whole days
        /// since the null date, and the remainder gives the time of day. GetRequestConvertTC writes
        /// the same literal into SQL, so the two must change together.
        /// </summary>
        private const long UnitsPerDay = 51788160000L;

        private const long SecIn12H = 43200L;

        /// <summary>
        /// Seconds per day, used by RefreshInternalDateTime to turn the whole-day count of m_TC
        /// into seconds added to the null date.
        /// </summary>
        private const long SecIn24H = 86400L;

        /// <summary>
        /// Year, month and day of the null date that unit zero stands for. RefreshInternalTC counts
        /// days from it, IsDateNull compares against it, and InitByIRQ lays decoded times onto it.
        /// </summary>
        private const int NULL_DATE_YEAR = 1970;

        private const int NULL_DATE_MONTH = 1;

        private const int NULL_DATE_DAY = 1;

        /// <summary>
        /// Authoritative value: units since midnight of the null date. SetUnits keeps it at or
        /// below 0xfffffffffffff (52 bits), and ToDB refuses anything larger.
        /// </summary>
        private ulong m_TC;

        /// <summary>
        /// Sign flag kept apart from m_TC, which is unsigned. Only SetNegative, SetValue, the
        /// CreateFromUnits overloads and the AddTimeCode/SubTimeCode/IsG/IsGE helpers read or set
        /// it. The ordinary operators ignore it.
        /// </summary>
        private bool m_Negative;

        /// <summary>
        /// Calendar view of m_TC: date plus hour, minute and second. Milliseconds are kept at zero
        /// because the sub-second position lives in m_Frame and m_Parity.
        /// </summary>
        private System.DateTime m_Date = DateTime.MinValue;

        private uint m_Frame;

        /// <summary>
        /// True when the value sits on the second field of its frame. Most string formats show this
        /// as a trailing dot.
        /// </summary>
        private bool m_Parity;

        /// <summary>
        /// Standard derived from m_VideoFormat by GetStdByVideoFormat. Its byte value indexes
        /// UnitsPerFld and is packed as a two-bit code by ToDB and ToByte.
        /// </summary>
        private TC_STD m_Std;

        private CIPRemoteConstants.TC_TYPE m_Type;

        private CIPRemoteConstants.LSM_Video m_VideoFormat;

        /// <summary>
        /// Units per field, indexed in TC_STD order: PAL 11988, NTSC no-drop 9990, NTSC drop 10000.
        /// Dividing the 599400 units of a second by these gives 50, 60 and 59.94 fields per second.
        /// So one PAL hour is 180000 fields × 11988 = 2157840000 units.
        /// </summary>
        private static readonly ulong[] UnitsPerFld = new ulong[] { 11988, 9990, 10000 };

        /// <summary>
        /// Set true by both refresh methods and by SetVideoFormat. The public constructors clear it
        /// afterwards, so a freshly built value reads as unchanged.
        /// </summary>
        private bool m_WasChanged = false;

        /// <summary>
        /// Lower bound for SubDay, SubHour, SubMinute and SubSecond, which skip any subtraction
        /// that would land before it.
        /// </summary>
        private static readonly DateTime NULL_DATETIME = new DateTime(1970, 01, 01);

        /// <summary>
        /// Format used by the parameterless constructor, Empty, MaxValue, FromByte on a zero count
        /// and the default TransformFieldTransitionToString overloads. It is public and writable,
        /// so a change affects every later such call.
        /// </summary>
        public static CIPRemoteConstants.LSM_Video DefaultVideoStandard = CIPRemoteConstants.LSM_Video.Std_Pal;

        /// <summary>
        /// Type used by the same defaults and by TransformStringToField. Unlike
        /// DefaultVideoStandard it is private.
        /// </summary>
        private static CIPRemoteConstants.TC_TYPE DefaultTCType = CIPRemoteConstants.TC_TYPE.TC_TYPE_ANAL_LTC;

        /// <summary>
        /// Fields per hour, minute and day for each standard. For example, FIELD_BY_DAY_PAL is
        /// 51788160000 / 11988 = 4320000 and FIELD_BY_DAY_NTSC is 51788160000 / 10000 = 5178816.
        /// The _NTSC_D values (216000, 3600, 5184000) are the counts at 9990 units per field. They
        /// serve both Std_Ntsc and the nominal label counts in drop-frame decoding. FIELD_BY_H_NTSC
        /// and FIELD_BY_M_NTSC hold the drop-frame counts after skipped labels.
        /// </summary>
        public static readonly uint FIELD_BY_H_PAL = 180000;

        public static readonly uint FIELD_BY_H_NTSC = 215784;

        public static readonly uint FIELD_BY_H_NTSC_D = 216000;

        public static readonly uint FIELD_BY_M_PAL = 3000;

        public static readonly uint FIELD_BY_M_NTSC = 3596;

        public static readonly uint FIELD_BY_M_NTSC_D = 3600;

        public static readonly uint FIELD_BY_DAY_PAL = 4320000;

        public static readonly uint FIELD_BY_DAY_NTSC = 5178816;

        public static readonly uint FIELD_BY_DAY_NTSC_D = 5184000;

        public static readonly uint cintLastFrame = 24;

        /// <summary>
        /// Exclusive upper bounds on the frame number that hhmmssff2tc accepts: cintPALFrame for
        /// PAL and cintNSTCFrame for both NTSC formats.
        /// </summary>
        public static readonly uint cintPALFrame = 50;

        public static readonly uint cintNSTCFrame = 60;

        /// <summary>
        /// Explicit null flag set through IsNull. IsNull also reports true whenever the unit count
        /// is zero, and RefreshInternalTC clears this flag.
        /// </summary>
        private bool m_IsNull;

        /// <summary>
        /// Stored, exposed through EmptyValue and copied by SetValue; no other method here reads
        /// it.
        /// </summary>
        private bool m_EmptyValue;

        private static string s_LogType = "IPStructures";

        /// <summary>
        /// Internal standard. Its numeric order must match the UnitsPerFld array and the two-bit
        /// codes written by ToDB and ToByte.
        /// </summary>
        private enum TC_STD : byte
        {
            TC_STD_PAL,
            TC_STD_NTSC_NODROP,
            TC_STD_NTSC_DROP,
        }

        /// <summary>
        /// Returns a new instance on each call, so callers may modify it. It holds zero units in
        /// DefaultVideoStandard with the default type, which decodes to midnight of the null date.
        /// </summary>
        public static TimeCode Empty
        {
            get
            {
                TimeCode tc = new TimeCode(DefaultVideoStandard);

                return tc;
            }
        }

        /// <summary>
        /// A new instance holding 0xfffffffffffff units, the largest value that SetUnits, ToDB and
        /// the 52-bit ToByte layout keep.
        /// </summary>
        public static TimeCode MaxValue
        {
            get
            {
                TimeCode tc = new TimeCode(0xfffffffffffff, DefaultVideoStandard, DefaultTCType);

                return tc;
            }
        }

        public int Year
        {
            get
            {
                return m_Date.Year;
            }
        }

        public int Month
        {
            get
            {
                return m_Date.Month;
            }
        }

        public int Day
        {
            get
            {
                return m_Date.Day;
            }
        }

        public int Hour
        {
            get
            {
                return m_Date.Hour;
            }
        }

        /// <summary>
        /// Hours counted from midnight of the null date: whole days since Empty's date times 24,
        /// plus the hour of day. One day after the null date at 03:00 gives 24 + 3 = 27.
        /// </summary>
        public int LongHour
        {
            get
            {
                return (int)(m_Date - Empty.ToDateTime()).TotalDays * 24 + m_Date.Hour;
            }
        }

        public int Minute
        {
            get
            {
                return m_Date.Minute;
            }
        }

        public int Second
        {
            get
            {
                return m_Date.Second;
            }
        }

        public uint Frame
        {
            get
            {
                return m_Frame;
            }

            // Setting Frame, Parity or Units writes only that field and recomputes nothing. m_TC
            // and the calendar view disagree until a method that calls RefreshInternalTC or
            // RefreshInternalDateTime runs.
            set
            {
                m_Frame = value;
            }
        }

        public bool Parity
        {
            get
            {
                return m_Parity;
            }

            set
            {
                m_Parity = value;
            }
        }

        public ulong Units
        {
            get
            {
                return m_TC;
            }

            // Unlike SetUnits, this setter neither checks the 52-bit limit nor rebuilds the date,
            // frame and parity.
            set
            {
                m_TC = value;
            }
        }

        public bool Negative
        {
            get
            {
                return m_Negative;
            }

            set
            {
                m_Negative = value;
            }
        }

        public bool EmptyValue
        {
            get
            {
                return m_EmptyValue;
            }

            set
            {
                m_EmptyValue = value;
            }
        }

        public CIPRemoteConstants.TC_TYPE Type
        {
            get
            {
                return m_Type;
            }

            set
            {
                m_Type = value;
            }
        }

        public CIPRemoteConstants.LSM_Video VideoFormat
        {
            get
            {
                return m_VideoFormat;
            }

            // Goes through SetVideoFormat, which keeps the unit count and re-derives the date,
            // frame and parity in the new standard.
            set
            {
                SetVideoFormat(value);
            }
        }

        /// <summary>
        /// Date part only, formatted by the IPD_ToTORBETORDateString extension. Time and frame are
        /// not included.
        /// </summary>
        public String DateTimeString
        {
            get
            {
                return m_Date.IPD_ToTORBETORDateString();
            }
        }

        #region | class life  |
        /// <summary>
        /// Zero units in DefaultVideoStandard with the default type. InitClass ends in a refresh
        /// that sets m_WasChanged, so it is cleared afterwards; the other public constructors do
        /// the same.
        /// </summary>
        public TimeCode()
        {
            InitClass(0, (byte)DefaultVideoStandard, DefaultTCType);

            m_WasChanged = false;
        }

        /// <summary>
        /// Copies the units, calendar view, format, type, standard, parity and change flag. Unlike
        /// SetValue, it leaves m_Negative, m_IsNull and m_EmptyValue at their defaults.
        /// </summary>
        public TimeCode(TimeCode _tc)
        {
            this.m_TC = _tc.m_TC;
            this.m_Date = _tc.m_Date;
            this.m_Frame = _tc.m_Frame;
            this.m_VideoFormat = _tc.m_VideoFormat;
            this.m_Type = _tc.m_Type;
            this.m_Std = _tc.m_Std;
            this.m_Parity = _tc.m_Parity;
            this.m_WasChanged = _tc.m_WasChanged;
        }

        /// <summary>
        /// InitClass uses only the low three bits of the byte as the video format.
        /// </summary>
        public TimeCode(byte _videoFormat)
        {
            InitClass(0, _videoFormat, DefaultTCType);

            m_WasChanged = false;
        }

        public TimeCode(CIPRemoteConstants.LSM_Video _videoFormat)
            : this((byte)_videoFormat)
        {
        }

        public TimeCode(byte _VideoFormat, CIPRemoteConstants.TC_TYPE _type)
        {
            InitClass(0, _VideoFormat, _type);

            m_WasChanged = false;
        }

        public TimeCode(CIPRemoteConstants.LSM_Video _videoFormat, CIPRemoteConstants.TC_TYPE _type)
            : this((byte)_videoFormat, _type)
        {
        }

        /// <summary>
        /// Private constructor used by the rounding, day-stepping and arithmetic helpers. Despite
        /// the parameter names, the byte is the video format and the enum is the type. The unit
        /// count is not checked against the 52-bit limit, and m_WasChanged stays set by the
        /// refresh.
        /// </summary>
        private TimeCode(ulong _TC, byte _type, CIPRemoteConstants.TC_TYPE _videoFormat)
        {
            InitClass(_TC, _type, _videoFormat);
        }

        private TimeCode(ulong _TC, CIPRemoteConstants.LSM_Video _videoFormat, CIPRemoteConstants.TC_TYPE _type)
            : this(_TC, (byte)_videoFormat, _type)
        {
        }

        /// <summary>
        /// Builds from a calendar value. The date, time, frame and parity are stored as given, and
        /// m_TC is derived from them by RefreshInternalTC.
        /// </summary>
        public TimeCode(DateTime _dateTime, uint _frame, bool _parity, byte _videoFormat, CIPRemoteConstants.TC_TYPE _type)
        {
            InitClass(_dateTime, _frame, _parity, _videoFormat, _type);

            m_WasChanged = false;
        }

        public TimeCode(DateTime _dateTime, uint _frame, bool _parity, CIPRemoteConstants.LSM_Video _videoFormat, CIPRemoteConstants.TC_TYPE _type)
            : this(_dateTime, _frame, _parity, (byte)_videoFormat, _type)
        {
        }
        #endregion

        #region | functionnal |
        /// <summary>
        /// Permit to take the ceil value of a timecode only with date when is before the null position
        /// </summary>
        /// <returns></returns>
        public TimeCode Ceil()
        {
            TimeCode result = null;
            try
            {
                // Whole days plus one, so a value already on a day boundary still moves up a day.
                // Both 1.5 days and exactly 1 day give 2 days. The result is a new instance at
                // midnight in the same format and type; after a logged failure it is null.
                ulong multipleDay = (m_TC / UnitsPerDay) + 1;
                result = new TimeCode(multipleDay * UnitsPerDay, m_VideoFormat, m_Type);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }
        /// <summary>
        /// Permit to take the floor value of a timecode only with date when is after the null position
        /// </summary>
        /// <returns></returns>
        public TimeCode Floor()
        {
            TimeCode result = null;
            try
            {
                // Integer division drops the time of day: 1.5 days of units gives exactly 1 day at
                // midnight, as a new instance.
                ulong multipleDay = (m_TC / UnitsPerDay);
                result = new TimeCode(multipleDay * UnitsPerDay, m_VideoFormat, m_Type);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Return the actual date timecode plus 24 hour
        /// </summary>
        /// <returns></returns>
        public TimeCode Tomorrow()
        {
            TimeCode result = null;
            try
            {
                // Adds exactly one day of units, so time of day, frame and parity carry over. This
                // instance is unchanged.
                ulong nextDay = m_TC + UnitsPerDay;
                result = new TimeCode(nextDay, m_VideoFormat, m_Type);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Return the actual date timecode minus 24 hour
        /// </summary> 
        /// <returns></returns>
        public TimeCode Yesterday()
        {
            TimeCode result = null;
            try
            {
                // Removes exactly one day of units from the unsigned count and returns a new
                // instance. This instance is unchanged.
                ulong previousDay = m_TC - UnitsPerDay;
                result = new TimeCode(previousDay, m_VideoFormat, m_Type);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Permit to check if the timecode value match the null value
        /// </summary>
        /// <returns></returns>
        public bool IsTCNull()
        {
            // Null means zero units, i.e. midnight of the null date. The explicit m_IsNull flag is
            // not consulted here; IsNull adds it.
            return m_TC == 0;
        }
        /// <summary>
        /// Permit to check if the date value match the null value
        /// </summary>
        /// <returns></returns>
        public bool IsDateNull()
        {
            // Compares only year, month and day, so any time of day on the null date still counts
            // as a null date.
            return(m_Date.Year == NULL_DATE_YEAR && m_Date.Month == NULL_DATE_MONTH && m_Date.Day == NULL_DATE_DAY);
        }

        public bool IsDrop()
        {
            return this.m_Std == TC_STD.TC_STD_NTSC_DROP;
        }

        public TimeCode Round()
        {
            // On the second field, this returns a new instance one field earlier (through operator
            // -), which is the first field of the same frame. On the first field it returns this
            // same instance, not a copy.
            return (this.Parity == true) ? (this - 1) : this;
        }
        #endregion

        #region | private functions |
        /// <summary>
        /// Orders by unit count only, ignoring standard and sign. A null argument gives -1.
        /// </summary>
        public int CompareTo(TimeCode _tc)
        {
            if (_tc != null)
                return (this.m_TC.CompareTo(_tc.m_TC));
            else 
                return -1;
        }

        /// <summary>
        /// Decodes a field count within a day into hour, minute, second, frame and parity on the
        /// null date, then rebuilds the instance through InitClass, which recomputes m_TC. The
        /// count is first reduced modulo the day's field count for the standard. Unlike
        /// RefreshInternalDateTime, it switches on m_Std rather than m_VideoFormat. Only the
        /// TransformFieldTransitionToString helpers call it.
        /// </summary>
        private void InitByIRQ(uint _irq)
        {
            #region init local var
            // cintDay is never changed, so the decoded value always lands on the null date itself.
            int cintDay = 0;
            int cintHour = 0;
            int cintMinute = 0;
            int cintSecond = 0;
            uint cintFrame = 0;
            bool cblnParity = false;
            bool blnOk = true;

            uint intReminder = 0;
            #endregion

            try
            {
                switch (m_Std)
                {
                    #region TC_STD_NTSC_DROP
                    case TC_STD.TC_STD_NTSC_DROP:
                        intReminder = _irq % FIELD_BY_DAY_NTSC;
                        uint D = 0;
                        uint SUM_D = 0;
                        // Drop-frame labels skip 4 field numbers at each minute except every tenth
                        // minute, and this loop adds those 4 back per skipped minute until the
                        // count stops changing. 36000 is ten nominal minutes of 3600, and SUM_D
                        // holds the corrections already applied. Example: 3600 gives D = 1 and the
                        // count becomes 3604; then D = 1 - 0 - 1 = 0, which decodes to
                        // 00:01:00;02. Meanwhile 3596 needs no correction and reads 00:00:59;28.
                        do
                        {
                            SUM_D += D;
                            D = ((intReminder / FIELD_BY_M_NTSC_D) - (intReminder / 36000) - SUM_D);
                            intReminder += (4 * D);
                        } while (D != 0);

                        // After correction, the count is in nominal 60-fields-per-second labels,
                        // so the _NTSC_D divisors split it evenly into hours, minutes and seconds.
                        cintHour = Convert.ToInt32(intReminder / FIELD_BY_H_NTSC_D);
                        intReminder -= Convert.ToUInt32(cintHour * FIELD_BY_H_NTSC_D);

                        cintMinute = Convert.ToInt32(intReminder / FIELD_BY_M_NTSC_D);
                        intReminder -= Convert.ToUInt32(cintMinute * FIELD_BY_M_NTSC_D);

                        cintSecond = Convert.ToInt32(intReminder / 60);
                        intReminder -= Convert.ToUInt32(cintSecond * 60);

                        // Two fields per frame: an odd remainder marks the second field, and half
                        // the remainder is the frame number.
                        cblnParity = (intReminder % 2 == 1);
                        cintFrame = Convert.ToUInt32(intReminder / 2);

                        break;
                    #endregion

                    #region TC_STD_NTSC_NODROP
                    case TC_STD.TC_STD_NTSC_NODROP:
                        // Non-drop NTSC needs no correction. The day is taken modulo 5184000, the
                        // field count at 9990 units per field.
                        intReminder = _irq % FIELD_BY_DAY_NTSC_D;

                        cintHour = Convert.ToInt32(intReminder / FIELD_BY_H_NTSC_D);
                        intReminder -= Convert.ToUInt32(cintHour * FIELD_BY_H_NTSC_D);

                        cintMinute = Convert.ToInt32(intReminder / FIELD_BY_M_NTSC_D);
                        intReminder -= Convert.ToUInt32(cintMinute * FIELD_BY_M_NTSC_D);

                        cintSecond = Convert.ToInt32(intReminder / 60);
                        intReminder -= Convert.ToUInt32(cintSecond * 60);

                        cblnParity = (intReminder % 2 == 1);
                        cintFrame = Convert.ToUInt32(intReminder / 2);

                        break;
                    #endregion

                    #region TC_STD_PAL
                    case TC_STD.TC_STD_PAL:
                        intReminder = _irq % FIELD_BY_DAY_PAL;

                        cintHour = Convert.ToInt32(intReminder / FIELD_BY_H_PAL);
                        intReminder -= Convert.ToUInt32(cintHour * FIELD_BY_H_PAL);

                        cintMinute = Convert.ToInt32(intReminder / FIELD_BY_M_PAL);
                        intReminder -= Convert.ToUInt32(cintMinute * FIELD_BY_M_PAL);

                        cintSecond = Convert.ToInt32(intReminder / 50);
                        intReminder -= Convert.ToUInt32(cintSecond * 50);

                        cblnParity = (intReminder % 2 == 1);
                        cintFrame = Convert.ToUInt32(intReminder / 2);

                        break;
                    #endregion

                    // Any other standard leaves the instance untouched.
                    default:
                        blnOk = false;
                        break;
                }

                if (blnOk)
                {
                    // The decoded time is laid onto midnight of the null date. InitClass then
                    // stores it and recomputes m_TC from it in the current format and type.
                    DateTime dateTime = new DateTime(NULL_DATE_YEAR, NULL_DATE_MONTH, NULL_DATE_DAY);
                    dateTime = dateTime.AddDays(cintDay);
                    dateTime = dateTime.AddHours(cintHour);
                    dateTime = dateTime.AddMinutes(cintMinute);
                    dateTime = dateTime.AddSeconds(cintSecond);

                    InitClass(dateTime, cintFrame, cblnParity, m_VideoFormat, m_Type);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        #region init function
        /// <summary>
        /// Masks the byte to its low three bits before treating it as a video format, then defers
        /// to the enum overload.
        /// </summary>
        private void InitClass(ulong _tc, byte _VideoFormat, CIPRemoteConstants.TC_TYPE _type)
        {
            try
            {
                CIPRemoteConstants.LSM_Video standard = new CIPRemoteConstants.LSM_Video();

                standard = (CIPRemoteConstants.LSM_Video)(byte)(_VideoFormat & 0x07);

                InitClass(_tc, standard, _type);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Starts from the unit count: frame, date and parity are reset, then rebuilt by
        /// RefreshInternalDateTime. m_Std must be set before that call, because ToIRQ indexes
        /// UnitsPerFld with it.
        /// </summary>
        private void InitClass(ulong _tc, CIPRemoteConstants.LSM_Video _videoFormat, CIPRemoteConstants.TC_TYPE _type)
        {
            try
            {
                m_TC = _tc;
                m_VideoFormat = _videoFormat;
                m_Std = GetStdByVideoFormat(_videoFormat);
                m_Type = _type;
                m_Frame = 0;
                m_Date = DateTime.MinValue;
                m_Parity = false;

                RefreshInternalDateTime();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Same three-bit masking as the unit-count overload, before deferring to the enum
        /// overload.
        /// </summary>
        private void InitClass(DateTime _dateTime, uint _frame, bool _parity, byte _VideoFormat, CIPRemoteConstants.TC_TYPE _type)
        {
            try
            {
                CIPRemoteConstants.LSM_Video standard = new CIPRemoteConstants.LSM_Video();

                standard = (CIPRemoteConstants.LSM_Video)(byte)(_VideoFormat & 0x07);

                InitClass(_dateTime, _frame, _parity, standard, _type);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Starts from the calendar side: the given date, frame and parity are kept, and m_TC is
        /// computed from them.
        /// </summary>
        private void InitClass(DateTime _dateTime, uint _frame, bool _parity, CIPRemoteConstants.LSM_Video _videoFormat, CIPRemoteConstants.TC_TYPE _type)
        {
            try
            {
                m_TC = 0;
                m_VideoFormat = _videoFormat;
                m_Std = GetStdByVideoFormat(_videoFormat);
                m_Type = _type;
                m_Frame = _frame;
                m_Date = _dateTime;
                m_Parity = _parity;

                RefreshInternalTC();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }
        #endregion

        /// <summary>
        /// Recomputes m_TC from m_Date, m_Frame and m_Parity. It counts fields since midnight for
        /// the format, converts them to units with UnitsPerFld, and adds whole days since the null
        /// date times UnitsPerDay. Example in PAL: 01:00:00:00 is 180000 fields × 11988 =
        /// 2157840000 units. It then marks the value changed and not null.
        /// </summary>
        private void RefreshInternalTC()
        {
            uint FieldReminder = 0;
            ulong dayTotal = 0;

            try
            {
                #region Field and Parity
                // The switch goes by m_VideoFormat while the conversion below goes by m_Std. Every
                // method here that changes the format sets both together. A format outside the
                // three cases contributes no fields, so only the day part survives.
                switch (m_VideoFormat)
                {
                    case CIPRemoteConstants.LSM_Video.Std_Ntsc:
                        FieldReminder += Convert.ToUInt32(m_Date.Hour * FIELD_BY_H_NTSC_D);
                        FieldReminder += Convert.ToUInt32(m_Date.Minute * FIELD_BY_M_NTSC_D);
                        FieldReminder += Convert.ToUInt32(m_Date.Second * 60);
                        FieldReminder += Convert.ToUInt32(m_Frame * 2);
                        FieldReminder += Convert.ToUInt32((m_Parity) ? 1 : 0);
                        break;

                    case CIPRemoteConstants.LSM_Video.Std_Ntsc_Drop:
                        FieldReminder += Convert.ToUInt32(m_Date.Hour * FIELD_BY_H_NTSC);
                        FieldReminder += Convert.ToUInt32(m_Date.Minute * FIELD_BY_M_NTSC);
                        FieldReminder += Convert.ToUInt32(m_Date.Second * 60);
                        FieldReminder += Convert.ToUInt32(m_Frame * 2);
                        FieldReminder += Convert.ToUInt32((m_Parity) ? 1 : 0);
                        // Drop-frame minutes count 3596 fields each, with 4 labels skipped. Every
                        // tenth minute gets those 4 back, so minute 10 is 10 × 3596 + 4 = 35964
                        // fields. Hours likewise use FIELD_BY_H_NTSC = 215784.
                        FieldReminder += Convert.ToUInt32((m_Date.Minute / 10) * 4);
                        break;

                    case CIPRemoteConstants.LSM_Video.Std_Pal:
                        FieldReminder += Convert.ToUInt32(m_Date.Hour * FIELD_BY_H_PAL);
                        FieldReminder += Convert.ToUInt32(m_Date.Minute * FIELD_BY_M_PAL);
                        FieldReminder += Convert.ToUInt32(m_Date.Second * 50);
                        FieldReminder += Convert.ToUInt32(m_Frame * 2);
                        FieldReminder += Convert.ToUInt32((m_Parity) ? 1 : 0);
                        break;

                    default:
                        FieldReminder = 0;
                        break;
                }
                #endregion

                #region Date
                // Whole days between m_Date and the null date. The fraction of TotalDays is
                // dropped by the cast, since the time of day is already in FieldReminder.
                TimeSpan delta = m_Date.Subtract(new DateTime(NULL_DATE_YEAR, NULL_DATE_MONTH, NULL_DATE_DAY));
                dayTotal = (ulong)delta.TotalDays;
                #endregion

                // Day units plus the field count times the field length for m_Std; any sub-field
                // part of the old m_TC is discarded.
                m_TC = (dayTotal * UnitsPerDay) + Convert.ToUInt64(FieldReminder * UnitsPerFld[(byte)m_Std]);

                m_WasChanged = true;
                m_IsNull = false;
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Recomputes m_Date, m_Frame and m_Parity from m_TC. ToIRQ gives the field within the day,
        /// which is split per m_VideoFormat into hour, minute, second, frame and parity. The
        /// whole-day part of m_TC is added to the null date. A format outside the three cases
        /// yields midnight with frame 0 on the right day.
        /// </summary>
        private void RefreshInternalDateTime()
        {
            int cintYear = 0;
            int cintMonth = 0;
            int cintDay = 0;
            int cintHour = 0;
            int cintMinute = 0;
            int cintSecond = 0;
            int cintFrame = 0;
            bool cblnParity  = false;

            DateTime date = DateTime.MinValue;

            try
            {
                uint Reminder = 0;
                uint tempTC = ToIRQ();

                switch (m_VideoFormat)
                {
                    #region  Std_Ntsc
                    case CIPRemoteConstants.LSM_Video.Std_Ntsc:
                        Reminder = tempTC % FIELD_BY_DAY_NTSC_D;

                        cintHour = Convert.ToInt32(Reminder / FIELD_BY_H_NTSC_D);
                        Reminder -= Convert.ToUInt32(cintHour * FIELD_BY_H_NTSC_D);

                        cintMinute = Convert.ToInt32(Reminder / FIELD_BY_M_NTSC_D);
                        Reminder -= Convert.ToUInt32(cintMinute * FIELD_BY_M_NTSC_D);

                        cintSecond = Convert.ToInt32(Reminder / 60);
                        Reminder -= Convert.ToUInt32(cintSecond * 60);

                        cblnParity = (Reminder % 2 == 1);
                        cintFrame = Convert.ToInt32(Reminder / 2);

                        break;
                    #endregion

                    #region  Std_Ntsc_Drop
                    case CIPRemoteConstants.LSM_Video.Std_Ntsc_Drop:
                        Reminder = tempTC % FIELD_BY_DAY_NTSC;
                        uint D = 0;
                        uint SUM_D = 0;

                        // Same drop-frame correction as in InitByIRQ: it adds back 4 skipped
                        // labels per minute that is not a tenth minute, repeating until stable.
                        // Only after that do the nominal divisors apply.
                        do
                        {
                            SUM_D += D;
                            D = ((Reminder / FIELD_BY_M_NTSC_D) - (Reminder / 36000) - SUM_D);
                            Reminder += 4 * D;
                        } while (D != 0);

                        cintHour = Convert.ToInt32((Reminder / FIELD_BY_H_NTSC_D));
                        Reminder -= Convert.ToUInt32(cintHour * FIELD_BY_H_NTSC_D);

                        cintMinute = Convert.ToInt32((Reminder / FIELD_BY_M_NTSC_D));
                        Reminder -= Convert.ToUInt32(cintMinute * FIELD_BY_M_NTSC_D);

                        cintSecond = Convert.ToInt32((Reminder / 60));
                        Reminder -= Convert.ToUInt32(cintSecond * 60);

                        cblnParity = (Reminder % 2 == 1);
                        cintFrame = Convert.ToInt32((Reminder / 2));

                        break;
                    #endregion

                    #region Std_Pal
                    case CIPRemoteConstants.LSM_Video.Std_Pal:
                        Reminder = tempTC % FIELD_BY_DAY_PAL;

                        cintHour = Convert.ToInt32((Reminder / FIELD_BY_H_PAL));
                        Reminder -= Convert.ToUInt32(cintHour * FIELD_BY_H_PAL);

                        cintMinute = Convert.ToInt32((Reminder / FIELD_BY_M_PAL));
                        Reminder -= Convert.ToUInt32(cintMinute * FIELD_BY_M_PAL);

                        cintSecond = Convert.ToInt32((Reminder / 50));
                        Reminder -= Convert.ToUInt32(cintSecond * 50);

                        cblnParity = (Reminder % 2 == 1);
                        cintFrame = Convert.ToInt32((Reminder / 2));

                        break;
                    #endregion
                }

                //Build date and time encoded in the current timecode
                date = new DateTime(NULL_DATE_YEAR, NULL_DATE_MONTH, NULL_DATE_DAY);
                // Whole days of m_TC, turned into seconds past the null date. Only year, month and
                // day are kept from this intermediate value.
                date = date.AddSeconds((m_TC / UnitsPerDay) * SecIn24H);

                cintYear = date.Year;
                cintMonth = date.Month;
                cintDay = date.Day;

                // The time of day comes from the field decoding above; milliseconds are zero.
                m_Date = new DateTime(cintYear, cintMonth, cintDay, cintHour,cintMinute, cintSecond, 0);
                m_Frame = Convert.ToUInt32(cintFrame);
                m_Parity = cblnParity;

                m_WasChanged = true;
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        #endregion

        /// <summary>
        /// Return the standard L-S-M associated to a VideoFormat
        /// </summary>
        /// <param name="_videoFormat"></param>
        /// <returns></returns>
        private TC_STD GetStdByVideoFormat(CIPRemoteConstants.LSM_Video _videoFormat)
        {
            // Formats outside the three known ones fall back to PAL, so their fields are 11988
            // units long.
            TC_STD tcStd = TC_STD.TC_STD_PAL;

            try
            {
                switch(_videoFormat)
                {
                    case CIPRemoteConstants.LSM_Video.Std_Ntsc:
                        tcStd = TC_STD.TC_STD_NTSC_NODROP;
                        break;
                    case CIPRemoteConstants.LSM_Video.Std_Ntsc_Drop:
                        tcStd = TC_STD.TC_STD_NTSC_DROP;
                        break;
                    case CIPRemoteConstants.LSM_Video.Std_Pal:
                        tcStd = TC_STD.TC_STD_PAL;
                        break;
                }

            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return tcStd;
        }

        /// <summary>
        /// Return the VideoFormat associated to a standard LSM
        /// </summary>
        /// <param name="_std"></param>
        /// <returns></returns>
        private CIPRemoteConstants.LSM_Video GetVideoFormatByStd(TC_STD _std)
        {
            // Inverse of GetStdByVideoFormat. It falls back to Std_Pal, which FromDB and FromByte
            // rely on when reading a stored two-bit code.
            CIPRemoteConstants.LSM_Video videoStandard = CIPRemoteConstants.LSM_Video.Std_Pal;
            try
            {
                switch (_std)
                {
                    case TC_STD.TC_STD_PAL:
                        videoStandard = CIPRemoteConstants.LSM_Video.Std_Pal;
                        break;
                    case TC_STD.TC_STD_NTSC_NODROP:
                        videoStandard = CIPRemoteConstants.LSM_Video.Std_Ntsc;
                        break;
                    case TC_STD.TC_STD_NTSC_DROP:
                        videoStandard = CIPRemoteConstants.LSM_Video.Std_Ntsc_Drop;
                        break;
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return videoStandard;
        }

        /// <summary>
        /// Field number within the day: the time-of-day units divided by the field length for
        /// m_Std, with any partial field truncated. PAL 01:00:00:00 gives 2157840000 / 11988 =
        /// 180000.
        /// </summary>
        public uint ToIRQ()
        {
            uint irq = 0;

            try
            {
                //Frame/Field in day = (internal timecode % 1 day) / fieldDuration
                irq = Convert.ToUInt32(m_TC % (UnitsPerDay) / UnitsPerFld[(byte)m_Std]);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return irq;
        }

        /// <summary>
        /// Fields since the null date, whole days included. Convert.ToUInt32 throws once the count
        /// exceeds uint.MaxValue; the error is logged and 0 returned.
        /// </summary>
        public uint ToIRQWithDate()
        {
            uint irq = 0;

            try
            {
                irq = Convert.ToUInt32(m_TC / UnitsPerFld[(byte)m_Std]);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return irq;
        }

        /// <summary>
        /// Replaces the field within the day and keeps the day part. The current whole-field time
        /// of day is subtracted and the new count's units are added, so any sub-field remainder in
        /// m_TC is kept. Example in PAL: moving from field 100 to field 50 removes 1198800 units
        /// and adds 599400. The calendar view is then rebuilt.
        /// </summary>
        public void SetIRQ(uint _irq)
        {
            try
            {
                m_TC = (m_TC - Convert.ToUInt64((ToIRQ() * UnitsPerFld[(byte)m_Std]))) + Convert.ToUInt64((_irq * UnitsPerFld[(byte)m_Std]));

                RefreshInternalDateTime();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Units within the day, with the day part removed. GetRequestBeween compares this value
        /// when dates are ignored.
        /// </summary>
        public ulong ToIRQUnit()
        {
            ulong irq = 0;

            try
            {
                irq = Convert.ToUInt64(m_TC % (UnitsPerDay));
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return irq;
        }

        /// <summary>
        /// Full unit count, which GetRequestBeween compares when dates matter.
        /// </summary>
        public ulong ToIRQUnitWithDate()
        {
            return m_TC;
        }

        /// <summary>
        ///  Return the Timecode value serialized for OCX (like indexXml)
        /// </summary>
        /// <returns></returns>
        public ulong SerializeUint64()
        {
            return m_TC;
        }

        /// <summary>
        ///  Read back a timecode value serialized for OCX and set internal datetime
        /// </summary>
        /// <returns></returns>
        public void UnSerializeUInt64(ulong _value)
        {
            // Sets the raw units without the 52-bit check, then rebuilds the calendar view.
            // Standard and type stay as they were.
            m_TC = _value;

            RefreshInternalDateTime();
        }

        ////////////////////////////////////////////////////////////////////
        ////  Permit to convert a timecode value as old
        ////////////////////////////////////////////////////////////////////
        public ulong ToUInt64ForOCX()
        {
            // Packs the 8-byte ToByte layout, with standard and type in byte 7, into one number
            // through IPD_ToUInt64. FromUInt64ForOCX reverses it through FromByte.
            return ByteArray4Extend.IPD_ToUInt64(ToByte());
        }

        public void FromUInt64ForOCX(ulong _dtc)
        {
            FromByte(UInt64Extend.IPD_ToByteArray(_dtc));
        }

        /// <summary>
        /// Database encoding: the unit count shifted left four bits, with the two-bit standard in
        /// bits 0–1 and the two-bit type in bits 2–3. Example: 1 unit, NTSC drop (2) and a type
        /// valued 1 give 16 + 2 + 4 = 22. Values above 0xfffffffffffff are logged as critical and
        /// rejected.
        /// </summary>
        public ulong ToDB()
        {
            bool error = false;
            ulong result = 0;

            try
            {
                if (m_TC <= 0xfffffffffffff)
                {
                    result = m_TC;
                    result <<= 4;
                    result += Convert.ToUInt32((byte)m_Std & 0x03);
                    result += Convert.ToUInt32(((byte)m_Type & 0x03) << 2);
                }
                else
                {
                    error = true;
                    LogManager.Instance.AddCritical("InfraLibrary", "Attempt to insert big timecode " + IPDebug.GetStackTrace());
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            // The throw sits outside the try, so the catch above cannot swallow it. ToDB is the
            // one method here that reports an oversized value to its caller.
            if (error)
                throw(new ApplicationException("Attempt to insert big timecode"));

            return result;
        }

        /// <summary>
        /// Reverses ToDB. Standard and type come from the first byte produced by IPD_ToByteArray,
        /// using masks that match ToDB's bit positions. The video format is derived from the
        /// standard.
        /// </summary>
        public void FromDB(ulong _tc)
        {
            try
            {
                byte[] data = UInt64Extend.IPD_ToByteArray(_tc);

                m_Std = (TC_STD)(byte)(data[0] & 0x03);
                m_Type = (CIPRemoteConstants.TC_TYPE)(byte)((data[0] & 0x0c) >> 2);
                m_VideoFormat = GetVideoFormatByStd(m_Std);

                // Shifting right four bits drops the encoding bits and leaves the units. The
                // calendar view is then rebuilt from them.
                m_TC = _tc >> 4;

                RefreshInternalDateTime();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Element named _fieldName whose text is ToStringMediaTeam.
        /// </summary>
        public XmlElement ToXMLTagMediaTeam(XmlDocument _document, String _fieldName) { XmlElement element = _document.CreateElement(_fieldName); element.IPD_SetElementValue(this.ToStringMediaTeam()); return element; }

        /// <summary>
        /// Same as the two-argument form plus a 'type' attribute holding the numeric value of
        /// _tcType. If creation fails, the failure is logged and null returned.
        /// </summary>
        public XmlElement ToXMLTagMediaTeam(XmlDocument _document, String _fieldName, CIPRemoteConstants.TC_PRIMARY _tcType)
        {
            XmlElement element = null;

            try
            {
                element = _document.CreateElement(_fieldName);
                element.SetAttribute("type", ((byte)_tcType).ToString());

                element.IPD_SetElementValue(this.ToStringMediaTeam());
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return element;
        }

        /// <summary>
        /// Return a string representation of the TimeCode 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Zero values show as dashes, hours exclude days, and a space or dot follows the
            // frame.
            return ToString(false);
        }

        public string ToString(bool _notDisplayNull)
        {
            return ToString(_notDisplayNull, false);
        }

        public string ToString(bool _notDisplayNull, bool _displayDaysInHour)
        {
            return ToString(_notDisplayNull, _displayDaysInHour, true);
        }

        /// <summary>
        /// Formats HH:MM:SS:FF, with ';' before the frame in drop-frame. When _notDisplayNull is
        /// false, a zero value prints as dashes, e.g. '--:--:--;--'. _displayDaysInHour switches to
        /// LongHour, which adds 24 per day. A second field appends '.'; otherwise
        /// _putSpaceOrDotForField appends a space so both cases keep one width. PAL 10:20:30 frame
        /// 12 on the second field gives '10:20:30:12.'.
        /// </summary>
        public string ToString(bool _notDisplayNull, bool _displayDaysInHour, bool _putSpaceOrDotForField)
        {
            String result = string.Empty;

            try
            {
                if (this.IsTCNull() && (_notDisplayNull == false))
                {
                    result = "--:--:--" + (IsDrop() ? ";" : ":") + "--";
                }
                else
                {
                    int cintHourToDisplay = this.Hour;
                    if (_displayDaysInHour)
                        cintHourToDisplay = this.LongHour;

                    result = cintHourToDisplay.ToString("00") + ":" +
                             Minute.ToString("00") + ":" +
                             Second.ToString("00") + (IsDrop() ? ";" : ":") +
                             Frame.ToString("00");
                    if (m_Parity)
                    {
                        result = result + ".";
                    }
                    else if (_putSpaceOrDotForField)
                    {
                        result = result + " ";
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Zero prints as '00h00m00s00'. Otherwise it uses the same shape with the hour of day,
        /// ignoring days and parity.
        /// </summary>
        public string ToStringHMSF()
        {
            string result = string.Empty;

            try
            {
                if (this.IsTCNull() == true)
                {
                    result = "00h00m00s00";
                }
                else
                {
                    result = Hour.ToString("00") + "h" +
                             Minute.ToString("00") + "m" +
                             Second.ToString("00") + "s" +
                             Frame.ToString("00");
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Digits only, e.g. '10203012', plus '.' on the second field. Zero units give eight
        /// dashes.
        /// </summary>
        public string ToStringMask()
        {
            string result = string.Empty;

            try
            {
                if (m_TC == 0)
                {
                    result = "--------";
                }
                else
                {
                    result = Hour.ToString("00") +
                             Minute.ToString("00") +
                             Second.ToString("00") +
                             m_Frame.ToString("00");

                    if (this.m_Parity)
                    {
                        result = result + ".";
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Compact duration from LongHour. Up to 2 hours keeps seconds ('02h15m30'); 3 to 98 hours
        /// drops them ('05h15'); 99 hours or more shows three-digit hours only ('120h'). Zero units
        /// give '--:--:--'.
        /// </summary>
        public string ToLongDurationString()
        {
            string result = string.Empty;

            try
            {
                if (m_TC == 0)
                {
                    result = "--:--:--";
                }
                else
                {
                    if (LongHour < 99)
                    {
                        if (LongHour > 2)
                        {
                            result = LongHour.ToString("00") + "h" + Minute.ToString("00");
                        }
                        else
                        {
                            result = LongHour.ToString("00") + "h" +
                                     Minute.ToString("00") + "m" +
                                     Second.ToString("00");
                        }
                    }
                    else // 3 chars needed for hours
                    {
                        if (LongHour > 2)
                        {
                            result = LongHour.ToString("000") + "h";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Splits LongHour into days plus hour of day: 53 hours and 7 minutes gives '2d05h07'.
        /// Under 24 hours it gives just '05h07', and zero units give 'N.A.'.
        /// </summary>
        public string ToDayHourMinuteString()
        {
            string result = String.Empty;

            try
            {
                if (this.IsTCNull())
                {
                    result = "N.A.";
                }
                else if (LongHour >= 24)
                {
                    result = (LongHour / 24).ToString() + "d" + Hour.ToString("00") + "h" + Minute.ToString("00");
                }
                else
                {
                    result = Hour.ToString("00") + "h" + Minute.ToString("00");
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }
    

        public string ToLongHourString()
        {
            return this.ToLongHourString(false); 
        }

        /// <summary>
        /// Total hours from LongHour plus minutes, e.g. '27h05' or '120h05'. Zero shows 'N.A.'
        /// unless _showNullAsZero is set, in which case it prints '00h00'.
        /// </summary>
        public string ToLongHourString(bool _showNullAsZero)
        {
            string result = string.Empty;

            try
            {
                if (this.IsTCNull() && !_showNullAsZero)
                {
                    result = "N.A.";
                }
                else if (LongHour < 99)
                {
                    result = LongHour.ToString("00") + "h" + Minute.ToString("00");
                }
                else // 3 chars needed for hours
                {
                    result = LongHour.ToString("000") + "h" + Minute.ToString("00");
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Like ToString(false) without the parity mark or trailing space. Day-inclusive hours are
        /// capped at 99 so the hour stays two digits.
        /// </summary>
        public string ToStringWithoutParity()
        {
            string result = string.Empty;

            try
            {
                if (this.IsTCNull() == true)
                {
                    result = "--:--:--" + (IsDrop() ? ";" : ":") + "--";
                }
                else
                {
                    System.TimeSpan diff = m_Date - Empty.ToDateTime();
                    int hourSum = (int)diff.TotalDays * 24 + Hour;
                    if (hourSum > 99) hourSum = 99;

                    result = hourSum.ToString("00") + ":" +
                             Minute.ToString("00") + ":" +
                             Second.ToString("00") + (IsDrop() ? ";" : ":") +
                             Frame.ToString("00");
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Hour of day, minute and second only; days and frames are dropped. Zero prints as
        /// '--:--:--'.
        /// </summary>
        public string ToStringWithoutFrame()
        {
            string result = string.Empty;

            try
            {
                if (this.IsTCNull())
                {
                    result = "--:--:--";
                }
                else
                {
                    result = Hour.ToString("00") + ":" +
                             Minute.ToString("00") + ":" +
                             Second.ToString("00");
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return result;
        }

        /// <summary>
        /// Upper-cased date string, then the timecode without padding, then a suffix by format.
        /// Std_Ntsc gives ' NDF', Std_Ntsc_Drop gives ' NTSC', Std_Pal gives ' PAL', and any other
        /// format gives none. Zero units still print digits because null display is turned off.
        /// </summary>
        public string ToStringMediaTeam()
        {
            String result = string.Empty;

            try
            {
                result = m_Date.IPD_ToTORBETORDateString().ToUpper() + " " + this.ToString(true, false, false);
                switch (VideoFormat)
                {
                    case CIPRemoteConstants.LSM_Video.Std_Ntsc:
                        result += " NDF";
                        break;
                    case CIPRemoteConstants.LSM_Video.Std_Ntsc_Drop:
                        result += " NTSC";
                        break;
                    case CIPRemoteConstants.LSM_Video.Std_Pal:
                        result += " PAL";
                        break;
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Builds one of four layouts. The first is the time with ';' for drop-frame and '.' for a
        /// second field. The second is 'YYYY/MM/DD HH:MM:SS' without frame. The third is
        /// 'DD-MON-YYYY' plus time and frame. The fourth is 'DD-MON-YYYY ' with a trailing space.
        /// An unlisted format yields an empty string.
        /// </summary>
        public string ToStringTorbetorMetadata(CIPRemoteConstants.TorbetorMetadataDateTimeFormat _format)
        {
            string result = string.Empty;

            try
            {
                string separator = string.Empty;
                string parity = string.Empty;

                switch(m_Std)
                {
                    case TC_STD.TC_STD_PAL:
                    case TC_STD.TC_STD_NTSC_NODROP:
                        separator = ":";
                        break;
                    case TC_STD.TC_STD_NTSC_DROP:
                        separator = ";";
                        break;
                }

                if(m_Parity)
                {
                    parity = ".";
                }

                switch(_format)
                {
                    case CIPRemoteConstants.TorbetorMetadataDateTimeFormat.TimecodeStr:
                        result = Hour.ToString("00")+":"+
                                 Minute.ToString("00")+":"+
                                 Second.ToString("00")+separator+
                                 m_Frame.ToString("00")+parity;
                        break;
                    case CIPRemoteConstants.TorbetorMetadataDateTimeFormat.DateTimeStr:
                        result = Year.ToString("0000")+"/"+
                                 Month.ToString("00")+"/"+
                                 Day.ToString("00")+" "+
                                 Hour.ToString("00")+":"+
                                 Minute.ToString("00")+":"+
                                 Second.ToString("00");
                        break;
                    case CIPRemoteConstants.TorbetorMetadataDateTimeFormat.DateTimeStrTorbetor:
                        result = Day.ToString("00")+"-";
                        // Three-letter English abbreviations, the same list FromStringWithDate
                        // parses back.
                        switch (Month)
                        {
                            case 1:
                                result = result +"JAN-";
                                break;
                            case 2:
                                result = result + "FEB-";
                                break;
                            case 3:
                                result = result + "MAR-";
                                break;
                            case 4:
                                result = result + "APR-";
                                break;
                            case 5:
                                result = result + "MAY-";
                                break;
                            case 6:
                                result = result + "JUN-";
                                break;
                            case 7:
                                result = result + "JUL-";
                                break;
                            case 8:
                                result = result + "AUG-";
                                break;
                            case 9:
                                result = result + "SEP-";
                                break;
                            case 10:
                                result = result + "OCT-";
                                break;
                            case 11:
                                result = result + "NOV-";
                                break;
                            case 12:
                                result = result + "DEC-";
                                break;
                            default:
                                result = result + "???-";
                                break;
                        }

                        result = result + Year.ToString("0000")+" ";
                        result = result + Hour.ToString("00")+":"+
                                          Minute.ToString("00")+":"+
                                          Second.ToString("00")+separator+
                                          m_Frame.ToString("00")+parity;
                        break;
                    case CIPRemoteConstants.TorbetorMetadataDateTimeFormat.DateStrTorbetor:
                        result = Day.ToString("00") + "-";
                        switch (Month)
                        {
                            case 1:
                                result = result + "JAN-";
                                break;
                            case 2:
                                result = result + "FEB-";
                                break;
                            case 3:
                                result = result + "MAR-";
                                break;
                            case 4:
                                result = result + "APR-";
                                break;
                            case 5:
                                result = result + "MAY-";
                                break;
                            case 6:
                                result = result + "JUN-";
                                break;
                            case 7:
                                result = result + "JUL-";
                                break;
                            case 8:
                                result = result + "AUG-";
                                break;
                            case 9:
                                result = result + "SEP-";
                                break;
                            case 10:
                                result = result + "OCT-";
                                break;
                            case 11:
                                result = result + "NOV-";
                                break;
                            case 12:
                                result = result + "DEC-";
                                break;
                            default:
                                result = result + "???-";
                                break;
                        }

                        result = result + Year.ToString("0000") + " ";
                        break;
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// 'YYYY-MM-DD ' followed by ToString(); the year is not padded.
        /// </summary>
        public string ToStringWithDate()
        {
            string result = string.Empty;

            try
            {
                result = m_Date.Year + "-" + m_Date.Month.ToString("00") + "-" + m_Date.Day.ToString("00") + " " +
                         this.ToString();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Total hours through LongHour, then minute and second. With _twoDigits the hours are
        /// capped at 99. Zero prints '--:--:--'.
        /// </summary>
        public string ToCapacityWithoutFrame(bool _twoDigits)
        {
            String result = string.Empty;

            try
            {
                if (this.IsTCNull())
                {
                    result = "--:--:--";
                }
                else
                {
                    Int32 cintLocalHour = LongHour;

                    if ((_twoDigits) && (cintLocalHour > 99))
                    {
                        cintLocalHour = 99;
                    }

                    result = cintLocalHour.ToString("00") + ":" + Minute.ToString("00") + ":" + Second.ToString("00");
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Like ToCapacityWithoutFrame with ';' or ':' and the frame appended. A second field adds
        /// '.', even to the dashed zero value.
        /// </summary>
        public string ToCapacity(bool _twoDigits)
        {
            String result = string.Empty;

            try
            {
                if (this.IsTCNull())
                {
                    result = "--:--:--" + (IsDrop() ? ";" : ":") + "--" + (m_Parity ? "." : "");
                }
                else
                {
                    Int32 cintLocalHour = LongHour;

                    if ((_twoDigits) && (cintLocalHour > 99))
                    {
                        cintLocalHour = 99;
                    }

                    result = cintLocalHour.ToString("00") + ":" +
                             Minute.ToString("00") + ":" +
                             Second.ToString("00") + (IsDrop() ? ";" : ":") +
                             Frame.ToString("00") + (m_Parity ? "." : "");
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Parses 'HH:MM:SS:FF' in 11 characters, or the same with a 12th character. Digits are
        /// read at positions 0–1, 3–4, 6–7 and 9–10, and a ';' at position 8 switches to NTSC drop.
        /// A '-' in any digit position resets the value to Empty and still returns false. Positions
        /// 2 and 5 and the 12th character are not inspected, and parity keeps its old value.
        /// </summary>
        public bool FromString(String _tc)
        {
            int cintHour = 0;
            int cintMinute = 0;
            int cintSecond = 0;
            uint cintFrame = 0;
            bool isDrop = false;
            char[] pchrTimeCodeChar = null;
            bool blnOk = false;

            try
            {
                if (_tc != null)
                {
                    pchrTimeCodeChar = _tc.ToCharArray();
                    if (pchrTimeCodeChar.Length == 11 || pchrTimeCodeChar.Length == 12)
                    {
                        if (   pchrTimeCodeChar[ 0] == '-' || pchrTimeCodeChar[1] == '-' || pchrTimeCodeChar[ 3] == '-' || pchrTimeCodeChar[ 4] == '-'
                            || pchrTimeCodeChar[ 6] == '-' || pchrTimeCodeChar[7] == '-' || pchrTimeCodeChar[ 9] == '-' || pchrTimeCodeChar[10] == '-')
                        {
                            this.SetValue(Empty);
                        }
                        else
                        {
                            if (int.TryParse((pchrTimeCodeChar[0].ToString() + pchrTimeCodeChar[1].ToString()), out cintHour) &&
                                int.TryParse((pchrTimeCodeChar[3].ToString() + pchrTimeCodeChar[4].ToString()), out cintMinute) &&
                                int.TryParse((pchrTimeCodeChar[6].ToString() + pchrTimeCodeChar[7].ToString()), out cintSecond) &&
                                uint.TryParse((pchrTimeCodeChar[9].ToString() + pchrTimeCodeChar[10].ToString()), out cintFrame))
                            {
                                isDrop = (pchrTimeCodeChar[8] == ';');

                                // The parsed time is added to m_Date rather than assigned. The
                                // string therefore reads as written only when m_Date is at
                                // midnight, as on a new instance.
                                m_Date = m_Date.AddHours(cintHour);
                                m_Date = m_Date.AddMinutes(cintMinute);
                                m_Date = m_Date.AddSeconds(cintSecond);
                                m_Frame = cintFrame;

                                // Without ';' the format stays as it was, so a drop-frame instance
                                // stays drop-frame.
                                if (isDrop)
                                {
                                    m_VideoFormat = GetVideoFormatByStd(TC_STD.TC_STD_NTSC_DROP);
                                    m_Std = TC_STD.TC_STD_NTSC_DROP;
                                }

                                RefreshInternalTC();
                                blnOk = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return blnOk;
        }

        /// <summary>
        /// Accepts 'DD-MON-YYYY tc' or 'YYYY-MM-DD tc' after trimming. The tc part allows ':', '.'
        /// or ';' before the frame and an optional trailing '.'. The time is parsed first by
        /// FromString and the date applied afterwards with SetDate, so a time FromString rejects
        /// leaves the date unchanged.
        /// </summary>
        public bool FromStringWithDate(String _tc)
        {
            bool blnOk = false;

            try
            {
                if (_tc != null)
                {
                    Regex r = new Regex("^(((?<day>\\d{2})-(?<monthname>[A-Za-z]{3})-(?<year>\\d{4}))|((?<year>\\d{4})-(?<month>\\d{2})-(?<day>\\d{2}))) (?<tc>\\d{2}:\\d{2}:\\d{2}(:|\\.|;)\\d{2}\\.?)$");

                    Match m = r.Match(_tc.Trim());

                    if (m.Success)
                    {
                        uint day = uint.Parse(m.Groups["day"].Value);
                        uint year = uint.Parse(m.Groups["year"].Value);
                        uint month = 0;

                        if (m.Groups["month"].Success)
                        {
                            month = uint.Parse(m.Groups["month"].Value);
                        }
                        else
                        {
                            // Looks up the upper-cased month name in the list and adds 1. An
                            // unknown name gives IndexOf -1, hence month 0, which the range check
                            // below rejects.
                            month = (uint)(new System.Collections.Generic.List<String>(new String[]{ "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" }).IndexOf((m.Groups["monthname"].Value).ToUpper())+1);
                        }

                        if (month > 0 && month < 13)
                        {
                            if (this.FromString(m.Groups["tc"].Value))
                            {
                                SetDate(year, month, day);
                                
                                blnOk = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return blnOk;
        }

        /// <summary>
        /// Moves the calendar view by whole days and recomputes m_TC, so frame and parity stay put;
        /// the hour, minute and second variants below work the same way. A result beyond DateTime's
        /// range throws inside, and the error is only logged.
        /// </summary>
        public void AddDay(ulong _day)
        {
            try
            {
                m_Date = m_Date.AddDays(_day);
                RefreshInternalTC();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        public void AddHour(ulong _hour)
        {
            try
            {
                m_Date = m_Date.AddHours(_hour);
                RefreshInternalTC();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        public void AddMinute(ulong _minute)
        {
            try
            {
                m_Date = m_Date.AddMinutes(_minute);
                RefreshInternalTC();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        public void AddSecond(ulong _second)
        {
            try
            {
                m_Date = m_Date.AddSeconds(_second);
                RefreshInternalTC();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Works on units directly: each hundredth of a second is 5994 units. So 50 cs adds 299700
        /// units, half a second or 25 PAL fields. The calendar view is then rebuilt, truncating any
        /// partial field.
        /// </summary>
        public void AddCentiSecondes(ulong _cs)
        {
            try
            {
                m_TC = m_TC + (_cs * UnitsPer10Millisec);
                RefreshInternalDateTime();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// One frame is two fields, so 3 PAL frames add 3 × 2 × 11988 = 71928 units.
        /// </summary>
        public void AddFrame(ulong _frame)
        {
            try
            {
                m_TC = m_TC + Convert.ToUInt64(_frame * 2 * UnitsPerFld[(byte)m_Std]);
                RefreshInternalDateTime();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Sub a day to the actual date with null verify
        /// </summary>
        /// <param name="_day"></param>
        public void SubDay(ulong _day)
        {
            try
            {
                DateTime newDate = m_Date.Subtract(TimeSpan.FromDays((double)_day));
                // The subtraction is applied only when the result is not before the null date.
                // Otherwise the value stays as it was, without logging. The hour, minute and
                // second variants follow the same rule.
                if (newDate >= NULL_DATETIME)
                {
                    m_Date = newDate;
                    RefreshInternalTC();
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }
        /// <summary>
        ///  Sub a hour to the actuel date witch null verify
        /// </summary>
        /// <param name="_hour"></param>
        public void SubHour(ulong _hour)
        {
            try
            {
                DateTime newDate = m_Date.Subtract(TimeSpan.FromHours((double)_hour));
                if (newDate >= NULL_DATETIME)
                { 
                    m_Date = newDate;
                    RefreshInternalTC();
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Sub a minute to the actual date witch null verify
        /// </summary>
        /// <param name="_minute"></param>
        public void SubMinute(ulong _minute)
        {
            try
            {
                DateTime newDate = m_Date.Subtract(TimeSpan.FromMinutes((double)_minute));
                if (newDate >= NULL_DATETIME)
                { 
                    m_Date = newDate;
                    RefreshInternalTC();
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Suub a second to the actual date with null verify
        /// </summary>
        /// <param name="_second"></param>
        public void SubSecond(ulong _second)
        {
            try
            {
                DateTime newDate = m_Date.Subtract(TimeSpan.FromSeconds((double)_second));
                if (newDate >= NULL_DATETIME)
                {
                    m_Date = newDate;
                    RefreshInternalTC();
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Changes only the sign flag; units and calendar view are unaffected.
        /// </summary>
        public void SetNegative(bool _negative)
        {
            m_Negative = _negative;
        }

        /// <summary>
        /// Accepts units only up to 0xfffffffffffff, then rebuilds through InitClass: frame, parity
        /// and date are re-derived, while format and type are kept. Larger values are logged as
        /// critical and the old value stays.
        /// </summary>
        public void SetUnits(ulong _units)
        {
            try
            {
                if (_units <= 0xfffffffffffff)
                {
                    InitClass(_units, m_VideoFormat, m_Type);
                }
                else
                {
                    LogManager.Instance.AddCritical("InfraLibrary", "Attempt to insert big timecode " + IPDebug.GetStackTrace());
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Only the low three bits of the byte are used.
        /// </summary>
        public void SetVideoFormat(byte _videoFormat)
        {
            try
            {
                  CIPRemoteConstants.LSM_Video standard = new CIPRemoteConstants.LSM_Video();

                standard = (CIPRemoteConstants.LSM_Video)(byte)(_videoFormat & 0x07);

                SetVideoFormat(standard);

            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Keeps the unit count and re-derives the calendar view in the new standard, so the
        /// displayed time can change. One second of PAL units (599400) read as NTSC drop is 59
        /// fields, shown as 00:00:00;29 on the second field.
        /// </summary>
        public void SetVideoFormat(CIPRemoteConstants.LSM_Video _videoFormat)
        {
            try
            {
                m_VideoFormat = _videoFormat;
                m_Std = GetStdByVideoFormat(_videoFormat);
                RefreshInternalDateTime();
                m_WasChanged = true;
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Set the value of the current timecode by another one
        /// </summary>
        /// <param name="_tc"></param>
        public void SetValue(TimeCode _tc)
        {
            try
            {
                // Copies every field, including sign, null and empty flags. A null argument leaves
                // this instance as it was.
                if (_tc != null)
                {
                    this.m_TC = _tc.m_TC;
                    this.m_Date = _tc.m_Date;
                    this.m_Frame = _tc.m_Frame;
                    this.m_VideoFormat = _tc.m_VideoFormat;
                    this.m_Type = _tc.m_Type;
                    this.m_Std = _tc.m_Std;
                    this.m_Parity = _tc.m_Parity;
                    this.m_WasChanged = _tc.m_WasChanged;
                    this.m_Negative = _tc.m_Negative;
                    this.m_IsNull = _tc.m_IsNull;
                    this.m_EmptyValue = _tc.m_EmptyValue;
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Returns the cached calendar value; frame and parity are not part of it.
        /// </summary>
        public DateTime ToDateTime()
        {
            return m_Date;
        }
 
        /// <summary>
        /// Sets the calendar view and recomputes m_TC. Milliseconds in _dateTime are ignored, since
        /// only whole days, hour, minute and second feed the field count.
        /// </summary>
        public void SetDateTime(System.DateTime _dateTime, uint _frame, bool _parity)
        {
            try
            {
                m_Date = _dateTime;
                m_Frame = _frame;
                m_Parity = _parity;
                RefreshInternalTC();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        /// <summary>
        /// Replaces the date while keeping the current hour, minute, second, frame and parity. The
        /// uint overload below does the same.
        /// </summary>
        public void SetDate(DateTime _dateTime)
        {
            SetDateTime((uint)_dateTime.Year, (uint)_dateTime.Month, (uint)_dateTime.Day, (uint)this.Hour, (uint)this.Minute, (uint)this.Second, this.Frame, this.Parity);
        }

        public void SetDate(uint _year, uint _month, uint _day)
        {
            SetDateTime(_year, _month, _day, (uint)this.Hour, (uint)this.Minute, (uint)this.Second, this.Frame, this.Parity);
        }

        /// <summary>
        /// Moves to the null date, keeping the time of day.
        /// </summary>
        public void SetDateToNull()
        {
            SetDate(1970, 1, 1);
        }

        public void SetDateTime(uint _hour, uint _minute, uint _second, uint _frame) { SetDateTime(_hour, _minute, _second, _frame, false); }

        /// <summary>
        /// Places the given time on the null date.
        /// </summary>
        public void SetDateTime(uint _hour, uint _minute, uint _second, uint _frame, bool _parity)
        {
            SetDateTime(1970, 1, 1, _hour, _minute, _second, _frame, _parity);
        }   

        /// <summary>
        /// Carries an out-of-range second or hour once: seconds 60–119 move into the next minute,
        /// and hours 24–47 into the next day. Anything still out of range, including a minute
        /// carried to 60, makes the DateTime constructor throw. That failure is logged and leaves
        /// the value unchanged.
        /// </summary>
        public void SetDateTime(uint _year, uint _month, uint _day, uint _hour, uint _minute, uint _second, uint _frame, bool _parity)
        {
            try
            {
                if (_second > 59)
                {
                    _minute = _minute + 1;
                    _second = _second - 60;
                }

                if (_hour > 23)
                {
                    _day = _day + 1;
                    _hour = _hour - 24;
                }

                SetDateTime(new DateTime(Convert.ToInt32(_year), Convert.ToInt32(_month), Convert.ToInt32(_day),
                                         Convert.ToInt32(_hour), Convert.ToInt32(_minute), Convert.ToInt32(_second)), _frame, _parity);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }
         
        /// <summary>
        /// Set value identify by the string val
        /// Notice : not use GetSubString because we cannot pass param GetSubString by ref !
        /// </summary>
        /// <param name="_val">The string to convert to TC</param>
        /// <param name="_timeCode">The time code returned</param>
        /// <param name="_standardVideo">Actual video standard</param>
        /// <returns></returns>
        public bool GetTcValue(String _val, out TimeCode _timeCode, ref byte _standardVideo)
        {
            bool result = false;

            // _timeCode is Empty on every failure path.
            _timeCode = TimeCode.Empty;

            try
            {
                if (_standardVideo == 0)
                    _standardVideo = 1;

                string[] separator;
                // A ';' anywhere selects format byte 4 and lets either separator split the parts.
                // Otherwise the byte is 1 and only ':' splits.
                if (_val.IndexOf(';') >= 0)
                {
                    _standardVideo = 4;
                    separator = new string[2] { ":", ";" };
                }
                else
                {
                    _standardVideo = 1;
                    separator = new string[1] { ":" };
                }

                try
                {
                    String[] val = _val.Split(separator, StringSplitOptions.None);

                    bool parity = false;

                    //Manage specific frame number with a dot in the temporal string (ex : '23.4')
                    if(val[3].Length == 3 && val[3][2] == '.')
                    {
                        parity = true;
                        val[3] = val[3].Remove(2, 1);
                    }

                    uint hour = Convert.ToUInt32(val[0]);
                    uint minute = Convert.ToUInt32(val[1]);
                    uint second = Convert.ToUInt32(val[2]);
                    uint frame = Convert.ToUInt32(val[3]);

                    // The same bounds apply to every format: hour up to 23, minute and second up
                    // to 59, frame up to 29.
                    if (hour > 23 || minute > 59 || second > 59 || frame > 29)
                    {
                        result = false;
                    }
                    else
                    {
                        // Frames 25 to 29 are not accepted with format byte 1, so it is switched
                        // to 2.
                        if (frame > 24 && _standardVideo == 1)
                            _standardVideo = 2;

                        _timeCode = new TimeCode(_standardVideo);
                        _timeCode.SetDateTime(hour, minute, second, frame, parity);
                        result = true;
                    }
                }
                catch
                {
                    // Parse errors, including fewer than four parts, return false without logging.
                    // Only the outer catch logs, for example for a null _val.
                    result = false;
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Expects exactly one space between a date and a time. The time is applied first by
        /// hhmmssff2tc; then the date is parsed by IPD_ToDateTime and set with SetDate, which keeps
        /// that time.
        /// </summary>
        public bool DateAndHhmmssff2tc(string _value)
        {
            String[] parameters;
            bool result = false;
            String strDate = String.Empty;
            String strTc = String.Empty;
            System.DateTime dtResult = System.DateTime.MinValue;

            try
            {
                parameters = _value.Split(' ');

                if (parameters.Length == 2)
                {
                    strDate = parameters[0];
                    strTc = parameters[1];

                    if (hhmmssff2tc(strTc))
                    {
                        dtResult = strDate.IPD_ToDateTime(false);
                        this.SetDate(dtResult);
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Parses either 'SSsFF' (five characters; hour and minute become 0) or 'HH:MM:SS:FF'. The
        /// long form uses ';' before the frame for NTSC drop and may end in '.' or ',' to mark the
        /// second field. Frames must be below 50 in PAL and below 60 otherwise. The result replaces
        /// the time of day and keeps the date.
        /// </summary>
        public bool hhmmssff2tc(string _value)
        {
            int cintHour   = 0;
            int cintMinute = 0;
            int cintSecond = 0;
            int cintFrame  = 0;
            bool parity = false;
            bool result = false;
            try
            {
                // A leading space or dash is rejected up front, since the padding below turns
                // spaces and dashes into zeros.
                if ((_value[0] == ' ') || (_value[0] == '-'))
                {
                    return false;
                }

                string s = _value;

                // Short form: seconds at 0–1, 's' or 'S' at 2, frames at 3–4.
                if (s.Length == 5 && (s[2] == 's' || s[2] == 'S'))
                {
                    string st = s.Substring(0, 2).Trim();
                    if (st == "--" || st.Length != 2)
                    {
                        return false;
                    }
                    else
                    {
                        int i = System.Convert.ToInt32(st);
                        if (i < 0 || i > 59)
                        {
                            return false;
                        }
                        else
                            cintSecond = i;
                    }

                    string ff = s.Substring(3, 2).Trim();
                    if (ff == "--" || ff.Length != 2)
                    {
                        return false;
                    }
                    else
                    {
                        int i = System.Convert.ToInt32(ff);

                        if (VideoFormat == CIPRemoteConstants.LSM_Video.Std_Pal)
                        {
                            if (i < 0 || i >= cintPALFrame)
                            {
                                return false;
                            }
                        }
                        else if (i < 0 || i >= cintNSTCFrame)
                        {
                            return false;
                        }

                        cintFrame = i;
                    }

                    result = true;
                }
                else
                {
                    // Spaces are appended while j is at most 11 minus the current, growing length,
                    // then spaces and dashes become '0'. For example, '10:00:00:0' gains one space
                    // and becomes '10:00:00:00'.
                    if (s.Length < 11)
                    {
                        for (int j = 0; j <= 11 - s.Length; j++)
                        {
                            s = s + " ";
                        }
                    }

                    if (s.IndexOf(" ") >= 1)
                    {
                        s = s.Replace(" ", "0");
                    }

                    if (s.IndexOf("-") >= 1)
                    {
                        s = s.Replace("-", "0");
                    }

                    // A 12th character of '0' (possibly left by padding) or '!' is dropped. Any
                    // other 12th character must be '.' or ','.
                    if (s.Length == 12)
                    {
                        if (s[11] == '!' || s[11] == '0')
                        {
                            s = s.Substring(0, 11);
                        }
                    }

                    if (s.Length == 12)
                    {
                        if (s[11] != '.' && s[11] != ',')
                        {
                            return false;
                        }
                    }

                    if ((s.Length < 11) || (s.Length > 12))
                    {
                        return false;
                    }

                    // Separator checks by format; a format outside these three skips them.
                    if ((VideoFormat == CIPRemoteConstants.LSM_Video.Std_Pal) || (VideoFormat == CIPRemoteConstants.LSM_Video.Std_Ntsc))
                    {
                        if (s[2] != ':' || s[5] != ':' || s[8] != ':')
                        {
                            return false;
                        }
                    }
                    else if (VideoFormat == CIPRemoteConstants.LSM_Video.Std_Ntsc_Drop)
                    {
                        if (s[2] != ':' || s[5] != ':' || s[8] != ';')
                        {
                            return false;
                        }
                    }

                    string ss = s.Substring(0, 2).Trim();
                    if (ss == "--" || ss.Length != 2)
                    {
                        return false;
                    }
                    else
                    {
                        int i = System.Convert.ToInt32(ss);
                        if (i < 0 || i > 23)
                        {
                            return false;
                        }
                        else
                            cintHour = i;
                    }

                    string mm = s.Substring(3, 2).Trim();
                    if (mm == "--" || mm.Length != 2)
                    {
                        return false;
                    }
                    else
                    {
                        int i = System.Convert.ToInt32(mm);
                        if (i < 0 || i > 59)
                        {
                            return false;
                        }
                        else
                            cintMinute = i;
                    }

                    string sss = s.Substring(6, 2).Trim();
                    if (sss == "--" || sss.Length != 2)
                    {
                        return false;
                    }
                    else
                    {
                        int i = System.Convert.ToInt32(sss);
                        if (i < 0 || i > 59)
                        {
                            return false;
                        }
                        else
                        {
                            cintSecond = i;
                        }
                    }

                    string ffVal = s.Substring(9, 2).Trim();
                    if (ffVal == "--" || ffVal.Length != 2)
                    {
                        return false;
                    }
                    else
                    {
                        int i = System.Convert.ToInt32(ffVal);

                        if (VideoFormat == CIPRemoteConstants.LSM_Video.Std_Pal)
                        {
                            if (i < 0 || i >= cintPALFrame)
                            {
                                return false;
                            }
                        }
                        else if (i < 0 || i >= cintNSTCFrame)
                        {
                            return false;
                        }

                        cintFrame = i;
                    }

                    // A 12th character can only be '.' or ',' at this point, so its presence marks
                    // the second field.
                    if (s.Length == 12)
                        if (s[11] == '.' || s[11] == ',')
                        {
                            parity = true;
                        }
                        else
                            parity = false;

                    result = true;
                }
            }
            catch
            {
                // A conversion failure zeroes the parts but does not return. The write-back below
                // still sets the time to 00:00:00:00 on the current date, and the method returns
                // false. The early returns above leave the value untouched.
                cintHour = 0;
                cintMinute = 0;
                cintSecond = 0;
                cintFrame = 0;
                parity = false;
            }

            try
            {
                // Keeps the current date, replaces time, frame and parity, then recomputes m_TC.
                m_Date = new DateTime(m_Date.Year, m_Date.Month, m_Date.Day, cintHour, cintMinute, cintSecond);
                m_Frame = Convert.ToUInt32(cintFrame);
                m_Parity = parity;
                RefreshInternalTC();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// SQL condition matching stored values from _timeCode's time of day to one frame later,
        /// both ends included by BETWEEN; dates are ignored. Returns an empty string for an empty
        /// field name or a null timecode.
        /// </summary>
        public static string GetRequestEqualsTC(String _fieldName, TimeCode _timeCode)
        {
            TimeCode tcTo = null;
            string result = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(_fieldName) && _timeCode != null)
                {
                    // The upper bound is a clone moved one frame (two fields) later, so the
                    // argument is not changed.
                    tcTo = (TimeCode)_timeCode.Clone();
                    tcTo.AddFrame(1);

                    result = GetRequestBeween(_fieldName, _timeCode, tcTo, false);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Same idea over the full unit count, so the date matters: from _timeCode up to the same
        /// time one day later.
        /// </summary>
        public static string GetRequestEqualsDate(String _fieldName, TimeCode _timeCode)
        {
            TimeCode tcTo = null;
            string result = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(_fieldName) && _timeCode != null)
                {
                    tcTo = (TimeCode)_timeCode.Clone();
                    tcTo.AddDay(1);

                    result = GetRequestBeween(_fieldName, _timeCode, tcTo, true);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Builds ' ( &lt;column expr&gt; BETWEEN a AND b) ', using full units when _withDate is
        /// set and time-of-day units otherwise. This matches how GetRequestConvertTC treats the
        /// stored column.
        /// </summary>
        public static string GetRequestBeween(String _fieldName, TimeCode _timeCodeFrom, TimeCode _timeCodeTo, bool _withDate)
        {
            string result = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(_fieldName) && _timeCodeFrom != null && _timeCodeTo != null)
                {
                    result = " (" + GetRequestConvertTC(_fieldName, _withDate) + " BETWEEN ";

                    if (_withDate)
                    {
                        result = result + _timeCodeFrom.ToIRQUnitWithDate() + " AND " + _timeCodeTo.ToIRQUnitWithDate();
                    }
                    else
                    {
                        result = result + _timeCodeFrom.ToIRQUnit() + " AND " + _timeCodeTo.ToIRQUnit();
                    }

                    result += ") ";
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Condition that _timeCode lies between two columns (fieldFrom &lt;= value AND fieldTo
        /// &gt;= value), with the same date handling as GetRequestBeween.
        /// </summary>
        public static String GetRequestBetweenAnotherField(String _fieldNameFrom, String _fieldNameTo, TimeCode _timeCode, bool _withDate)
        {
            string result = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(_fieldNameFrom) && !string.IsNullOrEmpty(_fieldNameTo) && _timeCode != null)
                {
                    result = " (" + GetRequestConvertTC(_fieldNameFrom, _withDate) + " <= ";

                    if (_withDate)
                    {
                        result += _timeCode.ToIRQUnitWithDate();
                    }
                    else
                    {
                        result += _timeCode.ToIRQUnit();
                    }

                    result = result + " AND " + GetRequestConvertTC(_fieldNameTo, _withDate) + " >= ";

                    if (_withDate)
                    {
                        result += _timeCode.ToIRQUnitWithDate();
                    }
                    else
                    {
                        result += _timeCode.ToIRQUnit();
                    }

                    result += ")";
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Column expression that undoes ToDB: dividing by 16 drops the four standard and type
        /// bits. Without dates, the remainder by 51788160000 (UnitsPerDay) keeps the time of day.
        /// The column name is inserted as given.
        /// </summary>
        private static String GetRequestConvertTC(String _fieldName, bool _withDate)
        {
            string result = string.Empty;

            try
            {
                result = " (" + _fieldName + " / 16) ";

                if (!_withDate)
                {
                    result = " (" + result + " % 51788160000) ";
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Truncates _tc's units down to a whole number of fields of the new format and returns
        /// them in that format. For example, 12000 units to PAL (11988 per field) gives 11988. The
        /// byte is cast straight to a format for the field length, while the constructor masks it
        /// to three bits.
        /// </summary>
        public static TimeCode GetRoundedTimeCodeFromDifferentFormats(TimeCode _tc, byte _newFormat)
        {
            long irq;
            ulong multiple;

            TimeCode result = new TimeCode(_newFormat);

            TimeCode.TC_STD initialStd = _tc.GetStdByVideoFormat((CIPRemoteConstants.LSM_Video)_newFormat);

            irq = (long)(_tc.Units / UnitsPerFld[(byte)initialStd]);

            multiple = ((ulong)irq) * (ulong)(UnitsPerFld[(byte)initialStd]);

            result.SetUnits(multiple);

            return result;
        }

        #region operator
        /// <summary>
        /// Steps forward one field, not one frame, in place and returns the same instance. A null
        /// operand is returned as is, and -- below does the same backwards.
        /// </summary>
        public static TimeCode operator ++(TimeCode _tc)
        {
            if (_tc != null) 
            {
                _tc.m_TC = _tc.m_TC + Convert.ToUInt64(UnitsPerFld[(byte)_tc.m_Std]);
                _tc.RefreshInternalDateTime();
            }

            return _tc;
        }

        public static TimeCode operator --(TimeCode _tc)
        {
            if (_tc != null) 
            {
                _tc.m_TC = _tc.m_TC - Convert.ToUInt64(UnitsPerFld[(byte)_tc.m_Std]);
                _tc.RefreshInternalDateTime();
            }

            return _tc;
        }

        /// <summary>
        /// Returns a new instance _irq fields later; a negative _irq moves back. A result of zero
        /// or below becomes zero units. Example in PAL: 1000 units plus 1 field gives 12988.
        /// </summary>
        public static TimeCode operator +(TimeCode _tc, long _irq)
        {
            TimeCode result = null;
            ulong irqUnit = 0;
            long checkValue = 0;

            if (_tc != null)
            {
                checkValue = Convert.ToInt64(_tc.m_TC) + ((long)UnitsPerFld[(byte)_tc.m_Std] * _irq);

                if (checkValue > 0)
                {
                    irqUnit = Convert.ToUInt64(checkValue);
                }

                result = new TimeCode(irqUnit, _tc.m_VideoFormat, _tc.m_Type);
            }

            return result;
        }

        /// <summary>
        /// Sum of the unit counts in the first operand's format and type. It goes through SetUnits,
        /// so a sum above the 52-bit limit leaves zero. The result is null when either operand is
        /// null, or when the formats differ and one of them is PAL; NTSC and NTSC drop may be
        /// mixed.
        /// </summary>
        public static TimeCode operator +(TimeCode _tc, TimeCode _tc2)
        {
            TimeCode result = null;

            try
            {

            if (_tc != null && _tc2 != null)
            {
                    if (_tc.VideoFormat != _tc2.VideoFormat)
                    {
                        if (_tc.VideoFormat == CIPRemoteConstants.LSM_Video.Std_Pal || _tc2.VideoFormat == CIPRemoteConstants.LSM_Video.Std_Pal)
                        {
                            return result;
                        }

                    }

                    result = new TimeCode(_tc.VideoFormat, _tc.Type);
                    result.SetUnits(_tc.m_TC + _tc2.m_TC);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Returns a new instance _irq fields earlier, floored at zero: 5 fields minus 10 gives
        /// zero units.
        /// </summary>
        public static TimeCode operator -(TimeCode _tc, long _irq)
        {
            TimeCode result = null;
            ulong irqUnit = 0;
            long checkValue = 0;

            if (_tc != null)
            {
                checkValue = Convert.ToInt64(_tc.m_TC) - ((long)UnitsPerFld[(byte)_tc.m_Std] * _irq);

                if (checkValue > 0)
                {
                    irqUnit = Convert.ToUInt64(checkValue);
                }

                result = new TimeCode(irqUnit, _tc.m_VideoFormat, _tc.m_Type);
            }

            return result;
        }

        /// <summary>
        /// Difference in whole fields, dividing both unit counts by the first operand's field
        /// length. A null on either side gives 0.
        /// </summary>
        public static long operator -(TimeCode _Tc, TimeCode _tc2)
        {
            long result = 0; 

            if (_Tc != null && _tc2 != null)
            {
                result = Convert.ToInt64((_Tc.m_TC / UnitsPerFld[(byte)_Tc.m_Std])) - Convert.ToInt64((_tc2.m_TC / UnitsPerFld[(byte)_Tc.m_Std]));
            }

            return result;
        }

        /// <summary>
        /// Null sorts before any non-null value. Two nulls, or a null right side, give false; &gt;
        /// swaps the operands.
        /// </summary>
        public static bool operator <(TimeCode _tc, TimeCode _tc2)
        {
            bool blnResult = false;

            if (_tc2 != null)
            {
                if (_tc == null || _tc.m_TC < _tc2.m_TC)
                    blnResult = true;
            }

            return blnResult;
        }

        public static bool operator >(TimeCode _tc, TimeCode _tc2)
        {
            return _tc2 < _tc;
        }

        /// <summary>
        /// A null left side is always &lt;=. A null right side with a non-null left never is. &gt;=
        /// swaps the operands.
        /// </summary>
        public static bool operator <=(TimeCode _tc, TimeCode _tc2)
        {
            bool result = false;

            if (_tc == null)
            {
                result = true;
            }
            else if (_tc2 == null)
            {
                result = false;
            }
            else
            {
                result = _tc.m_TC <= _tc2.m_TC;
            }

            return result;
        }

        public static bool operator >=(TimeCode _tc, TimeCode _tc2)
        {
            return _tc2 <= _tc;
        }

        /// <summary>
        /// Equality goes through != and compares unit counts only, ignoring standard and sign,
        /// whereas Equals also requires the same standard. Two nulls are equal.
        /// </summary>
        public static bool operator ==(TimeCode _tc, TimeCode _tc2)
        {
            return !(_tc != _tc2);
        }

        public static bool operator !=(TimeCode _tc, TimeCode _tc2)
        {
            bool result = false;

            if ((object)_tc == null)
            {
                result = !((object)_tc2 == null);
            }
            else if ((object)_tc2 == null)
            {
                result = true;
            }
            else
            {
                result = !(_tc.m_TC == _tc2.m_TC);
            }

            return result;
        }

        /// <summary>
        /// Factories: each creates a new instance in the default or given format and sets units
        /// through SetUnits, so the 52-bit check applies. Some overloads also set the sign flag.
        /// </summary>
        public static TimeCode CreateFromUnits(ulong _units)
        {
            TimeCode tc = new TimeCode();

            tc.SetUnits(_units);

            return tc;
        }

        public static TimeCode CreateFromUnits(ulong _units, bool _negative)
        {
            TimeCode tc = new TimeCode();

            tc.SetUnits(_units);
            tc.SetNegative(_negative);

            return tc;
        }

        public static TimeCode CreateFromUnits(ulong _units, byte _VideoFormat)
        {
            TimeCode tc = new TimeCode(_VideoFormat);

            tc.SetUnits(_units);

            return tc;
        }

        public static TimeCode CreateFromUnits(ulong _units, bool _negative, byte _VideoFormat)
        {
            TimeCode tc = new TimeCode(_VideoFormat);

            tc.SetUnits(_units);
            tc.SetNegative(_negative);

            return tc;
        }

        /// <summary>
        /// Computes a - b as a + (-b): copies _b, flips its sign and adds. The copy constructor
        /// drops m_Negative, but SetNegative sets it right after.
        /// </summary>
        public static TimeCode SubTimeCode(TimeCode _a, TimeCode _b)
        {
            TimeCode tc = new TimeCode(_b);
            tc.SetNegative(!_b.Negative);

            return AddTimeCode(_a, tc);
        }

        /// <summary>
        /// Subtracts a plain unit count by treating it as a negative value in _a's format.
        /// </summary>
        public static TimeCode SubTimeCode(TimeCode _a, ulong _units)
        {
            TimeCode tc = new TimeCode(_a.VideoFormat);

            tc.SetUnits(_units);
            tc.SetNegative(true);

            return AddTimeCode(_a, tc);
        }

        /// <summary>
        /// Sign-magnitude addition. Equal signs add the magnitudes and keep the sign. Mixed signs
        /// subtract the smaller magnitude from the larger and take the larger one's sign; equal
        /// magnitudes give positive zero. Example: +100 and -300 give 200 negative. The result uses
        /// _a's format, except that a negative _a plus a positive _b swaps operands, so _b's format
        /// is used.
        /// </summary>
        public static TimeCode AddTimeCode(TimeCode _a, TimeCode _b)
        {
            TimeCode tc = new TimeCode(_a.VideoFormat);

            if(!_a.Negative && !_b.Negative)
            {
                tc.SetUnits(_a.Units + _b.Units);
                tc.SetNegative(false);
            }
            else if(!_a.Negative && _b.Negative)
            {
                if(_b.Units > _a.Units)
                {
                    tc.SetUnits(_b.Units - _a.Units);
                    tc.SetNegative(true);
                }
                else
                {
                    tc.SetUnits(_a.Units - _b.Units);
                    tc.SetNegative(false);
                }
            }
            else if (_a.Negative && !_b.Negative)
            {
                return AddTimeCode(_b, _a);
            }
            else if (_a.Negative && _b.Negative)
            {
                tc.SetUnits(_a.Units + _b.Units);
                tc.SetNegative(true);
            }

            return tc;
        }

        /// <summary>
        /// Adds an unsigned count as a positive value in _a's format.
        /// </summary>
        public static TimeCode AddTimeCode(TimeCode _a, ulong _units)
        {
            TimeCode tcTemp = new TimeCode(_a.VideoFormat);
            tcTemp.SetUnits(_units);
            tcTemp.SetNegative(false);

            return AddTimeCode(_a, tcTemp);
        }

        /// <summary>
        /// Splits a signed count into a magnitude and the sign flag before adding.
        /// </summary>
        public static TimeCode AddTimeCode(TimeCode _a, long _units)
        {
            TimeCode tcTemp = new TimeCode(_a.VideoFormat);
            tcTemp.SetUnits((ulong)Math.Abs(_units));
            tcTemp.SetNegative((_units < 0) ? true : false);

            return AddTimeCode(_a, tcTemp);
        }

        /// <summary>
        /// Signed greater-than on Units and Negative. A positive value beats a negative one, and
        /// two negatives compare reversed. A positive zero counts as greater than a negative zero.
        /// A null argument gives false.
        /// </summary>
        public static bool IsG(TimeCode _a, TimeCode _b)
        {
            if (_a != null && _b != null)
            {
                ulong Ia = _a.Units;
                ulong Ib = _b.Units;

                if (_a.Negative && !_b.Negative)
                {
                    return false;
                }
                else if (!_a.Negative && _b.Negative)
                {
                    return true;
                }
                else if (_a.Negative && _b.Negative)
                {
                    return (Ia < Ib);
                }
                else if (!_a.Negative && !_b.Negative)
                {
                    return (Ia > Ib);
                }
            }

            return false;
        }

        /// <summary>
        /// Strictly less, as the negation of IsGE, so a null argument gives true. IsSE is likewise
        /// !IsG.
        /// </summary>
        public static bool IsS(TimeCode _a, TimeCode _b)
        {
            return !IsGE(_a, _b); 
        }

        /// <summary>
        /// Signed greater-or-equal with the same rules as IsG, except that equal magnitudes of the
        /// same sign count as equal.
        /// </summary>
        public static bool IsGE(TimeCode _a, TimeCode _b)
        {
            if (_a != null && _b != null)
            {
                ulong Ia = _a.Units;
                ulong Ib = _b.Units;

                if (_a.Negative && !_b.Negative)
                {
                    return false;
                }
                else if (!_a.Negative && _b.Negative)
                {
                    return true;
                }
                else if (_a.Negative && _b.Negative)
                {
                    return (Ia <= Ib);
                }
                else if (!_a.Negative && !_b.Negative)
                {
                    return (Ia >= Ib);
                }
            }

            return false;
        }

        public static bool IsSE(TimeCode _a, TimeCode _b)
        {
            return !IsG(_a, _b);
        }

        /// <summary>
        /// Out minus in as a new unit count, only when both share a standard and out is not
        /// earlier; otherwise null.
        /// </summary>
        public static TimeCode GetDifference(TimeCode _tcIn, TimeCode _tcOut)
        {
            TimeCode difference = null;

            try
            {
                if (_tcIn.m_Std == _tcOut.m_Std && _tcOut >= _tcIn)
                {
                    difference = new TimeCode(Convert.ToUInt64(_tcOut.m_TC - _tcIn.m_TC), _tcIn.VideoFormat, _tcIn.Type);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return difference;
        }

        /// <summary>
        /// Duration between two times of day assumed to lie within 24 hours of each other. Both
        /// dates are moved to the null date, and an end before the start is pushed one day ahead.
        /// Example: begin 23:00, end 01:00 gives 02:00:00:00. Returns Empty when either side
        /// IsNull.
        /// </summary>
        public static TimeCode GetDurationOverMidnight(TimeCode _begin, TimeCode _end)
        {
            TimeCode result = TimeCode.Empty;

            try
            {
                if (!_begin.IsNull && !_end.IsNull)
                {
                    TimeCode tcBegin = (TimeCode)_begin.Clone();
                    TimeCode tcEnd   = (TimeCode)_end.Clone();
                    
                    //The assumption is that timecode are defined on only one day.
                    tcBegin.SetDateToNull();
                    tcEnd.SetDateToNull();

                    if (tcEnd < tcBegin)
                    {
                        tcEnd.AddDay(1);
                    }

                    result = TimeCode.SubTimeCode(tcEnd, tcBegin);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Absolute difference when the standards match. Otherwise, if one side equals Empty (zero
        /// units, since == compares units only), the result is the other side's time of day. That
        /// is its units minus those of midnight on its own date. Null if neither case applies.
        /// </summary>
        public static TimeCode GetDuration(TimeCode _tc, TimeCode _tc2)
        {
            TimeCode duration = null;

            try
            {
                if (_tc.m_Std == _tc2.m_Std)
                {
                    if (_tc > _tc2)
                        duration = new TimeCode(Convert.ToUInt64(_tc.m_TC - _tc2.m_TC), _tc.VideoFormat, _tc.Type);
                    else
                        duration = new TimeCode(Convert.ToUInt64(_tc2.m_TC - _tc.m_TC), _tc.VideoFormat, _tc.Type);
                }

                //Particular case when the date is null --> return only the second Timecode
                else if (_tc2 == Empty)
                {
                    TimeCode tempTC = new TimeCode(_tc.VideoFormat);
                    // A fresh instance at midnight carrying _tc's date, so its units are exactly
                    // the whole-day part of _tc.
                    tempTC.SetDate(_tc.ToDateTime());
                    duration = new TimeCode(Convert.ToUInt64(_tc.m_TC - tempTC.m_TC), _tc.VideoFormat, _tc.Type);
                }
                else if (_tc == Empty)
                {
                    TimeCode tempTC = new TimeCode(_tc2.VideoFormat);
                    tempTC.SetDate(_tc2.ToDateTime());
                    duration = new TimeCode(Convert.ToUInt64(_tc2.m_TC - tempTC.m_TC), _tc2.VideoFormat, _tc2.Type);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return duration;
        }

        /// <summary>
        /// Absolute difference of the calendar values, so frames and parity are ignored.
        /// TimeSpan.MaxValue when the standards differ.
        /// </summary>
        public static TimeSpan GetTimeSpanDuration(TimeCode _tc, TimeCode _tc2)
        {
            TimeSpan duration = TimeSpan.MaxValue;

            try
            {
                if (_tc.m_Std == _tc2.m_Std)
                {
                    if (_tc > _tc2)
                        duration = _tc.ToDateTime() - _tc2.ToDateTime() ;
                    else
                        duration = _tc2.ToDateTime() - _tc.ToDateTime() ;
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return duration;
        }

        /// <summary>
        /// Counts the fields in a day. It goes to midnight one day after the null date, steps back
        /// one field, and adds 1 to that field's in-day number. PAL gives 4319999 + 1 = 4320000,
        /// and NTSC drop gives 5178815 + 1 = 5178816.
        /// </summary>
        public static uint GetFrameInADay(byte _format)
        {
            uint result = 0;
            TimeCode tcMidnightMinus1 = null;

            try
            {
                tcMidnightMinus1 = new TimeCode(_format);

                //Get midnight
                tcMidnightMinus1.SetDateTime(1970, 1, 2, 0, 0, 0, 0, false);

                //MidnightMinus1 = midnightMinus1 - 1 Frame
                tcMidnightMinus1--; 

                result = tcMidnightMinus1.ToIRQ() + 1;
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Turns 'SSsFF' into the field number within a day at 00:00:SS on the null date; any other
        /// length is treated as '00s00'. In PAL, frames above 24 are clamped. Example in PAL:
        /// '02s10' gives 2 × 50 + 10 × 2 = 120. A second above 59 makes DateTime throw, which is
        /// logged, and 0 is returned.
        /// </summary>
        public static short TransformStringToField(string _value, byte _video)
        {
            short irq = 0;

            try
            {
                if (_value.Length != 5)
                {
                    _value = "00s00";
                }

                Int16 second = Convert.ToInt16(_value.Substring(0, 2));
                UInt16 field  = Convert.ToUInt16(_value.Substring(3, 2));

                if (_video == (byte)CIPRemoteConstants.LSM_Video.Std_Pal)
                {
                    if (field > 24)
                    {
                        field = 24;
                    }
                }

                DateTime timecodeDate = new DateTime(1970, 1, 1, 0, 0, second, 0);
                TimeCode timecode = new TimeCode(timecodeDate, field, false, _video, TimeCode.DefaultTCType);
                irq = Convert.ToInt16(timecode.ToIRQ());
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return irq;
        }

        public static String TransformFieldTransitionToString(uint _tc)
        {
            return (TransformFieldTransitionToString(_tc, (byte)TimeCode.DefaultVideoStandard));
        }

        /// <summary>
        /// Inverse of TransformStringToField: InitByIRQ decodes the field count and only 'SSsFF' is
        /// kept, dropping hours and minutes. PAL 120 gives '02s10'. uint.MaxValue is treated as no
        /// value and gives '00s00'.
        /// </summary>
        public static String TransformFieldTransitionToString(uint _tc, byte _video)
        {
            String result = "00s00";

            try
            {
                if (_tc != 4294967295)
                {
                    TimeCode tempTC = new TimeCode(_video);
                    tempTC.InitByIRQ(_tc);
                    result = tempTC.Second.ToString("00") + "s" + tempTC.Frame.ToString("00");
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        public static String TransformFieldTransitionToString(int _tc)
        {
            return (TransformFieldTransitionToString(_tc, (byte)TimeCode.DefaultVideoStandard));
        }

        /// <summary>
        /// Negative counts give '00s00'; others decode as in the uint overload.
        /// </summary>
        public static String TransformFieldTransitionToString(int _tc, byte _video)
        {
            String result = "00s00";

            try
            {
                if (_tc >= 0)
                {
                    TimeCode tempTC = new TimeCode(_video);
                    tempTC.InitByIRQ(Convert.ToUInt32(_tc));
                    result = tempTC.Second.ToString("00") + "s" + tempTC.Frame.ToString("00");
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        #region IDataObjectCompliant Members
        /// <summary>
        /// 8-byte form: the bytes of m_TC from IPD_ToByteArray, with byte 7 and the high nibble of
        /// byte 6 cleared, which keeps 52 bits. The standard goes into bits 6–7 of byte 7 and the
        /// type into bits 4–5. FromByte reads the same layout.
        /// </summary>
        public byte[] ToByte()
        {
            byte[] byteData = null;

            try
            {
                byteData = UInt64Extend.IPD_ToByteArray(m_TC);

                //Clean bytes 6 and 7 for not confuse them with standard and type
                byteData[7] = 0;
                byteData[6] = Convert.ToByte(byteData[6] & 0x0F);

                //Complete with standart and type
                byteData[7] |= Convert.ToByte(((byte)m_Std & 0x03) << 6);
                byteData[7] |= Convert.ToByte(((byte)m_Type & 0x03) << 4);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return byteData;
        }

        public int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads 8 bytes starting at _StartCounterSource. It returns the offset just past them, or
        /// the array length after a failure such as too few bytes.
        /// </summary>
        public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            byte[] cpTemp = new byte[8];
            int cintIdentifierBegin = _StartCounterSource;

            try
            {
                // Standard and type are read from byte 7 before the masking below clears those
                // bits from the copy.
                m_Std = (TC_STD)((_ByteData[cintIdentifierBegin + 7] & 0xc0) >> 6);
                m_Type = (CIPRemoteConstants.TC_TYPE)((_ByteData[cintIdentifierBegin + 7] & 0x30) >> 4);

                for (int i = 0; i < 8; i++)
                {
                    cpTemp[i] = _ByteData[cintIdentifierBegin + i];
                }

                cpTemp[7] = 0;
                cpTemp[6] = Convert.ToByte(cpTemp[6] & 0x0F);

                // The count is rebuilt from the cleaned copy, so the source array is not modified.
                m_TC = cpTemp.IPD_ToUInt64();

                // A zero count falls back to the default format and type, ignoring the stored
                // codes. Otherwise the stored standard picks the format.
                if (m_TC == 0)
                {
                    InitClass(m_TC, (byte)TimeCode.DefaultVideoStandard, TimeCode.DefaultTCType);
                }
                else
                {
                    InitClass(m_TC, this.GetVideoFormatByStd(m_Std), m_Type);
                }

                cintIdentifierBegin += 8;

            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
                cintIdentifierBegin = _ByteData.Length;
            }

            return cintIdentifierBegin;
        }
        #endregion

        #region IEquatable Members
        /// <summary>
        /// Compares with the other object's PrimaryTc through Equals(TimeCode). A null argument
        /// gives false.
        /// </summary>
        public bool Equals(TimeCodeGlobalInfo _other)
        {
            bool result = false;

            try
            {
                if (_other != null)
                {
                    result = Equals(_other.PrimaryTc);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        /// <summary>
        /// Equal when units and standard both match; sign, null and empty flags are not compared.
        /// </summary>
        public bool Equals(TimeCode _other)
        {
            bool result = false;

            try
            {
                if (_other != null)
                {
                    result = (_other.m_TC == m_TC && _other.m_Std == m_Std);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }

        public override bool Equals(Object _obj)
        {
            if (_obj is TimeCode)
            {
                return Equals((TimeCode)_obj);
            }
            else if (_obj is TimeCodeGlobalInfo)
            {
                return Equals((TimeCodeGlobalInfo)_obj);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Field number within the day. Values equal under Equals share units and standard, so they
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)ToIRQ();
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Shallow copy. Every instance field is a value type, so the clone shares no state with
        /// the original.
        /// </summary>
        public Object Clone()
        {
            object clone = null;

            try
            {
                clone = (TimeCode)MemberwiseClone();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return clone;
        }
        #endregion

        #region IDataObjectDB Members
        /// <summary>
        /// ToDB boxed as long. The encoding fits in 56 bits, so the cast keeps it positive. ToDB's
        /// exception for oversized values passes through.
        /// </summary>
        public Object ToDBMethod()
        {
            ulong result = ToDB();
            return ((long)result);

        }

        /// <summary>
        /// Accepts any value Convert.ToUInt64 handles, such as the long from ToDBMethod. Conversion
        /// errors are logged and leave the value unchanged.
        /// </summary>
        public void FromDBMethod(object _value)
        {
            try
            {
                FromDB(Convert.ToUInt64(_value));
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }
        #endregion

        #region IIPSerializable Members
        /// <summary>
        /// Null when flagged or when the unit count is zero, so setting it false does not hide a
        /// zero count.
        /// </summary>
        public bool IsNull
        {
            get
            {
                return m_IsNull || IsTCNull();
            }

            set
            {
                m_IsNull = value;
            }
        }

        /// <summary>
        /// Set by refreshes and SetVideoFormat, cleared by constructors, and writable by callers.
        /// </summary>
        public bool WasChanged
        {
            get
            {
                return m_WasChanged;
            }

            set 
            {
                m_WasChanged = value;
            }
        }

        /// <summary>
        /// Null or a non-TimeCode gives -1; otherwise the comparison orders by unit count.
        /// </summary>
        public int CompareTo(Object _obj)
        {
            if ((_obj != null) && (_obj is TimeCode))
                return (this.CompareTo((TimeCode)_obj));
            else
                return -1;
        }
        #endregion
    }
}
