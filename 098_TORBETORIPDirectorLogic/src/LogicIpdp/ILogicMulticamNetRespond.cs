/*
 * Declares the replies to network commands. Each takes the machine ID, the application ID and a
 * uint _Ticket, the same type the net commands hand out, together with the result: network info, a
 * machine's info or a user command number.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMulticamNetRespond
    {
        //Reply Get Info Network
        ReturnCode replyGetInfoNet(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, IDAInfoNet _infoNet);
        //Reply Get List Machine
        ReturnCode replyGetListMachine(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, IDANetInfoMachine _NetInfoMachine);
        //Reply Send SDTI CmdUser
        ReturnCode replySendSDTICmdUser(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, ushort _numCmdUser);
    }
}
