/*
 * Stores at most one element per level in a Hashtable keyed by the level written as a decimal
 * string, so level 3 is stored under "3". Add replaces any entry already stored for the same
 * level, Remove deletes by the element's level, and Get and GetFirstLevel look entries up by level
 * and return null when none is found. GetHashKey builds "level#type" strings, which have a
 * different form from the keys Add uses. NbLevel is only stored here and is not read by any of
 * these methods.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Collections;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

using DADO = TORBETOR.IPDirector.DataAccess.DADataObject;

#endregion
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class ListType<T> : Hashtable, IDAListType<T> where T : class, IDAListTypeElem
    {
        #region constructor
        public ListType()
            : this(0)
        { }

        public ListType(int _nbLevel)
        {
            NbLevel = _nbLevel;
        }
        #endregion

        #region IDAListType<T> Membres
        /// <summary>
        /// Set by the constructor (0 by default); the methods here do not check it against the
        /// stored levels.
        /// </summary>
        public int NbLevel { get; set; }

        /// <summary>
        /// Null elements are ignored. The existing key is removed first because Hashtable.Add
        /// throws on a duplicate key, so the last element added for a level wins.
        /// </summary>
        public void Add(T _object)
        {
            string key = string.Empty;
            try
            {
                if (_object != null)
                {
                    key = _object.Level.ToString();

                    if (this.ContainsKey(key))
                    {
                        this.Remove(key);
                    }
                    // With two arguments, this call goes to Hashtable.Add(object, object), not
                    // back into this method.
                    this.Add(key, _object);
                }
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
            }
        }

        public void Remove(T _object)
        {
            string key = string.Empty;
            try
            {
                if (_object != null)
                {
                    key = _object.Level.ToString();

                    if (this.ContainsKey(key))
                    {
                        this.Remove(key);
                    }
                }
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
            }
        }

        protected string m_firstLevelKey = "0";
        protected string m_LogType = "DAFilter";

        public T Get(int _level)
        {
            T localResult;
            localResult = null;
            string hashKey = string.Empty;

            try
            {
                hashKey = _level.ToString();
                // The Hashtable indexer returns null for a missing key, so an unknown level gives
                // null without an exception. A stored value of another type throws on the cast,
                // which is logged, and null is returned.
                localResult = (T)this[hashKey];
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
                localResult = null;
            }

            return localResult;
        }

        public T GetFirstLevel()
        {
            T localResult;
            localResult = null;
            try
            {
                // The test uses the literal "0" while the read uses m_firstLevelKey; both are "0"
                // as declared, so this returns the level-0 element or null.
                if (this.ContainsKey("0"))
                {
                    localResult = (T)this[m_firstLevelKey];
                }
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
                localResult = null;
            }

            return localResult;
        }

        public string GetHashKey(T _list)
        {
            string hashkey = string.Empty;

            try
            {
                if (_list != null)
                {
                    // For example, an element at level 2 whose Type prints as "X" gives "2#X". A
                    // failure is logged and an empty string returned.
                    hashkey = GetHashKey(_list.Level, _list.Type.ToString());
                }
            }
            catch (Exception e)
            {
                Instance.Log.AddException(m_LogType, e);
                hashkey = string.Empty;
            }

            return hashkey;
        }

        public string GetHashKey(int _level, string _type)
        {
            return _level + "#" + _type;
        }
        #endregion

    }
}
