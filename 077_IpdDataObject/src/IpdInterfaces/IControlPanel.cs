using System;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using System.Windows.Forms;

namespace IpdInterfaces
{
    /// <summary>
    /// This interface should be implemented by Control Panels
    /// </summary>
    public interface IControlPanel
    {
        /// <summary>
        /// if the controlPanel is controling sevral playout engine (multiplaout)
        /// this property holds the level of the playoutEngine
        /// </summary>
        UInt32 MachineID { get; }
        /// <summary>
        /// If there are multiple playout channel in one playout Engin
        /// this property holds the channel index
        /// </summary>
        Byte PlayerIndex { get; }
        /// <summary>
        /// Number of the player being controlled, kept apart from PlayerIndex, which is the channel
        /// index inside one playout engine.
        /// </summary>
        Byte PlayerNumber { get; }
        Int32 PlayerSerialNumber { get; }
        Form FormParent { get; }
        /// <summary>
        /// Links this panel to the PGM channel identified by engine serial number and channel
        /// index; the outcome is returned as a TorvoLinCode.
        /// </summary>
        TorvoLinReturnDefinition.TorvoLinCode LinkToPGM(Int32 _SerialNum, Byte _PlayerChannelIndex);
        bool IsLinkedToPGM { get; }
    }
}
