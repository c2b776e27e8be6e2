/*
 * Same members as ILogicExportLogsheetXmlV1Params, kept as a separate type; the offset timecode is
 * again held as a plain string.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicExportLogsheetXmlV2Params : ILogicActionParamsBase
    {
        string FileName { get; set; }
        ILogicLogsheet Logsheet { get; set; }
        bool ExportManual { get; set; }
        string OffsetTC { get; set; }
    }
}
