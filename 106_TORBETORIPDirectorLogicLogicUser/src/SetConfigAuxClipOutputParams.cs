/*
 * Carries the machine id and the aux clip output configuration from CreateParams to Execute. Both
 * are plain settable properties that hold their defaults until assigned.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetConfigAuxClipOutputParams : ActionParamsBase, ILogicSetConfigAuxClipOutputParams
    {
        #region ILogicSetConfigAuxClipOutputParams Members

        public uint MachineId { get; set; }

        public LogicConfigAuxClipOutput ConfigAuxClipOutput { get; set; }

        #endregion
    }
}
