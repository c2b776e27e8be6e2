/*
 * Supplies the captions, labels, column headers, menu items, status messages and prompts of a VTR
 * panel and its batch list dialogs as VTRPanel instances. Each instance pairs a resource key
 * beginning with VTR_ with English fallback text for the JallaDexDefinition base. Some default
 * texts contain %1 or %2 markers for values that are not inserted here. Others end or begin with a
 * space so that a number or a name can be joined on. The private constructor limits the instances
 * to the static fields below, which are created in declaration order on first use of the class.
 */
using System;
using System.Collections.Generic;

namespace JallaDex
{
	[Serializable]
	public class VTRPanel : JallaDexDefinition
	{
		/// <summary>
		/// Private, so only the fields in this class exist as VTRPanel values; both strings pass to
		/// the base unchanged.
		/// </summary>
		private VTRPanel(string _ID_Rsx, string _DefaultString)
			: base(_ID_Rsx, _DefaultString)
		{
		}

		public static VTRPanel CAPTION = new VTRPanel("VTR_CAPTION", "VTR Panel");
		/// <summary>
		/// NO_VTR and NO_RECORDER default to bracketed text, while NONE_VTR reads plain "None";
		/// each is a separate key.
		/// </summary>
		public static VTRPanel NO_VTR = new VTRPanel("VTR_NO_VTR", "<no VTR>");
		public static VTRPanel NONE_VTR = new VTRPanel("VTR_NONE_VTR", "None");
		public static VTRPanel NO_RECORDER = new VTRPanel("VTR_NO_RECORDER", "<no Recorder Channel>");

		/// <summary>
		/// Ends in " - " and so works as a prefix: appending "DB ERROR" gives "VTR - DB ERROR".
		/// </summary>
		public static VTRPanel VTR_MESSAGE = new VTRPanel("VTR_VTR_MESSAGE", "VTR - ");
		public static VTRPanel VTR_DEFAULT = new VTRPanel("VTR_VTR_DEFAULT", "VTR Default");

		public static VTRPanel DBERROR = new VTRPanel("VTR_DBERROR", "DB ERROR");

		/// <summary>
		/// The three GB_ entries default to section titles.
		/// </summary>
		public static VTRPanel GB_CLIP_INFO = new VTRPanel("VTR_GB_CLIP_INFO", "Clip Information");
		public static VTRPanel GB_RECORDER = new VTRPanel("VTR_GB_RECORDER", "Recorder");
		public static VTRPanel GB_BATCHDIGITIZE = new VTRPanel("VTR_GB_BATCHDIGITIZE", "Batch List");
		public static VTRPanel LABEL_SEND_TO = new VTRPanel("VTR_LABEL_SEND_TO", "Send to :");
		public static VTRPanel LABEL_CLIP_NAME = new VTRPanel("VTR_LABEL_CLIP_NAME", "Clip Name");
		public static VTRPanel LABEL_UMID = new VTRPanel("VTR_LABEL_UMID", "UmID");
		public static VTRPanel LABEL_VARID = new VTRPanel("VTR_LABEL_VARID", "VarID");
		public static VTRPanel LABEL_DURATION = new VTRPanel("VTR_LABEL_DURATION", "Duration");
		/// <summary>
		/// The field and key say INTEREST, but the fallback reads "Level  :" with two spaces.
		/// Lookup goes by key, so a translation decides what finally appears.
		/// </summary>
		public static VTRPanel LABEL_INTEREST = new VTRPanel("VTR_LABEL_INTEREST", "Level  :");
		public static VTRPanel LABEL_KEYWORDS = new VTRPanel("VTR_LABEL_KEYWORDS", "Keywords :");
		public static VTRPanel LABEL_MARKIN = new VTRPanel("VTR_LABEL_MARKIN", "Mark In");
		public static VTRPanel LABEL_MARKOUT = new VTRPanel("VTR_LABEL_MARKOUT", "Mark Out");
		public static VTRPanel LABEL_PREROLL = new VTRPanel("VTR_LABEL_PREROLL", "Preroll");
		public static VTRPanel LABEL_PUBLISH_TO = new VTRPanel("VTR_LABEL_PUBLISH_TO", "Publish To :");
		/// <summary>
		/// The _0 entry is the full text for a count of zero. The entry after it ends with a space
		/// so that a count can be appended, e.g. 12 gives "Remaining Clips : 12".
		/// </summary>
		public static VTRPanel LBL_REMAINING_CLIPS_0 = new VTRPanel("VTR_LBL_REMAINING_CLIPS_0", "Remaining Clips : 0");
		public static VTRPanel LBL_REMAINING_CLIPS = new VTRPanel("VTR_LBL_REMAINING_CLIPS", "Remaining Clips : ");
		public static VTRPanel LABEL_TAPE_ID = new VTRPanel("VTR_LABEL_TAPE_ID", "Tape ID :");
		/// <summary>
		/// Same pair pattern as the remaining-clips labels: a complete zero text, and a prefix that
		/// ends in a space.
		/// </summary>
		public static VTRPanel LABEL_TOTAL_CLIPS_0 = new VTRPanel("VTR_LABEL_TOTAL_CLIPS_0", "Total Clips : 0");
		public static VTRPanel LABEL_TOTAL_CLIPS = new VTRPanel("VTR_LABEL_TOTAL_CLIPS", "Total Clips : ");
		public static VTRPanel LABEL_CLIP_TYPE = new VTRPanel("VTR_LABEL_CLIP_TYPE", "Type :");
		/// <summary>
		/// ABORT_AUTO_EDIT and ABORT_BATCH_DIGITIZE share the default "Abort" but have distinct
		/// keys, so the two buttons can be translated differently.
		/// </summary>
		public static VTRPanel ABORT_AUTO_EDIT = new VTRPanel("VTR_ABORT_AUTO_EDIT", "Abort");
		public static VTRPanel ABORT_BATCH_DIGITIZE = new VTRPanel("VTR_ABORT_BATCH_DIGITIZE", "Abort");
		public static VTRPanel ADD_TO_BATCH = new VTRPanel("VTR_ADD_TO_BATCH", "Add to Batch");

		/// <summary>
		/// Batch list action buttons; "Modify" is the default for the UPDATE key.
		/// </summary>
		public static VTRPanel CLOSE_BATCH_LIST = new VTRPanel("VTR_CLOSE_BATCH_LIST", "Close");
		public static VTRPanel DELETE_BATCH_LIST = new VTRPanel("VTR_DELETE_BATCH_LIST", "Delete");
		public static VTRPanel NEW_BATCH_LIST = new VTRPanel("VTR_NEW_BATCH_LIST", "New");
		public static VTRPanel UPDATE_BATCH_LIST = new VTRPanel("VTR_UPDATE_BATCH_LIST", "Modify");
		public static VTRPanel EXPORT_BATCH_LIST = new VTRPanel("VTR_EXPORT_BATCH_LIST", "Export");
		public static VTRPanel IMPORT_BATCH_LIST = new VTRPanel("VTR_IMPORT_BATCH_LIST", "Import");
		public static VTRPanel BTN_MARK_IN = new VTRPanel("VTR_BTN_MARK_IN", "Mark In");
		public static VTRPanel BTN_MARK_OUT = new VTRPanel("VTR_BTN_MARK_OUT", "Mark Out");
		public static VTRPanel OPEN_BATCH_LIST = new VTRPanel("VTR_OPEN_BATCH_LIST", "Open");
		public static VTRPanel AUTO_EDIT = new VTRPanel("VTR_AUTO_EDIT", "Auto Edit");
		public static VTRPanel BATCH_DIGITIZE = new VTRPanel("VTR_BATCH_DIGITIZE", "Batch Digitize");
		/// <summary>
		/// The COL_ entries are batch list column headers.
		/// </summary>
		public static VTRPanel COL_ID = new VTRPanel("VTR_COL_ID", "ID");
		public static VTRPanel COL_CLIP_NAME = new VTRPanel("VTR_COL_CLIP_NAME", "Clip Name");
		public static VTRPanel COL_TAPE_ID = new VTRPanel("VTR_COL_TAPE_ID", "Tape ID");
		public static VTRPanel COL_VAR_ID = new VTRPanel("VTR_COL_VAR_ID", "Var ID");
		/// <summary>
		/// The key passed is VTR_COL_UM_ID, which is the string a translation must use, whatever
		/// the field is called.
		/// </summary>
		public static VTRPanel COL_LOUTH_ID = new VTRPanel("VTR_COL_UM_ID", "UmID");
		public static VTRPanel COL_TC_IN = new VTRPanel("VTR_COL_TC_IN", "Tc In");
		public static VTRPanel COL_TC_OUT = new VTRPanel("VTR_COL_TC_OUT", "Tc Out");
		public static VTRPanel COL_DURATION = new VTRPanel("VTR_COL_DURATION", "Duration");
		public static VTRPanel COL_LEVEL = new VTRPanel("VTR_COL_LEVEL", "Level");
		public static VTRPanel COL_TYPE = new VTRPanel("VTR_COL_TYPE", "Type");
		public static VTRPanel COL_STATUS = new VTRPanel("VTR_COL_STATUS", "Status");
		public static VTRPanel COL_KEYWORDS = new VTRPanel("VTR_COL_KEYWORDS", "Keywords");
		public static VTRPanel COL_GROUPS = new VTRPanel("VTR_COL_GROUPS", "Groups");
		public static VTRPanel COL_SEND_TO = new VTRPanel("VTR_COL_SEND_TO", "Send To");
		public static VTRPanel COL_ERROR_MESSAGE = new VTRPanel("VTR_COL_ERROR_MESSAGE", "Error message");
		/// <summary>
		/// CUSTOM_SPEED and CUSTOM_VTR_SPEED further down are separate keys with different default
		/// text.
		/// </summary>
		public static VTRPanel CUSTOM_SPEED = new VTRPanel("VTR_CUSTOM_SPEED", "Custom speed");
		public static VTRPanel REMOVE_SEL_KEYWORDS = new VTRPanel("VTR_REMOVE_SEL_KEYWORDS", "Remove selected keyword(s)");
		public static VTRPanel REMOVE_ALL_KEYWORDS = new VTRPanel("VTR_REMOVE_ALL_KEYWORDS", "Remove all keywords");
		public static VTRPanel MENU_INSERT = new VTRPanel("VTR_MENU_INSERT", "Insert");
		public static VTRPanel MENU_DELETE = new VTRPanel("VTR_MENU_DELETE", "Delete");
		public static VTRPanel MENU_DELETE_ALL = new VTRPanel("VTR_MENU_DELETE_ALL", "Delete All");
		public static VTRPanel MENU_RESET_STATUS = new VTRPanel("VTR_MENU_RESET_STATUS", "Reset Status");
		/// <summary>
		/// Padded with a space on both sides, so it can sit between two other pieces of text
		/// without them running together.
		/// </summary>
		public static VTRPanel BATCH_ABORTED_ON_CLIP = new VTRPanel("VTR_BATCH_ABORTED_ON_CLIP", " Aborted on Clip ");
		public static VTRPanel BATCH_CLIP_CREATED = new VTRPanel("VTR_BATCH_ABORTED", "Clip Created ");
		public static VTRPanel AUTO_EDIT_FINISHED = new VTRPanel("VTR_AUTO_EDIT_FINISHED", "Auto Edit finished");
		/// <summary>
		/// These clip messages end in a space so that a clip name can follow, e.g. "Make Clip
		/// Failed on Clip " followed by "A12" reads "Make Clip Failed on Clip A12".
		/// </summary>
		public static VTRPanel MAKE_CLIP_TIMEOUT = new VTRPanel("VTR_MAKE_CLIP_TIMEOUT", "Make Clip Timeout on Clip ");
		public static VTRPanel MAKE_CLIP_FAILED = new VTRPanel("VTR_MAKE_CLIP_FAILED", "Make Clip Failed on Clip ");
		public static VTRPanel MAKE_CLIP_ERROR = new VTRPanel("VTR_MAKE_CLIP_ERROR", "Clip Error on Clip ");
		public static VTRPanel CLIP_ERROR = new VTRPanel("VTR_CLIP_ERROR", "Error on Clip ");
		public static VTRPanel DISCONNECTED_FROM_VTR_ENGINE = new VTRPanel("VTR_DISCONNECTED_FROM_VTR_ENGINE", "Disconnected from VTR Engine");
		public static VTRPanel DISCONNECTED_FROM_VTR = new VTRPanel("VTR_DISCONNECTED_FROM_VTR", "Disconnected from VTR");
		/// <summary>
		/// The transport mode defaults to "Ready" rather than to a mode name.
		/// </summary>
		public static VTRPanel MODE_TRANSPORT = new VTRPanel("VTR_MODE_TRANSPORT", "Ready");
		public static VTRPanel MODE_AUTO_EDIT = new VTRPanel("VTR_MODE_AUTO_EDIT", "Auto Edit");
		public static VTRPanel MODE_BATCH_DIGITIZE = new VTRPanel("VTR_MODE_BATCH_DIGITIZE", "Batch Digitize");
		public static VTRPanel VITC_LTC = new VTRPanel("VTR_VITC_LTC", "VITC/LTC");
		/// <summary>
		/// The default text is a yes/no question.
		/// </summary>
		public static VTRPanel OPTIMIZE_BATCH_LIST = new VTRPanel("VTR_OPTIMIZE_BATCH_LIST", "Do you want to optimize the batch list before digitizing it?");
		public static VTRPanel CUSTOM_VTR_SPEED = new VTRPanel("VTR_CUSTOM_VTR_SPEED", "Custom VTR Speed");
		/// <summary>
		/// Only the message is defined here. Its text quotes the -10x to 10x range, so it has to
		/// stay in step with whatever range check shows it.
		/// </summary>
		public static VTRPanel INVALID_SPEED = new VTRPanel("VTR_INVALID_SPEED", "Invalid VTR speed. Range is between -10x and 10x.");
		public static VTRPanel CLIP_TYPE = new VTRPanel("VTR_CLIP_TYPE", "Clip Type");
		public static VTRPanel INTEREST_LEVEL = new VTRPanel("VTR_INTEREST_LEVEL", "Interest level");
		public static VTRPanel DEFAULT_ARCHIVE = new VTRPanel("VTR_DEFAULT_ARCHIVE", "Default Archive");
		public static VTRPanel ONLY_XT2 = new VTRPanel("VTR_ONLY_XT2", "Auto Edit and Batch Digitize mode are only available on XT2 recorder channels.");
		public static VTRPanel CONFIRM_AUTO_EDIT_ABORT = new VTRPanel("VTR_CONFIRM_AUTO_EDIT_ABORT", "Are you sure you want to abort the current auto edit process?");
		public static VTRPanel CONFIRM_BATCH_DIGITIZE_ABORT = new VTRPanel("VTR_CONFIRM_BATCH_DIGITIZE_ABORT", "Are you sure you want to abort the current batch digitize process?");
		public static VTRPanel EXPORT_A_BATCH_LIST = new VTRPanel("VTR_EXPORT_A_BATCH_LIST", "Export a Batch List");
		public static VTRPanel IMPORT_A_BATCH_LIST = new VTRPanel("VTR_IMPORT_A_BATCH_LIST", "Import a Batch List");
		/// <summary>
		/// TXTFILE and CSVFILE are file-type descriptions.
		/// </summary>
		public static VTRPanel TXTFILE = new VTRPanel("VTR_TXTFILE", "Text Files");
		public static VTRPanel CSVFILE = new VTRPanel("VTR_CSVFILE", "CSV Files");
		public static VTRPanel IMPORT_BATCH_LIST_ERROR = new VTRPanel("VTR_IMPORT_BATCH_LIST_ERROR", "Import Batch List error");
		public static VTRPanel IMPORT_BATCH_LIST_BAD_FILE_FORMAT = new VTRPanel("VTR_IMPORT_BATCH_LIST_BAD_FILE_FORMAT", "Bad file format");
		public static VTRPanel IMPORT_BATCH_LIST_SUCCEEDED_CAPTION = new VTRPanel("VTR_IMPORT_BATCH_LIST_SUCCEEDED_CAPTION", "Import Batch List succeeded");
		public static VTRPanel IMPORT_BATCH_LIST_FAILED_CAPTION = new VTRPanel("VTR_IMPORT_BATCH_LIST_FAILED_CAPTION", "Import Batch List failed");
		/// <summary>
		/// %1 stands for the batch list name in both the success and the failure message.
		/// </summary>
		public static VTRPanel IMPORT_BATCH_LIST_SUCCEEDED = new VTRPanel("VTR_IMPORT_BATCH_LIST_SUCCEEDED", "The Batch List '%1' has been imported with no error.");
		public static VTRPanel IMPORT_BATCH_LIST_FAILED = new VTRPanel("VTR_IMPORT_BATCH_LIST_FAILED", "Cannot create the Batch List '%1' in the database.");
		/// <summary>
		/// Each CSV_ parse message starting "Line %1" expects the line number in place of %1.
		/// </summary>
		public static VTRPanel CSV_INVALID_SEPARATOR = new VTRPanel("VTR_CSV_INVALID_SEPARATOR", "Line %1 - Invalid separator");
		public static VTRPanel CSV_NO_DELIMITER_FOUND = new VTRPanel("VTR_CSV_NO_DELIMITER_FOUND", "Line %1 - No delimiter found");
		public static VTRPanel CSV_NO_VALID_DELIMITER_FOUND = new VTRPanel("VTR_CSV_NO_VALID_DELIMITER_FOUND", "Line %1 - No valid delimiter found");
		public static VTRPanel CSV_INVALID_VALUE_NUMBER = new VTRPanel("VTR_CSV_INVALID_VALUE_NUMBER", "Line %1 - Batch list data : invalid number of values");
		public static VTRPanel CSV_INCONSISTENT_SEPARATOR = new VTRPanel("VTR_CSV_INCONSISTENT_SEPARATOR", "Line %1 - Inconsistent separator");
		public static VTRPanel CSV_INVALID_SYNTAX = new VTRPanel("VTR_CSV_INVALID_SYNTAX", "Line %1 - Invalid syntax");
		/// <summary>
		/// Two markers: %1 for the line, %2 for the offending headers.
		/// </summary>
		public static VTRPanel CSV_INVALID_COL_HEADERS = new VTRPanel("VTR_CSV_INVALID_COL_HEADERS", "Line %1 - One or more column headers are invalid [%2].");
		public static VTRPanel CSV_LINE_NB = new VTRPanel("VTR_CSV_LINE_NB", "Line %1 -");
		public static VTRPanel CSV_EMPTY_COL_HEADERS = new VTRPanel("VTR_CSV_EMPTY_COL_HEADERS", " One or more column headers are empty.");
		public static VTRPanel CSV_INVALID_COL_NUMBERS = new VTRPanel("VTR_CSV_INVALID_COL_NUMBERS", "Line %1 - Batch item : invalid number of columns");
		/// <summary>
		/// %2 carries the conflicting video format; CSV_INVALID_TIME_CODE uses %2 for the bad
		/// timecode in the same way.
		/// </summary>
		public static VTRPanel CSV_INVALID_VIDEO_FORMAT = new VTRPanel("VTR_CSV_INVALID_VIDEO_FORMAT", "Line %1 - Batch item : inconsistent video format (%2)");
		public static VTRPanel CSV_INVALID_TIME_CODE = new VTRPanel("VTR_CSV_INVALID_TIME_CODE", "Line %1 - One timecode is not valid (%2)");
		/// <summary>
		/// %1 is the batch list and %2 is the target file, in that order within the text.
		/// </summary>
		public static VTRPanel EXPORT_TO_CSV = new VTRPanel("VTR_EXPORT_TO_CSV", "Export Batch List '%1' to file '%2'");
		/// <summary>
		/// Each confirmation quotes its subject through %1, except the delete-all prompt, which has
		/// no marker.
		/// </summary>
		public static VTRPanel CONFIRM_DEL_BATCH_LIST = new VTRPanel("VTR_CONFIRM_DEL_BATCH_LIST", "Do you want to delete the batch list '%1'?");
		public static VTRPanel CONFIRM_DEL_BATCH_LIST_ITEM = new VTRPanel("VTR_CONFIRM_DEL_BATCH_LIST_ITEM", "Do you want to delete the clip '%1' from the batch list?");
		public static VTRPanel CONFIRM_DEL_ALL_BATCH_LIST_ITEMS = new VTRPanel("VTR_CONFIRM_DEL_ALL_BATCH_LIST_ITEMS", "Do you want to delete all clips from the batch list?");
		/// <summary>
		/// %1 is the video format that was reported as inconsistent.
		/// </summary>
		public static VTRPanel CANNOT_LOAD_BL_VIDEO_INCORRECT = new VTRPanel("VTR_CANNOT_LOAD_BL_VIDEO_INCORRECT", "Cannot load the batch list. Inconsistent video format (%1).");
		public static VTRPanel CANNOT_OPEN_VTR_VIDEO_INCORRECT = new VTRPanel("VTR_CANNOT_OPEN_VTR_VIDEO_INCORRECT", "VTR - Inconsistent video format (%1).");
		public static VTRPanel DLG_NEW_BATCH_LIST = new VTRPanel("VTR_DLG_NEW_BATCH_LIST", "New Batch List");
		public static VTRPanel DLG_UPDATE_BATCH_LIST = new VTRPanel("VTR_DLG_UPDATE_BATCH_LIST", "Update Batch List");
		public static VTRPanel DLG_BATCH_LIST_NAME = new VTRPanel("VTR_DLG_BATCH_LIST_NAME", "Name:");
		public static VTRPanel DLG_BATCH_LIST_DESCRIPTION = new VTRPanel("VTR_DLG_BATCH_LIST_DESCRIPTION", "Description:");
		/// <summary>
		/// A descriptive hint text with no markers.
		/// </summary>
		public static VTRPanel DLG_BATCH_LIST_DESCRIPTION_TXT = new VTRPanel("VTR_DLG_BATCH_LIST_DESCRIPTION_TXT", "Batch List description. Can be spread over several lines.");
		public static VTRPanel DLG_HELP_IMPORT_CAPTION = new VTRPanel("VTR_DLG_HELP_IMPORT_CAPTION", "Batch List Import Help");
		public static VTRPanel DLG_HELP_IMPORT_TITLE = new VTRPanel("VTR_DLG_HELP_IMPORT_TITLE", "Help about the file format used to import a batch list.");
		public static VTRPanel OPEN_BATCH_LIST_NAME = new VTRPanel("VTR_OPEN_BATCH_LIST_NAME", "Batch List name");
		public static VTRPanel OPEN_BATCH_LIST_FOR_DEL = new VTRPanel("VTR_OPEN_BATCH_LIST_FOR_DEL", "Delete a VTR Batch List");
		public static VTRPanel OPEN_BATCH_LIST_FOR_OPEN = new VTRPanel("VTR_OPEN_BATCH_LIST_FOR_OPEN", "Open a VTR Batch List");
		/// <summary>
		/// Sort controls: ORDERBY, the LBL_ field names, and ASC/DESC.
		/// </summary>
		public static VTRPanel ORDERBY = new VTRPanel("VTR_ORDERBY", "Order by");
		public static VTRPanel LBL_DATE = new VTRPanel("VTR_LBL_DATE", "Date");
		public static VTRPanel LBL_NAME = new VTRPanel("VTR_LBL_NAME", "Name");
		public static VTRPanel LBL_DESCRIPTION = new VTRPanel("VTR_LBL_DESCRIPTION", "Description");
		public static VTRPanel LBL_STATUS = new VTRPanel("VTR_LBL_STATUS", "Status");
		public static VTRPanel ASC = new VTRPanel("VTR_ASC", "Asc");
		public static VTRPanel DESC = new VTRPanel("VTR_DESC", "Desc");
		/// <summary>
		/// Both entries start with a space so that a count can go in front: 3 gives "3 Batch Lists
		/// found". The singular entry covers a count of one.
		/// </summary>
		public static VTRPanel NB_BATCH_LIST_FOUND = new VTRPanel("VTR_NB_BATCH_LIST_FOUND", " Batch Lists found");
		public static VTRPanel ONE_BATCH_LIST_FOUND = new VTRPanel("VTR_ONE_BATCH_LIST_FOUND", " Batch List found");
		public static VTRPanel CHOOSE_CSV_PROFILE = new VTRPanel("VTR_CHOOSE_CSV_PROFILE", "Choose csv profile :");
		public static VTRPanel SELECT_PROFILE = new VTRPanel("VTR_SELECT_PROFILE", "Select");
		public static VTRPanel DELETE_PROFILE = new VTRPanel("VTR_DELETE_PROFILE", "Delete");
		public static VTRPanel EXPORT_CSVPROFILE = new VTRPanel("VTR_EXPORT_CSVPROFILE", "Csv Profile");
		/// <summary>
		/// %1 is the profile name.
		/// </summary>
		public static VTRPanel CONFIRM_DELETEPROF = new VTRPanel("VTR_CONFIRM_DELETEPROF", "Do you want to delete the profile called '%1'");
		public static VTRPanel CONFIRM_DELETEPROF_TITLE = new VTRPanel("VTR_CONFIRM_DELETEPROF_TITLE", "Delete profile");
		public static VTRPanel ENTERPROFILENAME = new VTRPanel("VTR_ENTERPROFILENAME", "Enter the profile name : ");
		/// <summary>
		/// From here on, several keys use VTR_EXPORT_ or VTR_EXPORT_ERRORMSG_ rather than the field
		/// name. Translations must match those key strings.
		/// </summary>
		public static VTRPanel PROFILENAME = new VTRPanel("VTR_EXPORT_PROFILENAME", "Profile Name");
		/// <summary>
		/// %1 is the profile name that was already taken.
		/// </summary>
		public static VTRPanel PROFEXISTS = new VTRPanel("VTR_EXPORT_ERRORMSG_PROFEXISTS", "The profile '%1' already exists.  Please choose another.");
		public static VTRPanel PROFEXISTS_TITLE = new VTRPanel("VTR_EXPORT_ERRORMSG_PROFEXISTS_TITLE", "Profile existing");
		public static VTRPanel EXPORT_BL_NAME_DESC_ = new VTRPanel("VTR_EXPORT_BL_NAME_DESC_", "Export Batch List Name and Description");
		public static VTRPanel CHOOSECOLUMNS = new VTRPanel("VTR_EXPORT_CHOOSECOLUMNS", "Choose columns to export");
		/// <summary>
		/// Caption for saving the export profile. The save results follow as message and title
		/// pairs.
		/// </summary>
		public static VTRPanel SAVE_PROFILE = new VTRPanel("VTR_SAVE_PROFILE", "Save export profile");
		public static VTRPanel PROFILENOTSAVE = new VTRPanel("VTR_EXPORT_ERRORMSG_PROFILENOTSAVE", "The profile has not been saved");
		public static VTRPanel PROFILENOTSAVE_TITLE = new VTRPanel("VTR_EXPORT_ERRORMSG_PROFILENOTSAVE_TITLE", "Profile not saved");
		public static VTRPanel PROFILESAVE_TITLE = new VTRPanel("VTR_EXPORT_ERRORMSG_PROFILESAVE_TITLE", "Profil saved");
		/// <summary>
		/// Success message paired with PROFILESAVE_TITLE above.
		/// </summary>
		public static VTRPanel PROFILESAVE = new VTRPanel("VTR_EXPORT_ERRORMSG_PROFILESAVE", "The profile has been successfully saved");
	}
}
