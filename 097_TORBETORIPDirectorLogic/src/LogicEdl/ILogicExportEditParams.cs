/*
 * Settable parameters for an edit export action, matching the edit ID and file name that
 * CreateExportEditAction takes.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicExportEditParams:ILogicActionParamsBase
    {
        int EditID { get; set; }
        string Filename { get; set; }
    }
}
