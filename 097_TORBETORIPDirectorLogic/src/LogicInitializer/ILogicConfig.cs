/*
 * Base contract for every configuration section; Initialize returns a generic return code that
 * wraps an object.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicConfig
    {
        ReturnCodeGeneric<object> Initialize();
    }
}
