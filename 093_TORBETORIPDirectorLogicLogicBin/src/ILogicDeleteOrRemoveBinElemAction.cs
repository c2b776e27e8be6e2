/*
 * Declares the action that deletes or removes elements of a bin, with its own check type and
 * ILogicDeleteOrRemoveBinElemQueryParams, which FactoryPrivate builds from bin, asset and asset
 * item IDs.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicDeleteOrRemoveBinElemAction : ILogicActionBase<ILogicDeleteOrRemoveBinElemParams, ILogicDeleteOrRemoveBinElemCheck, ILogicDeleteOrRemoveBinElemExecute, ILogicDeleteOrRemoveBinElemQueryParams, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Takes the bin and the list of elements to handle.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemParams> CreateParams(ILogicBin _bin, List<ILogicBinElem> _elems);
    }
}
