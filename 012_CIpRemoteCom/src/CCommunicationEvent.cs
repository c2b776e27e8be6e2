/*
 * Wraps one communication notification as an event kind paired with an EventArgs payload. Both are
 * set once by the constructor and can only be read afterwards.
 */
using System;


namespace CIpRemoteCom
{
	/// <summary>
	/// Summary description for CCommunicationEvent.
	/// </summary>
	[Serializable()]
	public class CCommunicationEvent
	{
        [Serializable()]
        public enum EventType
        {
            IdNewMachine,
            ConnectRequest,
            ConnectRequestFailed,
            DisconnectRequest,
            DisconnectRequestFailed,
            Failure,
            IdLostMachine,
            ListenerList,
            Release,

            /// <summary>
            /// The explicit 12 restarts numbering after Release (8), so 9 to 11 go unused and the
            /// next two members take 13 and 14.
            /// </summary>
            IpdComGetApplicationsList = 12,
            IpdComGetHostId,
            IpdComGetHostsList,
        }

        private EventType      m_IdEventType;
        private EventArgs      m_EventData;

        public EventType IdEventType
        {
            get { return m_IdEventType; }
        }
        public EventArgs EventData
        {
            get { return m_EventData; }
        }

        public CCommunicationEvent(EventType _IdEventType, EventArgs _EventData)
        {
            m_IdEventType = _IdEventType;
            m_EventData = _EventData;
        }
    }
}
