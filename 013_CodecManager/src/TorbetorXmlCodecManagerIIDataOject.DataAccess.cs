/*
 * Exposes the twelve change flags of the XML description to the DataAccess as read-only
 * properties, each returning the class's own flag of the same name.
 */
using DA = TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace CodecManager
{
    /// <summary>
    /// The change flags as the DataAccess's interface reads them.
    /// </summary>
    public partial class TorbetorXmlCodecManagerIIDataOject
    {
        /// <summary>
        /// These properties have no setters, so the DataAccess can read the flags but cannot clear
        /// them through this interface. Clearing a flag needs the class itself.
        /// </summary>
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsAudioCodecWasChanged { get { return IsAudioCodecWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsFileFormatWasChanged { get { return IsFileFormatWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsInterlacedWasChanged { get { return IsInterlacedWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsNbAudioMonosWasChanged { get { return IsNbAudioMonosWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsNbVideoWasChanged { get { return IsNbVideoWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsTcSystemWasChanged { get { return IsTcSystemWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsVideoAspectRatioWasChanged { get { return IsVideoAspectRatioWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsVideoBitrateWasChanged { get { return IsVideoBitrateWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsVideoCodecWasChanged { get { return IsVideoCodecWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsVideoStdWasChanged { get { return IsVideoStdWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsVideoSystemWasChanged { get { return IsVideoSystemWasChanged; } }
        bool DA.IDATorbetorXmlCodecManagerDataOject.IsVideoTypeWasChanged { get { return IsVideoTypeWasChanged; } }
    }
}
