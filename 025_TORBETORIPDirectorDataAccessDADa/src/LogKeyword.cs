/*
 * Maps one LogKeyWord row holding a log id, a keyword id and a Num byte, each wrapped in a
 * DataPrimitif, onto the shared data-object base class.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable]
	[TableDBName("LogKeyWord")]
	class LogKeyword :
		DataObjectBase<IDALogKeyword,
		LogKeyword>,
		IDALogKeyword
	{

		/// <summary>
		/// The binding and table-name overrides read and write static fields, so every LogKeyword
		/// instance shares one set; a value set through any instance is seen by all, and each
		/// starts as null or empty.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get
			{
				return s_PropertiesBinding;
			}
			set
			{
				s_PropertiesBinding = value;
			}

		}

		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get
			{
				return s_DBPropertiesBinding;
			}
			set
			{
				s_DBPropertiesBinding = value;
			}

		}

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		public override string TableName
		{
			get
			{
				return s_TableName;
			}
			set
			{
				s_TableName = value;
			}

		}

		private static string s_TableName = string.Empty;

		[FieldDBName(true, "LogID", true, false, false, false, true)]
		public
				  DataPrimitif<int> LogID
		{
			get { return m_logId; }
		}

		[FieldDBName(true, "KWID", true, false, false, false, true)]
		public
				  DataPrimitif<int> KWID
		{
			get { return m_kwId; }
		}

		[FieldDBName(true, "Num", false, false, false, false, true)]
		public
				  DataPrimitif<byte> Num
		{
			get { return m_num; }
		}

		/// <summary>
		/// The wrappers are created along with the object, so the read-only properties never return
		/// null.
		/// </summary>
		DataPrimitif<int> m_logId = new DataPrimitif<int>();
		DataPrimitif<int> m_kwId = new DataPrimitif<int>();
		DataPrimitif<byte> m_num = new DataPrimitif<byte>();
	}
}
