/*
 * Declares broadcasts keyed by an int ID: one for an Evnetro update, and two for CE timeline
 * update and deletion.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientEvnetroNotify

    interface ILogicIpClientEvnetroNotify
    {
        ReturnCode BroadCastEvnetroUpdated(int _ID);
        ReturnCode BroadCastCETimelineUpdated(int _ID);
        ReturnCode BroadCastCETimelineDeleted(int _ID);
    }

    #endregion
}
