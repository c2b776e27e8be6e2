/*
 * Snapshot of a playlist's ID, name, type, LsmId, last use date and clip count, copied once from a
 * logic-layer object at construction. The properties read and write the backing fields directly,
 * with no validation and no change notification.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class PlaylistInfoForDeleteUnused : ICtrlPlaylistInfoForDeleteUnused
    {
        #region members

        private int m_ID;
        private string m_Name;
        private string m_Type;
        private string m_LsmId;
        private DateTime m_LastUseDate;
        private int m_ClipCount;	
	
        #endregion

        #region properties


        public int ID
	{
		get
		{
            return m_ID;
		}
		set
		{
            m_ID = value;
		}
	}

        public string Name
	{
		get
		{
            return m_Name;
		}
		set
		{
            m_Name = value;
		}
	}

        public string Type
    {
        get
        {
            return m_Type;
        }
        set
        {
            m_Type = value;
        }
    }

        public string LsmId
	{
		get
		{
            return m_LsmId;
		}
		set
		{
            m_LsmId = value;
		}
	}

        public DateTime LastUseDate
	{
		get
		{
            return m_LastUseDate;
		}
		set
		{
            m_LastUseDate = value;
		}
	}

        public int ClipCount
    {
        get
        {
            return m_ClipCount;
        }
        set
        {
            m_ClipCount = value;
        }
    }

	
        #endregion
        /// <summary>
        /// The only constructor, so every instance starts from a logic object or null. With null,
        /// each field keeps its default: 0 for ID and ClipCount, null for the strings and
        /// DateTime.MinValue for LastUseDate.
        /// </summary>
        public PlaylistInfoForDeleteUnused(ILogicPlaylistInfoForDeleteUnused _obj)
        {
            if (_obj != null)
            {
                m_ID = _obj.ID;
                m_Name = _obj.Name;
                m_Type = _obj.Type;
                m_LsmId = _obj.LsmId;
                m_LastUseDate = _obj.LastUseDate;
                m_ClipCount = _obj.ClipCount;
            }
        }
    }
}
