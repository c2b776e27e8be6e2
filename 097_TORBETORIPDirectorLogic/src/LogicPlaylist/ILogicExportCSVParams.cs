using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    /// Parameters for exporting Pl to a CSV file.
    /// </summary>
    internal interface ILogicExportCSVParams : ILogicActionParamsBase
    {
        string FileName { get; set; }
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        TimeCode RelativeTC { get; set; }
        //ExportPlaylistignored when Pl is not an empty frame
        //    (better ignored in this case than thowing an exception to the client
        //     becausethe info about if pl is empty frame are not enought at highest level).
        bool ExportPlData { get; set; }
        /// <summary>
        /// Flag for including logs in the export.
        /// </summary>
        bool ExportWithLogs { get; set; }
        /// <summary>
        /// CSV items to export.
        /// </summary>
        List<ILogicCsvPlaylistItem> CSVItems { get; set; }
    }
}
