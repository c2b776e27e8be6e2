/*
 * Action parameters pairing a directory object with its new name as a string.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicRenameDirectoryParams : ILogicActionParamsBase
    {
        ILogicDirectory Directory { get; set; }
        string NewDirectoryName { get; set; }
    }
}
