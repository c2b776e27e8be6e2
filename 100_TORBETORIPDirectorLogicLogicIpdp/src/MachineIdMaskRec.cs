/*
 * Pairs a machine ID with a 16-bit reception mask through two settable properties and no logic of
 * its own.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class MachineIdMaskRec : ILogicMachineIdMaskRec
    {
        public uint _MachineID
        {
            get;
            set;
        }
        public UInt16 MaskRec
        {
            get;
            set;
        }
    }
}
