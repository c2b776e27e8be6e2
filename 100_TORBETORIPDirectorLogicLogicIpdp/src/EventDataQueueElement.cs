/*
 * Bundles a static logic object, an event data object and an event handler typed over both into
 * one item, so the three can be stored and handed on together; the constructor sets all three, and
 * each property can replace its part afterwards.
 */
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Holds references only: nothing here checks for null or invokes the handler.
    /// </summary>
    class EventDataQueueElement
    {
        ILogicIpdpStatic m_LogicIpdp;
        ILogicEventData m_evData;
        IPEvent<ILogicIpdpStatic, ILogicEventData> m_evHandler;

        public ILogicIpdpStatic LogicIpdp
        {
            get { return m_LogicIpdp; }
            set { m_LogicIpdp = value; }
        }

        public ILogicEventData evData
        {
            get { return m_evData; }
            set { m_evData = value; }
        }

        public IPEvent<ILogicIpdpStatic, ILogicEventData> evHandler
        {
            get { return m_evHandler; }
            set { m_evHandler = value; }
        }

        public EventDataQueueElement(ILogicIpdpStatic _LogicIpdp, ILogicEventData _evData, IPEvent<ILogicIpdpStatic, ILogicEventData> _evHandler)
        {
            m_LogicIpdp = _LogicIpdp;
            m_evData = _evData;
            m_evHandler = _evHandler;
        }
    }
}
