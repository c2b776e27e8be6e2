/*
 * Action parameters for creating an edit: the edit itself plus an Int32 source edit ID.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicCreateEditParams : ILogicActionParamsBase
    {
        ILogicEdit Edit { get; set; }
        Int32 SourceEditId { get; set; }
    }
}
