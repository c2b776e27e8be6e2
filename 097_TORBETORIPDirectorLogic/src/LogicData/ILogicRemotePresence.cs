/*
 * Received command reporting through IsPresent whether the remote is present.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicRemotePresence : ILogicReceivedCommandData
    {
        bool IsPresent { get; }
    }
}
