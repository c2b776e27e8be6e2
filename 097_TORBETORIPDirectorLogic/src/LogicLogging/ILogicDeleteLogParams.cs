/*
 * Parameter object listing log ids as an IEnumerable<int>, with an auto-export mode taken from
 * CIPRemoteConstants.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicDeleteLogParams : ILogicActionParamsBase
    {
        IEnumerable<int> LogsID { get; set; }
        CIPRemoteConstants.AutoExportMode AutoexportMode { get; set; }
    }
}
