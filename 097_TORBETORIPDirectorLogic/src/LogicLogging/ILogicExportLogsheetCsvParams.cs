/*
 * Parameter object for CSV export: the logsheet, the output file path, a LogicExportType mode and
 * an ILogicCSVFormat that sets the format.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicExportLogsheetCsvParams: ILogicActionParamsBase
    {
        ILogicLogsheet Logsheet { get; set; }
        string ExportFile { get; set; }
        LogicExportType ExportMode { get; set; }
        ILogicCSVFormat Format { get; set; }
    }
}
