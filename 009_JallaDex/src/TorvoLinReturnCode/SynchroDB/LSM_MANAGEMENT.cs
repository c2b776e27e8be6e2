/*
 * Defines the return codes for the Lsm management and parsing interfaces as static LSM_MANAGEMENT
 * instances, each holding a description and a number drawn from the counter that
 * TorvoLinCodeNumber shares with every other TorvoLinCode class. The constructor labels each code
 * with this class's namespace and name, so its Message joins namespace, class and description with
 * dots. Codes compare, hash and convert to int by that number alone, never by text. Numbers are
 * drawn in declaration order within the class but depend on which code classes the process
 * initialized first.
 */
using System;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace TorvoLinReturnCode.SynchroDB
{
    /// <summary>
    /// Class containing the list of possible returns by LsmManagement and LsmParsing interfaces
    /// </summary>
    [Serializable]
	public class LSM_MANAGEMENT: TorvoLinCode
	{
		/// <summary>
		/// The namespace and class name become Level_1 and Level_2, so Message starts with
		/// "TorvoLinReturnCode.SynchroDB.LSM_MANAGEMENT".
		/// </summary>
		private LSM_MANAGEMENT(string strMessage):base(strMessage)
		{
			// Runs after the base constructor has set both levels to empty strings and drawn the
			// number; GetType() yields the runtime type, which is LSM_MANAGEMENT for every field
			// here since all are created by this constructor.
			Level_1 = this.GetType().Namespace;
			Level_2 = this.GetType().Name;
		}

	
		/// <summary>
		/// Static fields initialize in textual order, so numbers are drawn in declaration order;
		/// inserting, removing or reordering a line changes the numbers of the fields after it, so
		/// a number is only meaningful within one process.
		/// </summary>
		public static LSM_MANAGEMENT SHARE_LSM_ERROR_WHILE_IDENTIFYING = new LSM_MANAGEMENT("Error has occured while identifying Lsm");
		/// <summary>
		/// Worked example of Message: Level_1 TorvoLinReturnCode.SynchroDB, Level_2 LSM_MANAGEMENT
		/// and this description give TorvoLinReturnCode.SynchroDB.LSM_MANAGEMENT.Clip Id not found.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_CLIP_ID_NOT_FOUND = new LSM_MANAGEMENT("Clip Id not found");
		/// <summary>
		/// Errors while reading Lsm global and net information and while registering net machines
		/// in the database and in the share list.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GET_LSM_GBL_INFOS = new LSM_MANAGEMENT("Error has occured while getting Lsm global infos");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_LOAD_LSM = new LSM_MANAGEMENT("Error has occured while loading Lsm info in DB");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GET_LSM_NET_INFOS = new LSM_MANAGEMENT("Error has occured while getting Lsm net infos");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_UPDATE_LSM_NET_INFOS = new LSM_MANAGEMENT("Error has occured while updating Lsm net infos in DB");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GET_LSM_NET_LIST_MACHINE = new LSM_MANAGEMENT("Error has occured while getting Lsm net machine list");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_NET_LSM_INFOS = new LSM_MANAGEMENT("Error has occured while adding Lsm net machine infos in DB");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_NET_LSM_IN_SHARE_LIST = new LSM_MANAGEMENT("Error has occured while adding Lsm net machine in share list");
		
		/// <summary>
		/// Clip, train, keyword and program errors for the database side; each is a separate code,
		/// so a caller tells the failed step by comparing with these fields, not by reading the
		/// description.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GET_LSM_DB_INFOS = new LSM_MANAGEMENT("Error has occured while getting Lsm DB Clip infos");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_SYNC_LSM_CLIPS = new LSM_MANAGEMENT("Error has occured while Synchronizing Lsm DB Clip");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GET_LSM_CLIPS = new LSM_MANAGEMENT("Error has occured while getting Lsm DB Clip");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_LOAD_TRAIN = new LSM_MANAGEMENT("Error has occured while loading train infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_LOAD_CLIP = new LSM_MANAGEMENT("Error has occured while loading clip infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_LOAD_CLIPINFOLSM = new LSM_MANAGEMENT("Error has occured while loading clip infos Lsm in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_LOAD_KEYWORD = new LSM_MANAGEMENT("Error has occured while loading clip keywords in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_LOAD_PROGRAM = new LSM_MANAGEMENT("Error has occured while loading clip program infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_READ_NB_TRAIN = new LSM_MANAGEMENT("Error has occured while getting the number of active train in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_UPDATE_PLAYER_TRAIN_LIVE = new LSM_MANAGEMENT("Error has occured while updating default live train for players");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_START_MANAGING_CLIP = new LSM_MANAGEMENT("Error has occured while notifying clips management start");		

		/// <summary>
		/// Playlist errors cover asking for notification, listing, reading playlists and their
		/// elements, and the start of playlist management.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ASK_LSM_NOTIFY_PLAYLIST = new LSM_MANAGEMENT("Error has occured while Asking notify for playlist");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GET_LSM_PLAYLISTS_LIST = new LSM_MANAGEMENT("Error has occured while getting the list of available playlist");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GET_LSM_PLAYLISTS = new LSM_MANAGEMENT("Error has occured while getting Lsm playlist");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GET_LSM_ELEM_PLS = new LSM_MANAGEMENT("Error has occured while getting Lsm playlist elements");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_START_MANAGING_PLAYLIST = new LSM_MANAGEMENT("Error has occured while notifying playlist management start");		

		/// <summary>
		/// Timeline errors follow the same sequence as the playlist group above.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ASK_LSM_NOTIFY_TIMELINE = new LSM_MANAGEMENT("Error has occured while Asking notify for timelines");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GETTING_ALL_TIMELINES = new LSM_MANAGEMENT("Error has occured while getting all Timelines");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_GETTING_NB_ELEM_TIMELINES = new LSM_MANAGEMENT("Error has occured while getting Nb Elem Timelines");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_START_MANAGING_TIMELINE = new LSM_MANAGEMENT("Error has occured while notifying timeline management start");

		/// <summary>
		/// Errors on the net machine notify clip links in the database and on access links in the
		/// share Lsm list.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_NET_LSM_NOTIF_CLIP_LINK = new LSM_MANAGEMENT("Error has occured while adding Lsm net machine notify clip link in DB");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DEL_NET_LSM_NOTIF_CLIP_LINK = new LSM_MANAGEMENT("Error has occured while deleting Lsm net machine notify clip link in DB");
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DEL_ALL_LSM_ACCESS_LINK = new LSM_MANAGEMENT("Error has occured while deleting Lsm acces link in Share Lsm List");
        		
		/// <summary>
		/// Covers a failed Lsm operation whose type isn't recognized, apart from the step-specific
		/// codes around it.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_UNKNOWN_OPERATION_FAILURE = new LSM_MANAGEMENT("The type of an operation which failed on the Lsm is unknown");
								
		/// <summary>
		/// Add, update and delete errors for clip data follow, then those for playlists, playlist
		/// elements and tags.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_CLIP = new LSM_MANAGEMENT("Error has occured while adding clip infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_CLIPINFOLSM = new LSM_MANAGEMENT("Error has occured while adding clip infos Lsm in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_KEYWORD = new LSM_MANAGEMENT("Error has occured while adding clip keywords in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_PROGRAM = new LSM_MANAGEMENT("Error has occured while adding clip program infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_UPDATE_TRAIN = new LSM_MANAGEMENT("Error has occured while updating train infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_UPDATE_CLIP = new LSM_MANAGEMENT("Error has occured while updating clip infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_UPDATE_CLIPINFOLSM = new LSM_MANAGEMENT("Error has occured while updating clip infos Lsm in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_UPDATE_KEYWORD = new LSM_MANAGEMENT("Error has occured while updating clip keywords in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_UPDATE_PROGRAM = new LSM_MANAGEMENT("Error has occured while updating clip program infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DELETE_CLIP_LSM_KEYWORD = new LSM_MANAGEMENT("Error has occured while deleting clipLsmKeyword in DB");		
		/// <summary>
		/// This and the next field differ in description only by the case of Clip, yet they are
		/// distinct codes with different numbers; == and Equals compare numbers, so texts that look
		/// alike never make two codes equal.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DELETE_CLIP_INFO_LSM = new LSM_MANAGEMENT("Error has occured while deleting Clip in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DELETE_CLIP = new LSM_MANAGEMENT("Error has occured while deleting clip in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_PLAYLIST_INFO = new LSM_MANAGEMENT("Error has occured while adding playlist infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_ELEM_PLS_INFO = new LSM_MANAGEMENT("Error has occured while adding playlist element infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_INSERT_ELEM_PLS = new LSM_MANAGEMENT("Error has occured while inserting playlist element infos in DB");		
		/// <summary>
		/// Kept apart from MANAGEMENT_ERROR_INSERT_ELEM_PLS so a duplicate element can be told from
		/// a general insert failure by comparing codes.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ELEM_ALREADY_EXISTS_IN_PLS = new LSM_MANAGEMENT("Error has occured while inserting playlist element : Element already in playlist");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_ADD_TAG_ELEM_PLS_INFO = new LSM_MANAGEMENT("Error has occured while adding tag infos in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_VALID_PLS = new LSM_MANAGEMENT("Error has occured while validating playlist in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_COPY_PLS = new LSM_MANAGEMENT("Error has occured while copying playlist in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_MODIFY_PLS = new LSM_MANAGEMENT("Error has occured while modifying playlist in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_MODIFY_ELEM_PLS = new LSM_MANAGEMENT("Error has occured while modifying playlist element in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_MOVE_ELEM_PLS = new LSM_MANAGEMENT("Error has occured while moving playlist element in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DEL_USELESS_PLAYLIST = new LSM_MANAGEMENT("Error has occured while deleting useless playlist in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DEL_USELESS_PLAYLIST_BIN = new LSM_MANAGEMENT("Error has occured while deleting useless playlist bin in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DEL_USELESS_ELEM_PLS = new LSM_MANAGEMENT("Error has occured while deleting useless playlist elements in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DEL_USELESS_ELEM_PLS_CLIP = new LSM_MANAGEMENT("Error has occured while deleting useless link between playlist elements and clips in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_DEL_USELESS_TAG = new LSM_MANAGEMENT("Error has occured while deleting useless tag in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_CLEAR_PLS = new LSM_MANAGEMENT("Error has occured while clearing playlist in DB");		
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_REMOVE_ELEM_PLS = new LSM_MANAGEMENT("Error has occured while removing playlist elements in DB");		
		/// <summary>
		/// Likewise separates a bad range from other failures in MANAGEMENT_ERROR_REMOVE_ELEM_PLS;
		/// because GetHashCode returns the same number that Equals compares, any of these codes can
		/// serve as a dictionary key.
		/// </summary>
		public static LSM_MANAGEMENT MANAGEMENT_ERROR_REMOVE_ELEM_BAD_RANGE = new LSM_MANAGEMENT("Error has occured while removing playlist elements : Bad range");		
		
	}
}
