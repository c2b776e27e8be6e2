/*
 * Describes a catalogue that attaches a Description and a Text to codec values. For most of the
 * codec manager's enums it exposes a dictionary keyed by that enum, plus a Get method that takes
 * an Int32, so a raw code from a data object can be looked up without a cast. The keys cover the
 * DAIpDirector* enums, several DATorbetorXml* enums, the bit rate as an Int32 and
 * CIPRemoteConstants.LsmClipVideoFormat.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DACodecManager
{
    /// <summary>
    /// Interface that describes the structure of the Codec Manager Data
    /// </summary>
    /// <remarks>
    /// Structure is:
    /// - Enumeration that contains all values of codecs
    /// - Dictionary that contains description and text for each enumeration value
    /// </remarks>
    interface IDACodecManagerData
    {
        /// <summary>
        /// Enum aliases are the same key. For example, DAIpDirectorAudioType's N_A, NOT_DEFINED and
        /// NotApplicable (all 255) can have only one entry in AudioType.
        /// </summary>
        Dictionary<DAIpDirectorAspectRatio, IDACodecManagerDataItem> AspectRatio { get; }
        Dictionary<DAIpDirectorAudioCodec, IDACodecManagerDataItem> AudioCodec { get; }
        Dictionary<DAIpDirectorAudioType, IDACodecManagerDataItem> AudioType { get; }
        Dictionary<DAIpDirectorContentType, IDACodecManagerDataItem> ContentType { get; }
        Dictionary<DATorbetorXmlAudioCodec, IDACodecManagerDataItem> TorbetorXmlAudioCodec { get; }
        Dictionary<DATorbetorXmlFileFormat, IDACodecManagerDataItem> TorbetorXmlFileFormat { get; }
        Dictionary<DATorbetorXmlTcSystem, IDACodecManagerDataItem> TorbetorXmlTcSystem { get; }
        Dictionary<DATorbetorXmlVideoCodec, IDACodecManagerDataItem> TorbetorXmlVideoCodec { get; }
        Dictionary<DATorbetorXmlVideoStd, IDACodecManagerDataItem> TorbetorXmlVideoStd { get; }
        Dictionary<DATorbetorXmlVideoSystem, IDACodecManagerDataItem> TorbetorXmlVideoSystem { get; }
        IDACodecManagerDataItem GetAspectRatio(Int32 _value);
        IDACodecManagerDataItem GetAudioCodec(Int32 _value);
        IDACodecManagerDataItem GetAudioType(Int32 _value);
        IDACodecManagerDataItem GetContentType(Int32 _value);
        IDACodecManagerDataItem GetTorbetorXmlVideoStd(Int32 _value);
        /// <summary>
        /// Unlike the other XML lookups, this method has no matching dictionary property, and
        /// neither do GetResolution and GetXTConfigVideoStd.
        /// </summary>
        IDACodecManagerDataItem GetTorbetorXmlAspectRatio(Int32 _value);
        IDACodecManagerDataItem GetTorbetorXmlFileFormat(Int32 _value);
        IDACodecManagerDataItem GetTorbetorXmlTcSystem(Int32 _value);
        IDACodecManagerDataItem GetTorbetorXmlVideoCodec(Int32 _value);
        IDACodecManagerDataItem GetTorbetorXmlVideoSystem(Int32 _value);
        IDACodecManagerDataItem GetTorbetorXmlAudioCodec(Int32 _value);

        IDACodecManagerDataItem GetIpdVideoFormat(Int32 _value);
        IDACodecManagerDataItem GetResolution(Int32 _value);
        IDACodecManagerDataItem GetVideoBitRate(Int32 _value);
        IDACodecManagerDataItem GetVideoCodec(Int32 _value);
        IDACodecManagerDataItem GetVideoFormat(Int32 _value);
        IDACodecManagerDataItem GetVideoFrequency(Int32 _value);
        IDACodecManagerDataItem GetVideoMode(Int32 _value);
        IDACodecManagerDataItem GetVideoWrapper(Int32 _value);
        IDACodecManagerDataItem GetXTConfigVideoStd(Int32 _value);

        Dictionary<DAIpDirectorVideoFormat, IDACodecManagerDataItem> IpdVideoFormat { get; }
        /// <summary>
        /// Keyed by Int32 rather than an enum, while the IpDirector object's VideoBitRate is a
        /// uint, so a rate above Int32.MaxValue has no matching key type here.
        /// </summary>
        Dictionary<Int32, IDACodecManagerDataItem> VideoBitRate { get; }
        Dictionary<DAIpDirectorVideoCodec, IDACodecManagerDataItem> VideoCodec { get; }
        Dictionary<CIPRemoteConstants.LsmClipVideoFormat, IDACodecManagerDataItem> VideoFormat { get; }
        Dictionary<DAIpDirectorVideoMode, IDACodecManagerDataItem> VideoMode { get; }
        /// <summary>
        /// This dictionary pairs with GetVideoFrequency.
        /// </summary>
        Dictionary<DAIpDirectorVideoFrequency, IDACodecManagerDataItem> VideoVideoFrequency { get; }
        Dictionary<DAIpDirectorVideoWrapper, IDACodecManagerDataItem> VideoWrapper { get; }
        /// <summary>
        /// This is the only member that returns an item without a key or value argument.
        /// </summary>
        IDACodecManagerDataItem GetEmpty();

    }

    /// <summary>
    /// Interface that describes an item of the Codec manager data 
    /// </summary>
    interface IDACodecManagerDataItem
    {
        /// <summary>
        /// An item holds two separate strings and no key, so it does not record which value it
        /// describes.
        /// </summary>
        String Description { get; set; }
        String Text { get; set; }
    }

}
