/*
 * File-level technical information for a clip read from XML: codecs, duration, in and out points,
 * video format settings and a material ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Xml;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    interface ILogicFileInfosNode
    {
        /// <summary>
        /// Every value-type property here is nullable, so an unset field reads as null rather than
        /// 0.
        /// </summary>
        int? AudioCodec { get; set; }
        int? Duration { get; set; }
        uint? IN { get; set; }
        bool? Interlaced { get; set; }
        string MaterialID { get; set; }
        byte? NbAudioMonos { get; set; }
        byte? NbVideo { get; set; }
        /// <summary>
        /// OffsetTC is a signed long and can hold negative values, while IN and OUT are unsigned.
        /// </summary>
        long? OffsetTC { get; set; }
        uint? OUT { get; set; }
        int? TcSystem { get; set; }
        int? VideoAspectRatio { get; set; }
        /// <summary>
        /// As a byte?, VideoBitrate holds only 0 to 255 when set.
        /// </summary>
        byte? VideoBitrate { get; set; }
        int? VideoCodec { get; set; }
        int? VideoStd { get; set; }
        int? VideoSystem { get; set; }
        byte? VideoType { get; set; }

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode);
    }
}
