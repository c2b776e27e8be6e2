/*
 * Declares the user manager's localizable texts as a fixed catalogue of static objects. Each
 * object pairs a resource key with a default English text, and both are handed to the
 * JallaDexDefinition base constructor. The outer class holds window captions, menu items and
 * messages. Each nested class groups the texts of one dialog or panel under its own type, so code
 * written against one group cannot be given an entry from another. Every constructor is private,
 * so the entries declared here are the only instances, and each class's static field initializers
 * build them before one of its fields is first read.
 */
using System;
using System.Collections.Generic;

namespace JallaDex
{
    /// <summary>
    /// Class défining all cultured string used for the user manager
    /// </summary>
    public class IPDUserManager : JallaDexDefinition
    {
        /// <summary>
        /// No access modifier is given, so this constructor is private, and only code inside
        /// IPDUserManager and its nested classes can create IPDUserManager entries. The body is
        /// empty: the key and the default text go straight to the base constructor in that order,
        /// so swapping the two arguments in a declaration below would compile without error.
        /// </summary>
        IPDUserManager(string _ID_Rsx, string _DefaultString) 
            : base(_ID_Rsx, _DefaultString)
		{
		}

        /// <summary>
        /// Every key in the outer class is IPDUSERMANAGER_ followed by the field name exactly, for
        /// example XPTOOLBAR gives IPDUSERMANAGER_XPTOOLBAR. Keeping that pattern when adding an
        /// entry keeps keys from colliding with the nested groups, whose keys carry a longer
        /// prefix.
        /// </summary>
        public static IPDUserManager XPTOOLBAR = new IPDUserManager("IPDUSERMANAGER_XPTOOLBAR", "xpToolBar1");
        /// <summary>
        /// USER, GROUP, MODIFY and DELETE are also declared in nested classes, and NOMFORM is too.
        /// Inside such a nested class the unqualified name resolves to the nested field, so
        /// reaching the outer entry from there needs the IPDUserManager prefix.
        /// </summary>
        public static IPDUserManager USER = new IPDUserManager("IPDUSERMANAGER_USER", "Users");
        public static IPDUserManager NEW = new IPDUserManager("IPDUSERMANAGER_NEW", "New");
        public static IPDUserManager MODIFY = new IPDUserManager("IPDUSERMANAGER_MODIFY", "Modify");
        public static IPDUserManager DELETE = new IPDUserManager("IPDUSERMANAGER_DELETE", "Delete");
        public static IPDUserManager GROUP = new IPDUserManager("IPDUSERMANAGER_GROUP", "Groups");
        public static IPDUserManager PROFILES = new IPDUserManager("IPDUSERMANAGER_PROFILES", "Profiles");
        public static IPDUserManager USERMAP = new IPDUserManager("IPDUSERMANAGER_USERMAP", "UserMap");
        public static IPDUserManager TOOLS = new IPDUserManager("IPDUSERMANAGER_TOOLS", "Tools");
        public static IPDUserManager DEBUGSCREEN = new IPDUserManager("IPDUSERMANAGER_DEBUGSCREEN", "Debug Screen DB BackGround Access");
        public static IPDUserManager DBPOOL = new IPDUserManager("IPDUSERMANAGER_DBPOOL", "Database Connection Pool Monitoring");
        public static IPDUserManager NOMFORM = new IPDUserManager("IPDUSERMANAGER_NOMFORM", "IP-Director User Manager");
        /// <summary>
        /// The default text here reads as a complete message, whereas ERROR and WARNING below are
        /// single words.
        /// </summary>
        public static IPDUserManager MSGFAILED_CONNECT = new IPDUserManager("IPDUSERMANAGER_MSGFAILED_CONNECT","Fail to connect to the database");
        public static IPDUserManager ERROR = new IPDUserManager("IPDUSERMANAGER_ERROR", "Error");
        public static IPDUserManager WARNING = new IPDUserManager("IPDUSERMANAGER_WARNING", "Warning");
        /// <summary>
        /// Its default text is word for word the same as UserInfo.MAKESURE, but the two are kept
        /// under different keys.
        /// </summary>
        public static IPDUserManager MSGSTART = new IPDUserManager("IPDUSERMANAGER_MSGSTART", "Make sure all SynchroDB applications responsible for managing XT servers on the Xnet network are running in order to define the channels rights.");
		/// <summary>
		/// The text asks about deleting the group and also the users who belong only to it, while
		/// CONFIRM_DELETE_GROUP at the end of this class asks about the group alone. Pick the entry
		/// whose wording matches what the caller actually deletes.
		/// </summary>
		public static IPDUserManager MSGDELETEGROUP = new IPDUserManager("IPDUSERMANAGER_MSGDELETEGROUP", "Are you sure to want to delete this group and users who are only in that group ?");
        public static IPDUserManager CAPTIONDELETEGROUP = new IPDUserManager("IPDUSERMANAGER_CAPTIONDELETEGROUP", "Delete group");
        public static IPDUserManager MSGDELETEUSER = new IPDUserManager("IPDUSERMANAGER_MSGDELETEUSER", "Are you sure to want to delete this user ?");
        public static IPDUserManager CAPTIONDELETEUSER = new IPDUserManager("IPDUSERMANAGER_CAPTIONDELETEUSER", "Delete user");
        public static IPDUserManager MSGFAILEDDELETEUSER = new IPDUserManager("IPDUSERMANAGER_MSGFAILEDDELETEUSER", "Fail to delete user account");
        public static IPDUserManager MSGFAILEDDELETEPROFILE = new IPDUserManager("IPDUSERMANAGER_MSGFAILEDDELETEPROFILE", "Failed to delete the profile");
        public static IPDUserManager MSGFAILCREATEGROUP = new IPDUserManager("IPDUSERMANAGER_MSGFAILCREATEGROUP", "Fail to create the new group");
        public static IPDUserManager MSGFAILCHANGENAME = new IPDUserManager("IPDUSERMANAGER_MSGFAILCHANGENAME", "Fail to change the name of the group");
        public static IPDUserManager MSGFAILDELGROUP = new IPDUserManager("IPDUSERMANAGER_MSGFAILDELGROUP", "Fail to delete group");
        public static IPDUserManager ALREADYRUNNING = new IPDUserManager("IPDUSERMANAGER_ALREADYRUNNING", "One instance of this application is already running");
        /// <summary>
        /// The text contains a typographic apostrophe rather than an ASCII one, and two spaces
        /// after the first full stop. The source file's encoding has to keep that character intact.
        /// </summary>
        public static IPDUserManager RIGHT = new IPDUserManager("IPDUSERMANAGER_RIGHT","You don’t have the right to perform configuration tasks on the system.  Please contact your administrator should you need assistance.");
        public static IPDUserManager ACCESSDENIED = new IPDUserManager("IPDUSERMANAGER_ACCESSDENIED", "ACCESS DENIED");
        public static IPDUserManager CONFIGNOTFOUND = new IPDUserManager("IPDUSERMANAGER_CONFIGNOTFOUND", "Config file not found or invalid");
        public static IPDUserManager ERRORLOADING = new IPDUserManager("IPDUSERMANAGER_ERRORLOADING", "Error while loading config file");
        public static IPDUserManager BADPATH = new IPDUserManager("IPDUSERMANAGER_BADPATH", "Could not initialize all paths");
        /// <summary>
        /// The default text ends with two bare line feeds (\n), not the \r\n pairs used elsewhere
        /// in this file, so whatever is appended after it starts two lines lower.
        /// </summary>
        public static IPDUserManager LABERROR = new IPDUserManager("IPDUSERMANAGER_LABERROR", "Error\n\n");
		/// <summary>
		/// The same default text appears again as UserShortcuts.FACTORY under its own key.
		/// </summary>
		public static IPDUserManager BACK_FACTORY_SETTINGS = new IPDUserManager("IPDUSERMANAGER_BACK_FACTORY_SETTINGS", "Back to factory settings");
		/// <summary>
		/// The wording is close to UserShortcuts.DEFAULT, which says "settings" where this one says
		/// "values".
		/// </summary>
		public static IPDUserManager BACK_DEFAULT_VALUES = new IPDUserManager("IPDUSERMANAGER_BACK_DEFAULT_VALUES", "Back to default values");
        public static IPDUserManager SELECT_SETTINGS_PROFILE = new IPDUserManager("IPDUSERMANAGER_SELECT_SETTINGS_PROFILE", "Select a settings profile");
		/// <summary>
		/// This is the third confirmation text about deleting a group, after MSGDELETEGROUP above
		/// and UserInfo.DELGROUPQUESTION. Each has its own key and slightly different wording.
		/// </summary>
		public static IPDUserManager CONFIRM_DELETE_GROUP = new IPDUserManager("IPDUSERMANAGER_CONFIRM_DELETE_GROUP", "Are you sure to want to delete this group ?");

        /// <summary>
        /// Holds the texts about one user's details, login, rights and limits: section captions,
        /// field labels, rights explanations, validation messages and choice values. It derives
        /// from JallaDexDefinition directly, not from IPDUserManager. So a UserInfo entry cannot be
        /// passed where an IPDUserManager is expected, nor the other way round.
        /// </summary>
        public class UserInfo : JallaDexDefinition
        {
            /// <summary>
            /// This constructor is private to UserInfo. C# private access reaches nested types but
            /// not the enclosing type, so even IPDUserManager cannot create UserInfo entries. Only
            /// the fields below exist.
            /// </summary>
            UserInfo(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }

            /// <summary>
            /// Keys here are IPDUSERMANAGER_USERINFO_ followed by the field name. There are two
            /// exceptions: TOOLTIP2 and RECORDER reuse the keys of TOOLTIP and REC.
            /// </summary>
            public static UserInfo USERINFO = new UserInfo("IPDUSERMANAGER_USERINFO_USERINFO", "User Information");
            public static UserInfo LOGINFO = new UserInfo("IPDUSERMANAGER_USERINFO_LOGINFO", "Login Information");
            /// <summary>
            /// Label texts in this group carry their own colon, usually after a space, as in
            /// "Administrator :". The colon therefore belongs to the text itself. The labels are
            /// not uniform: PW has no colon, and CONFIRMPW has two spaces before its colon.
            /// </summary>
            public static UserInfo ADMIN = new UserInfo("IPDUSERMANAGER_USERINFO_ADMIN", "Administrator :");
            public static UserInfo PW = new UserInfo("IPDUSERMANAGER_USERINFO_PW", "Password");
            public static UserInfo CONFIRMPW = new UserInfo("IPDUSERMANAGER_USERINFO_CONFIRMPW", "Confirm Password  :");
            public static UserInfo LOGIN = new UserInfo("IPDUSERMANAGER_USERINFO_LOGIN", "Login :");
            public static UserInfo ADDINFO = new UserInfo("IPDUSERMANAGER_USERINFO_ADDINFO", "Additional Information");
            public static UserInfo PRIVATEINFO = new UserInfo("IPDUSERMANAGER_USERINFO_PRIVATEINFO", "Private Information");
            public static UserInfo ADR = new UserInfo("IPDUSERMANAGER_USERINFO_ADR", "Address :");
            public static UserInfo GROUPOFFICE = new UserInfo("IPDUSERMANAGER_USERINFO_GROUPOFFICE", "Office Information");
            public static UserInfo MOBILENUMBER = new UserInfo("IPDUSERMANAGER_USERINFO_MOBILENUMBER", "Mobile Number :");
            public static UserInfo PHONE = new UserInfo("IPDUSERMANAGER_USERINFO_PHONE", "Phone Number :");
            public static UserInfo LOCATION = new UserInfo("IPDUSERMANAGER_USERINFO_LOCATION", "Location :");
            public static UserInfo EXT = new UserInfo("IPDUSERMANAGER_USERINFO_EXT", "Ext :");
            /// <summary>
            /// Section captions such as this one have no colon, which sets them apart from the
            /// field labels around them.
            /// </summary>
            public static UserInfo GENINFO = new UserInfo("IPDUSERMANAGER_USERINFO_GENINFO", "General Information");
            public static UserInfo EMAIL = new UserInfo("IPDUSERMANAGER_USERINFO_EMAIL", "Email :");
            public static UserInfo SURNAME = new UserInfo("IPDUSERMANAGER_USERINFO_SURNAME", "Surname :");
            public static UserInfo JOBDESC = new UserInfo("IPDUSERMANAGER_USERINFO_JOBDESC", "Job Description :");
            public static UserInfo NAME = new UserInfo("IPDUSERMANAGER_USERINFO_NAME", "Name :");
            public static UserInfo MEMBERSHIP = new UserInfo("IPDUSERMANAGER_USERINFO_MEMBERSHIP", "Group Membership");
            public static UserInfo GROUPUSER = new UserInfo("IPDUSERMANAGER_USERINFO_GROUPUSER", "Group(s) the user belongs to");
            public static UserInfo CLEAR = new UserInfo("IPDUSERMANAGER_USERINFO_CLEAR", "Clear Selection");
            /// <summary>
            /// GROUP, LABGROUP and LABGROUP2 differ only in text: "Groups", "Group(s)" and
            /// "Group(s) :".
            /// </summary>
            public static UserInfo GROUP = new UserInfo("IPDUSERMANAGER_USERINFO_GROUP", "Groups");
            public static UserInfo CHANNELS = new UserInfo("IPDUSERMANAGER_USERINFO_CHANNELS", "Channels");
            public static UserInfo PLAYER = new UserInfo("IPDUSERMANAGER_USERINFO_PLAYER", "Players");
            public static UserInfo VISIBILITY = new UserInfo("IPDUSERMANAGER_USERINFO_VISIBILITY", "Visibility");
            /// <summary>
            /// HELPTEXT and HELP further down have the same default text under different keys.
            /// </summary>
            public static UserInfo HELPTEXT = new UserInfo("IPDUSERMANAGER_USERINFO_HELPTEXT", "help text");
            /// <summary>
            /// TOOLTIP2 further down is built with this exact key and text, so two distinct objects
            /// share one key.
            /// </summary>
            public static UserInfo TOOLTIP = new UserInfo("IPDUSERMANAGER_USERINFO_TOOLTIP", "toolTip");
            public static UserInfo SELECTION = new UserInfo("IPDUSERMANAGER_USERINFO_SELECTION", "Selection");
            public static UserInfo NONE = new UserInfo("IPDUSERMANAGER_USERINFO_NONE", "None");
            public static UserInfo ALL = new UserInfo("IPDUSERMANAGER_USERINFO_ALL", "All");
            public static UserInfo CONTROL = new UserInfo("IPDUSERMANAGER_USERINFO_CONTROL", "Control");
            /// <summary>
            /// RECORDER further down uses this same key and default text.
            /// </summary>
            public static UserInfo REC = new UserInfo("IPDUSERMANAGER_USERINFO_REC", "Recorders");
            /// <summary>
            /// This text is identical to the outer MSGSTART, which has its own key.
            /// </summary>
            public static UserInfo MAKESURE = new UserInfo("IPDUSERMANAGER_USERINFO_MAKESURE", "Make sure all SynchroDB applications responsible for managing XT servers on the Xnet network are running in order to define the channels rights.");
            public static UserInfo DEFINERESSOURCES = new UserInfo("IPDUSERMANAGER_USERINFO_DEFINERESSOURCES", "Define which resources the user can control and see");
            public static UserInfo ELEMENTS = new UserInfo("IPDUSERMANAGER_USERINFO_ELEMENTS", "Elements");
            /// <summary>
            /// This explanation is declared just before the label LABNONE. CANNOTUPDATE,
            /// CANNOTUPDATE2 and CANNOTUPDATE3 each sit just before LABUSER, LABGROUP2 and LABALL
            /// in the same way. Read together, the four pairs describe the levels None, User,
            /// Group(s) and All, from least to most reach.
            /// </summary>
            public static UserInfo CANNOTDEL = new UserInfo("IPDUSERMANAGER_USERINFO_CANNOTDEL", "the user can not delete/modify/... an element.");
            public static UserInfo LABNONE = new UserInfo("IPDUSERMANAGER_USERINFO_LABNONE", "None :");
            public static UserInfo LOGS = new UserInfo("IPDUSERMANAGER_USERINFO_LOGS", "Logs");
            public static UserInfo MODIFY = new UserInfo("IPDUSERMANAGER_USERINFO_MODIFY", "Modify");
            public static UserInfo DELETE = new UserInfo("IPDUSERMANAGER_USERINFO_DELETE", "Delete");
            public static UserInfo CREATE = new UserInfo("IPDUSERMANAGER_USERINFO_CREATE", "Create");
            public static UserInfo USER = new UserInfo("IPDUSERMANAGER_USERINFO_USER", "User");
            public static UserInfo LABGROUP = new UserInfo("IPDUSERMANAGER_USERINFO_LABGROUP", "Group(s)");
            public static UserInfo LOGSHEET = new UserInfo("IPDUSERMANAGER_USERINFO_LOGSHEET", "Log Sheet");
            public static UserInfo PUBLISH = new UserInfo("IPDUSERMANAGER_USERINFO_PUBLISH", "Publish");
            public static UserInfo EXPORT = new UserInfo("IPDUSERMANAGER_USERINFO_EXPORT", "Export");
            public static UserInfo IMPORT = new UserInfo("IPDUSERMANAGER_USERINFO_IMPORT", "Import");
            public static UserInfo BINS = new UserInfo("IPDUSERMANAGER_USERINFO_BINS", "Bins");
            public static UserInfo PL = new UserInfo("IPDUSERMANAGER_USERINFO_PL", "Play-List");
            public static UserInfo MOVE = new UserInfo("IPDUSERMANAGER_USERINFO_MOVE", "Move");
            public static UserInfo CLIPS = new UserInfo("IPDUSERMANAGER_USERINFO_CLIPS", "Clips");
            public static UserInfo COPY = new UserInfo("IPDUSERMANAGER_USERINFO_COPY", "Copy");
            /// <summary>
            /// This is the User level: only elements the user created.
            /// </summary>
            public static UserInfo CANNOTUPDATE = new UserInfo("IPDUSERMANAGER_USERINFO_CANNOTUPDATE", "the user can only delete/modify/... an element he has created.");
            public static UserInfo LABUSER = new UserInfo("IPDUSERMANAGER_USERINFO_LABUSER", "User :");
            /// <summary>
            /// This is the Group(s) level: elements created by members of the user's groups.
            /// </summary>
            public static UserInfo CANNOTUPDATE2 = new UserInfo("IPDUSERMANAGER_USERINFO_CANNOTUPDATE2", "the user can only delete/modify/... an element created by a member of the group(s) he belongs to.");
            public static UserInfo LABGROUP2 = new UserInfo("IPDUSERMANAGER_USERINFO_LABGROUP2", "Group(s) :");
            /// <summary>
            /// This is the All level: any element, whoever owns it.
            /// </summary>
            public static UserInfo CANNOTUPDATE3 = new UserInfo("IPDUSERMANAGER_USERINFO_CANNOTUPDATE3", "the user can delete/modify/... an element whoever is the owner of this element.");
            public static UserInfo LABALL = new UserInfo("IPDUSERMANAGER_USERINFO_LABALL", "All :");
            /// <summary>
            /// The text ends with a colon, so it reads as the lead-in to the per-element actions
            /// that the entries above name, such as Create, Modify, Delete, Publish, Export,
            /// Import, Move and Copy.
            /// </summary>
            public static UserInfo DEFINEALL = new UserInfo("IPDUSERMANAGER_USERINFO_DEFINEALL", "Define all actions the user is allowed to perform for each type of elements :");
            public static UserInfo SYSCONFIG = new UserInfo("IPDUSERMANAGER_USERINFO_SYSCONFIG", "System Configuration");
            public static UserInfo CONFIGROUTING = new UserInfo("IPDUSERMANAGER_USERINFO_CONFIGROUTING", "the user can configure the  Routing/ SynchroDB/ IP-Director settings");
            public static UserInfo DBMAINTENANCE = new UserInfo("IPDUSERMANAGER_USERINFO_DBMAINTENANCE", "the user can perform database maintenance tasks");
            public static UserInfo IMPORTVERSION = new UserInfo("IPDUSERMANAGER_USERINFO_IMPORTVERSION", "the user can import and activate software versions");
            public static UserInfo DB = new UserInfo("IPDUSERMANAGER_USERINFO_DB", "Database");
            public static UserInfo CONFIG = new UserInfo("IPDUSERMANAGER_USERINFO_CONFIG", "Configuration");
            public static UserInfo VERSION = new UserInfo("IPDUSERMANAGER_USERINFO_VERSION", "Versions");
            public static UserInfo DEFINE = new UserInfo("IPDUSERMANAGER_USERINFO_DEFINE", "Define the action the user can perform on the system");
            public static UserInfo PREF = new UserInfo("IPDUSERMANAGER_USERINFO_PREF", "Settings");
            /// <summary>
            /// The five language names are plain words without colons. LANGUAGE, declared right
            /// after them, is the colon-suffixed label that goes in front of them.
            /// </summary>
            public static UserInfo CHINESE = new UserInfo("IPDUSERMANAGER_USERINFO_CHINESE", "Chinese");
            public static UserInfo ENGLISH = new UserInfo("IPDUSERMANAGER_USERINFO_ENGLISH", "English");
            public static UserInfo FRENCH = new UserInfo("IPDUSERMANAGER_USERINFO_FRENCH", "French");
            public static UserInfo KOREAN = new UserInfo("IPDUSERMANAGER_USERINFO_KOREAN", "Korean");
            public static UserInfo JAPANESE = new UserInfo("IPDUSERMANAGER_USERINFO_JAPANESE", "Japanese");
            public static UserInfo LANGUAGE = new UserInfo("IPDUSERMANAGER_USERINFO_LANGUAGE", "Language :");
            public static UserInfo DESCRIPTION = new UserInfo("IPDUSERMANAGER_USERINFO_DESCRIPTION", "Description :");
            public static UserInfo PROFILENAME = new UserInfo("IPDUSERMANAGER_USERINFO_PROFILENAME", "Profile Name :");
            /// <summary>
            /// The validation messages from here to DEFINEPROFILENAME are whole sentences with no
            /// placeholder. The one exception is MSGALREADYEXIST.
            /// </summary>
            public static UserInfo MSGFAILEDSAVE = new UserInfo("IPDUSERMANAGER_USERINFO_MSGFAILEDSAVE", "Failed to save the user");
            public static UserInfo MUSTENTERPW = new UserInfo("IPDUSERMANAGER_USERINFO_MUSTENTERPW", "You must enter a password");
            public static UserInfo PWNOTEQUAL = new UserInfo("IPDUSERMANAGER_USERINFO_PWNOTEQUAL", "The password is not equal to the password confirmation");
            public static UserInfo CHOOSELOGIN = new UserInfo("IPDUSERMANAGER_USERINFO_CHOOSELOGIN", "You must choose an login");
            /// <summary>
            /// The clashing name goes where the token %1 stands. This is not the {0} style used in
            /// UserSettings and UserShortcuts, so a composite-format call alone would leave %1 in
            /// place. For example, replacing %1 with "ops" gives "A user, group or profile called '
            /// ops ' already exists."
            /// </summary>
            public static UserInfo MSGALREADYEXIST = new UserInfo("IPDUSERMANAGER_USERINFO_MSGALREADYEXIST", "A user, group or profile called ' %1 ' already exists. Please choose another Login.");
            public static UserInfo DEFINEPROFILENAME = new UserInfo("IPDUSERMANAGER_USERINFO_DEFINEPROFILENAME", "You must define the profile name");
            public static UserInfo LABHILO = new UserInfo("IPDUSERMANAGER_USERINFO_LABHILO", "Hi-lo visibility");
            public static UserInfo RADIOBUTTONLINKEDXT = new UserInfo("IPDUSERMANAGER_USERINFO_RADIOBUTTONLINKEDXT", "Only XT channel(s) linked to the IP Director workstation");
            public static UserInfo LABKW = new UserInfo("IPDUSERMANAGER_USERINFO_LABKW", "Keyword");
            public static UserInfo LABDICO = new UserInfo("IPDUSERMANAGER_USERINFO_LABDICO", "Dictionary");
            public static UserInfo LABKWG = new UserInfo("IPDUSERMANAGER_USERINFO_LABKWG", "Keyword Grid");
            public static UserInfo TARGETS = new UserInfo("IPDUSERMANAGER_USERINFO_TARGETS", "Targets and Restore");
            public static UserInfo SENDXSTORE = new UserInfo("IPDUSERMANAGER_USERINFO_SENDXSTORE", "Send to CleanEdit");
            public static UserInfo SENDTARGET = new UserInfo("IPDUSERMANAGER_USERINFO_SENDTARGET", "Send to Destination Target");
            public static UserInfo SENDAVID = new UserInfo("IPDUSERMANAGER_USERINFO_SENDAVID", "Send to Braveren TM");
            public static UserInfo CLIPBINPL = new UserInfo("IPDUSERMANAGER_USERINFO_CLIPBINPL", "Clips, Bins and Play-lists");
            public static UserInfo LOGKW = new UserInfo("IPDUSERMANAGER_USERINFO_LOGKW", "Logging And Keywords");
            public static UserInfo LIMITATIONS = new UserInfo("IPDUSERMANAGER_USERINFO_LIMITATIONS", "Limitations");
            /// <summary>
            /// The four limitation captions that start here carry no units or values. Any number
            /// shown next to them comes from elsewhere.
            /// </summary>
            public static UserInfo MAXTRANSFERT = new UserInfo("IPDUSERMANAGER_USERINFO_MAXTRANSFERT", "Maximum transfer duration");
            public static UserInfo MAXDURATIONCLIP = new UserInfo("IPDUSERMANAGER_USERINFO_MAXDURATIONCLIP", "Maximum clip duration");
            public static UserInfo MAXCLIP = new UserInfo("IPDUSERMANAGER_USERINFO_MAXCLIP", "Maximum number of clips");
            public static UserInfo SPEEDLIMIT = new UserInfo("IPDUSERMANAGER_USERINFO_SPEEDLIMIT", "Browse speed limitation");
            public static UserInfo HELP = new UserInfo("IPDUSERMANAGER_USERINFO_HELP", "help text");
            /// <summary>
            /// This has the same key as TOOLTIP, not IPDUSERMANAGER_USERINFO_TOOLTIP2, and the same
            /// default text.
            /// </summary>
            public static UserInfo TOOLTIP2 = new UserInfo("IPDUSERMANAGER_USERINFO_TOOLTIP", "toolTip");
            /// <summary>
            /// This has the same key as REC, not IPDUSERMANAGER_USERINFO_RECORDER, and the same
            /// default text.
            /// </summary>
            public static UserInfo RECORDER = new UserInfo("IPDUSERMANAGER_USERINFO_REC", "Recorders");
            /// <summary>
            /// These three values are declared in the order High, Low, Normal. Declaration order
            /// carries no meaning here because each is a separate field.
            /// </summary>
            public static UserInfo HIGH = new UserInfo("IPDUSERMANAGER_USERINFO_HIGH", "High");
            public static UserInfo LOW = new UserInfo("IPDUSERMANAGER_USERINFO_LOW", "Low");
            public static UserInfo NORMAL = new UserInfo("IPDUSERMANAGER_USERINFO_NORMAL", "Normal");
            public static UserInfo ASSOCCHANNEL = new UserInfo("IPDUSERMANAGER_USERINFO_ASSOCCHANNEL", "Associated channels");
            public static UserInfo CLOSE = new UserInfo("IPDUSERMANAGER_USERINFO_CLOSE", "Close");
            public static UserInfo APPLY = new UserInfo("IPDUSERMANAGER_USERINFO_APPLY", "Apply changes");
            public static UserInfo CLEARHILO = new UserInfo("IPDUSERMANAGER_USERINFO_CLEARHILO", "Clear all hi-lo channel information");
            public static UserInfo ASSOCHILO = new UserInfo("IPDUSERMANAGER_USERINFO_ASSOCHILO", "Hi-lo channels association");
            /// <summary>
            /// The field name and the key both spell DElUSER with a lowercase l. A case-sensitive
            /// search for DELUSER will not find either.
            /// </summary>
            public static UserInfo DElUSER = new UserInfo("IPDUSERMANAGER_USERINFO_DElUSER", "Also delete the users who are only members of this group");
            /// <summary>
            /// The wording differs from the outer CONFIRM_DELETE_GROUP, although both ask to
            /// confirm deleting a group.
            /// </summary>
            public static UserInfo DELGROUPQUESTION = new UserInfo("IPDUSERMANAGER_USERINFO_DELGROUPQUESTION", "Are you sure you would like to delete this group ?");
            public static UserInfo DELGROUP = new UserInfo("IPDUSERMANAGER_USERINFO_DELGROUP", "Delete a GROUP");
            public static UserInfo YES = new UserInfo("IPDUSERMANAGER_USERINFO_YES", "Yes");
            public static UserInfo NO = new UserInfo("IPDUSERMANAGER_USERINFO_NO", "No");
			public static UserInfo LAYOUTS = new UserInfo("IPDUSERMANAGER_USERINFO_LAYOUTS", "Layouts");
			public static UserInfo TOOLBARS = new UserInfo("IPDUSERMANAGER_USERINFO_TOOLBARS", "Tool Bars");
            public static UserInfo RESTORE_TO_XT = new UserInfo("IPDUSERMANAGER_USERINFO_RESTORE_TO_XT", "Restore to XT");
            public static UserInfo MEDIA_MGMT = new UserInfo("IPDUSERMANAGER_USERINFO_MEDIA_MGMT", "Media Management");
			/// <summary>
			/// The default text reads "Clip Management", even though the field and the key say
			/// ASSET_MGMT.
			/// </summary>
			public static UserInfo ASSET_MGMT = new UserInfo("IPDUSERMANAGER_USERINFO_ASSET_MGMT", "Clip Management");
			public static UserInfo MEDIA_INGEST = new UserInfo("IPDUSERMANAGER_USERINFO_MEDIA_INGEST", "Ingest Scheduler");
            public static UserInfo MEDIA_INGEST_HELP = new UserInfo("IPDUSERMANAGER_USERINFO_MEDIA_INGEST_HELP", "Define which resources the user can control and see in the ingest scheduler");
            /// <summary>
            /// This is a multi-line text built with \r\n pairs: an intro line, three indented dash
            /// items, a blank line and a two-line closing sentence. Nothing in this class carries
            /// out the browser-type change that the closing sentence describes.
            /// </summary>
            public static UserInfo ASSET_MGMT_HELP = new UserInfo("IPDUSERMANAGER_USERINFO_ASSET_MGMT_HELP", "Media managing views consist of:\r\n   - LoRes XT tree in Clips plugin\r\n   - Clip elements plugin\r\n   - Media plugin\r\n\r\nActivating media manager views will\r\nautomatically set the browser type to Both.");
            public static UserInfo BROWSER_TYPE = new UserInfo("IPDUSERMANAGER_USERINFO_BROWSER_TYPE", "Browser Type :");
            public static UserInfo ASSET_MGMT_CAN_DELETE_FILE = new UserInfo("IPDUSERMANAGER_USERINFO_ASSET_MGMT_CAN_DELETE_FILE", "User can delete file");
            public static UserInfo ASSET_MGMT_VIEW_MEDIA_MANAGER = new UserInfo("IPDUSERMANAGER_USERINFO_ASSET_MGMT_VIEW_MEDIA_MANAGER", "User can see media manager views");
			public static UserInfo SHORTCUTS = new UserInfo("IPDUSERMANAGER_USERINFO_SHORTCUTS", "Shortcuts");
		}

		/// <summary>
		/// Holds the texts of a dialog that asks for a single name. It has OK and Cancel buttons, a
		/// Name label, a window caption, prompt variants for creating or renaming either a group or
		/// a profile, and the duplicate-name message.
		/// </summary>
		public class Name : JallaDexDefinition
        {
            /// <summary>
            /// This constructor is private to Name, so the nine fields below are the only Name
            /// entries.
            /// </summary>
            Name(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }

            /// <summary>
            /// Keys here are IPDUSERMANAGER_NAME_ followed by the field name. This differs from the
            /// outer keys, so BTNOK and similar names cannot collide with an outer entry's key.
            /// </summary>
            public static Name BTNOK = new Name("IPDUSERMANAGER_NAME_BTNOK", "Ok");
            public static Name BTNCANCEL = new Name("IPDUSERMANAGER_NAME_BTNCANCEL", "Cancel");
            public static Name LABNAME = new Name("IPDUSERMANAGER_NAME_LABNAME", "Name");
            public static Name NOMFRM = new Name("IPDUSERMANAGER_NAME_NOMFRM", "Window Name");
            /// <summary>
            /// EDITGROUP, NEWGROUP, EDITPROFILE and NEWPROFILE are four prompts for the same
            /// dialog, one for each combination of rename or create and group or profile.
            /// </summary>
            public static Name EDITGROUP = new Name("IPDUSERMANAGER_NAME_EDITGROUP", "Edit the name of the group");
            public static Name NEWGROUP = new Name("IPDUSERMANAGER_NAME_NEWGROUP", "Choose the name of the new group");
            public static Name EDITPROFILE = new Name("IPDUSERMANAGER_NAME_EDITPROFILE", "Edit the name of the profile");
            public static Name NEWPROFILE = new Name("IPDUSERMANAGER_NAME_NEWPROFILE", "Choose the name of the new profile");
            /// <summary>
            /// This matches UserInfo.MSGALREADYEXIST except for its last word, "name" instead of
            /// "Login". It uses the same %1 token for the clashing name.
            /// </summary>
            public static Name MSGALREADYEXIST = new Name("IPDUSERMANAGER_NAME_MSGALREADYEXIST", "A user, group or profile called ' %1 ' already exists. Please choose another name.");
        }

        /// <summary>
        /// Holds the texts for assigning profiles to a user, with captions for an available list
        /// and a selected list, a clear action and a heading.
        /// </summary>
        public class Profile : JallaDexDefinition
        {
            /// <summary>
            /// This constructor is private to Profile, so the four fields below are the only
            /// Profile entries.
            /// </summary>
            Profile(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }

            /// <summary>
            /// Keys here are IPDUSERMANAGER_PROFILE_ followed by the field name.
            /// </summary>
            public static Profile AVAILPROFILES = new Profile("IPDUSERMANAGER_PROFILE_AVAILPROFILES", "Available profiles");
            public static Profile SELECTEDPROFILES = new Profile("IPDUSERMANAGER_PROFILE_SELECTEDPROFILES", "Selected profiles");
            public static Profile CLEARSELECT = new Profile("IPDUSERMANAGER_PROFILE_CLEARSELECT", "Clear selection");
            public static Profile USERPROFILE = new Profile("IPDUSERMANAGER_PROFILE_USERPROFILE", "Select user profile(s)");
        }

        /// <summary>
        /// Holds the texts of a profile picker that serves both editing and deleting. It has a
        /// prompt and an action button for each mode, plus the delete confirmation and its
        /// captions.
        /// </summary>
        public class SelectProfile : JallaDexDefinition
        {
            /// <summary>
            /// This constructor is private to SelectProfile, so the nine fields below are the only
            /// SelectProfile entries.
            /// </summary>
            SelectProfile(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }
            /// <summary>
            /// Keys here are IPDUSERMANAGER_SELECTPROFILE_ followed by the field name.
            /// </summary>
            public static SelectProfile PROFILE = new SelectProfile("IPDUSERMANAGER_SELECTPROFILE_PROFILE", "Profile :");
            public static SelectProfile FORMNAME = new SelectProfile("IPDUSERMANAGER_SELECTPROFILE_FORMNAME", "Select Profile");
            /// <summary>
            /// CHOOSEEDIT goes with the SELECT button text and CHOOSEDELETE with the DELETE button
            /// text. The pairs are declared one after the other.
            /// </summary>
            public static SelectProfile CHOOSEEDIT = new SelectProfile("IPDUSERMANAGER_SELECTPROFILE_CHOOSEEDIT", "Choose the profile to edit");
            public static SelectProfile SELECT = new SelectProfile("IPDUSERMANAGER_SELECTPROFILE_SELECT", "Select");
            public static SelectProfile CHOOSEDELETE = new SelectProfile("IPDUSERMANAGER_SELECTPROFILE_CHOOSEDELETE", "Choose the profile to delete");
            public static SelectProfile DELETE = new SelectProfile("IPDUSERMANAGER_SELECTPROFILE_DELETE", "Delete");
            /// <summary>
            /// The profile name replaces the %1 token. For example, "Night" gives "Are you sure you
            /// want to delete profile ' Night ' ?".
            /// </summary>
            public static SelectProfile MSGDELETEPROFILE = new SelectProfile("IPDUSERMANAGER_SELECTPROFILE_MSGDELETEPROFILE", "Are you sure you want to delete profile ' %1 ' ?");
            /// <summary>
            /// CAPTIONDEL and CAPTIONDELPRO both caption a delete confirmation. The second names a
            /// settings profile explicitly.
            /// </summary>
            public static SelectProfile CAPTIONDEL = new SelectProfile("IPDUSERMANAGER_SELECTPROFILE_CAPTIONDEL", "Delete profile");
            public static SelectProfile CAPTIONDELPRO = new SelectProfile("IPDUSERMANAGER_SELECTPROFILE_CAPTIONDELPRO", "Delete setting profile");
        }

        /// <summary>
        /// Holds the captions of the user form in its create, edit and profile modes, plus its Save
        /// button.
        /// </summary>
        public class User : JallaDexDefinition
        {
            /// <summary>
            /// This constructor is private to User, so the six fields below are the only User
            /// entries.
            /// </summary>
            User(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }

            /// <summary>
            /// Keys here are IPDUSERMANAGER_USER_ followed by the field name.
            /// </summary>
            public static User CREATENEWUSER = new User("IPDUSERMANAGER_USER_CREATENEWUSER", "Create a new User");
            public static User SAVE = new User("IPDUSERMANAGER_USER_SAVE", "Save");
            /// <summary>
            /// Within User, the unqualified NOMFORM means this field, not the outer
            /// IPDUserManager.NOMFORM, which has a different key and text.
            /// </summary>
            public static User NOMFORM = new User("IPDUSERMANAGER_USER_NOMFORM", "User form");
            public static User EDITUSER = new User("IPDUSERMANAGER_USER_EDITUSER", "Edit user");
            public static User EDITPROFILE = new User("IPDUSERMANAGER_USER_EDITPROFILE", "Edit profile");
            public static User CREATEPROFIL = new User("IPDUSERMANAGER_USER_CREATEPROFIL", "Create new profile");
        }

		/// <summary>
		/// Holds the texts of the settings configuration screen: category names, the settings
		/// profile dialog, help lines, grid column headers and tab captions.
		/// </summary>
		public class UserSettings : JallaDexDefinition
		{
			/// <summary>
			/// This constructor is private to UserSettings, so only the fields below exist.
			/// </summary>
			UserSettings(string _ID_Rsx, string _DefaultString)
				: base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// Keys here are IPDUSERMANAGER_US_ followed by the field name, the same prefix that
			/// UserShortcuts uses. CONFSHORTCUTS, IPLOGGER and CURVAL therefore end up with
			/// identical keys in both classes.
			/// </summary>
			public static UserSettings GLOBAL = new UserSettings("IPDUSERMANAGER_US_GLOBAL", "Global");
			public static UserSettings USER = new UserSettings("IPDUSERMANAGER_US_USER", "User");
			public static UserSettings TRANSPORT = new UserSettings("IPDUSERMANAGER_US_TRANSPORT", "Transport");
			public static UserSettings CLIPCREA = new UserSettings("IPDUSERMANAGER_US_CLIPCREA", "Clip creation");
			public static UserSettings TAKE = new UserSettings("IPDUSERMANAGER_US_TAKE", "TAKE");
			public static UserSettings PLAYLIST = new UserSettings("IPDUSERMANAGER_US_PLAYLIST", "Play-list");
			public static UserSettings INGEST = new UserSettings("IPDUSERMANAGER_US_INGEST", "Ingest Scheduler");
			public static UserSettings LOGGER = new UserSettings("IPDUSERMANAGER_US_LOGGER", "Log");
			public static UserSettings GENERAL = new UserSettings("IPDUSERMANAGER_US_GENERAL", "General");
			public static UserSettings DEF_SET_TYPES = new UserSettings("IPDUSERMANAGER_US_DEF_SET_TYPES", "Define Settings Types");
			public static UserSettings DESCRIPTION = new UserSettings("IPDUSERMANAGER_US_DESCRIPTION", "Description");

			/// <summary>
			/// These three texts belong to the settings profile naming: a prompt plus the captions
			/// for creating and editing a profile.
			/// </summary>
			public static UserSettings GIVEPROFNAME = new UserSettings("IPDUSERMANAGER_US_GIVEPROFNAME", "Give this profile a name");
			public static UserSettings NEWSETPROF = new UserSettings("IPDUSERMANAGER_US_NEWSETPROF", "New Settings Profile");
			public static UserSettings MODSETPROF = new UserSettings("IPDUSERMANAGER_US_MODSETPROF", "Edit Settings Profile");

			/// <summary>
			/// The quotes around Type are escaped as \" in the literal, so the displayed text shows
			/// "Type" in double quotes.
			/// </summary>
			public static UserSettings INFO1 = new UserSettings("IPDUSERMANAGER_US_INFO1", "For every setting: define its type in the \"Type\" column.");
			/// <summary>
			/// Each of INFO2, INFO3 and INFO4 carries one {0} composite-format placeholder and no
			/// other braces. For example, String.Format on INFO4 with "User" gives "The default
			/// value of User settings can be modified from the list.".
			/// </summary>
			public static UserSettings INFO2 = new UserSettings("IPDUSERMANAGER_US_INFO2", "If you select {0}, the setting is attached to the user and every user can give the setting his own value");
			public static UserSettings INFO3 = new UserSettings("IPDUSERMANAGER_US_INFO3", "If you select {0}, the setting is common to all users and only the administrator can modify its value");
			public static UserSettings INFO4 = new UserSettings("IPDUSERMANAGER_US_INFO4", "The default value of {0} settings can be modified from the list.");
			
			/// <summary>
			/// These four texts are column headers: Name, Type, Default Value and Current Value.
			/// </summary>
			public static UserSettings NAME = new UserSettings("IPDUSERMANAGER_US_NAME", "Name");
			public static UserSettings TYPE = new UserSettings("IPDUSERMANAGER_US_TYPE", "Type");
			public static UserSettings DEFVAL = new UserSettings("IPDUSERMANAGER_US_DEFVAL", "Default Value");
			/// <summary>
			/// UserShortcuts.CURVAL has this same key and default text.
			/// </summary>
			public static UserSettings CURVAL = new UserSettings("IPDUSERMANAGER_US_CURVAL", "Current Value");

			public static UserSettings CONFSET = new UserSettings("IPDUSERMANAGER_US_CONFSET", "Configure Settings");
			public static UserSettings SETPROF = new UserSettings("IPDUSERMANAGER_US_SETPROF", "Settings Profiles");
			/// <summary>
			/// UserShortcuts.CONFSHORTCUTS has this same key and default text.
			/// </summary>
			public static UserSettings CONFSHORTCUTS = new UserSettings("IPDUSERMANAGER_US_CONFSHORTCUTS", "Configure Shortcuts");
			/// <summary>
			/// UserShortcuts.IPLOGGER has this same key and default text.
			/// </summary>
			public static UserSettings IPLOGGER = new UserSettings("IPDUSERMANAGER_US_IPLOGGER", "IP Logger");
		}

		/// <summary>
		/// Holds the texts of the shortcut configuration screen: the names of the shortcut
		/// categories, the conflict dialog shown when a key is already taken with its three
		/// buttons, and the reset actions.
		/// </summary>
		public class UserShortcuts : JallaDexDefinition
		{
			/// <summary>
			/// This constructor is private to UserShortcuts, so only the fields below exist.
			/// </summary>
			UserShortcuts(string _ID_Rsx, string _DefaultString)
				: base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// This shares its key and text with UserSettings.CONFSHORTCUTS because both classes
			/// use the IPDUSERMANAGER_US_ prefix.
			/// </summary>
			public static UserShortcuts CONFSHORTCUTS = new UserShortcuts("IPDUSERMANAGER_US_CONFSHORTCUTS", "Configure Shortcuts");
			/// <summary>
			/// The category names run from CHANMNG to TIMELINE. For TIMELINE the default text is
			/// "IP Edit", which does not match the field name.
			/// </summary>
			public static UserShortcuts CHANMNG = new UserShortcuts("IPDUSERMANAGER_US_CHANMNG", "Channel Mgmt");			
			public static UserShortcuts CHANEXP = new UserShortcuts("IPDUSERMANAGER_US_CHANEXP", "Channel Explorer");			
			public static UserShortcuts CONTPAN = new UserShortcuts("IPDUSERMANAGER_US_CONTPAN", "Control Panel");			
			public static UserShortcuts DBEXPL = new UserShortcuts("IPDUSERMANAGER_US_DBEXPL", "Database Explorer");			
			public static UserShortcuts IPLOGGER = new UserShortcuts("IPDUSERMANAGER_US_IPLOGGER", "IP Logger");			
			public static UserShortcuts PLISTED = new UserShortcuts("IPDUSERMANAGER_US_PLISTED", "Playlist Panel");			
			public static UserShortcuts RECORDER = new UserShortcuts("IPDUSERMANAGER_US_RECORDER", "Recorder Panel");			
			public static UserShortcuts VTRPANEL = new UserShortcuts("IPDUSERMANAGER_US_VTRPANEL", "VTR Panel");			
			public static UserShortcuts INGESTSCHEDULER = new UserShortcuts("IPDUSERMANAGER_US_INGESTSCHEDULER", "Ingest Scheduler");			
			public static UserShortcuts TIMELINE = new UserShortcuts("IPDUSERMANAGER_US_TIMELINE", "IP Edit");
			/// <summary>
			/// This is a fallback text with no placeholder.
			/// </summary>
			public static UserShortcuts TEXTINFO = new UserShortcuts("IPDUSERMANAGER_US_TEXTINFO", "Info not available");
			/// <summary>
			/// MSG_ALREADY1, one of MSG_ALREADY2, MSG_ALREADY2G or MSG_ALREADY2H, and MSG_ALREADY3
			/// read as consecutive fragments of one question. MSG_ALREADY1 has no trailing space,
			/// so a separator is needed before the middle part. For example, "F5" and "Play" give
			/// "Key F5 already assigned to Shortcut Play", followed by "in this category . Would
			/// you like to swap these 2 shortcuts, ".
			/// </summary>
			public static UserShortcuts MSG_ALREADY1 = new UserShortcuts("IPDUSERMANAGER_US_MSG_ALREADY1", "Key {0} already assigned to Shortcut {1}");
			public static UserShortcuts MSG_ALREADY2 = new UserShortcuts("IPDUSERMANAGER_US_MSG_ALREADY2", "in this category . Would you like to swap these 2 shortcuts, ");
			/// <summary>
			/// MSG_ALREADY2G names the General category literally. MSG_ALREADY2H takes the category
			/// name as {0}, so only 2H needs an argument.
			/// </summary>
			public static UserShortcuts MSG_ALREADY2G = new UserShortcuts("IPDUSERMANAGER_US_MSG_ALREADY2G", "in the \"General\" category. Would you like to swap these 2 shortcuts, ");
			public static UserShortcuts MSG_ALREADY2H = new UserShortcuts("IPDUSERMANAGER_US_MSG_ALREADY2H", "in the \"{0}\" category. Would you like to swap these 2 shortcuts, ");
			/// <summary>
			/// The three choices this fragment lists match, in order, the button texts BTN_SWOP,
			/// BTN_APPLY and BTN_CANCEL.
			/// </summary>
			public static UserShortcuts MSG_ALREADY3 = new UserShortcuts("IPDUSERMANAGER_US_MSG_ALREADY3", "apply this shortcut anyway and clear the other shortcut, or cancel the operation?");
			public static UserShortcuts CAP_ALREADY = new UserShortcuts("IPDUSERMANAGER_US_CAP_ALREADY", "Shortcut already used");
			/// <summary>
			/// The \r\n pairs split this message into four lines. Its placeholders run {0}
			/// category, {1} key, {2} shortcut, which is a different order from MSG_ALREADY1, where
			/// the key is {0}.
			/// </summary>
			public static UserShortcuts MSG_ALREADYNOTG = new UserShortcuts("IPDUSERMANAGER_US_MSG_ALREADYNOTG", "Operation cannot be carried out \r\nas this shortcut is already assigned in category {0}\r\nKey {1}\r\nShortcut {2}");
			/// <summary>
			/// The field is named BTN_SWOP but its default text is "Swap".
			/// </summary>
			public static UserShortcuts BTN_SWOP = new UserShortcuts("IPDUSERMANAGER_US_BTN_SWOP", "Swap");
			public static UserShortcuts BTN_APPLY = new UserShortcuts("IPDUSERMANAGER_US_BTN_APPLY", "Apply and Clear other shortcut");
			public static UserShortcuts BTN_CANCEL = new UserShortcuts("IPDUSERMANAGER_US_BTN_CANCEL", "Cancel");

			/// <summary>
			/// This has the same key and default text as UserSettings.CURVAL.
			/// </summary>
			public static UserShortcuts CURVAL = new UserShortcuts("IPDUSERMANAGER_US_CURVAL", "Current Value");
			
			/// <summary>
			/// This has the same text as the outer BACK_FACTORY_SETTINGS, under its own key.
			/// </summary>
			public static UserShortcuts FACTORY = new UserShortcuts("IPDUSERMANAGER_US_FACTORY", "Back to factory settings");
			/// <summary>
			/// The wording ends in "settings", while the outer BACK_DEFAULT_VALUES says "values".
			/// </summary>
			public static UserShortcuts DEFAULT = new UserShortcuts("IPDUSERMANAGER_US_DEFAULT", "Back to default settings");
		}
	}
}
