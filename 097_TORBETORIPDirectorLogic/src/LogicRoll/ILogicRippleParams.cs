/*
 * Parameters of a ripple action: roll group, playlist element, a Reset flag and serial number,
 * matching ILogicRoll.CreateRippleAction.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicRippleParams : ILogicActionParamsBase
    {
        #region Data
        
        byte RollGroupID { get; set; }
        int PlaylistElemNum { get; set; }
        bool Reset { get; set; }
        uint LsmSerialNum { get; set; }

        #endregion
    }
}
