/*
 * Plain holder pairing a uint _MachineID with the byte MaskPlay; both are auto-properties with no
 * checks.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class MachineIdMaskPlay : ILogicMachineIdMaskPlay
    {
        #region ILogicMachineIdMaskPlay Membres

        public uint _MachineID
        {
            get;
            set;
        }

        public byte MaskPlay
        {
            get;
            set;
        }

        #endregion
    }
}
