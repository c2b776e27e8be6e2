/*
 * Data object for one entry of a machine's send-to list. The TableDBName and FieldDBName
 * attributes map it onto the RemoteBSendToList table through its DataObjectBase base.
 */
using System; 
using System.Collections.Generic;
using System.Data.Odbc;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable]
	[TableDBName("RemoteBSendToList")]
    internal class RemoteBSendToList :
							DataObjectBase
                            <IDARemoteBSendToList, RemoteBSendToList>, IDARemoteBSendToList
	{
		/// <summary>
		/// These three overrides read and write static fields, so the property bindings and table
		/// name are shared by every instance of this class rather than held per object.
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

	[FieldDBName(true, "ID", true, false, true, false, false)]
	public DataPrimitif<int> ID { get { return m_ID; } }

	[FieldDBName(true, "FullPath", false, false, false, false, false)]
	public DataPrimitif<string> FullPath { get { return m_FullPath; } }

	[FieldDBName(true, "IsDefault", false, false, false, false, false)]
	public DataPrimitif<bool> IsDefault { get { return m_IsDefault; } }

    /// <summary>
    /// Type wraps an enum stored as a byte. RemoteBSendToListStatic writes it with a byte cast and
    /// reads it back with GetByte.
    /// </summary>
    [FieldDBName(true, "Type", false, false, false, false, false)]
    public DataEnum<CIPRemoteConstants.VtrBatchItemSentToType, byte> Type { get { return m_Type; } }

    /// <summary>
    /// MachineGuid is mapped here, but GetSendToListRemoteB fills it from its argument instead of
    /// reading it from the row.
    /// </summary>
    [FieldDBName(true, "MachineGuid", false, false, false, false, false)]
    public DataPrimitif<Guid> MachineGuid { get { return m_MachineGuid; } }
    #endregion

        #region Members
	/// <summary>
	/// Each object creates one wrapper per property, and the getter-only properties return these
	/// same wrappers. Callers therefore change values through the wrapper's Value.
	/// </summary>
	protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
	protected DataPrimitif<string> m_FullPath = new DataPrimitif<string>();
    protected DataPrimitif<bool> m_IsDefault = new DataPrimitif<bool>();
    protected DataPrimitif<Guid> m_MachineGuid = new DataPrimitif<Guid>();
    protected DataEnum<CIPRemoteConstants.VtrBatchItemSentToType, byte> m_Type = new DataEnum<CIPRemoteConstants.VtrBatchItemSentToType, byte>();
        #endregion

		#region Construction / Destruction
		public RemoteBSendToList()
			: base("RemoteBSendToList", 0, 0)
		{
		}
		#endregion

		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static String s_TableName = String.Empty;

	}
}
