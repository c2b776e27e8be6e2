/*
 * Three static classes expose the same YesNoAllMessageInfo answer codes under different constant
 * names, so callers written against any of these names compare against identical values.
 */
namespace TORVOLINMessageBox
{
    /// <summary>
    /// The answers YesNoAllMessageInfo.DialogResult holds, under the names its callers use.
    /// </summary>
    public static class YesNoAllResult
    {
        public const int None = YesNoAllMessageInfo.None, Yes = YesNoAllMessageInfo.Yes, YesToAll = YesNoAllMessageInfo.YesToAll,
            No = YesNoAllMessageInfo.No, NoToAll = YesNoAllMessageInfo.NoToAll;
    }

    public static class MessageBoxResult
    {
        /// <summary>
        /// YesAll and NoAll equal YesToAll and NoToAll in YesNoAllResult, so one result matches
        /// either class.
        /// </summary>
        public const int None = YesNoAllMessageInfo.None, Yes = YesNoAllMessageInfo.Yes, YesAll = YesNoAllMessageInfo.YesToAll,
            No = YesNoAllMessageInfo.No, NoAll = YesNoAllMessageInfo.NoToAll;
    }

    public static class DIALOG_RESULTS
    {
        /// <summary>
        /// None has no constant here.
        /// </summary>
        public const int DIALOG_RESULT_YES = YesNoAllMessageInfo.Yes, DIALOG_RESULT_YES_ALL = YesNoAllMessageInfo.YesToAll,
            DIALOG_RESULT_NO = YesNoAllMessageInfo.No, DIALOG_RESULT_NO_ALL = YesNoAllMessageInfo.NoToAll;
    }
}
