/*
 * These match the short-stream parameters, including both timecode pairs, except that the
 * destination is a directory ID instead of a target object.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicMakeShortStreamToDirectoryParams : ILogicActionParamsBase
    {
        int DirectoryID { get; set; }
        List<int> AssetItemIDs { get; set; }
        TimeCode TCIN { get; set; }
        TimeCode TCOUT { get; set; }
        TimeCode TCIN_TOD { get; set; }
        TimeCode TCOUT_TOD { get; set; }
    }
}
