using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Position and type of a fill-and-key element; both are settable so loaders can fill them.
    /// </summary>
    internal interface IDAFillAndKeyPosType
    {
        /// <summary>
        /// Gets or sets the fill key pos.
        /// </summary>
        /// <value>
        /// The fill key pos.
        /// </value>
        int FillKeyPos
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the fill key.
        /// </summary>
        /// <value>
        /// The type of the fill key.
        /// </value>
        CIPRemoteConstants.FillAndKeyType FillKeyType
        {
            get;
            set;
        }
    }
}
