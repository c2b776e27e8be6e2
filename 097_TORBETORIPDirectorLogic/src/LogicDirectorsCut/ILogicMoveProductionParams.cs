/*
 * Action parameters for moving a production: the production object and the position ID it moves
 * to, both settable.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicDirectorsCut
{
    internal interface ILogicMoveProductionParams : ILogicActionParamsBase
    {
        ILogicDCProduction	Production { get; set; }
        Int32		        PositionID { get; set; }
    }
}
