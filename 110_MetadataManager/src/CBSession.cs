/*
 * Wraps a Session so that ToString gives its name as display text. The static factory returns a
 * "None" placeholder whose ID is set to null.
 */
using IpdDataObject;

namespace MetadataManager {
    public class CBSession {

        public static CBSession CBSessionNone() {
            Session sess = new Session();
            sess.ID.SetToNull();
            sess.Name.Value = "None";
            return new CBSession(sess);
        }

        private Session m_Session;

        public Session Session {
            get { return m_Session; }
            set { m_Session = value; }
        }
        
        public CBSession(Session _session) {
            m_Session = _session;
        }

        public override string ToString()
        {
            // An absent session or name gives an empty string.
            if (m_Session != null && m_Session.Name.Value != null) return m_Session.Name.Value;
            return "";
        }
    }
}
