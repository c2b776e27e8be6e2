/*
 * Parameters of a roll reset action: only a roll group and a serial number, as
 * ILogicRoll.CreateResetAction takes.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicResetParams : ILogicActionParamsBase
    {
        #region Data

        byte RollGroupID { get; set; }
        uint LsmSerialNum { get; set; }

        #endregion
    }
}
