/*
 * Internal contract for one video assignment: DC settings id, ushort index, gateway input, data
 * source, input type, TC capacity and an audio export flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDCVideoAssigment
    {
        int DCSettingsID { get; set; }
        ushort Index { get; set; }
        ICtrlDCGatewayInput GatewayInput { get; set; }
        ICtrlDataSource Source { get; set; }
        DirectorsCutInputType InputType { get; set; }
        TimeCode Capacity { get; set; }
        bool DoExportAudio { get; set; }
    }
}
