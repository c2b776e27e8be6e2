/*
 * Grid index element that adds a tree position to the base type and ID: its level, its position
 * within that level and its parent's hash key, from which it derives a status hash key.
 */
using System;

using static RenlaNix.CIPRemoteConstants;
using Log;

namespace IpdDataGridControl
{
	public class ManagedDataIndexGridElement : ManagedDataIndexElement
	{
		#region Variables

		private int m_Level = -1;

		private int m_LevelPosition = -1;

		private string m_HashKeyFather = null;

		#endregion

		#region Properties

		public int Level
		{
			get { return m_Level; }
		}

		public int LevelPosition
		{
			get { return m_LevelPosition; }
			set { m_LevelPosition = value; }
		}

		public string HashKeyFather
		{
			get { return m_HashKeyFather; }
		}

		public string HashKeyStatus
		{
			get
			{
				string _Hash = "";
				// Returns null when the level or ID is negative or the parent key is null, so an
				// element built with a null parent key has no status key.
				if ((m_Level >= 0) && (m_ID >= 0) && (m_HashKeyFather != null))
				{
					_Hash = ManagedDataStatusHashTable.CalculateHashKeyStatus(base.m_Type, base.m_ID, m_HashKeyFather);
				}
				else
				{
					_Hash = null;
				}
				return _Hash;
			}
		}

		#endregion

		#region Constructor

		public ManagedDataIndexGridElement(GridElementType _Type, int _LevelId, int _Level, int _LevelPosition, string _HashKeyFather)
			:
			base(typeof(GridManagedData), _Type, _LevelId)
		{
			try
			{
				m_Level = _Level;
				m_LevelPosition = _LevelPosition;
				m_HashKeyFather = _HashKeyFather;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(s_LogType, ex);
			}
		}

		#endregion
	}

}
