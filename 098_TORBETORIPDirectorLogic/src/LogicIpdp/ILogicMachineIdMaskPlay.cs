/*
 * Pairs a machine ID with a one-byte play mask.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMachineIdMaskPlay
    {
        UInt32 _MachineID { get; set; }
        Byte MaskPlay { get; set; }
     }
}
