/*
 * Input for deleting a CSV profile, holding the ILogicCSVProfile given to
 * CreateDeleteCSVProfileAction.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicDeleteCSVProfileParams : ILogicActionParamsBase
    {
        ILogicCSVProfile Profile { get; set; }
    }
}
