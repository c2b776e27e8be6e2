/*
 * Wraps a Profile so that ToString gives its name as display text. The "None" factory takes a type
 * byte and stores it on the placeholder, so each profile type can have its own empty choice.
 */
using System;
using IpdDataObject;

namespace MetadataManager {
    public class CBProfile {

        public static CBProfile CBProfileNone(byte _type) {
            Profile prof = new Profile();
            prof.ID.SetToNull();
            prof.Name.Value = "None";
            // The caller's type is kept so the placeholder still matches the kind of profile being
            // listed.
            prof.Type.Value = _type;
            return new CBProfile(prof);
        }
        
        private Profile m_Profile;
        public Profile Profile {
            get { return m_Profile; }
            set { m_Profile = value; }
        }

        public CBProfile(Profile _profile) {
            m_Profile = _profile;
        }

        public override string ToString()
        {
            if (m_Profile != null && m_Profile.Name.Value != null) return m_Profile.Name.Value;
            return "";
        }
    }
}
