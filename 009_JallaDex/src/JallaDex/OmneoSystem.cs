/*
 * Declares fixed sets of named text entries, one class per screen or feature area. Each entry
 * pairs a resource key with a default English string, and both go to the JallaDexDefinition base
 * constructor. Every class has the same shape: a private constructor that forwards both arguments,
 * and public static fields built when the type is initialized, so callers refer to entries as
 * Class.FIELD and cannot add new ones from outside. Keys carry an area prefix (USERMANAGER_,
 * VALREVIA_, RCE_, EVNETRO_, XFILEMANAGER_ or XFILE_MANAGER_). Several texts hold unfilled
 * placeholders ({0}, or %1 to %3) or start with ': ', so they only read correctly once the showing
 * code fills or joins them.
 */
using System;
using ROOT = System.IO.Directory;
using System.Windows.Forms;
using JallaDex;


namespace JallaDex
{
        //classe pour gerer tous les oruts sur l'utilisateur 
		public class UserManager : JallaDexDefinition
		{

			/// <summary>
			/// Only code inside UserManager, its nested ErrorMsg included, can call this, and here
			/// only the field initializers below do. Both arguments go unchanged to the base.
			/// </summary>
			private UserManager(string _ID_Rsx, string _DefaultString) :
				base(_ID_Rsx, _DefaultString)
			{
			}



			/// <summary>
			/// OLDPW, NEWPW, CONFPW, LOGIN and PW all end with ' :', so a label using them needs no
			/// separator of its own. The fields are static but not readonly, so any code could
			/// reassign them. They are created once, in the order written, when UserManager is
			/// first initialized.
			/// </summary>
			public static UserManager OLDPW  		        = new UserManager("USERMANAGER_OLDPW", "Old Password :");
			public static UserManager NEWPW  	            = new UserManager("USERMANAGER_NEWPW", "New Password :");
			/// <summary>
			/// The key must stay unique. ValreVia.CANCEL, RoughClipEditor and XFileManager.CANCEL
			/// use other keys for the same word, so each can be translated apart from the others.
			/// </summary>
			public static UserManager BTNCANCEL		    = new UserManager("USERMANAGER_BTNCANCEL", "Cancel");
			public static UserManager CONFPW	            = new UserManager("USERMANAGER_CONFPW", "Confirmation Password :");
			/// <summary>
			/// The text is 'Ok', while ValreVia.OK is 'OK'. The two entries are not interchangeable
			/// if the exact casing matters.
			/// </summary>
			public static UserManager BTNOK			    = new UserManager("USERMANAGER_BTNOK", "Ok");
            /// <summary>
            /// NOMFORM and NOMFORMLOGIN carry no trailing colon, unlike LOGIN and PW.
            /// NOMFORMLOGIN's 'Login' and LOGIN's 'Login :' are distinct entries with distinct
            /// keys.
            /// </summary>
            public static UserManager NOMFORM              = new UserManager("USERMANAGER_NOMFORM", "Change Password");
            public static UserManager LOGIN        	    = new UserManager("USERMANAGER_LOGIN", "Login :");
            public static UserManager PW                   = new UserManager("USERMANAGER_PW", "Password :");
            public static UserManager NOMFORMLOGIN         = new UserManager("USERMANAGER_NOMFORMLOGIN", "Login");

            /// <summary>
            /// Derives from JallaDexDefinition directly, not from UserManager, so an ErrorMsg
            /// cannot stand where a UserManager is expected. Being its own type, its static fields
            /// are set up on their own, not when UserManager's are.
            /// </summary>
            public class ErrorMsg : JallaDexDefinition
            {

                /// <summary>
                /// Keys here add ERRORMSG_ after the USERMANAGER_ prefix, which keeps them apart
                /// from the outer class's keys.
                /// </summary>
                private ErrorMsg(string _ID_Rsx, string _DefaultString) :
                    base(_ID_Rsx, _DefaultString)
                { 
                }

                /// <summary>
                /// Covers a wrong login or a wrong password with one message, so the text does not
                /// say which of the two failed.
                /// </summary>
                public static ErrorMsg LOGINNOTVALID    	    = new ErrorMsg("USERMANAGER_ERRORMSG_LOGINNOTVALID", "The login or the password is not valid");
                public static ErrorMsg BADINFO                 = new ErrorMsg("USERMANAGER_ERRORMSG_BADINFO", "Bad information");
                /// <summary>
                /// NOTCONNECTEDDB, BADDBVERSION and BADPARAM end with a trailing space. Text placed
                /// directly after them stays separated by that space.
                /// </summary>
                public static ErrorMsg NOTCONNECTEDDB          = new ErrorMsg("USERMANAGER_ERRORMSG_NOTCONNECTEDDB", "Not connected to the database ");
                public static ErrorMsg DBERROR                 = new ErrorMsg("USERMANAGER_ERRORMSG_DBERROR", "Database error");
				public static ErrorMsg BADDBVERSION            = new ErrorMsg("USERMANAGER_ERRORMSG_BADDBVERSION", "Bad database version ");
				public static ErrorMsg BADPARAM                = new ErrorMsg("USERMANAGER_ERRORMSG_BADPARAM", "Bad param ");
                /// <summary>
                /// The longest message here. It describes the rule for multi-selection publishing:
                /// every selected element must share the same publish groups.
                /// </summary>
                public static ErrorMsg PUBLISH                 = new ErrorMsg("USERMANAGER_ERRORMSG_PUBLISH", "To exectute a publish operation on multi-selection, each element must be published for the same groups");
                public static ErrorMsg CANOTDOTHAT             = new ErrorMsg("USERMANAGER_ERRORMSG_CANOTDOTHAT", "Can not do that");
                /// <summary>
                /// The \n escape splits this text over two lines. CAPTIONBADPW below is a separate
                /// upper-case entry with its own key.
                /// </summary>
                public static ErrorMsg BADPW                   = new ErrorMsg("USERMANAGER_ERRORMSG_BADPW", "The old password entered is not correct.  Password is case sensitive.\nRe-enter your password");
                public static ErrorMsg CAPTIONBADPW            = new ErrorMsg("USERMANAGER_ERRORMSG_CAPTIONBADPW", "INCORRECT PASSWORD");
                /// <summary>
                /// NEWPWEMPTY covers only an empty new password. Mismatched entries use DIFFPW
                /// below.
                /// </summary>
                public static ErrorMsg NEWPWEMPTY              = new ErrorMsg("USERMANAGER_ERRORMSG_NEWPWEMPTY", "The new password can not be empty");
                /// <summary>
                /// Like BADPW, uses a bare \n line break. The Evnetro messages use \r\n instead.
                /// </summary>
                public static ErrorMsg DIFFPW                  = new ErrorMsg("USERMANAGER_ERRORMSG_DIFFPW", "The two passwords entered are not the same.  Password is case sensitive.\nRe-enter your password in both fields");
            }
		}






        /// <summary>
        /// SerializableAttribute is not inherited, so this marks ValreVia only. UserManager and its
        /// ErrorMsg carry no such mark in this code.
        /// </summary>
        [Serializable]
        public class ValreVia : JallaDexDefinition
        {

            /// <summary>
            /// The constructor is private, so callers reuse the static fields below instead of
            /// building their own ValreVia texts.
            /// </summary>
            private ValreVia(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }

            /// <summary>
            /// The keys carry the VALREVIA_ prefix. START, STOP, OPENTEMPLATE and CANCEL repeat
            /// words found in other classes but keep separate keys, so each can be translated on
            /// its own.
            /// </summary>
            public static ValreVia START = new ValreVia("VALREVIA_START", "Start");
            /// <summary>
            /// NEXT has no same-named counterpart in RoughClipEditor, whose START and STOP texts
            /// match ValreVia's but use RCE_ keys.
            /// </summary>
            public static ValreVia NEXT = new ValreVia("VALREVIA_NEXT", "Next");
            public static ValreVia STOP = new ValreVia("VALREVIA_STOP", "Stop");
            public static ValreVia TITLE = new ValreVia("VALREVIA_TITLE", "Title");
            /// <summary>
            /// The text is the class's own name, 'ValreVia'. Translations would replace it like any
            /// other entry.
            /// </summary>
            public static ValreVia FORMNAME = new ValreVia("VALREVIA_FORMNAME", "ValreVia");
            public static ValreVia CAMERA = new ValreVia("VALREVIA_CAMERA", "Camera");
            public static ValreVia LSMID = new ValreVia("VALREVIA_LSMID", "LSM Id");
            /// <summary>
            /// The field names TCIN and TCOUT have no space, but their texts 'TC IN' and 'TC OUT'
            /// do. Search by field name, not by text.
            /// </summary>
            public static ValreVia TCIN = new ValreVia("VALREVIA_TCIN", "TC IN");
            public static ValreVia TCOUT = new ValreVia("VALREVIA_TCOUT", "TC OUT");
            public static ValreVia DURATION = new ValreVia("VALREVIA_DURATION", "Duration");
            public static ValreVia FILE = new ValreVia("VALREVIA_FILE", "File");
            /// <summary>
            /// Same words as RoughClipEditor.OPENTEMPLATE, but there the text is 'Open template'
            /// with a lower-case t, and the key differs.
            /// </summary>
            public static ValreVia OPENTEMPLATE = new ValreVia("VALREVIA_OPENTEMPLATE", "Open Template");
            /// <summary>
            /// CREATETEMPLATE, MODIFYTEMPLATE, DELTEMPLATE and NEWTEMPLATE each have their own key,
            /// even where wording overlaps.
            /// </summary>
            public static ValreVia CREATETEMPLATE = new ValreVia("VALREVIA_CREATETEMPLATE", "Create Template");
            public static ValreVia MODIFYTEMPLATE = new ValreVia("VALREVIA_MODIFYTEMPLATE", "Modify Template");
            public static ValreVia DELTEMPLATE = new ValreVia("VALREVIA_DELTEMPLATE", "Delete Template");
            public static ValreVia NEWTEMPLATE = new ValreVia("VALREVIA_NEWTEMPLATE", "New Template");
            public static ValreVia EXIT = new ValreVia("VALREVIA_EXIT", "Exit");
            public static ValreVia SETTINGS = new ValreVia("VALREVIA_SETTINGS", "Settings");
            public static ValreVia PREROLL = new ValreVia("VALREVIA_PREROLL", "Preroll");
            public static ValreVia NEW = new ValreVia("VALREVIA_NEW", "New");
            public static ValreVia RACENAME = new ValreVia("VALREVIA_RACENAME", "Race Name");
            public static ValreVia RACETYPE = new ValreVia("VALREVIA_RACETYPE", "Race Type");
            /// <summary>
            /// NEWPL reads 'New Playlist', while PLFORM reads 'PlayList' with a capital L. The two
            /// entries differ in casing.
            /// </summary>
            public static ValreVia NEWPL = new ValreVia("VALREVIA_NEWPL", "New Playlist");
            /// <summary>
            /// Upper-case 'OK', unlike UserManager.BTNOK's 'Ok'.
            /// </summary>
            public static ValreVia OK = new ValreVia("VALREVIA_OK", "OK");
            public static ValreVia CANCEL = new ValreVia("VALREVIA_CANCEL", "Cancel");
            public static ValreVia PLFORM = new ValreVia("VALREVIA_PLFORM", "PlayList");
            public static ValreVia EVENTNAME = new ValreVia("VALREVIA_EVENTNAME", "Event Name");
            public static ValreVia SAVE = new ValreVia("VALREVIA_SAVE", "Save");
            /// <summary>
            /// CHANNELS is the last ValreVia entry. A new entry needs a new VALREVIA_ key that no
            /// other field already uses.
            /// </summary>
            public static ValreVia CHANNELS = new ValreVia("VALREVIA_CHANNELS", "Channels");
        }






        //RoughClipEditor
        [Serializable]
        public class RoughClipEditor : JallaDexDefinition
        {
            /// <summary>
            /// Keys use the RCE_ prefix, which does not follow the class name the way the other
            /// classes' prefixes do.
            /// </summary>
            private RoughClipEditor(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
            {
            }

            /// <summary>
            /// Six entries in all. START and STOP repeat ValreVia's texts under RCE_ keys.
            /// </summary>
            public static RoughClipEditor CAPTIONNAME                 = new RoughClipEditor("RCE_CAPTIONNAME", "Rough Clip Editor");
            public static RoughClipEditor PLAYLISTNAME                = new RoughClipEditor("RCE_PLAYLISTNAME", "Play-List name");
            public static RoughClipEditor TEMPLATENAME                = new RoughClipEditor("RCE_TEMPLATENAME", "Template name");
            /// <summary>
            /// 'Open template' differs in casing from ValreVia.OPENTEMPLATE's 'Open Template'.
            /// </summary>
            public static RoughClipEditor OPENTEMPLATE                = new RoughClipEditor("RCE_OPENTEMPLATE", "Open template");
            public static RoughClipEditor START                       = new RoughClipEditor("RCE_START", "Start");
            public static RoughClipEditor STOP                        = new RoughClipEditor("RCE_STOP", "Stop");
        }






        /// <summary>
        /// Texts for the Evnetro request grid, its buttons, messages, request types and statuses.
        /// Keys follow the EVNETRO_ prefix.
        /// </summary>
        [Serializable]
		public class Evnetro : JallaDexDefinition
		{

			/// <summary>
			/// Same private pattern: only the field initializers in this class create Evnetro
			/// instances.
			/// </summary>
			private Evnetro(string _ID_Rsx, string _DefaultString)
				: base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// The ten COL entries hold column header texts. Some texts do not match their field
			/// names: COLTITLE reads 'Show' and COLARRDATE reads 'Incoming Date'.
			/// </summary>
			public static Evnetro COLTYPE = new Evnetro("EVNETRO_COLTYPE", "Type");
			public static Evnetro COLARRDATE = new Evnetro("EVNETRO_COLARRDATE", "Incoming Date");
			public static Evnetro COLACRO = new Evnetro("EVNETRO_COLACRO", "Acronym");
			public static Evnetro COLTITLE = new Evnetro("EVNETRO_COLTITLE", "Show");
			public static Evnetro COLMEDIA = new Evnetro("EVNETRO_COLMEDIA", "Media");
			public static Evnetro COLATTACH = new Evnetro("EVNETRO_COLATTACH", "Attachment");
			public static Evnetro COLSTATUS = new Evnetro("EVNETRO_COLSTATUS", "Status");
			public static Evnetro COLNUMPROD = new Evnetro("EVNETRO_COLNUMPROD", "Production #");
			public static Evnetro COLXTCHANNEL = new Evnetro("EVNETRO_COLXTCHANNEL", "XT Channel");
			public static Evnetro COLUNIQUEID = new Evnetro("EVNETRO_COLUNIQUEID", "Unique ID");
            /// <summary>
            /// BUTSEND's text is 'Publish', not 'Send'. Look up button entries by field, not by
            /// expected wording.
            /// </summary>
            public static Evnetro BUTSTART = new Evnetro("EVNETRO_BUTSTART", "Start Edition");
			public static Evnetro BUTEND = new Evnetro("EVNETRO_BUTEND", "End Edition");
			public static Evnetro BUTSEND = new Evnetro("EVNETRO_BUTSEND", "Publish");
			public static Evnetro BUTCANCEL = new Evnetro("EVNETRO_BUTCANCEL", "Cancel");
            public static Evnetro BUTSAVE = new Evnetro("EVNETRO_BUTSAVE", "Save");
			public static Evnetro LBLPUB = new Evnetro("EVNETRO_LBLPUB", "Publication");
			public static Evnetro LBLNOTE = new Evnetro("EVNETRO_LBLNOTE", "Comments/Notes");
			/// <summary>
			/// The MSG entries come in pairs, a short *CAPTION text and a longer body text, each
			/// with its own key.
			/// </summary>
			public static Evnetro MSGNOCLIPCAPTION = new Evnetro("EVNETRO_MSGNOCLIPCAPTION", "No associated clip, cliplist, or playlist");
			/// <summary>
			/// Uses \r\n line breaks. The text mentions drag and drop from DB Explorer or a VDR as
			/// the way to attach items.
			/// </summary>
			public static Evnetro MSGNOCLIP = new Evnetro("EVNETRO_MSGNOCLIP", "No clip, cliplist or playlist is associated to this line.\r\n(You can attach things by drag and dropping from DB Explorer or some VDR).");
			public static Evnetro MSGNOSERVCAPTION = new Evnetro("EVNETRO_MSGNOSERVCAPTION", "No IPScheduler service started");
			public static Evnetro MSGNOSERV = new Evnetro("EVNETRO_MSGNOSERV", "This interface cannot work properly if IPScheduler is not started\r\nAnd if an EVNETRO job is not created.");
			/// <summary>
			/// MSGSTATUS starts with ':\r\n', so on its own it begins with a colon. It reads as a
			/// continuation after some leading text.
			/// </summary>
			public static Evnetro MSGSTATUSCAPTION = new Evnetro("EVNETRO_MSGSTATUSCAPTION", "Deleting is not allowed.");
			public static Evnetro MSGSTATUS = new Evnetro("EVNETRO_MSGSTATUS", ":\r\nYou may not delete the attached media.");
			public static Evnetro MSGTRAINCAPTION = new Evnetro("EVNETRO_MSGTRAINCAPTION", "No train attached.");
			/// <summary>
			/// Holds a composite-format placeholder {0} inside escaped quotes. With String.Format
			/// and the argument Clip A, it yields: "Clip A" has no train attached. Do you want to
			/// proceed anyhow?
			/// </summary>
			public static Evnetro MSGTRAIN = new Evnetro("EVNETRO_MSGTRAIN", "\"{0}\" has no train attached. Do you want to proceed anyhow?");
			/// <summary>
			/// The file name appears inside escaped quotation marks in the caption text.
			/// </summary>
			public static Evnetro MSGINICAPTION = new Evnetro("EVNETRO_MSGINICAPTION", "File \"Evnetro.ini\": Error");
			/// <summary>
			/// Ends with an opening quotation mark and no closing one. Whatever is placed after it
			/// completes the quoted part.
			/// </summary>
			public static Evnetro MSGINI = new Evnetro("EVNETRO_MSGINI", "Problem in you inifile at line#: \"");
			public static Evnetro LBLCLIPPROP = new Evnetro("EVNETRO_LBLCLIPPROP", "Clip Properties");
			public static Evnetro LBLCLIPNAME = new Evnetro("EVNETRO_LBLCLIPNAME", "Clip Name");
			public static Evnetro LBLIDMAT = new Evnetro("EVNETRO_LBLIDMAT", "Material ID");
			public static Evnetro LBLCLIPDUR = new Evnetro("EVNETRO_LBLCLIPDUR", "Clip Duration");
			public static Evnetro LBLCODEBIN = new Evnetro("EVNETRO_LBLCODEBIN", "Bin Code");
			public static Evnetro LBLCOMMENT = new Evnetro("EVNETRO_LBLCOMMENT", "Comments");
			public static Evnetro LBLCLIPLISTPROP = new Evnetro("EVNETRO_LBLCLIPLISTPROP", "ClipList properties");
			public static Evnetro LBLPLAYLISTPROP = new Evnetro("EVNETRO_LBLPLAYLISTPROP", "PlayList properties");
			public static Evnetro LBLNAME = new Evnetro("EVNETRO_LBLNAME", "Name");
			public static Evnetro LBLDURATION = new Evnetro("EVNETRO_LBLDURATION", "Duration");
			/// <summary>
			/// TYP entries label request types. TYPUNKNOWN and TYPERROR are separate texts with
			/// separate keys.
			/// </summary>
			public static Evnetro TYPRECORD = new Evnetro("EVNETRO_TYPRECORD", "Studio recording requested");
			public static Evnetro TYPPUBLISH = new Evnetro("EVNETRO_TYPPUBLISH", "Publication requested");
            public static Evnetro TYPTRAINBUP = new Evnetro("EVNETRO_TYPTRAINBUP", "Backup of Train requested");
			public static Evnetro TYPUNKNOWN = new Evnetro("EVNETRO_TYPUNKNOWN", "Unknown type");
			public static Evnetro TYPERROR = new Evnetro("EVNETRO_TYPERROR", "Error on Type");
			/// <summary>
			/// STA entries are status texts without punctuation. STAERROR reads 'Error: unknown
			/// message' and is distinct from _STAERROR below.
			/// </summary>
			public static Evnetro STAMOVE = new Evnetro("EVNETRO_STAMOVE", "Moving");
			public static Evnetro STAREC = new Evnetro("EVNETRO_STAREC", "Recording");
            public static Evnetro STATRAINBUP = new Evnetro("EVNETRO_STATRAINBUP", "Backup of Train");
			public static Evnetro STAFAB = new Evnetro("EVNETRO_STAFAB", "Making");
			public static Evnetro STAMAT = new Evnetro("EVNETRO_STAMAT", "GICO Material");
			public static Evnetro STAGRAPH = new Evnetro("EVNETRO_STAGRAPH", "Graphic session");
			public static Evnetro STAAUDIO = new Evnetro("EVNETRO_STAAUDIO", "Audio illustration");
			public static Evnetro STAMIX = new Evnetro("EVNETRO_STAMIX", "Audio mix");
			public static Evnetro STAEDIT = new Evnetro("EVNETRO_STAEDIT", "Video editing");
			public static Evnetro STAPOST = new Evnetro("EVNETRO_STAPOST", "PostProduction");
			public static Evnetro STAPUB = new Evnetro("EVNETRO_STAPUB", "Publication");
			public static Evnetro STAERROR = new Evnetro("EVNETRO_STAERROR", "Error: unknown message");
			/// <summary>
			/// Every _STA text begins with ': ', so it reads as a suffix. Joining STAREC and
			/// _STAPROG, for example, gives 'Recording: in progress'.
			/// </summary>
			public static Evnetro _STACANCEL = new Evnetro("EVNETRO__STACANCEL", ": canceled");
			/// <summary>
			/// The field name _STAREQUESST and the key EVNETRO__STAREQUEST are spelled differently,
			/// so a search for one will not find the other. Keys for these fields have a double
			/// underscore, from the prefix plus the field's leading underscore.
			/// </summary>
			public static Evnetro _STAREQUESST = new Evnetro("EVNETRO__STAREQUEST", ": requested");
			public static Evnetro _STAPROG = new Evnetro("EVNETRO__STAPROG", ": in progress");
			public static Evnetro _STAERROR = new Evnetro("EVNETRO__STAERROR", ": error");
            public static Evnetro _STAPUBCONF = new Evnetro("EVNETRO__STAPUBCONF", ": Publication confirmed");
			public static Evnetro _STASTART = new Evnetro("EVNETRO__STASTART", ": Edition start");
			public static Evnetro _STAEND = new Evnetro("EVNETRO__STAEND", ": Edition end");
			public static Evnetro _STAFINISH = new Evnetro("EVNETRO__STAFINISH", ": Edition finished");
            public static Evnetro _STAPUBREQ = new Evnetro("EVNETRO__STAPUBREQ", ": Publication requested");
			/// <summary>
			/// MENU entries are menu item texts. MENUASSOC_ASRUNLOG keeps its inner underscore in
			/// the key.
			/// </summary>
			public static Evnetro MENUPROP = new Evnetro("EVNETRO_MENUPROP", "Properties");
			public static Evnetro MENUDEL = new Evnetro("EVNETRO_MENUDEL", "Delete");
            public static Evnetro MENUVIEWEDIT = new Evnetro("EVNETRO_MENUVIEWEDIT", "View Edits");
            public static Evnetro MENUASSOC_ASRUNLOG = new Evnetro("EVNETRO_MENUASSOC_ASRUNLOG", "Associate As Run Log");
            /// <summary>
            /// CETL entries share a second prefix after EVNETRO_, grouping the texts for the list
            /// of available edits.
            /// </summary>
            public static Evnetro CETL_TITLE = new Evnetro("EVNETRO_CETL_TITLE", "Edits available");
            public static Evnetro CETL_COL_NAME = new Evnetro("EVNETRO_CETL_COL_NAME", "Name");
            public static Evnetro CETL_COL_COMMENT = new Evnetro("EVNETRO_CETL_COL_COMMENT", "Comment");
            public static Evnetro CETL_COL_DATE = new Evnetro("EVNETRO_CETL_COL_DATE", "Date");
            public static Evnetro CETL_COL_DURATION = new Evnetro("EVNETRO_CETL_COL_DURATION", "Duration");
            public static Evnetro CETL_COL_CLASS = new Evnetro("EVNETRO_CETL_COL_CLASS", "Class");
            public static Evnetro CETL_COL_DELETE = new Evnetro("EVNETRO_CETL_COL_DELETE", "Delete");
            public static Evnetro CETL_PLAYLIST_FILE = new Evnetro("EVNETRO_CETL_PLAYLIST_FILE", "Plst File");
            public static Evnetro CETL_DELETE_TITLE = new Evnetro("EVNETRO_CETL_DELETE_TITLE", "Delete an Edit");
            /// <summary>
            /// Uses a %1 placeholder, not {0}, so String.Format would leave it untouched. Replacing
            /// %1 with Edit 3 gives: Are you sure you want to delete the Edit 'Edit 3' from the
            /// database?
            /// </summary>
            public static Evnetro CETL_DELETE_MESSAGE = new Evnetro("EVNETRO_CETL_DELETE_MESSAGE", "Are you sure you want to delete the Edit '%1' from the database?");
            public static Evnetro CETL_PROPERTIES = new Evnetro("EVNETRO_CETL_PROPERTIES", "Timeline Properties");
            /// <summary>
            /// The two EDL_TYPE texts, 'Consolidated file' and 'EDL only', name export choices.
            /// </summary>
            public static Evnetro EDL_TYPE_CONSOLIDATED_FILE = new Evnetro("EVNETRO_EDL_TYPE_CONSOLIDATED_FILE", "Consolidated file");
            public static Evnetro EDL_TYPE_EDL_ONLY = new Evnetro("EVNETRO_EDL_TYPE_EDL_ONLY", "EDL only");
		};


        /// <summary>
        /// Marked [Serializable] on its own, like ValreVia, RoughClipEditor and Evnetro.
        /// </summary>
        [Serializable]
        public class XFileManager : JallaDexDefinition
        {
            /// <summary>
            /// Keys in this class mix the XFILEMANAGER_ and XFILE_MANAGER_ prefixes. Each key must
            /// be copied exactly as written.
            /// </summary>
            private XFileManager(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }

            /// <summary>
            /// CHOOSE_TARGET_DIR and CHOOSE_XML_METADATA_PATH are phrased as instructions ('Choose
            /// ...'). The entries that follow are short labels.
            /// </summary>
            public static XFileManager CHOOSE_TARGET_DIR = new XFileManager("XFILEMANAGER_CHOOSE_TARGET_DIR", "Choose Backup Destination Directory");
            public static XFileManager CHOOSE_XML_METADATA_PATH = new XFileManager("XFILEMANAGER_CHOOSE_XML_METADATA_PATH", "Choose XML Metadata file path");
            public static XFileManager TARGET_NAME = new XFileManager("XFILEMANAGER_TARGET_NAME", "Target Name");
            public static XFileManager BACKUP_DESTINATION_DIRECTORY = new XFileManager("XFILEMANAGER_BACKUP_DESTINATION_DIRECTORY", "Backup Destination Directory");
            public static XFileManager FILE_FORMAT = new XFileManager("XFILEMANAGER_FILE_FORMAT", "File Format");
            public static XFileManager XML_UNIT = new XFileManager("XFILEMANAGER_XML_UNIT", "XML Unit");
            public static XFileManager EDL_EXPORT_TYPE = new XFileManager("XFILEMANAGER_EDL_EXPORT_TYPE", "Edl Export type");
            public static XFileManager GENERATE_XML_METADATA_FILE = new XFileManager("XFILEMANAGER_GENERATE_XML_METADATA_FILE", "Generate XML Metadata file");
            public static XFileManager XML_METADATA_FILE_PATH = new XFileManager("XFILEMANAGER_XML_METADATA_FILE_PATH", "XML Metadata file path");
            public static XFileManager DELETE_FILE_TITLE = new XFileManager("XFILEMANAGER_DELETE_FILE_TITLE", "Delete files");
            /// <summary>
            /// The four DELETE texts cover many files with many clips, many files with one clip,
            /// one file with one clip, and one file with many clips. With %1=3 and %2=5, this one
            /// reads: delete 3 files? All 5 clips pointing to these files will be deleted.
            /// </summary>
            public static XFileManager DELETE_FILES_ASSETS_MSG = new XFileManager("XFILEMANAGER_DELETE_FILES_ASSETS_MSG", "Are you sure you want to delete %1 files? All %2 clips pointing to these files will be deleted.");
            /// <summary>
            /// Takes only %1 for the file count. The clip count is fixed at one by the wording.
            /// </summary>
            public static XFileManager DELETE_FILES_ASSET_MSG = new XFileManager("XFILEMANAGER_DELETE_FILES_ASSET_MSG", "Are you sure you want to delete %1 files? The clip pointing to these files will be deleted.");
            public static XFileManager DELETE_FILE_ASSET_MSG = new XFileManager("XFILEMANAGER_DELETE_FILE_ASSET_MSG", "Are you sure you want to delete the file? The clip pointing to that file will be deleted.");
            /// <summary>
            /// The single file is fixed by the wording, so %1 here is the clip count, not a file
            /// count.
            /// </summary>
            public static XFileManager DELETE_FILE_ASSETS_MSG = new XFileManager("XFILEMANAGER_DELETE_FILE_ASSETS_MSG", "Are you sure you want to delete the file? All %1 clips pointing to that file will be deleted.");
            public static XFileManager COPY_MEDIA_ITEM_TITLE = new XFileManager("XFILEMANAGER_COPY_MEDIA_ITEM_TITLE", "Copy files");
            public static XFileManager MOVE_MEDIA_ITEM_TITLE = new XFileManager("XFILEMANAGER_MOVE_MEDIA_ITEM_TITLE", "Move files");
            public static XFileManager COPY_MEDIA_ITEM = new XFileManager("XFILEMANAGER_COPY_MEDIA_ITEM", "Copy %1 files?");
            /// <summary>
            /// Three placeholders: %1 for the file count, %2 for the source and %3 for the
            /// destination. Both paths appear inside single quotes.
            /// </summary>
            public static XFileManager MOVE_MEDIA_ITEM = new XFileManager("XFILEMANAGER_MOVE_MEDIA_ITEM", "Are you sure you want to move %1 files from '%2' to '%3'?");
            public static XFileManager MOVE_MEDIA_ITEM_NOT_VALID = new XFileManager("XFILEMANAGER_MOVE_MEDIA_ITEM_NOT_VALID", "Operation not valid. Media items can't be moved to their source directory.");
            /// <summary>
            /// These field names repeat their own key prefix, e.g.
            /// XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE, so references read
            /// XFileManager.XFILEMANAGER_....
            /// </summary>
            public static XFileManager XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE_TITLE = new XFileManager("XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE_TITLE", "File already on Nearline storage");
            public static XFileManager XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE = new XFileManager("XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE", "The clip %1 is already on the Nearline Storage. Do you want to duplicate it?");
            /// <summary>
            /// Differs from the entry above only by 'part of it'. Each needs %1 for the clip.
            /// </summary>
            public static XFileManager XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE_PART = new XFileManager("XFILEMANAGER_FILE_ALREADY_ON_NEARLINE_STORAGE_PART", "The clip %1 is already on the Nearline Storage. Do you want to duplicate part of it?");
            public static XFileManager XFILEMANAGER_BACKUP_TO_NL_QUESTION_TITLE = new XFileManager("XFILEMANAGER_BACKUP_TO_NL_QUESTION_TITLE", "Backup to Nearline");
            /// <summary>
            /// %1 is a clip count and %2 a destination inside single quotes. The text has no
            /// closing question mark.
            /// </summary>
            public static XFileManager XFILEMANAGER_BACKUP_TO_NL_QUESTION = new XFileManager("XFILEMANAGER_BACKUP_TO_NL_QUESTION", "Do you want to backup %1 clip(s) to '%2'");
            /// <summary>
            /// The prefix changes here to XFILE_MANAGER_, in both field names and keys.
            /// </summary>
            public static XFileManager XFILE_MANAGER_RESTORE_TO_XT_QUESTION_TITLE = new XFileManager("XFILE_MANAGER_RESTORE_TO_XT_QUESTION_TITLE", "Restore to XT");
            public static XFileManager XFILE_MANAGER_RESTORE_TO_XT_QUESTION = new XFileManager("XFILE_MANAGER_RESTORE_TO_XT_QUESTION", "Do you want to restore %1 clip(s) to XT %2");
            public static XFileManager XFILE_MANAGER_CLIP_ALREADY_ON_NETWORK_TITLE = new XFileManager("XFILE_MANAGER_CLIP_ALREADY_ON_NETWORK_TITLE", "Clip already on network");
            public static XFileManager XFILE_MANAGER_CLIP_ALREADY_ON_NETWORK = new XFileManager("XFILE_MANAGER_CLIP_ALREADY_ON_NETWORK", "The clip %1 is already on the network. Do you want to create a new copy?");

            /// <summary>
            /// COPY, MOVE, RESTORE and CANCEL have short field names but keys with the
            /// XFILE_MANAGER_ prefix.
            /// </summary>
            public static XFileManager COPY = new XFileManager("XFILE_MANAGER_COPY", "Copy");
            public static XFileManager MOVE = new XFileManager("XFILE_MANAGER_MOVE", "Move");
            public static XFileManager RESTORE = new XFileManager("XFILE_MANAGER_RESTORE", "Restore");
            public static XFileManager CANCEL = new XFileManager("XFILE_MANAGER_CANCEL", "Cancel");

            /// <summary>
            /// GIGECOPY takes %1 for the clip count and %2 for the XT. SHORTGIGECOPY takes only %1,
            /// which there is the XT.
            /// </summary>
            public static XFileManager GIGECOPY = new XFileManager("XFILE_MANAGER_GIGECOPY", "Do you want to copy %1 clip(s) to XT %2 by Gigabit?");
            public static XFileManager SHORTGIGECOPY = new XFileManager("XFILE_MANAGER_SHORTGIGECOPY", "Do you want to partially copy this clip to XT %1?");
        }

}
