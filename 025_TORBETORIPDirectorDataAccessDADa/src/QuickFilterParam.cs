using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Data object for one row of QuickFilterParam. Its Name is matched in queries as the
	/// placeholder "@@" followed by the name.
	/// </summary>
	[Serializable()]
	[TableDBName("QuickFilterParam")]
	internal class QuickFilterParam : DataObjectBase<IDAQuickFilterParam, QuickFilterParam>, IDAQuickFilterParam
	{
		#region Attributes

		#region Property binding

		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
		{
			get
			{
				return QuickFilterParam.s_PropertiesBinding;
			}
			set
			{
				QuickFilterParam.s_PropertiesBinding = value;
			}
		}

		private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		/// <summary>
		/// Correspondance between pro/tdMetadata6 properties and DB metadata
		/// </summary>
		public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
		{
			get
			{
				return QuickFilterParam.s_DBPropertiesBinding;
			}
			set
			{
				QuickFilterParam.s_DBPropertiesBinding = value;
			}
		}

		private static String s_TableName = String.Empty;
		public override String TableName
		{
			get
			{
				return QuickFilterParam.s_TableName;
			}
			set
			{
				QuickFilterParam.s_TableName = value;
			}
		}

		#endregion


		#region Properties

		/// <summary>
		/// ID and QuickFilterID carry key flags. QuickFilterData looks up parameters by setting
		/// QuickFilterID.
		/// </summary>
		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<Int32> ID
		{
			get
			{
				return m_ID;
			}
		}

		[FieldDBName(true, "QuickFilterID", true, false, false, false, true)]
		public DataPrimitif<Int32> QuickFilterID
		{
			get
			{
				return m_QuickFilterID;
			}
		}

		/// <summary>
		/// Name attribute
		/// </summary>
		[FieldDBName(true, "Name", false, false, false, false, true)]
		public DataPrimitif<String> Name
		{
			get
			{
				return m_Name;
			}
		}

		/// <summary>
		/// Display attribute (Display name)
		/// Localisable attribute
		/// </summary>
		[FieldDBName(true, "Display", false, false, false, false, true)]
		public DataPrimitif<String> Display
		{
			get
			{
				return m_Display;
			}
		}

		/// <summary>
		/// 0 - String : the value to enter will be put in the query by adding " marks, and adding " and " if a condition is already present in the query
		/// 1 - Boolean : the value to enter will be replaced by 1 or 0 in the query, and added with " and " if a condition is already present in the query
		/// 2 - Datetime : the value to enter will be put in the query by adding " marks, and adding " and " if a condition is already present in the query
		/// 3 - Int : the value to enter will be replaced as it is in the query, and added with " and " if a condition is already present in the query
		/// </summary>
		[FieldDBName(true, "Type", false, false, false, false, true)]
		public DataPrimitif<Int16> Type
		{
			get
			{
				return m_Type;
			}
		}

		#endregion

		#region Internal attributes

		protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_QuickFilterID = new DataPrimitif<Int32>();
		protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
		protected DataPrimitif<String> m_Display = new DataPrimitif<String>();
		protected DataPrimitif<Int16> m_Type = new DataPrimitif<Int16>();

		#endregion


		#endregion

		#region Ctor

		public QuickFilterParam()
			: base("QuickFilterParam", 0, 0)
		{
		}

		#endregion
	}
}
