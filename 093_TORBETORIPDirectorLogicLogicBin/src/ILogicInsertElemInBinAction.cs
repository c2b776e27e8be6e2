/*
 * Declares the action that inserts elements into a bin, over ILogicActionBase with the generic
 * check type and IEmpty query params.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicInsertElemInBinAction : ILogicActionBase<ILogicInsertElemInBinParams, ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>, ILogicInsertElemInBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// The bin is given by ID rather than as an object, together with the elements, a
        /// _userOrder value, a flag to ignore user rights and _assetItemIDFromImportXM.
        /// </summary>
        ReturnCodeGeneric<ILogicInsertElemInBinParams> CreateParams(Int32 _binID, ILogicBinElem[] _elems, Int32 _userOrder, Boolean _ignoreUserRights, Int32 _assetItemIDFromImportXM);
    }
}
