/*
 * Action parameters carrying one 32-bit Group number for the update-data-GC action.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicUpdateDataGCParams : ILogicActionParamsBase
    {
        Int32 Group { get; set; }
    }
}
