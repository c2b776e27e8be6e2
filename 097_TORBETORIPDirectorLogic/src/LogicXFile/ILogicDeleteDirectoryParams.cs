/*
 * Action parameters naming the directory as an ILogicDirectory object, not as an ID.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicDeleteDirectoryParams : ILogicActionParamsBase
    {
        ILogicDirectory Directory { get; set; }
    }
}
