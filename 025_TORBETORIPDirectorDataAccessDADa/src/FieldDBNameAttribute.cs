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
        }


        private Boolean m_Primary;
        public Boolean IsPrimaryKey
        {
            get { return m_Primary; }
        }


        private Boolean m_Nullable;
        public Boolean IsNullable
        {
            get { return m_Nullable; }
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
        public FieldDBNameAttribute(bool _ExistInDB, String _fieldName, Boolean _primary, Boolean _nullableOrWithDefaultValue, Boolean _identity, Boolean _IsSecondaryKey, Boolean _UseInToString)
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
        /// The default is not in the database, has no name, is nullable, and is neither a key nor
        /// an identity.
        /// </summary>
        public FieldDBNameAttribute()
            : this(false, String.Empty, false, true, false, false, false)
        { }
    }
}
