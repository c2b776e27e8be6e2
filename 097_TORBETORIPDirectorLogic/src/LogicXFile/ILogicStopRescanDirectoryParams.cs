/*
 * Action parameters naming only a directory object, with none of the rescan flags.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicStopRescanDirectoryParams : ILogicActionParamsBase
    {
        ILogicDirectory Directory { get; set; }
    }
}
