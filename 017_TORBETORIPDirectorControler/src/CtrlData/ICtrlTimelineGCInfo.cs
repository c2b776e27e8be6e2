/*
 * Read-only information for one GC entry, with each field wrapped in DataPrimitif or DataObject:
 * LouthID, Percent (a byte, 0 to 255), TCOut and TCTypeTransmitted. ICtrlTimelineGCNotify carries
 * an array of these.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlTimelineGCInfo
    {
        DataPrimitif<string>           LouthID              { get; }
        DataPrimitif<byte>             Percent              { get; }
        DataObject<TimeCode>           TCOut                { get; }
        DataPrimitif<byte>             TCTypeTransmitted    { get; }
    }
}
