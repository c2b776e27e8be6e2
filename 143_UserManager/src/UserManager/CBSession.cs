/*
 * Wraps a session data object so it shows as its name, and builds two placeholder sessions: ID 0
 * named "None" and ID -1 named "Last session used".
 */
namespace UserManager
{
    class CBSession
    {
        IpdDataObject.Session m_Session;
        public IpdDataObject.Session Session
        {
            get { return m_Session; }
            set { m_Session = value; }
        }

        internal CBSession(IpdDataObject.Session _session)
        {
            m_Session = _session;
        }

        static internal CBSession CBSessionNone()
        {
            // The nested initializers set Value on the ID and Name objects the new Session already
            // holds, rather than replacing them.
            return new CBSession( new IpdDataObject.Session { ID = { Value = 0 }, Name = { Value = "None" } });
        }
		
        static internal CBSession CBSessionUseLast()
        {
            return new CBSession( new IpdDataObject.Session { ID = { Value = -1 }, Name = { Value = "Last session used" } });
        }
        public override string ToString()
        {
            // A null session or a null name gives an empty string.
            if (m_Session != null && m_Session.Name.Value != null)
            {
                return m_Session.Name.Value;
            }
            else
            {
                return "";
            }
        }
    }
}
