/*
 * Plain holder pairing a uint _MachineID with the byte MaskVtr; both are auto-properties with no
 * checks.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class MachineIdMaskVtr : ILogicMachineIdMaskVtr
    {
        #region ILogicMachineIdMaskVtr Membres

        public uint _MachineID
        {
            get;
            set;
        }

        public byte MaskVtr
        {
            get;
            set;
        }

        #endregion
    }
}
