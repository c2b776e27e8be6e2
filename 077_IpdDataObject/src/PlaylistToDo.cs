/*
 * Carries one PlaylistToDo row with three integer fields: its ID, an asset item id and the id of a
 * playlist to update. The values sit in per-instance DataPrimitif holders exposed by getter-only
 * properties, while the binding dictionaries and table name are static and shared by every
 * instance.
 */
using System;
using System.Collections.Generic;

using RenlaNix;




namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	[Serializable, TableDBName("PlaylistToDo")]
	public class PlaylistToDo : DataObjectBase
	{
		/// <summary>
		/// Starts null and is set only through PropertiesBinding; because it is static, one
		/// assignment applies to all PlaylistToDo objects.
		/// </summary>
		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		/// <summary>
		/// Empty by default, and static, so a change through TableName affects every instance.
		/// </summary>
		private static String s_TableName = "";
		public override String TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}



		/// <summary>
		/// ID's FieldDBName arguments differ from those of AssetItemID and PlaylistIDToUpdate only
		/// in the third and fifth positions, which are true here and false there.
		/// </summary>
		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<Int32> ID
		{
			get
			{
				return m_ID;
			}
		}

		[FieldDBName(true, "AssetItemID", false, false, false, false, true)]
		public DataPrimitif<Int32> AssetItemID
		{
			get
			{
				return m_AssetItemID;
			}
		}

		[FieldDBName(true, "PlaylistIDToUpdate", false, false, false, false, true)]
		public DataPrimitif<Int32> PlaylistIDToUpdate
		{
			get
			{
				return m_PlaylistIDToUpdate;
			}
		}

		//-----------------------------------
		// Variables internes
		//-----------------------------------
		protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_AssetItemID = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_PlaylistIDToUpdate = new DataPrimitif<Int32>();
		//-----------------------------------



        public PlaylistToDo()
            : base("PlaylistToDo")
        {
           
        }



		#region operator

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
