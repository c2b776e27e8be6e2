/*
 * Input for permanent deletion, holding the profile passed to CreateDeletePermanentProfileAction.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicDeletePermanentProfileParams: ILogicActionParamsBase
    {
        ILogicMetaDataProfile DeletePermanentProfile { get; set; }
    }
}
