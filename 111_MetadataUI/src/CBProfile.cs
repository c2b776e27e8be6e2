/*
 * Wraps a Profile for display in a list: ToString gives the profile's name, or the localized NONE
 * text in parentheses when the profile or its name value is null, so a missing profile still has a
 * visible label.
 */
using System.Text;
using IpdDataObject;
using JallaDex;

namespace MetadataUI
{
    public class CBProfile
    {
        // attributes
        private Profile m_Profile = null;

        //properties
        public Profile Profile
        {
            get { return m_Profile; }
            set { m_Profile = value; }
        }

        //constructors
        public CBProfile(Profile _profile)
        {
            m_Profile = _profile;
        }

        // overriding
        public override string ToString()
        {
            if ((this.m_Profile != null) && (this.m_Profile.Name.Value != null))
                return m_Profile.Name.Value;
            else
                return "(" + JallaDex.JallaDex.RsxMgr.GetString("NONE") + ")";
        }
    }
}
