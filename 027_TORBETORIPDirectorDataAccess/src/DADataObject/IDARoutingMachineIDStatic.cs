/*
 * Resolves a routing machine ID, as a UInt32, from either an IP address or a Guid, with the result
 * wrapped in ReturnCodeGeneric.
 */
#region USING

using System;
using System.Data.SqlClient;
using System.Net;
using System.Net.NetworkInformation;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARoutingMachineIDStatic
    {
        ReturnCodeGeneric<UInt32> GetRoutingMachineIDFromIP(IPAddress _IPAddress);
        ReturnCodeGeneric<UInt32> GetRoutingMachineIDFromGuid(Guid _guid);
    }
}
