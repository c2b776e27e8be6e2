/*
 * Indexes the status elements of one grid by placement keys built from parent key, id and type.
 * Every element it creates carries the data class type given to the constructor. The internal
 * methods add, replace, find and remove entries either by those parts or by a ready key, and all
 * of them log exceptions and return false or null instead of throwing.
 */
using System;
using System.Collections;
using CAVSP;
using static RenlaNix.CIPRemoteConstants;
using Type = System.Type;
using Log.CLog;
using CLog = Log.CLog;

namespace IpdDataGridControl
{    
    public class ManagedDataStatusHashTable : Hashtable, IDisposable
    {
        private static int s_LogType = 93;
        private Type m_ElementClassType;

        public ManagedDataStatusHashTable(Type _ElementClassType)
        {
            try
            {
                this.m_ElementClassType = _ElementClassType;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        internal void Add(GridElementType _Type, int _Id, string _FatherKey, int _Level)
        {
            try
            {
                // An invalid type, a negative id or level, or a null parent key makes the call do
                // nothing. The level is checked here but is not part of the key.
                if (_Type != GridElementType.GRID_TYPE_INVALID && _Id >= 0 && _FatherKey != null && _Level >= 0)
                {
                    string Tmp = CalculateHashKeyStatus(_Type, _Id, _FatherKey);

                    // Removing first turns Add into a replace, since Hashtable.Add throws on a
                    // duplicate key. The new element starts unselected and collapsed.
                    this.Remove(Tmp);
                    this.Add(Tmp, new ManagedDataStatusElement(m_ElementClassType, _Type, _Id, _Level, _FatherKey));
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        internal void Remove(string _Key)
        {
            try
            {
                if (_Key != null && _Key != "" && this.ContainsKey(_Key))
                    base.Remove(_Key);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        internal void Remove(GridElementType _Type, int _Id, string _FatherKey)
        {
            try
            {
                this.Remove(CalculateHashKeyStatus(_Type, _Id, _FatherKey));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        internal bool Contains(GridElementType _Type, int _Id, string _FatherKey)
        {
            bool Tmp = false;

            try
            {
                // Inputs rejected by CalculateHashKeyStatus give a null key, which ContainsKey
                // refuses; the exception is logged and false is returned.
                Tmp = this.ContainsKey(CalculateHashKeyStatus(_Type, _Id, _FatherKey));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return (Tmp);
        }

        internal ManagedDataStatusElement Get(string _Key)
        {
            ManagedDataStatusElement Tmp = null;

            try
            {
                // Hashtable.Contains tests keys, the same as ContainsKey.
                if (_Key != null && _Key != "" && this.Contains(_Key))
                {
                    Tmp = (ManagedDataStatusElement)this[_Key];
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                Tmp = null;
            }

            return Tmp;
        }

        internal ManagedDataStatusElement Get(GridElementType _Type, int _Id, string _FatherKey)
        {
            ManagedDataStatusElement Tmp = null;

            try
            {
                Tmp = Get(CalculateHashKeyStatus(_Type, _Id, _FatherKey));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                Tmp = null;
            }

            return (Tmp);
        }

        public static string CalculateHashKeyStatus(GridElementType _Type, int _Id, string _FatherKey)
        {
            string Tmp = null;

            try
            {
                // Returns null for an invalid type, a negative id or a null parent key.
                if (_Type != GridElementType.GRID_TYPE_INVALID && _Id >= 0 && _FatherKey != null)
                {
                    // Root rows key on the id alone, so id 12 gives "12". A child of that row with
                    // id 7 and type GRID_TYPE_MEDIA gives "12#7#GRID_TYPE_MEDIA", so keys nest
                    // down the tree.
                    if (_FatherKey == "")
                        Tmp = _Id.ToString();
                    else
                        Tmp = _FatherKey + "#" + _Id.ToString() + "#" + _Type.ToString();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                Tmp = null;
            }

            return (Tmp);
        }

        public void Dispose()
        {
            try
            {
                // Only drops the entries.
                this.Clear();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }
    }   
}
