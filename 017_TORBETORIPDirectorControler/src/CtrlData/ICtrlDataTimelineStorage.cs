/*
 * Describes a storage entry as read-only wrapped values: id, name, serial number, state, SDTI
 * network id and SDTI-only access, plus an E2A slave server serial number and two slave recorder
 * flags.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineStorage
    {
        /// <summary>
        /// A byte flag, while the E2aSlaveRec flags below are bools.
        /// </summary>
        DataPrimitif<byte> AccessOnlyViaSDTI { get; }
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<short> SdtiNetworkId { get; }
        DataPrimitif<uint> SerialNumber { get; }
        DataEnum<CIPRemoteConstants.StorageState, byte> State { get; }
        DataPrimitif<uint> E2aSlaveServerSN { get; }
        DataPrimitif<bool> E2aSlaveRec1 { get; }
        DataPrimitif<bool> E2aSlaveRec2 { get; }
    }
}
