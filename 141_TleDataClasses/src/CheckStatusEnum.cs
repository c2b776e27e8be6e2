/*
 * Three check statuses, 0 to 2, each passed with a bool to ITimeLineController.SetCheckStatus; the
 * later names are aliases.
 */
namespace TleDataClasses
{
    public enum CheckStatusEnum
    {
        XT              = 0,
        GUI             = 1,
        DB_INTEGRITY    = 2,
        // Other spellings used by the timeline screen.
        TimelineCheckSum_State = XT, ALL_CLIPS_AVAILABLE = XT, detail = XT,
        GUICheckSum_State = GUI, ALL_CLIPS_COMPLETE = GUI, result = GUI,
        /// <summary>
        /// Because the aliases share values, Enum.ToString may return any one of the names for a
        /// value.
        /// </summary>
        DBIntegrityCheckSum_State = DB_INTEGRITY, DB = DB_INTEGRITY, ALL_CLIPS_EXISTING = DB_INTEGRITY, redundancy = DB_INTEGRITY
    }
}
