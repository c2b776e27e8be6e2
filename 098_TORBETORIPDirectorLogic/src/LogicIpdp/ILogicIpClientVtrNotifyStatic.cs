/*
 * Adds one event to the generic command-event contract for VTR notifications, together with a
 * subscriber check and a raise method. The raise method passes the sender and an
 * ILogicMachineIdMaskVtr payload, and returns a Boolean.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region ILogicIpClientVtrNotifyStatic
    interface ILogicIpClientVtrNotifyStatic : ILogicCommandEvent<ILogicIpClientVtrNotify>
    {
        event IPEventReturn<ILogicIpClientVtrNotify, ILogicMachineIdMaskVtr, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_INFO_V1;
        Boolean IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_V1();
        Boolean RaiseEventAcceptMsg_CMD_NOTIFY_INFO_V1(ILogicIpClientVtrNotify sender, ILogicMachineIdMaskVtr _data);

     }
    #endregion
}
