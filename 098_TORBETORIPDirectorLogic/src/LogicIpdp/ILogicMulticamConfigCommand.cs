/*
 * Declares configuration requests addressed to one machine and application. Every request except
 * SetConfig returns a ticket through an out parameter, while SetConfig returns only a ReturnCode.
 * Each Multicam call has a second overload that inserts an ILogicTimeStamp before its remaining
 * arguments.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMulticamConfigCommand
    {
        ReturnCode GetConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);

        ReturnCode GetConfigAndNotifyChangeOnlyToThisMachineId(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);

        ReturnCode SetConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, List<IDAConfigTag> _InfoUser);

        ReturnCode GetMulticamActiveConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        ReturnCode GetMulticamActiveConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out uint _Ticket);

        ReturnCode GetMulticamConfigList(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        ReturnCode GetMulticamConfigList(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out uint _Ticket);

        /// <summary>
        /// The active configuration is sent together with the three counts _nbRec, _nbPlay and
        /// _nbMonos, all as uint, in the same call.
        /// </summary>
        ReturnCode SetMulticamActiveConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _activeConfig, uint _nbRec, uint _nbPlay, uint _nbMonos, out uint _Ticket);
        ReturnCode SetMulticamActiveConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _activeConfig, uint _nbRec, uint _nbPlay, uint _nbMonos, out uint _Ticket);

    }
}
