/*
 * Describes where a message came from: sending machine, application socket type and ticket.
 * HasTimeStamp says whether the optional time stamp is present.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMsgInfo
    {
        UInt32 MachineID { get; }

        LogicSocketStaticType ApplicationID { get; }

        ILogicTimeStamp TimeStamp { get; }

        Boolean HasTimeStamp { get; }

        uint Ticket { get; }


    }
}
