/*
 * Input for profile creation, holding the profile passed to CreateNewProfileAction.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicNewProfileParams : ILogicActionParamsBase
    {
        ILogicMetaDataProfile NewProfile { get; set; }
    }
}
