/*
 * Describes one command parameter: a name, a ParameterDirection, a SqlDbType, a size and a value.
 * Everything is set through one of four constructors, and Value is the only member that can be
 * changed afterwards.
 */
using System.Data;

namespace CIpRemoteDb
{
    public class ParameterData
    {
        #region Constructors

        /// <summary>
        /// The full overload; the other three fill a missing value with null and a missing size
        /// with 0.
        /// </summary>
        public ParameterData(string strName, object objValue, ParameterDirection ParameterDirection, SqlDbType SqlDbType, int intSize)
        {
            m_strName = strName;
            // Kept as an object, so a value of any type, or null, is accepted here.
            m_objValue = objValue;
            m_ParameterDirection = ParameterDirection;
            m_SqlDbType = SqlDbType;
            m_intSize = intSize;
        }
        public ParameterData(string strName, object objValue, ParameterDirection ParameterDirection, SqlDbType SqlDbType)
        {
            m_strName = strName;
            m_objValue = objValue;
            m_ParameterDirection = ParameterDirection;
            m_SqlDbType = SqlDbType;
            m_intSize = 0;
        }
        public ParameterData(string strName, ParameterDirection ParameterDirection, SqlDbType SqlDbType, int intSize)
        {
            m_strName = strName;
            m_objValue = null;
            m_ParameterDirection = ParameterDirection;
            m_SqlDbType = SqlDbType;
            m_intSize = intSize;
        }
        public ParameterData(string strName, ParameterDirection ParameterDirection, SqlDbType SqlDbType)
        {
            m_strName = strName;
            m_objValue = null;
            m_ParameterDirection = ParameterDirection;
            m_SqlDbType = SqlDbType;
            m_intSize = 0;
        }

        #endregion

        #region Public properties

        public string Name
        {
            get { return m_strName; }
        }

        public object Value
        {
            get { return m_objValue; }
            set { m_objValue = value; }
        }

       
        public ParameterDirection Direction
        {
            get { return m_ParameterDirection; }
        }
        public SqlDbType SqlDbType
        {
            get { return m_SqlDbType; }
        }

        /// <summary>
        /// 0 whenever the constructor was given no size.
        /// </summary>
        public int Size
        {
            get { return m_intSize; }
        }

        #endregion

        #region Public enums

        /// <summary>
        /// A two-member enum declared alongside the class; the stored direction is a
        /// System.Data.ParameterDirection, not this type.
        /// </summary>
        public enum EnumDirection : int
        {
            INPUT = 0,
            OUTPUT = 1,
        }

        #endregion

        #region Private variables

        /// <summary>
        /// Holds the name exactly as given, with no prefix added or checked.
        /// </summary>
        private string m_strName;
        private object m_objValue;
        private ParameterDirection m_ParameterDirection;
        private SqlDbType m_SqlDbType;
        private int m_intSize;

        #endregion

    }
}
