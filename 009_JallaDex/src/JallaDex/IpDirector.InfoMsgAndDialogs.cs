/*
 * Declares localizable text entries for the IpDirector area. Each public static field pairs a
 * resource identifier with an English default string, and the fields are grouped into nested
 * classes: info messages, thumbnail recreation, log association and logging profiles, and shortcut
 * configuration. Every nested class derives from JallaDexDefinition and passes both strings to its
 * base constructor, so any handling of the pair belongs to that base. The Thumbnails,
 * LogAssociation and ConfigShortcut constructors have no access modifier, which makes them
 * private, so only code inside each class can create instances. Static initializers run once, in
 * declaration order, when a nested class is first used.
 */
#region Using Directives

using System;

#endregion

namespace JallaDex
{
    /// <summary>
    /// Rsxs defines by IpDirector.
    /// </summary>
    public partial class IpDirector : JallaDexDefinition
    {
        #region Display Message

        /// <summary>
        /// Rsxs for Displays.
        /// </summary>
        public partial class InfoMsg : JallaDexDefinition
        {
            #region Variable

            /// <summary>
            /// Identifiers here are IPDIRECTOR_INFOMSG_ followed by the field name. This default
            /// text holds one numbered token, %1, while ALLCLIPDELETED on the next line has none,
            /// so the two are separate keys rather than one text with an optional part.
            /// </summary>
            public static InfoMsg ALLCLIPDELETEDONLSM = new InfoMsg("IPDIRECTOR_INFOMSG_ALLCLIPDELETEDONLSM", "All Clip Deleted - On Lsm %1");
            public static InfoMsg ALLCLIPDELETED = new InfoMsg("IPDIRECTOR_INFOMSG_ALLCLIPDELETED", "All Clip Deleted");
            public static InfoMsg CLIPDELETED = new InfoMsg("IPDIRECTOR_INFOMSG_CLIPDELETED", "Clip Deleted");
            /// <summary>
            /// The default text puts two tokens with a slash between them, %1/%2. Any translation
            /// under this key needs to keep both tokens for the same layout.
            /// </summary>
            public static InfoMsg CLIPDELETED_USERMESSAGE = new InfoMsg("IPDIRECTOR_INFOMSG_CLIPDELETED_USERMESSAGE", "Clip Deleted - %1/%2");
            public static InfoMsg CLIPCREATED = new InfoMsg("IPDIRECTOR_INFOMSG_CLIPCREATED", "Clip Created");
            /// <summary>
            /// Two tokens separated by " - ", so the slots come in the same order as %1 then %2.
            /// </summary>
            public static InfoMsg CLIPCREATED_USERMESSAGE = new InfoMsg("IPDIRECTOR_INFOMSG_CLIPCREATED_USERMESSAGE", "Clip Created - %1 - %2");
            public static InfoMsg CLIPMOVED = new InfoMsg("IPDIRECTOR_INFOMSG_CLIPMOVED", "Clip Moved");
            /// <summary>
            /// Four tokens, %1 to %4. The plain CLIPMOVED key above carries none, so code wanting
            /// the detailed text must pick this key.
            /// </summary>
            public static InfoMsg CLIPMOVED_USERMESSAGE = new InfoMsg("IPDIRECTOR_INFOMSG_CLIPMOVED_USERMESSAGE", "Clip Moved - %1 - From %2/%3 To %4");
            public static InfoMsg CLIPDUPLICATED = new InfoMsg("IPDIRECTOR_INFOMSG_CLIPDUPLICATED", "Clip Duplicated");
            /// <summary>
            /// Same four-token layout as CLIPMOVED_USERMESSAGE but under its own key, so
            /// translations of the moved and duplicated messages can differ.
            /// </summary>
            public static InfoMsg CLIPDUPLICATED_USERMESSAGE = new InfoMsg("IPDIRECTOR_INFOMSG_CLIPDUPLICATED_USERMESSAGE", "Clip Duplicated - %1 - From %2/%3 To %4");
            public static InfoMsg CLIPCREATIONSCHEDULED = new InfoMsg("IPDIRECTOR_INFOMSG_CLIPCREATIONSCHEDULED", "Clip creation scheduled");
            /// <summary>
            /// IN and OUT are bare labels. Their clearing counterparts, CLEARIN and CLEAROUT, are
            /// distinct keys, not derived from these.
            /// </summary>
            public static InfoMsg IN = new InfoMsg("IPDIRECTOR_INFOMSG_IN", "IN");
            public static InfoMsg OUT = new InfoMsg("IPDIRECTOR_INFOMSG_OUT", "OUT");
            public static InfoMsg CLEARIN = new InfoMsg("IPDIRECTOR_INFOMSG_CLEARIN", "Clear IN");
            public static InfoMsg CLEAROUT = new InfoMsg("IPDIRECTOR_INFOMSG_CLEAROUT", "Clear OUT");
            /// <summary>
            /// Activated and deactivated states use two keys, so each state can be translated on
            /// its own.
            /// </summary>
            public static InfoMsg FASTJOGACT = new InfoMsg("IPDIRECTOR_INFOMSG_FASTJOGACT", "Fastjog activated");
            public static InfoMsg FASTJOGDEACT = new InfoMsg("IPDIRECTOR_INFOMSG_FASTJOGDEACT", "Fastjog deactivated");
            /// <summary>
            /// GANG and UNGANG form another on/off pair of separate entries.
            /// </summary>
            public static InfoMsg GANG = new InfoMsg("IPDIRECTOR_INFOMSG_GANG", "Gang mode");
            public static InfoMsg UNGANG = new InfoMsg("IPDIRECTOR_INFOMSG_UNGANG", "UnGang mode");
            public static InfoMsg ERROR = new InfoMsg("IPDIRECTOR_INFOMSG_ERROR", "Error");
            public static InfoMsg SHOWTITLEBAR = new InfoMsg("IPDIRECTOR_INFOMSG_SHOWTITLEBAR", "Show Title bar");
            /// <summary>
            /// The trailing \r\n is part of the default string, so the text ends with a carriage
            /// return and a line feed.
            /// </summary>
            public static InfoMsg SHOWTITLEBARCLICK = new InfoMsg("IPDIRECTOR_INFOMSG_SHOWTITLEBARCLICK", "Click here to show the title bar...\r\n");
            /// <summary>
            /// The escaped quotes put literal quotation marks around Add in the text itself.
            /// </summary>
            public static InfoMsg CREATE_CONFIG_ADD = new InfoMsg("IPDIRECTOR_INFOMSG_CREATE_CONFIG_ADD", "Create a Configuration firstly by clicking on \"Add\"");

            #endregion
        }

        #endregion

        #region Thumbnails

        /// <summary>
        /// Rsxs for Thumbnails.
        /// </summary>
        [Serializable]
        public class Thumbnails : JallaDexDefinition
        {
            #region Constructor

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="_ID_Rsx">Rsx Name</param>
            /// <param name="_DefaultString">Default String</param>
            Thumbnails(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

            #endregion

            #region Variable

            /// <summary>
            /// Identifiers use the IPDIRECTOR_THUMBNAILS_ prefix plus the field name. CAPTION here
            /// is a different instance from LogAssociation.CAPTION and ConfigShortcut.CAPTION even
            /// though the field names match.
            /// </summary>
            public static Thumbnails CAPTION = new Thumbnails("IPDIRECTOR_THUMBNAILS_CAPTION", "Recreate All Thumbnails");
            public static Thumbnails QUIT = new Thumbnails("IPDIRECTOR_THUMBNAILS_QUIT", "Quit");
            public static Thumbnails RECREATE = new Thumbnails("IPDIRECTOR_THUMBNAILS_RECREATE", "Recreate");
            /// <summary>
            /// The default text ends with a colon, marking it as a label placed before an input.
            /// </summary>
            public static Thumbnails XT_SN = new Thumbnails("IPDIRECTOR_THUMBNAILS_XT_SN", "Select the XT Serial Number:");

            #endregion
        }

        #endregion

        #region Logging

        /// <summary>
        /// Rsxs Logging.
        /// </summary>
        [Serializable]
        public class LogAssociation : JallaDexDefinition
        {
            #region Constructor

            /// <summary>
            /// Constructor 
            /// </summary>
            /// <param name="_ID_Rsx">Rsx Name</param>
            /// <param name="_DefaultString">Default String</param>
            LogAssociation(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

            #endregion

            #region Variable

            /// <summary>
            /// Identifiers in this group use the IPDIRECTOR_LOGASSO_ prefix.
            /// </summary>
            public static LogAssociation CAPTION = new LogAssociation("IPDIRECTOR_LOGASSO_CAPTION", "Logging Manager");
            public static LogAssociation QUIT = new LogAssociation("IPDIRECTOR_LOGASSO_QUIT", "Quit");
            public static LogAssociation CANCEL = new LogAssociation("IPDIRECTOR_LOGASSO_CANCEL", "Cancel");
            public static LogAssociation START = new LogAssociation("IPDIRECTOR_LOGASSO_START", "Start");
            /// <summary>
            /// REFRESHALL, REFRESHKWD and REFRESHFORALOGSHEET are three separate keys, one for each
            /// refresh action described in their texts.
            /// </summary>
            public static LogAssociation REFRESHALL = new LogAssociation("IPDIRECTOR_LOGASSO_REFRESHALL", "Refresh all the association between Log and clip");
            public static LogAssociation REFRESHKWD = new LogAssociation("IPDIRECTOR_LOGASSO_REFRESHKWD", "Refresh the keyword associated to the clip for a logsheet");
            public static LogAssociation REFRESHFORALOGSHEET = new LogAssociation("IPDIRECTOR_LOGASSO_REFRESHFORALOGSHEET", "Refresh the association betwen Log and clip for a logsheet");            
            /// <summary>
            /// ASSOCIATE below is the short action label, while this entry holds the longer
            /// descriptive sentence.
            /// </summary>
            public static LogAssociation ASSOCIATEBACKTRAIN = new LogAssociation("IPDIRECTOR_LOGASSO_ASSOCIATEBACKTRAIN", "Associate a clip as backup train");
            public static LogAssociation ASSOCIATE = new LogAssociation("IPDIRECTOR_LOGASSO_ASSOCIATE", "Associate");
            /// <summary>
            /// ASSOCIATION_OK and ASSOCIATION_FAILED pair the two outcomes of an association.
            /// </summary>
            public static LogAssociation ASSOCIATION_OK = new LogAssociation("IPDIRECTOR_LOGASSO_ASSOCIATION_OK", "Successfully associated");
            public static LogAssociation ASSOCIATION_FAILED = new LogAssociation("IPDIRECTOR_LOGASSO_ASSOCIATION_FAILED", "Association failed");

            /// <summary>
            /// These four entries sit in LogAssociation but their identifiers are IPDIRECTOR_
            /// followed by the field name, for example IPDIRECTOR_LOGPROF_DELETE, not
            /// IPDIRECTOR_LOGASSO_. The LOGPROF_ field prefix keeps them apart from names such as
            /// CAPTION.
            /// </summary>
            public static LogAssociation LOGPROF_LOGGING_PROFILES = new LogAssociation("IPDIRECTOR_LOGPROF_LOGGING_PROFILES", "Delete a logging profile (only profiles not used)");
            public static LogAssociation LOGPROF_DELETE = new LogAssociation("IPDIRECTOR_LOGPROF_DELETE", "Delete");
            /// <summary>
            /// LOGPROF_CANNOT_DEL_USED gives the reason for a refused deletion, while
            /// LOGPROF_CANNOT_DELETE below is the general failure text.
            /// </summary>
            public static LogAssociation LOGPROF_CANNOT_DEL_USED = new LogAssociation("IPDIRECTOR_LOGPROF_CANNOT_DEL_USED", "This logging profile is used by one or several logsheets, it cannot be deleted");
            public static LogAssociation LOGPROF_CANNOT_DELETE = new LogAssociation("IPDIRECTOR_LOGPROF_CANNOT_DELETE", "Cannot delete the logging profile");

            #endregion
        }

        #endregion

        #region Configuration Shortcut

        /// <summary>
        /// Rsxs for the Shortcut configuration.
        /// </summary>
        [Serializable]
        public partial class ConfigShortcut : JallaDexDefinition
        {
            #region Constructor

            /// <summary>
            /// Constructor 
            /// </summary>
            /// <param name="_ID_Rsx">Rsx Name</param>
            /// <param name="_DefaultString">Default String</param>
            ConfigShortcut(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

            #endregion

            #region Variable

            /// <summary>
            /// Identifiers in this group use the IPDIRECTOR_SHORTCUT_ prefix followed by the field
            /// name.
            /// </summary>
            public static ConfigShortcut CAPTION = new ConfigShortcut("IPDIRECTOR_SHORTCUT_CAPTION", "Define Shortcut");
            public static ConfigShortcut COMMANDNUMBER = new ConfigShortcut("IPDIRECTOR_SHORTCUT_COMMANDNUMBER", "Command Number");
            public static ConfigShortcut SHORTCUT = new ConfigShortcut("IPDIRECTOR_SHORTCUT_SHORTCUT", "Shortcut");
            public static ConfigShortcut KEYSTROKE = new ConfigShortcut("IPDIRECTOR_SHORTCUT_KEYSTROKE", "KeyStroke");
            public static ConfigShortcut SHORTCUPPROPERTIES = new ConfigShortcut("IPDIRECTOR_SHORTCUT_SHORTCUPPROPERTIES", "Shortcut Properties");
            public static ConfigShortcut CHANGE = new ConfigShortcut("IPDIRECTOR_SHORTCUT_CHANGE", "Change");
            /// <summary>
            /// KEYSTROKELABEL holds the same word as KEYSTROKE in label form, ending with " :".
            /// DESCRIPTION on the next line follows the same pattern.
            /// </summary>
            public static ConfigShortcut KEYSTROKELABEL = new ConfigShortcut("IPDIRECTOR_SHORTCUT_KEYSTROKELABEL", "Keystroke :");
            public static ConfigShortcut DESCRIPTION = new ConfigShortcut("IPDIRECTOR_SHORTCUT_DESCRIPTION", "Description :");
            public static ConfigShortcut RESETTODEFAULT = new ConfigShortcut("IPDIRECTOR_SHORTCUT_RESETTODEFAULT", "Reset to default value");
            public static ConfigShortcut APPLY = new ConfigShortcut("IPDIRECTOR_SHORTCUT_APPLY", "Apply");
            /// <summary>
            /// This entry and the five that follow it name parts of the application: IP Director,
            /// Control Panel, Keyword Grid, Channel Explorer, IP Logger and Database Explorer.
            /// </summary>
            public static ConfigShortcut IPDIRECTOR = new ConfigShortcut("IPDIRECTOR_SHORTCUT_IPDIRECTOR", "Ip Director");
            public static ConfigShortcut CONTROLPANEL = new ConfigShortcut("IPDIRECTOR_SHORTCUT_CONTROLPANEL", "Control Panel");
            public static ConfigShortcut KEYWORDGRID = new ConfigShortcut("IPDIRECTOR_SHORTCUT_KEYWORDGRID", "Keyword Grid");
            public static ConfigShortcut CHANNELEXPLORER = new ConfigShortcut("IPDIRECTOR_SHORTCUT_CHANNELEXPLORER", "Channel Explorer");
            public static ConfigShortcut IPLOGGER = new ConfigShortcut("IPDIRECTOR_SHORTCUT_IPLOGGER", "IP Logger");
            public static ConfigShortcut DBEXPLORER = new ConfigShortcut("IPDIRECTOR_SHORTCUT_DBEXPLORER", "Database Explorer");

            #region List
            /// <summary>
            /// Rsxs for the Shortcut List.
            /// </summary>
            [Serializable]
            public partial class List : JallaDexDefinition
            {
                #region Constructor

                /// <summary>
                /// Constructor 
                /// </summary>
                /// <param name="_ID_Rsx">Rsx Name</param>
                /// <param name="_DefaultString">Default String</param>
                List(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

                #endregion
            }
            #endregion

            #endregion
        }

        #endregion
    }
}
