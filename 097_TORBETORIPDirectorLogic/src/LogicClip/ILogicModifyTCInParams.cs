/*
 * Parameters for changing a clip's TC in. They give both the TOD and USER timecodes and the
 * TC_PRIMARY type that is primary.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicModifyTCInParams : ILogicActionParamsBase
    {
        ILogicClip ClipToModify { get; set; }

        TimeCode TCTOD { get; set; }

        TimeCode TCUSER { get; set; }

        CIPRemoteConstants.TC_PRIMARY PrimaryType { get; set; }

    }
}
