/*
 * Wraps a logsheet meta profile so a list can show it by its name, and builds a placeholder entry
 * whose ID is null and whose name is the localized NONE text.
 */
using System.Text;
using IpdDataObject;

namespace MetadataUI
{
    public class CBLogsheetMetaProfile
    {
        // attributes
        private LogsheetMetaProfile m_Profile = null;

        //properties
        public LogsheetMetaProfile Profile
        {
            get { return m_Profile; }
            set { m_Profile = value; }
        }

        //constructors
        public CBLogsheetMetaProfile(LogsheetMetaProfile _profile)
        {
            m_Profile = _profile;
        }

        // overriding
        public override string ToString()
        {
            if ((this.m_Profile != null) && (this.m_Profile.Name.Value != null))
                return m_Profile.Name.Value;
            else
                return "";
        }

        /// <summary>
        /// Builds the placeholder entry. Its ID is set to null, so it carries no key. Its localized
        /// name is what ToString returns for it.
        /// </summary>
        public static CBLogsheetMetaProfile CBLogsheetMetaProfileNone()
        {
            LogsheetMetaProfile profile = new LogsheetMetaProfile();
            profile.ID.SetToNull();
            profile.Name.Value = JallaDex.JallaDex.RsxMgr.GetString("NONE");
            return new CBLogsheetMetaProfile(profile);
        }
    }
}
