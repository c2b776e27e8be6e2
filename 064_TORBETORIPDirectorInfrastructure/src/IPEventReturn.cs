using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// An event whose handlers answer: RaiseEvent calls every handler in turn and hands back
    /// all their answers (a failing handler is logged and gives no answer).
    /// </summary>
    public class IPEventReturn<T, U, V>
    {
        private readonly object m_Lock = new object();
        private IPEventEventHandler m_Handlers;
        private bool m_Threated;

        /// <summary>
        /// The flag is kept like IPEvent's; the answers are always collected on the caller's
        /// thread, since they are returned.
        /// </summary>
        public IPEventReturn(bool _threated)
        {
            m_Threated = _threated;
        }

        public event IPEventEventHandler eEvent
        {
            add { lock (m_Lock) { if (m_Handlers == null || Array.IndexOf(m_Handlers.GetInvocationList(), value) < 0) m_Handlers += value; } }
            remove { lock (m_Lock) { m_Handlers -= value; } }
        }

        public bool IsSomeoneListening()
        {
            return m_Handlers != null;
        }

        public ReturnCodeGeneric<List<V>> RaiseEvent(T _sender, U _data)
        {
            List<V> answers = new List<V>();
            IPEventEventHandler handlers = m_Handlers;
            if (handlers != null)
            {
                foreach (IPEventEventHandler handler in handlers.GetInvocationList())
                {
                    try
                    {
                        answers.Add(handler(_sender, _data));
                    }
                    catch (Exception ex)
                    {
                        LogManager.Instance.AddException(ex);
                    }
                }
            }
            return new ReturnCodeGeneric<List<V>>(ReturnCode.OK, answers);
        }

        public delegate V IPEventEventHandler(T _sender, U _data);
    }
}
