/*
 * Holds one named, typed parameter with a fixed default value and a changeable current value, and
 * turns text into that type. The constructor sets the current value from the default, and Reset
 * puts it back. SetValue parses text according to the stored type tag, then stores the result and
 * can log it. Parse and cast exceptions are logged to the shared infrastructure log instead of
 * being thrown.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADBParameter
{
    public class ParameterManagementItem<T>
    {
        //****************************
        //***     Constructeur     ***
        //****************************
        #region Constructeurs

        public ParameterManagementItem(eType _type, string _keyName, T _defaultValue)
        {
            m_Type = _type;
            m_KeyName = _keyName;
            m_DefaultValue = _defaultValue;
            // The current value starts equal to the default, so a new item reads the same as one
            // that has just been Reset.
            m_CurrentValue = _defaultValue;
        }

        #endregion

        //*************************
        //***     Attributes    ***
        //*************************
        #region Attributes

        private T m_DefaultValue = default(T);
        public T DefaultValue
        {
            get { return m_DefaultValue; }
        }

        private T m_CurrentValue = default(T);
        public T CurrentValue
        {
            get { return m_CurrentValue; }
            set { m_CurrentValue = value; }
        }

        private string m_KeyName = String.Empty;
        public string KeyName
        {
            get { return m_KeyName; }
        }

        private eType m_Type;
        public eType Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// The type tag is fixed at construction, and SetValue switches on it rather than on T, so
        /// the tag must match T; the list pairs Bool with bool, Int with int, and so on for each
        /// type.
        /// </summary>
        public enum eType
        {
            Bool,
            Int,
            Guid,
            String,
            Byte,
        }

        #endregion

        //+++++++++++++++++++++++++++++++
        //+++++++    Attributes   +++++++
        //+++++++++++++++++++++++++++++++
        private string m_LogType = "IPDBParameter";

        //*************************
        //***     Functions     ***
        //*************************
        #region Methods

        public void Reset()
        {
            m_CurrentValue = m_DefaultValue;
        }

        /// <summary>
        /// Returns whether the text parsed for the stored type tag. On a failed parse the current
        /// value stays unchanged and nothing is logged. For example, an Int item given "42" stores
        /// 42 and returns true, while "abc" returns false. A Byte item given "300" also returns
        /// false because the value is out of range.
        /// </summary>
        public bool SetValue(string _value, bool _withLog)
        {
            int iTmp = 0;
            Guid guidTmp = Guid.Empty;
            byte byteTmp = 0;
            bool boolTmp = false;
            object valueObject = null;
            bool Ok = false;

            try
            {
                switch (m_Type)
                {
                    case eType.Bool:
                        if (bool.TryParse(_value, out boolTmp)) { valueObject = boolTmp; Ok = true; }
                        break;
                    case eType.Int:
                        if (int.TryParse(_value, out iTmp)) { valueObject = iTmp; Ok = true; }
                        break;
                    case eType.Guid:
                        if (Guid.TryParse(_value, out guidTmp)) { valueObject = guidTmp; Ok = true; }
                        break;
                    case eType.String:
                        // String items accept any text as it is, so this branch always reports
                        // success.
                        valueObject = _value; Ok = true;
                        break;
                    case eType.Byte:
                        if (byte.TryParse(_value, out byteTmp)) { valueObject = byteTmp; Ok = true; }
                        break;
                }

                if (Ok == true)
                {
                    // Unboxes the parsed value to T; this works only when T is the type that
                    // matches the tag, and any other T throws into the catch below.
                    m_CurrentValue = (T)valueObject;
                    // The log line has the form key = value, for example "@P_ReturnCode = 5".
                    if (_withLog == true) InfraStaticPublic.Instance.Log.AddLog(m_LogType, m_KeyName + " = " + m_CurrentValue.ToString());
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return Ok;
        }

        #endregion
    }
}
