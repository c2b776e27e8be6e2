/*
 * Configuration section with a single flag saying whether automation starts.
 */
using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicAutomationConfig : ILogicConfig
    {
        bool StartAutomation { get; set; }
    }
}
