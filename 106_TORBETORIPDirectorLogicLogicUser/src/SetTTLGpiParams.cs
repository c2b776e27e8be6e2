/*
 * Carries the machine id and TTL GPI value from CreateParams to Execute as plain settable
 * properties.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetTTLGpiParams : ActionParamsBase, ILogicSetTTLGpiParams
    {
        #region ILogicSetTTLGpiParams Members

        public uint MachineId { get; set; }

        public LogicGpiTTL TTL { get; set; }

        #endregion
    }
}
