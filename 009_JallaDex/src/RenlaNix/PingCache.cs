/*
 * Records the outcome of one network or file-system check together with the local time the record
 * was created, with one small class for each kind of check: ping, name lookup, directory access
 * rules, write test and existence test. The classes only hold data. Field initializers run before
 * the constructor body, so time is set when the record is built, and defaults apply to any field
 * the chosen constructor does not set.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.AccessControl;

namespace RenlaNix
{
    class PingHistory
    {
        public DateTime time = DateTime.Now;
        public EnumPingResponse EnumPingResponse = EnumPingResponse.Error;
        public IPStatus PingReply = IPStatus.Unknown;

        public PingHistory(EnumPingResponse _EnumPingResponse, IPStatus _pingReply)
        {
            EnumPingResponse = _EnumPingResponse;
            PingReply = _pingReply;
        }
    }
    class DnsHistory
    {
        public DateTime time = DateTime.Now;
        public bool MachineFound;
        public IPAddress ipMachine = IPAddress.None;

        public DnsHistory(bool _MachineFound, IPAddress _ipMachine)
        {
            MachineFound = _MachineFound;
            ipMachine = _ipMachine;
        }

        /// <summary>
        /// Used when no address is known, so ipMachine keeps its default of IPAddress.None.
        /// </summary>
        public DnsHistory(bool _MachineFound)
        {
            MachineFound = _MachineFound;
        }
    }
    class DirectoryAccessHistory
    {
        public DateTime time = DateTime.Now;
        public AuthorizationRuleCollection rules;

        public DirectoryAccessHistory(AuthorizationRuleCollection _rules)
        {
            rules = _rules;
        }
    }
    class WriteInDirectoryHistory
    {
        public DateTime time = DateTime.Now;
        public bool Result;
        public WriteInDirectoryHistory(bool _Result)
        {
            Result = _Result;
        }
    }
    class DirectoryExistsHistory
    {
        public DateTime time = DateTime.Now;
        public bool Result = false;
        public DirectoryExistsHistory(bool _Result)
        {
            Result = _Result;
        }
    }
}
