using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// The XT info copy move playlist interface
    /// </summary>
    public interface ICtrlXTInfoCopyMovePlaylist
    {
        /// <summary>
        /// Gets or sets Lsm serial number
        /// </summary>
        uint LsmSerialNum
        {
            // The serial number and the name together pick out the server a playlist is copied or
            // moved to.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets XT name
        /// </summary>
        string XtName
        {
            get;
            set;
        }

    }
}
