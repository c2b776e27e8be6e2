/*
 * Wraps one value of type T so that it can be written to and read from the database through
 * IDataObjectDB. ToDBMethod turns a Color into its ARGB int and an Image into PNG bytes.
 * FromDBMethod reverses this, choosing the conversion by T. Conversion errors are logged, not
 * thrown. The implicit operators let a T and its wrapper stand in for each other.
 */
using System;
using System.Drawing;
using System.IO;
using IpdDataObject;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Database wrapper of an object: a Color is stored as its ARGB integer, an Image as PNG bytes,
    /// any other value as it is.
    /// </summary>
    [Serializable]
    public class ObjectWrapper<T> : IComparable, IEquatable<ObjectWrapper<T>>, IDataObjectDB
    {
        private T m_Object = default(T);

        /// <summary>
        /// The wrapped object
        /// </summary>
        public T Value
        {
            get { return m_Object; }
            set { m_Object = value; }
        }

        public ObjectWrapper()
        {
        }

        public ObjectWrapper(T _value)
        {
            m_Object = _value;
        }

        public static implicit operator T(ObjectWrapper<T> _t)
        {
            // A null wrapper throws NullReferenceException here.
            return _t.m_Object;
        }

        public static implicit operator ObjectWrapper<T>(T _t)
        {
            return new ObjectWrapper<T>(_t);
        }

        /// <summary>
        /// Wrapped objects are not compared (never equal, always ordered before).
        /// </summary>
        public bool Equals(ObjectWrapper<T> _other)
        {
            return false;
        }

        public int CompareTo(object _obj)
        {
            return -1;
        }

        public object ToDBMethod()
        {
            object result = m_Object;
            try
            {
                // T is unconstrained, so the value is boxed to object before the type test and the
                // casts.
                if ((object)m_Object is Color)
                {
                    // Opaque red, for example, gives -65536, which is 0xFFFF0000 read as a signed
                    // int.
                    result = ((Color)(object)m_Object).ToArgb();
                }
                else if ((object)m_Object is Image)
                {
                    using (MemoryStream outStream = new MemoryStream())
                    {
                        ((Image)(object)m_Object).Save(outStream, System.Drawing.Imaging.ImageFormat.Png);
                        result = outStream.ToArray();
                    }
                }
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
            return result;
        }

        public void FromDBMethod(object _value)
        {
            try
            {
                if (typeof(T) == typeof(Image))
                {
                    byte[] bytes = _value as byte[];
                    // A null value, a value that is not a byte[], or an empty array gives
                    // default(T), which is null.
                    m_Object = (bytes != null && bytes.Length > 0) ? (T)(object)Image.FromStream(new MemoryStream(bytes)) : default(T);
                }
                else if (typeof(T) == typeof(Color))
                {
                    m_Object = (T)(object)Color.FromArgb((int)_value);
                }
                else
                {
                    // A value of another type, DBNull included, fails this cast. The exception is
                    // logged and m_Object keeps its earlier value.
                    m_Object = (T)_value;
                }
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
        }
    }
}
