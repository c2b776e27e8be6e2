/*
 * Settable parameters for an edit import action, holding the file name that CreateImportEditAction
 * takes.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicImportEditParams:ILogicActionParamsBase
    {
        string Filename { get;set; }
    }
}
