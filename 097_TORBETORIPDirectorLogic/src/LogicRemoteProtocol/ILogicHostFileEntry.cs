/*
 * One entry pairing an IP address with a host name, with a DoneWithoutSuccess flag. Entries are
 * comparable, so lists of them can be sorted.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicHostFileEntry : IComparable
    {
        string IPAddress { get; set; }
        string HostName { get; set; }
        bool DoneWithoutSuccess { get; set; }
        bool Equals(object obj);
        string ToString();
    }
}
