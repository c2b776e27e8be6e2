/*
 * Describes one SQL command parameter by name, value, direction, SqlDbType and size; everything is
 * fixed at construction except Value, which can be reassigned later.
 */
using System.Data;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    internal class ParameterData : IInfraParameterData
    {
        #region Enum
        public enum          EnumDirection
        {
            INPUT,
            OUTPUT
        }
        #endregion Enum

        #region Attributs

        private string                      m_Name              = string.Empty;
        private object                      m_Value;
        private System.Data.SqlDbType       m_SqlDbType;
        private System.Data.ParameterDirection  m_ParameterDirection;
        /// <summary>
        /// Both constructors assign the size, defaulting it to 0, so the -1 initializer never
        /// remains.
        /// </summary>
        private int                             m_Size              = -1;

        #endregion Attributs
        
        #region Property

        public string                       Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// The only property with a setter, so the value can be filled in after the object is
        /// created.
        /// </summary>
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public ParameterDirection Direction
        {
            get { return m_ParameterDirection; }
        }

        public SqlDbType    SqlDbType
        {
            get { return m_SqlDbType; }
        }

        public int          Size
        {
            get { return m_Size; }
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Takes the value directly; _size is optional and 0 when omitted.
        /// </summary>
        public ParameterData(string _name, object _value, System.Data.ParameterDirection _parameterDirection, System.Data.SqlDbType _sqlDbType, int _size = 0)
        {
            m_Name = _name;
            m_Value = _value;
            m_ParameterDirection = _parameterDirection;
            m_SqlDbType = _sqlDbType;
            m_Size = _size;
        }

        /// <summary>
        /// For parameters whose value is not known up front, for example with
        /// ParameterDirection.Output; Value starts as null.
        /// </summary>
        public ParameterData(string _name, System.Data.ParameterDirection  _parameterDirection, System.Data.SqlDbType _sqlDbType, int _size = 0)
        {
            m_Name = _name;
            m_Value = null;
            m_ParameterDirection = _parameterDirection;
            m_SqlDbType = _sqlDbType;
            m_Size = _size;

        }
        #endregion

    }
}
