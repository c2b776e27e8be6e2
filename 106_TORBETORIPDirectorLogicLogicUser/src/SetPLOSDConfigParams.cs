/*
 * Holds the machine id and PLOSD configuration that CreateParams sets and Execute reads.
 * PLOSDConfig is null until assigned.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetPLOSDConfigParams : ActionParamsBase, ILogicSetPLOSDConfigParams
    {
        #region ILogicSetPLOSDConfigParams Members

        public uint MachineId { get; set; }

        public ILogicPLOSDConfig PLOSDConfig { get; set; }

        #endregion
    }
}
