/*
 * Resolves objects for interface types using the AssemblyInfo records kept by TypeManagement.
 * GetStaticInstance reads shared instances from two caches, one for non-generic and one for
 * generic types, both keyed by the type's full name. On a miss it asks TypeManagement for the
 * record and its static object, and caches that object when it is not null. SetStaticInstance
 * drops the cached entry, hands the new object to the record and caches it again. CreateInstance
 * builds a fresh object on each call and registers generic types with generated interface and
 * class paths on first use; most failures are logged and produce null instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace TORBETOR.IPDirector.Infrastructure
{
    public sealed class InstanceManagement
    {
        /// <summary>
        /// Source name used for every exception this object logs.
        /// </summary>
        private String m_LogType = String.Empty;

        /// <summary>
        /// Framework passed to the generic path generators and to TypeManagement when a generic
        /// type is first registered.
        /// </summary>
        private FrameworkList m_Framework = FrameworkList.Infrastructure;

        /// <summary>
        /// Cache of non-generic shared objects keyed by Type.FullName; it belongs to this
        /// InstanceManagement, while the records it is filled from live in the static
        /// TypeManagement registry.
        /// </summary>
        private Dictionary<string, object>     m_StaticObjects         = new Dictionary<string, object>();
        /// <summary>
        /// Same kind of cache for generic interface types, kept apart so that each branch locks
        /// only its own dictionary.
        /// </summary>
        private Dictionary<string, object> m_StaticObjectGenerics = new Dictionary<string, object>();

        public InstanceManagement(FrameworkList _famework, string _logType)
        {
            try
            {
                m_LogType  = _logType;
                m_Framework = _famework;
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public T GetStaticInstance<T>() where T : class
        {
            Object retVal = null;

            Type typeT = typeof(T);

            try
            {
                bool cached;
                // Each dictionary is locked only for its own lookup, and the generic cache is read
                // only when the first one misses.
                lock (m_StaticObjects) { cached = m_StaticObjects.TryGetValue(typeT.FullName, out retVal); }
                if (!cached) { lock (m_StaticObjectGenerics) { cached = m_StaticObjectGenerics.TryGetValue(typeT.FullName, out retVal); } }
                if (!cached)
                {
                    Type[] genericTypes = typeT.GetGenericArguments();

                    // A type without generic arguments goes to TypeManagement's static list, which
                    // derives its record from the type's full name.
                    if(genericTypes.Length == 0)
                    {
                        AssemblyInfo info = null;

                        info = TypeManagement.Instance.GetTypeStatic(typeT);

                        if(info != null)
                        {
                            retVal = info.GetStaticObject<T>();
                            // A null object is not cached, so the next call asks the record again.
                            if(retVal != null)
                            {
                                lock (m_StaticObjects)
                                {
                                    // Another thread may have cached the key since the lookup
                                    // above; the first entry stays, and this call still returns
                                    // the object it got.
                                    if (!m_StaticObjects.ContainsKey(typeT.FullName))
                                    {
                                        m_StaticObjects.Add(typeT.FullName, retVal);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        AssemblyInfo info = null;

                        // Generic types use TypeManagement's separate static-generic list.
                        info = TypeManagement.Instance.GetTypeStaticGeneric(typeT);

                        if(info != null)
                        {
                            retVal = info.GetStaticObject<T>();
                            if(retVal != null)
                            {
                                lock (m_StaticObjectGenerics)
                                {
                                    if (!m_StaticObjectGenerics.ContainsKey(typeT.FullName))
                                    {
                                        m_StaticObjectGenerics.Add(typeT.FullName, retVal);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // The cast yields null when nothing was found, when a step failed and was logged, or
            // when the stored object is not a T.
            return retVal as T;
        }

        public void SetStaticInstance<T>(T _staticInstance) where T : class
        {
            AssemblyInfo info = null;

            Type typeT = typeof(T);

            try
            {
                Type[] genericTypes = typeT.GetGenericArguments();

                if (genericTypes.Length == 0)
                {
                    lock (m_StaticObjects)
                    {
                        // The old cached object is removed first, so if no record is found below,
                        // the cache no longer returns it.
                        if (m_StaticObjects.ContainsKey(typeT.FullName))
                        {
                            m_StaticObjects.Remove(typeT.FullName);
                        }

                    info = TypeManagement.Instance.GetTypeStatic(typeof(T));

                    if (info != null)
                    {
                        // The record receives the value even when it is null; only a non-null
                        // value goes back into the cache, so after a null the next read asks the
                        // record again.
                        info.SetStaticObject(_staticInstance);
                        if (_staticInstance != null)
                        {
                            m_StaticObjects[typeT.FullName] = _staticInstance;
                        }
                    }
                    }
                }
                else
                {
                    lock (m_StaticObjectGenerics)
                    {
                        if (m_StaticObjectGenerics.ContainsKey(typeT.FullName))
                        {
                            m_StaticObjectGenerics.Remove(typeT.FullName);
                        }

                    info = TypeManagement.Instance.GetTypeStaticGeneric(typeof(T));

                    if (info != null)
                    {
                        info.SetStaticObject(_staticInstance);
                        if (_staticInstance != null)
                        {
                            m_StaticObjectGenerics[typeT.FullName] = _staticInstance;
                        }
                    }
                    }
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// With [Conditional("DEBUG")], calls to this method are left out of builds compiled
        /// without DEBUG. It drops T's cached entry so that the next GetStaticInstance resolves T
        /// through TypeManagement again.
        /// </summary>
        [Conditional("DEBUG")]
        public void SetUTType<T>(T _UTObject) where T : class
        {
            AssemblyInfo info = null;

            Type typeT = typeof(T);

            try
            {
                Type[] genericTypes = typeT.GetGenericArguments();

                if (genericTypes.Length == 0)
                {
                    lock (m_StaticObjects)
                    {
                        if (m_StaticObjects.ContainsKey(typeT.FullName))
                        {
                            m_StaticObjects.Remove(typeT.FullName);
                        }
                    }

                    info = TypeManagement.Instance.GetTypeStatic(typeof(T));

                    if (info != null)
                    {
                    }
                }
                else
                {
                    lock (m_StaticObjectGenerics)
                    {
                        if (m_StaticObjectGenerics.ContainsKey(typeT.FullName))
                        {
                            m_StaticObjectGenerics.Remove(typeT.FullName);
                        }
                    }

                    info = TypeManagement.Instance.GetTypeStaticGeneric(typeof(T));
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Calls are likewise kept only with DEBUG; the method only looks up T's full name in
        /// TypeManagement's generic list.
        /// </summary>
        [Conditional("DEBUG")]
        public void SetUTType<T, U>(T _UTObject) where T : class
        {
            AssemblyInfo info = null;

            try
            {
                info = TypeManagement.Instance.GetType<T>(m_Framework);
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a new object for T on each call. Unlike the other methods it has no catch, so an
        /// exception from the lookup, the name split or the object creation reaches the caller.
        /// </summary>
        public T CreateInstance<T>(string _creator, params object[] _params) where T : class
        {
            T retVal = default(T);

            Type typeT = typeof(T);

            AssemblyInfo info = null;

            bool isParamNull = false;

            Type[] genericTypes = typeT.GetGenericArguments();

            if (genericTypes.Length == 0)
            {
                info = TypeManagement.Instance.GetTypeNonStatic(typeT);

                // Any null argument sets isParamNull, which is passed on to GetNewObject; a null
                // or empty _params leaves it false.
                if (_params != null && _params.Length > 0)
                {
                    for (int index = 0; index < _params.Length; index++)
                    {
                        if (_params[index] == null)
                        {
                            isParamNull = true;
                            break;
                        }
                    }
                }

                if (info != null)
                {
                    // With no record the result stays null.
                    retVal = info.GetNewObject<T>(_creator, isParamNull, _params) as T;
                }
            }
            else
            {
                // Generic types are looked up by full name among the explicitly registered
                // generics and are added on first use.
                info = TypeManagement.Instance.GetType(typeT.FullName);

                if (info == null)
                {
                    string typeName = typeT.FullName;

                    char[] delimiters = new char[1];
                    delimiters[0]     = '.';
                    // The fourth dot-separated segment of the full name serves as namespace: for
                    // A.B.C.D.E it is D, and a name with fewer than four segments throws here.
                    string namespaceName = typeName.Split(delimiters)[3];

                    // Interface and class paths are generated from this object's framework and T's
                    // generic arguments; AddGenericType keeps the first record stored under the
                    // name.
                    string interfaceName = AssemblyInfo.GenerateGenericInterfacePath<T>(m_Framework, genericTypes);

                    string className = AssemblyInfo.GenerateGenericClassPath<T>(m_Framework, genericTypes);

                    info = TypeManagement.Instance.AddGenericType(typeT.FullName, m_Framework, namespaceName, string.Empty, interfaceName, string.Empty, className);
                }

                // The generic path always passes false for isParamNull, whatever _params holds.
                retVal = info.GetNewObject<T>(_creator, false, _params) as T;
            }

            return retVal as T;
        }

        /// <summary>
        /// Variant for a generic pair: the record is keyed by T's full name, the interface path is
        /// generated for U with T and U as arguments, and the class path is built from T and U.
        /// Errors are logged and give null.
        /// </summary>
        public T CreateInstance<T, U>(string _creator, params object[] _params) where T : class
        {
            Type typeT, typeU;

            T retVal = default(T);

            AssemblyInfo info = null;

            string fullName          = string.Empty;
            string interfaceName     = string.Empty;
            string className         = string.Empty;
            string namespaceName     = string.Empty;

            try
            {
                typeT = typeof(T);

                typeU = typeof(U);

                fullName = typeT.FullName;

                info = TypeManagement.Instance.GetType(fullName);

                if(info == null)
                {
                    string typeName = fullName;

                    char[] delimiters = new char[1];
                    delimiters[0] = '.';
                    namespaceName = typeName.Split(delimiters)[3];

                    interfaceName = AssemblyInfo.GenerateGenericInterfacePath<U>(m_Framework, new Type[] { typeT, typeU });

                    className = AssemblyInfo.GenerateGenericClassPath(m_Framework, typeT, typeU);

                    info = TypeManagement.Instance.AddGenericType(fullName, m_Framework, namespaceName, string.Empty, interfaceName, string.Empty, className);
                }

                if (info != null)
                {
                    retVal = info.GetNewObject<T>(_creator, false, _params);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retVal as T;
        }

        /// <summary>
        /// Disposes the object when it implements IDisposable; null and other objects are left
        /// alone, and no cache or registry entry is touched.
        /// </summary>
        public void RemoveInstance(object _reference)
        {
            IDisposable disposableObject = null;

            try
            {
                if (_reference != null)
                {
                    disposableObject = _reference as IDisposable;
                    if (disposableObject != null)
                    {
                        disposableObject.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
