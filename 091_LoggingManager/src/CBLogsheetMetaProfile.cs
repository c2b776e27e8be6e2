/*
 * Wraps a LogsheetMetaProfile so it can be shown as text through ToString. The static factory
 * builds a placeholder profile with a null ID and the localized LOGGING_NONE name.
 */
using IpdDataObject;
using JallaDex;

namespace LoggingManager
{
	/// <summary>
	/// Description résumée de CBLogsheetMetaProfile.
	/// </summary>
	public class CBLogsheetMetaProfile
	{
		#region MEMBER VARIABLES
		//
		// Logsheet Meta Profile.
		//
		private LogsheetMetaProfile m_Profile;
		#endregion

		#region PROPERTIES
		public LogsheetMetaProfile Profile
		{
			get { return m_Profile; }
			set { m_Profile = value; }
		}
		#endregion

		#region CONSTRUCTORS
		public CBLogsheetMetaProfile(LogsheetMetaProfile _profile)
		{
			m_Profile = _profile;
		}
		#endregion
		
		#region METHODS
		public static CBLogsheetMetaProfile CBLogsheetMetaProfileNone()
		{
			LogsheetMetaProfile Profile;

			Profile = new LogsheetMetaProfile();
			Profile.ID.SetToNull();
			Profile.Name.Value = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_NONE");

            return new CBLogsheetMetaProfile(Profile);
		}
		public override string ToString()
		{
			// A missing profile and a null name both yield an empty string, so ToString never
			// returns null.
			if ((m_Profile != null) && (m_Profile.Name.Value != null))
				return m_Profile.Name.Value;
			return "";
		}
		#endregion
	}
}
