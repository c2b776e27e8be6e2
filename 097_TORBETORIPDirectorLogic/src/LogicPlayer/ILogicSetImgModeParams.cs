/*
 * Action parameters carrying one LsmChannelImgMode value from CIPRemoteConstants for the
 * set-ImgMode action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetImgModeParams : ILogicActionParamsBase
    {
        CIPRemoteConstants.LsmChannelImgMode ImgMode { get; set; }
    }
}
