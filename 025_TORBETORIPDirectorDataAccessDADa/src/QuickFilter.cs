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
	/// Data object for one row of the QuickFilter table. QuickFilterData loads it by Guid.
	/// </summary>
	[Serializable()]
	[TableDBName("QuickFilter")]
	internal class QuickFilter : DataObjectBase<IDAQuickFilter, QuickFilter>, IDAQuickFilter
	{
		#region Attributes

		#region Property binding

		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
		{
			get
			{
				return QuickFilter.s_PropertiesBinding;
			}
			set
			{
				QuickFilter.s_PropertiesBinding = value;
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
				return QuickFilter.s_DBPropertiesBinding;
			}
			set
			{
				QuickFilter.s_DBPropertiesBinding = value;
			}
		}

		private static String s_TableName = String.Empty;
		public override String TableName
		{
			get
			{
				return QuickFilter.s_TableName;
			}
			set
			{
				QuickFilter.s_TableName = value;
			}
		}

		#endregion


		#region Properties

		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<Int32> ID
		{
			get
			{
				return m_ID;
			}
		}

		/// <summary>
		/// Guid attribute
		/// </summary>
		[FieldDBName(true, "Guid", false, false, false, true, true)]
		public DataPrimitif<Guid> Guid
		{
			get
			{
				return m_Guid;
			}
		}

		/// <summary>
		/// Name attribute (Display name)
		/// Localisable attribute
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
		/// Description attribute (Display description)
		/// Localisable attribute
		/// </summary>
		[FieldDBName(true, "Description", false, false, false, false, true)]
		public DataPrimitif<String> Description
		{
			get
			{
				return m_Description;
			}
		}

		/// <summary>
		/// Display preoperty - true or false if filter must be displayed
		/// </summary>
		[FieldDBName(true, "Display", false, false, false, false, true)]
		public DataPrimitif<Boolean> Display
		{
			get
			{
				return m_Display;
			}
		}

		#endregion

		#region Internal attributes

		protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
		protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
		protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
		protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
		protected DataPrimitif<Boolean> m_Display = new DataPrimitif<Boolean>();

		#endregion


		#endregion

		#region Ctor

		public QuickFilter()
			: base("QuickFilter", 0, 0)
		{
		}

		#endregion


		#region Override IDAQuickFilter

		/// <summary>
		/// Transform L'objet en tableaux de byte
		/// </summary>
		/// <returns></returns>
		public override byte[] ToByte()
		{
			// Every byte conversion method throws, so binary serialization is not available for
			// this type.
			throw (new Exception("The method or operation is not implemented."));
		}

		/// <summary>
		/// Methode qui transforme un tableau de byte en objet
		/// </summary>
		/// <param name="_ByteData"></param>
		/// <returns>
		/// Le nombre d element qui permette de redecouper l objet des son deformatage.
		/// Attention il doit etre l element 0 du tableau envoyé
		/// </returns>
		public override int FromByte(params byte[] _ByteData)
		{
			throw (new Exception("The method or operation is not implemented."));
		}

		/// <summary>
		/// Methode qui transforme un tableau de byte en objet
		/// </summary>
		/// <param name="_StartCounterSource"></param>
		/// <param name="_ByteData"></param>
		/// <returns></returns>
		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			throw (new Exception("The method or operation is not implemented."));
		}

		#endregion
	}
}
