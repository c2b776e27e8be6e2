/*
 * Settable record of installer details for one machine: client mode, serial number with its
 * parameter string, machine name, restart flag and version; ICtrlRemoteClient exposes one as
 * RemoteInstallerInfos.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlRemoteInstallerInfos
    {
        CtrlClientModes ClientMode { get; set; }
        String TorbetorSerialNumberParameters { get; set; }
        String MachineName { get; set; }
        Boolean MachineNeedsToBeRestarted { get; set; }
        UInt32 SerialNumber { get; set; }
        String Version { get; set; }
    }
}
