/*
 * Column header strings for logsheet and log fields, held as compile-time constants; the LS prefix
 * marks logsheet-level columns and the L prefix log-level ones, and the text of each starts with
 * "Logsheet" or "Log" to match.
 */
namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal static class LogicLogsheetColumnsConstants
    {
        /// <summary>
        /// Being const, these values are inlined at each place that uses them, so any code compiled
        /// against an old value keeps that value until it is rebuilt.
        /// </summary>
        public const string LSName = "Logsheet Name";
        public const string LSDescription = "Logsheet Description";
        public const string LSDate = "Logsheet Date";
        public const string LSKeywords = "Logsheet Keywords";
        public const string LSRelevantRecorder = "Logsheet RelevantRecorders";

        /// <summary>
        /// Log-level column names, each text starting with "Log ".
        /// </summary>
        public const string LDate = "Log Date";
        public const string LTC = "Log TimeCode";
        public const string LTCOut = "Log TCOut";
        public const string LDuration = "Log Duration";
        public const string LDescription = "Log Description";
        public const string LInterest = "Log Interest Level";
        public const string LManualKeyword = "Log Manual Keyword";
        public const string LParticipantKeyword = "Log Participant Keyword";
        public const string LAssociatedClip = "Log Associated Clip";
        public const string LComment = "Log Comment";
        public const string LTapeID = "Log Tape ID";
    }
}
