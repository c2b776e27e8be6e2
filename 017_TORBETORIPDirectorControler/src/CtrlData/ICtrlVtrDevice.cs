using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface ICtrlVtrDevice
    /// </summary>
    internal interface ICtrlVtrDevice
    {
        /// <summary>
        /// Gets or sets the type of the vtr device.
        /// </summary>
        /// <value></value>
        CIPRemoteConstants.VtrDeviceType DeviceType
        {
            // DeviceType and VtrVideoMode together describe the deck that is attached.
            get;
            set;
        }

         /// <summary>
        /// Attribut du Vtr Video Mode
        /// </summary>
        CIPRemoteConstants.LSM_Video VtrVideoMode
        {
            get;
            set;
        }

    }
}
