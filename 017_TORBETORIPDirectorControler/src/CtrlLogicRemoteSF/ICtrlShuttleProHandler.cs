/*
 * Contract for the shuttle device handler: a status plus a change event carrying
 * CtrlShuttlePro2Status, a list of player channels, and commands to link to an existing software
 * player, to Pgm by serial number and number, or to unlink.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF
{
    internal interface ICtrlShuttleProHandler : ICtrlRemoteHandlerBase, IDisposable
    {
        event IPEvent<ICtrlShuttleProHandler, CtrlShuttlePro2Status>.IPEventEventHandler eStatusChanged;
        CtrlShuttlePro2Status ShuttlePro2Status { get; }
        List<ICtrlChannelInfos> Players { get; }
        void ExecuteLinkExistingSoftwarePlayerCommand();
        void ExecuteLinkToPgm(uint _serialNumber, byte _num);
        void ExecuteUnlink();
        void Dispose();
    }
}
