/*
 * Parameter object naming one logsheet plus the CIPRemoteConstants auto-export mode, the same mode
 * type that ILogicDeleteLogParams uses for logs.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicDeleteLogsheetParams : ILogicActionParamsBase
    {
        ILogicLogsheet Logsheet { get; set; }
        CIPRemoteConstants.AutoExportMode AutoexportMode { get; set; }
    }
}
