/*
 * Delete outcomes with SUCCESS as 0. The two rollback outcomes are not adjacent: they are 1 and 3.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicTleDeleteResult
    {
        SUCCESS,
        ERRORWITHROLLBACK,
        ERRORUNSPECIFIED,
        ERRORWITHOUTROLLBACK
    }
}
