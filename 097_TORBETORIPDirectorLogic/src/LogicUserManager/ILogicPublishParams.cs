/*
 * Publish parameters naming a LogicElements kind plus two integer id lists, IDs and IDsGroup.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicPublishParams : ILogicActionParamsBase
    {
        LogicElements Element { get; set; }
        List<int> IDs { get; set; }
        List<int> IDsGroup { get; set; }
    }
}
