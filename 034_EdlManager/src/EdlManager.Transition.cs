/*
 * Holds one transition as a track type, a byte-sized transition code and a 16-bit duration,
 * through plain properties that accept any value.
 */
using System;
using IpdDataObject;
using TimeLineObjects;

namespace EdlManager
{
	public partial class EdlManager
	{
		private class Transition
		{
			private TimeLineObjects.TimeLineConstants.TimeLineTrackType m_audioVideoType;
			private byte m_transitionType;
			/// <summary>
			/// Int16 limits the duration to the range -32768 to 32767.
			/// </summary>
			private Int16 m_duration;

			public TimeLineObjects.TimeLineConstants.TimeLineTrackType AudioVideoType
			{
				get { return m_audioVideoType; }
				set { m_audioVideoType = value; }
			}
			public byte TransType
			{
				get { return m_transitionType; }
				set { m_transitionType = value; }
			}

			public Int16 Duration
			{
				get { return m_duration; }
				set { m_duration = value; }
			}
		}
	}
}
