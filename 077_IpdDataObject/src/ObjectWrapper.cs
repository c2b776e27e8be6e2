/*
 * Wraps a value of type T so it can be stored in a database column and read back. ToDBMethod turns
 * a Color into its ARGB integer and an Image into PNG bytes, passing anything else through
 * unchanged, and FromDBMethod reverses this by checking the full name of T. Implicit conversions
 * let a T and a wrapper stand in for each other.
 */
using System;
using System.Drawing;
using System.IO;

namespace IpdDataObject
{
    /// <summary>
    /// Database wrapper of an object
    /// </summary>
    [Serializable()]
    public class ObjectWrapper<T> : IComparable, IEquatable<ObjectWrapper<T>>, IDataObjectDB
    {
        #region Attributes

        private T m_Object = default(T);
        private int m_LogType = 98;
       
        #endregion

        #region Properties

        /// <summary>
        /// return the real object
        /// </summary>
        public T Value
        {
            get { return m_Object; }
            set { m_Object = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Create the wrapper
        /// </summary>
        public ObjectWrapper()
        {
            m_Object = default(T);
        }

        /// <summary>
        /// Create the wrapper
        /// </summary>
        /// <param name="_value"></param>
        public ObjectWrapper(T _value)
        {
            m_Object = _value;
        }

        /// <summary>
        /// Get the name of the generic type
        /// </summary>
        private string GetSonType()
        {
            string m_Type = "";
            try
            {
                // Reads the type argument of the closed generic type, so
                // ObjectWrapper<System.Drawing.Color> gives the text System.Drawing.Color.
                Type[] oType = this.GetType().GetGenericArguments();
                if (oType.Length > 0)
                {
                    m_Type = oType[0].ToString();
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            return m_Type;
        }

        #endregion

        #region Converstion

        public static implicit operator T(ObjectWrapper<T> _t)
        {
            // A null wrapper throws NullReferenceException here rather than giving default(T).
            return _t.m_Object;
        }
        public static implicit operator ObjectWrapper<T>(T _t)
        {
            return new ObjectWrapper<T>(_t);
        }

        #endregion

        #region IEquatable<ObjectWrapper<T>> Membres

        public bool Equals(ObjectWrapper<T> other)
        {
            // no need of compare
            return false;
        }

        #endregion

        #region IComparable Membres

        public int CompareTo(object obj)
        {
            // no need of compare
            return -1;
        }

        #endregion

        #region IDataObjectDB Membres

        public object ToDBMethod()
        {
            object result = m_Object;
            try
            {
                // The value is boxed to object first because an unconstrained T cannot be tested
                // or cast to Color or Image directly. Opaque red, for example, is stored as
                // -65536, the ARGB value 0xFFFF0000 read as a signed integer.
                if ((object)m_Object is Color)
                {
                    Color couleur = (Color)(object)m_Object;
                    result = couleur.ToArgb();
                }
                else if ((object)m_Object is Image)
                {
                    // The image is re-encoded as PNG whatever its source format, and the stream's
                    // bytes become the stored value.
                    MemoryStream outStream = new MemoryStream();
                    ((Image)(object)m_Object).Save(outStream, System.Drawing.Imaging.ImageFormat.Png);
                    // ToArray returns only the PNG data written to the stream.
                    result = outStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        public void FromDBMethod(object _Value)
        {
            try
            {
                string typeName = GetSonType();
                // Matching is on the exact name of T: ObjectWrapper<Bitmap> does not take the
                // Image branch and falls to the default cast.
                switch (typeName)
                {
                    case "System.Drawing.Image":
                        // A value that is not a byte array, or an empty one, leaves the wrapper
                        // holding default(T), which is null for Image.
                        if (_Value is byte[] && ((byte[])_Value).Length > 0)
                        {
                            MemoryStream result = new MemoryStream((byte[])_Value);
                            m_Object = (T)(object)Image.FromStream(result);
                        }
                        else
                        {
                            m_Object = default(T);
                        }
                        break;
                    case "System.Drawing.Color":
                            // Expects a boxed int such as the one ToDBMethod writes; any other
                            // stored type fails the cast, is logged, and leaves the previous value
                            // in place.
                            m_Object = (T)(object)Color.FromArgb((int)_Value);
                        break;
                    default:
                        // A direct cast from the stored object, so the stored type must be T
                        // itself; a mismatch such as DBNull is logged and the old value kept.
                        m_Object = (T)_Value;
                        break;
                }

            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }

}
