/*
 * Pairs a machine ID with a one-byte VTR mask; it is the payload of the info-V1 event.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMachineIdMaskVtr
    {
        UInt32 _MachineID { get; set; }
        Byte MaskVtr { get; set; }
     }
}
