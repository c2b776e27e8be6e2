/*
 * Configuration section that names, as a string, the software player version to use.
 */
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicSoftwarePlayerConfig : ILogicConfig
    {
        string VersionToUse { get; set; }
    }
}
