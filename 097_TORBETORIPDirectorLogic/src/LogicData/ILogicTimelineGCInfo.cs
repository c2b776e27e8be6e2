/*
 * Exposes four wrapped values as getters only, so each holder reference is fixed by the
 * implementer.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTimelineGCInfo
    {
        DataPrimitif<string> LouthID { get; }
        DataPrimitif<byte> Percent { get; }
        DataObject<TimeCode> TCOut { get; }
        DataPrimitif<byte> TCTypeTransmitted { get; }
    }
}
