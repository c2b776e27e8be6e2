/*
 * Holds fixed sets of user-interface texts, each entry built once as a static instance from a
 * resource key and an English default text passed to JallaDexDefinition. Metadata covers sessions
 * and profiles, with nested Import, Export and Message sets for import results, export dialog
 * labels and delete prompts, while DragDropManager covers clip copy and move questions. Every
 * class has a private constructor, so callers pick one of the listed fields rather than creating
 * entries. Many texts carry %1, %2 or %3 markers, and the marker numbers do not always follow
 * their order in the sentence.
 */
using System;

namespace JallaDex
{
    #region Version 6

    #region Metadata
    [Serializable]
    public class Metadata : JallaDexDefinition
    {
        /// <summary>
        /// Private, so only code inside Metadata, including its nested classes, can create entries;
        /// everything else uses the static fields below.
        /// </summary>
        private Metadata(string _ID_Rsx, string _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        {

        }
        /// <summary>
        /// Keys here are METADATA_ plus the field name, and the nested sets mostly add their own
        /// segment, as Export.EXPORT_SESSIONS uses METADATA_EXPORT_EXPORT_SESSIONS; since keys
        /// across sets look alike, check a new one against all of them.
        /// </summary>
        public static Metadata USE_CURRENT_SESSION = new Metadata("METADATA_USE_CURRENT_SESSION", "Use current Session");
        public static Metadata USE_CURRENT_SESSION_METADATA = new Metadata("METADATA_USE_CURRENT_SESSION_METADATA", "Use current Session metadata");
        public static Metadata SESSION_METADATA = new Metadata("METADATA_SESSION_METADATA", "Session Metadata");
        public static Metadata PROFILE_METADATA = new Metadata("METADATA_PROFILE_METADATA", "Profile metadata");
        public static Metadata CURRENT_SESSION = new Metadata("METADATA_CURRENT_SESSION", "Current Session");
        public static Metadata CURRENT_PROFILE = new Metadata("METADATA_CURRENT_PROFILE", "Current Profile");

        /// <summary>
        /// Derives from JallaDexDefinition, not from Metadata, so an Import entry can't be used
        /// where a Metadata entry is expected; the nesting only groups the names as
        /// Metadata.Import.X.
        /// </summary>
        [Serializable]
        public class Import : JallaDexDefinition
        {
            private Import(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {

            }
            public static Import IMPORT_METADATA = new Import("METADATA_IMPORT_METADATA", "Import sessions and profiles");
            public static Import IMPORT_PROFILE = new Import("METADATA_IMPORT_PROFILE", "Import profiles");

            /// <summary>
            /// The ASK texts come three per item: unused, used without loss, and used with loss,
            /// each naming the item with %1; the \r\n in the used texts splits the question over
            /// two lines.
            /// </summary>
            public static Import ASK_PROFILE_UNUSED = new Import("METADATA_IMPORT_ASK_PROFILE_UNUSED", "Profile %1 already exists but is unused, do you want to update it?");
            public static Import ASK_PROFILE_USED_NOLOSS = new Import("METADATA_IMPORT_ASK_PROFILE_USED_NOLOSS", "Profile %1 already exists, do you want to update it?\r\nThis will not result in any loss of data.");
            public static Import ASK_PROFILE_USED_LOSS = new Import("METADATA_IMPORT_ASK_PROFILE_USED_LOSS", "Profile %1 already exists. Some User Fields have been removed in the new profile. The update will result in a loss of data.\r\nDo you really want to update the existing profile? ");

            public static Import ASK_SESSION_UNUSED = new Import("METADATA_IMPORT_ASK_SESSION_UNUSED", "Session %1 already exists but is unused, do you want to update it?");
            public static Import ASK_SESSION_USED_NOLOSS = new Import("METADATA_IMPORT_ASK_SESSION_USED_NOLOSS", "Session %1 already exists, do you want to update it?\r\nThis will not result in any loss of data.");
            public static Import ASK_SESSION_USED_LOSS = new Import("METADATA_IMPORT_ASK_SESSION_USED_LOSS", "Session %1 already exists. Some User Fields have been removed in the new profile. The update will result in a loss of data.\r\nDo you really want to update the existing profile? ");

            /// <summary>
            /// In most UF texts %1 is the tag and %2 the field, but UF_TYPE_INCOMPATIBLE,
            /// UF_NO_PREDEFINED_VALUE and UF_INVALID_VALUE name the field with %1, and
            /// UF_TAG_TOO_LONG puts the maximum length in %3, written before %2.
            /// </summary>
            public static Import UF_TAG_MISSING = new Import("METADATA_IMPORT_UF_TAG_MISSING", "%1 missing in UF %2");
            public static Import UF_EMPTY_TAG = new Import("METADATA_IMPORT_UF_EMPTY_TAG", "%1 empty %2 UF");
            public static Import UF_DUPLICATE_TAG = new Import("METADATA_IMPORT_UF_DUPLICATE_TAG", "duplicate %1 for %2 UF");
            public static Import UF_TAG_TOO_LONG = new Import("METADATA_IMPORT_UF_TAG_TOO_LONG", "%1 value too long (must be max %3 chars) in %2 UF");
            public static Import UF_TAG_INVALID = new Import("METADATA_IMPORT_UF_TAG_INVALID", "%1 invalid in %2 UF");
            public static Import UF_TYPE_INCOMPATIBLE = new Import("METADATA_IMPORT_UF_TYPE_INCOMPATIBLE", "%1 UF already exists and is different type");
            public static Import UF_COLUMN_INCOMPATIBLE = new Import("METADATA_IMPORT_UF_COLUMN_INCOMPATIBLE", "Column %1 already exists in database");
            public static Import UF_NO_PREDEFINED_VALUE = new Import("METADATA_IMPORT_UF_NO_PREDEFINED_VALUE", "UF %1 has no predefined values.");
            public static Import UF_INVALID_VALUE = new Import("METADATA_IMPORT_UF_INVALID_VALUE", "value invalid in %1 UF");

            /// <summary>
            /// Profile errors start with ERROR:; in the tag-related ones %2 is the profile and %1
            /// the tag, so PROFILE_TAG_MISSING with %1 = Name and %2 = P reads ERROR:Could not
            /// import P profile, Name missing. PROFILE_NAME_EXISTS instead names the profile with
            /// %1.
            /// </summary>
            public static Import PROFILE_NAME_EXISTS = new Import("METADATA_IMPORT_PROFILE_NAME_EXISTS", "ERROR:Could not import %1 profile, name already exists");
            public static Import PROFILE_TAG_MISSING = new Import("METADATA_IMPORT_PROFILE_TAG_MISSING", "ERROR:Could not import %2 profile, %1 missing");
            public static Import PROFILE_EMPTY_TAG = new Import("METADATA_IMPORT_PROFILE_EMPTY_TAG", "ERROR:Could not import %2 profile,%1 empty");
            public static Import PROFILE_DUPLICATE_TAG = new Import("METADATA_IMPORT_PROFILE_DUPLICATE_TAG", "ERROR:Could not import %2 profile, duplicate %1");
            public static Import PROFILE_TAG_TOO_LONG = new Import("METADATA_IMPORT_PROFILE_TAG_TOO_LONG", "ERROR:Could not import %2 profile,%1 value too long (must be max %3 chars)");
            public static Import PROFILE_TAG_INVALID = new Import("METADATA_IMPORT_PROFILE_TAG_INVALID", "ERROR:Could not import %2 profile,%1 invalid");
            /// <summary>
            /// Ends in a comma and a space with nothing after it, so it reads only as the start of
            /// a longer message.
            /// </summary>
            public static Import PROFILE_COULD_NOT_IMPORT = new Import("METADATA_IMPORT_PROFILE_COULD_NOT_IMPORT", "ERROR:Could not import %1 profile, ");
            public static Import PROFILE_IMPORT_SUCCESFULL = new Import("METADATA_IMPORT_PROFILE_IMPORT_SUCCESFULL ", "The %1 %2 profile has been imported.");
            public static Import PROFILE_UPDATE_SUCCESFULL = new Import("METADATA_IMPORT_PROFILE_UPDATE_SUCCESFULL", "Profile %1 updated. ");
            public static Import PROFILE_UPDATE_REFUSED = new Import("METADATA_IMPORT_PROFILE_UPDATE_REFUSED", "Profile %1 not updated. ");
            /// <summary>
            /// No marker and a lower-case start, unlike the other texts; the singular and plural
            /// forms are separate entries.
            /// </summary>
            public static Import PROFILE_IMPORTED = new Import("METADATA_IMPORT_PROFILE_IMPORTED", "profile imported. ");
            public static Import PROFILES_IMPORTED = new Import("METADATA_IMPORT_PROFILES_IMPORTED", "profiles imported. ");
            public static Import PROFILE_DATABASE_ERROR = new Import("METADATA_IMPORT_PROFILE_DATABASE_ERROR", "ERROR:Could not import %1 profile, database error.");
            public static Import PROFILE_NO_DATA = new Import("METADATA_IMPORT_PROFILE_NO_DATA", "ERROR:Could not import %1 profile, no data in profile.");

            /// <summary>
            /// Session errors mirror the profile ones: ERROR: prefix, %2 the session and %1 the
            /// tag, with %3 again the maximum length in SESSION_TAG_TOO_LONG.
            /// </summary>
            public static Import SESSION_TAG_MISSING = new Import("METADATA_IMPORT_SESSION_TAG_MISSING", "ERROR:Could not import %2 session, %1 missing.");
            public static Import SESSION_EMPTY_TAG = new Import("METADATA_IMPORT_SESSION_EMPTY_TAG", "ERROR:Could not import %2 session,%1 empty");
            public static Import SESSION_DUPLICATE_TAG = new Import("METADATA_IMPORT_SESSION_DUPLICATE_TAG", "ERROR:Could not import %2 session, duplicate %1");
            public static Import SESSION_TAG_TOO_LONG = new Import("METADATA_IMPORT_SESSION_TAG_TOO_LONG", "ERROR:Could not import %2 session,%1 value too long (must be max %3 chars)");
            public static Import SESSION_TAG_INVALID = new Import("METADATA_IMPORT_SESSION_TAG_INVALID", "ERROR:Could not import %2 session,%1 invalid");
            public static Import SESSION_COULD_NOT_IMPORT = new Import("METADATA_IMPORT_SESSION_COULD_NOT_IMPORT", "ERROR:Could not import %1 session, ");
            public static Import SESSION_IMPORT_SUCCESFULL = new Import("METADATA_IMPORT_SESSION_IMPORT_SUCCESFULL ", "The %1 session has been imported.");
            public static Import SESSION_UPDATE_SUCCESFULL = new Import("METADATA_IMPORT_SESSION_UPDATE_SUCCESFULL", "Session %1 updated. ");
            public static Import SESSION_UPDATE_REFUSED = new Import("METADATA_IMPORT_SESSION_UPDATE_REFUSED", "Session %1 not updated. ");
            public static Import SESSION_IMPORTED = new Import("METADATA_IMPORT_SESSION_IMPORTED", "session imported. ");
            public static Import SESSIONS_IMPORTED = new Import("METADATA_IMPORT_SESSIONS_IMPORTED", "sessions imported. ");
            /// <summary>
            /// Here %1 is the missing profile and %2 the session being imported.
            /// </summary>
            public static Import SESSION_PROFILE_MISSING = new Import("METADATA_IMPORT_SESSION_PROFILE_MISSING", "ERROR:Could not import %2 session, %1 profile missing. ");
            public static Import SESSION_DATABASE_ERROR = new Import("METADATA_IMPORT_SESSION_DATABASE_ERROR", "ERROR:Could not import %1 session, database error.");
        }

        [Serializable]
        public class Export : JallaDexDefinition
        {
            private Export(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {

            }
            /// <summary>
            /// Export entries are dialog labels and captions with no markers; keys add EXPORT_
            /// after METADATA_ even when the field name already starts with EXPORT.
            /// </summary>
            public static Export EXPORT_SESSIONS = new Export("METADATA_EXPORT_EXPORT_SESSIONS", "Export Sessions");
            public static Export EXPORT_PROFILES = new Export("METADATA_EXPORT_EXPORT_PROFILES", "Export Profiles");
            public static Export EXPORT_CURRENT = new Export("METADATA_EXPORT_EXPORT_CURRENT", "Export Current Session and Profiles"); 
            public static Export SELECT_ALL = new Export("METADATA_EXPORT_SELECT_ALL", "Select all"); 
            public static Export UNSELECT_ALL = new Export("METADATA_EXPORT_UNSELECT_ALL", "Unselect all"); 
            public static Export EXPORT = new Export("METADATA_EXPORT_EXPORT", "Export..."); 
            public static Export CHOOSE_PROFILE = new Export("METADATA_EXPORT_CHOOSE_PROFILE", "Choose the profiles you want to export."); 
            /// <summary>
            /// The \r\n puts the note about linked default profiles on its own line.
            /// </summary>
            public static Export CHOOSE_SESSION = new Export("METADATA_EXPORT_CHOOSE_SESSION", "Choose the sessions you want to export.\r\nIf a session has links to default profiles they will automatically be selected when the session is selected. "); 
            public static Export SESSIONS = new Export("METADATA_EXPORT_SESSIONS", "Sessions"); 
            public static Export LINKED_PROFILES = new Export("METADATA_EXPORT_LINKED_PROFILES", "Linked Profiles"); 
            public static Export NAME = new Export("METADATA_EXPORT_NAME", "Name"); 
            public static Export TYPE = new Export("METADATA_EXPORT_TYPE", "Type"); 
            public static Export EXPO = new Export("METADATA_EXPORT_EXPO", "Expo"); 
            public static Export SEARCH = new Export("METADATA_EXPORT_SEARCH", "Search"); 
        }

        [Serializable]
        public class Message : JallaDexDefinition
        {
            private Message(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {

            }
            /// <summary>
            /// Both delete prompts offer two choices in one question, permanent delete or mark as
            /// deleted, and hold no markers.
            /// </summary>
            public static Message DELETE_PROFILE = new Message("METADATA_MESSAGE_DELETE_PROFILE", "Do you want to delete the profile permanently or just mark it as deleted ?");
            public static Message DELETE_SESSION = new Message("METADATA_MESSAGE_DELETE_SESSION", "Do you want to delete the session permanently or just mark it as deleted ?");
            /// <summary>
            /// The \r\n separates the data-loss warning from the closing question.
            /// </summary>
            public static Message DELETE_UF_USED = new Message("METADATA_MESSAGE_DELETE_UF_USED", "Some elements already use this profile. Suppressing a field might result in a loss of data. It will not be possible to retrieve this data once the field is deleted.\r\nAre you sure you want to remove this field from the profile?");
        }

    }
    #endregion

    #region DODragDropManager
    /// <summary>
    /// Class that represent the text message for the drag and drop manager.
    /// </summary>
    [Serializable]
    public class DragDropManager : JallaDexDefinition
    {
        /// <summary>
        /// Private like the Metadata constructors, so the static fields below are the only
        /// DragDropManager entries outside this class.
        /// </summary>
        private DragDropManager(string _ID_Rsx, string _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        {

        }

        /// <summary>
        /// Field name and key differ in form here, since the key is upper-case and drops the A, so
        /// search by key when tracing this text; %1 names the train.
        /// </summary>
        public static DragDropManager CannotBackupAWholeTrain = new DragDropManager("DRAGDROP_CANNOT_BACKUP_WHOLE_TRAIN", "Cannot backup the whole train %1");

        /// <summary>
        /// Copy and move each have a _TITLE text plus a one-clip and a many-clip question; in the
        /// many-clip texts %1 is the clip count, as the words %1 clip(s) show.
        /// </summary>
        public static DragDropManager QUESTION_COPYCLIP_TITLE = new DragDropManager("DRAGDROP_QUESTION_COPYCLIP_TITLE", "Copy clip");
        public static DragDropManager QUESTION_COPYONECLIP = new DragDropManager("DRAGDROP_QUESTION_COPYONECLIP", "Do you want to copy '%1' (%2) to XT %2?");
        public static DragDropManager QUESTION_COPYCLIP = new DragDropManager("DRAGDROP_QUESTION_COPYCLIP", "Do you want to copy %1 clip(s) to XT %2?");

        public static DragDropManager QUESTION_MOVECLIP_TITLE = new DragDropManager("DRAGDROP_QUESTION_MOVECLIP_TITLE", "Move clip");
        public static DragDropManager QUESTION_MOVEONECLIP = new DragDropManager("DRAGDROP_QUESTION_MOVEONECLIP", "Do you want to move '%1' (%2) to XT %2?");
        public static DragDropManager QUESTION_MOVECLIP = new DragDropManager("DRAGDROP_QUESTION_MOVECLIP", "Do you want to move %1 clip(s) to XT %2?");

    }
    #endregion

    #endregion
}
