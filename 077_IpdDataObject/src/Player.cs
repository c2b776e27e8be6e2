/*
 * Describes a row of the Player table: an ID, a name, an MSUnsync byte, and two groups of list ID,
 * position and type fields, each a read-only property over a DataPrimitif field. Each FieldDBName
 * attribute names a column that matches its property. Only the parameterless constructor exists,
 * so values are set through the wrappers that the properties return.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	[Serializable]
	[TableDBName("Player")]
	public class Player : DataObjectBase
	{
		#region Attributs

		/// <summary>
		/// Static backing fields mean every Player instance shares these two binding dictionaries,
		/// which start null until assigned through these overrides.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get
			{
				return Player.s_PropertiesBinding;
			}
			set
			{
				Player.s_PropertiesBinding = value;
			}
		}

		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get
			{
				return Player.s_DBPropertiesBinding;
			}
			set
			{
				Player.s_DBPropertiesBinding = value;
			}
		}

		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = "";


		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<int> ID
		{
			get { return m_ID; }
		}
		[FieldDBName(true, "Name", false, true, false, false, true)]
		public DataPrimitif<string> Name
		{
			get { return m_Name; }
		}
		[FieldDBName(true, "MSListID", false, true, false, false, false)]
		public DataPrimitif<int> MSListID
		{
			get { return m_MSListID; }
		}
		[FieldDBName(true, "MSListPos", false, true, false, false, false)]
		public DataPrimitif<byte> MSListPos
		{
			get { return m_MSListPos; }
		}
		[FieldDBName(true, "MSListType", false, true, false, false, false)]
		public DataPrimitif<byte> MSListType
		{
			get { return m_MSListType; }
		}
		[FieldDBName(true, "MSUnsync", false, true, false, false, false)]
		public DataPrimitif<byte> MSUnsync
		{
			get { return m_MSUnsync; }
		}
		[FieldDBName(true, "FillKeyID", false, true, false, false, false)]
		public DataPrimitif<int> FillKeyID
		{
			get { return m_FillKeyID; }
		}
		[FieldDBName(true, "FillKeyPos", false, true, false, false, false)]
		public DataPrimitif<byte> FillKeyPos
		{
			get { return m_FillKeyPos; }
		}
		[FieldDBName(true, "FillKeyType", false, true, false, false, false)]
		public DataPrimitif<byte> FillKeyType
		{
			get { return m_FillKeyType; }
		}
		
		/// <summary>
		/// Each wrapper is created along with the instance, so the getters above have an object to
		/// return from the start.
		/// </summary>
		protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
		protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
		protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
		protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_MSUnsync = new DataPrimitif<byte>();
		protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();
		protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();

		#endregion

		#region Accesseurs

		/// <summary>
		/// Also static, so assigning TableName on any Player changes it for all of them; it starts
		/// as an empty string.
		/// </summary>
		public override string TableName
		{
			get
			{
				return Player.s_TableName;
			}
			set
			{
				Player.s_TableName = value;
			}
		}

		#endregion

		#region Constructeurs

		public Player()
			: base("Player", 0, 0)
		{
		}

		#endregion
		
		#region Fonctions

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
	
	}
}
