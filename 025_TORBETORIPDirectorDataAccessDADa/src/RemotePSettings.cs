/*
 * Data object for one channel configuration row of a machine. Its attributes map it to the
 * RemotePChannelConfig table, while the name it passes to the base constructor is RemotePSettings.
 * Apart from the constructor it declares no methods, only mapped properties, their wrappers and
 * the static binding storage used by its DataObjectBase base.
 */
using System; 
using System.Collections.Generic;
using System.Data.Odbc;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable]
	[TableDBName("RemotePChannelConfig")]
    internal class RemotePSettings :
							DataObjectBase
                            <IDARemotePSettings, RemotePSettings>, IDARemotePSettings
	{
		/// <summary>
		/// Bindings and table name are kept in static fields, so all instances of this class share
		/// one set, as in RemoteBSendToList.
		/// </summary>
		internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		public override String TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}



        #region Fields

	    /// <summary>
	    /// MachineGuid, ComPort, Num and ChannelNum pass true as the third FieldDBName argument, as
	    /// ID does in RemoteBSendToList. Every later field in this class passes false there.
	    /// </summary>
	    [FieldDBName(true, "MachineGuid", true, false, false, false, false)]
		public DataPrimitif<Guid> MachineGuid { get { return m_MachineGuid; } }

	    [FieldDBName(true, "ComPort", true, false, false, false, false)]
		public DataPrimitif<string> ComPort { get { return m_ComPort; } }

	    [FieldDBName(true, "Num", true, false, false, false, false)]
		public DataPrimitif<byte> Num { get { return m_Num; } }

	    [FieldDBName(true, "ChannelNum", true, false, false, false, false)]
		public DataPrimitif<int> ChannelNum { get { return m_ChannelNum; } }

	    [FieldDBName(true, "ChannelSN", false, false, false, false, false)]
		public DataPrimitif<int> ChannelSN { get { return m_ChannelSN; } }

	    [FieldDBName(true, "ChannelId", false, false, false, false, false)]
		public DataPrimitif<byte> ChannelId { get { return m_ChannelId; } }

	    /// <summary>
	    /// Prv, Nxt, Pau, Ply and Cue are five string columns mapped with identical attribute
	    /// arguments, each backed by its own wrapper below.
	    /// </summary>
	    [FieldDBName(true, "Prv", false, false, false, false, false)]
		public DataPrimitif<string> Prv { get { return m_Prv; } }

	    [FieldDBName(true, "Nxt", false, false, false, false, false)]
		public DataPrimitif<string> Nxt { get { return m_Nxt; } }

	    [FieldDBName(true, "Pau", false, false, false, false, false)]
		public DataPrimitif<string> Pau { get { return m_Pau; } }

	    [FieldDBName(true, "Ply", false, false, false, false, false)]
		public DataPrimitif<string> Ply { get { return m_Ply; } }

	    [FieldDBName(true, "Cue", false, false, false, false, false)]
		public DataPrimitif<string> Cue { get { return m_Cue; } }

        #endregion

        #region Members
		/// <summary>
		/// Each object creates one wrapper per mapped column. The getter-only properties above
		/// return these same instances, so values are changed through Value.
		/// </summary>
		protected DataPrimitif<Guid> m_MachineGuid = new DataPrimitif<Guid>();
		protected DataPrimitif<string> m_ComPort = new DataPrimitif<string>();
		protected DataPrimitif<byte> m_Num = new DataPrimitif<byte>();
		protected DataPrimitif<int> m_ChannelNum = new DataPrimitif<int>();
		protected DataPrimitif<int> m_ChannelSN = new DataPrimitif<int>();
		protected DataPrimitif<byte> m_ChannelId = new DataPrimitif<byte>();
		protected DataPrimitif<string> m_Prv = new DataPrimitif<string>();
		protected DataPrimitif<string> m_Nxt = new DataPrimitif<string>();
		protected DataPrimitif<string> m_Pau = new DataPrimitif<string>();
		protected DataPrimitif<string> m_Ply = new DataPrimitif<string>();
		protected DataPrimitif<string> m_Cue = new DataPrimitif<string>();
        #endregion

		#region Construction / Destruction
		public RemotePSettings()
			: base("RemotePSettings", 0, 0)
		{
		}
		#endregion

		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static String s_TableName = String.Empty;

	}
}
