using System;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF
{
    /// <summary>
    /// Event Data for eLinkChanged
    /// </summary>
    public interface ICtrlLinkChangedEventData
    {
        /// <summary>
        /// True if Link -> Unlink, False if Unlink -> Link
        /// </summary>
        bool Unlinked { get; }
        /// <summary>
        /// MachineID of the Recorder
        /// </summary>
        UInt32 MachineID { get; }
        /// <summary>
        /// MachineNum of the Recorder
        /// </summary>
        UInt32 RoutageMachineNum { get; }
        /// <summary>
        /// Number of the Recoder channel
        /// </summary>
        Byte ChannelNum { get; }
    }
}
