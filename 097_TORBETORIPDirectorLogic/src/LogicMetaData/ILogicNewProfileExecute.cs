/*
 * Execute contract for creating a profile, exposing a settable NewProfile and pairing the
 * new-profile params and check types.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicNewProfileExecute : ILogicActionExecuteBase<ILogicNewProfileParams, ILogicNewProfileCheck, IEmpty>
    {
        ILogicMetaDataProfile NewProfile { get; set; }
    }
}
