/*
 * Action parameters for saving settings. They mirror the argument list of SaveSettings and
 * CreateSaveSettingsAction: the settings, the video and audio assignment lists, a production ID,
 * the targets and the create flag.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicDirectorsCut
{
    internal interface ILogicSaveSettingsParams : ILogicActionParamsBase
    {
        ILogicDCSettings                Settings { get; set; }
        List<ILogicDCVideoAssigment>    VideoList { get; set; }
        List<ILogicDCAudioAssigment>    AudioList { get; set; }
        Int32                           ProductionID { get; set; }
        List<ILogicDCTarget>            Targets { get; set; }
        Boolean                         CreateSettings { get; set; }
     }
}
