/*
 * Parameters for setting the LSM clip protected status of one asset item by ID, with a
 * CheckForLight flag.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicSetClipProtectedStatusParams : ILogicActionParamsBase
    {
        int AssetItemID { get; set; }

        CIPRemoteConstants.LsmClipProtectedStatus ProtectedStatus {get;set;}

        bool CheckForLight { get; set; }
    }
}
