/*
 * Exposes this class's codec lookup tables through the DataAccess's data interface. Each
 * single-value lookup passes its number unchanged to the class's own lookup of the same kind. Each
 * table property builds a new dictionary, casting the keys to the DataAccess's enums by number and
 * the values to the interface's item type. Because every getter rebuilds its dictionary, a caller
 * that edits the result changes only its own copy, and every read costs a full pass over the
 * source table. Content type has no table: its lookup returns the empty item and its dictionary is
 * empty.
 */
using System.Collections.Generic;
using System.Linq;
using DA = TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace CodecManager
{
    /// <summary>
    /// The DataAccess's codec tables (DAStatic.Instance.CodecManagerData): the tables of this class by the
    /// DataAccess's enums, which carry the same numbers. There is no content type table here: its lookups give the empty item.
    /// </summary>
    public partial class CodecManagerIIData : DA.IDACodecManagerData
    {
        /// <summary>
        /// The int goes through as given. What an unknown number yields is decided by the class's
        /// own GetAspectRatio, and the same holds for every lookup below.
        /// </summary>
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetAspectRatio(int _value) { return GetAspectRatio(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetAudioCodec(int _value) { return GetAudioCodec(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetAudioType(int _value) { return GetAudioType(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetTorbetorXmlVideoStd(int _value) { return GetTorbetorXmlVideoStd(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetTorbetorXmlAspectRatio(int _value) { return GetTorbetorXmlAspectRatio(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetTorbetorXmlFileFormat(int _value) { return GetTorbetorXmlFileFormat(_value); }
        /// <summary>
        /// The interface spells this TcSystem, and it forwards to the class's
        /// GetTorbetorXmlTCSystem.
        /// </summary>
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetTorbetorXmlTcSystem(int _value) { return GetTorbetorXmlTCSystem(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetTorbetorXmlVideoCodec(int _value) { return GetTorbetorXmlVideoCodec(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetTorbetorXmlVideoSystem(int _value) { return GetTorbetorXmlVideoSystem(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetTorbetorXmlAudioCodec(int _value) { return GetTorbetorXmlAudioCodec(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetIpdVideoFormat(int _value) { return GetIpdVideoFormat(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetResolution(int _value) { return GetResolution(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetVideoBitRate(int _value) { return GetVideoBitRate(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetVideoCodec(int _value) { return GetVideoCodec(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetVideoFormat(int _value) { return GetVideoFormat(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetVideoFrequency(int _value) { return GetVideoFrequency(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetVideoMode(int _value) { return GetVideoMode(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetVideoWrapper(int _value) { return GetVideoWrapper(_value); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetXTConfigVideoStd(int _value) { return GetXTConfigVideoStd(_value); }
        /// <summary>
        /// The value is ignored, so any number gives the same result as GetEmpty, which also calls
        /// CodecManagerIIDataItem.Empty().
        /// </summary>
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetContentType(int _value) { return CodecManagerIIDataItem.Empty(); }
        DA.IDACodecManagerDataItem DA.IDACodecManagerData.GetEmpty() { return CodecManagerIIDataItem.Empty(); }
        /// <summary>
        /// A new empty dictionary is returned on each read, so anything a caller adds to it is gone
        /// by the next read.
        /// </summary>
        Dictionary<DA.DAIpDirectorContentType, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.ContentType { get { return new Dictionary<DA.DAIpDirectorContentType, DA.IDACodecManagerDataItem>(); } }
        /// <summary>
        /// Casting an enum key keeps its number and does not check that the target enum names it.
        /// For example, a source key of 7 becomes DAIpDirectorAspectRatio 7 even if no member has
        /// that value. A duplicate key in the source would make ToDictionary throw
        /// ArgumentException.
        /// </summary>
        Dictionary<DA.DAIpDirectorAspectRatio, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.AspectRatio { get { return AspectRatio.ToDictionary(_pair => (DA.DAIpDirectorAspectRatio)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        /// <summary>
        /// Each value is cast to the interface's item type, so an item whose type does not
        /// implement it would throw InvalidCastException while the table is being built.
        /// </summary>
        Dictionary<DA.DAIpDirectorAudioCodec, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.AudioCodec { get { return AudioCodec.ToDictionary(_pair => (DA.DAIpDirectorAudioCodec)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DAIpDirectorAudioType, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.AudioType { get { return AudioType.ToDictionary(_pair => (DA.DAIpDirectorAudioType)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DATorbetorXmlAudioCodec, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.TorbetorXmlAudioCodec { get { return TorbetorXmlAudioCodec.ToDictionary(_pair => (DA.DATorbetorXmlAudioCodec)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DATorbetorXmlFileFormat, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.TorbetorXmlFileFormat { get { return TorbetorXmlFileFormat.ToDictionary(_pair => (DA.DATorbetorXmlFileFormat)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        /// <summary>
        /// Reads the class's TorbetorXmlTCSystem table under the interface's TcSystem name.
        /// </summary>
        Dictionary<DA.DATorbetorXmlTcSystem, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.TorbetorXmlTcSystem { get { return TorbetorXmlTCSystem.ToDictionary(_pair => (DA.DATorbetorXmlTcSystem)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DATorbetorXmlVideoCodec, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.TorbetorXmlVideoCodec { get { return TorbetorXmlVideoCodec.ToDictionary(_pair => (DA.DATorbetorXmlVideoCodec)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DATorbetorXmlVideoStd, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.TorbetorXmlVideoStd { get { return TorbetorXmlVideoStd.ToDictionary(_pair => (DA.DATorbetorXmlVideoStd)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DATorbetorXmlVideoSystem, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.TorbetorXmlVideoSystem { get { return TorbetorXmlVideoSystem.ToDictionary(_pair => (DA.DATorbetorXmlVideoSystem)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DAIpDirectorVideoFormat, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.IpdVideoFormat { get { return IpdVideoFormat.ToDictionary(_pair => (DA.DAIpDirectorVideoFormat)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        /// <summary>
        /// The bit rate keys are plain ints on both sides, so only the values are cast.
        /// </summary>
        Dictionary<int, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.VideoBitRate { get { return VideoBitRate.ToDictionary(_pair => _pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DAIpDirectorVideoCodec, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.VideoCodec { get { return VideoCodec.ToDictionary(_pair => (DA.DAIpDirectorVideoCodec)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        /// <summary>
        /// The keys already have RenlaNix's LsmClipVideoFormat type and are kept as they are, so
        /// only the values change type.
        /// </summary>
        Dictionary<RenlaNix.CIPRemoteConstants.LsmClipVideoFormat, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.VideoFormat { get { return VideoFormat.ToDictionary(_pair => _pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DAIpDirectorVideoMode, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.VideoMode { get { return VideoMode.ToDictionary(_pair => (DA.DAIpDirectorVideoMode)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        /// <summary>
        /// Both sides use the name VideoVideoFrequency, and the keys are cast to
        /// DAIpDirectorVideoFrequency.
        /// </summary>
        Dictionary<DA.DAIpDirectorVideoFrequency, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.VideoVideoFrequency { get { return VideoVideoFrequency.ToDictionary(_pair => (DA.DAIpDirectorVideoFrequency)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
        Dictionary<DA.DAIpDirectorVideoWrapper, DA.IDACodecManagerDataItem> DA.IDACodecManagerData.VideoWrapper { get { return VideoWrapper.ToDictionary(_pair => (DA.DAIpDirectorVideoWrapper)_pair.Key, _pair => (DA.IDACodecManagerDataItem)_pair.Value); } }
    }
}
