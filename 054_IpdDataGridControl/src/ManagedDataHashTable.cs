/*
 * Stores grid data objects under string keys that each data class builds itself. Lookups by class
 * type, element type and id turn those three values into a key through one cached instance of the
 * class, so the key format matches what objects of that class produce. Every public method logs
 * and swallows exceptions and returns false or null instead of throwing.
 */
using CAVSP;
using System;
using System.Collections;
using static RenlaNix.CIPRemoteConstants;
using Type = System.Type;
using Log.CLog;
using CLog = Log.CLog;
using IpdDataObject;

namespace IpdDataGridControl
{
    public class ManagedDataHashTable : Hashtable, IDisposable
    {
        private static int s_LogType = 93;
        /// <summary>
        /// Shared by every table. It holds one instance per data class type, created only to build
        /// keys.
        /// </summary>
        private static Hashtable s_SavedInstance = new Hashtable();

        public bool Remove(string _Key)
        {
            bool Tmp = false;

            try
            {
                // A null, empty or absent key gives false without touching the table.
                if (_Key != null && _Key != "" && this.ContainsKey(_Key))
                {
                    base.Remove(_Key);
                    Tmp = true;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return (Tmp);
        }

        public bool Remove(Type _ManagedDataType, GridElementType _Type, int _Id)
        {
            bool Tmp = false;
            string Key = null;

            try
            {
                Key = GetHashKey(_ManagedDataType, _Type, _Id);

                if (Key != null)
                    Tmp = this.Remove(Key);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return (Tmp);
        }

        public IManagedData Get(string _Key)
        {
            IManagedData Tmp = null;

            try
            {
                if (_Key != null && _Key != "" && this.ContainsKey(_Key))
                {
                    // A value that does not implement IManagedData makes the cast throw; the
                    // exception is logged and null is returned.
                    Tmp = (IManagedData)this[_Key];
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return Tmp;
        }

        public IManagedData Get(Type _ManagedDataType, GridElementType _Type, int _Id)
        {
            IManagedData Tmp = null;
            string Key = null;

            try
            {
                Key = GetHashKey(_ManagedDataType, _Type, _Id);

                if (Key != null)
                    Tmp = this.Get(Key);

            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return (Tmp);
        }

        public bool Contains(Type _ManagedDataType, GridElementType _Type, int _Id)
        {
            bool Tmp = false;
            string Key = null;

            try
            {
                Key = GetHashKey(_ManagedDataType, _Type, _Id);

                if (Key != null)
                    Tmp = this.ContainsKey(Key);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return (Tmp);
        }

        /// <summary>
        /// Returns null when the type does not implement IManagedData or cannot be created, so
        /// callers treat a null key as no match.
        /// </summary>
        public static string GetHashKey(Type _ManagedDataType, GridElementType _Type, int _Id)
        {
            string Tmp = null;
            IManagedData md = null;

			try
			{
				md = CreateInstance(_ManagedDataType);

				if (md != null)
					Tmp = md.GetHashKey(_Type, _Id);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(s_LogType, e);
			}

			return (Tmp);
        }

        private static IManagedData CreateInstance(Type _ManagedDataType)
        {
            IManagedData md = null;

            try
            {
                // A null type makes the Hashtable lookup throw; the catch logs it and returns
                // null.
                if (!s_SavedInstance.ContainsKey(_ManagedDataType))
                {
                    if (_ManagedDataType != null && _ManagedDataType != null
                       && _ManagedDataType.GetInterface("IpdDataGridControl.IManagedData") != null)
                        md = (IManagedData)Activator.CreateInstance(_ManagedDataType);

                    // A type lacking the interface is cached as null, so it is not checked again
                    // on later calls.
                    s_SavedInstance.Add(_ManagedDataType, md);
                }
                else
                {
                    md = (IManagedData)s_SavedInstance[_ManagedDataType];
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                md = null;
            }

            return md;
        }


        public void Dispose()
        {
            try
            {
                if (this.Count > 0)
                {
                    // Each stored object is disposed before the table is cleared. A value that is
                    // not IManagedData ends the loop with a logged exception and leaves the table
                    // uncleared.
                    foreach (DictionaryEntry i in this)
                    {
                        ((IManagedData)(i.Value)).Dispose();
                    }

                    this.Clear();
                    // The forced collections run only when the table held entries.
                    GC.Collect(3);
                    GC.WaitForPendingFinalizers();
                    GC.Collect(3);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }
    }
}
