/*
 * Byte codes for the kind of change a notification reports, covering clips, GPIs, tags, timelines
 * and client undo and redo.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DANotificationType : byte
    {
        NONE_TYPE = 0,
        INSERT,
        UPDATE,
        REMOVE,
        OFFSET,
        ADD_GPI,
        REMOVE_GPI,
        UPDATE_LAST,
        CREATE_TIMELINE,
        CLEAR_TIMELINE,
        DELETE_TIMELINE,
        ERROR,
        END,
        INSERT_TAG,
        REMOVE_TAG,
        UPDATE_TAG,
        /// <summary>
        /// UPDATE_TAG is 15 and this member is set to 17, so no member has 16; the members after it
        /// count on from 18, up to DELETE_ASSOCIATED_CLIP at 31.
        /// </summary>
        UPDATE_TIMELINE = 17,
        OFFSET_TAG,
        MERGE_BLACK_CLIPS,
        END_REPLACE,
        UPDATE_RANGE_TAG,
        REMOVE_RANGE_TAG,
        INCREMENT_RANGE_TAG,
        RESET_RANGE_TAG,
        SAVE_CLIENT,
        UNDO_CLIENT,
        REDO_CLIENT,
        CLEAR_UNDO_CLIENT,
        MOVE,
        MERGE_BLACKCLIPS_PARTIAL,
        DELETE_ASSOCIATED_CLIP,
        /// <summary>
        /// These two values are set by hand, PURGE to 50 and MERGE_TIMELINE to 33, so 32 is unused.
        /// </summary>
        PURGE = 50,
        MERGE_TIMELINE = 33
    }
}
