/*
 * Execute contract for copying a metadata profile, exposing CloneProfile as settable and pairing
 * the copy params and check types.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicCopyProfileExecute : ILogicActionExecuteBase<ILogicCopyProfileParams, ILogicCopyProfileCheck, IEmpty>
    {
        ILogicMetaDataProfile CloneProfile { get; set; }
    }
}
