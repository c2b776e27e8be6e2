/*
 * Declares network commands to a multicam machine: querying network info, listing machines,
 * stopping notifications, changing the network mode and sending a user command to another machine.
 * Every method returns a ReturnCode and outputs a uint ticket.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMulticamNetCommand
    {
        ReturnCode getInfoNet(uint _MachineID, LogicSocketStaticType _ApplicationID,byte _fieldSelector, out uint _Ticket);
        ReturnCode getListMachine(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        /// <summary>
        /// Takes the same parameters as getListMachine, and no list position is passed.
        /// </summary>
        ReturnCode getNextListMachine(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        ReturnCode stopNotifyNet(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        ReturnCode changeNetworkMode(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _networkMode,out uint _Ticket);

        /// <summary>
        /// The destination machine is chosen by serial number, and the command is passed as a
        /// string.
        /// </summary>
        ReturnCode sendSDTICmdUser(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _multicamDestSerialNum, string _cmdUser, out uint _Ticket);
    }
}
