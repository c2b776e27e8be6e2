/*
 * Exposes read-only status for a multicam source: seven Bad_ flags and a Warning flag as plain
 * bools, and counters, timeouts and debug entries wrapped in DataPrimitif or DataObject.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicMulticamInformation
    {
	    /// <summary>
	    /// The Bad_ flags are plain bools, so unlike the members below they carry no DataPrimitif
	    /// wrapper.
	    /// </summary>
	    bool Bad_DB_CORRUPTION_INDEX_MISMATCH { get; }
	    bool Bad_DB_CORRUPTION_LOCAL_CLIPS { get; }
	    bool Bad_DISK_PROBLEM { get; }
	    bool Bad_GLK_KO { get; }
	    bool Bad_SDTI_CONNECTION_ERROR { get; }
	    bool Bad_SDTI_CORRUPTION_NOTIFY_LOST { get; }
	    bool Bad_SDTI_CORRUPTION_USED_CLIP_FIFO { get; }
        DataPrimitif<ushort> BgTaskPer100It   { get; }
        DataPrimitif<ushort> BgTaskSpeed { get; }
        DataPrimitif<uint> Div2mCode { get; }
        /// <summary>
        /// These three members hold ILogicDebugData objects, not numbers, so they use DataObject
        /// instead of DataPrimitif.
        /// </summary>
        DataObject<ILogicDebugData> EndItTaskControlManager { get; }
        DataObject<ILogicDebugData> EndItTaskSendCommand { get; }
        DataPrimitif<uint> ExcessIrq   { get; }
        DataPrimitif<uint> NbIrq   { get; }
        DataPrimitif<uint> SdtiBdcTimeOut { get; }
        DataPrimitif<uint> SdtiCmdTimeOut { get; }
        DataPrimitif<byte> SdtiHeavy { get; }
        DataPrimitif<byte> SdtiLight { get; }
        DataObject<ILogicDebugData> StartItTaskSendCommand { get; }
        DataPrimitif<uint> Status { get; }
        bool Warning { get; }
    }
}
