/*
 * Record of a playlist's id, name, type, LSM id, last use date and clip count.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class PlaylistInfoForDeleteUnused : IDAPlaylistInfoForDeleteUnused
	{
		#region private
		private int m_ID;
		private string m_Name;
		private string m_Type;
		private string m_LsmId;
		private DateTime m_LastUseDate;
		/// <summary>
		/// Type and LsmId are held as strings here, not as enums or numbers.
		/// </summary>
		private int m_ClipCount;
		#endregion

		#region public properties
		public int ID { get { return m_ID; } set { m_ID = value; } }
		public string Name { get { return m_Name; } set { m_Name = value; } }
		public string Type { get { return m_Type; } set { m_Type = value; } }
		public string LsmId { get { return m_LsmId; } set { m_LsmId = value; } }
		public DateTime LastUseDate { get { return m_LastUseDate; } set { m_LastUseDate = value; } }
		public int ClipCount { get { return m_ClipCount; } set { m_ClipCount = value; } }
		#endregion

		#region Constructor
		/// <summary>
		/// This is the only constructor, so all six values must be given and there is no empty
		/// instance. It writes the backing fields directly, which matches the setters because they
		/// only store the value.
		/// </summary>
		public PlaylistInfoForDeleteUnused(int _id, string _name, string _type, string _lsmID, DateTime _lastUseDate, int _clipCount)
		{
			m_ID = _id;
			m_Name = _name;
			m_Type = _type;
			m_LsmId = _lsmID;
			m_LastUseDate = _lastUseDate;
			m_ClipCount = _clipCount;
		}
		#endregion


	}
}
