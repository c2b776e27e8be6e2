/*
 * Keeps named parameters of five value types (bool, int, string, byte and Guid), each stored in a
 * ParameterManagementItem that holds a default and a current value. A caller first registers each
 * name with Add<T> and a default value. After that it reads with GetValue<T>, writes typed values
 * with SetValue<T>, or passes raw text to SetValueFromDB, which lets the item parse it. The typed
 * methods pick a dictionary from T, while SetValueFromDB finds the item by name alone. Reset
 * returns every item to its default, and each method runs under one lock and logs exceptions
 * rather than throwing them.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADBParameter
{
    public class ParameterManagementList
    {
        //+++++++++++++++++++++++++++++++
        //+++++++    Attributes   +++++++
        //+++++++++++++++++++++++++++++++
        private string m_LogType = "IPDBParameter";
        /// <summary>
        /// One lock is shared by every public method, so reads, writes and resets across all five
        /// dictionaries are serialized. This includes the item-level parsing and logging done
        /// inside SetValueFromDB.
        /// </summary>
        private object m_LockObject = new object();

        /// <summary>
        /// There is one dictionary per supported type, keyed by parameter name with the default
        /// case-sensitive ordinal comparer. A name is unique within one dictionary, but the same
        /// name can still be added under two different types.
        /// </summary>
        private Dictionary<string, ParameterManagementItem<bool>> m_ParameterBool = new Dictionary<string, ParameterManagementItem<bool>>();

        private Dictionary<string, ParameterManagementItem<byte>> m_ParameterByte = new Dictionary<string, ParameterManagementItem<byte>>();

        private Dictionary<string, ParameterManagementItem<Guid>> m_ParameterGuid = new Dictionary<string, ParameterManagementItem<Guid>>();

        private Dictionary<string, ParameterManagementItem<int>> m_ParameterInt = new Dictionary<string, ParameterManagementItem<int>>();

        private Dictionary<string, ParameterManagementItem<string>> m_ParameterString = new Dictionary<string, ParameterManagementItem<string>>();

        //*************************
        //***     Functions     ***
        //*************************
        #region Functions

        public void Reset()
        {
            // Puts every item of every type back to its default under the lock. If an exception is
            // logged partway through, the items after that point keep their current values.
            try
            {
                lock (m_LockObject)
                {
                    if (m_ParameterBool != null)
                        foreach (KeyValuePair<string, ParameterManagementItem<bool>> item in m_ParameterBool)
                        { item.Value.Reset(); }

                    if (m_ParameterByte != null)
                        foreach (KeyValuePair<string, ParameterManagementItem<byte>> item in m_ParameterByte)
                        { item.Value.Reset(); }

                    if (m_ParameterGuid != null)
                        foreach (KeyValuePair<string, ParameterManagementItem<Guid>> item in m_ParameterGuid)
                        { item.Value.Reset(); }

                    if (m_ParameterInt != null)
                        foreach (KeyValuePair<string, ParameterManagementItem<int>> item in m_ParameterInt)
                        { item.Value.Reset(); }

                    if (m_ParameterString != null)
                        foreach (KeyValuePair<string, ParameterManagementItem<string>> item in m_ParameterString)
                        { item.Value.Reset(); }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Ajoute une entrée dans la liste basé sur le KeyName fournit
        /// </summary>
        /// <param name="_keyName">Nom de la clé ou du paramètre (ex: @P_ReturnCode)</param>
        /// <param name="_defaultValues">Valeur par défaut du paramètre</param>
        /// <returns>True si l'ajout c'est bien passé</returns>
        public bool Add<T>(string _keyName, T _defaultValues)
        {
            bool Ret = false;


            try
            {
                lock (m_LockObject)
                {
                    // Dispatches on the full type name of T, so only bool, int, string, byte and
                    // Guid are stored. Any other T, such as long, matches no case, and Add returns
                    // false.
                    switch (typeof(T).ToString())
                    {
                        case "System.Boolean":
                            // An existing key is left as it is. Calling Add<int>("@P_X", 1) after
                            // Add<int>("@P_X", 0) returns false, and the default stays 0.
                            if (m_ParameterBool.ContainsKey(_keyName) == false)
                            {
                                // The double cast through object turns the generic T into the
                                // concrete type. It cannot fail here, because this case has
                                // already matched T as bool.
                                m_ParameterBool.Add(_keyName, new ParameterManagementItem<bool>(ParameterManagementItem<bool>.eType.Bool, _keyName, (bool)(object)_defaultValues));
                                Ret = true;
                            }
                            break;

                        case "System.Int32":
                            if (m_ParameterInt.ContainsKey(_keyName) == false)
                            {
                                m_ParameterInt.Add(_keyName, new ParameterManagementItem<int>(ParameterManagementItem<int>.eType.Int, _keyName, (int)(object)_defaultValues));
                                Ret = true;
                            }
                            break;

                        case "System.String":
                            if (m_ParameterString.ContainsKey(_keyName) == false)
                            {
                                m_ParameterString.Add(_keyName, new ParameterManagementItem<string>(ParameterManagementItem<string>.eType.String, _keyName, (string)(object)_defaultValues));
                                Ret = true;
                            }
                            break;

                        case "System.Byte":
                            if (m_ParameterByte.ContainsKey(_keyName) == false)
                            {
                                m_ParameterByte.Add(_keyName, new ParameterManagementItem<byte>(ParameterManagementItem<byte>.eType.Byte, _keyName, (byte)(object)_defaultValues));
                                Ret = true;
                            }
                            break;

                        case "System.Guid":
                            if (m_ParameterGuid.ContainsKey(_keyName) == false)
                            {
                                m_ParameterGuid.Add(_keyName, new ParameterManagementItem<Guid>(ParameterManagementItem<Guid>.eType.Guid, _keyName, (Guid)(object)_defaultValues));
                                Ret = true;
                            }
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return Ret;
        }

        /// <summary>
        /// Returns the current value of the item stored under the key in the dictionary for T. It
        /// returns default(T) when the key is absent, when T is unsupported, or when an exception
        /// was logged, so a missing int reads as 0 and a missing string as null. Callers cannot
        /// tell these cases apart from a stored default.
        /// </summary>
        public T GetValue<T>(string _keyName)
        {
            T value = default(T);

            try
            {
                lock (m_LockObject)
                {
                    switch (typeof(T).ToString())
                    {
                        case "System.Boolean":
                            if (m_ParameterBool.ContainsKey(_keyName))
                                value = (T)(object)m_ParameterBool[_keyName].CurrentValue;
                            break;

                        case "System.Int32":
                            if (m_ParameterInt.ContainsKey(_keyName))
                                value = (T)(object)m_ParameterInt[_keyName].CurrentValue;
                            break;

                        case "System.String":
                            if (m_ParameterString.ContainsKey(_keyName))
                                value = (T)(object)m_ParameterString[_keyName].CurrentValue;
                            break;

                        case "System.Byte":
                            if (m_ParameterByte.ContainsKey(_keyName))
                                value = (T)(object)m_ParameterByte[_keyName].CurrentValue;
                            break;

                        case "System.Guid":
                            if (m_ParameterGuid.ContainsKey(_keyName))
                                value = (T)(object)m_ParameterGuid[_keyName].CurrentValue;
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return value;
        }

        /// <summary>
        /// Writes the current value directly, without parsing or logging. It returns false when the
        /// key is not registered for T, so a name must be added first, and an int key cannot be
        /// written through SetValue&lt;byte&gt;.
        /// </summary>
        public bool SetValue<T>(string _keyName, T _value)
        {
            bool ret = false;

            try
            {
                lock (m_LockObject)
                {
                    switch (typeof(T).ToString())
                    {
                        case "System.Boolean":
                            if (m_ParameterBool.ContainsKey(_keyName))
                            {
                                m_ParameterBool[_keyName].CurrentValue = (bool)(object)_value;
                                ret = true;
                            }
                            break;

                        case "System.Int32":
                            if (m_ParameterInt.ContainsKey(_keyName))
                            {
                                m_ParameterInt[_keyName].CurrentValue = (int)(object)_value;
                                ret = true;
                            }
                            break;

                        case "System.String":
                            if (m_ParameterString.ContainsKey(_keyName))
                            {
                                m_ParameterString[_keyName].CurrentValue = (string)(object)_value;
                                ret = true;
                            }
                            break;

                        case "System.Byte":
                            if (m_ParameterByte.ContainsKey(_keyName))
                            {
                                m_ParameterByte[_keyName].CurrentValue = (byte)(object)_value;
                                ret = true;
                            }
                            break;

                        case "System.Guid":
                            if (m_ParameterGuid.ContainsKey(_keyName))
                            {
                                m_ParameterGuid[_keyName].CurrentValue = (Guid)(object)_value;
                                ret = true;
                            }
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Looks the name up in the bool, int, string, byte and Guid dictionaries in that order and
        /// passes the text to the first item found, which parses it by its own type. If the same
        /// name was added under two types, only the first one in this order receives the text.
        /// Returns false for an unknown name or for text that does not parse, such as "abc" for an
        /// int item, and the current value then stays unchanged.
        /// </summary>
        public bool SetValueFromDB(string _keyName, string _value, bool _withLog)
        {
            bool ret = false;


            try
            {
                lock (m_LockObject)
                {
                    if (m_ParameterBool.ContainsKey(_keyName))
                        ret = m_ParameterBool[_keyName].SetValue(_value, _withLog);

                    else if (m_ParameterInt.ContainsKey(_keyName))
                        ret = m_ParameterInt[_keyName].SetValue(_value, _withLog);

                    else if (m_ParameterString.ContainsKey(_keyName))
                        ret = m_ParameterString[_keyName].SetValue(_value, _withLog);

                    else if (m_ParameterByte.ContainsKey(_keyName))
                        ret = m_ParameterByte[_keyName].SetValue(_value, _withLog);

                    else if (m_ParameterGuid.ContainsKey(_keyName))
                        ret = m_ParameterGuid[_keyName].SetValue(_value, _withLog);
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        #endregion
    }
}
