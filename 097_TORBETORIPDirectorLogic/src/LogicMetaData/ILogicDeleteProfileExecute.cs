/*
 * Execute contract for ordinary profile deletion, kept apart from the permanent variant, with a
 * settable DeleteProfile of the profile type.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicDeleteProfileExecute: ILogicActionExecuteBase<ILogicDeleteProfileParams, ILogicDeleteProfileCheck, IEmpty>
    {
        ILogicMetaDataProfile DeleteProfile { get; set; }
    }
}
