/*
 * Maps CdmManaging, WatchDogManaging and SourceItemID as wrapped fields on a DataObjectBase
 * subclass. The binding dictionaries and table name are kept in static fields shared by all
 * instances.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
	using System;

	[Serializable]
	[TableDBName("CdmManagement")]
	public class CdmManagement : DataObjectBase
	{
		#region Constructeur

		/// <summary>
		/// Passes "CdmManagement", the same string the TableDBName attribute carries, plus two zero
		/// arguments.
		/// </summary>
		public CdmManagement():base("CdmManagement", 0, 0)
		{
		}
		#endregion
		#region Pour le data Binding

		/// <summary>
		/// Assigning through any instance replaces the dictionary for the whole class; it starts
		/// null.
		/// </summary>
		internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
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
		internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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
		/// <summary>
		/// Static backing, so every CdmManagement sees the same table name.
		/// </summary>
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
		#endregion

		#region CdmManaging

		[FieldDBName(true, "CdmManaging", false,true, false, false, false)]
		public DataPrimitif<Int32> CdmManaging
		{
			get{return this.m_CdmManaging;}
		}
		protected DataPrimitif<Int32> m_CdmManaging = new DataPrimitif<Int32>();

		#endregion

		#region WatchDogManaging

		[FieldDBName(true, "WatchDogManaging", false,true, false, false, false)]
		public DataPrimitif<DateTime> WatchDogManaging
		{
			get{return this.m_WatchDogManaging;}
		}
		protected DataPrimitif<DateTime> m_WatchDogManaging = new DataPrimitif<DateTime>();

		#endregion

		#region SourceItemID

		/// <summary>
		/// SourceItemID is the only field here with the third and sixth FieldDBName flags set. The
		/// other two fields set only the fourth.
		/// </summary>
		[FieldDBName(true, "SourceItemID", true,false, false, true, false)]
		public DataPrimitif<Int32> SourceItemID
		{
			get{return this.m_SourceItemID;}
		}
		protected DataPrimitif<Int32> m_SourceItemID = new DataPrimitif<Int32>();

		#endregion


		#region Methode public

		public override byte[] ToByte()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(params byte[] _ByteData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		#region Variables

		/// <summary>
		/// Storage behind the overrides above, held once for the class rather than per object.
		/// </summary>
		static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		static string s_TableName = "";

		
		#endregion
	}
}
