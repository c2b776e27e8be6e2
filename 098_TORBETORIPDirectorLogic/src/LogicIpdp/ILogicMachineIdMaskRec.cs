/*
 * Pairs a machine ID with a 16-bit record mask, wider than the play and VTR byte masks.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMachineIdMaskRec
    {
        UInt32 _MachineID { get; set; }
        UInt16 MaskRec { get; set; }
     }
}
