/*
 * Action parameters holding an array of clip IDs and a VerifyUserRights flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicArchiveDefaultParams : ILogicActionParamsBase
    {
        bool VerifyUserRights { get; set; }
        int[] ClipIDs { get; set; }
    }
}
