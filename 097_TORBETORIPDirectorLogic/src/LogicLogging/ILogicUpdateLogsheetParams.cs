/*
 * Input contract for the logsheet update action, carrying the logsheet and its parent logsheet
 * plus three bool flags, two of them paired with the data they name.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicUpdateLogsheetParams : ILogicActionParamsBase
    {
        ILogicLogsheet ParentLogsheet { get; set; }
        bool SaveMetadata { get; set; }
        ILogicLogsheet Logsheet { get; set; }

        bool SaveRelevantRecorder { get; set; }
        IList<ILogicLogsheetRelevantMedia> RelevantMedias { get; set; }

        /// <summary>
        /// ProtectMedia is a concrete List, while RelevantMedias above is typed as IList.
        /// </summary>
        bool SaveProtectMedia { get; set; }
        List<ILogicAssetItem> ProtectMedia { get; set; }
    }
}
