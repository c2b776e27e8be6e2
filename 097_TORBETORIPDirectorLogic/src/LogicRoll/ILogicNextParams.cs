/*
 * Parameters of a roll next action: roll group, playlist element and serial number, the arguments
 * of ILogicRoll.CreateNextAction.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicNextParams : ILogicActionParamsBase
    {
        #region Data

        byte RollGroupID { get; set; }
        int PlaylistElemNum { get; set; }
        uint LsmSerialNum { get; set; }

        #endregion
    }
}
