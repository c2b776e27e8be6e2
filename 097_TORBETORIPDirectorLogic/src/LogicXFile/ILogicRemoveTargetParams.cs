/*
 * Action parameters holding target IDs as a List of integers.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicRemoveTargetParams : ILogicActionParamsBase
    {
        List<int> TargetIDs { get; set; }
    }
}
