/*
 * Defines the fixed set of localizable texts for the dictionary screen, where keywords are edited,
 * imported, exported and stored in a database. Every entry pairs a resource key with an English
 * fallback text and passes both to the JallaDexDefinition base. The outer class holds captions and
 * form labels. Nested classes split the rest into menu labels (Menu), confirmation and result
 * messages (InfoMsg), failure texts (ErrorMsg) and file dialog texts (Export). Each constructor is
 * private, so the public static fields are the only instances, each created when its class is
 * first used.
 */
namespace JallaDex
{
    /// <summary>
    /// Inside namespace JallaDex the plain name Dictionary means this class. The generic
    /// System.Collections.Generic.Dictionary&lt;TKey,TValue&gt; still resolves because it takes
    /// type arguments.
    /// </summary>
    [System.Serializable]
    public class Dictionary : JallaDexDefinition
    {
        /// <summary>
        /// Private, so only this class and its nested classes can create entries. The key and
        /// fallback text go straight to the base.
        /// </summary>
        private Dictionary(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString){}

        /// <summary>
        /// Three caption variants: a plain one, one for when no dictionary is open, and one for
        /// when a dictionary is open. A key does not always match its field name; CAPTION_NOFILE
        /// uses DICTIONARY_CAPTION_NO_DICT, so search by key text when tracing a resource.
        /// </summary>
        public static Dictionary CAPTION                     = new Dictionary("DICTIONARY_CAPTION", "Dictionary");
        public static Dictionary CAPTION_NOFILE             = new Dictionary("DICTIONARY_CAPTION_NO_DICT", "Dictionary - (No dictionary)");
        public static Dictionary CAPTION_WITHFILE            = new Dictionary("DICTIONARY_CAPTION_WITH_DICT", "");

        /// <summary>
        /// The KEYWORD and DESCRIPTION keys end in _LABEL, unlike their field names.
        /// </summary>
        public static Dictionary KEYWORD                     = new Dictionary("DICTIONARY_KEYWORD_LABEL", "Keyword:");
        public static Dictionary ADD_KEYWORD                  = new Dictionary("DICTIONARY_ADD_KEYWORD", "Add");
        public static Dictionary DESCRIPTION                  = new Dictionary("DICTIONARY_DESCRIPTION_LABEL", "Dictionary description:");
        /// <summary>
        /// ORDERBY heads the sort choices. The three LBL_ entries name the fields to sort on, and
        /// ASC and DESC give the direction.
        /// </summary>
        public static Dictionary ORDERBY                      = new Dictionary("DICTIONARY_ORDERBY", "Order by");
        public static Dictionary LBL_DATE                     = new Dictionary("DICTIONARY_LBL_DATE", "Date");
        public static Dictionary LBL_NAME                     = new Dictionary("DICTIONARY_LBL_NAME", "Name");
        public static Dictionary LBL_DESCRIPTION              = new Dictionary("DICTIONARY_LBL_DESCRIPTION", "Description");
        public static Dictionary ASC                         = new Dictionary("DICTIONARY_ASC", "Asc");
        public static Dictionary DESC                         = new Dictionary("DICTIONARY_DESC", "Desc");

        /// <summary>
        /// Texts for choosing or deleting a dictionary stored in the database.
        /// </summary>
        public static Dictionary DICTIONARY_NAME               = new Dictionary("DICTIONARY_DICTIONARY_NAME", "Dictionary name");
        public static Dictionary CHOOSEFROMDB                 = new Dictionary("DICTIONARY_CHOOSEFROMDB", "Open a dictionary from the database");
        public static Dictionary DEL_DICTIONARY               = new Dictionary("DICTIONARY_DEL_DICTIONARY", "Delete a dictionary from DB");
        public static Dictionary DEL_BUTTON                   = new Dictionary("DICTIONARY_DEL_BUTTON", "Delete");

        /// <summary>
        /// This type is distinct from ChannelExp.Menu despite the shared name. Both derive from
        /// JallaDexDefinition and carry their own private constructor, so the two menu sets
        /// cannot be mixed up by type.
        /// </summary>
        [System.Serializable]
        public class Menu : JallaDexDefinition
        {
            private Menu(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString){}

            /// <summary>
            /// FILE is the top menu. The keys of its items NEW through IMPORT carry a FILE_
            /// segment, but PUBLISH's key does not.
            /// </summary>
            public static Menu FILE          = new Menu("DICTIONARY_MENU_FILE", "File");
            public static Menu NEW           = new Menu("DICTIONARY_MENU_FILE_NEW", "New...");
            public static Menu DELETE        = new Menu("DICTIONARY_MENU_FILE_DELETE", "Delete...");
            public static Menu OPEN          = new Menu("DICTIONARY_MENU_FILE_OPEN", "Open...");
            public static Menu RENAME        = new Menu("DICTIONARY_MENU_FILE_RENAME", "Rename...");
            public static Menu EXPORT        = new Menu("DICTIONARY_MENU_FILE_EXPORT", "Export...");
            public static Menu IMPORT        = new Menu("DICTIONARY_MENU_FILE_IMPORT", "Import...");
            public static Menu PUBLISH       = new Menu("DICTIONARY_MENU_PUBLISH", "Publish...");

            /// <summary>
            /// SHOW_DESCR and HIDE_DESCR are opposite labels under VIEW.
            /// </summary>
            public static Menu VIEW          = new Menu("DICTIONARY_MENU_VIEW", "View");
            public static Menu SHOW_DESCR    = new Menu("DICTIONARY_MENU_VIEW_SHOW_DESCR", "Show description");
            public static Menu HIDE_DESCR    = new Menu("DICTIONARY_MENU_VIEW_HIDE_DESCR", "Hide description");

            /// <summary>
            /// The key ends in EDIT_MODE, but the fallback text is just "Edit".
            /// </summary>
            public static Menu EDIT_MODE     = new Menu("DICTIONARY_MENU_EDIT_MODE", "Edit");

            public static Menu CLEAR         = new Menu("DICTIONARY_MENU_CLEAR", "Clear Selection");
            public static Menu APPLY         = new Menu("DICTIONARY_MENU_APPLY", "Apply");

            /// <summary>
            /// These entries sit in Menu, but their keys use DICTIONARY_CTXTMENU_. The RENAME_KW
            /// key is shortened to REN_KW.
            /// </summary>
            public static Menu CUT                  = new Menu("DICTIONARY_CTXTMENU_CUT", "Cut");
            public static Menu COPY                 = new Menu("DICTIONARY_CTXTMENU_COPY", "Copy");
            public static Menu PASTE                = new Menu("DICTIONARY_CTXTMENU_PASTE", "Paste");
            public static Menu RENAME_KW            = new Menu("DICTIONARY_CTXTMENU_REN_KW", "Rename Keyword...");
            /// <summary>
            /// A pair of opposite actions that mark or unmark keywords as participant keywords.
            /// </summary>
            public static Menu DEF_AS_PARTICIPANT   = new Menu("DICTIONARY_CTXTMENU_DEF_AS_PARTICIPANT", "Define as Participant Keywords");
            public static Menu RESET_PARTICIPANT    = new Menu("DICTIONARY_CTXTMENU_RESET_PARTICIPANT", "Reset Participant Keyword");
            /// <summary>
            /// The KWS entry removes a keyword along with its hierarchy, while the KW entry removes
            /// only the keyword. The same split runs through the InfoMsg and ErrorMsg texts below.
            /// </summary>
            public static Menu REMOVE_KWS_DICT      = new Menu("DICTIONARY_CTXTMENU_REMOVE_KWS_DICT", "Remove the keywords from the dictionary");
            public static Menu REMOVE_KW_DICT       = new Menu("DICTIONARY_CTXTMENU_REMOVE_KW_DICT", "Remove the keyword from the dictionary");
            
            /// <summary>
            /// These act on keywords through a file, while the IMPORT and EXPORT items under FILE
            /// are labeled for whole dictionaries in the Export texts. The CTXTMENU_ prefix keeps
            /// the two pairs apart.
            /// </summary>
            public static Menu CTXTMENU_IMPORT      = new Menu("DICTIONARY_CTXTMENU_IMPORT", "Import Keywords from a file...");
            public static Menu CTXTMENU_EXPORT      = new Menu("DICTIONARY_CTXTMENU_EXPORT", "Export Keywords to a file...");

        }

        /// <summary>
        /// Keys in this class use DICTIONARY_MSG_, not an INFOMSG_ segment as in
        /// ChannelExp.InfoMsg.
        /// </summary>
        [System.Serializable]
        public class InfoMsg : JallaDexDefinition
        {
            private InfoMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString){}
            /// <summary>
            /// Each removal comes as a question, a title and a result text. The _MS variants are
            /// the plural wording for when several keywords are selected.
            /// </summary>
            public static InfoMsg ASK_REMOVE_KWS_DICT = new InfoMsg("DICTIONARY_MSG_ASK_REMOVE_KWS_DICT", "Would you like to remove the selected keyword and its hierarchy from the dictionary?");
            public static InfoMsg ASK_REMOVE_KWS_DICT_MS = new InfoMsg("DICTIONARY_MSG_ASK_REMOVE_KWS_DICT_MS", "Would you like to remove the selected keywords and their hierarchy from the dictionary?");
            public static InfoMsg REMOVE_KWS_DICT = new InfoMsg("DICTIONARY_MSG_REMOVE_KWS_DICT", "Remove keywords from dictionary");
            public static InfoMsg KWS_DELETED = new InfoMsg("DICTIONARY_MSG_KWS_DELETED", "The keywords have been successfully removed.");

            public static InfoMsg ASK_REMOVE_KW_DICT = new InfoMsg("DICTIONARY_MSG_ASK_REMOVE_KW_DICT", "Would you like to remove the selected keyword from the dictionary?");
            public static InfoMsg ASK_REMOVE_KW_DICT_MS = new InfoMsg("DICTIONARY_MSG_ASK_REMOVE_KW_DICT_MS", "Would you like to remove the selected keywords from the dictionary?");
            public static InfoMsg REMOVE_KW_DICT = new InfoMsg("DICTIONARY_MSG_REMOVE_KW_DICT", "Remove keyword from dictionary");
            public static InfoMsg KW_DELETED = new InfoMsg("DICTIONARY_MSG_KW_DELETED", "The keyword has been successfully removed.");

            /// <summary>
            /// From here, texts come in title and body pairs. Fields ending in _MESSAGE are the
            /// bodies; the others are the titles.
            /// </summary>
            public static InfoMsg IMPORT_KW_SUCCESS = new InfoMsg("DICTIONARY_MSG_IMPORT_KW_SUCCESS", "Import keywords - Success");
            public static InfoMsg IMPORT_KW_SUCCESS_MESSAGE = new InfoMsg("DICTIONARY_MSG_IMPORT_KW_SUCCESS_MESSAGE", "The keywords have been successfully imported.");
            public static InfoMsg IMPORT_KW_WRONG_FORMAT = new InfoMsg("DICTIONARY_MSG_IMPORT_KW_WRONG_FORMAT", "Import a dictionary - Wrong format");
            public static InfoMsg IMPORT_KW_WRONG_FORMAT_MESSAGE = new InfoMsg("DICTIONARY_MSG_IMPORT_KW_WRONG_FORMAT_MESSAGE", "The file is not a dictionary file.");
            public static InfoMsg IMPORT_KW_BAD_FILE = new InfoMsg("DICTIONARY_MSG_IMPORT_KW_BAD_FILE", "Import a dictionary - File error");
            public static InfoMsg IMPORT_KW_BAD_FILE_MESSAGE = new InfoMsg("DICTIONARY_MSG_IMPORT_KW_BAD_FILE_MESSAGE", "The file cannot be opened.");
            
            public static InfoMsg EXPORT_KW_SUCCESS = new InfoMsg("DICTIONARY_MSG_EXPORT_KW_SUCCESS", "Export keywords - Success");
            public static InfoMsg EXPORT_KW_SUCCESS_MESSAGE = new InfoMsg("DICTIONARY_MSG_EXPORT_KW_SUCCESS_MESSAGE", "The keywords have been successfully exported.");

            /// <summary>
            /// The same success pattern as the keyword texts, worded for a whole dictionary.
            /// </summary>
            public static InfoMsg EXPORT_DICT_SUCCESS = new InfoMsg("DICTIONARY_MSG_EXPORT_DICT_SUCCESS", "Export a dictionary - Success");
            public static InfoMsg EXPORT_DICT_SUCCESS_MESSAGE = new InfoMsg("DICTIONARY_MSG_EXPORT_DICT_SUCCESS_MESSAGE", "The dictionary has been successfully exported.");
            public static InfoMsg IMPORT_DICT_SUCCESS = new InfoMsg("DICTIONARY_MSG_IMPORT_DICT_SUCCESS", "Import a dictionary - Success");
            public static InfoMsg IMPORT_DICT_SUCCESS_MESSAGE = new InfoMsg("DICTIONARY_MSG_IMPORT_DICT_SUCCESS_MESSAGE", "The dictionary has been successfully imported.");

            /// <summary>
            /// Two titles for a failed export, one for a dictionary and one for keywords, followed
            /// by one body text.
            /// </summary>
            public static InfoMsg EXPORT_DICT_BAD_FILE = new InfoMsg("DICTIONARY_MSG_EXPORT_DICT_BAD_FILE", "Export a dictionary - File error");
            public static InfoMsg EXPORT_KW_BAD_FILE = new InfoMsg("DICTIONARY_MSG_EXPORT_KW_BAD_FILE", "Export keywords - File error");
            public static InfoMsg EXPORT_KW_BAD_FILE_MESSAGE = new InfoMsg("DICTIONARY_MSG_EXPORT_KW_BAD_FILE_MESSAGE", "The file cannot be created.");
            
            public static InfoMsg EXPORT_DICT_EXISTING_FILE = new InfoMsg("DICTIONARY_MSG_EXPORT_DICT_EXISTING_FILE", "Export a dictionary - File already exists");
            public static InfoMsg EXPORT_KW_EXISTING_FILE = new InfoMsg("DICTIONARY_MSG_EXPORT_KW_EXISTING_FILE", "Export keywords - File already exists");
            /// <summary>
            /// The fallback holds a %1 token where the file name goes, so a translation should keep
            /// it. The text asks a yes or no question about overwriting.
            /// </summary>
            public static InfoMsg EXPORT_KW_EXISTING_FILE_MESSAGE = new InfoMsg("DICTIONARY_MSG_EXPORT_KW_EXISTING_FILE_MESSAGE", "The file '%1' already exists. Would you like to overwrite it?");

            public static InfoMsg DELETE_DICTIONARY = new InfoMsg("DICTIONARY_MSG_DELETE_DICTIONARY", "Delete a dictionary");
            /// <summary>
            /// Here %1 stands where the other user's name goes. The message warns before a
            /// dictionary that someone else is editing gets deleted.
            /// </summary>
            public static InfoMsg DICT_USED_BY_OTHER = new InfoMsg("DICTIONARY_MSG_DICT_USED_BY_OTHER", "The dictionary you would like to delete is edited by the user '%1' on another workstation. Are you sure you would to delete this dictionary?");
        }
        /// <summary>
        /// Keys here are DICTIONARY_ followed by the error name, with no ERRORMSG_ segment.
        /// </summary>
        [System.Serializable]
        public class ErrorMsg : JallaDexDefinition
        {
            private ErrorMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString){}

            /// <summary>
            /// The first three cover failed create, update and delete. The next three cover a
            /// failure to load a dictionary, including one just created or updated.
            /// </summary>
            public static ErrorMsg CANNOT_CREATE_DICTIONARY = new ErrorMsg("DICTIONARY_CANNOT_CREATE_DICTIONARY", "Cannot create the dictionary.");
            public static ErrorMsg CANNOT_UPDATE_DICTIONARY = new ErrorMsg("DICTIONARY_CANNOT_UPDATE_DICTIONARY", "Cannot update the dictionary.");
            public static ErrorMsg CANNOT_DELETE_DICTIONARY = new ErrorMsg("DICTIONARY_CANNOT_DELETE_DICTIONARY", "Cannot delete this dictionary.");

            public static ErrorMsg CANNOT_LOAD_CREATED_DICTIONARY = new ErrorMsg("DICTIONARY_CANNOT_LOAD_CREATED_DICTIONARY", "Cannot load the created dictionary.");
            public static ErrorMsg CANNOT_LOAD_UPDATED_DICTIONARY = new ErrorMsg("DICTIONARY_CANNOT_LOAD_UPDATED_DICTIONARY", "Cannot load the updated dictionary.");
            public static ErrorMsg CANNOT_LOAD_DICTIONARY = new ErrorMsg("DICTIONARY_CANNOT_LOAD_DICTIONARY", "Cannot load the dictionary.");

            /// <summary>
            /// Rights failures are worded apart from other failures: the delete text names "this
            /// dictionary", while the update text speaks of dictionaries in general.
            /// </summary>
            public static ErrorMsg CANNOT_DELETE_DICT_RIGHTS = new ErrorMsg("DICTIONARY_CANNOT_DELETE_DICT_RIGHTS", "You don't have the rights to delete this dictionary.");
            public static ErrorMsg CANNOT_UPDATE_DICT_RIGHTS = new ErrorMsg("DICTIONARY_CANNOT_UPDATE_DICT_RIGHTS", "You don't have the rights to update dictionaries.");
            
            /// <summary>
            /// KW_ALREADY_EXISTS applies to duplicates at the same level of the dictionary.
            /// </summary>
            public static ErrorMsg CANNOT_INSERT_KW = new ErrorMsg("DICTIONARY_CANNOT_INSERT_KW", "Cannot insert keyword");
            public static ErrorMsg KW_ALREADY_EXISTS = new ErrorMsg("DICTIONARY_KW_ALREADY_EXISTS", "This keyword already exists at this level in the dictionary.");
            
            /// <summary>
            /// Four variants cover one or many keywords, each with or without its hierarchy. The
            /// _MS fields are the many-keyword wording.
            /// </summary>
            public static ErrorMsg CANNOT_DELETE_DICTIONARY_ITEM = new ErrorMsg("DICTIONARY_CANNOT_DELETE_DICTIONARY_ITEM", "Cannot remove the selected keyword from the dictionary.");
            public static ErrorMsg CANNOT_DELETE_DICTIONARY_ITEMS = new ErrorMsg("DICTIONARY_CANNOT_DELETE_DICTIONARY_ITEMS", "Cannot remove the selected keyword and its hierarchy from the dictionary.");
            public static ErrorMsg CANNOT_DELETE_DICTIONARY_ITEM_MS = new ErrorMsg("DICTIONARY_CANNOT_DELETE_DICTIONARY_ITEM_MS", "Cannot remove the selected keywords from the dictionary.");
            public static ErrorMsg CANNOT_DELETE_DICTIONARY_ITEMS_MS = new ErrorMsg("DICTIONARY_CANNOT_DELETE_DICTIONARY_ITEMS_MS", "Cannot remove the selected keywords and their hierarchy from the dictionary.");
            
            /// <summary>
            /// The fallback holds a %1 token where the editing user's name goes.
            /// </summary>
            public static ErrorMsg CANNOT_EDIT_DICTIONARY = new ErrorMsg("DICTIONARY_CANNOT_EDIT_DICTIONARY", "This dictionary is currently edited by the user '%1' on another workstation.");
        }

        /// <summary>
        /// Texts for the dictionary file dialogs: XMLFILE is the file type label and the other two
        /// are dialog titles. The IMPORT_DICTIONARY key has no EXPORT_ segment, although the field
        /// lives in Export.
        /// </summary>
        [System.Serializable]
        public class Export : JallaDexDefinition
        {
            private Export(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString){}

            public static Export XMLFILE = new Export("DICTIONARY_EXPORT_XMLFILE", "Dictionary file");
            public static Export EXPORT_DICTIONARY = new Export("DICTIONARY_EXPORT_DICTIONARY", "Export a dictionary");
            public static Export IMPORT_DICTIONARY = new Export("DICTIONARY_IMPORT_DICTIONARY", "Import a dictionary");
        }
    }
}
