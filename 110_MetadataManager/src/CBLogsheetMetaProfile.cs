/*
 * Wraps a LogsheetMetaProfile so that ToString gives the profile name as display text. The static
 * factory builds a placeholder entry with a null ID and the name "None", which stands for no
 * profile chosen.
 */
using IpdDataObject;

namespace MetadataManager {
    public class CBLogsheetMetaProfile {
        public static CBLogsheetMetaProfile CBLogsheetMetaProfileNone() {
            LogsheetMetaProfile prof = new LogsheetMetaProfile();
            prof.ID.SetToNull();
            prof.Name.Value = "None";
            return new CBLogsheetMetaProfile(prof);
        }

        private LogsheetMetaProfile m_Profile;
        public LogsheetMetaProfile Profile {
            get { return m_Profile; }
            set { m_Profile = value; }
        }

        public CBLogsheetMetaProfile(LogsheetMetaProfile _profile) {
            m_Profile = _profile;
        }

        public override string ToString()
        {
            // Returns an empty string rather than null when no profile is wrapped or its name
            // value is null.
            if (m_Profile != null && m_Profile.Name.Value != null) return m_Profile.Name.Value;
            return "";
        }
    }
}
