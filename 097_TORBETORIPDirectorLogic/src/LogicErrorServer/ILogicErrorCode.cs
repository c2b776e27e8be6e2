/*
 * Describes one error code: its number, its message level and whether a retry is allowed.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal interface ILogicErrorCode
    {
        #region Properties
        bool CanRetry { get; }
        int CodeNumber { get; }
        LogicUserMessageType Level { get; }
        #endregion
    }
}
