/*
 * Declares the internal contract for the top-level configuration: a status, version strings, five
 * auto-start flags, three device, channel and remote collections, a byte array and an installed
 * flag.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlIPDirectorConfig
    {
        CtrlEnumStatus Status { get; set; }
        string Version { get; set; }
        bool AutoStartIPScheduler { get; set; }
        bool AutoStartVtrEngine { get; set; }
        bool AutoStartCdm2Encoder { get; set; }
        bool AutoStartIPDrive { get; set; }
        bool AutoStartIPApi { get; set; }
        /// <summary>
        /// These three collections are get-only, so callers change their contents but cannot swap
        /// in new collection instances.
        /// </summary>
        ICtrlObservableCollection<ICtrlVideoDisplayInformation> VideoDisplayDeviceList { get; }
        ICtrlObservableCollection<ICtrlChannelInformation> ChannelInformationList { get; }
        ICtrlObservableCollection<ICtrlRemoteConfig> RemoteConfigList { get; }
        /// <summary>
        /// A plain Byte array, so each entry holds 0 to 255, and the setter replaces the whole
        /// array at once.
        /// </summary>
        Byte[] MatricePhysicalToLogical { get; set; }
        string DatabaseVersion { get; set; }
        Boolean IsInstalled { get; set; }
    }
}
