/*
 * Action parameters for exporting a production as an EDL: the production ID and the destination
 * path name.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicDirectorsCut
{
    internal interface ILogicExportProductionEDLParams : ILogicActionParamsBase
    {
        Int32             ProductionID { get; set; }
        String            PathName { get; set; }
    }
}
