/*
 * Bundles a CAVSP instance, the event data to deliver and the handler meant to receive it, so all
 * three travel as one object.
 */
using System;
using RenlaNix;

namespace CAVSP
{
	internal class CAVSPEventData
	{
		private CAVSP			m_CAVSP;
		private CEventData		m_evData;
		private EventHandler	m_evHandler;

		public CAVSP CAVSP
		{
			get { return m_CAVSP; }
			set { m_CAVSP = value; }
		}

		public CEventData evData
		{
			get { return m_evData; }
			set { m_evData = value; }
		}

		public EventHandler evHandler
		{
			get { return m_evHandler; }
			set { m_evHandler = value; }
		}

		public CAVSPEventData(CAVSP _CAVSP, CEventData _evData, EventHandler _evHandler)
		{
			m_CAVSP = _CAVSP;
			m_evData = _evData;
			m_evHandler = _evHandler;
		}
	}
}
