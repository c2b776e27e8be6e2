/*
 * Maps a data object's attributed properties to the columns of a SQL Server table, and runs load,
 * select, insert, update, save, delete and truncate against that table through a transaction
 * object. The constructor uses reflection to build the binding dictionaries and compiled getters
 * that the other methods walk. DBPropertiesBinding (DB columns) drives SQL generation and row
 * reading, while PropertiesBinding (all bound properties) drives reset, the change flags and
 * ToString. Each property value is an IData wrapper, and its IsNull, ValueObject and WasChanged
 * state decide what goes into a query. Public calls without a transaction create one, delegate to
 * a virtual Private method and destroy it in finally; calls that take a transaction leave its
 * lifetime to the caller. Most errors are logged and reported through return codes instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Text;
using System.Data.SqlClient;
using IpdDataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    abstract partial class DataObjectBase<T, U> :
        IDAPrivateDataObject<T> where T : IDADataObjectBase<T> where U : T, new()
    {
        #region Enum
        protected enum TypeClause { And, Virgule }
        /// <summary>
        /// TypeField selects which fields a helper considers. CreateListField lists every bound
        /// column for Any and only primary keys for Primary, and Secondary is passed to
        /// CreateClause when an object is loaded by its secondary key.
        /// </summary>
        protected enum TypeField { Any, Primary, Secondary }
        #endregion

        /// <summary>
        /// Category string passed with every log entry written by this class, so all data-access
        /// messages share one log type.
        /// </summary>
        protected static string m_LogType = "DADataObject";

        /// <summary>
        /// Cache of instance fields per class name, filled by the constructor and read by Clone. It
        /// is a static of a generic class, so each closed DataObjectBase&lt;T, U&gt; has its own
        /// dictionary. Within one dictionary, entries are keyed by the _className given to the
        /// constructor, not by the runtime type, so two classes passing the same name share one
        /// field list.
        /// </summary>
        private static Dictionary<string, FieldInfo[]> s_myFieldInfoByClass = new Dictionary<string, FieldInfo[]>();

        /// <summary>
        /// Bit to set = to 1 if field has changed
        /// </summary>
        protected byte[] m_FieldSelector = null;

        /// <summary>
        /// Bit to set = to 1 if string field need unicode conversion
        /// </summary>
        protected byte[] m_UnicodeFlag = null;

        #region Variables
        /// <summary>
        /// Runtime type of the concrete object. It is used for reflection in the constructor, as
        /// the type to create in Clone, for the type check in CompareTo and in log messages.
        /// </summary>
        protected Type m_myType;
        /// <summary>
        /// Field list taken from the shared cache. The same array is held by every instance of the
        /// class, so treat it as read-only. Clone copies exactly these fields from source to copy.
        /// </summary>
        protected FieldInfo[] m_myFieldInfo;
        #endregion

        #region Abstraction
        /// <summary>
        /// Abstract storage for the table name read from TableDBNameAttribute. The constructor
        /// assigns it once and copies it into m_TableName, which the query methods read.
        /// </summary>
        public abstract string TableName
        {
            get;
            set;
        }
        /// <summary>
        /// Bindings for every public property carrying FieldDBNameAttribute, keyed by property
        /// name. Reset, the WasChanged helpers, ToString and the table-less branch of CompareTo
        /// iterate it. The constructor sets it to null when construction fails.
        /// </summary>
        internal abstract Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get;
            set;
        }

        /// <summary>
        /// Subset of the bindings whose attribute has ExistInDB set, keyed by DB field name rather
        /// than property name. It drives SQL generation, the key checks and the mapping of reader
        /// columns to properties in FillFieldInfos.
        /// </summary>
        public abstract Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get;
            set;
        }
        #endregion

        #region Fields & Properties

        public virtual byte[] FieldSelector
        {
            get { return m_FieldSelector; }
            set { m_FieldSelector = value; }
        }

        public byte[] UnicodeFlag
        {
            get { return m_UnicodeFlag; }
            set { m_UnicodeFlag = value; }
        }

        protected DACodageStyle m_CodageStyle = DACodageStyle.CodageStylePseudoBit;
        public DACodageStyle CodageStyle
        {
            get { return m_CodageStyle; }
            set { m_CodageStyle = value; }
        }
        #endregion Fields & Properties
        /// <summary>
        /// Constructeur sans param car sinon impossible de passer les param par défaut dans le constructeur
        /// </summary>
        protected DataObjectBase():this(string.Empty,0,0)
        {
        }

        /// <summary>
        /// Snapshot of TableName taken at the end of the constructor. Every DB method requires it
        /// to be non-empty and different from "NO_TABLE" before touching the database. "NO_TABLE"
        /// also switches CompareTo and GetHashCode to comparing all bound properties instead of
        /// keys only.
        /// </summary>
        internal string m_TableName = string.Empty;
        /// <summary>
        /// Key into the shared field cache, assigned from the constructor argument before the cache
        /// is consulted.
        /// </summary>
        internal string m_ClassName = string.Empty;

        /// <summary>
        /// Constructor that creates the FieldSelector and UnicodeFlag byte arrays with all their bits set to 0.
        /// This constructor creates the binding between properties and DB fields
        /// </summary>
        protected DataObjectBase(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
        {

            // Every step runs inside one try. On any exception PropertiesBinding is set to null
            // and the error is logged instead of thrown, so a partly built object is still
            // returned. Because the binding check below tests for null, the next construction
            // tries the build again.
            try
            {
                m_ClassName = _className;

                // The byte arrays are sized by the lengths the subclass passes; the parameterless
                // constructor passes 0 for both, which gives empty arrays.
                m_myType = GetType();
                m_FieldSelector = new byte[_fieldSelectorLenght]; //Instanciate FieldSelector and set all of its bits to 0
                m_UnicodeFlag = new byte[_unicodeFlagLength]; //Instanciate UnicodeFlag and set all of its bits to 0

                //Use singleton to load the FieldInfo only 1 time
                lock (s_myFieldInfoByClass)
                {
                    // The shared cache is read and written only under this lock. The TryGetValue
                    // inside the lock stops two constructors of the same class from both calling
                    // Add, which would throw on the duplicate key.
                    lock (s_myFieldInfoByClass)
                    {
                        if (!s_myFieldInfoByClass.TryGetValue(m_ClassName, out m_myFieldInfo))
                        {
                            // Only non-public instance fields are collected; these are the members
                            // Clone later copies one by one onto the new object.
                            m_myFieldInfo = m_myType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
                            for (int i = 0; i < m_myFieldInfo.Length; i++)
                            {
                                // The field named m_PropertyByPropertyInfo is dropped from the
                                // list, so Clone never copies it and the copy keeps the value its
                                // own constructor produced. Example: five fields with the match at
                                // index 2 give a four-slot array, where slots 0-1 come from
                                // indices 0-1 and slots 2-3 from indices 3-4. Only the first match
                                // is removed, then the loop stops.
                                if (m_myFieldInfo[i].Name == "m_PropertyByPropertyInfo")
                                {
                                    FieldInfo[] fieldInfoCopy = new FieldInfo[m_myFieldInfo.Length - 1];
                                    if (i != 0)
                                        System.Array.Copy(m_myFieldInfo, 0, fieldInfoCopy, 0, i);
                                    if (i + 1 < m_myFieldInfo.Length)
                                        System.Array.Copy(m_myFieldInfo, i + 1, fieldInfoCopy, i, m_myFieldInfo.Length - i - 1);
                                    m_myFieldInfo = fieldInfoCopy;
                                    break;
                                }
                            }

                            s_myFieldInfoByClass.Add(m_ClassName, m_myFieldInfo);
                        }
                    }
                }

                // The bindings and table name are built only when missing. If a subclass backs
                // these abstract properties with shared storage, only the first instance pays for
                // the reflection. The test is repeated inside the lock, so a constructor that
                // waited for another one that already built them does not rebuild and replace
                // them.
                if ((PropertiesBinding == null) || string.IsNullOrEmpty(TableName))
                {
                    lock (s_myFieldInfoByClass)
                    {
                        if ((PropertiesBinding == null) || string.IsNullOrEmpty(TableName))
                        {
                            // Both dictionaries are replaced before filling, so a rebuild never
                            // mixes with bindings left by an earlier failed attempt.
                            PropertiesBinding = new Dictionary<string, DataObjectBaseBinding>();
                            DBPropertiesBinding = new Dictionary<string, DataObjectBaseBinding>();
                            // Only public instance properties are examined. A property becomes
                            // bound when it carries FieldDBNameAttribute, and inherited attributes
                            // count because GetCustomAttributes is called with inherit set to
                            // true.
                            PropertyInfo[] myPropertyInfo = m_myType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                            for (int i = 0; i < myPropertyInfo.Length; i++)
                            {
                                FieldDBNameAttribute[] fieldDBName = (FieldDBNameAttribute[])myPropertyInfo[i].GetCustomAttributes(typeof(FieldDBNameAttribute), true);

                                if ((fieldDBName != null) && (fieldDBName.Length > 0))
                                {
                                    //this member is bound to a DB Field. We need to retreive the FieldInfo of this member to access it later to get and set its value
                                    Func<object, object> getPropertiesDelegate = null;
                                    try
                                    {
                                        //This is use to access the property in a fast way 
                                        var entityParameter = System.Linq.Expressions.Expression.Parameter(typeof(object), "dataObject");
                                        var convertedEntity = System.Linq.Expressions.Expression.Convert(entityParameter, myPropertyInfo[i].DeclaringType);
                                        var property = System.Linq.Expressions.Expression.Property(convertedEntity, myPropertyInfo[i].DeclaringType, myPropertyInfo[i].Name);
                                        var convertedValue = System.Linq.Expressions.Expression.Convert(property, typeof(object));
                                        Delegate getValue = System.Linq.Expressions.Expression.Lambda(convertedValue, entityParameter).Compile();
                                        getPropertiesDelegate = (Func<object, object>)getValue;
                                    }
                                    catch (Exception ex)
                                    {
                                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex, "for class "+_className+" and property name: "+myPropertyInfo[i].Name);
                                    }

                                    // The binding keeps only the first attribute found. The same
                                    // binding instance is stored in both dictionaries, so they
                                    // never disagree on the attribute or the getter.
                                    DataObjectBaseBinding myDataObjectBaseBinding = new DataObjectBaseBinding(myPropertyInfo[i], fieldDBName[0], getPropertiesDelegate);

                                    // A duplicate DB field name or property name makes Add throw.
                                    // The outer catch then nulls PropertiesBinding and logs, and
                                    // the object is left without bindings.
                                    if (fieldDBName[0].ExistInDB)
                                        DBPropertiesBinding.Add(fieldDBName[0].FieldName, myDataObjectBaseBinding);

                                    PropertiesBinding.Add(myPropertyInfo[i].Name, myDataObjectBaseBinding);

                                }
                            }

                            // The table name comes from TableDBNameAttribute on the class. Without
                            // that attribute only a critical log is written and TableName is not
                            // assigned here. An empty value then leaves m_TableName empty, and
                            // every DB method refuses to run.
                            TableDBNameAttribute[] tableDBName = (TableDBNameAttribute[])m_myType.GetCustomAttributes(typeof(TableDBNameAttribute), true);
                            if (tableDBName.Length > 0)
                            {
                                TableName = tableDBName[0].TableName;
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Failed to retrieve TableDBNameAttribute for object " + m_myType.ToString());
                            }
                        }

                      }
                }

               
                m_TableName = TableName;

            }
            catch (Exception ex)
            {
                PropertiesBinding = null;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex, "for class "+_className);
            }
        }

        /// <summary>
        /// Méthode servant à comparer deux dataobjectbase
        /// </summary>
        /// <returns>
        ///		-int 0 si identiques, -1 si différents
        /// </returns>
        /// <param name="_obj">Le dataobjectbase à comparer</param>
        public virtual int CompareTo(object _obj)
        {

            // Returns 0 for equal and -1 otherwise; the result says nothing about ordering. A null
            // argument gives -1, and any exception raised while reading or comparing values is
            // logged and also yields -1.
            int returnValue = 0;
            int nbPK = 0;
            int nbSecondaryPK = 0;
            bool isPKNull = false;
            bool isPKIdentity = false;

            object propValue1 = null;
            object propValue2 = null;
            bool isSecondaryPKNull = false;




            PropertyInfo propertyInfo = null;
            FieldDBNameAttribute fieldDBName = null;
            try
            {
                //si la comparaison se fait sur la clé primaire ou si le type de l'objet pris en compte pour la comparaison est diffférent on sort de suite
                if (_obj != null)
                {
                    if (_obj.GetType() == m_myType)
                    {
                        // Key state is computed once before the loop. A key family takes part only
                        // when it exists (its count is above zero) and none of this object's
                        // values in it is null. Example: with primary key Id set and no secondary
                        // keys, only Id is compared; with Id null and secondary Code set, only
                        // Code is compared.
                        isPKNull = IsPKNull(out isPKIdentity, out nbPK);
                        isSecondaryPKNull = IsSecondaryPKNull(out nbSecondaryPK);

                        Dictionary<string, DataObjectBaseBinding>.Enumerator enumDicPropertiesBinding;

                        //Use DBPropertiesBinding only if a field selector is required;
                        //otherwise we need to use all the properties to compare objets created only in C#
                        if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                            enumDicPropertiesBinding = DBPropertiesBinding.GetEnumerator();
                        else
                            enumDicPropertiesBinding = PropertiesBinding.GetEnumerator();


                        // The loop stops at the first differing property, because returnValue
                        // becomes -1 and the while test then fails.
                        while (((returnValue == 0) && enumDicPropertiesBinding.MoveNext()))
                        {
                            propertyInfo = enumDicPropertiesBinding.Current.Value.PropertyInfo;

                            //Use DBPropertiesBinding only if a field selector is required;
                            //otherwise we need to use all the properties to compare objets created only in C#
                            if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                            {
                                fieldDBName = enumDicPropertiesBinding.Current.Value.FieldDBNameAttribute;
                                // For table-bound objects only key columns are compared, so other
                                // columns may differ while the objects still compare equal. When
                                // no key family is usable, nothing is compared and the result
                                // stays 0.
                                if ((fieldDBName != null) && ((fieldDBName.IsPrimaryKey && !isPKNull && nbPK > 0) || (fieldDBName.IsSecondaryKey && !isSecondaryPKNull && nbSecondaryPK > 0)))
                                {
                                    // Both sides are read through the same PropertyInfo. Each
                                    // value is unwrapped from IData to its raw value, and from an
                                    // enum wrapper to its underlying value. So two distinct
                                    // wrapper objects that both hold 5 compare equal.
                                    propValue1 = GetPropertyByPropertyInfo(propertyInfo, this);
                                    if (propValue1 != null)
                                    {
                                        if (propValue1 is IData)    // on verifie si l'objet est un type IData
                                            propValue1 = ((IData)propValue1).ValueObject;   // on recupere la valeur associée à l'objet
                                        if (propValue1 is IDataEnumWrapper)
                                            propValue1 = ((IDataEnumWrapper)propValue1).ValueObject;    //gestion des enums
                                    }
                                    propValue2 = GetPropertyByPropertyInfo(propertyInfo, _obj);
                                    if (propValue2 != null)
                                    {
                                        if (propValue2 is IData)
                                            propValue2 = ((IData)propValue2).ValueObject;
                                        if (propValue2 is IDataEnumWrapper)
                                            propValue2 = ((IDataEnumWrapper)propValue2).ValueObject;
                                    }

                                    if (!propValue1.Equals(propValue2))
                                        returnValue = -1;
                                }
                            }
                            else
                            {
                                // Without a table, all bound properties are compared, but a
                                // property is skipped unless both sides hold an IData. After
                                // unwrapping, two null values count as equal and a single null
                                // counts as different. Example: both ValueObject null gives equal,
                                // while null against 3 gives -1.
                                propValue1 = GetPropertyByPropertyInfo(propertyInfo, this);
                                propValue2 = GetPropertyByPropertyInfo(propertyInfo, _obj);

                                //We compare the property only if they are both not null
                                if (propValue1 != null && propValue1 is IData && propValue2 != null && propValue2 is IData)
                                {
                                    propValue1 = ((IData)propValue1).ValueObject;
                                    propValue2 = ((IData)propValue2).ValueObject;

                                    if (propValue1 is IDataEnumWrapper)
                                        propValue1 = ((IDataEnumWrapper)propValue1).ValueObject;
                                    if (propValue2 is IDataEnumWrapper)
                                        propValue2 = ((IDataEnumWrapper)propValue2).ValueObject;

                                    if (propValue1 != null && propValue2 != null)
                                    {
                                        if (!propValue1.Equals(propValue2))
                                            returnValue = -1;
                                    }
                                    else
                                    {
                                        if (propValue1 != propValue2)
                                            returnValue = -1;
                                    }
                                }

                            }
                        }

                        enumDicPropertiesBinding.Dispose();
                    }
                }
                else
                    returnValue = -1;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnValue = -1;
            }
            return returnValue;
        }

        public override int GetHashCode()
        {
            // The hash is an XOR of per-property contributions so that objects which compare equal
            // produce equal hashes. Like CompareTo, it covers only the compared keys for
            // table-bound types.
            int returnValue = 0;
            object propertyValue = null;
            PropertyInfo propertyInfo;
            bool isTableBound = !string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE";
            bool isPKNull = false, isPKIdentity = false, isSecondaryPKNull = false;
            int nbPK = 0, nbSecondaryPK = 0;
            if (isTableBound)
            {
                isPKNull = IsPKNull(out isPKIdentity, out nbPK);
                isSecondaryPKNull = IsSecondaryPKNull(out nbSecondaryPK);
            }

            Dictionary<string, DataObjectBaseBinding>.Enumerator enumFieldInfo = isTableBound ? DBPropertiesBinding.GetEnumerator() : PropertiesBinding.GetEnumerator();
            while (enumFieldInfo.MoveNext())
            {
                propertyInfo = enumFieldInfo.Current.Value.PropertyInfo;
                if (isTableBound)
                {
                    FieldDBNameAttribute fieldDBName = enumFieldInfo.Current.Value.FieldDBNameAttribute;
                    if (!((fieldDBName != null) && ((fieldDBName.IsPrimaryKey && !isPKNull && nbPK > 0) || (fieldDBName.IsSecondaryKey && !isSecondaryPKNull && nbSecondaryPK > 0))))
                        continue;
                }

                // Each IData value is folded in with XOR. Ints are used as is; short, bool, byte
                // and enum values are converted to int; DateTime contributes its day of year;
                // strings contribute their length; anything else uses its own hash. Example: Id =
                // 5 and Name = "abc" give 5 ^ 3 = 6. These coarse mappings keep equal objects on
                // equal hashes while letting unequal ones collide.
                propertyValue = GetPropertyByPropertyInfo(propertyInfo, this);
                if (propertyValue != null && propertyValue is IData && !(propertyValue is Array))    // on verifie si l'objet est un type IData
                {
                    propertyValue = ((IData)propertyValue).ValueObject;   // on recupere la valeur associée à l'objet
                    if (propertyValue is int)
                    {
                        returnValue ^= (int)propertyValue;
                    }
                    else if (propertyValue is short || propertyValue is bool || propertyValue is byte || propertyValue is Enum)
                    {
                        returnValue ^= Convert.ToInt32(propertyValue);
                    }
                    else if (propertyValue is DateTime)
                    {
                        returnValue ^= Convert.ToInt32(((DateTime)propertyValue).DayOfYear);
                    }
                    else if (propertyValue is string)
                    {
                        returnValue ^= ((string)propertyValue).Length;
                    }
                    else
                    {
                        if (propertyValue != null)
                            returnValue ^= propertyValue.GetHashCode();
                    }
                }

            }
            enumFieldInfo.Dispose();

            return returnValue;
        }

        /// <summary>
        /// Equality is delegated to CompareTo, so it follows the same key-only rule for table-bound
        /// types and treats null as unequal.
        /// </summary>
        public override bool Equals(object _obj)
        {
            return CompareTo(_obj) == 0;
        }
        /// <summary>
        /// The typed overloads box their argument to object, so every comparison path ends in the
        /// single object-based CompareTo.
        /// </summary>
        public virtual bool Equals(T _other)
        {
            return Equals((object)_other);
        }
        public virtual int CompareTo(T _other)
        {
            return CompareTo((object)_other);
        }
        
        /// <summary>
        /// When _resetFieldSelector is true, both bit arrays are cleared first, each only if it is
        /// allocated. Then every bound IData property is asked to Reset itself, whatever the flag.
        /// The catch is outside the loop, so a property that throws stops the remaining ones; the
        /// exception is logged and does not reach the caller.
        /// </summary>
        public virtual void Reset(bool _resetFieldSelector)
        {
	        int i=0;
            object value = null;
            PropertyInfo propertyInfo = null;
            try
            {
                if (_resetFieldSelector)
                {
                    //Set FieldSelector to nothing = no value has changed
                    if(m_FieldSelector != null)
                    {
                        for(i=0; i< m_FieldSelector.Length; i++)
                        {
                            m_FieldSelector[i] = 0;
                        }
                    }

                    //Set UnicodeFlag to nothing = all strings must be converted
                    if(m_UnicodeFlag != null)
                    {
                        for(i=0; i < m_UnicodeFlag.Length; i++)
                        {
                            m_UnicodeFlag[i] = 0;
                        }
                    }

                }

                propertyInfo = null;
                Dictionary<string, DataObjectBaseBinding>.Enumerator enumFieldInfo = PropertiesBinding.GetEnumerator();
                while(enumFieldInfo.MoveNext())
                {
                    propertyInfo = enumFieldInfo.Current.Value.PropertyInfo;

                    value = GetPropertyByPropertyInfo(propertyInfo, this);
                    if ((value != null) && (value is IData))
                        ((IData)value).Reset();
                }
                enumFieldInfo.Dispose();
	        }
	        catch(Exception ex)
	        {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
	        }
        }

		public virtual void ResetAllWasChanged()
		{
            // Clears WasChanged on every bound IData property that has it set; the setter is
            // called only where the flag actually differs. Insert and update call this after a
            // successful write when asked to.
            object propertyValue = null;
            PropertyInfo propertyInfo = null;
	        try
	        {
                Dictionary<string, DataObjectBaseBinding>.Enumerator enumFieldInfo = PropertiesBinding.GetEnumerator();
                while (enumFieldInfo.MoveNext())
                {
                    propertyInfo = enumFieldInfo.Current.Value.PropertyInfo;

                    propertyValue = GetPropertyByPropertyInfo(propertyInfo, this);
                    if ((propertyValue != null) && (propertyValue is IData) && (((IData)propertyValue).WasChanged))
                        ((IData)propertyValue).WasChanged = false;
                }
                enumFieldInfo.Dispose();
	        }
	        catch(Exception ex)
	        {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
	        }

        }

        public virtual void SetAllWasChanged()
        {
            // Mirror of ResetAllWasChanged: marks each bound IData property as changed where it is
            // not already marked.
            object propertyValue = null;
            PropertyInfo propertyInfo = null;
            try
            {
                Dictionary<string, DataObjectBaseBinding>.Enumerator enumFieldInfo = PropertiesBinding.GetEnumerator();
                while (enumFieldInfo.MoveNext())
                {
                    propertyInfo = enumFieldInfo.Current.Value.PropertyInfo;

                    propertyValue = GetPropertyByPropertyInfo(propertyInfo, this);
                    if ((propertyValue != null) && (propertyValue is IData) && (!((IData)propertyValue).WasChanged))
                        ((IData)propertyValue).WasChanged = true;
                }
                enumFieldInfo.Dispose();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }

        protected void ResetFieldSelector()
        {
            // Unlike Reset, this touches only the two bit arrays and leaves property values alone.
            // If m_FieldSelector is null, the exception is logged and UnicodeFlag is left
            // untouched.
            int i = 0;

            try
            {
                //Set FieldSelector to nothing = no value has changed
                for (i = 0; i < m_FieldSelector.Length; i++)
                {
                    m_FieldSelector[i] = 0;
                }

                //Set UnicodeFlag to nothing = all strings must be converted
                for (i = 0; i < m_UnicodeFlag.Length; i++)
                {
                    m_UnicodeFlag[i] = 0;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Enables to get a string of the object</summary>
        /// <returns>The string</returns>
        public override string ToString()
        {
            // Produces one line per bound property whose attribute has UseInToString and whose
            // value is an IData, formatted as "Name : value", in dictionary order. When nothing
            // qualifies, the text becomes the type name followed by " : No values displayed". On
            // an exception, the lines built so far are returned.
            StringBuilder sb = new StringBuilder();
            try
            {
                PropertyInfo propertyInfo;

                Dictionary<string, DataObjectBaseBinding>.Enumerator enumDicPropertiesBinding = PropertiesBinding.GetEnumerator();
                while (enumDicPropertiesBinding.MoveNext())
                {
                    propertyInfo = enumDicPropertiesBinding.Current.Value.PropertyInfo;

                    FieldDBNameAttribute fieldDBName = enumDicPropertiesBinding.Current.Value.FieldDBNameAttribute;
                    if (fieldDBName != null)
                    {
                        if (fieldDBName.UseInToString)
                        {
                            object value = GetPropertyByPropertyInfo(propertyInfo, this);
                            if ((value != null) && (value is IData))
                            {
                                sb.AppendLine(propertyInfo.Name + " : " + ((IData)value).ValueObject);
                            }
                        }
                    }
                }
                enumDicPropertiesBinding.Dispose();

                if (sb.Length == 0)
                    sb.Append(m_myType.ToString() + " : No values displayed");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return sb.ToString();
        }

        #region ICloneable Members
        /// <summary>
        /// Field-by-field copy without an identity map. Nested data objects that are not ICloneable
        /// are shared with the original, because the recursive branch below runs only when a map is
        /// supplied.
        /// </summary>
        public virtual object Clone()
        {
            return Clone(null);
        }
        /// <summary>
        /// Starts a new identity map, so nested data objects are cloned as well and each source
        /// object is cloned only once.
        /// </summary>
        public virtual object CloneRecursif()
        {
            return Clone(new Dictionary<object, object>());
        }
        public virtual object Clone(Dictionary<object, object> _objects)
        {
            object obj = null;
            object cloneObj = null;
            try
            {
                // With a map, an object already cloned during this walk returns its earlier clone.
                // Cycles end because the new clone is registered before its fields are copied.
                // Example: A references B and B references A. Cloning A registers A' and then
                // clones B, and B's back-reference resolves to A' instead of recursing.
                if ((_objects == null) || ((_objects != null) && (!_objects.TryGetValue(this, out cloneObj))))
                {

                    // Activator needs a public parameterless constructor on the runtime type. The
                    // new object's constructor runs in full before its fields are overwritten
                    // below.
                    cloneObj = Activator.CreateInstance(m_myType);
                    if (_objects != null)
                        _objects.Add(this, cloneObj);

                    for (int i = 0; i < m_myFieldInfo.Length; i++)
                    {
                        obj = m_myFieldInfo[i].GetValue(this);
                        try
                        {
                            // Enums and nulls are copied as they are, and ICloneable values are
                            // cloned in either mode. With a map, DataObjectBase<T, U> values
                            // recurse with the same map, and other objects that expose a public
                            // parameterless Clone are cloned by reflection. Anything else keeps
                            // the same reference.
                            if ((obj != null) && (!(obj is Enum)))
                            {
                                if (obj is ICloneable)
                                {
                                    obj = ((ICloneable)obj).Clone();
                                }
                                else if (_objects != null)
                                {
                                    if (obj is DataObjectBase<T, U>)
                                    {
                                        obj = ((DataObjectBase<T, U>)obj).Clone(_objects);
                                    }
                                    else if (obj.GetType().GetMethod("Clone", new Type[0]) != null)
                                    {
                                        obj = obj.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, obj, null);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // If cloning one field fails, the failure is logged and the field
                            // still receives the value read from the original, so no field is left
                            // unset.
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                        }
                        m_myFieldInfo[i].SetValue(cloneObj, obj);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Returns null when creating the instance failed. With a map, a failure after
            // registration leaves the partial clone in the map.
            return cloneObj;
        }



		#endregion

		#region IPDataObjectBase Members

        public ReturnCodeGeneric<bool> ExistInDB(bool _withLock = false)
        {
            IDADBTransaction dbTransaction = null;

            // Runs the existence check in a transaction of its own, destroyed in finally whatever
            // the outcome. The default result is NOT_OK with false.
            ReturnCodeGeneric<bool> returnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                returnValue = PrivateExistInDB(dbTransaction as PrivateDBTransaction, _withLock);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;
        }

        public ReturnCodeGeneric<bool> ExistInDB(IDADBTransaction _dbTransaction, bool _withLock)
        {
            // Uses the caller's transaction. If the transaction is not a PrivateDBTransaction, the
            // cast yields null; the exception that follows is logged inside the private method and
            // NOT_OK is returned.
            return PrivateExistInDB(_dbTransaction as PrivateDBTransaction, _withLock);
        }

        protected virtual ReturnCodeGeneric<bool> PrivateExistInDB(PrivateDBTransaction _dbTransaction, bool _WithLock)
        {
	        int nbPK = 0;
	        List<object> Params = null;
	        SqlDataReader reader = null;

	        string query = string.Empty;
	        string listFieldToRun = string.Empty;
	        string listClauseToRun = string.Empty;

            ReturnCode rc = ReturnCode.NOT_OK;
            ReturnCodeGeneric<bool> returnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    if(_dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        Params = new List<object>();
                        // The WHERE clause and its parameter values come from CreateClause over
                        // all field kinds, while the selected columns are only the primary keys.
                        // The query runs only when there is a clause, at least one primary key and
                        // at least one parameter; otherwise the result stays NOT_OK with false.
                        listClauseToRun = CreateClause(TypeClause.And, TypeField.Any, true, Params);
                        listFieldToRun = CreateListField(TypeField.Primary, out nbPK);

                        if(!string.IsNullOrEmpty(listClauseToRun) && !string.IsNullOrEmpty(listFieldToRun) && (nbPK > 0) && Params.Count > 0)
                        {
                            // Example: table Users with key Id and clause text c gives "SELECT TOP
                            // (1) [Id] FROM Users  WHERE c".
                            query = "SELECT TOP (1) " + listFieldToRun + " FROM " + m_TableName + "  WHERE " + listClauseToRun;
                            rc = _WithLock ? _dbTransaction.IPRemoteDB.SelectWithLock(ref reader, query, Params.ToArray()) : _dbTransaction.IPRemoteDB.Select(ref reader, query, Params.ToArray());
                            if(rc == ReturnCode.OK)
                            {
                                DataObjectBaseBinding[] fieldInfos = null;
                                if (reader.Read())
                                {
                                    // A found row is copied back into this object with true for
                                    // _SetWasChanged, so the WasChanged flags of the loaded key
                                    // properties are not cleared.
                                    SetFieldValue(reader, true, ref fieldInfos);
                                    returnValue.ReturnValue = true;
                                    returnValue.ReturnCode = ReturnCode.OK;
                                }
                                else
                                {
                                    returnValue.ReturnValue = false;
                                    returnValue.ReturnCode = ReturnCode.OK;
                                }
                            }
                            else if (rc == ReturnCode.TIMEOUT)
                            {
                                returnValue.ReturnValue = true;
                                returnValue.ReturnCode = ReturnCode.OK;
                            }
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " Exist> IpRemoteDB non connecté !!!");
                        returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Exist> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            finally
            {
                // The reader is closed in finally on every path, including after an exception.
                if (reader != null) 
                {
                    reader.Close();
                    reader = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// The LoadFromDB overloads differ only in the lock flag and in who owns the transaction;
        /// all of them reach PrivateLoadFromDB.
        /// </summary>
        public ReturnCode LoadFromDB(bool _setWasChanged = false)
        {
            return LoadFromDB(false, _setWasChanged);
        }

        public ReturnCode LoadFromDBWithLock(bool _setWasChanged)
        {
            return LoadFromDB(true, _setWasChanged);
        }

        public ReturnCode LoadFromDB(IDADBTransaction _dbTransaction, bool _setWasChanged)
        {
            return PrivateLoadFromDB(_dbTransaction as PrivateDBTransaction, false, _setWasChanged);
        }

        public ReturnCode LoadFromDBWithLock(IDADBTransaction _dbTransaction, bool _setWasChanged)
        {
            return PrivateLoadFromDB(_dbTransaction as PrivateDBTransaction, true, _setWasChanged);
        }

        private ReturnCode LoadFromDB(bool _withLock, bool _setWasChanged)
        {
            IDADBTransaction dbTransaction = null;
            ReturnCode returnValue = ReturnCode.NOT_OK;
            try
            {
                // Same pattern as ExistInDB: the method creates its own transaction and releases
                // it through DAFactory in finally.
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                returnValue = PrivateLoadFromDB(dbTransaction as PrivateDBTransaction, _withLock, _setWasChanged);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    DAFactory.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;
        }

        protected virtual ReturnCode PrivateLoadFromDB(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged)
        {
            bool isPKNull = false;
            bool isSecondaryPKNull = false;
            SqlDataReader reader = null;
            StringBuilder query = null;
            ReturnCode returnValue = ReturnCode.NOT_OK;
            List<object> Params = new List<object>();
            try
            {
                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    if (_dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // The lookup key is chosen in order: the primary key when none of its
                        // values is null, otherwise the secondary key when none of its values is
                        // null, otherwise nothing. Example: Id null and Code "A1" loads by Code,
                        // while Id 7 loads by Id whatever Code holds. A class with no primary key
                        // counts as having a non-null one, so a primary clause is attempted.
                        isPKNull = IsPKNull();  // Check if Primary Key is null
                        if(isPKNull)
                        {
                            isSecondaryPKNull = IsSecondaryPKNull();
                            if(!isSecondaryPKNull)
                            {
                                query = new StringBuilder(CreateClause(TypeClause.And, TypeField.Secondary, false, Params));
                            }
                        }
                        else
                        {
                            query = new StringBuilder(CreateClause(TypeClause.And, TypeField.Primary, false, Params));
                        }

                        
                        if(query != null && query.Length > 0)
                        {
                            if (!isPKNull || !isSecondaryPKNull)
                            {
                                query.Insert(0, "SELECT * FROM " + m_TableName + " WHERE ");
                                if ((_withLock && _dbTransaction.IPRemoteDB.SelectWithLock(ref reader, query.ToString(), Params.ToArray()) == ReturnCode.OK) ||
                                    (!_withLock && _dbTransaction.IPRemoteDB.Select(ref reader, query.ToString(), Params.ToArray()) == ReturnCode.OK))
                                {
                                    DataObjectBaseBinding[] fieldInfos = null;
                                    // Only the first row is read. Finding no row leaves NOT_OK, so
                                    // the return code also tells whether the object was found.
                                    // _setWasChanged decides whether the loaded properties keep
                                    // their WasChanged flag.
                                    if (reader.Read())
                                    {
                                        SetFieldValue(reader, _setWasChanged, ref fieldInfos);
                                        returnValue = ReturnCode.OK;
                                    }
                                }
                            }
                        }
                        else if (isPKNull)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + "LoadFromDB> Il y a une PK à null !!!");
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + "LoadFromDB> Pas de PK !!!");
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " LoadFromDB> IpRemoteDB non connecté !!!");
                        returnValue = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Load> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            finally
            {
                if (reader != null) 
                {
                    reader.Close();
                    reader = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Each overload fixes the lock flag and optional ordering. Overloads taking a transaction
        /// run in it; the others go through the wrapper that creates and destroys one.
        /// </summary>
        public ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, bool _setWasChanged = false)
        {
            return PrivateSelectFromDB(_dbTransaction as PrivateDBTransaction, false, _setWasChanged, null);
        }
        public ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, bool _setWasChanged, IDAOrderBy<T> _orderBy)
        {
            return PrivateSelectFromDB(_dbTransaction as PrivateDBTransaction, false, _setWasChanged, _orderBy);
        }
        public ReturnCodeGeneric<List<T>> SelectFromDBWithLock(IDADBTransaction _dbTransaction, bool _setWasChanged)
        {
            return PrivateSelectFromDB(_dbTransaction as PrivateDBTransaction, true, _setWasChanged, null);
        }
        public ReturnCodeGeneric<List<T>> SelectFromDBWithLock(IDADBTransaction _dbTransaction, bool _setWasChanged, IDAOrderBy<T> _orderBy)
        {
            return PrivateSelectFromDB(_dbTransaction as PrivateDBTransaction, true, _setWasChanged, _orderBy);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDB(bool _setWasChanged = false)
        {
            return PrivateSelectFromDB(false, _setWasChanged, null);
        }
        public ReturnCodeGeneric<List<T>> SelectFromDB(bool _setWasChanged, IDAOrderBy<T> _orderBy)
        {
            return PrivateSelectFromDB(false, _setWasChanged, _orderBy);
        }
        public ReturnCodeGeneric<List<T>> SelectFromDBWithLock(bool _setWasChanged)
        {
            return PrivateSelectFromDB(true, _setWasChanged, null);
        }
        public virtual ReturnCodeGeneric<List<T>> SelectFromDBWithLock(bool _setWasChanged, IDAOrderBy<T> _orderBy)
        {
            return PrivateSelectFromDB(true, _setWasChanged, _orderBy);
        }

        private ReturnCodeGeneric<List<T>> PrivateSelectFromDB(bool _withLock, bool _setWasChanged, IDAOrderBy<T> _orderBy)
        {
            IDADBTransaction dbTransaction = null;
            ReturnCodeGeneric<List<T>> returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.NOT_OK, new List<T>());
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                returnValue = PrivateSelectFromDB(dbTransaction as PrivateDBTransaction, _withLock, _setWasChanged, _orderBy);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;
        }

        protected virtual ReturnCodeGeneric<List<T>> PrivateSelectFromDB(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged, IDAOrderBy<T> _orderBy)
        {
            T dataObject;
            SqlDataReader reader = null;
            StringBuilder query = null;
            List<object> Params = new List<object>();
            ReturnCodeGeneric<List<T>> returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.NOT_OK, new List<T>());
            try
            {
                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    if (_dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // The filter comes from CreateClause on this object with every field kind,
                        // and an empty clause selects the whole table. The ORDER BY text from
                        // _orderBy is appended after any WHERE part. Example: an empty clause and
                        // an order giving "ORDER BY Name" produce "SELECT * FROM T ORDER BY Name".
                        query = new StringBuilder(CreateClause(TypeClause.And, TypeField.Any, true, Params));
                        if (query.Length > 0)
                        {
                            query.Insert(0, "SELECT * FROM " + m_TableName + " WHERE ");
                        }
                        else
                        {
                            query.Insert(0, "SELECT * FROM " + m_TableName);
                        }

                        if (_orderBy != null)
                            query.Append(" " + _orderBy.GetOrderBy());

                        if ((_withLock && _dbTransaction.IPRemoteDB.SelectWithLock(ref reader, query.ToString(), Params.ToArray()) == ReturnCode.OK) ||
                            (!_withLock && _dbTransaction.IPRemoteDB.Select(ref reader, query.ToString(), Params.ToArray()) == ReturnCode.OK))
                        {
                            // The column-to-binding map is built on the first row and reused for
                            // the rest, since all rows of one reader have the same columns. Each
                            // row fills a new U, and this object only supplies the mapping.
                            DataObjectBaseBinding[] fieldInfos = null;
                            while (reader.Read())
                            {
                                dataObject = new U();
                                SetFieldValue(dataObject, reader, _setWasChanged, ref fieldInfos);
                                returnValue.ReturnValue.Add(dataObject);

                            }
                            // OK is set even when no row matched. So OK with an empty list means
                            // no match, while NOT_OK means the select failed or was never run.
                            returnValue.ReturnCode = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " LoadFromDB> IpRemoteDB non connecté !!!");
                        returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Load> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            finally
            {
                if (reader != null) 
                {
                    reader.Close();
                    reader = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// These overloads run caller-supplied SQL with its parameters. They only choose the lock
        /// flag, the abort object and transaction ownership before reaching the two full versions
        /// below.
        /// </summary>
        public ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _SetWasChanged)
        {
            return SelectFromDB(_dbTransaction, _Query, _Params, false, _SetWasChanged);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _SetWasChanged, ref IDAAbortObject _AbortObject)
        {
            return SelectFromDB(_dbTransaction, _Query, _Params, false, _SetWasChanged, ref _AbortObject);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, object[] _Params, bool _SetWasChanged)
        {
            return SelectFromDB(_Query, _Params, false, _SetWasChanged);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, object[] _Params, bool _SetWasChanged, ref IDAAbortObject _AbortObject)
        {
            return SelectFromDB(_Query, _Params, false, _SetWasChanged, ref _AbortObject);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDBWithLock(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _SetWasChanged)
        {
            return SelectFromDB(_dbTransaction, _Query, _Params, true, _SetWasChanged);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDBWithLock(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _SetWasChanged, ref IDAAbortObject _AbortObject)
        {
            return SelectFromDB(_dbTransaction, _Query, _Params, true, _SetWasChanged, ref _AbortObject);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDBWithLock(string _Query, object[] _Params, bool _SetWasChanged)
        {
            return SelectFromDB(_Query, _Params, true, _SetWasChanged);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDBWithLock(string _Query, object[] _Params, bool _SetWasChanged, ref IDAAbortObject _AbortObject)
        {
            return SelectFromDB(_Query, _Params, true, _SetWasChanged, ref _AbortObject);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _WithLock, bool _SetWasChanged)
        {
            // A fresh abort object that nothing signals, so every row is read.
            IDAAbortObject abort = new AbortObject();
            return SelectFromDB(_dbTransaction, _Query, _Params, _WithLock, _SetWasChanged, ref abort);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, object[] _Params, bool _WithLock, bool _SetWasChanged, ref IDAAbortObject _AbortObject)
        {
            SqlDataReader reader = null;
            PrivateDBTransaction dbTransaction = null;
            ReturnCodeGeneric<List<T>> returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.NOT_OK, new List<T>());
            try
            {
                // If the transaction is of another kind, the cast gives null and the status check
                // throws; the exception is logged and NOT_OK with an empty list is returned.
                dbTransaction = _dbTransaction as PrivateDBTransaction;

                if (dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    if (_WithLock)
                    {
                        returnValue.ReturnCode = dbTransaction.IPRemoteDB.SelectWithLock(ref reader, _Query, _Params);
                    }
                    else
                    {
                        returnValue.ReturnCode = dbTransaction.IPRemoteDB.Select(ref reader, _Query, _Params);
                    }

                    // Rows are read only when the select reported OK. FillObjects can stop early
                    // once _AbortObject.Interupt becomes true.
                    if (returnValue == ReturnCode.OK)
                    {
                        returnValue.ReturnValue = FillObjects(reader, _SetWasChanged, ref _AbortObject);
                    }
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, " LoadFromDB> IpRemoteDB non connecté !!!");

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
            }

            return returnValue;
        }

        public ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, object[] _Params, bool _WithLock, bool _SetWasChanged)
        {
            IDAAbortObject abort = new AbortObject();
            return SelectFromDB(_Query, _Params, _WithLock, _SetWasChanged, ref abort);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, object[] _Params, bool _WithLock, bool _SetWasChanged, ref IDAAbortObject _AbortObject)
        {
            IDADBTransaction dbTransaction = null;
            ReturnCodeGeneric<List<T>> returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.NOT_OK, new List<T>());
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                returnValue = SelectFromDB(dbTransaction, _Query, _Params, _WithLock, _SetWasChanged, ref _AbortObject);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;
        }

        public ReturnCodeGeneric<List<T>> SelectFromDBWithIDField(List<int> _listID, bool _withLock)
        {
            T dataObject;
            SqlDataReader reader = null;
            string query = string.Empty;

            PrivateDBTransaction dbTransaction = null;
            ReturnCodeGeneric<List<T>> returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.NOT_OK, null);

            try
            {
                // Null or empty input returns NOT_OK with a null list rather than an empty one,
                // and so does a disconnected DB, a failed select or an exception. Success returns
                // OK with a list, which may be empty.
                if (_listID != null && _listID.Count > 0)
                {
                    // Example: ids 3, 8 and 12 on table T give "SELECT * FROM T WHERE ID IN
                    // (3,8,12)", so the table must have a column named ID.
                    query = string.Format("SELECT * FROM {0} WHERE ID IN ({1})",
                        this.m_TableName,
                        string.Join(",", _listID));

                    dbTransaction = (PrivateDBTransaction)DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");

                    if (dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        if ((_withLock && dbTransaction.IPRemoteDB.SelectWithLock(ref reader, query) == ReturnCode.OK) ||
                            (!_withLock && dbTransaction.IPRemoteDB.Select(ref reader, query) == ReturnCode.OK))
                        {
                            returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.OK, new List<T>());
                            DataObjectBaseBinding[] fieldInfos = null;
                            while (reader.Read())
                            {
                                dataObject = new U();
                                // Rows are filled with false for _SetWasChanged, so the loaded
                                // properties come back with WasChanged cleared.
                                this.SetFieldValue(dataObject, reader, false, ref fieldInfos);
                                returnValue.ReturnValue.Add(dataObject);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.NOT_OK, null);
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (dbTransaction != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;
        }

        public ReturnCodeGeneric<List<T>> SelectFromDBWithGuidField(List<Guid> _listGuid, bool _withLock)
        {
            T dataObject;
            SqlDataReader reader = null;
            string query = string.Empty;

            PrivateDBTransaction dbTransaction = null;
            ReturnCodeGeneric<List<T>> returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.NOT_OK, null);

            try
            {
                if (_listGuid != null && _listGuid.Count > 0)
                {
                    // The Guids are joined inside quotes. Example: two Guids g1 and g2 give "...
                    // WHERE Guid IN ('g1','g2')", which needs a column named Guid.
                    query = string.Format("SELECT * FROM {0} WHERE Guid IN ('{1}')",
                        this.m_TableName,
                        string.Join("','", _listGuid));

                    dbTransaction = (PrivateDBTransaction)DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");

                    if (dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        if ((_withLock && dbTransaction.IPRemoteDB.SelectWithLock(ref reader, query) == ReturnCode.OK) ||
                            (!_withLock && dbTransaction.IPRemoteDB.Select(ref reader, query) == ReturnCode.OK))
                        {
                            returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.OK, new List<T>());
                            DataObjectBaseBinding[] fieldInfos = null;
                            while (reader.Read())
                            {
                                dataObject = new U();
                                this.SetFieldValue(dataObject, reader, false, ref fieldInfos);
                                returnValue.ReturnValue.Add(dataObject);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.NOT_OK, null);
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (dbTransaction != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;
        }

        public ReturnCode InsertInDB(bool _ResetWasChanged = false)
        {
            IDADBTransaction dbTransaction = null;
            ReturnCode returnValue = ReturnCode.NOT_OK;
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                returnValue = PrivateInsertInDB(dbTransaction as PrivateDBTransaction, _ResetWasChanged);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        ///  ATTENTION BIEN SE RAPPELLER QUE LE REMOTEDB n'est QU'UNE VUE SUR L'IPREMOTEDB; A CE TITRE IL CONTIENT LUI AUSSI DES BEGIN TRAN ET DES COMMIT /ROLLBACKTRAN
        /// </summary>
        public ReturnCode InsertInDB(IDADBTransaction _dbTransaction, bool _ResetWasChanged = false)
        {
            return PrivateInsertInDB(_dbTransaction as PrivateDBTransaction, _ResetWasChanged);
        }

        /// <summary>
        /// Runs the INSERT in the given transaction. The result is OK only when both request
        /// building and Insert succeeded.
        /// </summary>
        protected virtual ReturnCode PrivateInsertInDB(PrivateDBTransaction _dbTransaction, bool _ResetWasChanged)
        {

            List<object> Params = null;
            ReturnCode returnValue = ReturnCode.NOT_OK;

            ReturnCodeGeneric<int> returnValueDbTransaction = null;
            ReturnCodeGeneric<string> returnValueInsertRequest = null;
            try
            {
                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    if (_dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        Params = new List<object>();
                        returnValueInsertRequest = GetRequestInsert(Params);
                        if (returnValueInsertRequest == ReturnCode.OK)
                        {
                            // The INSERT text and its parameter list are built together by
                            // GetRequestInsert, so the list order matches the @n placeholders.
                            returnValueDbTransaction = _dbTransaction.IPRemoteDB.Insert(returnValueInsertRequest.ReturnValue, Params.ToArray());

                            if (returnValueDbTransaction == ReturnCode.OK)
                            {
                                if (_ResetWasChanged)
                                {
                                    ResetAllWasChanged();
                                }

                                // After a successful insert, the integer returned by Insert is
                                // written into the first bound property that is both primary key
                                // and identity, in enumeration order. Properties whose value is
                                // not IData are ignored. An object without such a key keeps its
                                // values unchanged. The requested WasChanged reset runs before
                                // this assignment.
                                IData retrievedId = null;
                                foreach(DataObjectBaseBinding binder in this.DBPropertiesBinding.Values)
                                {
                                    FieldDBNameAttribute fieldAttribute = binder.FieldDBNameAttribute;
                                    if (fieldAttribute != null && fieldAttribute.ExistInDB && fieldAttribute.IsPrimaryKey && fieldAttribute.IsIdentity)
                                    {
                                        IData dataId = this.GetPropertyByPropertyInfo(binder.PropertyInfo, this) as IData;
                                        if (dataId != null)
                                        {
                                            retrievedId = dataId;
                                            break;
                                        }
                                    }
                                }

                                if (retrievedId != null)
                                   retrievedId.ValueObject = returnValueDbTransaction.ReturnValue;

                                returnValue = ReturnCode.OK;
                            }
                        }                        
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " Insert> IpRemoteDB non connecté !!!");
                        returnValue = ReturnCode.NONE_DATABASE_CONNECTED;
                    }

                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Insert> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }

            return returnValue;
        }

        public virtual ReturnCodeGeneric<string> GetRequestInsert(List<object> _ArrayObject)
        {
            int countField = 1, nbPK = 0, ListArrayCount = 0;
            object obj = null;
            bool retError = false, isPKNull = false, isPKIdentity = false, insertIdentity = false, insertClassicValue = false;
            StringBuilder retString = null;     // Contient un StringBuilder comprenant les Champs de ma DataBase
            FieldDBNameAttribute fieldDBName = null;
            PropertyInfo propertyInfo = null;

            ReturnCodeGeneric<string> returnValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, string.Empty);
            try
            {
                // The number of parameters already in _ArrayObject is remembered, so the
                // placeholders continue numbering after them. This lets GetRequestReplaceInto
                // share one list between an UPDATE and this INSERT.
                ListArrayCount = _ArrayObject.Count;

                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE" && _ArrayObject != null)
                {
                    // Two insert cases are handled. First, a single identity primary key that is
                    // still null: the key column is left out and the DB supplies it. Second,
                    // non-null primary keys none of which is identity: every column, keys
                    // included, is written. Any other mix is logged and returns NOT_OK. Example:
                    // keys OrderId and Line, both set and not identity, take the second case; with
                    // Line null, neither case applies. A class with no primary key takes the
                    // second case.
                    isPKNull = IsPKNull(out isPKIdentity, out nbPK);
                    insertIdentity = (nbPK==1 && isPKNull )?isPKIdentity:false;
                    insertClassicValue = !isPKNull && !isPKIdentity;     // isPkNull false et isPKIdentity False => on inclu les PK dans l'insert 

                    if (insertIdentity || insertClassicValue)
                    {
                        retString = new StringBuilder();

                        Dictionary<string, DataObjectBaseBinding>.Enumerator enumDicPropertiesBinding = DBPropertiesBinding.GetEnumerator();
                        while(!retError && enumDicPropertiesBinding.MoveNext())
                        {
                            propertyInfo = enumDicPropertiesBinding.Current.Value.PropertyInfo;

                            fieldDBName = enumDicPropertiesBinding.Current.Value.FieldDBNameAttribute;
                            if (fieldDBName != null && fieldDBName.ExistInDB)
                            {

                                obj = GetPropertyByPropertyInfo(propertyInfo, this);
                                if (obj is IData)
                                {
                                    if ((insertIdentity && !fieldDBName.IsPrimaryKey) || (insertClassicValue))
                                    {
                                        // A null value leaves its column out of the statement.
                                        // However, a null in a column declared neither nullable
                                        // nor identity aborts the whole request with an error log.
                                        if (((IData)obj).IsNull)
                                        {
                                            if (!fieldDBName.IsNullable && !fieldDBName.IsIdentity)
                                            {
                                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Erreur lors de la création de la requête INSERT pour la table: " + m_TableName + ". Le champ " + propertyInfo.Name + " ne peut être null (cfr DB & définition de la class) !!!");
                                                retError = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            retString.Append((retString.Length == 0 ? " [" : ", [") + fieldDBName.FieldName + "]");
                                            // The value is unwrapped so the parameter list holds
                                            // plain values: enum wrappers give their underlying
                                            // value, and DB-aware objects give the result of
                                            // ToDBMethod.
                                            obj = ((IData)obj).ValueObject;
                                            if (obj is IDataEnumWrapper)
                                            {
                                                obj = ((IDataEnumWrapper)obj).ValueObject;
                                            }
                                            else if(obj is IDataObjectDB || obj is IDataObjectCompliant)
                                            {
                                                obj = ((IDataObjectDB)obj).ToDBMethod();
                                            }
                                            _ArrayObject.Add(obj);
                                            countField ++;
                                        }
                                    }
                                }
                            }
                        }
                        enumDicPropertiesBinding.Dispose();
                        
                        // Placeholders are numbered from ListArrayCount + 1. Example: an empty
                        // list and columns A and B give "INSERT INTO T ( [A], [B]) VALUES (@1,
                        // @2)"; with three parameters already in the list, the values become @4
                        // and @5.
                        if (retError == false)
                        {
                            retString.Append(") VALUES (");
                            for (int i = 1; i < countField; i++)
                                retString.Append("@" + (i + ListArrayCount) + (i < countField - 1 ? ", " : ")"));

                            retString.Insert(0, "INSERT INTO " + m_TableName + " (");

                            returnValue.ReturnValue =  retString.ToString();
                            returnValue.ReturnCode = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " Insert> Cas d'insertion non prévu  !!! (NbPK : " + nbPK.ToString() + " & isPKNull : " + isPKNull.ToString() + " & isPKIdentity : " + isPKIdentity.ToString());
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Insert> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            return returnValue;

        }

        /// <summary>
        /// En cas d'update de tous les champs de la base, on peut utiliser le lhs.FieldSelector à tous 0 pour prendre tous les attributs.
        /// </summary>
        public ReturnCode UpdateInDB(bool _resetWasChanged = false)
        {
            IDADBTransaction dbTransaction = null;
            ReturnCode returnValue = ReturnCode.NOT_OK;
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                returnValue = PrivateUpdateInDB(dbTransaction as PrivateDBTransaction, _resetWasChanged);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;
        }

        public ReturnCode UpdateInDB(IDADBTransaction _dbTransaction, bool _resetWasChanged)
        {
            return PrivateUpdateInDB(_dbTransaction as PrivateDBTransaction, _resetWasChanged);
        }

        protected virtual ReturnCode PrivateUpdateInDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            
            List<object> Params = null;

            ReturnCode returnValue = ReturnCode.NOT_OK;

            ReturnCodeGeneric<int> returnValueDbTransaction = null;
            ReturnCodeGeneric<string> returnValueUpdateRequest = null;
            try
            {
                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    if (_dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        Params = new List<object>();
                        // GetRequestUpdate builds the statement text and appends its values to
                        // Params in placeholder order.
                        returnValueUpdateRequest = GetRequestUpdate(Params);
                        if (returnValueUpdateRequest == ReturnCode.OK)
                        {
                            returnValueDbTransaction = _dbTransaction.IPRemoteDB.Update(returnValueUpdateRequest.ReturnValue, Params.ToArray());

                            if (returnValueDbTransaction == ReturnCode.OK)
                            {
                                // A write that reports success but changes no row returns NOT_OK,
                                // and PrivateSaveIntoDB relies on this to fall back to an insert.
                                // The WasChanged reset happens only when a row was actually
                                // updated.
                                if (returnValueDbTransaction.ReturnValue > 0)
                                {
                                    returnValue = ReturnCode.OK;

                                    if (_resetWasChanged)
                                    {
                                        ResetAllWasChanged();
                                    }
                                }
                            }
                            else
                            {
                                // On a failed update, the query and its parameter values are
                                // logged. The empty catch stops a value whose ToString throws,
                                // such as a null entry, from hiding the update failure.
                                StringBuilder param = new StringBuilder();
                                try
                                {
                                    foreach (object obj in Params)
                                    {
                                        param.Append(" ").Append(obj.ToString());
                                    }
                                }
                                catch { }
                                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Update Failled - Query : " + returnValueUpdateRequest.ReturnValue + " - " + param.ToString());
                            }
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " Update> IpRemoteDB non connecté !!!");
                        returnValue = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }

            return returnValue;

        }

        public virtual ReturnCodeGeneric<string> GetRequestReplaceInto(List<object> _arrayObject)
        {
            ReturnCodeGeneric<string> returnValue = new ReturnCodeGeneric<string>(string.Empty);
            try
            {
                // Both requests write into the same list, the update first, so the insert's
                // placeholders are numbered after the update's parameters. The string is filled
                // only when both requests succeed. The batch runs the update, then the insert only
                // when the update changed no row and raised no error, as in "UPDATE ... ; if
                // @@rowcount = 0 and @@error = 0 INSERT ...; ".
                ReturnCodeGeneric<string> returnValueUpdateRequest = this.GetRequestUpdate(_arrayObject);
                ReturnCodeGeneric<string> returnValueInsertRequest = this.GetRequestInsert(_arrayObject);

                if (returnValueUpdateRequest && returnValueInsertRequest)
                {
                    returnValue.ReturnValue = string.Format("{0} ; if @@rowcount = 0 and @@error = 0 {1}; ",
                        returnValueUpdateRequest.ReturnValue,
                        returnValueInsertRequest.ReturnValue);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }


        /// <summary>
        ///  ATTENTION BIEN SE RAPPELLER QUE LE REMOTEDB n'est QU'UNE VUE SUR L'IPREMOTEDB; A CE TITRE IL CONTIENT LUI AUSSI DES BEGIN TRAN ET DES COMMIT /ROLLBACKTRAN
        /// </summary>
        public ReturnCode SaveIntoDB(bool _ResetWasChanged)
        {
            IDADBTransaction dbTransaction = null;
            ReturnCode returnValue = ReturnCode.NOT_OK;

            try
            {
                // The table check comes before a transaction is created, so an unmapped class
                // never opens one.
                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    dbTransaction = DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                    returnValue = SaveIntoDB(dbTransaction, _ResetWasChanged);
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Save> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            finally
            {
                if (dbTransaction != null)
                {
                    DAFactory.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;

        }

        public ReturnCode SaveIntoDB(IDADBTransaction _dbTransaction, bool _resetWasChanged)
        {
            return PrivateSaveIntoDB(_dbTransaction as PrivateDBTransaction, _resetWasChanged);
        }

        protected virtual ReturnCode PrivateSaveIntoDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {

            ReturnCode returnValue = ReturnCode.NOT_OK;

            try
            {
                if (!string.IsNullOrEmpty(m_TableName)  && m_TableName != "NO_TABLE")
                {
                    if(_dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {   
                        // Update runs first, and insert follows whenever the update returns
                        // anything but OK; that includes zero rows affected and failures of the
                        // update itself. Both run in the same transaction with the same reset
                        // flag.
                        returnValue = PrivateUpdateInDB(_dbTransaction, _resetWasChanged);
                        if (returnValue != ReturnCode.OK)
                        {
                            returnValue = PrivateInsertInDB(_dbTransaction, _resetWasChanged);
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " Update> IpRemoteDB non connecté !!!");
                        returnValue = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        public ReturnCodeGeneric<int> DeleteFromDB()
        {
            IDADBTransaction dbTransaction = null;
            // The -1 marks that no delete ran; after a delete, the value comes from the Delete
            // call.
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                returnValue = PrivateDeleteFromDB(dbTransaction as PrivateDBTransaction);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    DAFactory.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }

            return returnValue;
        }

        public ReturnCodeGeneric<int> DeleteFromDB(IDADBTransaction _dbTransaction)
        {
            return PrivateDeleteFromDB(_dbTransaction as PrivateDBTransaction);
        }

        protected virtual ReturnCodeGeneric<int> PrivateDeleteFromDB(PrivateDBTransaction _dbTransaction)
        {
            List<object> Params = null;
            string query = string.Empty;
            string listField = string.Empty;
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            try
            {
                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    if (_dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        Params = new List<object>();

                        // The DELETE condition is built the same way as the select criteria. An
                        // empty clause skips the statement and returns NOT_OK with -1 instead of
                        // sending a DELETE without WHERE. Otherwise the result of Delete is
                        // returned as is.
                        listField = CreateClause(TypeClause.And, TypeField.Any, true, Params);
                        if (listField.Length > 0)
                        {
                            query = "DELETE FROM " + m_TableName + " WHERE " + listField;
                            returnValue = _dbTransaction.IPRemoteDB.Delete(query, Params.ToArray());
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " Delete> IpRemoteDB non connecté !!!");
                        returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Delete> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }

            return returnValue;
        }

        public ReturnCode TruncateTable()
        {
            IDADBTransaction dbTransaction = null;
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                // The result is returned from inside try, and finally still destroys the
                // transaction afterwards.
                return PrivateTruncateTable(dbTransaction as PrivateDBTransaction);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return ReturnCode.NOT_OK;
            }
            finally
            {
                if (dbTransaction != null)
                {
                    DAFactory.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }
        }

        public ReturnCode TruncateTable(IDADBTransaction _dbTransaction)
        {
            return PrivateTruncateTable(_dbTransaction as PrivateDBTransaction);
        }

        protected virtual ReturnCode PrivateTruncateTable(PrivateDBTransaction _dbTransaction)
        {
            string query = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    if (_dbTransaction.IPRemoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {

                        // TRUNCATE is sent through the Update call and its code is returned
                        // directly; this object's property values play no part.
                        query = "TRUNCATE TABLE " + m_TableName;
                        return _dbTransaction.IPRemoteDB.Update(query);
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " Delete> IpRemoteDB non connecté !!!");
                        return ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Delete> Pas d'attribut définissant l'object dans la DB !!!");
                    return ReturnCode.NOT_OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }
        #endregion

        #region Load et seL*j

        public List<T> FillObjects(SqlDataReader _reader, bool _SetWasChanged)
        {
            // Wraps the abortable version with an abort object from DAFactory, destroyed in
            // finally. If creating the abort object fails, the result is null rather than an empty
            // list.
            List<T> returnValue = null;
            IDAAbortObject abortObject = null;

            try
            {
                abortObject = DAFactory.Instance.CreateIDAAbortObject("DataObjectBase");
                returnValue = FillObjects(_reader, _SetWasChanged, ref abortObject);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (abortObject != null)
                {
                    DAFactory.Instance.Destroy(abortObject);
                    abortObject = null;
                }
            }
            return returnValue;
        }
        public List<T> FillObjects(SqlDataReader _reader, bool _SetWasChanged, ref IDAAbortObject _AbortObject)
        {
            U dataObject = default(U);
            List<T> returnValue = new List<T>();

            try
            {
                // Read is called before Interupt is tested, so when the abort is seen, one more
                // row has been consumed but not added. Each row becomes a new U filled through the
                // interface method, and the caller's flag decides WasChanged. An exception stops
                // the loop and the rows read so far are returned.
                while (_reader.Read() && !_AbortObject.Interupt)
                {
                    dataObject = new U();
                    ((IDAPrivateDataObject<T>)dataObject).SetFieldValue(_reader, _SetWasChanged);
                    returnValue.Add(dataObject);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        [Obsolete("Use the same method name with ref to improve performance")]
        public void SetFieldValue(SqlDataReader _reader, bool _SetWasChanged)
        {
            // Each call starts with no column map, so FillFieldInfos rebuilds it. The ref overload
            // lets a caller keep one map across rows.
            DataObjectBaseBinding[] fieldInfos = null;
            this.SetFieldValue(_reader, _SetWasChanged, ref fieldInfos);
        }

        public void SetFieldValue(SqlDataReader _reader, bool _SetWasChanged, ref DataObjectBaseBinding[] fieldInfos)
        {
            try
            {
                // The cast through object to T succeeds only when the concrete class implements T;
                // otherwise the exception is logged and nothing is set.
                this.SetFieldValue(
                    (T)(object)this,      // on cast l'injection de dépendance en un objet IpdDataObjectXXX
                    _reader,
                    _SetWasChanged,
                    ref fieldInfos);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        protected virtual void SetFieldValue(T _dataObject, SqlDataReader _reader, bool _SetWasChanged, ref DataObjectBaseBinding[] fieldInfos)
        {
            int i = 0;
            try
            {
                if (_reader != null)
                {
                    // All column values of the current row are read at once into fi, and later
                    // steps index into that array. The map in fieldInfos is rebuilt only when it
                    // is missing or its length differs from the column count.
                    object[] fi = new object[_reader.FieldCount];
                    _reader.GetValues(fi);
                    if (fieldInfos == null || fieldInfos.Length != _reader.FieldCount)
                    {
                        fieldInfos = FillFieldInfos(_reader);
                    }
                    //Traitement des objets issues de la requete
                    for (i = 0; i < _reader.FieldCount; i++)
                    {
                        try
                        {
                            // A column with no matching property has a null slot in the map. The
                            // exception it raises is caught for that column alone, logged with the
                            // column name, and the remaining columns are still processed.
                            DataObjectBaseBinding bindingProperties = fieldInfos[i];
                            if (bindingProperties.FieldDBNameAttribute != null)       // on évite de prendre les attributs de la ipdataobject parent
                            {
                                object lhsField = GetPropertyByDataObjectBaseBinding(bindingProperties, _dataObject);
                                if (lhsField != null && lhsField is IData)  // vérification de type cad val appartient au DO etendu de IData: Integer, Float etc...
                                {
                                    // The value is stored according to the kind of IData. A DB
                                    // NULL only sets IsNull, and enum data takes the raw value.
                                    // Object data converts through FromDBMethod on the object
                                    // returned by GetValueFromDBMethod, then clears IsNull.
                                    // Primitive data converts by type name. An IData of none of
                                    // these kinds keeps its value.
                                    if (_reader.IsDBNull(i))
                                        ((IData)lhsField).IsNull = true;
                                    else if (lhsField is IDataEnum)
                                    {
                                            ((IData)lhsField).ValueObject = fi[i];
                                    }
                                    else if (lhsField is IDataObject)
                                    {
                                        try
                                        {
                                            object value = ((IDataObject)lhsField).GetValueFromDBMethod();
                                            if (value != null)
                                            {
                                                if (value is IDataObjectDB || value is IDataObjectCompliant)
                                                {
                                                    ((IDataObjectDB)value).FromDBMethod(fi[i]);
                                                    ((IData)lhsField).IsNull = false;
                                                }
                                            }
                                    
                                        }
                                        catch (Exception ex)
                                        {
                                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                                        }
                                    }
                                    else if (lhsField is IDataPrimitif)
                                    {
                                        try
                                        {
                                            // Conversion is chosen by the full type name of the
                                            // wrapped value, and Convert accepts any convertible
                                            // DB type, e.g. a decimal 2.5 to Single 2.5. The
                                            // unsigned cases unbox instead: the DB value must be
                                            // an int or a short and is reinterpreted, so -1 stored
                                            // as int becomes 4294967295 and -1 stored as short
                                            // becomes 65535. Other types receive the raw value.
                                            switch (((IData)lhsField).Type.ToString())
                                            {
                                                case "System.Single":
                                                    ((IData)lhsField).ValueObject = Convert.ToSingle(fi[i]);
                                                    break;
                                                case "System.Char":
                                                    ((IData)lhsField).ValueObject = Convert.ToChar(fi[i]);
                                                    break;
                                                case "System.int":
                                                case "System.Int32":
                                                    ((IData)lhsField).ValueObject = Convert.ToInt32(fi[i]);
                                                    break;
                                                case "System.UInt32":
                                                    ((IData)lhsField).ValueObject = (uint)(int)fi[i];
                                                    break;
                                                case "System.UInt16":
                                                    ((IData)lhsField).ValueObject = (ushort)(short)fi[i];
                                                    break;
                                                case "System.Int16":
                                                    ((IData)lhsField).ValueObject = Convert.ToInt16(fi[i]);
                                                    break;
                                                case "System.Byte":
                                                    ((IData)lhsField).ValueObject = Convert.ToByte(fi[i]);
                                                    break;
                                                default:
                                                try
                                                {
                                                    ((IData)lhsField).ValueObject = fi[i];
                                                }
                                                catch(Exception ex)
                                                {
                                                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                                                }
                                                    break;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                                        }
                                    }

                                    // With _SetWasChanged false, the flag is cleared after the
                                    // assignment, so a freshly loaded object looks unmodified.
                                    // With true, whatever the setter did to the flag is kept.
                                    if (!_SetWasChanged)
                                        ((IData)lhsField).WasChanged = false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex, "Fail to set Property " + _reader.GetName(i) + " in IpdDataObject." + m_TableName + " class");
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Maps each reader column, by name, to the binding with the same DB field name; the
        /// dictionary uses its default comparer, so the case must match. A column with no binding
        /// leaves a null slot and a plain log entry. Example: columns Id, Name and Extra, with
        /// Extra unbound, give [Id binding, Name binding, null].
        /// </summary>
        private DataObjectBaseBinding[] FillFieldInfos(SqlDataReader _reader)
        {
            DataObjectBaseBinding[] fieldInfos = new DataObjectBaseBinding[_reader.FieldCount];

            for (int i = 0; i < _reader.FieldCount; i++)
            {
                string name = _reader.GetName(i);
                DataObjectBaseBinding myBinding;
                if (DBPropertiesBinding.TryGetValue(name, out myBinding))
                {
                    fieldInfos[i] = myBinding;
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Property " + name + " missing in IpdDataObject." + m_TableName + " class");
                }
            }

            return fieldInfos;
        }

        public virtual ReturnCodeGeneric<string> GetDbFieldForQuery(bool _withNoUpdatable = true)
        {
            // Lists the bracketed names of DB columns, skipping identity columns, and skipping
            // non-updatable columns unless _withNoUpdatable is true. A column is listed only when
            // its property holds an IData. Example: A and B updatable and C not give " [A], [B]"
            // with false and " [A], [B], [C]" with true. An empty list returns NOT_OK with an
            // empty string.
            object obj = null;
            bool ErrorGetDbField = false;
            StringBuilder retcreate = null;     // Contient un StringBuilder comprenant les Champs de ma DataBase
            PropertyInfo propertyInfo = null;
            FieldDBNameAttribute fieldDBName = null;

            ReturnCodeGeneric<string> returnValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, string.Empty);
            try
            {
                if (!string.IsNullOrEmpty(m_TableName) && m_TableName != "NO_TABLE")
                {
                    retcreate = new StringBuilder();
                    Dictionary<string, DataObjectBaseBinding>.Enumerator enumDicPropertiesBinding = DBPropertiesBinding.GetEnumerator();
                    while (!ErrorGetDbField && enumDicPropertiesBinding.MoveNext())
                    {
                        propertyInfo = enumDicPropertiesBinding.Current.Value.PropertyInfo;

                        fieldDBName = enumDicPropertiesBinding.Current.Value.FieldDBNameAttribute;
                        if (fieldDBName != null && fieldDBName.ExistInDB)
                        {
                            if (fieldDBName.Updatable || _withNoUpdatable)
                            {
                                 if (!fieldDBName.IsIdentity)
                                 {
                                    obj = GetPropertyByPropertyInfo(propertyInfo, this);
                                    if (obj is IData)
                                    {
                                        retcreate.Append((retcreate.Length == 0 ? " [" : ", [") + fieldDBName.FieldName + "]");
                                    }

                                 }
                            }
                        }
                    }
                    enumDicPropertiesBinding.Dispose();

                    if (retcreate.Length > 0)
                    {
                        returnValue.ReturnCode = ReturnCode.OK;
                        returnValue.ReturnValue = retcreate.ToString();
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            return returnValue;
        }

        /// <summary>   
        /// Crée une Liste de tous les fields étant une Primary Key du DataObject
        /// </summary>
        /// <param name="_type">
        /// Precise le type de créaton que l'utilisateur souhaite
        ///          Any >> tous les champs
        ///          Primary >> que les PK
        /// </param>
        /// <param name="_nbField">Nombre de champs ajoutés à la liste</param>
        protected virtual string CreateListField(TypeField _type, out int _nbField)
        {
            // Operator precedence makes the condition read as (primary key test) or Any. With Any
            // every DB binding is counted and listed, with Primary only the primary keys, and with
            // Secondary nothing. Example: key Id plus column Name give "[Id]" and 1 for Primary,
            // and "[Id], [Name]" and 2 for Any.
            _nbField = 0;
            bool isFirst = false;     // permet de tester le premier passage
            StringBuilder retcreate = new StringBuilder();      // Contient un StringBuilder comprenant les Champs de ma DataBase

            try
            {
                #region Boucle Foreach
                Dictionary<string, DataObjectBaseBinding>.Enumerator enumDicPropertiesBinding = DBPropertiesBinding.GetEnumerator();
                while (enumDicPropertiesBinding.MoveNext())
                {
                    PropertyInfo propertyInfo = enumDicPropertiesBinding.Current.Value.PropertyInfo;

                    FieldDBNameAttribute fieldDBName = enumDicPropertiesBinding.Current.Value.FieldDBNameAttribute;
                    if (fieldDBName != null && fieldDBName.IsPrimaryKey && (_type == TypeField.Primary || _type == TypeField.Any) || _type == TypeField.Any)
                    {
                        _nbField++;
                        if (isFirst == true)
                        {
                            retcreate.Append(", [" + fieldDBName.FieldName + "]");
                        }
                        else
                        {
                            retcreate.Append("[" + fieldDBName.FieldName + "]");
                            isFirst = true;
                        }
                    }
                }
                enumDicPropertiesBinding.Dispose();
                #endregion
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retcreate.ToString();
        }

        /// <summary>
        /// Vérifie que la primary key du dataobject sont null
        /// </summary>
        protected bool IsPKNull(out bool _IsIdentity, out int _NbPK)
        {
            // Returns true when any primary key property holds a null IData. _IsIdentity reports
            // whether any key is an identity, and _NbPK counts the keys. A class with no primary
            // key gives false with a count of 0.
            _NbPK = 0;
            _IsIdentity = false;
            bool _ret = false;

            try
            {
                PropertyInfo propertyInfo;

                Dictionary<string, DataObjectBaseBinding>.Enumerator enumDicPropertiesBinding = DBPropertiesBinding.GetEnumerator();
                // The loop visits every PK, so _NbPK is the full count even when one of them is
                // null: with 3 PKs and the first one null, it returns true with _NbPK = 3.
                while (enumDicPropertiesBinding.MoveNext())
                {
                    propertyInfo = enumDicPropertiesBinding.Current.Value.PropertyInfo;

                    FieldDBNameAttribute fieldDBName = enumDicPropertiesBinding.Current.Value.FieldDBNameAttribute;
                    if (fieldDBName != null && fieldDBName.IsPrimaryKey)
                    {
                        _NbPK++;
                        if (fieldDBName.IsIdentity == true)
                            _IsIdentity = true;

                        object value = GetPropertyByPropertyInfo(propertyInfo, this);
                        if (value != null && value is IData)
                        {
                            _ret = _ret || ((IData)value).IsNull;
                        }
                    }
                }
                enumDicPropertiesBinding.Dispose();

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return _ret;
        }

        private bool IsPKNull()
        {
            bool bDummy; int iDummy;
            return this.IsPKNull(out bDummy, out iDummy);
        }

        protected bool IsSecondaryPKNull(out int _NbSecondaryPK)
        {
            // Stops at the first secondary key found null, so _NbSecondaryPK then counts only the
            // keys seen so far. Example: with secondary keys A, B, C in enumeration order and B
            // null, it returns true with 2. With all keys set it returns false and the full count;
            // with none, false and 0.
            _NbSecondaryPK = 0;
            bool _ret = false;

            try
            {
                PropertyInfo propertyInfo;

                Dictionary<string, DataObjectBaseBinding>.Enumerator enumDicPropertiesBinding = DBPropertiesBinding.GetEnumerator();
                while (!_ret && enumDicPropertiesBinding.MoveNext())
                {
                    propertyInfo = enumDicPropertiesBinding.Current.Value.PropertyInfo;

                    FieldDBNameAttribute fieldDBName = enumDicPropertiesBinding.Current.Value.FieldDBNameAttribute;
                    if (fieldDBName != null && fieldDBName.IsSecondaryKey)
                    {
                        _NbSecondaryPK++;

                        object value = GetPropertyByPropertyInfo(propertyInfo, this);
                        if (value != null && value is IData)
                        {
                            _ret = ((IData)value).IsNull;
                        }
                    }
                }

                enumDicPropertiesBinding.Dispose();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return _ret;
        }

        private bool IsSecondaryPKNull()
        {
            int iDummy;
            return this.IsSecondaryPKNull(out iDummy);
        }
        #endregion

        #region Surcharge d'opérateurs

        public static bool operator ==(DataObjectBase<T, U> _obj1, DataObjectBase<T, U> _obj2)
        {
            // Null checks go through object casts so the operators do not call themselves. Two
            // nulls are equal, a single null is unequal, and otherwise Equals decides.
            if ((object)_obj1 != null && (object)_obj2 != null)
                return _obj1.Equals((object)_obj2);
            else
                return ((object)_obj1 == null && (object)_obj2 == null);
        }

        public static bool operator !=(DataObjectBase<T, U> _obj1, DataObjectBase<T, U> _obj2)
        {
            // The exact negation of == for every combination of null and non-null operands.
            if ((object)_obj1 != null && (object)_obj2 != null)
                return !_obj1.Equals((object)_obj2);
            else
                return ((object)_obj1 != null || (object)_obj2 != null);
        }
        #endregion operators

        #region Helper Methodes

        protected object GetPropertyByPropertyInfo(PropertyInfo _PropertyInfo, object _Target)
        {
            // The lookup key is the property name, while DBPropertiesBinding is keyed by DB field
            // name. So the compiled getter is used only when the two names coincide; otherwise the
            // getter is invoked by reflection. Either way _Target is the object read, and failures
            // are logged and give null.
            object returnValue = null;

            try
            {
                if (_PropertyInfo != null)
                {
                    DataObjectBaseBinding myDataObjectBaseBinding;
                    if (DBPropertiesBinding.TryGetValue(_PropertyInfo.Name, out myDataObjectBaseBinding))
                    {
                        returnValue = GetPropertyByDataObjectBaseBinding(myDataObjectBaseBinding, _Target);
                    }
                    else
                    {
                        returnValue = _PropertyInfo.GetGetMethod().Invoke(_Target, null);
                    }
                }                
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        protected object GetPropertyByDataObjectBaseBinding(DataObjectBaseBinding _DataObjectBaseBinding)
        {
            // Reads the bound property from this object, using the compiled getter when one exists
            // and reflection otherwise. If that read throws, reflection is tried once more before
            // giving up with null.
            object returnValue = null;

            try
            {   
                if (_DataObjectBaseBinding.GetPropertiesDelegate != null)
                {
                    returnValue = _DataObjectBaseBinding.GetPropertiesDelegate(this);
                }
                else
                {
                    returnValue = _DataObjectBaseBinding.PropertyInfo.GetValue(this, null);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                try
                {
                    returnValue = _DataObjectBaseBinding.PropertyInfo.GetValue(this, null);
                }
                catch (Exception ex2)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return returnValue;
        }

        private object GetPropertyByDataObjectBaseBinding(DataObjectBaseBinding _DataObjectBaseBinding, object _Target)
        {
            // When the target is a DataObjectBase<T, U>, this dispatches to the target's own
            // protected overload, so the getter runs against the target rather than this object.
            // Any other target is read through the property's public getter.
            object returnValue = null;

            try
            {
                DataObjectBase<T, U> dataObjectBase = _Target as DataObjectBase<T, U>;
                if ((object)dataObjectBase != null)
                {
                    returnValue = dataObjectBase.GetPropertyByDataObjectBaseBinding(_DataObjectBaseBinding);
                }
                else
                {
                    returnValue = _DataObjectBaseBinding.PropertyInfo.GetGetMethod().Invoke(_Target, null);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }
        #endregion
    }
}
