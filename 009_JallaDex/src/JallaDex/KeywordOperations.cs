/*
 * Holds the fixed text entries for keyword operations. General captions sit on KeywordOperations
 * itself, labels in the nested Interface type, and prompts and error texts in the nested ErrorMsg
 * type. Each entry is a public static instance built by a private constructor, which passes an
 * identifier string and a default text to JallaDexDefinition. The nested ErrorMsg is a separate
 * type from KeywordManager.ErrorMsg despite the shared name, so outside this class it has to be
 * written KeywordOperations.ErrorMsg.
 */
using System;

namespace JallaDex
{
    /// <summary>
    ///  KEYWORDOPERATIONS_*
    /// </summary>
    [Serializable]
    public class KeywordOperations : JallaDexDefinition
    {
        /// <summary>
        /// Private, so no code outside KeywordOperations can create instances. Both arguments go
        /// unchanged to the JallaDexDefinition constructor: the identifier first, then the default
        /// text.
        /// </summary>
        private KeywordOperations(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }

        /// <summary>
        /// The identifiers do not all follow one pattern. Most start with KEYWORDOPERATIONS_, but
        /// the two context-menu entries, CREATEDICTIONARY and UPDATEDICTIONARY use bare keys.
        /// INSERTNEWKEYWORD's identifier also differs from its field name. The identifier strings
        /// as written, not the field names, are what get passed to the base constructor.
        /// </summary>
        public static KeywordOperations
            MESSAGEBOXCAPTION = new KeywordOperations("KEYWORDOPERATIONS_MESSAGEBOXCAPTION", "Keyword Operations"),
            EXPORTCAPTION = new KeywordOperations("KEYWORDOPERATIONS_EXPORTCAPTION", "Keyword export"),
            IMPORTCAPTION = new KeywordOperations("KEYWORDOPERATIONS_IMPORTCAPTION", "Keyword import"),
            EXPORTFILTER = new KeywordOperations("KEYWORDOPERATIONS_EXPORTFILTER", "Keyword files"),
            CONTEXT_MENU_DEFINE_PARTIPANT  = new KeywordOperations("CONTEXT_MENU_DEFINE_PARTIPANT", "Define as participant keyword"),
            CONTEXT_MENU_RESET_PARTIPANT = new KeywordOperations("CONTEXT_MENU_RESET_PARTIPANT", "Reset participant keyword"),
            MESSAGERECEIVED = new KeywordOperations("KEYWORDOPERATIONS_MESSAGERECEIVED", "received message (list)"),
            INSERTNEWKEYWORD = new KeywordOperations("KEYWORDOPERATIONS_INSERTNEWKEYWORK", "Insert a new keyword"),
            CREATEDICTIONARY = new KeywordOperations("CREATEDICTIONARY", "Create a new dictionary"),
            UPDATEDICTIONARY = new KeywordOperations("UPDATEDICTIONARY", "Update a new dictionary");

        /// <summary>
        /// A nested class deriving from JallaDexDefinition, not a C# interface despite its name.
        /// Its identifiers start with KWLIST_, KWINSERT_ or KWRENAME_ with no KEYWORDOPERATIONS_
        /// prefix, and each matches its field name.
        /// </summary>
        [Serializable]
        public class Interface : JallaDexDefinition
        {
            /// <summary>
            /// Private, so only Interface's initializers below create Interface entries.
            /// </summary>
            private Interface(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }            

            /// <summary>
            /// KWLIST_DELETE_FROM_DB puts %1 in escaped double quotes, so the quotes surround the
            /// value when the marker is filled. KWLIST_DELETE_FROM_DB2 begins with \r\n, so if it
            /// is appended after KWLIST_DELETE_FROM_DB, it starts on a new line.
            /// </summary>
            public static Interface
                KWLIST_CAPTION = new Interface("KWLIST_CAPTION", "Keyword list"),
                KWLIST_FILE = new Interface("KWLIST_FILE", "File"),
                KWLIST_IMPORT = new Interface("KWLIST_IMPORT", "Import"),
                KWLIST_UNDO = new Interface("KWLIST_UNDO", "Undo last import"),
                KWLIST_EXPORT = new Interface("KWLIST_EXPORT", "Export"),
                KWLIST_DELETEUNUSED = new Interface("KWLIST_DELETEUNUSED", "Delete all unused keywords"),
                KWLIST_REFRESH = new Interface("KWLIST_REFRESH", "Refresh"),
                KWLIST_PARTICIPANT = new Interface("KWLIST_PARTICIPANT", "Participant"),
                KWLIST_KEYWORD = new Interface("KWLIST_KEYWORD", "Keyword"),
                KWLIST_KEYWORDSOURCE = new Interface("KWLIST_KEYWORDSOURCE", "Keyword source"),
                KWLIST_ADD = new Interface("KWLIST_ADD", "Add"),
                KWLIST_DELETE_FROM_DB = new Interface("KWLIST_DELETE_FROM_DB", "Would you like to definitely delete keyword \"%1\" from the database?"),
                KWLIST_DELETE_FROM_DB2 = new Interface("KWLIST_DELETE_FROM_DB2", "\r\nThis keyword has been associated to clips, keyword grids or logs."),
                KWLIST_DELETE_CAPTION = new Interface("KWLIST_DELETE_CAPTION", "Delete keywords"),
                KWINSERT_CAPTION = new Interface("KWINSERT_CAPTION", "Insert a new keyword"),
                KWINSERT_KEYWORD = new Interface("KWINSERT_KEYWORD", "Keyword:"),
                KWINSERT_PARTICIPANT = new Interface("KWINSERT_PARTICIPANT", "Participant"),
                KWINSERT_OTHERS = new Interface("KWINSERT_OTHERS", "Others"),
                KWRENAME_CAPTION = new Interface("KWRENAME_CAPTION", "Rename Keyword");
        }

        /// <summary>
        ///  KEYWORDOPERATIONS_*
        /// </summary>
        [Serializable]
        public class ErrorMsg : JallaDexDefinition
        {
            /// <summary>
            /// Private, so only ErrorMsg's initializers create entries. Many messages have a
            /// partner whose identifier adds _CAPTION to the message's key, for example
            /// DELETEFAILURE with KEYWORDOPERATIONS_DELETEFAILURE_CAPTION. Others, such as
            /// INVALIDREFRESH and DELETEUNUSEDKWFAILED, have no partner. WARNINGCAPTION is a
            /// caption with no matching message. DELETEFAILURE takes one %1 marker, for the
            /// keyword.
            /// </summary>
            private ErrorMsg(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }

            /// <summary>
            /// KWALREADYEXIST and KWALREADYEXISTRENAME, and DELETEUNUSEDKW and
            /// DELETEUNUSEDKWFAILED, each use their own resource key, so a translation of one
            /// does not replace the text of the other.
            /// KWALREADYEXIST and its rename variant take %1 and %2, and BELONGSDICO takes the
            /// keyword and the dictionary name.
            /// </summary>
            public static ErrorMsg
                KWALREADYEXIST = new ErrorMsg("KEYWORDOPERATIONS_KWALREADYEXIST", "Keyword %1 already exists as %2. Would you like to replace it?"),
                KWALREADYEXISTCAPTION = new ErrorMsg("KEYWORDOPERATIONS_KWALREADYEXIST_CAPTION", "Keyword already exists"),
                KWALREADYEXISTRENAME = new ErrorMsg("KEYWORDOPERATIONS_KWALREADYEXISTRENAME", "Keyword %1 already exists as %2. Would you like to rename it?"),
                KWRENAMECANCEL = new ErrorMsg("KEYWORDOPERATIONS_KWRENAMECANCEL", "Keyword %1 already exists. Rename operation has been cancelled."),
                KWRENAMECANCELCAPTION = new ErrorMsg("KEYWORDOPERATIONS_KWRENAMECANCEL_CAPTION", "Rename keyword"),
                DELETEUNUSEDKW = new ErrorMsg("KEYWORDOPERATIONS_DELETEUNUSEDKW", "Are you certain you want delete every unused keyword?"),
                DELETEUNUSEDKWCAPTION = new ErrorMsg("KEYWORDOPERATIONS_DELETEUNUSEDKW_CAPTION", "Unused keywords"),
                DELETEUNUSEDKWFAILED = new ErrorMsg("KEYWORDOPERATIONS_DELETEUNUSEDKWFAILED", "Delete every unused keyword failed..."),
                UNSUFFICIENTRIGHTS = new ErrorMsg("KEYWORDOPERATIONS_UNSUFFICIENTRIGHTS", "You do not have sufficient rights to create a keyword grid."),
                UNSUFFICIENTRIGHTSCAPTION = new ErrorMsg("KEYWORDOPERATIONS_UNSUFFICIENTRIGHTS_CAPTION", "Keyword Grid creation"),
                INVALIDREFRESH = new ErrorMsg("KEYWORDOPERATIONS_INVALIDREFRESH", "Invalid refresh required. Try again."),
                RESETPARTICIPANTS = new ErrorMsg("KEYWORDOPERATIONS_RESETPARTICIPANTS", "Participant keywords are displayed separately in the IP Director interfaces.\r\nIf you reset this characteristic, this keyword will be seen as a normal keyword in all interfaces.\r\nAre you sure you want to reset this characteristic?"),
                RESETPARTICIPANTSCAPTION = new ErrorMsg("KEYWORDOPERATIONS_RESETPARTICIPANTS_CAPTION", "Participant keyword"),
                BELONGSDICO = new ErrorMsg("KEYWORDOPERATIONS_BELONGSDICO", "Keyword '%1' belongs to dictionary '%2' and therefore cannot be deleted."),
                BELONGSDICOCAPTION = new ErrorMsg("KEYWORDOPERATIONS_BELONGSDICO_CAPTION", "Keyword deletion"),
                DELETEFAILURE = new ErrorMsg("KEYWORDOPERATIONS_DELETEFAILURE", "Keyword '%1' failed to be deleted."),
                DELETEFAILURECAPTION = new ErrorMsg("KEYWORDOPERATIONS_DELETEFAILURE_CAPTION", "Keyword deletion"),
                ADDNORIGHTS = new ErrorMsg("KEYWORDOPERATIONS_ADDNORIGHTS", "You do not have the right to add/import keywords into the database."),
                ADDNORIGHTSCAPTION = new ErrorMsg("KEYWORDOPERATIONS_ADDNORIGHTS_CAPTION", "Keyword insertion"),
                WARNINGCAPTION = new ErrorMsg("KEYWORDOPERATIONS_WARNING_CAPTION", "Warning"),
                TOOMANYKWS = new ErrorMsg("KEYWORDOPERATIONS_TOOMANYKWS", "You reached the maximum number of keywords allowed in one grid. Therefore your keyword cannot be added."),
                TOOMANYKWSCAPTION = new ErrorMsg("KEYWORDOPERATIONS_TOOMANYKWS_CAPTION", "Too many keywords in grid");
        }
    }
}
