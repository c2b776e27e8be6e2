using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Attribut for property of infraDataObject, to indicates fieldname + primarykey + nullable
    /// </summary>
    [Serializable()]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    class FieldDBNameAttribute : Attribute
    {
        private Boolean m_ExistInDB;
        /// <summary>
        /// Field exist in data base
        /// </summary>
        public Boolean ExistInDB
        {
            get { return m_ExistInDB; }
        }


        private String m_FieldName;
        /// <summary>
        /// Field name in Data base
        /// </summary>
        public String FieldName
        {
            get { return m_FieldName; }
            set { m_FieldName = value; }
        }


        private Boolean m_Primary;
        public Boolean IsPrimaryKey
        {
            get { return m_Primary; }
            set { m_Primary = value; }
        }


        private Boolean m_Nullable;
        public Boolean IsNullable
        {
            get { return m_Nullable; }
            set { m_Nullable = value; }
        }

        private Boolean m_Identity;
        public Boolean IsIdentity
        {
            get { return m_Identity; }
        }

        private Boolean m_IsSecondaryKey;
        public Boolean IsSecondaryKey
        {
            get { return m_IsSecondaryKey; }
        }

        private bool m_UseInToString;
        /// <summary>
        /// Use this Field in To String of object
        /// </summary>
        public Boolean UseInToString
        {
            get { return m_UseInToString; }
        }

        private Boolean m_Updatable;
        /// <summary>
        /// Indicates if the field can be updated
        /// </summary>
        public Boolean Updatable
        {
            get { return m_Updatable; }
        }

        /// <summary>
        /// Stays true unless the nine-argument constructor sets it otherwise.
        /// </summary>
        private Boolean m_UseCache=true;
        /// <summary>
        /// Indicates if the field uses the cache
        /// </summary>
        public Boolean UseCache
        {
            get { return m_UseCache; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_fieldName">Field Name</param>
        public FieldDBNameAttribute(bool _ExistInDB, String _fieldName = "", Boolean _primary = false, Boolean _nullableOrWithDefaultValue = false, Boolean _identity = false, Boolean _IsSecondaryKey = false, Boolean _UseInToString = false)
            : this(_ExistInDB, _fieldName, _primary, _nullableOrWithDefaultValue, _identity, _IsSecondaryKey, _UseInToString, true)
        { }

        /// <summary>
        /// The shorter constructors default Updatable and UseCache to true.
        /// </summary>
        public FieldDBNameAttribute(bool _ExistInDB, String _fieldName, Boolean _primary, Boolean _nullableOrWithDefaultValue, Boolean _identity, Boolean _IsSecondaryKey, Boolean _UseInToString, Boolean _Updatable)
            : this(_ExistInDB, _fieldName, _primary, _nullableOrWithDefaultValue, _identity, _IsSecondaryKey, _UseInToString, _Updatable,true)
        { }

        public FieldDBNameAttribute(bool _ExistInDB, String _fieldName, Boolean _primary, Boolean _nullableOrWithDefaultValue, Boolean _identity, Boolean _IsSecondaryKey, Boolean _UseInToString, Boolean _Updatable, Boolean _UseCache)
        {
            this.m_ExistInDB = _ExistInDB;
            this.m_FieldName = _fieldName;
            this.m_Primary = _primary;
            this.m_Nullable = _nullableOrWithDefaultValue;
            this.m_Identity = _identity;
            this.m_IsSecondaryKey = _IsSecondaryKey;
            this.m_UseInToString = _UseInToString;
            this.m_Updatable = _Updatable;
            this.m_UseCache = _UseCache;
        }

        /// <summary>
        /// Name-first form: the field is in the database unless its name is empty or "." (fields held in memory only).
        /// </summary>
        public FieldDBNameAttribute(String _fieldName, Boolean _primary = false, Boolean _nullable = false, Boolean _IsSecondaryKey = false, Boolean _identity = false, Boolean _UseInToString = false, Boolean _Updatable = true)
            : this(!string.IsNullOrEmpty(_fieldName) && _fieldName != ".", _fieldName, _primary, _nullable, _identity, _IsSecondaryKey, _UseInToString, _Updatable)
        { }

        #region Named forms (other spellings of the same flags)
        public Boolean SaveField { get { return m_ExistInDB; } set { m_ExistInDB = value; } }
        public String PropertyName { get { return m_FieldName; } set { m_FieldName = value; m_ExistInDB = true; } }
        public String DBName { get { return m_FieldName; } set { m_FieldName = value; m_ExistInDB = true; } }
        public String dbName { get { return m_FieldName; } set { m_FieldName = value; m_ExistInDB = true; } }
        public Boolean PrimaryKey { get { return m_Primary; } set { m_Primary = value; } }
        /// <summary>Where a class names its fields with PropertyName, Key marks a column of the table (false for a field held in memory only) and CanUseForSearch its key, by which a row is loaded, saved and deleted.</summary>
        public Boolean Key { get { return m_ExistInDB; } set { m_ExistInDB = value; } }
        public Boolean IsKey { get { return m_Primary; } set { m_Primary = value; } }
        public Boolean isKey { get { return m_Primary; } set { m_Primary = value; } }
        public Boolean NullAuthorized { get { return m_Nullable; } set { m_Nullable = value; } }
        public Boolean DbNullable { get { return m_Nullable; } set { m_Nullable = value; } }
        public Boolean isNullable { get { return m_Nullable; } set { m_Nullable = value; } }
        public Boolean Mandatory { get { return !m_Nullable; } set { m_Nullable = !value; } }
        /// <summary>A field with a default value (or one that may be null) counts as nullable, as in the constructors.</summary>
        public Boolean DefaultValueAvailable { get { return m_Nullable; } set { m_Nullable |= value; } }
        public Boolean CanBeNul { get { return m_Nullable; } set { m_Nullable |= value; } }
        public Boolean AutoInc { get { return m_Identity; } set { m_Identity = value; } }
        public Boolean IsID { get { return m_Identity; } set { m_Identity = value; } }
        public Boolean isPkIdentity { get { return m_Identity; } set { m_Identity = value; } }
        public Boolean CanUseForSearch { get { return m_Primary; } set { m_Primary = value; } }
        public Boolean CanUpdate { get { return m_Updatable; } set { m_Updatable = value; } }
        public Boolean ReadOnly { get { return !m_Updatable; } set { m_Updatable = !value; } }
        public Boolean IsReadOnly { get { return !m_Updatable; } set { m_Updatable = !value; } }
        public Boolean isReadOnly { get { return !m_Updatable; } set { m_Updatable = !value; } }
        /// <summary>Flags that the data layer keeps but does not act on.</summary>
        public Boolean isEditable { get; set; }
        public Boolean StaticAsset { get; set; }
        public Boolean Tracking { get; set; }
        public Boolean PropertyChangedCall { get; set; }
        public Boolean WsdlIgnore { get; set; }
        public Boolean IsFilterParameter { get; set; }
        public Boolean UsedForClone { get; set; }
        #endregion

        /// <summary>
        /// The default is not in the database, has no name, is nullable, and is neither a key nor
        /// an identity.
        /// </summary>
        public FieldDBNameAttribute()
            : this(false, String.Empty, false, true, false, false, false)
        { }
    }
}
