using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.IPDClientAPIRequest;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.ScriptEngine.ClassLibrary;
using TORBETOR.IPDirector.Logic.LogicTransfer;
using TORBETOR.IPDirector.Logic.LogicSecurity;
using TORBETOR.IPDirector.Logic.LogicQuery;
using TORBETOR.IPDirector.Logic.LogicBinRules;
using TORBETOR.IPDirector.Logic.LogicProxy;
using TORBETOR.IPDirector.Logic.LogicOrder;
using TORBETOR.IPDirector.Logic.LogicOrderTask;
using TORBETOR.IPDirector.Logic.LogicWorkflow;
using TORBETOR.IPDirector.Logic.LogicAssetData;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Action that deletes elements or removes them from a bin. It has a dedicated check type and
    /// per-element query parameters keyed by bin, asset and asset item IDs.
    /// </summary>
    internal interface ILogicDeleteOrRemoveBinElemAction : ILogicActionBase<ILogicDeleteOrRemoveBinElemParams, ILogicDeleteOrRemoveBinElemCheck, ILogicDeleteOrRemoveBinElemExecute, ILogicDeleteOrRemoveBinElemQueryParams, ILogicPrivateBinManager>
    {
        ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemParams> CreateParams(ILogicBin _bin, List<ILogicBinElem> _elems);
    }
}
