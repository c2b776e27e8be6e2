/*
 * Action parameters giving the parent directory as an ILogicDirectory object and the new
 * directory's name as a string.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCreateDirectoryParams : ILogicActionParamsBase
    {
        ILogicDirectory ParentDirectory { get; set; }
        string DirectoryName { get; set; }
    }
}
