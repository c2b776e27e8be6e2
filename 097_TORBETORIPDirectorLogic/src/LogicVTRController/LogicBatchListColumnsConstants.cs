/*
 * Gives the batch list its column header texts and its zero-based column positions, so a column
 * can be matched by header name or reached by index.
 */
namespace TORBETOR.IPDirector.Logic.LogicVTRController
{
}
namespace TORBETOR.IPDirector.Logic.LogicVTRController
{
    internal static class LogicBatchListColumnsConstants
    {
        /// <summary>
        /// Only thirteen columns have header text. ID, Status, Groups and ErrorMessage have a
        /// position below but no header here.
        /// </summary>
        public const string ClipNameHeader = "CLIP_NAME";
        public const string TapeIDHeader = "TAPE_ID";
        public const string VarIDHeader = "VAR_ID";
        public const string UmIDHeader = "UM_ID";
        public const string TcInHeader = "TC_IN";
        public const string TcOutHeader = "TC_OUT";
        public const string DurationHeader = "DURATION";
        public const string SendToHeader = "SEND_TO";
        public const string LevelHeader = "LEVEL";
        public const string TypeHeader = "TYPE";
        public const string KeywordsHeader = "KEYWORDS";
        public const string PrimaryTCHeader = "PRIMARYTC";
        /// <summary>
        /// The Job column's header text is DIGITIZE_TYPE, not a text built from its name.
        /// </summary>
        public const string JobHeader = "DIGITIZE_TYPE";

        /// <summary>
        /// Positions run from 0 to 16 with no gaps, so inserting a column means renumbering every
        /// constant after it.
        /// </summary>
        public const int ID = 0;
        public const int ClipName = 1;
        public const int TapeID = 2;
        public const int VarID = 3;
        public const int UmID = 4;
        public const int Status = 5;
        public const int TcIn = 6;
        public const int TcOut = 7;
        public const int Duration = 8;
        public const int SendTo = 9;
        public const int Level = 10;
        public const int Type = 11;
        public const int Keywords = 12;
        public const int Groups = 13;
        public const int PrimayTC = 14;
        public const int Job = 15;
        public const int ErrorMessage = 16;
    }
}
