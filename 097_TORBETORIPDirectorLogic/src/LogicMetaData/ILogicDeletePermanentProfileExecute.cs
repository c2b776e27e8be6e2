/*
 * Execute contract for permanent profile deletion, mirroring its params with a settable
 * DeletePermanentProfile and pairing the matching params and check types.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicDeletePermanentProfileExecute: ILogicActionExecuteBase<ILogicDeletePermanentProfileParams, ILogicDeletePermanentProfileCheck, IEmpty>
    {
        ILogicMetaDataProfile DeletePermanentProfile { get; set; }
    }
}
