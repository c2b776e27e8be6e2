using System;
using IpdDataObject;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Binary encode object to manipulate a object as an classic type object (string, integer ...)
    /// for the Database.
    /// </summary>
    [Serializable]
    public sealed class BinaryDBObject : IEquatable<BinaryDBObject>, ICloneable, IDataObjectCompliant, IDataObjectDB,
                                         IIPSerializable, IComparable<BinaryDBObject>, IComparable
    {
        #region Properties

        /// <summary>
        /// Get internal Data object
        /// </summary>
        public object Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }

        #endregion

        #region Members

        private object m_Data;
        private bool m_WasChanged;
        private bool m_IsNull;

        #endregion

        #region Implementation

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BinaryDBObject()
        {
            InitClass(new object());

            m_WasChanged = false;
        }

        public BinaryDBObject(BinaryDBObject _b)
        {
            m_Data = _b.Data;
        }

        public BinaryDBObject(object _data)
        {
            InitClass(_data);
        }
        
        /// <summary>
        /// Private method to Init Class from Contructor
        /// </summary>
        /// <param name="_data">object to encode to store in BD.</param>
        private void InitClass(object _data)
        {
            try
            {
                m_Data = _data;
            }

            catch(Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
        }        
        #endregion

        #region IDataObjectDB Member

        /// <summary>
        /// Encode Internal Data to a ByteArray.
        /// </summary>
        /// <returns>Byte array.</returns>
        public byte[] ToDB()
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(ms, m_Data);
                    return ms.ToArray();
                }
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
                throw;
            }

            return null;
        }

        /// <summary>
        /// Decode ByteArray to Internam Data.
        /// </summary>
        /// <param name="_data"></param>
        public void FromDB(byte[] _data)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    ms.Write(_data, 0, _data.Length);
                    ms.Seek(0, SeekOrigin.Begin);
                    m_Data = bf.Deserialize(ms);
                }
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
                throw;
            }
        }
        
        /// <summary>
        /// Encode Internal Data to a ByteArray.
        /// </summary>
        /// <returns>Byte array.</returns>
        public byte[] ToByte()
        {
            try
            {
                return ToDB();
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }

            return null;
        }

        /// <summary>
        /// Decode ByteArray to Internam Data.
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns>Byte array length (sizeof(Byte))</returns>
        public int FromByte(params byte[] _ByteData)
        {
            return FromByte( 0, _ByteData );
        }

        public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counter = _StartCounterSource;
            try
            {
                FromDB(_ByteData);
                counter += _ByteData.Length;
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
                counter = _ByteData.Length;
            }

            return counter;
        }
        
        /// <summary>
        /// Compare BinaryDBObject object equality (for Object, String or Binary data type)
        /// </summary>
        /// <param name="_other">object to compare</param>
        /// <returns>boolean value</returns>
        public bool Equals(BinaryDBObject _other)
        {
            bool b = false;

            try
            {
                if (_other != null)
                    return object.Equals(_other.m_Data, m_Data);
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
        public override bool Equals(object _obj)
        {
            return (_obj is BinaryDBObject && Equals((BinaryDBObject)_obj));
        }
        /// <summary>
        /// Object Identifier
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            int hashCode = 0;

            try
            {
                if (m_Data != null)
                    return m_Data.GetHashCode(); ;
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }

            return hashCode;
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
                
        /// <summary>
        /// Encode object to store in DB
        /// </summary>
        /// <returns>object encoded Data to save in DataBase</returns>
        public object ToDBMethod()
        {
            return ToDB();
        }
       
        /// <summary>
        /// Decode object from DB to memory
        /// </summary>
        /// <param name="_value">Data Object from DB</param>
        public void FromDBMethod(object _value)
        {
            try
            {
                FromDB((byte[])_value);
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
        }

        #endregion

        #region IDataObjectCompliant Member

        /// <summary>
        /// Get/Set Object state. 
        /// </summary>
        /// <returns></returns>
        public bool IsNull
        {
            get
            {
                return ( m_IsNull || m_Data == null );
            }
            set
            {
                m_IsNull = value;
            }
        }

        /// <summary>
        /// Get/Set WasChange object 
        /// </summary>
        /// <returns></returns>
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

        #endregion

        #region IComparable Members

        /// <summary>
        /// Compare Internal object (sizeof) to compare Object
        /// </summary>
        /// <param name="_b"></param>
        /// <returns></returns>
        public int CompareTo(BinaryDBObject _b)
        {
            return GetHashCode().CompareTo(_b.GetHashCode());
        }

        public int CompareTo(Object _obj)
        {
            if (_obj != null)
            {
                if (_obj is BinaryDBObject)
                    return CompareTo((BinaryDBObject)_obj);
            }

            return -1;
        }
        #endregion

        private static string s_LogType = "IPStructures";
    }
}
