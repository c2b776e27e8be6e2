/*
 * Holds one timeline locator as a serializable set of read-write properties, each backed directly
 * by a field, with no checks or conversion.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable]
	internal class TimelineLocator : IDATimelineLocator
	{
		/// <summary>
		/// Until they are set, the int fields stay 0 and Description stays null.
		/// </summary>
		private int m_TimeLineElemID;
		private TimeCode m_TC;
		private int m_TimeLineID;
		private int m_Index;
		private String m_Description;

		#region IDATimelineLocator Members

		public int TimeLineElemID
		{
			get
			{
				return m_TimeLineElemID;
			}
			set
			{
				m_TimeLineElemID = value;
			}
		}

		public TimeCode TC
		{
			get
			{
				return m_TC;
			}
			set
			{
				m_TC = value;
			}
		}

		public int TimeLineID
		{
			get
			{
				return m_TimeLineID;
			}
			set
			{
				m_TimeLineID = value;
			}
		}

		public int Index
		{
			get
			{
				return m_Index;
			}
			set
			{
				m_Index = value;
			}
		}

		public String Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		#endregion
	}
}
