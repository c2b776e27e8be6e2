/*
 * Declares the delete-bin-and-clips action; its check type is parameterized with
 * ILogicDeleteBinAndClipsQueryParams, the bin, asset and asset item record that FactoryPrivate
 * creates.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess;


namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicDeleteBinAndClipsAction : ILogicActionBase<ILogicDeleteBinAndClipsParams, ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>, ILogicDeleteBinAndClipsExecute, ILogicDeleteBinAndClipsQueryParams, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Only the bin is supplied here.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteBinAndClipsParams> CreateParams(ILogicBin _bin);
    }
}
