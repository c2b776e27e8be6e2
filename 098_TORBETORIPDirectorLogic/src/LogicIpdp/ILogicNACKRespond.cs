/*
 * Contract for rejecting a ticketed request from a given machine and application with a numeric
 * error code.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicNACKRespond
    {
        ReturnCode                      NACK(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, UInt16 _ErrorCode);
    }
}
