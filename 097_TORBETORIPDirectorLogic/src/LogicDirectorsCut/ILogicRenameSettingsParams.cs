/*
 * Action parameters for renaming a settings record: the settings object being renamed and the new
 * name, kept as separate settable properties.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicDirectorsCut
{
    internal interface ILogicRenameSettingsParams : ILogicActionParamsBase
    {
        ILogicDCSettings    Settings { get; set; }
        String              NewName { get; set; }
    }
}
