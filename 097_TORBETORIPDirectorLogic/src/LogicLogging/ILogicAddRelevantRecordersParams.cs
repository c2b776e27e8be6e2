/*
 * Parameter object naming the logsheet and assets by integer id, with one preview asset id and a
 * ProtectMedia flag, whereas ILogicAddProtectMediaParams passes the objects themselves.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicAddRelevantRecordersParams : ILogicActionParamsBase
    {
        int LogsheetID { get; set; }
        IEnumerable<int> AssetIDs { get; set; }
        int PreviewAssetID { get; set; }
        bool ProtectMedia {get; set;}
    }
}
