/*
 * Input for copying a profile: CloneProfile and ProfileName, matching the two arguments of
 * CreateCopyProfileAction.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicCopyProfileParams : ILogicActionParamsBase
    {
        ILogicMetaDataProfile CloneProfile { get; set; }
        string ProfileName { get; set; }
    }
}
