/*
 * Event arguments for logic notifications: a command number and the list of objects that came with
 * it. Other code in this document reads Parameters[0] as the message info and Parameters[1] as the
 * payload.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class EventData : System.EventArgs, ILogicEventData
    {
        private Int32 m_Commande = -1;
        private object[] m_Parameters;
        
        public Int32 Commande
        {
            get { return m_Commande; }
            set { m_Commande = value; }
        }

        public object[] Parameters
        {
            get { return m_Parameters; }
            set { m_Parameters = value; }
        }

        /// <summary>
        /// Because _parameters is a params array, a caller passing one object[] gets that array
        /// itself as Parameters rather than an array that wraps it.
        /// </summary>
        public EventData(Int32 _commande, params object[] _parameters)
            : base()
        {
            m_Commande = _commande;
            m_Parameters = _parameters;
        }
    }
}
