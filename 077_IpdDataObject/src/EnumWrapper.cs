/*
 * Wraps a single struct value, normally an enum, so it can be handled as an object, converted
 * implicitly to and from the raw value, cloned into a new wrapper, and ordered against other
 * wrappers or enum values.
 */
using System;

namespace IpdDataObject
{
    [Serializable]
    public class EnumWrapper<T> : IDataEnumWrapper,  IComparable, IEquatable<EnumWrapper<T>>,ICloneable where T: struct
    {
        private T m_Value;
        public T Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public Object ValueObject
        {
            get { return m_Value; }
        }

        private int m_LogType = 98;

        public EnumWrapper()
        {
        }

        public EnumWrapper(T _Value)
        {
            m_Value = _Value;
        }

        public static implicit operator T(EnumWrapper<T> _t)
        {
            return _t.m_Value;
        }

        public static implicit operator EnumWrapper<T>(T _t)
        {
            return new EnumWrapper<T>(_t);
        }

        /// <summary>
        /// Equality follows the wrapped values' own Equals, so two separate wrappers holding the
        /// same enum member are equal.
        /// </summary>
        public bool Equals(EnumWrapper<T> other)
        {
            return Value.Equals(other.Value);
        }
        /// <summary>
        /// Unwraps a wrapper argument first, then compares only when both sides are enums. Any
        /// other pairing, or a logged exception, yields 0, so unrelated values sort as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            int RetVal = 0;
            try
            {
                if (obj is EnumWrapper<T>)
                {
                    obj = ((EnumWrapper<T>)obj).m_Value;
                }
                if ((obj is Enum) && (m_Value is Enum))
                {
                    RetVal = (m_Value as Enum).CompareTo((Enum)obj);
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.LogManager.Instance.AddException(ex);
            }
            return RetVal;
        }

        public object Clone()
        {
            return new EnumWrapper<T>(Value);
        }
    }
}
