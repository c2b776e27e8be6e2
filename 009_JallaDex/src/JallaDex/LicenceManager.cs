/*
 * Defines the closed set of text entries for a licence status display: a caption, an explanatory
 * label, three column headers and four status texts. Each entry passes a key beginning with
 * LICENCEMGR_ and an English default text to the JallaDexDefinition constructor, and the private
 * constructor allows no other instances.
 */
using System;

namespace JallaDex
{
    [Serializable()]
    public class LicenceManager : JallaDexDefinition
    {
        private LicenceManager(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

        public static LicenceManager DIPSLAYSTATUS_CAPTION = new LicenceManager("LICENCEMGR_DIPSLAYSTATUS_CAPTION", "LICENCE");
        public static LicenceManager DIPSLAYSTATUS_LABEL = new LicenceManager("LICENCEMGR_DIPSLAYSTATUS_LABEL", "You will find below the licence status of your applications.");
        public static LicenceManager DIPSLAYSTATUS_COLUMN_CODE = new LicenceManager("LICENCEMGR_DIPSLAYSTATUS_COLUMN_CODE", "Code");
        public static LicenceManager DIPSLAYSTATUS_COLUMN_DESCRIPTION = new LicenceManager("LICENCEMGR_DIPSLAYSTATUS_COLUMN_DESCRIPTION", "Descriptione");
        public static LicenceManager DIPSLAYSTATUS_COLUMN_STATUS = new LicenceManager("LICENCEMGR_DIPSLAYSTATUS_COLUMN_STATUS", "Status");

        public static LicenceManager DIPSLAYSTATUS_REGISTER = new LicenceManager("LICENCEMGR_DIPSLAYSTATUS_REGISTER", "Registered");
        public static LicenceManager DIPSLAYSTATUS_UNREGISTER = new LicenceManager("LICENCEMGR_DIPSLAYSTATUS_UNREGISTER", "Unregistered");
        /// <summary>
        /// REGISTER_UNTIL and UNREGISTER_SINCE carry a %1 marker in their default text; this class
        /// stores the text as written and fills in nothing.
        /// </summary>
        public static LicenceManager DIPSLAYSTATUS_REGISTER_UNTIL = new LicenceManager("LICENCEMGR_DIPSLAYSTATUS_REGISTER_UNTIL", "Registered until %1");
        public static LicenceManager DIPSLAYSTATUS_UNREGISTER_SINCE = new LicenceManager("LICENCEMGR_DIPSLAYSTATUS_UNREGISTER_SINCE", "Registered since %1");
    }
}
