using System;
using Log;
using static RenlaNix.CIPRemoteConstants;

namespace IpdDataGridControl
{
	/// <summary>
	/// Index entry for an ingest item identified by its time range and source item.
	/// </summary>
	public class ManagedDataIndexIngestElement : ManagedDataIndexElement
	{
		#region Variables

		protected int m_SourceItemID = -1;
		/// <summary>
		/// Both ends default to midnight today, giving an empty range until the constructor sets
		/// them.
		/// </summary>
		protected DateTime m_TCIn = DateTime.Today;
		protected DateTime m_TCOut = DateTime.Today;
		public int SourceItemID
		{
			get { return m_SourceItemID; }
			set { m_SourceItemID = value; }
		}

		public DateTime TCIn
		{
			get { return m_TCIn; }
			set { m_TCIn = value; }
		}
		public DateTime TCOut
		{
			get { return m_TCOut; }
			set { m_TCOut = value; }
		}
		#endregion

		#region Constructor

        /// <summary>
        /// TCIn and TCOut are stored as given; nothing checks that TCIn precedes TCOut. The key is the block's, under
        /// which PluginIngest keeps the element's data.
        /// </summary>
        public ManagedDataIndexIngestElement(int _ID, DateTime _TCIn, DateTime _TCOut, int _SourceItemID)
            : base(typeof(IngestManagedData), GridElementType.Block, _ID)
		{
			try
			{
				m_TCIn = _TCIn;
				m_TCOut = _TCOut;
				m_SourceItemID = _SourceItemID;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(s_LogType, ex);
			}
		}

		#endregion
	}
}
