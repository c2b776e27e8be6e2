/*
 * Source-item event argument that also carries the ILogicAsset concerned.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicRecorder;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemAssetEventArg : ILogicSourceItemEventArg
    {
         ILogicAsset Asset { get; set; }
    }
}
