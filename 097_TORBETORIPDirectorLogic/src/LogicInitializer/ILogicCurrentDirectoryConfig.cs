/*
 * Configuration section that holds the working directory as a DirectoryInfo.
 */
using System.IO;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicCurrentDirectoryConfig : ILogicConfig
    {
        DirectoryInfo Directory { get;set; }
    }
}
