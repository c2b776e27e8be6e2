/*
 * Action parameters for deleting edits. EditIDs is an IEnumerable, so one action can name several
 * edits, or none.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicDeleteEditParams : ILogicActionParamsBase
    {
		IEnumerable<Int32> EditIDs { get; set; }
    }
}
