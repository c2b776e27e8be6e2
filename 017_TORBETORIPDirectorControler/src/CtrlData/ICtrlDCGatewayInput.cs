/*
 * Internal contract for one gateway input: its gateway's id, a name and a byte index from 0 to
 * 255.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDCGatewayInput
    {
        int GatewayID { get; set; }
        string Name { get; set; }
        byte Index { get; set; }
    }
}
