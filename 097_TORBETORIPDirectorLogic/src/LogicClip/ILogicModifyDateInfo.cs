/*
 * Pairs a list of source IDLsm values with a list of clips for a date modification.
 */
#pragma warning disable 1591
using TORBETOR.IPDirector.Logic.LogicData;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    internal interface ILogicModifyDateInfo
    {
        List<ILogicIDLSMEx> IDLsmSource { get; set; }

        List<ILogicClip> Clips { get; set; } 
    }
}
