/*
 * Presents the common codec description through the DataAccess's interface. Each enum property
 * casts between this class's enum and the DataAccess's enum by number in both directions, so a
 * value written through the interface and read back through the class keeps its number. Each
 * change flag reads and writes the class's own flag, so a flag set on either side is seen on the
 * other. Content type is not stored: its value reads N_A, its change flag reads false, and writes
 * to either are dropped.
 */
using DA = TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace CodecManager
{
    /// <summary>
    /// The common description as the DataAccess's codec manager hands it on: the enums of both sides carry the same
    /// numbers. This description has no content type: it reads as not set (N_A).
    /// </summary>
    public partial class IpDirectorCodecManagerIIDataOject : DA.IDAIpDirectorCodecManagerDataOject
    {
        /// <summary>
        /// The cast neither checks nor maps names. For example, setting DA aspect ratio 3 stores
        /// IpDirectorAspectRatio 3 whether or not that enum names 3, and the getter returns 3 the
        /// same way. This only gives matching values while both enums keep the same numbering.
        /// </summary>
        DA.DAIpDirectorAspectRatio DA.IDAIpDirectorCodecManagerDataOject.AspectRatio { get { return (DA.DAIpDirectorAspectRatio)AspectRatio; } set { AspectRatio = (IpDirectorAspectRatio)value; } }
        DA.DAIpDirectorAudioCodec DA.IDAIpDirectorCodecManagerDataOject.AudioCodec { get { return (DA.DAIpDirectorAudioCodec)AudioCodec; } set { AudioCodec = (IpDirectorAudioCodec)value; } }
        DA.DAIpDirectorAudioType DA.IDAIpDirectorCodecManagerDataOject.AudioType { get { return (DA.DAIpDirectorAudioType)AudioType; } set { AudioType = (IpDirectorAudioType)value; } }
        DA.DAIpDirectorVideoFormat DA.IDAIpDirectorCodecManagerDataOject.IpdVideoFormat { get { return (DA.DAIpDirectorVideoFormat)IpdVideoFormat; } set { IpdVideoFormat = (IpDirectorVideoFormat)value; } }
        DA.DAIpDirectorResolution DA.IDAIpDirectorCodecManagerDataOject.Resolution { get { return (DA.DAIpDirectorResolution)Resolution; } set { Resolution = (IpDirectorResolution)value; } }
        DA.DAIpDirectorVideoCodec DA.IDAIpDirectorCodecManagerDataOject.VideoCodec { get { return (DA.DAIpDirectorVideoCodec)VideoCodec; } set { VideoCodec = (IpDirectorVideoCodec)value; } }
        DA.DAIpDirectorVideoFrequency DA.IDAIpDirectorCodecManagerDataOject.VideoFrequency { get { return (DA.DAIpDirectorVideoFrequency)VideoFrequency; } set { VideoFrequency = (IpDirectorVideoFrequency)value; } }
        DA.DAIpDirectorVideoMode DA.IDAIpDirectorCodecManagerDataOject.VideoMode { get { return (DA.DAIpDirectorVideoMode)VideoMode; } set { VideoMode = (IpDirectorVideoMode)value; } }
        DA.DAIpDirectorVideoWrapper DA.IDAIpDirectorCodecManagerDataOject.VideoWrapper { get { return (DA.DAIpDirectorVideoWrapper)VideoWrapper; } set { VideoWrapper = (IpDirectorVideoWrapper)value; } }
        DA.DAIpDirectorXTConfigVideoStd DA.IDAIpDirectorCodecManagerDataOject.XTConfigVideoStd { get { return (DA.DAIpDirectorXTConfigVideoStd)XTConfigVideoStd; } set { XTConfigVideoStd = (IpDirectorXTConfigVideoStd)value; } }
        /// <summary>
        /// The empty setter drops any value it is given, so a caller that sets a content type and
        /// reads it back gets N_A.
        /// </summary>
        DA.DAIpDirectorContentType DA.IDAIpDirectorCodecManagerDataOject.ContentType { get { return DA.DAIpDirectorContentType.N_A; } set { } }
        /// <summary>
        /// This flag is fixed at false, so a consumer that checks it never sees a content type
        /// change from this object.
        /// </summary>
        bool DA.IDAIpDirectorCodecManagerDataOject.ContentTypeWasChanged { get { return false; } set { } }
        /// <summary>
        /// Writes straight through to the class's AspectRatioWasChanged, so clearing the flag here
        /// also clears it for the class's own code. The same holds for every flag below.
        /// </summary>
        bool DA.IDAIpDirectorCodecManagerDataOject.AspectRatioWasChanged { get { return AspectRatioWasChanged; } set { AspectRatioWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.IpdVideoFormatWasChanged { get { return IpdVideoFormatWasChanged; } set { IpdVideoFormatWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.VideoFormatWasChanged { get { return VideoFormatWasChanged; } set { VideoFormatWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.VideoBitRateWasChanged { get { return VideoBitRateWasChanged; } set { VideoBitRateWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.VideoCodecWasChanged { get { return VideoCodecWasChanged; } set { VideoCodecWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.VideoWrapperWasChanged { get { return VideoWrapperWasChanged; } set { VideoWrapperWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.VideoFrequencyWasChanged { get { return VideoFrequencyWasChanged; } set { VideoFrequencyWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.VideoModeWasChanged { get { return VideoModeWasChanged; } set { VideoModeWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.AudioTypeWasChanged { get { return AudioTypeWasChanged; } set { AudioTypeWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.SupportedOnNLWasChanged { get { return SupportedOnNLWasChanged; } set { SupportedOnNLWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.DecodingSupportedWasChanged { get { return DecodingSupportedWasChanged; } set { DecodingSupportedWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.ModeWasChanged { get { return ModeWasChanged; } set { ModeWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.Is3DWasChanged { get { return Is3DWasChanged; } set { Is3DWasChanged = value; } }
        /// <summary>
        /// These Is...WasChanged names match the class's own names exactly, so no flag is renamed
        /// on the way through.
        /// </summary>
        bool DA.IDAIpDirectorCodecManagerDataOject.IsAudioCodecWasChanged { get { return IsAudioCodecWasChanged; } set { IsAudioCodecWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.IsResolutionWasChanged { get { return IsResolutionWasChanged; } set { IsResolutionWasChanged = value; } }
        bool DA.IDAIpDirectorCodecManagerDataOject.IsXTConfigVideoStdWasChanged { get { return IsXTConfigVideoStdWasChanged; } set { IsXTConfigVideoStdWasChanged = value; } }
    }
}
