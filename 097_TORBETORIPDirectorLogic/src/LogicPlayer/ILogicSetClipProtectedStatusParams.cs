/*
 * Action parameters pairing an asset item ID with the protected status value to apply to that
 * clip.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetClipProtectedStatusParams : ILogicActionParamsBase
    {
        int AssetItemID { get; set; }
        CIPRemoteConstants.LsmClipProtectedStatus ProtectedStatus { get; set; }
    }
}
