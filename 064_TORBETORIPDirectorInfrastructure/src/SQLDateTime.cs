/*
 * Wraps a DateTime so it can be stored in a database and in byte buffers as its tick count, and
 * tracks change and null flags for IDataObjectCompliant. ToDB and FromDB, and the DBMethod
 * wrappers, move the value as a long; ToByte and FromByte use an 8-byte form. Implicit conversions
 * let it stand in for DateTime and back. Equality and ordering compare the wrapped DateTime, and
 * most failures are logged and swallowed rather than thrown.
 */
using System;
using IpdDataObject;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// BigInt Comptability
    /// </summary>
    [Serializable]
    public class SQLDateTime : IEquatable<SQLDateTime>, IEquatable<DateTime>, ICloneable, IDataObjectCompliant, IDataObjectDB, IIPSerializable, IComparable, IComparable<SQLDateTime>
    {
        #region Members

        /// <summary>
        /// Shared instances built once in the static constructor from DateTime.MinValue and
        /// DateTime.MaxValue.
        /// </summary>
        static private readonly SQLDateTime m_MinValue;
        static private readonly SQLDateTime m_MaxValue;
        static private string s_LogType;

        private DateTime m_DateTime;
        private bool m_WasChanged;
        private bool m_IsNull;

        #endregion

        #region Static Methods
        static SQLDateTime()
        {
            s_LogType = "IPStructures";
            // Any exception here is swallowed without logging, leaving the affected field null.
            try
            {
                m_MinValue = new SQLDateTime(DateTime.MinValue);
                m_MaxValue = new SQLDateTime(DateTime.MaxValue);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Properties

        public static SQLDateTime MinValue
        {
            get { return m_MinValue; }
        }

        public static SQLDateTime MaxValue
        {
            get { return m_MaxValue; }
        }

        public DateTime DateTime
        {
            get { return m_DateTime; }
            // Only this setter marks the object changed. The constructors, FromDB and FromByte
            // replace the value without setting the flag.
            set 
            { 
                m_DateTime = value;
                m_WasChanged = true;
            }
        }

        /// <summary>
        /// This is an explicit interface implementation, so the flag is reachable only through an
        /// IDataObjectCompliant reference.
        /// </summary>
        bool IDataObjectCompliant.IsNull
        {
            get { return m_IsNull; }
            set { m_IsNull = value; }
        } 
        
        bool IDataObjectCompliant.WasChanged
        {
            get { return m_WasChanged; }
            set { m_WasChanged = value; }
        }

        #endregion
        
        #region Implementation

        /// <summary>
        /// Empty ctr
        /// </summary>
        public SQLDateTime()
        {
            // A default DateTime has zero ticks, the same value as DateTime.MinValue.
            m_DateTime = new DateTime();
            m_WasChanged = false;
        }

        /// <summary>
        /// Copy ctr
        /// </summary>
        /// <param name="_sqlDateTime"></param>
        public SQLDateTime(SQLDateTime _sqlDateTime)
        {
            // Only the date is copied; both flags start false. A null argument throws
            // NullReferenceException.
            m_DateTime = _sqlDateTime.m_DateTime;
            m_WasChanged = false;
        }

        /// <summary>
        /// New From SQL ctr
        /// </summary>
        /// <param name="_dateTime"></param>
        public SQLDateTime(System.DateTime _dateTime)
        {
            m_DateTime = _dateTime;
            m_WasChanged = false;
        }

        /// <summary>
        /// Returns a long value, representing DataBase format of the object
        /// </summary>        
        /// <returns></returns>
        public long ToDB()
        {
            long longDateTime = 0;

            try
            {
                // Ticks counts 100-nanosecond intervals and leaves out DateTime.Kind, so a round
                // trip through FromDB comes back with Kind Unspecified.
                longDateTime = m_DateTime.Ticks;
            }
            catch (Exception)
            {
            }

            return longDateTime;
        }

        public void FromDB(long _sqlDateTime)
        {
            try
            {
                // new DateTime(long) throws for ticks below zero or above DateTime.MaxValue.Ticks.
                // The exception is logged and the previous value is kept.
                m_DateTime = new DateTime(_sqlDateTime);
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
        }
        
        /// <summary>
        /// Encode object to store in DB
        /// </summary>
        /// <returns>object encoded Data to save in DataBase</returns>
        public object ToDBMethod()
        {
            return ToDB();
        }

        public void FromDBMethod(object _value)
        {
            try
            {
                // Convert.ToInt64 accepts numeric types and numeric strings. A null value converts
                // to 0, which sets the date to zero ticks. DBNull throws InvalidCastException,
                // which is logged.
                FromDB(Convert.ToInt64(_value));
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
        }

        /// <summary>
        /// Compare SQLDateTime object equality (for Object, String or Binary data type)
        /// </summary>
        /// <param name="_other">object to compare</param>
        /// <returns>boolean value</returns>
        public bool Equals(SQLDateTime _other)
        {
            bool b = false;

            try
            {
                // A null argument leaves b false, so the result is false.
                if (_other != null)
                    b = (_other.m_DateTime == m_DateTime);
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }

            return b;
        }

        public bool Equals(DateTime _other)
        {
            bool b = false;

            try
            {
                b = (_other == m_DateTime);
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }

            return b;
        }

        /// <summary>
        /// Compare Object object equality (for Object, String or Binary data type)
        /// </summary>
        /// <param name="_obj">object to compare</param>
        /// <returns>boolean value</returns>
        public override bool Equals(Object _obj)
        {
            // Besides another SQLDateTime, a boxed DateTime is compared by value; any other type
            // gives false.
            if (_obj is SQLDateTime)
                return Equals((SQLDateTime)_obj);
            else if (_obj is DateTime)
                return Equals((DateTime)_obj);
            else
                return false;
        }
        /// <summary>
        /// Object Identifier
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The cast keeps the low 32 bits of the tick count, so equal dates always hash alike.
            return (int)m_DateTime.Ticks;
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object clone Of Object</returns>
        public object Clone()
        {
            object o = null;

            try
            {
                // Shallow copy of all members
                o = MemberwiseClone();
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }

            return o;
        }

        #endregion

        #region IIPSerializable Member

        public byte[] ToByte()
        {
            byte[] bData = null;

            try
            {
                // The tick count goes through the IPD_ToByteArray extension. FromByte reads it
                // back from 8 bytes through ByteArray4Extend.IPD_ToInt64.
                bData = m_DateTime.Ticks.IPD_ToByteArray();
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }

            return bData;
        }

        public int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        public int FromByte(int _startCounterSource, byte[] _byteData)
        {
            byte[] bData = new byte[8];
            int retValue = _startCounterSource;

            try
            {
                // Reads 8 bytes starting at the given offset and returns the offset just past
                // them. For example, start 4 returns 12, which lets calls walk through a packed
                // buffer.
                Array.Copy(_byteData, _startCounterSource, bData, 0, 8);
                m_DateTime = new DateTime(ByteArray4Extend.IPD_ToInt64(bData));
                retValue += 8;
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
                // When the buffer is too short for 8 bytes, the copy throws. The result then
                // becomes the buffer length, moving a caller's cursor to the end.
                retValue = _byteData.Length;
            }
            return retValue;
        }

        #endregion

        #region Implicit Operator

        /// <summary>
        /// Each conversion creates a new object with both flags false.
        /// </summary>
        public static implicit operator SQLDateTime(DateTime _sql)
        {
            // input is a DateTime variable
            // output implicitly cast to SQLDateTime
            return new SQLDateTime(_sql);
        }

        /// <summary>
        /// Converting a null SQLDateTime throws NullReferenceException, because the DateTime
        /// property is read on it.
        /// </summary>
        public static implicit operator DateTime(SQLDateTime _sql)
        {
            // input p is SQLDateTime variable
            // output implicitly cast to DateTime
            return _sql.DateTime;
        }

        #endregion 

        #region IComparable Members

        /// <summary>
        /// Null or any non-SQLDateTime argument returns -1, ordering this instance first.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj != null)
            {
                if (obj is SQLDateTime)
                    return CompareTo(obj as SQLDateTime);
            }
            return -1;
        }

        /// <summary>
        /// DateTime.CompareTo compares ticks only and ignores Kind. A null argument returns -1.
        /// </summary>
        public int CompareTo(SQLDateTime _other)
        {
            if (_other != null)
                return this.DateTime.CompareTo(_other.DateTime);
            return -1;
        }

        #endregion
    }
}
