/*
 * Parameter object for XML export: file name, logsheet, an ExportManual flag and an offset
 * timecode held as a string rather than a TimeCode.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicExportLogsheetXmlV1Params : ILogicActionParamsBase
    {
        string FileName { get; set; }
        ILogicLogsheet Logsheet { get; set; }
        bool ExportManual { get; set; }
        string OffsetTC { get; set; }
    }
}
