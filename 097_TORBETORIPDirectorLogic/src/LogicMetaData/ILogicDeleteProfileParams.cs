/*
 * Input for ordinary deletion, holding the profile passed to CreateDeleteProfileAction.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicDeleteProfileParams: ILogicActionParamsBase
    {
        ILogicMetaDataProfile DeleteProfile { get; set; }
    }
}
