/*
 * Action parameters for updating a take; the only value they carry is the take itself.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicDirectorsCut
{
    internal interface ILogicUpdateTakeParams : ILogicActionParamsBase
    {
        ILogicDCTake Take { get; set; }
    }
}
