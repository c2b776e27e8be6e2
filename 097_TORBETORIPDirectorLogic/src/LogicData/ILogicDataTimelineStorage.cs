using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicStorage;
using static RenlaNix.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region Interfaces

    /// <summary>
    /// Storage server as seen from a timeline; read-only fields, copied through ICloneable.
    /// </summary>
    internal interface ILogicDataTimelineStorage : ICloneable
    {
        #region properties

        /// <summary>
        /// Held as a byte flag rather than a bool.
        /// </summary>
        DataPrimitif<byte> AccessOnlyViaSDTI { get; }

        DataPrimitif<int> ID { get; }

        DataPrimitif<string> Name { get; }

        DataPrimitif<short> SdtiNetworkId { get; }

        DataPrimitif<uint> SerialNumber { get; }

        DataEnum<StorageState, byte> State { get; }

        /// <summary>
        /// E2A slave server serial number, with the two slave recorder flags beside it.
        /// </summary>
        DataPrimitif<uint> E2aSlaveServerSN { get; }

        DataPrimitif<bool> E2aSlaveRec1 { get; }

        DataPrimitif<bool> E2aSlaveRec2 { get; }

        #endregion
    }

    #endregion
}
