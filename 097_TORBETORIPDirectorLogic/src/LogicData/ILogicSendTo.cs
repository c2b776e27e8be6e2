/*
 * Send-to target with a read-only wrapped ID and a Name wrapper that can itself be replaced.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSendTo
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; set; }
    }
}
