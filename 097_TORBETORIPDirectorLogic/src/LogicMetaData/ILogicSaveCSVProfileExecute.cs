/*
 * Execute contract for saving a CSV profile, exposing a settable Profile;
 * CreateSaveCSVProfileAction also takes _columnPosibilities.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicSaveCSVProfileExecute : ILogicActionExecuteBase<ILogicSaveCSVProfileParams, ILogicSaveCSVProfileCheck, IEmpty>
    {
        ILogicCSVProfile Profile { get; set; }
    }
}
