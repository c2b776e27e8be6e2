/*
 * Declares broadcast-only notifications with no addressed variant. A GTP update is keyed by an ID,
 * and take start and stop are keyed by a production ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientDCutEngineNotify

    interface ILogicIpClientDCutEngineNotify
    {
        ReturnCode BroadcastGTPUpdated(int _id);
        ReturnCode BroadcastStartTake(int _productionId);
        ReturnCode BroadcastStopTake(int _productionId);
    }

    #endregion
}
