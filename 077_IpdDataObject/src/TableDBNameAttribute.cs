/*
 * Class attribute carrying a table name, set once by the constructor and only read afterwards.
 */
using System;

namespace IpdDataObject {
	[Serializable]
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class TableDBNameAttribute : Attribute {
		string m_TableName;
		public string TableName { get { return m_TableName; } }
		public TableDBNameAttribute(string _tableName) {
			m_TableName = _tableName;
		}
	}
}
