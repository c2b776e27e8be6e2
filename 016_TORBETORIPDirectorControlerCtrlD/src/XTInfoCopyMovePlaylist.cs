using System.Windows;
using System.Windows.Controls;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Details of a server used as the target when copying or moving a playlist.
    /// </summary>
    internal class XTInfoCopyMovePlaylist
        : ICtrlXTInfoCopyMovePlaylist
    {
        #region properties

        /// <summary>
        /// Gets or sets the serial number of the LSM running on the XT
        /// </summary>
        public uint LsmSerialNum
        {
            // Unsigned; zero until it is set.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the XT
        /// </summary>
        public string XtName
        {
            get;
            set;
        }

        #endregion properties
    }
}
