/*
 * Internal contract for a gateway whose id, name, IP address, port and status are read-only, while
 * its list of inputs can be replaced.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDCGateway
    {
        int ID { get; }
        string Name { get; }
        string IPAddress { get; }
        int Port { get; }
        CtrlDCGatewayStatus Status { get; }
        List<ICtrlDCGatewayInput> Inputs { get; set; }
    }
}
