/*
 * Turns a zero-config service into an IP endpoint, either from a NetService already found or from
 * its domain, type and name, and reads single TXT values from it.
 */
#region using

using System.Net;
using ZeroconfService;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion // using

namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol
{
    internal interface IInfraResolver
    {
        int Timeout { get; set; }
        string GetTXTValue(NetService service, string key);
        IPEndPoint ResolveAddress(string domain, string type, string name);
        IPEndPoint ResolveAddress(NetService service);
    }
}
