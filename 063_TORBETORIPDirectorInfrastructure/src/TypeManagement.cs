/*
 * Process-wide registry that maps a type's full name to the AssemblyInfo record describing where
 * its interface and class live. Three lists, for static, static generic and non-static lookups,
 * fill themselves: a missing name is parsed by convention into framework, namespace, interface and
 * class name, and the record is stored. A fourth list holds generic types and is filled only
 * through AddGenericType. FindImplementation separately searches loaded assemblies for a concrete
 * class of an interface and caches the answer. Each dictionary is locked on itself for reads and
 * writes, and registry lookups log failures and return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TORBETOR.IPDirector.Infrastructure
{
    internal class TypeManagement
    {
        /// <summary>
        /// Keyed by Type.FullName; it holds records for types resolved by GetStaticInstance.
        /// </summary>
        protected static volatile Dictionary<String, AssemblyInfo> s_ListTypeStatic;

        protected static volatile Dictionary<String, AssemblyInfo> s_ListTypeStaticGeneric;

        /// <summary>
        /// Records for types created through the non-generic CreateInstance path.
        /// </summary>
        protected static volatile Dictionary<String, AssemblyInfo> s_ListTypeNonStatic;

        /// <summary>
        /// Filled only by AddGenericType and read by GetType(string); the derived lookups never
        /// touch it.
        /// </summary>
        protected static volatile Dictionary<String, AssemblyInfo> s_GenericListType;

        protected String m_LogType = "InfraFactoryPublic";

        /// <summary>
        /// The singleton sits in a nested class so that it is built by that class's initializer,
        /// separately from the static dictionaries set up below.
        /// </summary>
        class Nested
        {
            internal static readonly TypeManagement instance = new TypeManagement();
            private Nested() { }
        }

        /// <summary>
        /// Creates the four dictionaries before any member of the type can be used.
        /// </summary>
        static TypeManagement()
        {
            s_ListTypeStatic        = new Dictionary<string, AssemblyInfo>();
            s_ListTypeStaticGeneric = new Dictionary<string, AssemblyInfo>();
            s_ListTypeNonStatic     = new Dictionary<string, AssemblyInfo>();

            s_GenericListType       = new Dictionary<string, AssemblyInfo>();
        }

        internal static TypeManagement Instance
        {
            get
            {
                return Nested.instance;
            }
        }

        /// <summary>
        /// Returns the record already stored under _FullName and ignores the other arguments, or
        /// else creates and stores one from them.
        /// </summary>
        public AssemblyInfo AddGenericType(string _FullName, 
                                           FrameworkList _framework,
                                           string _namespaceName, 
                                           string _interfaceAssemblyName,
                                           string _interfaceName, 
                                           string _classAssemblyName, 
                                           string _className)
        {
            AssemblyInfo info = null;

            try
            {
                // Read under the lock first; the lock and second check below keep one AssemblyInfo
                // per full name.
                bool found;
                lock (s_GenericListType)
                {
                    found = s_GenericListType.TryGetValue(_FullName, out info);
                }
                if (!found)
                {
                    lock (s_GenericListType)
                    {
                        if (!s_GenericListType.ContainsKey(_FullName))
                        {
                            info = new AssemblyInfo(_framework, _namespaceName, _interfaceAssemblyName, _interfaceName, _classAssemblyName, _className, true);

                            s_GenericListType[_FullName] = info;
                        }
                        else
                        {
                            info = s_GenericListType[_FullName];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return info;
        }

        /// <summary>
        /// Only the explicitly registered generics are searched; a missing name gives null and,
        /// unlike the other lookups, nothing is derived or added.
        /// </summary>
        public AssemblyInfo GetType(String _FullName)
        {
            AssemblyInfo retVal = null;

            try
            {
                lock (s_GenericListType)
                {
                    s_GenericListType.TryGetValue(_FullName, out retVal);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }

        public AssemblyInfo GetTypeStatic(Type _typeT)
        {
            return GetType(_typeT, s_ListTypeStatic);
        }

        public AssemblyInfo GetTypeStaticGeneric(Type _typeT)
        {
            return GetType(_typeT, s_ListTypeStaticGeneric);
        }

        public AssemblyInfo GetTypeNonStatic(Type _typeT)
        {
            return GetType(_typeT, s_ListTypeNonStatic);
        }

        /// <summary>
        /// Worked example: for Co.Prod.DataAccess.Ns.DA_Foo the segments give namespace Ns,
        /// framework DataAccess and interface DA_Foo; the prefix DA plus one separator character, 3
        /// characters in all, is cut off, leaving class name Foo.
        /// </summary>
        private AssemblyInfo GetType(Type _typeT, Dictionary<string, AssemblyInfo> _list)
        {
            AssemblyInfo retVal = null;

            try
            {
                bool found;
                lock (_list)
                {
                    found = _list.TryGetValue(_typeT.FullName, out retVal);
                }
                if (!found)
                {
                    string typeName = string.Empty;
                    string namespaceName = string.Empty;
                    string interfaceName = string.Empty;

                    FrameworkList fwList = FrameworkList.Infrastructure;

                    try
                    {
                        char[] delimiters = new char[1];
                        delimiters[0]     = '.';

                        string[] frameworkName = _typeT.FullName.Split(delimiters);

                        // search namespace, e.g. OEImnplPublic
                        namespaceName = frameworkName[3];

                        // Segment 2 must be a FrameworkList member name, or Enum.Parse throws; the
                        // catch below logs it and returns null without storing anything, so the
                        // next call parses again.
                        fwList = (FrameworkList)Enum.Parse(typeof(FrameworkList), frameworkName[2]);

                        // search interfaceName in namespace e.g. IOEImpl
                        if (_typeT.Name.Contains("`"))
                        {
                            // Generic type names end in a backtick and arity, so DA_Foo`1 becomes
                            // DA_Foo; other names take segment 4, which is the type's own name
                            // only in a five-segment full name.
                            interfaceName = _typeT.Name.Substring(0, _typeT.Name.LastIndexOf('`'));
                        }
                        else
                        {
                            interfaceName = frameworkName[4];
                        }

                        string interfaceAssemblyName = _typeT.Assembly.GetName().Name;

                        // Substring throws when the interface name is no longer than the prefix
                        // plus one character.
                        string className = interfaceName.Substring(FrameworkConversion.GetPrefixFromName(fwList).ToString().Length + 1);

                        // The class is looked for in the interface's assembly: the build merges the
                        // namespaces, once one assembly each, into one.
                        AssemblyInfo info = new AssemblyInfo(fwList, namespaceName, interfaceAssemblyName, interfaceName, interfaceAssemblyName, className, false);

                        // Double-checked insert: another thread may have added the same key since
                        // the first TryGetValue, and Add would throw on a duplicate.
                        lock (_list)
                        {
                            if (!_list.ContainsKey(_typeT.FullName))
                            {
                                _list.Add(_typeT.FullName, info);
                            }
                        }

                        // Returns its own record even if another thread's entry was kept; both are
                        // built from the same full name.
                        retVal = info;
                    }
                    catch (Exception ex2)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }

        /// <summary>
        /// A class of the legacy generation joined to a layered interface stands in an assembly that
        /// references the interface's one (which cannot reference it back): the first class there that
        /// implements the interface. Assemblies that reference the interface's one are searched, with the
        /// assemblies they reference, loaded if they are not yet.
        /// </summary>
        internal Type FindImplementation(Type _interface)
        {
            // The lock is held for the whole search, so concurrent calls wait for one another; a
            // null answer is cached too, so a class in an assembly loaded later is not found for
            // that interface.
            Type found;
            lock (s_Implementations)
            {
                if (!s_Implementations.TryGetValue(_interface, out found))
                    s_Implementations[_interface] = found = SearchImplementation(_interface);
            }
            return found;
        }

        private static readonly Dictionary<Type, Type> s_Implementations = new Dictionary<Type, Type>();

        private static Type SearchImplementation(Type _interface)
        {
            string interfaceAssembly = _interface.Assembly.GetName().Name;
            // Matches references by simple assembly name only.
            Func<Assembly, bool> referencesInterface = _assembly => _assembly.GetReferencedAssemblies().Any(_name => _name.Name == interfaceAssembly);
            // The candidates start as the already loaded assemblies that reference the interface's
            // assembly directly.
            List<Assembly> assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(referencesInterface).ToList();
            // The loop walks a snapshot because the list grows inside it; assemblies added here
            // are not searched for further references, so the search goes one level deep.
            foreach (Assembly user in assemblies.ToArray())
            {
                foreach (AssemblyName reference in user.GetReferencedAssemblies())
                {
                    try
                    {
                        // Assembly.Load may load the referenced assembly into the domain as a side
                        // effect of the search.
                        Assembly referenced = Assembly.Load(reference);
                        if (!assemblies.Contains(referenced) && referencesInterface(referenced))
                            assemblies.Add(referenced);
                    }
                    catch (Exception)
                    {
                        // a reference that is not beside the program is no candidate
                    }
                }
            }
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // On a partial load failure the types that did load are kept; the failed ones
                    // appear as null and are dropped.
                    types = ex.Types.Where(_type => _type != null).ToArray();
                }
                // The first concrete class assignable to the interface wins, in list order, with
                // already loaded assemblies before the ones added above.
                Type found = types.FirstOrDefault(_type => _type.IsClass && !_type.IsAbstract && _interface.IsAssignableFrom(_type));
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Looks up T's full name among the explicitly registered generics through GetType(string).
        /// </summary>
        public AssemblyInfo GetType<T>(FrameworkList _framework)
        {
            AssemblyInfo retVal = null;

            try
            {
                retVal = GetType(typeof(T).FullName);
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }
    }
}
