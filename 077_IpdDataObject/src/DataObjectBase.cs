/*
 * Maps row objects to SQL Server tables through reflection. Attributes on each derived class and
 * on its public properties become two binding dictionaries, one keyed by property name and one by
 * column name, which the constructor builds while PropertiesBinding is still null. The select,
 * load, exist, insert, update, save and delete methods read property holders through
 * GetPropertyByPropertyInfo. They emit SQL text whose @n placeholders are numbered in the order of
 * their argument list. WasChanged flags on the holders choose the columns for ad hoc WHERE clauses
 * and for UPDATE SET lists, so setting or clearing flags between calls changes what is queried and
 * written. Errors are logged and come back as false, empty or null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using CIpRemoteDb;
using System.Data.SqlClient;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using CLog = global::Log.CLog;

using CIpDbParamManager;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Base for row classes that load and save themselves, and compare, hash and print themselves
    /// by their attributed properties while cloning by fields. Derived types supply the binding
    /// dictionaries, the table name and the byte conversion; everything here works off those
    /// dictionaries, so a property without FieldDBNameAttribute is invisible to loading, saving,
    /// equality, hashing and ToString.
    /// </summary>
    [Serializable]
    public abstract class DataObjectBase : ICloneable, IComparable
    {
        #region Private Member

        //comme c'est une classe abstraite, le m_fieldSelector et le m_Unicode sera surcharger par sous-classe par des tailles différentes
        protected byte[] m_FieldSelector;
        /// <summary>
        /// Sized by the constructor's flag length and zeroed together with the selector by
        /// ResetFieldSelector and Reset(true); the boolean constructor gives it one byte or none.
        /// </summary>
        protected byte[] m_UnicodeFlag;
        /// <summary>
        /// The concrete row type, captured once so property getters, attribute lookups, Activator
        /// in Clone and the exact-type test in CompareTo all work on the derived class rather than
        /// on this base.
        /// </summary>
        protected Type m_myType;
        /// <summary>
        /// Fields that Clone copies; the array is shared per class name through
        /// s_myFieldInfoByClass, so every instance of a type holds the same array and nothing may
        /// write into it.
        /// </summary>
        private FieldInfo[] m_myFieldInfo;
        /// <summary>
        /// Starts as XT for every new row and is only exposed through CodageStyle; no method in
        /// this class reads it.
        /// </summary>
        protected CodageStyle m_CodageStyle = CodageStyle.XT;

        /// <summary>
        /// Log channel handed to every CLog call in this class; being static, a change affects all
        /// row types at once.
        /// </summary>
        protected static int m_LogType = 98;

        /// <summary>
        /// Table named in every generated statement. Empty means no table name was found, and each
        /// database method tests for that first, logs and returns its failure value without
        /// touching the connection.
        /// </summary>
        internal string m_TableName = "";
        /// <summary>
        /// Key into s_myFieldInfoByClass; set to the full type name when a constructor passes null.
        /// </summary>
        internal string m_ClassName = "";

        //J'associe à chaque property le type parent et la valeur de la property afin de ne pas retaper l'ensemble des valeurs du CAST et d'accroitre la vitesse par 10
        protected Dictionary<string, object> m_PropertyByPropertyInfo = new Dictionary<string, object>();

        //dictionnaire de la bindability pour l'objet considéré, la clé étant le nom de la property.
        //Cette propriété est à surcharger dans chaque sous-classe afin d'avoir une méthode statique ce qui limite l'utilisation de la mémoire
        internal abstract Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get; set; }

        //dictionnaire de la bindability pour l'objet considéré, la clé étant le nom de la colonne correspondante de la property
        internal abstract Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get; set; }

        //FieldInfo dans objet dynamiquelement réflectionné , la clé étant le nom de la classe objet. Utilisé en INTERNE, statique. Destiné pour accélérer les traitements sur le réflexionning
        private static Dictionary<string, FieldInfo[]> s_myFieldInfoByClass = new Dictionary<string, FieldInfo[]>();

        #endregion Private Member

        #region Public Constructor

        // the shorter forms the row classes use; a row named only by its sizes keys the field cache with its type name
        protected DataObjectBase(string _ClassName) : this(_ClassName, 0, 0) { }
        protected DataObjectBase(int _FieldSelectorLenght, int _UnicodeFlagLength) : this(null, _FieldSelectorLenght, _UnicodeFlagLength) { }
        // rows that carry neither a field selector nor Unicode flags pass (name, false, false)
        protected DataObjectBase(string _ClassName, bool _WithFieldSelector, bool _WithUnicodeFlag) : this(_ClassName, _WithFieldSelector ? 1 : 0, _WithUnicodeFlag ? 1 : 0) { }

        /// <summary>
        /// Sets the per-instance arrays, reuses or builds the per-class field list, builds the
        /// binding dictionaries only while the derived PropertiesBinding is still null, then copies
        /// TableName into m_TableName. Any exception is logged and swallowed, so a partly built
        /// instance can be returned; a failure while filling the bindings, for example, skips the
        /// last step and leaves m_TableName empty, which every database method then refuses.
        /// </summary>
        protected DataObjectBase(string _ClassName, int _FieldSelectorLenght, int _UnicodeFlagLength)
        {
            try
            {
                // Only null triggers the fallback to GetType().FullName; any other string, an
                // empty one included, becomes the cache key exactly as passed.
                m_ClassName = _ClassName ?? GetType().FullName;

                //Initialize the FieldSelector array
                m_myType = GetType();
                // Lengths come straight from the caller: 0 gives an empty array that the reset
                // loops simply skip, and a negative length throws, which the catch below logs
                // while the later state stays unset.
                m_FieldSelector = new Byte[_FieldSelectorLenght];
                m_UnicodeFlag = new Byte[_UnicodeFlagLength];

                //Store the FieldInfo array to avoid runtime reflection of the field info
                if (s_myFieldInfoByClass.ContainsKey(m_ClassName))
                {
                    // Reuses the list already stored for this class name, so field reflection runs
                    // once per name for the life of the process.
                    m_myFieldInfo = s_myFieldInfoByClass[m_ClassName];
                }
                else
                {
                    // Instance | NonPublic returns the derived type's private, protected and
                    // internal fields plus inherited non-private ones; FlattenHierarchy only
                    // concerns static members, so it adds nothing. Public fields are not listed
                    // and so are never copied by Clone.
                    m_myFieldInfo = m_myType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

                    //on supprime de FieldInfo la property m_PropertyByPropertyInfo
                    for (int counter = 0; counter < m_myFieldInfo.Length; counter++)
                    {
                        // The property cache is removed so that Clone leaves the copy with the
                        // cache its own constructor created; a shared cache would make the copy's
                        // GetPropertyByPropertyInfo hand back holders belonging to the original
                        // object.
                        if (m_myFieldInfo[counter].Name == "m_PropertyByPropertyInfo")
                        {
                            // Builds an array one shorter around the match. Example: five fields
                            // with the match at index 2 copy indexes 0–1 into 0–1 and indexes 3–4
                            // into 2–3.
                            FieldInfo[] fieldInfoModified = new FieldInfo[m_myFieldInfo.Length - 1];
                            // Skipped when the match is first, since nothing precedes it.
                            if (counter != 0)
                            {
                                Array.Copy(m_myFieldInfo, 0, fieldInfoModified, 0, counter);
                            }
                            // Skipped when the match is last, since nothing follows it.
                            if (counter + 1 < m_myFieldInfo.Length)
                            {
                                Array.Copy(m_myFieldInfo, counter + 1, fieldInfoModified, counter, m_myFieldInfo.Length - counter - 1);
                            }
                            m_myFieldInfo = fieldInfoModified;
                            // Only the first field with that name is removed; the loop stops here.
                            break;
                        }
                    }
                    // Stores the trimmed list under m_ClassName so later instances with the same
                    // key take the lookup branch above.
                    s_myFieldInfoByClass.Add(m_ClassName, m_myFieldInfo);
                }

                //on détermine pour chaque objet (propertie) sa bindability (correspondance avec les attributs du canal et son nom dans la DB
                //Il suffit que les attributes du channels ne soit pas présent pour que la bindability ne soit pas initialisée et donc soit relancée à chaque instanciation d'un object
                if (PropertiesBinding == null)
                {
                    //Verrouiller tous les accès pour tous les threads
                    PropertiesBinding = new Dictionary<string, DataObjectBaseBinding>();
                    // Both dictionaries are assigned through the derived setters before the scan,
                    // so once this block has run PropertiesBinding is non-null and later
                    // constructions skip the scan wherever the derived property keeps its value
                    // between instances.
                    DBPropertiesBinding = new Dictionary<string, DataObjectBaseBinding>();
                    lock (DBPropertiesBinding)
                    {
                        // Only public instance properties are scanned, inherited ones included,
                        // and the attribute lookup below also passes inherit true.
                        PropertyInfo[] __myPropInfo = m_myType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                        for (int counter = 0; counter < __myPropInfo.Length; counter++)
                        {
                            // Properties without FieldDBNameAttribute get no binding and are
                            // ignored by every method that walks the dictionaries; when several
                            // attributes are present only the first is used.
                            FieldDBNameAttribute[] __attribute = (FieldDBNameAttribute[])__myPropInfo[counter].GetCustomAttributes(typeof(FieldDBNameAttribute), true);
                            if (__attribute != null && __attribute.Length > 0)
                            {
                                //Troisietme cas : si l'attribut du PropertyInfo est bien un FieldDBNameAttribute nous le rajoutons au dictionnaire des propriétées bindables
                                DataObjectBaseBinding __bindableProp = new DataObjectBaseBinding(__myPropInfo[counter], __attribute[0]);
                                // Columns marked ExistInDB are also keyed by column name, which is
                                // how SetFieldValue matches reader columns back to properties. A
                                // second property with the same column name makes Add throw; the
                                // constructor's catch logs it and the rest of the setup, table
                                // name included, is skipped.
                                if (__attribute[0].ExistInDB)
                                {
                                    //PropertiesBinding contient alors PropertyInfo & FieldDBNameAttribute
                                    DBPropertiesBinding.Add(__attribute[0].FieldName, __bindableProp);
                                }
                                // Every attributed property, whether in the database or not, is
                                // keyed here by property name; Reset, ResetAllWasChanged,
                                // SetAllWasChanged, GetHashCode and ToString walk this dictionary.
                                PropertiesBinding.Add(__myPropInfo[counter].Name, __bindableProp);
                            }
                        }
                        // The table name comes from the class's TableDBNameAttribute, the first
                        // one if there are several; without it TableName keeps whatever the
                        // derived property already holds.
                        TableDBNameAttribute[] __tableDBAttributes = (TableDBNameAttribute[])m_myType.GetCustomAttributes(typeof(TableDBNameAttribute), true);
                        if (__tableDBAttributes.Length > 0)
                        {
                            TableName = __tableDBAttributes[0].TableName;
                        }
                    } //end lock
                }
                // Runs on every construction, outside the one-time block, so each instance copies
                // the table name even when an earlier instance built the bindings.
                m_TableName = TableName;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }//-----------------------------------------------------------------------

        /// <summary>
        /// Chains with an empty class name and zero-length selector and flag arrays.
        /// </summary>
        protected DataObjectBase()
            : this("", 0, 0)
        {
        }//------------------------------------------------------------------------

        #endregion Public Constructor

        #region Public Property

        /// <summary>
        /// Supplied by each row class; the constructor writes it from TableDBNameAttribute when it
        /// builds the bindings, and reads it into m_TableName on every construction.
        /// </summary>
        public abstract string TableName { get; set; }

        /// <summary>
        /// Hands out the array itself, not a copy; assigning replaces the array that
        /// ResetFieldSelector and Reset later clear.
        /// </summary>
        public virtual byte[] FieldSelector
        {
            get
            {
                return m_FieldSelector;
            }
            set
            {
                m_FieldSelector = value;
            }
        } //-------------------------------------------------------------------

        /// <summary>
        /// Same sharing as FieldSelector: callers get and set the live array.
        /// </summary>
        public byte[] UnicodeFlag
        {
            get
            {
                return m_UnicodeFlag;
            }
            set
            {
                m_UnicodeFlag = value;
            }
        }//------------------------------------------------------------------------
        /// <summary>
        /// Plain accessor over m_CodageStyle with no checks.
        /// </summary>
        public CodageStyle CodageStyle
        {
            get
            {
                return m_CodageStyle;
            }
            set
            {
                m_CodageStyle = value;
            }
        }

        #endregion Public Property

        #region Public Methods

        /// <summary>
        /// Byte-level conversion left to each row class; no method in this base calls these three.
        /// </summary>
        public abstract byte[] ToByte();
        public abstract int FromByte(params byte[] _ByteData);
        public abstract int FromByte(int _StartCounterSource, byte[] _ByteData);

        /// <summary>
        /// Zeros every byte of both arrays in place. A null selector throws before the flag loop,
        /// and the exception is only logged, so the flags then stay as they were.
        /// </summary>
        protected void ResetFieldSelector()
        {
            try
            {
                for (int __count = 0; __count < m_FieldSelector.Length; __count++)
                {
                    m_FieldSelector[__count] = 0;
                }
                for (int __count = 0; __count < m_UnicodeFlag.Length; __count++)
                {
                    m_UnicodeFlag[__count] = 0;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }//------------------------------------------------------------------------

        /// <summary>
        /// Convenience form that passes false for the lock flag.
        /// </summary>
        public bool ExistInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb) { return ExistInDB(_IpRemoteDb, false); }

        /// <summary>
        /// Asks whether a row matches the columns this object has marked WasChanged, and copies its
        /// primary key back in. The WHERE comes from CreateClause over every changed mapped column,
        /// the select list from the primary key columns; both must be non-empty and yield
        /// arguments, so an object with nothing changed, or a type without a primary key, returns
        /// false without any query.
        /// </summary>
        public virtual bool ExistInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _WithLock)
        {
            int _NbField = 0;
            bool __DataExist = false;
            List<object> __ListArgs = null;
            SqlDataReader __Reader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode __returnCode = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                if (m_TableName != "")
                {
                    // Status 1 is the only value treated as usable here and in every other method;
                    // anything else is logged as not connected.
                    if (_IpRemoteDb.Status == 1)
                    {
                        __ListArgs = new List<object>();
                        // Example: with Name and Code changed in that binding order, the clause
                        // reads [Name] = @1 AND [Code] = @2 and __ListArgs holds the two values in
                        // that same order.
                        string __WhereClause = CreateClause(TypeClause.And, TypeField.Any, true, __ListArgs);
                        string __Query = CreateListField(TypeField.Primary, out _NbField);
                        if (__WhereClause != "" && __Query != "" && _NbField > 0 && __ListArgs.Count > 0)
                        {
                            // Gives, for instance, SELECT TOP (1) [Id] FROM Table  WHERE [Name] =
                            // @1, so at most one row is ever examined.
                            __Query = "SELECT TOP (1) " + __Query;
                            __Query += " FROM " + m_TableName + "  WHERE " + __WhereClause;
                            __returnCode = _IpRemoteDb.SelectWithLock(ref __Reader, __Query, __ListArgs.ToArray());
                            if (__returnCode == TorvoLinReturnCode.General.Default.OK)
                            {
                                if (__Reader.Read())
                                {
                                    // Passing true keeps the WasChanged flags, so the same object
                                    // can go on to an update that still sees its pending edits.
                                    SetFieldValue(__Reader, true);
                                    __DataExist = true;
                                }
                            }
                            else if (__returnCode == TorvoLinReturnCode.General.Default.TIMEOUT)
                            {
                                // A timeout counts as existing, so the caller gets true although
                                // no key was copied in.
                                __DataExist = true;
                            }
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + " Exist> IpRemoteDB non connecté !!!");
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Exist> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The reader comes back by ref from CIpRemoteDb and is closed here on every path,
                // including after an exception.
                if (__Reader != null)
                {
                    __Reader.Close();
                    __Reader = null;
                }
            }
            return __DataExist;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Same check on a connection created here and destroyed in finally; the table-name test
        /// avoids opening one for an unmapped type.
        /// </summary>
        public bool ExistInDB(bool _WithLock)
        {
            bool __Result = false;
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (m_TableName != "")
                {
                    // Each call builds its own CIpRemoteDb named DataObjectBase on this class's
                    // log channel, and Destroy in finally releases it even when the inner call
                    // throws; the wrappers below follow the same pattern.
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                    __Result = ExistInDB(__IpRemoteDb, _WithLock);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Exist> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __Result;
        }//-------------------------------------------------------------------

        /// <summary>
        /// Query by example without a lock: each mapped column whose holder is marked WasChanged
        /// becomes an equality test, rows come back as new T objects, and _OrderBy's text is
        /// appended to the statement.
        /// </summary>
        public virtual List<T> SelectFromDB<T>(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged, orderBy<T> _OrderBy) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_IpRemoteDb, false, _SetWasChanged, _OrderBy);
        }//-------------------------------------------------------------------------

        /// <summary>
        /// Without an order argument, the private overload supplies an orderBy&lt;T&gt; made with
        /// its parameterless constructor.
        /// </summary>
        public List<T> SelectFromDB<T>(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_IpRemoteDb, false, _SetWasChanged);
        }//-------------------------------------------------------------------------

        /// <summary>
        /// Same selection on a connection created and destroyed per call.
        /// </summary>
        public List<T> SelectFromDB<T>(bool _SetWasChanged, orderBy<T> _OrderBy) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(false, _SetWasChanged, _OrderBy);
        }//-------------------------------------------------------------------------

        /// <summary>
        /// Shortest form: own connection, no lock, default order, WasChanged cleared on every
        /// loaded row.
        /// </summary>
        public List<T> SelectFromDB<T>() where T : DataObjectBase, new() { return SelectFromDB<T>(false); }
        public List<T> SelectFromDB<T>(bool _SetWasChanged) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(false, _SetWasChanged);
        }//-------------------------------------------------------------------------

        /// <summary>
        /// Runs caller-written SQL with its parameter array on the given connection; the result is
        /// the select's own return code, and list is empty unless it is OK.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode SelectFromDB<T>(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _Query, object[] _Params,
                                                              bool _SetWasChanged, out List<T> list) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_ipRemoteDb, _Query, _Params, false, _SetWasChanged, out list);
        }//---------------------------------------------------------------------------

        /// <summary>
        /// Adds an AbortObject, passed by ref down to FillObjects, whose Interupt flag stops row
        /// materialization early.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode SelectFromDB<T>(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _Query, object[] _Params,
            bool _SetWasChanged, out List<T> list, ref AbortObject _AbortObject) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_ipRemoteDb, _Query, _Params, false, _SetWasChanged, out list, ref _AbortObject);
        }//---------------------------------------------------------------------------

        /// <summary>
        /// Same raw query on a connection made and destroyed for this call.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode SelectFromDB<T>(string _Query, object[] _Params,
                                                              bool _SetWasChanged, out List<T> list) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_Query, _Params, false, _SetWasChanged, out list);
        }//---------------------------------------------------------------------------

        /// <summary>
        /// Raw query on an own connection, with an abort flag.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode SelectFromDB<T>(string _Query, object[] _Params,
            bool _SetWasChanged, out List<T> list, ref AbortObject _AbortObject) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_Query, _Params, false, _SetWasChanged, out list, ref _AbortObject);
        }//------------------------------------------------------------------------

        /// <summary>
        /// The WithLock variants differ from the SelectFromDB ones only in routing the select
        /// through SelectWithLock instead of Select.
        /// </summary>
        public virtual List<T> SelectFromDBWithLock<T>(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged, orderBy<T> _OrderBy) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_IpRemoteDb, true, _SetWasChanged, _OrderBy);
        }//-------------------------------------------------------------------------

        public List<T> SelectFromDBWithLock<T>(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_IpRemoteDb, true, _SetWasChanged);
        }//-------------------------------------------------------------------------

        public List<T> SelectFromDBWithLock<T>(bool _SetWasChanged, orderBy<T> _OrderBy) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(true, _SetWasChanged, _OrderBy);
        }//-------------------------------------------------------------------------

        public List<T> SelectFromDBWithLock<T>(bool _SetWasChanged) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(true, _SetWasChanged);
        }//-------------------------------------------------------------------------

        /// <summary>
        /// Locked raw query on the given connection.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode SelectFromDBWithLock<T>(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _Query, object[] _Params,
                                                                      bool _SetWasChanged, out List<T> list) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_ipRemoteDb, _Query, _Params, true, _SetWasChanged, out list);
        }//----------------------------------------------------------------------------

        public TorvoLinReturnDefinition.TorvoLinCode SelectFromDBWithLock<T>(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _Query, object[] _Params,
            bool _SetWasChanged, out List<T> list, ref AbortObject _AbortObject) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_ipRemoteDb, _Query, _Params, true, _SetWasChanged, out list, ref _AbortObject);
        }//----------------------------------------------------------------------------

        /// <summary>
        /// Locked raw query on a connection created for this call.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode SelectFromDBWithLock<T>(string _Query, object[] _Params,
                                                                      bool _SetWasChanged, out List<T> list) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_Query, _Params, true, _SetWasChanged, out list);
        }//----------------------------------------------------------------------------

        public TorvoLinReturnDefinition.TorvoLinCode SelectFromDBWithLock<T>(string _Query, object[] _Params,
            bool _SetWasChanged, out List<T> list, ref AbortObject _AbortObject) where T : DataObjectBase, new()
        {
            return SelectFromDB<T>(_Query, _Params, true, _SetWasChanged, out list, ref _AbortObject);
        }//----------------------------------------------------------------------------

        /// <summary>
        /// Builds SELECT * FROM the table, adds a WHERE when CreateClause finds changed mapped
        /// columns, appends the order text, and turns each row into a new T. With no column changed
        /// there is no WHERE, so the whole table comes back. Columns are matched through this
        /// object's DBPropertiesBinding, so T should map the same columns as this type.
        /// </summary>
        private List<T> SelectFromDB<T>(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _WithLock, bool _SetWasChanged, orderBy<T> _OrderBy) where T : DataObjectBase, new()
        {
            List<T> __list = new List<T>();
            SqlDataReader __reader = null;
            StringBuilder __QueryString = null;

            List<object> __args = new List<object>();

            try
            {
                if (m_TableName != "")
                {
                    if (_IpRemoteDb.Status == 1)
                    {
                        // CreateClause clears and refills __args, so the arguments always line up
                        // with the @n numbers of this clause.
                        __QueryString = new StringBuilder(CreateClause(TypeClause.And, TypeField.Any, true, __args));
                        if (__QueryString.Length > 0)
                        {
                            // Inserting at position 0 puts the prefix before the clause, e.g.
                            // SELECT * FROM Table WHERE [Name] = @1.
                            __QueryString.Insert(0, "SELECT * FROM " + m_TableName + " WHERE ");
                        }
                        else
                        {
                            // No changed column: the query has no filter at all.
                            __QueryString.Insert(0, "SELECT * FROM " + m_TableName);
                        }
                        if (_OrderBy != null)
                        {
                            // The order object's text is appended after a single space exactly as
                            // GetOrderBy returns it.
                            __QueryString.Append(" " + _OrderBy.GetOrderBy());
                        }
                        // Only one of the two calls runs: the flag picks SelectWithLock or Select,
                        // and the chosen one must return OK before any row is read.
                        if ((_WithLock && _IpRemoteDb.SelectWithLock(ref __reader, __QueryString.ToString(), __args.ToArray()) == TorvoLinReturnCode.General.Default.OK)
                            || (!_WithLock && _IpRemoteDb.Select(ref __reader, __QueryString.ToString(), __args.ToArray()) == TorvoLinReturnCode.General.Default.OK))
                        {
                            while (__reader.Read())
                            {
                                // Each row gets a fresh T from the new() constraint; with
                                // _SetWasChanged false every loaded holder starts with WasChanged
                                // cleared.
                                T __dataObject = new T();
                                SetFieldValue(__dataObject, __reader, _SetWasChanged);
                                __list.Add(__dataObject);
                            }
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + " LoadFromDB> IpRemoteDB non connecté !!!");
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Load> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__reader != null)
                {
                    __reader.Close();
                    __reader = null;
                }
            }
            // Returns the rows read so far, so an exception part-way through still leaves the
            // earlier rows in the list.
            return __list;
        }//----------------------------------------------------------------------------

        private List<T> SelectFromDB<T>(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _WithLock, bool _SetWasChanged) where T : DataObjectBase, new()
        {
            List<T> __list = new List<T>();
            try
            {
                // The default order object is passed as non-null, so its GetOrderBy text is
                // appended even here.
                __list = SelectFromDB<T>(_IpRemoteDb, _WithLock, _SetWasChanged, new orderBy<T>());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return __list;
        }//----------------------------------------------------------------------------

        /// <summary>
        /// Opens a connection for one ordered select. Returns null, not an empty list, when the
        /// type has no table name or creating the connection throws.
        /// </summary>
        private List<T> SelectFromDB<T>(bool _WithLock, bool _SetWasChanged, orderBy<T> _OrderBy) where T : DataObjectBase, new()
        {
            List<T> __list = null;
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (m_TableName != "")
                {
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                    __list = SelectFromDB<T>(__IpRemoteDb, _WithLock, _SetWasChanged, _OrderBy);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Load> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __list;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Same as above without an order argument; the same null result applies.
        /// </summary>
        private List<T> SelectFromDB<T>(bool _WithLock, bool _SetWasChanged) where T : DataObjectBase, new()
        {
            List<T> __list = null;
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (m_TableName != "")
                {
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                    __list = SelectFromDB<T>(__IpRemoteDb, _WithLock, _SetWasChanged);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Load> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __list;
        }//----------------------------------------------------------------------------

        /// <summary>
        /// Supplies a fresh AbortObject whose Interupt is false, so every row is read.
        /// </summary>
        private TorvoLinReturnDefinition.TorvoLinCode SelectFromDB<T>(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _Query, object[] _Params,
            bool _WithLock, bool _SetWasChanged, out List<T> list) where T : DataObjectBase, new()
        {
            AbortObject __AbortObject = new AbortObject();
            return SelectFromDB<T>(_ipRemoteDb, _Query, _Params, _WithLock, _SetWasChanged, out list, ref __AbortObject);
        }//------------------------------------------------------------------------

        /// <summary>
        /// Sends the caller's query text as given, locked or plain according to _WithLock, and
        /// hands the reader to FillObjects on OK. The result is NOT_OK when the connection is
        /// unusable or an exception occurs; list is assigned before anything else and is never
        /// null.
        /// </summary>
        private TorvoLinReturnDefinition.TorvoLinCode SelectFromDB<T>(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _Query, object[] _Params,
            bool _WithLock, bool _SetWasChanged, out List<T> list, ref AbortObject _AbortObject) where T : DataObjectBase, new()
        {
            TorvoLinReturnDefinition.TorvoLinCode __result = TorvoLinReturnCode.General.Default.NOT_OK;
            list = new List<T>();
            SqlDataReader __reader = null;

            try
            {
                if (_ipRemoteDb.Status == 1)
                {
                    if (_WithLock)
                    {
                        __result = _ipRemoteDb.SelectWithLock(ref __reader, _Query, _Params);
                    }
                    else
                    {
                        __result = _ipRemoteDb.Select(ref __reader, _Query, _Params);
                    }
                    if (__result == TorvoLinReturnCode.General.Default.OK)
                    {
                        list = FillObjects<T>(__reader, false, ref _AbortObject);
                    }
                }
                else
                    CLog.Log.AddError(m_LogType, " LoadFromDB> IpRemoteDB non connecté !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Closes and disposes any reader still held when FillObjects did not take it, for
                // example after an exception.
                if (__reader != null)
                {
                    __reader.Close();
                    __reader.Dispose();
                    __reader = null;
                }
            }
            return __result;
        }//-----------------------------------------------------------------------

        private TorvoLinReturnDefinition.TorvoLinCode SelectFromDB<T>(string _Query, object[] _Params,
            bool _WithLock, bool _SetWasChanged, out List<T> list) where T : DataObjectBase, new()
        {
            AbortObject __AbortObject = new AbortObject();
            return SelectFromDB<T>(_Query, _Params, _WithLock, _SetWasChanged, out list, ref __AbortObject);

        }//------------------------------------------------------------------------

        /// <summary>
        /// Creates the connection for the caller's query and returns the inner code; NOT_OK remains
        /// when the connection constructor throws.
        /// </summary>
        private TorvoLinReturnDefinition.TorvoLinCode SelectFromDB<T>(string _Query, object[] _Params,
            bool _WithLock, bool _SetWasChanged, out List<T> list, ref AbortObject _AbortObject) where T : DataObjectBase, new()
        {
            list = new List<T>();
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;
            TorvoLinReturnDefinition.TorvoLinCode __returnCode = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                __returnCode = SelectFromDB<T>(__IpRemoteDb, _Query, _Params, _WithLock, _SetWasChanged, out list, ref _AbortObject);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __returnCode;
        }//-------------------------------------------------------------------------

        /// <summary>
        /// Loads every row whose Guid column is in _listGuid, each id written into the SQL text as
        /// a quoted literal; two ids a and b give WHERE Guid IN ('a','b'). A null or empty list
        /// returns an empty list without connecting, and an exception returns null.
        /// </summary>
        public List<T> SelectFromDBWithGuidField<T>(List<Guid> _listGuid, bool _withLock) where T : DataObjectBase, new()
        {
            T __dataObject;
            SqlDataReader __reader = null;
            String __query = String.Empty;
            List<T> __listObject = new List<T>();
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (_listGuid != null && _listGuid.Count > 0)                 
                {
                    __query = "SELECT * FROM " + m_TableName + " WHERE Guid IN (";
                    for (int counter = 0; counter < _listGuid.Count; counter++)
                    {
                        __query += '\'' + _listGuid[counter].ToString() + "',";
                    }
                    // TrimEnd drops the comma after the last literal before the closing
                    // parenthesis is added.
                    __query = __query.TrimEnd(',') + ")";

                    // The connection is opened only after the text is built, so an empty id list
                    // never opens one.
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                
                    if (__IpRemoteDb.Status == 1)
                    {
                        if ((_withLock && __IpRemoteDb.SelectWithLock(ref __reader, __query) == TorvoLinReturnCode.General.Default.OK)
                            || (!_withLock && __IpRemoteDb.Select(ref __reader, __query) == TorvoLinReturnCode.General.Default.OK))
                        {
                            while (__reader.Read())
                            {
                                __dataObject = new T();
                                // Fills each new T through this object's bindings and always
                                // clears WasChanged.
                                SetFieldValue(__dataObject, __reader, false);
                                __listObject.Add(__dataObject);
                            }
                        }
                    }                  
                }
            }
            catch (Exception e)
            {
                __listObject = null;
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__reader != null)
                {
                    __reader.Close();
                    __reader = null;
                }
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __listObject;
        }//-----------------------------------------------------------------------------

        /// <summary>
        /// Reloads this object from the row matching its key on the given connection; the private
        /// overload chooses which key.
        /// </summary>
        public virtual bool LoadFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged)
        {
            return LoadFromDB(_IpRemoteDb, false, _SetWasChanged);
        }//------------------------------------------------------------------------

        /// <summary>
        /// Shortest form: own connection, no lock, WasChanged cleared after the load.
        /// </summary>
        public bool LoadFromDB() { return LoadFromDB(false); }
        public bool LoadFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb) { return LoadFromDB(_IpRemoteDb, false); }
        public bool LoadFromDB(bool _SetWasChanged)
        {
            return LoadFromDB(false, _SetWasChanged);
        }//------------------------------------------------------------------------

        /// <summary>
        /// Locked reload on the given connection.
        /// </summary>
        public virtual bool LoadFromDBWithLock(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged)
        {
            return LoadFromDB(_IpRemoteDb, true, _SetWasChanged);
        }//------------------------------------------------------------------------

        public bool LoadFromDBWithLock(bool _SetWasChanged)
        {
            return LoadFromDB(true, _SetWasChanged);
        }//------------------------------------------------------------------------

        /// <summary>
        /// Fills this object from the first row found by key. When every primary key holder has a
        /// value, the WHERE uses all primary key columns; otherwise, when every secondary key
        /// holder has one, the secondary columns; WasChanged plays no part. Returns true only when
        /// a row was read; no row, an unusable connection or no usable key give false.
        /// </summary>
        private bool LoadFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _WithLock, bool _SetWasChanged)
        {
            bool __result = false;
            bool __PKNull = false;
            bool __SecondaryPKNull = false;
            StringBuilder __QueryString = null;

            SqlDataReader __reader = null;
            List<object> __args = new List<object>();

            try
            {
                if (m_TableName != "")
                {
                    if (_IpRemoteDb.Status == 1)
                    {
                        // IsPKNull answers true as soon as one primary key holder is null; a type
                        // with no primary key columns gets false and goes to the primary branch,
                        // whose clause is then empty.
                        __PKNull = IsPKNull();
                        if (__PKNull)
                        {
                            // Only consulted when the primary key cannot be used.
                            __SecondaryPKNull = IsSecondaryPKNull();
                            if (!__SecondaryPKNull)
                                __QueryString = new StringBuilder(CreateClause(TypeClause.And, TypeField.Secondary, false, __args));
                        }
                        else
                            __QueryString = new StringBuilder(CreateClause(TypeClause.And, TypeField.Primary, false, __args));
                        // An empty clause means the chosen key kind has no columns and falls to
                        // the else branch. Example: no primary key columns at all gives an empty
                        // primary clause and the no-PK message.
                        if (__QueryString != null && __QueryString.Length > 0 && !(__PKNull && __SecondaryPKNull))
                        {
                            __QueryString.Insert(0, "SELECT * FROM " + m_TableName + " WHERE ");
                            if ((_WithLock && _IpRemoteDb.SelectWithLock(ref __reader, __QueryString.ToString(), __args.ToArray()) == TorvoLinReturnCode.General.Default.OK)
                                || (!_WithLock && _IpRemoteDb.Select(ref __reader, __QueryString.ToString(), __args.ToArray()) == TorvoLinReturnCode.General.Default.OK))
                            {
                                // Only the first row is used even when the key matches several.
                                if (__reader.Read())
                                {
                                    // With _SetWasChanged false, every loaded holder's WasChanged
                                    // is cleared, so a later UpdateInDB sends only what is edited
                                    // afterwards.
                                    SetFieldValue(__reader, _SetWasChanged);
                                    __result = true;
                                }
                            }
                        }
                        else
                        {
                            // Reached when the primary key is partly null and the secondary key is
                            // null or absent, or when neither key kind has any column.
                            if (__PKNull)
                                CLog.Log.AddError(m_LogType, m_TableName + "LoadFromDB> Il y a une PK à null !!!");
                            else
                                CLog.Log.AddError(m_LogType, m_TableName + "LoadFromDB> Pas de PK !!!");
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + " LoadFromDB> IpRemoteDB non connecté !!!");
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Load> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__reader != null)
                {
                    __reader.Close();
                    __reader = null;
                }
            }
            return __result;
        }//---------------------------------------------------------------

        /// <summary>
        /// Creates the connection, runs the load and destroys the connection in finally.
        /// </summary>
        private bool LoadFromDB(bool _WithLock, bool _SetWasChanged)
        {
            bool __result = false;
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (m_TableName != "")
                {
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                    __result = LoadFromDB(__IpRemoteDb, _WithLock, _SetWasChanged);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Load> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __result;
        }//----------------------------------------------------------------------

        /// <summary>
        /// Inserts this object as a new row. Two key situations are accepted: a single identity
        /// primary key whose holder is null, which is left out and filled afterwards from Insert's
        /// returned value, or all primary keys set with none identity, which also covers types
        /// without a primary key. Any other mix is logged and refused. Returns true when Insert
        /// returns OK.
        /// </summary>
        public virtual bool InsertInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            int __returnValue = 0;
            int __count = 1;
            int __PKNbField = 0;
            bool __Fault = false;
            bool __result = false;
            bool __PKNull = false;
            bool __IsIdentity = false;
            List<object> __ArrayObject = null;
            StringBuilder __QueryFieldInsert = null;

            try
            {
                if (m_TableName != "")
                {
                    if (_IpRemoteDb.Status == 1)
                    {
                        bool __IsIdentityPK = false;
                        bool __someOrNoPK = false;

                        __ArrayObject = new List<object>();
                        // Example: a single identity key Id that is still null gives a count of 1,
                        // null true and identity true, so __IsIdentityPK holds and Id is left for
                        // the database to fill.
                        __PKNull = IsPKNull(out __IsIdentity, out __PKNbField);
                        __IsIdentityPK = (__PKNbField == 1 && __PKNull && __IsIdentity);
                        // Example: keys Code and Line both set and not identity give null false
                        // and identity false, so __someOrNoPK holds and both columns are written.
                        __someOrNoPK = (!__PKNull && !__IsIdentity);


                        if (__IsIdentityPK || __someOrNoPK)
                        {
                            __count = 1;
                            object __pkProperty = null;
                            __QueryFieldInsert = new StringBuilder();
                            StringBuilder __QueryValues = new StringBuilder();

                            // DBPropertiesBinding's order fixes both the column list and the order
                            // of __ArrayObject, and so the @n numbering.
                            foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding) // we already havein DBPropertiesBinding only when ExistInDB = true
                            {
                                PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                                FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                                if (__attribute != null && __attribute.ExistInDB)
                                {
                                    object __property = GetPropertyByPropertyInfo(__propertyInfo);

                                    // Holders that are not IData are left out of the statement
                                    // without a message.
                                    if (__property is IData)
                                    {
                                        // In the identity case every column except the primary key
                                        // is written; in the other case every column is, keys
                                        // included.
                                        if ((__IsIdentityPK && (!__attribute.IsPrimaryKey)) || __someOrNoPK)
                                        {
                                            if (((IData)__property).IsNull)
                                            {
                                                // A null in a non-nullable, non-identity column
                                                // stops the loop and the method returns false before
                                                // any SQL is sent; nullable or identity columns
                                                // holding null are simply omitted from the column
                                                // list.
                                                if (!__attribute.IsNullable && !__attribute.IsIdentity)
                                                {
                                                    CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête INSERT. Le champ " + __propertyInfo.Name + " ne peut être null (cfr DB & définition de la class) !!!");
                                                    __Fault = true;
                                                    __result = false;
                                                    break;
                                                }
                                                else
                                                    continue;
                                            }
                                            // Column names are bracketed; the first gets a leading
                                            // space and later ones a comma, e.g. " [Name],
                                            // [Code]".
                                            __QueryFieldInsert.Append((__QueryFieldInsert.Length == 0 ? " [" : ", [") + __attribute.FieldName + "]");

                                            object __value = ((IData)__property).ValueObject;

                                            // Wrapped enums are sent as their underlying value,
                                            // and DB-aware values as whatever their ToDBMethod
                                            // returns.
                                            if (__value is IDataEnumWrapper)
                                                __value = ((IDataEnumWrapper)__value).ValueObject;
                                            else if (__value is IDataObjectDB || __value is IDataObjectCompliant)
                                                __value = ((IDataObjectDB)__value).ToDBMethod();

                                            __ArrayObject.Add(__value);
                                            // __count starts at 1 and rises with each value, so
                                            // after n values it is n + 1 and the loop below writes
                                            // @1 to @n.
                                            ++__count;
                                        }
                                        else
                                        {
                                            // Reached only in the identity case, for the key
                                            // itself: the holder is kept so the generated value
                                            // can be written back after the insert.
                                            __pkProperty = __property;
                                        }
                                    }
                                }
                            }

                            if (__Fault == false)
                            {
                                // The column list is closed and the values list opened in one
                                // append.
                                __QueryFieldInsert.Append(") VALUES (");

                                // Example: three values leave __count at 4, producing @1, @2, @3)
                                // with the closing parenthesis after the last.
                                for (int __loop = 1; __loop < __count; __loop++)
                                    __QueryFieldInsert.Append(string.Concat("@", __loop, (__loop < (__count - 1) ? ", " : ")")));

                                // Finished text: INSERT INTO Table ( [Name], [Code]) VALUES (@1,
                                // @2).
                                __QueryFieldInsert.Insert(0, "INSERT INTO " + m_TableName + " (");

                                // __returnValue is the integer Insert reports; it is written back
                                // only into the identity key holder below.
                                if (_IpRemoteDb.Insert(out __returnValue, __QueryFieldInsert.ToString(), __ArrayObject.ToArray()) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    // Flags are cleared only on success, so a failed insert keeps
                                    // the edits marked.
                                    if (_ResetWasChanged)
                                        ResetAllWasChanged();
                                    if (__pkProperty != null)
                                    {
                                        // Setting the generated key through ValueObject lets the
                                        // object be updated or reloaded by key right after the
                                        // insert.
                                        if (__pkProperty is IData)
                                        {
                                            ((IData)__pkProperty).ValueObject = __returnValue;
                                        }
                                        else
                                            __pkProperty.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, __pkProperty, new object[] { __returnValue });
                                    }

                                    __result = true;
                                }
                            }
                        }
                        else
                            CLog.Log.AddError(m_LogType, m_TableName + "Insert> Cas d'insertion non prévu  !!! (NbPK : " + __PKNbField + " & isPKNull : " + __PKNull + " & isPKIdentity : " + __IsIdentity);
                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + " Insert> IpRemoteDB non connecté !!!");
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Insert> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Defaults: own connection, WasChanged cleared after a successful insert.
        /// </summary>
        public bool InsertInDB() { return InsertInDB(true); }
        public bool InsertInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb) { return InsertInDB(_IpRemoteDb, true); }
        /// <summary>
        /// Creates the connection, inserts, and destroys the connection in finally.
        /// </summary>
        public bool InsertInDB(bool _ResetWasChanged)
        {
            bool __result = false;
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (m_TableName != "")
                {
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                    __result = InsertInDB(__IpRemoteDb, _ResetWasChanged);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Insert> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Builds the same INSERT text as InsertInDB without running it, appending its values to
        /// the caller's list and numbering placeholders after the values already there, so several
        /// statements can share one parameter array. Returns an empty string on any refusal or
        /// error, and writes no key back since nothing is executed.
        /// </summary>
        internal virtual string GetRequestInsert(List<object> _ArrayObject)//prépare la requete 
        {
            int __count = 1;
            int __PKNbField = 0;
            int __StartCount = 0;
            bool __Fault = false;
            string __result = "";
            bool __PKNull = false;
            bool __IsIdentity = false;
            bool __IsIdentityPK = false;
            bool __someOrNoPK = false;
            StringBuilder __QueryFieldInsert = null;

            try
            {
                // The count is read before the null test on the next line, so a null list throws
                // here and the catch returns an empty string.
                __StartCount = _ArrayObject.Count;
                if (m_TableName != "" && _ArrayObject != null)
                {
                    // Same key rules as InsertInDB: a single null identity key, or all keys set
                    // with none identity.
                    __PKNull = IsPKNull(out __IsIdentity, out __PKNbField);
                    __IsIdentityPK = (__PKNbField == 1 && __PKNull && __IsIdentity);
                    __someOrNoPK = (!__PKNull && !__IsIdentity);

                    if (__IsIdentityPK || __someOrNoPK)
                    {
                        __count = 1;
                        __QueryFieldInsert = new StringBuilder();
                        StringBuilder __QueryValues = new StringBuilder();

                        foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding) // we already havein DBPropertiesBinding only when ExistInDB = true
                        {
                            PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                            FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                            if (__attribute != null && __attribute.ExistInDB)
                            {
                                object __property = GetPropertyByPropertyInfo(__propertyInfo);

                                if (__property is IData)
                                {
                                    if ((__IsIdentityPK && (!__attribute.IsPrimaryKey)) || __someOrNoPK)
                                    {
                                        if (((IData)__property).IsNull)
                                        {
                                            if (!__attribute.IsNullable && !__attribute.IsIdentity)
                                            {
                                                CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête INSERT. Le champ " + __propertyInfo.Name + " ne peut être null (cfr DB & définition de la class) !!!");
                                                __Fault = true;
                                                __result = "";
                                                break;
                                            }
                                            else
                                                continue;
                                        }

                                        __QueryFieldInsert.Append((__QueryFieldInsert.Length == 0 ? " [" : ", [") + __attribute.FieldName + "]");

                                        object __value = ((IData)__property).ValueObject;

                                        if (__value is IDataEnumWrapper)
                                            __value = ((IDataEnumWrapper)__value).ValueObject;
                                        else if (__value is IDataObjectDB || __value is IDataObjectCompliant)
                                            __value = ((IDataObjectDB)__value).ToDBMethod();

                                        // Values go straight into the caller's list, so a refusal
                                        // after some fields leaves those values appended while the
                                        // method returns an empty string.
                                        _ArrayObject.Add(__value);
                                        ++__count;
                                    }
                                }
                            }
                        }

                        if (__Fault == false)
                        {
                            __QueryFieldInsert.Append(") VALUES (");

                            for (int __loop = 1; __loop < __count; __loop++)
                            {
                                // Numbers continue from the list's size on entry. Example: 3
                                // values already present and two added leave __count at 3 and give
                                // @4, @5).
                                __QueryFieldInsert.Append(string.Concat("@", (__loop + __StartCount), (__loop < (__count - 1) ? ", " : ")")));
                            }

                            __QueryFieldInsert.Insert(0, "INSERT INTO " + m_TableName + " (");

                            __result = __QueryFieldInsert.ToString();

                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + "Insert> Cas d'insertion non prévu  !!! (NbPK : " + __PKNbField + " & isPKNull : " + __PKNull + " & isPKIdentity : " + __IsIdentity);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Insert> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                __result = "";
            }
            return __result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Updates the row identified by this object's primary key, or by its secondary key when
        /// the primary key is missing or not fully set. Only Updatable mapped columns are looked
        /// at, keys included, so a key column not marked Updatable is left out of the WHERE.
        /// Changed non-key columns go into SET; the result is true only when at least one row was
        /// affected.
        /// </summary>
        public virtual bool UpdateInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            int _i = 1;
            int __PKNbField = 0;
            int __SecondaryNbField;

            bool __Fault = false;
            bool __result = false;
            bool __PKNull = false;
            bool __IsIdentity = false;
            bool __SecondaryPKNull = false;
            bool __ForceIdenity = false;
            List<object> __ArrayObject = null;

            StringBuilder __QueryFieldValue = null;
            StringBuilder __QueryWhere = null;

            int __nbrows = 0;

            try
            {
                if (m_TableName != "")
                {
                    if (_IpRemoteDb.Status == 1)
                    {

                        __ArrayObject = new List<object>();
                        __PKNull = IsPKNull(out __IsIdentity, out __PKNbField);
                        // Both key checks stop at their first null holder; at least one key kind
                        // must be fully set, as tested just below.
                        __SecondaryPKNull = IsSecondaryPKNull(out __SecondaryNbField);

                        // && binds tighter than ||, so this reads as a fully set primary key or a
                        // fully set secondary key, each with at least one column.
                        if (!__PKNull && __PKNbField > 0 || !__SecondaryPKNull && __SecondaryNbField > 0)
                        {
                            __QueryFieldValue = new StringBuilder();
                            __QueryWhere = new StringBuilder();

                            foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding) // we already have DBPropertiesBinding only when ExistInDB = true
                            {
                                PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                                FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                                if (__attribute != null && __attribute.ExistInDB && __attribute.Updatable)
                                {
                                    object __property = GetPropertyByPropertyInfo(__propertyInfo);

                                    if (__property is IData)
                                    {
                                        if (!__PKNull && __PKNbField > 0 && __attribute.IsPrimaryKey)
                                        {
                                            // WHERE and SET share the running counter _i, each
                                            // placeholder taking the next number as columns are
                                            // met in binding order.
                                            __QueryWhere.Append((__QueryWhere.Length == 0 ? " WHERE [" : " AND [") + __attribute.FieldName + "] = @" + _i++);

                                            if (((IData)__property).IsNull)
                                            {
                                                CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  La PK " + __propertyInfo.Name + " est null  !!!");
                                                __Fault = true;
                                                __result = false;
                                                break;
                                            }

                                            object __value = ((IData)__property).ValueObject;

                                            if (__value is IDataEnumWrapper)
                                                __value = ((IDataEnumWrapper)__value).ValueObject;
                                            else if (__value is IDataObjectCompliant)
                                                __value = ((IDataObjectCompliant)__value).ToDBMethod();

                                            __ArrayObject.Add(__value);
                                        }
                                        else
                                        {
                                            // Secondary key columns form the WHERE only when the
                                            // primary key cannot be used; otherwise they are
                                            // treated like any other column and updated when
                                            // changed.
                                            if ((__PKNull || __PKNbField <= 0) && !__SecondaryPKNull && __SecondaryNbField > 0 && __attribute.IsSecondaryKey)
                                            {
                                                __QueryWhere.Append((__QueryWhere.Length == 0 ? " WHERE [" : " AND [") + __attribute.FieldName + "] = @" + _i++);

                                                if (((IData)__property).IsNull)
                                                {
                                                    CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  La PK " + __propertyInfo.Name + " est null  !!!");
                                                    __Fault = true;
                                                    __result = false;
                                                    break;
                                                }
                                                object __value = ((IData)__property).ValueObject;

                                                if (__value is IDataEnumWrapper)
                                                    __value = ((IDataEnumWrapper)__value).ValueObject;
                                                else if (__value is IDataObjectCompliant)
                                                    __value = ((IDataObjectCompliant)__value).ToDBMethod();

                                                __ArrayObject.Add(__value);
                                            }
                                            else
                                            {
                                                // Only holders marked WasChanged are sent, so
                                                // loading with the flags cleared and then setting
                                                // one property yields a one-column SET.
                                                if (((IData)__property).WasChanged)
                                                {
                                                    // A changed identity column aborts the whole update.
                                                    if (__attribute.IsIdentity)
                                                    {
                                                        CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  Le champ Identity " + __propertyInfo.Name + " ne peut être modifié (cfr DB & définition de la class) !!!");
                                                        __Fault = true;
                                                        __result = false;
                                                        break;
                                                    }

                                                    // Example: binding order Id (primary key), Name
                                                    // (changed), Code (unchanged) gives WHERE [Id] = @1
                                                    // and SET [Name] = @2, arguments [id, name], and the
                                                    // query UPDATE Table SET  [Name] = @2 WHERE [Id] =
                                                    // @1.
                                                    __QueryFieldValue.Append(((__QueryFieldValue.Length == 0 ? " [" : ", [") + __attribute.FieldName + "]" + " = @" + _i.ToString()));

                                                    if (((IData)__property).IsNull)
                                                    {
                                                        if (__attribute.IsNullable)
                                                        {
                                                            // A changed nullable column now null is sent as a
                                                            // null parameter.
                                                            __ArrayObject.Add(null);
                                                        }
                                                        else
                                                        {
                                                            CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  Le champ " + __propertyInfo.Name + " ne peut être null (cfr DB & définition de la class) !!!");
                                                            __Fault = true;
                                                            __result = false;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        object __value = ((IData)__property).ValueObject;

                                                        if (__value is IDataEnumWrapper)
                                                            __value = ((IDataEnumWrapper)__value).ValueObject;
                                                        else if (__value is IDataObjectCompliant)
                                                            __value = ((IDataObjectCompliant)__value).ToDBMethod();

                                                        __ArrayObject.Add(__value);
                                                    }

                                                    // _i advances only after the value is added, keeping
                                                    // each SET number equal to its argument's position.
                                                    _i++;
                                                }
                                                else
                                                {
                                                    // An unchanged identity column that is still null
                                                    // raises __ForceIdenity, which lets the statement
                                                    // run below even with no SET column.
                                                    if (__attribute.IsIdentity && ((IData)__property).IsNull)
                                                    {
                                                        __ForceIdenity = true;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (__Fault == false)
                            {
                                // With nothing changed, the first updatable non-identity column is
                                // set to itself, e.g. [Name] = [Name], so the statement stays
                                // valid and its row count still tells whether the keyed row
                                // exists.
                                if (__QueryFieldValue.Length == 0)
                                {
                                    foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding) // we already have DBPropertiesBinding only when ExistInDB = true
                                    {
                                        PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                                        FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                                        if (__attribute != null && __attribute.ExistInDB && __attribute.Updatable && !__attribute.IsIdentity)
                                        {
                                            __QueryFieldValue.Append(("[" + __attribute.FieldName + "]" + " = [" + __attribute.FieldName + "]"));
                                            break;
                                        }
                                    }

                                }

                                string __Query = "UPDATE " + m_TableName + " SET " + __QueryFieldValue.ToString() + __QueryWhere.ToString();

                                // An empty SET here means no column could even be self-assigned;
                                // the statement is then not sent unless the identity flag was
                                // raised.
                                if (__QueryFieldValue.Length == 0 && __ForceIdenity == false)
                                {
                                    CLog.Log.AddCritical(m_LogType, "Update Failled - Query invalid");
                                    __result = false;
                                }
                                else if (_IpRemoteDb.Update(out __nbrows, __Query, __ArrayObject.ToArray()) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    // Zero affected rows returns false and leaves the WasChanged
                                    // flags as they are.
                                    if (__nbrows > 0)
                                    {
                                        __result = true;
                                        if (_ResetWasChanged)
                                            ResetAllWasChanged();
                                    }
                                }
                                else
                                {
                                    // Builds the argument list for the log; a null argument throws
                                    // in ToString, and the empty catch ends the listing there, so
                                    // logging cannot fail the method.
                                    string strError = "";
                                    try
                                    {
                                        foreach (object obj in __ArrayObject)
                                            strError += " " + obj.ToString();
                                    }
                                    catch { }
                                    CLog.Log.AddCritical(m_LogType, "Update Failled - Query : " + __Query + " - " + strError);
                                }
                            }

                        }
                        else
                        {
                            // Stays silent in exactly one case, a single identity primary key
                            // still null, which is the new-row case SaveIntoDB then hands to
                            // InsertInDB.
                            if (!__IsIdentity || !__PKNull || __PKNbField != 1)
                                CLog.Log.AddError(m_LogType, m_TableName + " Update> Au moins une PK null !!!");

                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + " Update> IpRemoteDB non connecté !!!");
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Defaults: own connection, WasChanged cleared after a successful update.
        /// </summary>
        public bool UpdateInDB() { return UpdateInDB(true); }
        public bool UpdateInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb) { return UpdateInDB(_IpRemoteDb, true); }
        /// <summary>
        /// Creates the connection, updates, and destroys the connection in finally.
        /// </summary>
        public bool UpdateInDB(bool _ResetWasChanged)
        {
            bool __result = false;
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (m_TableName != "")
                {
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                    __result = UpdateInDB(__IpRemoteDb, _ResetWasChanged);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __result;
        }//---------------------------------------------------------------

        /// <summary>
        /// Builds the same UPDATE text as UpdateInDB without executing it, adding its arguments to
        /// the caller's list. Each placeholder is the list's size plus one just before its value is
        /// added, so numbering continues after earlier statements' arguments. Returns an empty
        /// string on any refusal.
        /// </summary>
        internal virtual string GetRequestUpdate(List<object> _ArrayObject)
        {
            int __PKNbField = 0;
            int __SecondaryNbField;

            bool __Fault = false;
            string __result = "";
            bool __PKNull = false;
            bool __IsIdentity = false;
            bool __SecondaryPKNull = false;
            bool __ForceIdenity = false;

            StringBuilder __QueryFieldValue = null;
            StringBuilder __QueryWhere = null;

            try
            {
                if (m_TableName != "")
                {
                    __PKNull = IsPKNull(out __IsIdentity, out __PKNbField);
                    __SecondaryPKNull = IsSecondaryPKNull(out __SecondaryNbField);

                    if (!__PKNull && __PKNbField > 0 || !__SecondaryPKNull && __SecondaryNbField > 0)
                    {
                        __QueryFieldValue = new StringBuilder();
                        __QueryWhere = new StringBuilder();

                        foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding) // we already have DBPropertiesBinding only when ExistInDB = true
                        {
                            PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                            FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                            if (__attribute != null && __attribute.ExistInDB && __attribute.Updatable)
                            {
                                object __property = GetPropertyByPropertyInfo(__propertyInfo);

                                if (__property is IData)
                                {
                                    if (!__PKNull && __PKNbField > 0 && __attribute.IsPrimaryKey)
                                    {
                                        // Example: with 2 arguments already in the list, the first
                                        // key column becomes [Id] = @3 and its value becomes the
                                        // third element.
                                        __QueryWhere.Append((__QueryWhere.Length == 0 ? " WHERE [" : " AND [") + __attribute.FieldName + "] = @" + (_ArrayObject.Count + 1));

                                        if (((IData)__property).IsNull)
                                        {
                                            CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  La PK " + __propertyInfo.Name + " est null  !!!");
                                            __Fault = true;
                                            __result = "";
                                            break;
                                        }

                                        object __value = ((IData)__property).ValueObject;

                                        if (__value is IDataEnumWrapper)
                                            __value = ((IDataEnumWrapper)__value).ValueObject;
                                        else if (__value is IDataObjectCompliant)
                                            __value = ((IDataObjectCompliant)__value).ToDBMethod();

                                        _ArrayObject.Add(__value);
                                    }
                                    else
                                    {
                                        if ((__PKNull || __PKNbField <= 0) && !__SecondaryPKNull && __SecondaryNbField > 0 && __attribute.IsSecondaryKey)
                                        {
                                            __QueryWhere.Append((__QueryWhere.Length == 0 ? " WHERE [" : " AND [") + __attribute.FieldName + "] = @" + (_ArrayObject.Count + 1));

                                            if (((IData)__property).IsNull)
                                            {
                                                CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  La PK " + __propertyInfo.Name + " est null  !!!");
                                                __Fault = true;
                                                __result = "";
                                                break;
                                            }
                                            object __value = ((IData)__property).ValueObject;

                                            if (__value is IDataEnumWrapper)
                                                __value = ((IDataEnumWrapper)__value).ValueObject;
                                            else if (__value is IDataObjectCompliant)
                                                __value = ((IDataObjectCompliant)__value).ToDBMethod();

                                            _ArrayObject.Add(__value);
                                        }
                                        else
                                        {
                                            if (((IData)__property).WasChanged)
                                            {
                                                if (__attribute.IsIdentity)
                                                {
                                                    CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  Le champ Identity " + __propertyInfo.Name + " ne peut être modifié (cfr DB & définition de la class) !!!");
                                                    __Fault = true;
                                                    __result = "";
                                                    break;
                                                }

                                                // SET placeholders use the same size-plus-one rule,
                                                // so WHERE and SET numbers interleave in binding
                                                // order just as in UpdateInDB.
                                                __QueryFieldValue.Append(((__QueryFieldValue.Length == 0 ? " [" : ", [") + __attribute.FieldName + "]" + " = @" + (_ArrayObject.Count + 1)));

                                                if (((IData)__property).IsNull)
                                                {
                                                    if (__attribute.IsNullable)
                                                    {
                                                        _ArrayObject.Add(null);
                                                    }
                                                    else
                                                    {
                                                        CLog.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  Le champ " + __propertyInfo.Name + " ne peut être null (cfr DB & définition de la class) !!!");
                                                        __Fault = true;
                                                        __result = "";
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    object __value = ((IData)__property).ValueObject;

                                                    if (__value is IDataEnumWrapper)
                                                        __value = ((IDataEnumWrapper)__value).ValueObject;
                                                    else if (__value is IDataObjectCompliant)
                                                        __value = ((IDataObjectCompliant)__value).ToDBMethod();

                                                    _ArrayObject.Add(__value);
                                                }
                                            }
                                            else
                                            {
                                                if (__attribute.IsIdentity && ((IData)__property).IsNull)
                                                {
                                                    __ForceIdenity = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (__Fault == false)
                        {
                            if (__QueryFieldValue.Length == 0)
                            {
                                foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding) // we already havein DBPropertiesBinding only when ExistInDB = true
                                {
                                    PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                                    FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                                    if (__attribute != null && __attribute.ExistInDB && __attribute.Updatable && !__attribute.IsIdentity)
                                    {
                                        __QueryFieldValue.Append(("[" + __attribute.FieldName + "]" + " = [" + __attribute.FieldName + "]"));
                                        break;
                                    }
                                }

                            }

                            string __Query = "UPDATE " + m_TableName + " SET " + __QueryFieldValue.ToString() + __QueryWhere.ToString();

                            // An empty SET without the identity flag is logged and leaves the
                            // result empty.
                            if (__QueryFieldValue.Length == 0 && __ForceIdenity == false)
                            {
                                CLog.Log.AddCritical(m_LogType, "Update Failled - Query invalid");
                            }
                            else
                            {
                                __result = __Query;
                            }
                        }
                    }
                    else
                    {
                        if (!__IsIdentity || !__PKNull || __PKNbField != 1)
                            CLog.Log.AddError(m_LogType, m_TableName + " Update> Au moins une PK null !!!");

                    }
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Update first, insert when the update returns false. Zero matched rows gives false, so a
        /// key not yet in the table leads to an insert; a new row with a null identity key fails
        /// the update's key check quietly and is then inserted, getting its generated key.
        /// </summary>
        public virtual bool SaveIntoDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            bool __result = false;
            try
            {
                if (m_TableName != "")
                {
                    if (_IpRemoteDb.Status == 1)
                    {

                        // Existing rows are therefore changed in place and never duplicated by
                        // this method when the key matches.
                        __result = UpdateInDB(_IpRemoteDb, _ResetWasChanged);

                        // Any false from the update, whether zero matched rows or a refused key,
                        // leads to an insert attempt.
                        if (!__result)
                            __result = InsertInDB(_IpRemoteDb, _ResetWasChanged);

                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + " Update> IpRemoteDB non connecté !!!");
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//------------------------------------------------------------------------
        /// <summary>
        /// Performs the same steps as SaveIntoDB.
        /// </summary>
        public virtual bool SaveIntoDB2(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            bool __result = false;
            try
            {
                if (m_TableName != "")
                {
                    if (_IpRemoteDb.Status == 1)
                    {

                        __result = UpdateInDB(_IpRemoteDb, _ResetWasChanged);

                        if (!__result)
                            __result = InsertInDB(_IpRemoteDb, _ResetWasChanged);

                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + " Update> IpRemoteDB non connecté !!!");
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Defaults: own connection, WasChanged cleared after success.
        /// </summary>
        public bool SaveIntoDB() { return SaveIntoDB(true); }
        /// <summary>
        /// Creates the connection, saves, and destroys the connection in finally.
        /// </summary>
        public bool SaveIntoDB(bool _ResetWasChanged)
        {
            bool __result = false;
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (m_TableName != "")
                {
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                    __result = SaveIntoDB(__IpRemoteDb, _ResetWasChanged);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Save> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __result;
        }//----------------------------------------------------------------------

        /// <summary>
        /// Own-connection form of the changed-columns delete below.
        /// </summary>
        public bool DeleteFromDB(out int _NbRow)
        {
            _NbRow = 0;
            bool __result = false;
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (m_TableName != "")
                {
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                    __result = DeleteFromDB(__IpRemoteDb, out _NbRow);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Delete> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Deletes every row matching the mapped columns whose holders are marked WasChanged; with
        /// none marked the clause is empty, nothing is sent and the result is false. _NbRow reports
        /// the affected count from the raw overload.
        /// </summary>
        public virtual bool DeleteFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, out int _NbRow)
        {
            _NbRow = 0;
            bool __result = false;
            List<object> __args = null;

            try
            {
                if (m_TableName != "")
                {
                    if (_IpRemoteDb.Status == 1)
                    {
                        __args = new List<object>();
                        // Example: only Code marked changed gives DELETE FROM Table WHERE [Code] =
                        // @1, which removes every row with that code, not just one.
                        string __WhereClause = CreateClause(TypeClause.And, TypeField.Any, true, __args);
                        if (__WhereClause.Length > 0)
                        {
                            string __Request = "DELETE FROM " + m_TableName + " WHERE " + __WhereClause;
                            // The statement text is logged, without its arguments, before it runs.
                            CLog.Log.AddLog(64, __Request);
                            __result = DeleteFromDB(_IpRemoteDb, __Request, __args.ToArray(), out _NbRow);
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + " Delete> IpRemoteDB non connecté !!!");
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Delete> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Runs a caller-written delete on a connection made for this call.
        /// </summary>
        public bool DeleteFromDB(string _Query, object[] _Params, out int _NbRow)
        {
            _NbRow = 0;
            bool __result = false;
            CIpRemoteDb.CIpRemoteDb __IpRemoteDb = null;

            try
            {
                if (m_TableName != "")
                {
                    __IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);
                    __result = DeleteFromDB(__IpRemoteDb, _Query, _Params, out _NbRow);
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Delete> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (__IpRemoteDb != null)
                {
                    __IpRemoteDb.Destroy();
                    __IpRemoteDb = null;
                }
            }
            return __result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// Returns true when Delete reports OK even if no row was removed; _NbRow carries the
        /// actual count.
        /// </summary>
        public bool DeleteFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, string _Query, object[] _Params, out int _NbRow)
        {
            _NbRow = 0;
            bool __Result = false;

            try
            {
                if (m_TableName != "")
                {
                    if (_IpRemoteDb.Status == 1)
                    {
                        if (_IpRemoteDb.Delete(out _NbRow, _Query, _Params) == TorvoLinReturnCode.General.Default.OK)
                        {
                            __Result = true;
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, m_TableName + " Delete> IpRemoteDB non connecté !!!");
                }
                else
                    CLog.Log.AddError(m_LogType, m_myType.ToString() + " Delete> Pas d'attribut définissant l'object dans la DB !!!");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __Result;
        }//------------------------------------------------------------------------

        /// <summary>
        /// No-abort form that clears WasChanged on every row.
        /// </summary>
        public List<T> FillObjects<T>(SqlDataReader _reader) where T : DataObjectBase, new() { return FillObjects<T>(_reader, false); }
        public List<T> FillObjects<T>(SqlDataReader _reader, bool _SetWasChanged) where T : DataObjectBase, new()
        {
            AbortObject __AbortToken = new AbortObject();
            return FillObjects<T>(_reader, _SetWasChanged, ref __AbortToken);
        }
        /// <summary>
        /// Materializes one T per remaining reader row and always closes and disposes the reader,
        /// so the caller must not use it afterwards. Read runs before Interupt is tested, so a
        /// raised flag still advances past one row that is not materialized. An exception is logged
        /// and the rows read so far are returned.
        /// </summary>
        public List<T> FillObjects<T>(SqlDataReader _reader, bool _SetWasChanged, ref AbortObject _AbortObject) where T : DataObjectBase, new()
        {
            T _dataObject = default(T);
            List<T> list = new List<T>();
            try
            {
                //_AbortObject.Interupt dans la boucle pour permettre à l'utilisateur d'arrêter ou non un SELECT TOP(xxx) sur une table figeante
                while (_reader.Read() && !_AbortObject.Interupt)
                {
                    // Activator goes through T's parameterless constructor and so the base
                    // constructor, which sets up the bindings before SetFieldValue uses them.
                    _dataObject = Activator.CreateInstance<T>();
                    _dataObject.SetFieldValue(_dataObject, _reader, _SetWasChanged);
                    list.Add(_dataObject);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                _reader.Close();
                _reader.Dispose();
                _reader = null;
            }
            return list;
        }//----------------------------------------------------------------

        /// <summary>
        /// Fills this object from the reader's current row and clears WasChanged; the reader must
        /// already be positioned by Read.
        /// </summary>
        public void SetFieldValue(SqlDataReader _reader) { SetFieldValue(_reader, false); }
        public void SetFieldValue(SqlDataReader _reader, bool _SetWasChanged)
        {
            try
            {
                //Charger les paramètres pour l'objet dans sa propre variable
                SetFieldValue(this, _reader, _SetWasChanged);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }//----------------------------------------------------------------

        protected virtual string CreateClause(TypeClause _type, TypeField _fields, bool _WasChangeOnly, List<object> _args)
        {
            int __count = 1;
            bool __NoFirst = true;
            StringBuilder __WhereClause = new StringBuilder();

            try
            {
                _args.Clear();

                foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding)// we already have DBPropertiesBinding only when ExistInDB = true
                {
                    PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                    FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                    if (__attribute != null)
                    {
                        if (__attribute.ExistInDB)
                        {
                            // With Any the final test alone admits every column, so the key tests
                            // only matter for Primary and Secondary.
                            if ((__attribute.IsPrimaryKey && (_fields == TypeField.Primary || _fields == TypeField.Any)) ||
                                (__attribute.IsSecondaryKey && (_fields == TypeField.Secondary || _fields == TypeField.Any)) || _fields == TypeField.Any)
                            {
                                object __property = GetPropertyByPropertyInfo(__propertyInfo);
                                if (__property != null && __property is IData)
                                {
                                    if (!_WasChangeOnly || ((IData)__property).WasChanged)
                                    {
                                        if (__NoFirst)
                                        {
                                            // The first item has no separator; later ones get AND
                                            // or a comma.
                                            __WhereClause.Append("[" + __attribute.FieldName + "] = @" + __count++);
                                            __NoFirst = false;
                                        }
                                        else
                                            if (_type == TypeClause.And)
                                        {
                                            __WhereClause.Append(" AND [" + __attribute.FieldName + "] = @" + __count++);
                                        }
                                        else if (_type == TypeClause.Virgule)
                                        {
                                            __WhereClause.Append(", [" + __attribute.FieldName + "] = @" + __count++);
                                        }

                                        // A null holder still gets its placeholder and a null
                                        // argument, keeping numbers and arguments aligned.
                                        if (!((IData)__property).IsNull)
                                        {
                                            object __value = ((IData)__property).ValueObject;

                                            if (__value is IDataEnumWrapper)
                                                __value = ((IDataEnumWrapper)__value).ValueObject;
                                            else if (__value is IDataObjectCompliant)
                                                __value = ((IDataObjectCompliant)__value).ToDBMethod();

                                            _args.Add(__value);
                                        }
                                        else
                                            _args.Add(null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __WhereClause.ToString();
        }//----------------------------------------------------------------

        /// <summary>
        /// Returns a comma-separated bracketed column list and its count: primary key columns for
        /// Primary, every bound column for Any, and nothing with count 0 for Secondary. Example:
        /// keys Id and Line give [Id], [Line] and 2.
        /// </summary>
        protected virtual string CreateListField(TypeField _type, out int _nbField)
        {
            _nbField = 0;
            bool noFirst = false;
            StringBuilder fields = new StringBuilder();

            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding)// we already have DBPropertiesBinding only when ExistInDB = true
                {
                    PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                    FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                    if (__attribute != null)
                    {
                        if ((__attribute.IsPrimaryKey && (_type == TypeField.Primary || _type == TypeField.Any)) || _type == TypeField.Any)
                        {
                            ++_nbField;
                            if (noFirst)
                            {
                                fields.Append(", [" + __attribute.FieldName + "]");
                            }
                            else
                            {
                                fields.Append("[" + __attribute.FieldName + "]");
                                noFirst = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return fields.ToString();
        }//----------------------------------------------------------------

        /// <summary>
        /// Copies the reader's current row into _dataObject, matching columns by name against this
        /// object's DBPropertiesBinding; unmatched columns are only logged. Values are read once
        /// with GetValues, then each holder is set by kind: DB null sets IsNull, enums take the raw
        /// value, IDataObject holders parse through FromDBMethod, primitives are converted by
        /// declared type. A failed conversion is logged and the loop moves to the next column.
        /// </summary>
        protected virtual void SetFieldValue(DataObjectBase _dataObject, SqlDataReader _reader, bool _SetWasChanged)
        {
            string __DBName = string.Empty;
            DataObjectBaseBinding _propertyBindable;
            FieldDBNameAttribute __attribute = null;

            try
            {
                if (_reader != null)
                {
                    // GetValues fills the array in column order, so values[y] belongs to
                    // GetName(y).
                    object[] values = new object[_reader.FieldCount];
                    _reader.GetValues(values);

                    object __dataProperty;

                    //pour toutes les variables
                    for (int y = 0; y < _reader.FieldCount; y++)
                    {
                        // Names are looked up in a dictionary with default string keys, so the
                        // column name must match FieldName exactly, case included.
                        __DBName = _reader.GetName(y);

                        //on vérifie que la bindability a bien cette DBproperty, si cela ne serait pas le cas le crash ultérieur serait dificilemtn compréhensible
                        if (DBPropertiesBinding.ContainsKey(__DBName))
                        {
                            //on récupère la DBproperty dans la liste des candidate à la bindability
                            _propertyBindable = DBPropertiesBinding[__DBName];
                            __attribute = _propertyBindable.FieldDBNameAttribute;
                            if (__attribute != null)
                            {
                                string fName = __attribute.FieldName.TrimStart('[');
                                fName.TrimEnd(']');
                                // The holder is read from the target, through the target's own
                                // cache when it is a DataObjectBase.
                                __dataProperty = GetPropertyByPropertyInfo(_propertyBindable.PropertyInfo, _dataObject);
                                if (__dataProperty != null && __dataProperty is IData)
                                {

                                    // A DB null only sets IsNull; no value is assigned.
                                    if (_reader.IsDBNull(y))
                                    {
                                        ((IData)__dataProperty).IsNull = true;
                                    }
                                    else if (__dataProperty is IDataEnum)
                                    {
                                        ((IData)__dataProperty).ValueObject = values[y];
                                    }
                                    else if (__dataProperty is IDataObject)
                                    {
                                        object __value = null;
                                        try
                                        {
                                            // GetValueFromDBMethod supplies the object that
                                            // FromDBMethod fills; a null result leaves the holder
                                            // alone, and IsNull is cleared only after a successful
                                            // fill.
                                            __value = ((IDataObject)__dataProperty).GetValueFromDBMethod();

                                            if (__value != null)
                                            {
                                                if (__value is IDataObjectDB || __value is IDataObjectCompliant)
                                                {
                                                    ((IDataObjectDB)__value).FromDBMethod(values[y]);
                                                    ((IData)__dataProperty).IsNull = false;
                                                }
                                            }

                                        }
                                        catch (Exception e)
                                        {
                                            CLog.Log.AddException(m_LogType, e);
                                        }

                                    }
                                    else if (__dataProperty is IDataPrimitif)
                                    {
                                        try
                                        {
                                            // Dispatches on the holder's declared type name; types
                                            // not listed, strings for instance, receive the raw
                                            // reader value unchanged.
                                            switch (((IData)__dataProperty).Type.ToString())
                                            {
                                                //Définir TOUS les types utilisés dans le DataObject
                                                case "System.Single":
                                                    ((IData)__dataProperty).ValueObject = Convert.ToSingle(values[y]);
                                                    break;
                                                case "System.Char":
                                                    ((IData)__dataProperty).ValueObject = Convert.ToChar(values[y]);
                                                    break;
                                                case "System.Int32":
                                                    ((IData)__dataProperty).ValueObject = Convert.ToInt32(values[y]);
                                                    break;
                                                // Unboxing needs the stored value to be exactly an
                                                // int; the UInt32 cast then keeps the bits, so in an
                                                // unchecked context -1 becomes 4294967295. Any other
                                                // boxed type throws, and the catch logs it.
                                                case "System.UInt32":
                                                    ((IData)__dataProperty).ValueObject = (UInt32)((int)(values[y]));
                                                    break;
                                                // Same for UInt16 from a boxed short: -1 gives 65535
                                                // in an unchecked context.
                                                case "System.UInt16":
                                                    ((IData)__dataProperty).ValueObject = (UInt16)((short)(values[y]));
                                                    break;
                                                case "System.Int16":
                                                    ((IData)__dataProperty).ValueObject = Convert.ToInt16(values[y]);
                                                    break;
                                                case "System.Byte":
                                                    ((IData)__dataProperty).ValueObject = Convert.ToByte(values[y]);
                                                    break;
                                                default:
                                                    ((IData)__dataProperty).ValueObject = values[y];
                                                    break;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            CLog.Log.AddException(m_LogType, e);
                                        }
                                    }
                                    // With _SetWasChanged false the flag is cleared after the set,
                                    // so a freshly loaded object reads as unmodified; true leaves
                                    // whatever the holder's setter did.
                                    if (!_SetWasChanged)
                                        ((IData)__dataProperty).WasChanged = false;
                                }
                            }
                        }
                        else
                            CLog.Log.AddLog(m_LogType, "Property " + _reader.GetName(y) + " missing in IpdDataObject." + m_TableName + " class");
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }//--------------------------------------------

        /// <summary>
        /// Counts primary key columns and reports whether one holder is null. The answer is
        /// overwritten per key and the walk stops at the first true, so true means some key holder
        /// is null, while _NbPK and _IsIdentity cover only columns seen before the stop. A type
        /// without primary key columns gets false and a count of 0.
        /// </summary>
        protected bool IsPKNull(out bool _IsIdentity, out int _NbPK)
        {
            _NbPK = 0;
            _IsIdentity = false;
            bool __result = false;

            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding)// we already havein DBPropertiesBinding only when ExistInDB = true
                {

                    PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                    FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                    if (__attribute != null)
                    {
                        if (__attribute.IsPrimaryKey)
                        {
                            ++_NbPK;
                            if (__attribute.IsIdentity)
                            {
                                _IsIdentity = true;
                            }

                            // A key whose holder is missing or not IData leaves the previous
                            // answer in place.
                            object __property = GetPropertyByPropertyInfo(__propertyInfo);
                            if (__property != null && __property is IData)
                            {
                                __result = ((IData)__property).IsNull;
                            }
                        }
                    }
                    if (__result)
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//---------------------------------------------------------------

        /// <summary>
        /// Drops the identity flag and count when only the answer is needed.
        /// </summary>
        private bool IsPKNull()
        {
            bool __result;
            int __nbPK;
            return IsPKNull(out __result, out __nbPK);
        }//------------------------------------------------------------

        /// <summary>
        /// Same walk over secondary key columns: true means one of them is null, false with a count
        /// of 0 when the type has none.
        /// </summary>
        protected bool IsSecondaryPKNull(out int _NbSecondaryPK)
        {
            _NbSecondaryPK = 0;
            bool __result = false;

            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in DBPropertiesBinding)// we already havein DBPropertiesBinding only when ExistInDB = true
                {
                    PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                    FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;

                    if (__attribute != null)
                    {
                        if (__attribute.IsSecondaryKey)
                        {
                            ++_NbSecondaryPK;

                            object __property = GetPropertyByPropertyInfo(__propertyInfo);
                            if (__property != null && __property is IData)
                            {
                                __result = ((IData)__property).IsNull;
                            }
                        }
                    }
                    if (__result)
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//---------------------------------------------------------------

        /// <summary>
        /// Count-free form used by LoadFromDB.
        /// </summary>
        private bool IsSecondaryPKNull()
        {
            int nbSecondaryPK;
            return IsSecondaryPKNull(out nbSecondaryPK);
        }//------------------------------------------------------------

        /// <summary>
        /// Optionally zeroes the selector and flag bytes, skipping null arrays, then calls Reset on
        /// every attributed property's IData holder, whether in the database or not.
        /// </summary>
        public virtual void Reset(bool _ResetFieldSelector)
        {
            int __count;
            PropertyInfo __propertyInfo = null;

            if (_ResetFieldSelector)
            {
                if (m_FieldSelector != null)
                {
                    for (__count = 0; __count < m_FieldSelector.Length; __count++)
                    {
                        m_FieldSelector[__count] = 0;
                    }
                }
                if (m_UnicodeFlag != null)
                {
                    for (__count = 0; __count < m_UnicodeFlag.Length; __count++)
                    {
                        m_UnicodeFlag[__count] = 0;
                    }
                }
            }

            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in PropertiesBinding)
                {
                    __propertyInfo = __kp.Value.PropertyInfo;

                    object __property = GetPropertyByPropertyInfo(__propertyInfo);
                    if (__property != null && __property is IData)
                    {
                        ((IData)__property).Reset();
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }//------------------------------------------------------------------

        /// <summary>
        /// Clears WasChanged on every attributed holder; inserts and updates call it after success
        /// when asked, so the next UpdateInDB sees only later edits.
        /// </summary>
        public virtual void ResetAllWasChanged()
        {
            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in PropertiesBinding)
                {
                    PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;

                    object __property = GetPropertyByPropertyInfo(__propertyInfo);
                    if (__property != null && __property is IData)
                    {
                        if (((IData)__property).WasChanged)
                        {
                            ((IData)__property).WasChanged = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }//-----------------------------------------------------

        /// <summary>
        /// Marks every attributed holder changed, so the next UpdateInDB writes every updatable
        /// non-key column, and CreateClause-based selects, deletes and exist checks test every
        /// mapped column's value.
        /// </summary>
        public virtual void SetAllWasChanged()
        {
            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in PropertiesBinding)
                {
                    PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;

                    object __property = GetPropertyByPropertyInfo(__propertyInfo);
                    if (__property != null && __property is IData)
                    {
                        if (((IData)__property).WasChanged == false)
                        {
                            ((IData)__property).WasChanged = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }//----------------------------------------------------------

        /// <summary>
        /// Non-recursive clone: ICloneable field values are cloned through their Clone, everything
        /// else is shared by reference.
        /// </summary>
        public virtual object Clone()
        {
            return Clone(null);
        }//------------------------------------------------------------------

        /// <summary>
        /// Passes a fresh map so that a cycle back to an object already being copied reuses its
        /// copy.
        /// </summary>
        public virtual object CloneRecursif()
        {
            return Clone(new Dictionary<object, object>());
        }//------------------------------------------------------------------

        /// <summary>
        /// Clone complet d'un objet dont la valeur a été cloné (tous les attributs private sont cloné y compris ceux qui n'ont pas d'accesseurs)
        /// </summary>
        /// <param name="objects">Objets déjà clonés (clone récursif), ou null</param>
        /// <returns>Copie de l'objet</returns>
        public virtual object Clone(Dictionary<object, object> objects)
        {
            // Creates the copy through the type's parameterless constructor, then overwrites each
            // field in m_myFieldInfo with the original's value or a clone of it. Arrays such as
            // FieldSelector are ICloneable, so the copy gets its own bytes. The property cache is
            // not in the list, so the copy keeps the empty one its constructor made. On failure
            // the partly filled copy, or null if creation failed, is returned.
            object fieldObj = null;
            object copyObj = null;
            try
            {
                // In recursive mode, an object already met returns its existing copy, which ends
                // cycles.
                if (objects != null && objects.ContainsKey(this))
                {
                    copyObj = objects[this];
                }
                else
                {
                    copyObj = Activator.CreateInstance(m_myType);
                    // to avoid circulary recursion
                    if (objects != null)
                    {
                        // The map entry is added before any field is copied, so a field pointing
                        // back to this object finds the copy instead of recursing again.
                        objects.Add(this, copyObj);
                    }
                    for (int i = 0; i < m_myFieldInfo.Length; i++)
                    {
                        fieldObj = m_myFieldInfo[i].GetValue(this);
                        // Clone the field.
                        try
                        {
                            // Null and enum values are copied as they are.
                            if (fieldObj != null && !(fieldObj is Enum))
                            {
                                if (fieldObj is ICloneable)
                                {
                                    fieldObj = ((ICloneable)fieldObj).Clone();
                                }
                                else if (objects != null)    // recursive clone requested
                                {
                                    if (fieldObj is DataObjectBase)
                                    {
                                        fieldObj = ((DataObjectBase)fieldObj).Clone(objects);
                                    }
                                    else if (fieldObj.GetType().GetMethod("Clone", new Type[0]) != null)
                                    {
                                        // Otherwise, when a public parameterless Clone is found by
                                        // reflection it is called; without one the reference is
                                        // shared.
                                        fieldObj = fieldObj.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, fieldObj, new object[] { });
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // If cloning a field throws, that field keeps the original reference
                            // and copying goes on.
                            CLog.Log.AddException(m_LogType, e);
                        }
                        m_myFieldInfo[i].SetValue(copyObj, fieldObj);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return copyObj;
        }//--------------------------------------------------------
        /// <summary>
        /// XORs one value per attributed property: ints as they are, short, bool, byte and enums
        /// converted to int, DateTime by day of year, strings by length, anything else by its own
        /// hash. Example: an int 5 and the string abc give 5 ^ 3 = 6. Null values and non-IData
        /// holders add nothing.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;
            object prop = null;
            foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in PropertiesBinding)
            {
                PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;

                prop = GetPropertyByPropertyInfo(__propertyInfo);

                if (prop != null && prop is IData && !(prop is Array))
                {
                    prop = ((IData)prop).ValueObject;
                    if (prop is int)
                        hashCode ^= (int)prop;
                    else if (prop is short || prop is bool || prop is byte || prop is Enum)
                        hashCode ^= Convert.ToInt32(prop);
                    else if (prop is DateTime)
                        hashCode ^= Convert.ToInt32(((DateTime)prop).DayOfYear);
                    else if (prop is string)
                        hashCode ^= (prop as string).Length;
                    else
                        if (prop != null)
                            hashCode ^= prop.GetHashCode();
                }
            }
            return hashCode;
        }//----------------------------------------------------------

        /// <summary>
        /// Returns 0 for equal and -1 otherwise, never 1, so it decides equality, not order. A null
        /// or a different exact type gives -1, as does any exception. A mapped type compares only
        /// key columns: primary keys when this object's are all set, secondary keys when this
        /// object's are all set, or both. An unmapped type compares every attributed property's
        /// value.
        /// </summary>
        public int CompareTo(object obj)
        {
            int __result = 0;
            object __value1 = null;
            object __value2 = null;

            int __NbPK = 0;
            int __NbSecondaryPK = 0;
            bool __PKNull = false;
            bool __SecondaryPKNull = false;
            bool __IsIsentity = false;

            try
            {
                if (obj != null && obj.GetType() == m_myType)
                {
                    __PKNull = this.IsPKNull(out __IsIsentity, out __NbPK);

                    __SecondaryPKNull = this.IsSecondaryPKNull(out __NbSecondaryPK);

                    foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in ((m_TableName != "") ? DBPropertiesBinding : PropertiesBinding))
                    {
                        PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;

                        if (m_TableName != "")
                        {
                            FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;
                            // A column is skipped unless it belongs to a key kind that is usable
                            // on this object; usability is judged on this side only.
                            if (__attribute == null ||
                                ((!__attribute.IsPrimaryKey || __PKNull || __NbPK <= 0) && (!__attribute.IsSecondaryKey || __SecondaryPKNull || __NbSecondaryPK <= 0)))
                                continue;

                            __value1 = GetPropertyByPropertyInfo(__propertyInfo);
                            if (__value1 != null)
                            {
                                if (__value1 is IData)
                                {
                                    __value1 = ((IData)__value1).ValueObject;
                                }

                                // Wrapped enums are unwrapped on both sides so that the underlying
                                // values are compared.
                                if (__value1 is IDataEnumWrapper)
                                {
                                    __value1 = ((IDataEnumWrapper)__value1).ValueObject;
                                }
                            }

                            __value2 = GetPropertyByPropertyInfo(__propertyInfo, obj);
                            if (__value2 != null)
                            {
                                if (__value2 is IData)
                                {
                                    __value2 = ((IData)__value2).ValueObject;
                                }
                                if (__value2 is IDataEnumWrapper)
                                {
                                    __value2 = ((IDataEnumWrapper)__value2).ValueObject;
                                }
                            }

                            if (__value1.Equals(__value2))
                                continue;

                            __result = -1;
                            break;
                        }
                        else
                        {
                            __value1 = GetPropertyByPropertyInfo(__propertyInfo);
                            __value2 = GetPropertyByPropertyInfo(__propertyInfo, obj);
                            if (__value1 != null && __value1 is IData && __value2 != null && __value2 is IData)
                            {
                                __value1 = ((IData)__value1).ValueObject;
                                __value2 = ((IData)__value2).ValueObject;

                                //avec le DataEnumWrapper
                                if (__value1 is IDataEnumWrapper)
                                {
                                    __value1 = ((IDataEnumWrapper)__value1).ValueObject;
                                }
                                if (__value2 is IDataEnumWrapper)
                                {
                                    __value2 = ((IDataEnumWrapper)__value2).ValueObject;
                                }

                                // Two non-null values are compared with Equals; the first
                                // difference ends the walk with -1.
                                if (__value1 != null && __value2 != null)
                                {
                                    if (__value1.Equals(__value2))
                                        continue;
                                    __result = -1;
                                    break;
                                }
                                else
                                {
                                    // At least one side is null here, so this reference test finds
                                    // only two nulls equal.
                                    if (__value1 != __value2)
                                    {
                                        __result = -1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                    __result = -1;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                __result = -1;
            }
            return __result;
        }//---------------------------------------------------------------

        /// <summary>
        /// Equality is CompareTo returning 0, so two mapped rows with equal keys are equal even
        /// when their other columns differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this.CompareTo(obj) == 0)
                return true;
            else
                return false;
        }//-----------------------------------------------------------------

        /// <summary>
        /// Lists "Name : value" lines for properties whose attribute sets UseInToString, in binding
        /// order, and falls back to a type-name message when none apply.
        /// </summary>
        public override string ToString()
        {
            StringBuilder __result = new StringBuilder();

            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, DataObjectBaseBinding> __kp in PropertiesBinding)
                {
                    PropertyInfo __propertyInfo = __kp.Value.PropertyInfo;
                    FieldDBNameAttribute __attribute = __kp.Value.FieldDBNameAttribute;
                    if (__attribute != null && __attribute.UseInToString)
                    {
                        object __property = GetPropertyByPropertyInfo(__propertyInfo);
                        if (__property != null && __property is IData)
                        {
                            __result.AppendLine(__propertyInfo.Name + " : " + ((IData)__property).ValueObject);
                        }
                    }
                }
                if (__result.Length == 0)
                    __result.Append(m_myType.ToString() + " : No values displayed");
            }
                
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result.ToString();
        }//---------------------------------------------------------

        /// <summary>
        /// The object casts keep the null tests from calling this operator again; two nulls are
        /// equal, one null is not, otherwise Equals decides.
        /// </summary>
        public static bool operator ==(DataObjectBase obj1, DataObjectBase obj2)
        {
            if ((object)obj1 != null && (object)obj2 != null)
            {
                return obj1.Equals(obj2);
            }
            else
                if ((object)obj1 == null && (object)obj2 == null)
                return true;
            else
                return false;
        }//-----------------------------------------------------------

        /// <summary>
        /// Exact negation of ==, with the same null handling.
        /// </summary>
        public static bool operator !=(DataObjectBase obj1, DataObjectBase obj2)
        {
            if ((object)obj1 != null && (object)obj2 != null)
            {
                return !obj1.Equals(obj2);
            }
            else
                if ((object)obj1 == null && (object)obj2 == null)
                return false;
            else
                return true;
        }//----------------------------------------------------------

        #endregion Public Methods

        #region Protected Methods

        #region TypeEnum
        //Enum types de clauses
        protected enum TypeClause
        {
            /// <summary>
            /// Joins items with AND, as in WHERE clauses.
            /// </summary>
            And,
            /// <summary>
            /// Joins items with commas, as in a SET list.
            /// </summary>
            Virgule
        }
        //Enum types de champs a inclure dans la clause where
        protected enum TypeField
        {
            /// <summary>
            /// Every mapped column; in CreateClause and CreateListField this admits all columns,
            /// keys or not.
            /// </summary>
            Any = 0,
            /// <summary>
            /// Primary key columns only.
            /// </summary>
            Primary = 1,
            /// <summary>
            /// Secondary key columns only; CreateListField lists nothing for it.
            /// </summary>
            Secondary = 2
        }
        #endregion TypeEnum

        #region SubType

        /// <summary>
        /// Cancellation flag for FillObjects: setting Interupt on the instance passed in stops
        /// materializing rows at the next loop test.
        /// </summary>
        [Serializable]
        public class AbortObject
        {
            #region Public Property
            public bool Interupt;
            #endregion Public Property
        }//-------------------------------------------------------------------
        #endregion SubType

        /// <summary>
        /// Returns the holder object a property getter yields, cached per property name for this
        /// instance. Caching is correct only while the getter returns the same holder each time,
        /// which is how values written through the holder show up in the property. A binding found
        /// under the property's name whose attribute has UseCache false makes every call run the
        /// getter and store nothing. Errors are logged and give null.
        /// </summary>
        protected object GetPropertyByPropertyInfo(PropertyInfo _PropertyInfo)
        {
            object __result = null;
            bool _useCache = true;
            try
            {
                if (_PropertyInfo != null)
                {
                    if (DBPropertiesBinding.ContainsKey(_PropertyInfo.Name) 
                        && !DBPropertiesBinding[_PropertyInfo.Name].FieldDBNameAttribute.UseCache)
                        _useCache = false;
                    if (m_PropertyByPropertyInfo.ContainsKey(_PropertyInfo.Name) && _useCache != false)
                    {
                        __result = m_PropertyByPropertyInfo[_PropertyInfo.Name];
                    }
                    else
                    {
                        // InvokeMember runs the public getter on this instance by name; the result
                        // is stored only when caching is allowed.
                        __result = m_myType.InvokeMember(_PropertyInfo.Name, BindingFlags.GetProperty, null, this, null);
                        if (_useCache)
                            m_PropertyByPropertyInfo.Add(_PropertyInfo.Name, __result);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//----------------------------------------------------------

        /// <summary>
        /// Reads a holder from another object: DataObjectBase targets go through their own cache,
        /// anything else through the property's public getter.
        /// </summary>
        private object GetPropertyByPropertyInfo(PropertyInfo _PropertyInfo, object _Target)
        {
            object __result = null;
            try
            {
                if (_PropertyInfo != null)
                {
                    if (_Target is DataObjectBase)
                        __result = ((DataObjectBase)_Target).GetPropertyByPropertyInfo(_PropertyInfo);
                    else
                        __result = _PropertyInfo.GetGetMethod().Invoke(_Target, null);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return __result;
        }//----------------------------------------------------------
        #endregion Protected Methods
    }
}
