/*
 * Holds the table and column names as compile-time string constants in four static classes.
 * Callers build SQL from these names, so a change here renames the column in every query that uses
 * the constant.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Table and column names of the timeline tables, used by the table objects' FieldDBName
    /// attributes and by the SQL text of TimelineStatic.
    /// </summary>
    internal static class IDATimelineDal
    {
        public const string TABLE_NAME = "TimeLine";
        /// <summary>
        /// The timeline's own key column is "ID". The tag table's constant of the same name below
        /// holds "TimelineID", so code must go through the right class to get the right column.
        /// </summary>
        public const string ATTRIBUTE_TimelineID = "ID";
        public const string ATTRIBUTE_LsmSerialNum = "LsmSerialNum";
    }

    internal static class IDATimelineTagDal
    {
        public const string TABLE_NAME = "TimeLineTag";
        public const string ATTRIBUTE_StructVersion = "StructVersion";
        public const string ATTRIBUTE_SerialNum = "SerialNum";
        /// <summary>
        /// Column names here are case-sensitive as strings, so "TimeLineNum" differs in casing from
        /// the class's "Timeline" spelling and must be kept as written.
        /// </summary>
        public const string ATTRIBUTE_TimelineNum = "TimeLineNum";
        public const string ATTRIBUTE_TrackNum = "TrackNum";
        public const string ATTRIBUTE_IRQIn = "IRQIn";
        public const string ATTRIBUTE_Offset = "Offset";
        public const string ATTRIBUTE_LastOffset = "LastOffset";
        public const string ATTRIBUTE_Type = "Type";
        public const string ATTRIBUTE_TimelineID = "TimelineID";
    }

    /// <summary>
    /// Lists only column names and has no TABLE_NAME constant, so the table name has to come from
    /// the caller's SQL.
    /// </summary>
    internal static class IDATimelineHistoryStatusDal
    {
        public const string ATTRIBUTE_LsmSerialNum = "LsmSerialNum";
        public const string ATTRIBUTE_LsmTimeLineNum = "LsmTimeLineNum";
        public const string ATTRIBUTE_ErrorCode = "ErrorCode";
        public const string ATTRIBUTE_Reason = "Reason";
    }

    internal static class IDAPlayerItemDal
    {
        public const string TABLE_NAME = "PlayerItem";
        public const string ATTRIBUTE_LsmSerialNum = "LsmSerialNum";
        public const string ATTRIBUTE_Num = "Num";
        public const string ATTRIBUTE_Online = "Online";
    }
}
