/*
 * Validator input for make-clip info: one IDLsmEx plus a list of Xt destinations.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicValidatorForMakeClipInfo
    {
        ILogicIDLSMEx IDLsmEx { get; set; }

        List<ILogicClipXtDestination> XtDestination { get; set; }
    }
}
