/*
 * Configuration section with a single IpEditAutoCommit flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicIpEditConfig : ILogicConfig
    {
        bool IpEditAutoCommit { get; set; }
    }
}
