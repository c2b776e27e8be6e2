/*
 * Parameters of a preload-playlist action, with a short playlist number, matching the arguments of
 * ILogicRoll.CreatePreloadPlaylistAction.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicPreloadPlaylistParams : ILogicActionParamsBase
    {
        #region Data

        byte RollGroupID { get; set; }
        short LsmPlaylistNum { get; set; }
        uint LsmSerialNum { get; set; }

        #endregion
    }
}
