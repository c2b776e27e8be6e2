/*
 * Property attribute recording how a property maps to a database column: whether it exists there,
 * its column name, and its key, nullability, identity, ToString, update and cache flags. All flags
 * sit in private fields. The read-only getters and the DB-prefixed settable properties are two
 * views of the same fields, and every constructor ends in the nine-argument one.
 */
using System;

namespace IpdDataObject {
	[Serializable]
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class FieldDBNameAttribute : Attribute {
		bool m_ExistInDB;
		bool m_Primary;
		bool m_Nullable;
		bool m_Identity;
		string m_FieldName;
		bool m_IsSecondaryKey;
		bool m_UseInToString;
		bool m_Updatable;
		/// <summary>
		/// Starts true, and every shorter constructor passes true, so only the nine-argument form
		/// can turn caching off.
		/// </summary>
		bool m_UseCache = true;

		public bool ExistInDB { get { return m_ExistInDB; } }
		public string FieldName { get { return m_FieldName; } }
		public bool IsPrimaryKey { get { return m_Primary; } }
		public bool IsNullable { get { return m_Nullable; } }
		public bool IsIdentity { get { return m_Identity; } }
		public bool IsSecondaryKey { get { return m_IsSecondaryKey; } }
		public bool UseInToString { get { return m_UseInToString; } }
		public bool Updatable { get { return m_Updatable; } }
		public bool UseCache { get { return m_UseCache; } }
		// the named-property form of the attribute: [FieldDBName(DBFieldBinding = true, DBName = "ID", ...)]
		public bool DBFieldBinding { get { return m_ExistInDB; } set { m_ExistInDB = value; } }
		public string DBName { get { return m_FieldName; } set { m_FieldName = value; } }
		public bool DBIsPrimaryKey { get { return m_Primary; } set { m_Primary = value; } }
		public bool DBIsAutoIncremented { get { return m_Identity; } set { m_Identity = value; } }
		public bool DBUpdated { get { return m_Updatable; } set { m_Updatable = value; } }
		public bool DBCompared { get { return m_IsSecondaryKey; } set { m_IsSecondaryKey = value; } }

		/// <summary>
		/// Parameters map by position, not by name: NotNull fills the nullable flag, IsReadOnly the
		/// secondary-key flag and selectable the ToString flag, while Updatable is fixed to true.
		/// For example, (true, "ID", true, false, true, false, true) marks an existing primary
		/// identity column shown in ToString.
		/// </summary>
		public FieldDBNameAttribute(bool HaveDataBase, String DBName = "", bool PrimaryKey = false, bool NotNull = true, bool IsIdentity = false, bool IsReadOnly = false, bool selectable = false)
			:this(HaveDataBase, DBName, PrimaryKey, NotNull, IsIdentity, IsReadOnly, selectable, true) {
		}

		public FieldDBNameAttribute(bool _ExistInDB, String _fieldName, bool _primary, bool _nullableOrWithDefaultValue, bool _identity, 
			bool _IsSecondaryKey, bool _UseInToString, bool _Updatable)
			: this(_ExistInDB, _fieldName, _primary, _nullableOrWithDefaultValue, _identity, _IsSecondaryKey, _UseInToString, _Updatable, true) {
		}

		public FieldDBNameAttribute(bool _ExistInDB, String _fieldName, bool _primary, bool _nullableOrWithDefaultValue, bool _identity, 
			bool _IsSecondaryKey, bool _UseInToString, bool _Updatable, bool _UseCache) {
			m_ExistInDB = _ExistInDB;
			m_FieldName = _fieldName;
			m_Primary = _primary;
			m_Nullable = _nullableOrWithDefaultValue;
			m_Identity = _identity;
			m_IsSecondaryKey = _IsSecondaryKey;
			m_UseInToString = _UseInToString;
			m_Updatable = _Updatable;
			m_UseCache = _UseCache;
		}

		/// <summary>
		/// Used when the attribute is written with named properties only; it starts as absent from
		/// the database, unnamed, nullable, updatable and cached.
		/// </summary>
		public FieldDBNameAttribute()
			: this(false, "", false, true, false, false, false, true) {
		}
	}
}
