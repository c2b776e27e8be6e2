/*
 * Internal IP API configuration: installation flag, version, status, workgroup, workstation
 * description, a ForceProxy switch and a starting mode typed by CIPRemoteConstants.IPWSState.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlIpAPIConfig
    {
        Boolean ForceProxy { get; set; }
        Boolean IsInstalled { get; set; }
        CIPRemoteConstants.IPWSState StartingMode { get; set; }
        CtrlEnumStatus Status { get; set; }
        String Version { get; set; }
        String WorkGroup { get; set; }
        String WorkstationDescription { get; set; }
    }
}
