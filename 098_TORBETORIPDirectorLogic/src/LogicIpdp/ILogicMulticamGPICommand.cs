/*
 * Declares the GPI commands sent to a multicam machine: reading and writing input and output GPI
 * info, plus getting and setting the TTL GPI. Each call returns a ReturnCode and hands back a uint
 * ticket through an out parameter.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMulticamGPICommand
    {
        /// <summary>
        /// Each input and output get or set has two overloads, and the second one inserts an
        /// ILogicTimeStamp before the payload.
        /// </summary>
        ReturnCode GetGpiInfoIn(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _mask, out uint _Ticket);
        ReturnCode GetGpiInfoIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _mask, out uint _Ticket);

        ReturnCode SetGpiInfoIn(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAInfoGPIIns _InfoGPIIns, out uint _Ticket);
        ReturnCode SetGpiInfoIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDAInfoGPIIns _InfoGPIIns, out uint _Ticket);

        ReturnCode GetGpiInfoOut(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _mask, out uint _Ticket);
        ReturnCode GetGpiInfoOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _mask, out uint _Ticket);

        ReturnCode SetGpiInfoOut(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAInfoGPIOuts _InfoGPIOuts, out uint _Ticket);
        ReturnCode SetGpiInfoOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDAInfoGPIOuts _InfoGPIOuts, out uint _Ticket);

        /// <summary>
        /// The TTL pair has no timestamp overload, and SetTtlGpi takes a single _input byte.
        /// </summary>
        ReturnCode GetTtlGpi(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);

        ReturnCode SetTtlGpi(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _input, out uint _Ticket);
    }
}
