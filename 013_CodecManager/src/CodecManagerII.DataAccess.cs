/*
 * Adapts the DataAccess's codec manager interface onto this class's own conversions. A clip or an
 * XT configuration is copied field by field into this library's objects, wrapped, and passed on.
 * The other inputs must already be this library's own classes and are only cast. Every method is
 * an explicit interface member, so each call inside goes to the class's own overload of the same
 * name and not back into itself.
 */
using DA = TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace CodecManager
{
      /// <summary>
      /// The DataAccess's codec manager (DAStatic.Instance.CodecManager): the conversions of this class for the
      /// layered data objects. A clip or an XT configuration of the DataAccess is read as the legacy one; the
      /// other descriptions are this library's own classes, which implement the DataAccess's interfaces.
      /// </summary>
      public partial class CodecManagerII : DA.IDACodecManager
      {
            /// <summary>
            /// Only fields that the source marks as set are copied, and an unset one keeps whatever
            /// a new Clip holds. For example, a clip with only VideoFormat set gives a Clip whose
            /// other eight fields are untouched.
            /// </summary>
            DA.IDAIpDirectorCodecManagerDataOject DA.IDACodecManager.GetFromXt(DA.IDAXtCodecManagerDataObject _xtCodecManagerDataObject)
            {
                  IDAClip source = _xtCodecManagerDataObject.Clip;
                  IpdDataObject.Clip clip = new IpdDataObject.Clip();
                  if (!source.AspectRatio.IsNull) clip.AspectRatio.Value = source.AspectRatio.Value;
                  if (!source.AudioType.IsNull) clip.AudioType.Value = source.AudioType.Value;
                  if (!source.DualStream.IsNull) clip.DualStream.Value = source.DualStream.Value;
                  if (!source.Is3D.IsNull) clip.Is3D.Value = source.Is3D.Value;
                  if (!source.IsDNxHD10b.IsNull) clip.IsDNxHD10b.Value = source.IsDNxHD10b.Value;
                  if (!source.NbChannelAV.IsNull) clip.NbChannelAV.Value = source.NbChannelAV.Value;
                  if (!source.VideoCompressionRate.IsNull) clip.VideoCompressionRate.Value = source.VideoCompressionRate.Value;
                  if (!source.VideoCompressionType.IsNull) clip.VideoCompressionType.Value = source.VideoCompressionType.Value;
                  if (!source.VideoFormat.IsNull) clip.VideoFormat.Value = source.VideoFormat.Value;
                  // Wrapping the copy in this library's XT object lets the class's own GetFromXt
                  // do the conversion.
                  return GetFromXt(new XtCodecManagerIIDataOject(clip));
            }

            /// <summary>
            /// Follows the clip's pattern: of the four configuration fields, only those set in the
            /// source are copied.
            /// </summary>
            DA.IDAIpDirectorCodecManagerDataOject DA.IDACodecManager.GetFromXtConfig(DA.IDAXtConfigCodecManagerDataObject _xtConfigCodecManagerDataObject)
            {
                  IDAXtServerConfigInfo source = _xtConfigCodecManagerDataObject.XtConfigInfo;
                  IpdDataObject.XtServerConfigInfo config = new IpdDataObject.XtServerConfigInfo();
                  if (!source.AudioMode.IsNull) config.AudioMode.Value = source.AudioMode.Value;
                  if (!source.BitRate.IsNull) config.BitRate.Value = source.BitRate.Value;
                  if (!source.CodecType.IsNull) config.CodecType.Value = source.CodecType.Value;
                  if (!source.XTServerVideoStandard.IsNull) config.XTServerVideoStandard.Value = source.XTServerVideoStandard.Value;
                  return GetFromXtConfig(new XtConfigCodecManagerIIDataOject(config));
            }

            /// <summary>
            /// This is a direct cast, so an argument of any other class that implements the
            /// interface throws InvalidCastException, while null passes through as null.
            /// </summary>
            DA.IDAIpDirectorCodecManagerDataOject DA.IDACodecManager.GetFromTimeCodeExtractor(DA.IDATimeCodeExtractorCodecManagerDataOject _timeCodeExtractorCodecManagerDataOject)
            {
                  return GetFromTimeCodeExtractor((TimeCodeExtractorCodecManagerIIDataOject)_timeCodeExtractorCodecManagerDataOject);
            }

            /// <summary>
            /// Follows the same cast rule as GetFromTimeCodeExtractor.
            /// </summary>
            DA.IDAIpDirectorCodecManagerDataOject DA.IDACodecManager.GetFromTorbetorMxf(DA.IDATorbetorMxfCodecManagerDataOject _torbetorMxfCodecManagerDataOject)
            {
                  return GetFromTorbetorMxf((TorbetorMxfCodecManagerIIDataOject)_torbetorMxfCodecManagerDataOject);
            }

            DA.IDAIpDirectorCodecManagerDataOject DA.IDACodecManager.GetFromTorbetorXml(DA.IDATorbetorXmlCodecManagerDataOject _torbetorXmlCodecManagerDataOject)
            {
                  return GetFromTorbetorXml((TorbetorXmlCodecManagerIIDataOject)_torbetorXmlCodecManagerDataOject);
            }

            DA.IDATorbetorXmlCodecManagerDataOject DA.IDACodecManager.SetToTorbetorXml(DA.IDAIpDirectorCodecManagerDataOject _IpDirectorCodecManagerDataOject)
            {
                  // The common description given here must be this library's
                  // IpDirectorCodecManagerIIDataOject, or the cast throws.
                  return SetToTorbetorXml((IpDirectorCodecManagerIIDataOject)_IpDirectorCodecManagerDataOject);
            }
      }
}
