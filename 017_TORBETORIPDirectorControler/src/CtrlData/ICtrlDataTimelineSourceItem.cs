/*
 * Describes a timeline source item by id, name, description and number, and by the serial and
 * recorder numbers of the machine it comes from. Channel type, online state, SQL status and item
 * type are held as byte-backed DataEnum wrappers. Unlike most timeline interfaces here, every
 * wrapped field also has a setter, so whole wrappers can be replaced.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineSourceItem
    {
// ReSharper disable InconsistentNaming

        DataEnum<CIPRemoteConstants.LsmRecorderType, byte> ChannelType { get; set; }
        DataPrimitif<string> Description { get; set; }
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<uint> LsmSerialNum { get; set; }
        DataPrimitif<string> Name { get; set; }
        DataPrimitif<byte> Num { get; set; }
        DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online { get; set; }
        DataPrimitif<byte> RecorderNum { get; set; }
        DataPrimitif<uint> RecorderSerialNum { get; set; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> Status { get; set; }
        DataEnum<CIPRemoteConstants.SourceItemType, byte> Type { get; set; }

// ReSharper restore InconsistentNaming
    }
}
