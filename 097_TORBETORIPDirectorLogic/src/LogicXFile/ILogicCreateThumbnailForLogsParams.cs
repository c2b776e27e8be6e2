/*
 * Action parameters mapping each log to an asset item, plus a LaunchXFileError flag. Because the
 * log is a dictionary key, a log appears at most once.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCreateThumbnailForLogsParams : ILogicActionParamsBase
    {
        Dictionary<ILogicLog, ILogicAssetItem> Logs { get; set; }
        bool LaunchXFileError { get; set; }
    }
}
