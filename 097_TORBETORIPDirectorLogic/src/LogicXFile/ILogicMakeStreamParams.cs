/*
 * Action parameters for one asset item, with a destination chosen by a DefaultTargetType plus an
 * ID, a Tc_in/Tc_out range, a destination file name and an IsHighPriority flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicMakeStreamParams : ILogicActionParamsBase
    {
        ILogicAssetItem AssetItem { get; set; }
        CIPRemoteConstants.DefaultTargetType DestinationType { get; set; }
        int DestinationId { get; set; }
        TimeCode Tc_in { get; set; }
        TimeCode Tc_out { get; set; }
        string DestinationFileName { get; set; }
        bool IsHighPriority { get; set; }
    }
}
