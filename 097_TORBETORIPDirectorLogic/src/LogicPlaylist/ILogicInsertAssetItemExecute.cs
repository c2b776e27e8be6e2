/*
 * Executor for inserting asset items into a playlist, typed on its params and check interfaces,
 * exposing one Guid, LastElemGuid, as its result.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicInsertAssetItemExecute : ILogicActionExecuteBase<ILogicInsertAssetItemParams, ILogicInsertAssetItemCheck, Infra.IEmpty>
    {
        System.Guid LastElemGuid { get; set; }
    }
}
