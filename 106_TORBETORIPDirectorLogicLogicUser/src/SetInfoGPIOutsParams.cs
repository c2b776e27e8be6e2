/*
 * Carries the machine id and GPI output values between CreateParams and Execute. InfoGPIOuts is
 * null until set.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetInfoGPIOutsParams : ActionParamsBase, ILogicSetInfoGPIOutsParams
    {
        #region ILogicSetInfoGPIOutsParams Members

        public uint MachineId { get; set; }

        public ILogicInfoGPIOuts InfoGPIOuts { get; set; }

        #endregion
    }
}
