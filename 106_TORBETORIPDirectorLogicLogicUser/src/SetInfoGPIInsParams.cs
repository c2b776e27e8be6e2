/*
 * Holds the machine id and GPI input values that CreateParams sets and Execute reads. InfoGPIIns
 * stays null until assigned.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetInfoGPIInsParams : ActionParamsBase, ILogicSetInfoGPIInsParams
    {
        #region ILogicSetInfoGPIInsParams Members

        public uint MachineId { get; set; }

        public ILogicInfoGPIIns InfoGPIIns { get; set; }

        #endregion
    }
}
