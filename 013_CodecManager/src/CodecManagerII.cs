/*
 * Translates clip technical descriptions from five source shapes into one common description
 * object, and turns a common description back into TORBETOR XML descriptor fields. Each Get method
 * starts from a fresh common object and runs a fixed sequence of switch blocks, each filling a few
 * fields from one or two input values. If a block throws, the method logs the exception under the
 * class log category and still returns the object. Some blocks read fields or locals written by
 * earlier ones, so the block order inside a method matters. The methods share no mutable state;
 * the only static data are the log category and an instance built once by the static constructor.
 */
using System;
using RenlaNix;
using IpdDataObject;
using Log;
using TimeCodeExtractorResolution = TORBETOR.IPDirector.DataAccess.DACodecManager.DATimeCodeExtractorResolution;
using TimeCodeExtractorVideoFormat = TORBETOR.IPDirector.DataAccess.DACodecManager.DATimeCodeExtractorVideoFormat;
using TimeCodeExtractorDataTypeId = TORBETOR.IPDirector.DataAccess.DACodecManager.DATimeCodeExtractorDataTypeId;
using TimeCodeExtractorFileTypeId = TORBETOR.IPDirector.DataAccess.DACodecManager.DATimeCodeExtractorFileTypeId;
using TimeCodeExtractorAspectRatio = TORBETOR.IPDirector.DataAccess.DACodecManager.DATimeCodeExtractorAspectRatio;

namespace CodecManager
{
      /// <summary>
      /// Converts clip technical descriptions between the source formats (TORBETOR MXF, time-code
      /// extractor, XT clip, XT configuration, TORBETOR XML) and the common description, and writes TORBETOR
      /// XML back. All members are static and hold no state between calls.
      /// </summary>
      public partial class CodecManagerII
      {
            #region static Constructor
            #region static Attribute
            /// <summary>
            /// Log category passed with every exception this class records. Each catch block in the
            /// class uses this one value, so changing it moves all of this class's exception
            /// entries to another category at once.
            /// </summary>
            static int s_LogType = 156;
            /// <summary>
            /// Instance created once by the static constructor. The conversion methods are all
            /// static and take everything they need from their arguments, so their results do not
            /// depend on this field.
            /// </summary>
            static CodecManagerII s_Intance;
            #endregion
            #region static Constructor
            /// <summary>
            /// Runs once, before the first use of the type. In .NET an exception escaping a static
            /// constructor surfaces as TypeInitializationException and leaves every static member
            /// of the class unusable for the rest of the process, so the failure is caught here
            /// rather than allowed to propagate.
            /// </summary>
            static CodecManagerII()
            {
                  try
                  {
                        s_Intance = new CodecManagerII();
                  }
                  catch (Exception exception)
                  {
                        // On failure the instance stays null and the exception is only logged. The
                        // static conversion methods can still be called, because they never go
                        // through the instance.
                        Log.CLog.Log.AddException(s_LogType, exception);
                  }
            }
            #endregion
            #endregion
            #region Get
            /// <summary>
            /// Builds the common description from TORBETOR MXF header fields. Every WasChanged flag is
            /// set up front, so a caller treats every field as supplied even when an undefined
            /// input leaves it at its default. Exceptions are logged and the partly filled object
            /// is returned; this method never throws and never returns null.
            /// </summary>
            public static IpDirectorCodecManagerIIDataOject GetFromTorbetorMxf(TorbetorMxfCodecManagerIIDataOject _torbetorMxfCodecManagerIIDataOject)
            {
                  // Created before the try so the catch path always has an object to return. Any
                  // field that no mapping below reaches keeps the default the common type gives
                  // it, which is what callers see for out-of-range input.
                  IpDirectorCodecManagerIIDataOject l_ipDirectorCodecManagerIIDataOject = new IpDirectorCodecManagerIIDataOject();
                  try
                  {
                        // The wrapper is fixed here because every input to this method comes from
                        // a TORBETOR MXF header; no input field is consulted for it and nothing
                        // below changes it.
                        l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                        #region Set wasChanged to true
                        // The flags are raised before any mapping runs, so even if a later block
                        // throws, the returned object still marks these twelve fields as set, and
                        // a caller will apply whatever defaults they hold.
                        l_ipDirectorCodecManagerIIDataOject.AspectRatioWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.IpdVideoFormatWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoFormatWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoBitRateWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoCodecWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoWrapperWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoFrequencyWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoModeWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.AudioTypeWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.SupportedOnNLWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.DecodingSupportedWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.ModeWasChanged = true;
                        #endregion
                        // Video format and mode need both the time-code system and the resolution
                        // to be named enum members. If either value is out of range, the whole
                        // block is skipped and VideoFormat, IpdVideoFormat and Mode keep their
                        // defaults, even though their WasChanged flags are already true.
                        if (Enum.IsDefined(typeof(TorbetorMXFTCSystem), _torbetorMxfCodecManagerIIDataOject.TCSystem) && Enum.IsDefined(typeof(TorbetorMXFResolution), _torbetorMxfCodecManagerIIDataOject.Resolution))
                        {
                              // The time-code system picks the family: 25 and 50 give PAL values,
                              // 30 drop and 59.94 give NTSC drop-frame values, 30 non-drop and 60
                              // give NTSC non-drop values. Within each family the resolution then
                              // picks the exact format and the mode.
                              switch ((TorbetorMXFTCSystem)_torbetorMxfCodecManagerIIDataOject.TCSystem)
                              {
                                    // Undefined and reserved systems break out without writing
                                    // anything, so format and mode stay at defaults even when the
                                    // resolution itself is known.
                                    case TorbetorMXFTCSystem.tcsystemUNDEFINED:
                                    case TorbetorMXFTCSystem.TCSYSTEM_RESERVED_1:
                                    case TorbetorMXFTCSystem.TCSYSTEM_RESERVED_2:
                                          break;
                                    case TorbetorMXFTCSystem.tcsystem25:
                                    case TorbetorMXFTCSystem.tcsystem50://50
                                          // PAL family. For example TCSystem tcsystem50 with
                                          // resolutionHD720 yields PAL_HD_720p in both format
                                          // fields and Simple mode; Progressive and LowBitrate are
                                          // not consulted for that case.
                                          switch ((TorbetorMXFResolution)_torbetorMxfCodecManagerIIDataOject.Resolution)
                                          {
                                                // HD 720 has only a progressive form here, so the
                                                // Progressive flag is not read, and HD clips are
                                                // always written in Simple mode whatever LowBitrate
                                                // says.
                                                case TorbetorMXFResolution.resolutionHD720:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      break;
                                                // The LSM format only offers a 1080i value, so
                                                // VideoFormat stays PAL_HD_1080i even for a
                                                // progressive clip; only IpdVideoFormat carries the
                                                // 1080i or 1080p distinction, taken from
                                                // Progressive.
                                                case TorbetorMXFResolution.resolutionHD1080:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i;
                                                      if (_torbetorMxfCodecManagerIIDataOject.Progressive)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_1080p;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_1080i;
                                                      }
                                                      l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      break;
                                                // An unknown resolution still keeps the scan type:
                                                // Progressive picks the progressive-unknown format,
                                                // otherwise interlaced-unknown. Unlike the HD cases,
                                                // Mode here follows LowBitrate.
                                                case TorbetorMXFResolution.resolutionUNDEFINED:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      if (_torbetorMxfCodecManagerIIDataOject.Progressive)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_progressive_unknown;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_interlaced_unknown;
                                                      }
                                                      // LowBitrate marks a subsampled clip. For example a
                                                      // low-bitrate, non-progressive clip of unknown
                                                      // resolution in a 25 system becomes
                                                      // PAL_interlaced_unknown with Mode Subsampled; the
                                                      // same clip without LowBitrate gets Simple.
                                                      if (_torbetorMxfCodecManagerIIDataOject.LowBitrate)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Subsampled;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      }
                                                      break;
                                                // Remaining resolutions, such as the SD ones, fall
                                                // here and are written as 625-line PAL. Progressive
                                                // is not consulted, so a progressive SD clip is
                                                // still PAL_SD_625i; only Mode varies, with
                                                // LowBitrate.
                                                default:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_SD_625i;
                                                      if (_torbetorMxfCodecManagerIIDataOject.LowBitrate)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Subsampled;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      }
                                                      break;
                                          }
                                          break;
                                    // Same layout as the PAL branch, with NTSC drop-frame values.
                                    // For example tcsystem5994 with resolutionHD1080 and
                                    // Progressive true gives VideoFormat NTSC_Drop_Frame_HD_1080i
                                    // and IpdVideoFormat NTSC_Drop_Frame_HD_1080p, in Simple mode.
                                    case TorbetorMXFTCSystem.tcsystem30_DROP:
                                    case TorbetorMXFTCSystem.tcsystem5994:
                                          switch ((TorbetorMXFResolution)_torbetorMxfCodecManagerIIDataOject.Resolution)
                                          {
                                                case TorbetorMXFResolution.resolutionHD720:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      break;
                                                case TorbetorMXFResolution.resolutionHD1080:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_1080i;
                                                      if (_torbetorMxfCodecManagerIIDataOject.Progressive)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080p;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080i;
                                                      }
                                                      l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      break;
                                                // Unknown resolution keeps the drop-frame family in
                                                // IpdVideoFormat and chooses progressive-unknown or
                                                // interlaced-unknown from Progressive; Mode again
                                                // follows LowBitrate.
                                                case TorbetorMXFResolution.resolutionUNDEFINED:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      if (_torbetorMxfCodecManagerIIDataOject.Progressive)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_progressive_unknown;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_interlaced_unknown;
                                                      }
                                                      if (_torbetorMxfCodecManagerIIDataOject.LowBitrate)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Subsampled;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      }
                                                      break;
                                                // SD and any other resolution map to 525-line
                                                // drop-frame in both format fields, with Mode from
                                                // LowBitrate, as in the PAL default branch.
                                                default:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      if (_torbetorMxfCodecManagerIIDataOject.LowBitrate)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Subsampled;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      }
                                                      break;
                                          }
                                          break;
                                    // Same layout for non-drop NTSC; the 30 non-drop and 60
                                    // systems share it, so a 60 system with HD720 gives
                                    // NTSC_No_Drop_Frame_HD_720p.
                                    case TorbetorMXFTCSystem.tcsystem30_NODROP:
                                    case TorbetorMXFTCSystem.tcsystem60:
                                          switch ((TorbetorMXFResolution)_torbetorMxfCodecManagerIIDataOject.Resolution)
                                          {
                                                case TorbetorMXFResolution.resolutionHD720:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      break;
                                                case TorbetorMXFResolution.resolutionHD1080:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_1080i;
                                                      if (_torbetorMxfCodecManagerIIDataOject.Progressive)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080p;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080i;
                                                      }
                                                      l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      break;
                                                // Unknown resolution in the non-drop family:
                                                // progressive or interlaced unknown from
                                                // Progressive, Subsampled or Simple from LowBitrate.
                                                case TorbetorMXFResolution.resolutionUNDEFINED:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      if (_torbetorMxfCodecManagerIIDataOject.Progressive)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_progressive_unknown;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_interlaced_unknown;
                                                      }
                                                      if (_torbetorMxfCodecManagerIIDataOject.LowBitrate)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Subsampled;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      }
                                                      break;
                                                // Non-drop SD default. For example LowBitrate true
                                                // gives NTSC_No_Drop_Frame_SD_525i in both format
                                                // fields with Mode Subsampled.
                                                default:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      if (_torbetorMxfCodecManagerIIDataOject.LowBitrate)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Subsampled;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                                      }
                                                      break;
                                          }
                                          break;
                              }
                        }
                        // Aspect ratio is guarded on its own and does not depend on the format
                        // block, so an out-of-range aspect value leaves only this field at its
                        // default while the rest of the mapping proceeds.
                        if (Enum.IsDefined(typeof(TorbetorMXFAspectRatio), _torbetorMxfCodecManagerIIDataOject.AspectRatio))
                        {
                              switch ((TorbetorMXFAspectRatio)_torbetorMxfCodecManagerIIDataOject.AspectRatio)
                              {
                                    // An undefined aspect ratio writes nothing, so AspectRatio
                                    // keeps the common type's default rather than an explicit
                                    // value.
                                    case TorbetorMXFAspectRatio.aspectratioUNDEFINED:
                                          break;
                                    case TorbetorMXFAspectRatio.aspectratio1_1:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_1_1;
                                          break;
                                    // The source has a single 4:3 value, mapped to the letterbox
                                    // variant; this method never produces the 4:3 crop variant.
                                    case TorbetorMXFAspectRatio.aspectratio4_3:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_4_3_Letter_Box;
                                          break;
                                    case TorbetorMXFAspectRatio.aspectratio16_9:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_16_9;
                                          break;
                                    case TorbetorMXFAspectRatio.aspectratio221_1:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_221_1;
                                          break;
                              }
                        }
                        // Frequency comes straight from the frame-rate field and is not inferred
                        // from TCSystem, so a header with, say, tcsystem25 and framerate2997
                        // passes through as 29.97 fps. A defined frame rate not listed in the
                        // switch leaves VideoFrequency at its default.
                        if (Enum.IsDefined(typeof(TorbetorMXFFrameRate), _torbetorMxfCodecManagerIIDataOject.Framerate))
                        {
                              switch ((TorbetorMXFFrameRate)_torbetorMxfCodecManagerIIDataOject.Framerate)
                              {
                                    case TorbetorMXFFrameRate.framerate23976:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_23_976_fps;
                                          break;
                                    case TorbetorMXFFrameRate.framerate24:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_24_fps;
                                          break;
                                    case TorbetorMXFFrameRate.framerate25:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_25_fps;
                                          break;
                                    case TorbetorMXFFrameRate.framerate2997:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_29_97_fps;
                                          break;
                                    case TorbetorMXFFrameRate.framerate30:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_30_fps;
                                          break;
                                    case TorbetorMXFFrameRate.framerate50:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_50_fps;
                                          break;
                                    case TorbetorMXFFrameRate.framerate5994:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_59_94_fps;
                                          break;
                                    case TorbetorMXFFrameRate.framerate60:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_60_fps;
                                          break;
                              }
                        }
                        // Codec mapping needs the resolution as well, because interlaced MPEG-2 is
                        // split by frame size. If either the picture format or the resolution is
                        // out of range, VideoCodec, SupportedOnNL and DecodingSupported all keep
                        // defaults.
                        if (Enum.IsDefined(typeof(TorbetorMXFPictureDataFormat), _torbetorMxfCodecManagerIIDataOject.VideoFormat) && Enum.IsDefined(typeof(TorbetorMXFResolution), _torbetorMxfCodecManagerIIDataOject.Resolution))
                        {
                              switch ((TorbetorMXFPictureDataFormat)_torbetorMxfCodecManagerIIDataOject.VideoFormat)
                              {
                                    // Plain JPEG picks the low-resolution variant when LowBitrate
                                    // is set. This case writes neither SupportedOnNL nor
                                    // DecodingSupported, so both keep the common type's defaults
                                    // for JPEG clips.
                                    case TorbetorMXFPictureDataFormat.picturedataformatJPEG:
                                          if (!_torbetorMxfCodecManagerIIDataOject.LowBitrate)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg_LoRes;
                                          }
                                          break;
                                    // Four-band JPEG maps to the TORBETOR MJPEG codec. It and the
                                    // other listed codecs below, except the unsupported group at
                                    // the end, mark the clip usable on NL and decodable.
                                    case TorbetorMXFPictureDataFormat.picturedataformatJPEG_4BANDS:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPegTORBETOR;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    // Progressive MPEG-2 maps to I-field whatever the resolution;
                                    // the resolution split only applies to the interlaced form.
                                    case TorbetorMXFPictureDataFormat.picturedataformatMPG2_PROGRESSIVE:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2_I_Field;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    // Interlaced MPEG-2 is split by frame size: SD and unknown
                                    // resolutions become IMX, HD becomes I-frame MPEG-2. A defined
                                    // resolution not named here leaves VideoCodec at default, but
                                    // the support flags after the inner switch are still set true.
                                    case TorbetorMXFPictureDataFormat.picturedataformatMPG2_INTERLACED:
                                          switch ((TorbetorMXFResolution)_torbetorMxfCodecManagerIIDataOject.Resolution)
                                          {
                                                case TorbetorMXFResolution.resolutionUNDEFINED:
                                                case TorbetorMXFResolution.resolutionSD525:
                                                case TorbetorMXFResolution.resolutionSD625:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.IMX;
                                                      break;

                                                case TorbetorMXFResolution.resolutionHD720:
                                                case TorbetorMXFResolution.resolutionHD1080:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MPeg2_I_Frame;
                                                      break;
                                          }

                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    // VC3 sub-type. A defined VC3Quality of 1 gives the low DNxHD
                                    // variant; any other defined quality checks EncodingDepth,
                                    // where 2 gives the 10-bit high variant and anything else the
                                    // 8-bit high variant. An undefined quality skips EncodingDepth
                                    // entirely and gives 8-bit high.
                                    case TorbetorMXFPictureDataFormat.picturedataformatVC3:
                                          if (Enum.IsDefined(typeof(TorbetorMXFVC3Quality), _torbetorMxfCodecManagerIIDataOject.VC3Quality))
                                          {
                                                if (_torbetorMxfCodecManagerIIDataOject.VC3Quality == 1)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHDLo;
                                                }
                                                else if (_torbetorMxfCodecManagerIIDataOject.EncodingDepth == 2)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_10b_HI;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_8b_HI;
                                                }
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_8b_HI;
                                          }
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    case TorbetorMXFPictureDataFormat.picturedataformatPRORES422:
                                          // SQ is set first as the fallback and then refined: a
                                          // defined PRORESQuality of 2 gives HQ and 3 gives LT;
                                          // any other defined or undefined quality ends as SQ. For
                                          // example PRORESQuality 3 yields PRORES_422_LT.
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_SQ;
                                          if (Enum.IsDefined(typeof(TorbetorMXFPRORESQuality), _torbetorMxfCodecManagerIIDataOject.PRORESQuality))
                                          {
                                                if (_torbetorMxfCodecManagerIIDataOject.PRORESQuality == 2)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_HQ;
                                                }
                                                else if (_torbetorMxfCodecManagerIIDataOject.PRORESQuality == 3)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.PRORES_422_LT;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_SQ;
                                                }
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_SQ;
                                          }
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    // Both DVCPRO HD scan types collapse to one codec value, so
                                    // the scan type is not kept in VideoCodec; it can only come
                                    // from IpdVideoFormat.
                                    case TorbetorMXFPictureDataFormat.picturedataformatDVCPROHD_PROGRESSIVE:
                                    case TorbetorMXFPictureDataFormat.picturedataformatDVCPROHD_INTERLACED:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_HD;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    case TorbetorMXFPictureDataFormat.picturedataformatDVCPRO50:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_50;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    // Both AVCI100 scan types map to AVC_INTRA; this method never
                                    // produces AVC_INTRA_50.
                                    case TorbetorMXFPictureDataFormat.picturedataformatAVCI100_PROGRESSIVE:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    case TorbetorMXFPictureDataFormat.picturedataformatAVCI100_INTERLACED:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    // These picture formats have no codec in the common
                                    // description, so the clip is marked N_A and explicitly
                                    // unusable on NL and for decoding.
                                    case TorbetorMXFPictureDataFormat.picturedataformatBETACODEC:
                                    case TorbetorMXFPictureDataFormat.picturedataformatYCBCR:
                                    case TorbetorMXFPictureDataFormat.picturedataformatRGB:
                                    case TorbetorMXFPictureDataFormat.picturedataformatJPEG_ENTROPY:
                                    case TorbetorMXFPictureDataFormat.picturedataformatJPEG_HUFF:
                                    case TorbetorMXFPictureDataFormat.picturedataformatRGB32:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.N_A;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = false;
                                          break;
                              }
                        }
                        // Audio layout is guarded on its own. The undefined member explicitly
                        // becomes No_Audio, while a value outside the enum writes nothing and
                        // leaves the default.
                        if (Enum.IsDefined(typeof(TorbetorMXFAudioType), _torbetorMxfCodecManagerIIDataOject.AudioType))
                        {
                              switch ((TorbetorMXFAudioType)_torbetorMxfCodecManagerIIDataOject.AudioType)
                              {
                                    case TorbetorMXFAudioType.audiotypeUNDEFINED:
                                          l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.No_Audio;
                                          break;
                                    case TorbetorMXFAudioType.audiotypeMONO:
                                          l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Mono;
                                          break;
                                    case TorbetorMXFAudioType.audiotypeSTEREO:
                                          l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Stereo;
                                          break;
                                    case TorbetorMXFAudioType.audiotypeDUALSTEREO:
                                          l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Dual_Stereo;
                                          break;
                                    // Two source members both mean eight mono tracks and map to
                                    // the same common value.
                                    case TorbetorMXFAudioType.audiotypeEIGHTMONO:
                                    case TorbetorMXFAudioType.audiotype8MONO:
                                          l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType._8_Mono;
                                          break;
                                    case TorbetorMXFAudioType.audiotype16MONO:
                                          l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType._16_Mono;
                                          break;
                              }
                        }
                        // Bit rate is copied unconditionally from IMXRate, whatever codec the
                        // header names, so non-IMX clips carry whatever that header field holds.
                        l_ipDirectorCodecManagerIIDataOject.VideoBitRate = _torbetorMxfCodecManagerIIDataOject.IMXRate;
                        // 3D requires simultaneous channels that are not a dual link. For example
                        // Simultaneous true with DualLink false gives Is3D true; Simultaneous true
                        // with DualLink true gives false, as does every non-simultaneous clip.
                        if (_torbetorMxfCodecManagerIIDataOject.Simultaneous && !_torbetorMxfCodecManagerIIDataOject.DualLink)
                        {
                              l_ipDirectorCodecManagerIIDataOject.Is3D = true;
                        }
                        else
                        {
                              l_ipDirectorCodecManagerIIDataOject.Is3D = false;
                        }
                        // A simultaneous clip is always Standard mode, whatever its channel count;
                        // only non-simultaneous clips use VideoChnCnt. For example VideoChnCnt 3
                        // without Simultaneous gives Mode_SLSM_3x, while counts 0, 1 or 4 give
                        // Mode_Standard.
                        if (_torbetorMxfCodecManagerIIDataOject.Simultaneous)
                        {
                              l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_Standard;
                        }
                        else
                        {
                              if (_torbetorMxfCodecManagerIIDataOject.VideoChnCnt == 2)
                              {
                                    l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_SLMS_2x;
                              }
                              else if (_torbetorMxfCodecManagerIIDataOject.VideoChnCnt == 3)
                              {
                                    l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_SLSM_3x;
                              }
                              else
                              {
                                    l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_Standard;
                              }
                        }
                        // Audio codec: the undefined member becomes N_A explicitly, PCM24 becomes
                        // PCM, and a value outside the enum leaves the default.
                        if (Enum.IsDefined(typeof(TorbetorMXFAudioDataFormat), _torbetorMxfCodecManagerIIDataOject.AudioFormat))
                        {
                              switch ((TorbetorMXFAudioDataFormat)_torbetorMxfCodecManagerIIDataOject.AudioFormat)
                              {
                                    case TorbetorMXFAudioDataFormat.audiodataformatUNDEFINED:
                                          l_ipDirectorCodecManagerIIDataOject.AudioCodec = IpDirectorAudioCodec.N_A;
                                          break;
                                    case TorbetorMXFAudioDataFormat.audiodataformatPCM24:
                                          l_ipDirectorCodecManagerIIDataOject.AudioCodec = IpDirectorAudioCodec.PCM;
                                          break;
                                    case TorbetorMXFAudioDataFormat.audiodataformatDOLBY_E:
                                          l_ipDirectorCodecManagerIIDataOject.AudioCodec = IpDirectorAudioCodec.DOLBY_E;
                                          break;
                              }
                        }
                  }
                  catch (Exception exception)
                  {
                        // Any exception, including a NullReferenceException from a null argument,
                        // is logged, and the object is returned with whatever fields were filled
                        // before the failure.
                        Log.CLog.Log.AddException(s_LogType, exception);
                  }
                  return l_ipDirectorCodecManagerIIDataOject;
            }
            /// <summary>
            /// Builds the common description from time-code extractor results. Blocks run in a
            /// fixed order: mode from resolution, format and frequency from the time-code system,
            /// codec and bit rate, wrapper, then aspect ratio. The DNxHD and ProRes bit rates read
            /// the VideoFormat already written, and the wrapper block can overwrite SupportedOnNL
            /// set by the codec block, so neither block can be moved earlier. Failures are logged
            /// and the partial object returned.
            /// </summary>
            public static IpDirectorCodecManagerIIDataOject GetFromTimeCodeExtractor(TimeCodeExtractorCodecManagerIIDataOject _timeCodeExtractorCodecManagerIIDataOject)
            {
                  // Starts from the common type's defaults. No wrapper is preset here, unlike the
                  // MXF path, so an undefined file type leaves VideoWrapper at its default.
                  IpDirectorCodecManagerIIDataOject l_ipDirectorCodecManagerIIDataOject = new IpDirectorCodecManagerIIDataOject();
                  try
                  {
                        #region l_ipDirectorCodecManagerIIDataOject
                        #region Set wasChanged to true
                        // All twelve flags are raised first, so callers apply every field even
                        // when the matching input was out of range and the field kept its default.
                        l_ipDirectorCodecManagerIIDataOject.AspectRatioWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.IpdVideoFormatWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoFormatWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoBitRateWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoCodecWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoWrapperWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoFrequencyWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoModeWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.AudioTypeWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.SupportedOnNLWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.DecodingSupportedWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.ModeWasChanged = true;
                        #endregion
                        #region Mode
                        // Mode depends only on the resolution: SD and HD are Simple, both QCIF
                        // proxies are Subsampled, and UnDefined or out-of-range resolutions keep
                        // the default.
                        if (Enum.IsDefined(typeof(TimeCodeExtractorResolution), _timeCodeExtractorCodecManagerIIDataOject.VideoResolution))
                        {
                              switch ((TimeCodeExtractorResolution)_timeCodeExtractorCodecManagerIIDataOject.VideoResolution)
                              {
                                    case TimeCodeExtractorResolution.UnDefined:
                                          break;
                                    case TimeCodeExtractorResolution.SD525:
                                    case TimeCodeExtractorResolution.SD625:
                                          l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                          break;
                                    case TimeCodeExtractorResolution.HD720p:
                                    case TimeCodeExtractorResolution.HD1080i:
                                          l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                          break;
                                    case TimeCodeExtractorResolution.QCIF_NTSC:
                                    case TimeCodeExtractorResolution.QCIF_PAL:
                                          l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Subsampled;
                                          break;
                              }
                        }
                        #endregion
                        #region VideoFormat / IpdVideoFormat / VideoFrequency
                        // The input's VideoFormat field holds a time-code system code. It sets the
                        // frequency directly and, with the resolution, both format fields. Both
                        // values must be named members, or the whole block is skipped and
                        // frequency and formats keep defaults.
                        if (Enum.IsDefined(typeof(TimeCodeExtractorVideoFormat), _timeCodeExtractorCodecManagerIIDataOject.VideoFormat) && Enum.IsDefined(typeof(TimeCodeExtractorResolution), _timeCodeExtractorCodecManagerIIDataOject.VideoResolution))
                        {
                              switch ((TimeCodeExtractorVideoFormat)_timeCodeExtractorCodecManagerIIDataOject.VideoFormat)
                              {
                                    // 25 system. HD720p and HD1080i are both reported as 1080i
                                    // here, so a 720p clip at 25 gets PAL_HD_1080i in both fields.
                                    case TimeCodeExtractorVideoFormat.tcsystem25:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_25_fps;
                                          switch ((TimeCodeExtractorResolution)_timeCodeExtractorCodecManagerIIDataOject.VideoResolution)
                                          {
                                                // QCIF of either standard becomes the PAL proxy
                                                // format in a 25 system; the standard in the
                                                // resolution name is ignored and the system decides.
                                                case TimeCodeExtractorResolution.QCIF_NTSC:
                                                case TimeCodeExtractorResolution.QCIF_PAL:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_Proxy;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      break;
                                                case TimeCodeExtractorResolution.SD525:
                                                case TimeCodeExtractorResolution.SD625:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_SD_625i;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      break;
                                                case TimeCodeExtractorResolution.HD720p:
                                                case TimeCodeExtractorResolution.HD1080i:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_1080i;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i;
                                                      break;
                                                // An unknown resolution at 25 fps is assumed
                                                // interlaced.
                                                case TimeCodeExtractorResolution.UnDefined:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_interlaced_unknown;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      break;
                                          }
                                          break;
                                    // 30 drop maps to 29.97 fps. Proxy and unknown resolutions
                                    // still get the 525-line drop-frame LSM value, since that
                                    // field has no proxy or unknown drop-frame entry used here.
                                    case TimeCodeExtractorVideoFormat.tcsystem30_DROP:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_29_97_fps;
                                          switch ((TimeCodeExtractorResolution)_timeCodeExtractorCodecManagerIIDataOject.VideoResolution)
                                          {
                                                case TimeCodeExtractorResolution.QCIF_NTSC:
                                                case TimeCodeExtractorResolution.QCIF_PAL:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_Proxy;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      break;
                                                case TimeCodeExtractorResolution.SD525:
                                                case TimeCodeExtractorResolution.SD625:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      break;
                                                case TimeCodeExtractorResolution.HD720p:
                                                case TimeCodeExtractorResolution.HD1080i:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080i;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_1080i;
                                                      break;
                                                case TimeCodeExtractorResolution.UnDefined:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_interlaced_unknown;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      break;
                                          }
                                          break;
                                    // 30 non-drop maps to 30 fps with the non-drop values, in the
                                    // same layout as the drop-frame branch.
                                    case TimeCodeExtractorVideoFormat.tcsystem30_NODROP:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_30_fps;
                                          switch ((TimeCodeExtractorResolution)_timeCodeExtractorCodecManagerIIDataOject.VideoResolution)
                                          {
                                                case TimeCodeExtractorResolution.QCIF_NTSC:
                                                case TimeCodeExtractorResolution.QCIF_PAL:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_Proxy;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      break;
                                                case TimeCodeExtractorResolution.SD525:
                                                case TimeCodeExtractorResolution.SD625:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      break;
                                                case TimeCodeExtractorResolution.HD720p:
                                                case TimeCodeExtractorResolution.HD1080i:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080i;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_1080i;
                                                      break;
                                                case TimeCodeExtractorResolution.UnDefined:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_interlaced_unknown;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      break;
                                          }
                                          break;
                                    // At 50 fps only HD is mapped, and both HD resolutions are
                                    // reported as 720p. QCIF and SD at 50 give IpdVideoFormat N_A
                                    // with LSM PAL_unknown. An unknown resolution is assumed
                                    // progressive, for example UnDefined at 50 gives
                                    // PAL_progressive_unknown.
                                    case TimeCodeExtractorVideoFormat.tcsystem50:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_50_fps;
                                          switch ((TimeCodeExtractorResolution)_timeCodeExtractorCodecManagerIIDataOject.VideoResolution)
                                          {
                                                case TimeCodeExtractorResolution.QCIF_NTSC:
                                                case TimeCodeExtractorResolution.QCIF_PAL:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.N_A;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      break;
                                                case TimeCodeExtractorResolution.SD525:
                                                case TimeCodeExtractorResolution.SD625:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.N_A;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      break;
                                                case TimeCodeExtractorResolution.HD720p:
                                                case TimeCodeExtractorResolution.HD1080i:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p;
                                                      break;
                                                case TimeCodeExtractorResolution.UnDefined:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_progressive_unknown;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p;
                                                      break;
                                          }
                                          break;
                                    // 59.94 fps follows the 50 fps layout with drop-frame values:
                                    // HD becomes NTSC drop-frame 720p, SD and QCIF give
                                    // IpdVideoFormat N_A, unknown is progressive.
                                    case TimeCodeExtractorVideoFormat.tcsystem5994:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_59_94_fps;
                                          switch ((TimeCodeExtractorResolution)_timeCodeExtractorCodecManagerIIDataOject.VideoResolution)
                                          {
                                                case TimeCodeExtractorResolution.QCIF_NTSC:
                                                case TimeCodeExtractorResolution.QCIF_PAL:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.N_A;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      break;
                                                case TimeCodeExtractorResolution.SD525:
                                                case TimeCodeExtractorResolution.SD625:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.N_A;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      break;
                                                case TimeCodeExtractorResolution.HD720p:
                                                case TimeCodeExtractorResolution.HD1080i:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_720p;
                                                      break;
                                                case TimeCodeExtractorResolution.UnDefined:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_progressive_unknown;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_720p;
                                                      break;
                                          }
                                          break;
                                    // 60 fps mirrors 59.94 with non-drop values.
                                    case TimeCodeExtractorVideoFormat.tcsystem60:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_60_fps;
                                          switch ((TimeCodeExtractorResolution)_timeCodeExtractorCodecManagerIIDataOject.VideoResolution)
                                          {
                                                case TimeCodeExtractorResolution.QCIF_NTSC:
                                                case TimeCodeExtractorResolution.QCIF_PAL:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.N_A;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      break;
                                                case TimeCodeExtractorResolution.SD525:
                                                case TimeCodeExtractorResolution.SD625:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.N_A;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      break;
                                                case TimeCodeExtractorResolution.HD720p:
                                                case TimeCodeExtractorResolution.HD1080i:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_720p;
                                                      break;
                                                case TimeCodeExtractorResolution.UnDefined:
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_progressive_unknown;
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_720p;
                                                      break;
                                          }
                                          break;
                              }
                        }
                        #endregion
                        #region VideoCodec / SupportedOnNL / DecodingSupported / VideoBitRate
                        // Codec, both support flags and bit rate come from the data type.
                        // Constant-rate codecs get a fixed figure, codecs without one get 0, and
                        // DNxHD and ProRes get a figure chosen from the VideoFormat written above.
                        // An undefined DataTypeID skips the block and leaves all four fields at
                        // defaults.
                        if (Enum.IsDefined(typeof(TimeCodeExtractorDataTypeId), _timeCodeExtractorCodecManagerIIDataOject.DataTypeID))
                        {
                              switch ((TimeCodeExtractorDataTypeId)_timeCodeExtractorCodecManagerIIDataOject.DataTypeID)
                              {
                                    // Unknown video is marked neither usable on NL nor decodable,
                                    // with rate 0.
                                    case TimeCodeExtractorDataTypeId.Unknown_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Unknown;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = false;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    // Both MJPEG data types map to the same codec with rate 0.
                                    case TimeCodeExtractorDataTypeId.Mjpeg_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    case TimeCodeExtractorDataTypeId.MjpegFrame_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    // DV and DVCPRO carry their nominal rates: 25 for DV and
                                    // DVCPRO 25, 50 for DVCPRO 50, and 100 for both DVCPRO HD data
                                    // types, which share one codec value.
                                    case TimeCodeExtractorDataTypeId.DV25_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DV_25;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 25;
                                          break;
                                    case TimeCodeExtractorDataTypeId.DVCPro25_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_25;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 25;
                                          break;
                                    case TimeCodeExtractorDataTypeId.DVCPro50_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_50;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 50;
                                          break;
                                    // The three IMX data types differ only in rate: 30, 40 and 50.
                                    // SetToTorbetorXml picks the IMX sub-type back from this rate,
                                    // so these figures have to stay in step with its switch.
                                    case TimeCodeExtractorDataTypeId.IMX30_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.IMX;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 30;
                                          break;
                                    case TimeCodeExtractorDataTypeId.IMX40_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.IMX;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 40;
                                          break;
                                    case TimeCodeExtractorDataTypeId.IMX50_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.IMX;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 50;
                                          break;
                                    case TimeCodeExtractorDataTypeId.Mjpeg4_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPegTORBETOR;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    case TimeCodeExtractorDataTypeId.DVCPro100_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_HD;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 100;
                                          break;
                                    case TimeCodeExtractorDataTypeId.DVCPro720P_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_HD;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 100;
                                          break;
                                    // MP4 data is refined by FileTypeID: 18 gives XDCAM_Sub, 19
                                    // gives P2Proxy, and any other value generic Mpeg4. The same
                                    // FileTypeID is mapped again in the wrapper block, which may
                                    // then change SupportedOnNL.
                                    case TimeCodeExtractorDataTypeId.MP4ART_Video:
                                          if (_timeCodeExtractorCodecManagerIIDataOject.FileTypeID == 18)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.XDCAM_Sub;
                                          }
                                          else if (_timeCodeExtractorCodecManagerIIDataOject.FileTypeID == 19)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.P2Proxy;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg4;
                                          }
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    // HDV data is reported with the XDCAM HD codec and rate 0.
                                    case TimeCodeExtractorDataTypeId.HDV_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.XDCAM_HD;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    // DNxHD low: the VideoFormat from the format block picks the
                                    // rate. PAL_unknown, PAL_HD_720p and PAL_HD_1080i give 120,
                                    // any other value 145. For example tcsystem25 with HD1080i
                                    // gives PAL_HD_1080i and 120, while tcsystem30_DROP gives 145.
                                    // If the format block was skipped, the test sees the starting
                                    // VideoFormat.
                                    case TimeCodeExtractorDataTypeId.DNxHD_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHDLo;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          if (l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 120;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 145;
                                          }
                                          break;
                                    // DNxHD 8-bit high uses 185 for the PAL formats and 220
                                    // otherwise; ProRes HQ and DNxHD 10-bit below use the same two
                                    // figures.
                                    case TimeCodeExtractorDataTypeId.DNxHDHigh_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_8b_HI;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          if (l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 185;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 220;
                                          }
                                          break;
                                    // FileTypeID 57 selects XDCAM HD EX; every other container
                                    // gives generic MPEG-2. Rate is 0 either way.
                                    case TimeCodeExtractorDataTypeId.MPEG2_Video:
                                          if (_timeCodeExtractorCodecManagerIIDataOject.FileTypeID == 57)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.XDCAM_HD_EX;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2;
                                          }
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    // VideoFormat here is the raw input code, not the common
                                    // field. Codes above 5 give I-field and codes of 5 or less
                                    // give I-frame; the frame data type below uses the same test,
                                    // so the data type itself does not decide between the two.
                                    case TimeCodeExtractorDataTypeId.MPEGField_Video:
                                          if (_timeCodeExtractorCodecManagerIIDataOject.VideoFormat > 5)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2_I_Field;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MPeg2_I_Frame;
                                          }
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    case TimeCodeExtractorDataTypeId.MPEGFrame_Video:
                                          if (_timeCodeExtractorCodecManagerIIDataOject.VideoFormat > 5)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2_I_Field;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MPeg2_I_Frame;
                                          }
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    // Standard ProRes uses 120 for the PAL formats and 145
                                    // otherwise. Both fall in the 110 to 150 band that GetFromXt
                                    // and GetFromXtConfig map back to ProRes SQ.
                                    case TimeCodeExtractorDataTypeId.ProRes_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_SQ;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          if (l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 120;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 145;
                                          }
                                          break;
                                    // ProRes HQ uses 185 or 220; both lie above 150, the band
                                    // GetFromXt and GetFromXtConfig read as HQ.
                                    case TimeCodeExtractorDataTypeId.ProResHigh_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_HQ;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          if (l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 185;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 220;
                                          }
                                          break;
                                    // Low-resolution MJPEG, rate 0; usable on NL and decodable
                                    // like full MJPEG.
                                    case TimeCodeExtractorDataTypeId.MjpegLowRes_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg_LoRes;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    // AVC-Intra data types without a suffix give AVC_INTRA at 100;
                                    // the _50 types further down give AVC_INTRA_50 at 50. The 720p
                                    // and 1080i forms share codec and rate.
                                    case TimeCodeExtractorDataTypeId.AVC_I_720P_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 100;
                                          break;
                                    case TimeCodeExtractorDataTypeId.AVC_I_1080i_Video:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 100;
                                          break;
                                    // MPEG-1 and H.264 have no fixed rate here and get 0.
                                    case TimeCodeExtractorDataTypeId.Mpeg1:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg1;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    case TimeCodeExtractorDataTypeId.H264:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.H_264;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 0;
                                          break;
                                    // ProRes LT uses 85 for the PAL formats and 102 otherwise,
                                    // both below the 110 threshold that GetFromXt and
                                    // GetFromXtConfig use to recognise LT from a rate.
                                    case TimeCodeExtractorDataTypeId.PRORES_LT:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.PRORES_422_LT;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          if (l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 85;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 102;
                                          }
                                          break;
                                    // DNxHD 10-bit uses the same PAL-dependent 185 or 220 as the
                                    // 8-bit high variant; only the codec value differs.
                                    case TimeCodeExtractorDataTypeId.DNXHD_10BIT_HIGH:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_10b_HI;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          if (l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p || l_ipDirectorCodecManagerIIDataOject.VideoFormat == CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i)
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 185;
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 220;
                                          }
                                          break;
                                    case TimeCodeExtractorDataTypeId.AVC_I_720P_Video_50:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA_50;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 50;
                                          break;
                                    case TimeCodeExtractorDataTypeId.AVC_I_1080i_Video_50:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA_50;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          l_ipDirectorCodecManagerIIDataOject.VideoBitRate = 50;
                                          break;
                              }
                        }
                        #endregion
                        #region VideoWrapper / SupportedOnNL
                        // Runs after the codec block and overwrites SupportedOnNL for nearly every
                        // file type, so the container, not the codec, has the last word. For
                        // example DNxHD data in a DNxHDVideo_File ends with SupportedOnNL false
                        // although the codec block set true. An undefined FileTypeID keeps the
                        // codec block's value and leaves VideoWrapper at default.
                        if (Enum.IsDefined(typeof(TimeCodeExtractorFileTypeId), _timeCodeExtractorCodecManagerIIDataOject.FileTypeID))
                        {
                              switch ((TimeCodeExtractorFileTypeId)_timeCodeExtractorCodecManagerIIDataOject.FileTypeID)
                              {
                                    // Audio-only containers are reported as audio files and marked
                                    // unusable on NL.
                                    case TimeCodeExtractorFileTypeId.WAVE_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AudioFile;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    // Both transport-stream sizes map to one wrapper, and both
                                    // program-stream versions to another; all four are usable on
                                    // NL.
                                    case TimeCodeExtractorFileTypeId.TS_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TransportStream;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.TS204_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TransportStream;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.PSMPEG1_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.ProgramStream;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.PSMPEG2_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.ProgramStream;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    // Elementary video files have no wrapper value and are
                                    // unusable on NL; PES video below is reported as Unknown.
                                    case TimeCodeExtractorFileTypeId.ESVideo_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.N_A;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.ESAudio_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AudioFile;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.ESAC3_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AudioFile;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.PESVideo_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.PESAudio_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AudioFile;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    // MJPEG files map to the TORBETOR MXF wrapper, as do the EVS
                                    // and TORBETOR-named file types further down.
                                    case TimeCodeExtractorFileTypeId.MJPEG_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    // IMX, IMX proxy, Sony DV and HD XDCAM files are all reported
                                    // as OP1a XDCAM and usable on NL.
                                    case TimeCodeExtractorFileTypeId.IMX_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_XDCAM;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    // P2 video gets the P2 OP-Atom wrapper but is marked unusable
                                    // on NL, whereas P2 proxy files further down map to MP4 and
                                    // are usable.
                                    case TimeCodeExtractorFileTypeId.P2Video_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.P2_MXF_OPATOM;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.P2Audio_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AudioFile;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.RawDV_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.DV_DIF;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.SDI_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.IMXProxy_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_XDCAM;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.P2Proxy_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.MP4;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.SonyDV_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_XDCAM;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    // AVI and QuickTime files of unknown content are unusable on
                                    // NL; those whose type names a recognised codec are usable.
                                    case TimeCodeExtractorFileTypeId.AVIUnknown_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AVI;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.AVIDV_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AVI;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QTUnknown_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Movie;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QTDV_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Movie;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QTJPG_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Movie;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.MXFMPEGES_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.ElementaryStream;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.MXFMPEGAudioES_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AudioFile;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.HDXDCAM_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_XDCAM;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QTIMX_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Movie;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.EVSIMX_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.AVIIMX_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AVI;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QTDVHD_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Movie;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.DNxHDVideo_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.EVSDNxHD_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QTDNxHD_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Movie;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    // Link and FTP entries have no container of their own, so they
                                    // get Unknown and are unusable on NL.
                                    case TimeCodeExtractorFileTypeId.XT_Link:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.XT_XmlLink:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.EVSMPEGfield_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.AVIMatroxHD_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AVI;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.XT_Ftp:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QTProRes_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Movie;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.TORBETORProRes_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.XT_FtpLink:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    // OP-Atom video maps to the Braveren OP-Atom wrapper and is
                                    // usable; OP-Atom audio is reported as an audio file.
                                    case TimeCodeExtractorFileTypeId.OPAtom_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Braveren_MXF_OPAtom;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.OPAtomAudio_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AudioFile;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    // SMPTE OP1a variants (DVCPRO HD, DVCPRO 50, DNxHD, AVC-Intra,
                                    // MPEG-4, IMX) all share the OP1a SMPTE wrapper and are usable
                                    // on NL.
                                    case TimeCodeExtractorFileTypeId.OP1ADVCPHD_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_SMPTE;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.AAF_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                                          break;
                                    case TimeCodeExtractorFileTypeId.TORBETOR_MultiStream:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.ElementaryStream;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    // These two TORBETOR types set DecodingSupported rather than
                                    // SupportedOnNL, so SupportedOnNL keeps whatever the codec
                                    // block set.
                                    case TimeCodeExtractorFileTypeId.EVSMPEGHD_File:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.TORBETOR_DVC_PRO:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                          break;
                                    // All QuickTime reference variants share one wrapper and are
                                    // usable on NL, whatever the codec in the name.
                                    case TimeCodeExtractorFileTypeId.QT_Ref_DV:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Reference;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QT_Ref_IMX:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Reference;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QT_Ref_DVCPro_HD:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Reference;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QT_Ref_DNxHD:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Reference;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QT_Ref_ProRes:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Reference;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.MP4:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.MP4;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.DVCPRO_50_OP1A_SMPTE:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_SMPTE;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.DNXHD_OP1A_SMPTE:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_SMPTE;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.TORBETOR_MXF_AVC_I:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QT_MOV_AVC_I:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Movie;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.OP1A_SMPTE_AVC_I:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_SMPTE;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.QT_REF_AVC_I:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Reference;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.MXF_OP1A_MPEG4:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_SMPTE;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                                    case TimeCodeExtractorFileTypeId.MXF_OP1A_IMX:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_SMPTE;
                                          l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                          break;
                              }
                        }
                        #endregion
                        #region AspectRatio
                        // Unlike the TORBETOR MXF mapping, an undefined aspect ratio here becomes N_A
                        // explicitly.
                        if (Enum.IsDefined(typeof(TimeCodeExtractorAspectRatio), _timeCodeExtractorCodecManagerIIDataOject.AspectRatio))
                        {
                              switch ((TimeCodeExtractorAspectRatio)_timeCodeExtractorCodecManagerIIDataOject.AspectRatio)
                              {
                                    case TimeCodeExtractorAspectRatio.aspectratioUNDEFINED:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.N_A;
                                          break;
                                    case TimeCodeExtractorAspectRatio.aspectratio1_1:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_1_1;
                                          break;
                                    // The single 4:3 value maps to letterbox; this source never
                                    // yields the 4:3 crop variant.
                                    case TimeCodeExtractorAspectRatio.aspectratio4_3:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_4_3_Letter_Box;
                                          break;
                                    case TimeCodeExtractorAspectRatio.aspectratio16_9:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_16_9;
                                          break;
                                    case TimeCodeExtractorAspectRatio.aspectratio221_1:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_221_1;
                                          break;
                              }
                        }
                        #endregion
                        #endregion
                  }
                  catch (Exception exception)
                  {
                        // Logs and falls through to return the partly filled object; the method
                        // never throws.
                        Log.CLog.Log.AddException(s_LogType, exception);
                  }
                  return l_ipDirectorCodecManagerIIDataOject;
            }
            /// <summary>
            /// Builds the common description from an XT clip record whose fields expose IsNull and
            /// Value. Unlike the other TORBETOR and time-code paths, it raises no WasChanged flag.
            /// Blocks run as aspect, rate, video mode, audio, codec, Mode from rate, formats from
            /// Mode, frequency from format, then 3D; the later blocks read fields the earlier ones
            /// wrote.
            /// </summary>
            public static IpDirectorCodecManagerIIDataOject GetFromXt(XtCodecManagerIIDataOject _xtCodecManagerIIDataOject)
            {
                  IpDirectorCodecManagerIIDataOject l_ipDirectorCodecManagerIIDataOject = new IpDirectorCodecManagerIIDataOject();
                  try
                  {
                        #region l_ipDirectorCodecManagerIIDataOject
                        // A null clip skips every block, so the result is a fresh object holding
                        // only the common type's defaults.
                        if (_xtCodecManagerIIDataOject.Clip != null)
                        {
                              #region AspectRatio
                              // Null or out-of-range aspect values keep the default; Crop here
                              // yields the 4:3 crop variant, which the MXF and time-code paths
                              // never produce.
                              if (!_xtCodecManagerIIDataOject.Clip.AspectRatio.IsNull && Enum.IsDefined(typeof(CIPRemoteConstants.LsmClipAspectRatio), _xtCodecManagerIIDataOject.Clip.AspectRatio.Value))
                              {
                                    switch ((CIPRemoteConstants.LsmClipAspectRatio)_xtCodecManagerIIDataOject.Clip.AspectRatio.Value)
                                    {
                                          case CIPRemoteConstants.LsmClipAspectRatio.LetterBox:
                                                l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_4_3_Letter_Box;
                                                break;
                                          case CIPRemoteConstants.LsmClipAspectRatio.LZ16_9:
                                                l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_16_9;
                                                break;
                                          case CIPRemoteConstants.LsmClipAspectRatio.SQ1_1:
                                                l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_1_1;
                                                break;
                                          case CIPRemoteConstants.LsmClipAspectRatio.Wide:
                                                l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_221_1;
                                                break;
                                          case CIPRemoteConstants.LsmClipAspectRatio.Crop:
                                                l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_4_3_CROP;
                                                break;
                                    }
                              }
                              #endregion
                              #region VideoBitRate
                              // The compression rate becomes the bit rate, and later steers both
                              // the DNxHD and ProRes splits and the Mode test. A null rate leaves
                              // VideoBitRate at its default.
                              if (!_xtCodecManagerIIDataOject.Clip.VideoCompressionRate.IsNull)
                              {
                                    l_ipDirectorCodecManagerIIDataOject.VideoBitRate = _xtCodecManagerIIDataOject.Clip.VideoCompressionRate.Value;
                              }
                              #endregion
                              #region VideoMode
                              // Channel-count type maps to video mode; a value outside the three
                              // listed types leaves VideoMode at default.
                              if (!(_xtCodecManagerIIDataOject.Clip.NbChannelAV).IsNull)
                              {
                                    switch (_xtCodecManagerIIDataOject.Clip.NbChannelAV.Value)
                                    {
                                          case CIPRemoteConstants.AssetItemSLSMType.Simple:
                                                l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_Standard;
                                                break;
                                          case CIPRemoteConstants.AssetItemSLSMType.DUAL:
                                                l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_SLMS_2x;
                                                break;
                                          case CIPRemoteConstants.AssetItemSLSMType.TRIPLE:
                                                l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_SLSM_3x;
                                                break;
                                    }
                              }
                              #endregion
                              #region AudioType
                              // Null or out-of-range audio types keep the default; each listed
                              // type maps one-to-one.
                              if (!_xtCodecManagerIIDataOject.Clip.AudioType.IsNull && Enum.IsDefined(typeof(CIPRemoteConstants.LsmClipAudioType), _xtCodecManagerIIDataOject.Clip.AudioType.Value))
                              {
                                    switch ((CIPRemoteConstants.LsmClipAudioType)_xtCodecManagerIIDataOject.Clip.AudioType.Value)
                                    {
                                          case CIPRemoteConstants.LsmClipAudioType._16Mono:
                                                l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType._16_Mono;
                                                break;
                                          case CIPRemoteConstants.LsmClipAudioType._8Mono:
                                                l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType._8_Mono;
                                                break;
                                          case CIPRemoteConstants.LsmClipAudioType.DualStereo:
                                                l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Dual_Stereo;
                                                break;
                                          case CIPRemoteConstants.LsmClipAudioType.Mono:
                                                l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Mono;
                                                break;
                                          case CIPRemoteConstants.LsmClipAudioType.NoAudio:
                                                l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.No_Audio;
                                                break;
                                          case CIPRemoteConstants.LsmClipAudioType.Stereo:
                                                l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Stereo;
                                                break;
                                    }
                              }
                              #endregion
                              #region VideoCodec
                              // Compression type codes 0 to 10 select the codec. Every listed code
                              // sets the wrapper to None, since a clip record names no container,
                              // and marks the clip usable on NL; only ProRes is marked not
                              // decodable. Codes outside 0 to 10 leave codec, wrapper and both
                              // flags at default.
                              if (!_xtCodecManagerIIDataOject.Clip.VideoCompressionType.IsNull)
                              {
                                    switch (_xtCodecManagerIIDataOject.Clip.VideoCompressionType.Value)
                                    {
                                          #region TORBETOR Video
                                          case 0:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPegTORBETOR;
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                          #endregion
                                          #region MJPEG
                                          case 1:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg;
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                          #endregion
                                          #region MPEG2 I Field
                                          case 2:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2_I_Field;
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                          #endregion
                                          #region IMX
                                          // Code 3 is split by the clip's format: any HD LSM
                                          // value, 720p or 1080i in PAL or either NTSC family,
                                          // gives I-frame MPEG-2, and SD or unknown gives IMX.
                                          case 3:
                                                if (_xtCodecManagerIIDataOject.Clip.VideoFormat.Value == (int)CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_1080i || _xtCodecManagerIIDataOject.Clip.VideoFormat.Value == (int)CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_720p || _xtCodecManagerIIDataOject.Clip.VideoFormat.Value == (int)CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_1080i || _xtCodecManagerIIDataOject.Clip.VideoFormat.Value == (int)CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_720p || _xtCodecManagerIIDataOject.Clip.VideoFormat.Value == (int)CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i || _xtCodecManagerIIDataOject.Clip.VideoFormat.Value == (int)CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MPeg2_I_Frame;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.IMX;
                                                }
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                          #endregion
                                          #region DNxHD
                                          // DNxHD is split by rate: 145 or less gives the low
                                          // variant, above that the 10-bit flag picks 10-bit or
                                          // 8-bit high. For example rate 120 gives DNxHDLo, and
                                          // rate 220 with IsDNxHD10b false gives DNxHD_8b_HI.
                                          case 4:
                                                if (_xtCodecManagerIIDataOject.Clip.VideoCompressionRate.Value <= 145)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHDLo;
                                                }
                                                else
                                                {
                                                      if (_xtCodecManagerIIDataOject.Clip.IsDNxHD10b.Value)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_10b_HI;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_8b_HI;
                                                      }
                                                }
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                          #endregion
                                          #region ProRes
                                          // ProRes has three rate bands: below 110 LT, 110 to 150
                                          // SQ, above 150 HQ. For example 102 gives LT, 145 gives
                                          // SQ and 185 gives HQ. These bands contain the rates
                                          // GetFromTimeCodeExtractor assigns to each ProRes
                                          // flavour.
                                          case 5:
                                                if (_xtCodecManagerIIDataOject.Clip.VideoCompressionRate.Value <= 150)
                                                {
                                                      if (_xtCodecManagerIIDataOject.Clip.VideoCompressionRate.Value < 110)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.PRORES_422_LT;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_SQ;
                                                      }
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_HQ;
                                                }
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = false;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                          #endregion
                                          #region DVCPro_HD
                                          // Codes 6 and 7 both give DVCPRO HD.
                                          case 6:
                                          case 7:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_HD;
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                          #endregion
                                          #region DVCPro_50
                                          case 8:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_50;
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                          #endregion
                                          #region AVC_Intra
                                          case 9:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA;
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                          #endregion
                                          // Code 10 gives the same AVC-Intra codec as code 9;
                                          // neither produces AVC_INTRA_50.
                                          case 10:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA;
                                                l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.None;
                                                l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                                                l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                                                break;
                                    }
                              }
                              #endregion
                              #region Mode
                              // A nonzero rate of 15 or less marks a subsampled clip and replaces
                              // whatever codec the block above chose with low-resolution MJPEG.
                              // Zero is treated as no rate and gives Simple. For example rate 10
                              // gives Subsampled and MJPeg_LoRes, while rate 0 or 50 gives Simple
                              // and keeps the codec.
                              if (l_ipDirectorCodecManagerIIDataOject.VideoBitRate <= 15 && l_ipDirectorCodecManagerIIDataOject.VideoBitRate != 0)
                              {
                                    l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Subsampled;
                                    l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg_LoRes;
                              }
                              else
                              {
                                    l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                              }
                              #endregion
                              #region VideoFormat / IpdVideoFormat
                              // Format mapping reads Mode for the SD cases, so it must follow the
                              // Mode block; null or out-of-range formats leave both format fields
                              // at default.
                              if (!_xtCodecManagerIIDataOject.Clip.VideoFormat.IsNull && Enum.IsDefined(typeof(CIPRemoteConstants.LsmClipVideoFormat), _xtCodecManagerIIDataOject.Clip.VideoFormat.Value))
                              {
                                    switch ((CIPRemoteConstants.LsmClipVideoFormat)_xtCodecManagerIIDataOject.Clip.VideoFormat.Value)
                                    {
                                          case CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_1080i:
                                                l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_1080i;
                                                // A dual-stream 1080i clip that is not 3D is
                                                // reported as 1080p; a dual-stream 3D clip stays
                                                // 1080i. VideoFormat keeps the 1080i LSM value in
                                                // both cases.
                                                if (_xtCodecManagerIIDataOject.Clip.DualStream.Value && !_xtCodecManagerIIDataOject.Clip.Is3D.Value)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080p;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080i;
                                                }
                                                break;
                                          case CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_720p:
                                                l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_720p;
                                                l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_720p;
                                                break;
                                          case CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_SD_525i:
                                                l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                // SD drop-frame clips become the proxy format when
                                                // the Mode block found a low rate; for example rate
                                                // 10 gives NTSC_Drop_Frame_Proxy, rate 50 gives
                                                // NTSC_Drop_Frame_SD_525i.
                                                if (l_ipDirectorCodecManagerIIDataOject.Mode == CIPRemoteConstants.Mode.Subsampled)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_Proxy;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                }
                                                break;
                                          case CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_1080i:
                                                l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_1080i;
                                                if (_xtCodecManagerIIDataOject.Clip.DualStream.Value && !_xtCodecManagerIIDataOject.Clip.Is3D.Value)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080p;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080i;
                                                }
                                                break;
                                          case CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_720p:
                                                l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_720p;
                                                l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_720p;
                                                break;
                                          case CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_SD_525i:
                                                l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                if (l_ipDirectorCodecManagerIIDataOject.Mode == CIPRemoteConstants.Mode.Subsampled)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_Proxy;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                }
                                                break;
                                          case CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i:
                                                l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i;
                                                if (_xtCodecManagerIIDataOject.Clip.DualStream.Value && !_xtCodecManagerIIDataOject.Clip.Is3D.Value)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_1080p;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_1080i;
                                                }
                                                break;
                                          case CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p:
                                                l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p;
                                                l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_720p;
                                                break;
                                          // PAL_unknown is the LSM value used for PAL SD, so it
                                          // maps to 625i or, in subsampled mode, to the PAL proxy.
                                          case CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown:
                                                l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                if (l_ipDirectorCodecManagerIIDataOject.Mode == CIPRemoteConstants.Mode.Subsampled)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_Proxy;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_SD_625i;
                                                }
                                                break;
                                    }
                              }
                              #endregion
                              #region VideoFrequency
                              // Frequency follows IpdVideoFormat: PAL progressive gives 50 and PAL
                              // interlaced or proxy 25, non-drop progressive 60 and interlaced 30,
                              // drop-frame progressive 59.94 and interlaced 29.97. For example a
                              // dual-stream PAL 1080 clip read as PAL_HD_1080p gets 50 fps. A
                              // format not listed, such as N_A, leaves the frequency at default.
                              switch (l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat)
                              {
                                    case IpDirectorVideoFormat.PAL_HD_1080p:
                                    case IpDirectorVideoFormat.PAL_HD_720p:
                                    case IpDirectorVideoFormat.PAL_progressive_unknown:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_50_fps;
                                          break;
                                    case IpDirectorVideoFormat.PAL_HD_1080i:
                                    case IpDirectorVideoFormat.PAL_interlaced_unknown:
                                    case IpDirectorVideoFormat.PAL_Proxy:
                                    case IpDirectorVideoFormat.PAL_SD_625i:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_25_fps;
                                          break;
                                    case IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080p:
                                    case IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_720p:
                                    case IpDirectorVideoFormat.NTSC_No_Drop_Frame_progressive_unknown:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_60_fps;
                                          break;
                                    case IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080i:
                                    case IpDirectorVideoFormat.NTSC_No_Drop_Frame_interlaced_unknown:
                                    case IpDirectorVideoFormat.NTSC_No_Drop_Frame_Proxy:
                                    case IpDirectorVideoFormat.NTSC_No_Drop_Frame_SD_525i:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_30_fps;
                                          break;
                                    case IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080p:
                                    case IpDirectorVideoFormat.NTSC_Drop_Frame_HD_720p:
                                    case IpDirectorVideoFormat.NTSC_Drop_Frame_progressive_unknown:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_59_94_fps;
                                          break;
                                    case IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080i:
                                    case IpDirectorVideoFormat.NTSC_Drop_Frame_interlaced_unknown:
                                    case IpDirectorVideoFormat.NTSC_Drop_Frame_Proxy:
                                    case IpDirectorVideoFormat.NTSC_Drop_Frame_SD_525i:
                                          l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_29_97_fps;
                                          break;
                              }
                              #endregion
                              #region Is3D
                              // Is3D is copied only when present; a null flag leaves the default.
                              if (!_xtCodecManagerIIDataOject.Clip.Is3D.IsNull)
                              {
                                    if (_xtCodecManagerIIDataOject.Clip.Is3D.Value)
                                    {
                                          l_ipDirectorCodecManagerIIDataOject.Is3D = true;
                                    }
                                    else
                                    {
                                          l_ipDirectorCodecManagerIIDataOject.Is3D = false;
                                    }
                              }
                              #endregion
                        }
                        #endregion
                  }
                  catch (Exception exception)
                  {
                        // Logs and returns whatever was filled before the failure.
                        Log.CLog.Log.AddException(s_LogType, exception);
                  }
                  return l_ipDirectorCodecManagerIIDataOject;
            }
            /// <summary>
            /// Builds the common description from TORBETOR XML descriptor fields. SupportedOnNL needs
            /// both a codec that allows it and a wrapper marked interlaced; these are gathered in
            /// locals and combined after both switches. All WasChanged flags are set first, and
            /// failures are logged with the partial result returned.
            /// </summary>
            public static IpDirectorCodecManagerIIDataOject GetFromTorbetorXml(TorbetorXmlCodecManagerIIDataOject _torbetorXmlCodecManagerIIDataOject)
            {
                  IpDirectorCodecManagerIIDataOject l_ipDirectorCodecManagerIIDataOject = new IpDirectorCodecManagerIIDataOject();
                  // Resolution class implied by the codec, starting at N_A. The codec block sets
                  // it; the Mode and format blocks read it, and LoRes is what makes them pick
                  // Subsampled and the proxy formats.
                  TorbetorXmlResolution l_torbetorXmlResolution = TorbetorXmlResolution.N_A;
                  // Container half of the NL support test, set by the wrapper block; stays false
                  // if the file format is out of range and not the special value handled there.
                  Boolean l_torbetorXmlInterlaced = false;
                  // Decoding support decided by the codec alone and copied to the output after the
                  // wrapper block.
                  Boolean l_responseDecodingSupported = false;
                  // Codec half of the NL support test, combined with the container half after the
                  // wrapper block.
                  Boolean l_SupportedOnNL = false;
                  try
                  {
                        #region l_ipDirectorCodecManagerIIDataOject
                        #region Set WasChanged to true
                        // Flags are raised first so a caller applies every field, even those left
                        // at defaults by out-of-range input or by a failure partway through.
                        l_ipDirectorCodecManagerIIDataOject.AspectRatioWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.IpdVideoFormatWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoFormatWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoBitRateWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoCodecWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoWrapperWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoFrequencyWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.VideoModeWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.AudioTypeWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.SupportedOnNLWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.DecodingSupportedWasChanged = true;
                        l_ipDirectorCodecManagerIIDataOject.ModeWasChanged = true;
                        #endregion
                        #region VideoCodec
                        // An out-of-range codec leaves VideoCodec at default and all three locals
                        // at their starting values, so the clip ends not supported on NL, not
                        // decodable and, through the N_A class, in Simple mode.
                        if (Enum.IsDefined(typeof(TorbetorXmlVideoCodec), _torbetorXmlCodecManagerIIDataOject.VideoCodec))
                        {
                              switch ((TorbetorXmlVideoCodec)_torbetorXmlCodecManagerIIDataOject.VideoCodec)
                              {
                                    #region SD MJPEG
                                    // Each case names the codec, its two support halves and its
                                    // resolution class. For example SD_MJPEG_SD gives MJPeg, both
                                    // halves true and class SD.
                                    case TorbetorXmlVideoCodec.SD_MJPEG_SD:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                          break;
                                    #endregion
                                    #region SD IMX
                                    case TorbetorXmlVideoCodec.SD_IMX_30:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.IMX;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                          break;
                                    case TorbetorXmlVideoCodec.SD_IMX_40:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.IMX;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                          break;
                                    case TorbetorXmlVideoCodec.SD_IMX_50:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.IMX;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                          break;
                                    #endregion
                                    #region HD MJPEG
                                    // Both the 4-band and the 8MB-block 4-band HD MJPEG map to the
                                    // TORBETOR MJPEG codec; 1-band HD MJPEG maps to plain MJPEG.
                                    case TorbetorXmlVideoCodec.HD_MJPEG_4_bandes:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPegTORBETOR;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_MJPEG_1_bandes:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    #endregion
                                    #region SD-LOWRES MJPEG
                                    // Low-res MJPEG is class LoRes, which later gives Subsampled
                                    // mode and a proxy format.
                                    case TorbetorXmlVideoCodec.SD_LOWRES_MJPEG:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg_LoRes;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.LoRes;
                                          break;
                                    #endregion
                                    #region HD DNxHD
                                    case TorbetorXmlVideoCodec.HD_Braveren_DNxHD_8_b_low:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHDLo;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_Braveren_DNxHD_8_b_high:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_8b_HI;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_Braveren_DNxHD_10_b:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_10b_HI;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    #endregion
                                    #region MPEG2 I FIELD
                                    case TorbetorXmlVideoCodec.SD_MPEG2_I_Field:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2_I_Field;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_MPEG2_I_Field:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2_I_Field;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    #endregion
                                    #region HD MJPEG 4 bandes blocs de 8MB
                                    case TorbetorXmlVideoCodec.HD_MJPEG_4_bandes_blocs_de_8MB:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPegTORBETOR;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    #endregion
                                    #region HD ProRes
                                    // ProRes is usable on NL but not decodable; XDCAM HD and HD EX
                                    // further down are the same.
                                    case TorbetorXmlVideoCodec.HD_ProRes_422_SQ:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_SQ;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = false;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_ProRes_422_HQ:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_HQ;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = false;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_ProRes_422_LT:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.PRORES_422_LT;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = false;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    #endregion
                                    #region DVCPro
                                    case TorbetorXmlVideoCodec.SD_DV_25:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DV_25;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                          break;
                                    case TorbetorXmlVideoCodec.SD_DVCPRO_25:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_25;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                          break;
                                    case TorbetorXmlVideoCodec.SD_DVCPRO_50:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_50;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_DVCPRO_HD:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_HD;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    #endregion
                                    #region AVC Intra
                                    case TorbetorXmlVideoCodec.HD_AVC_Intra_50:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA_50;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_AVC_Intra:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    #endregion
                                    case TorbetorXmlVideoCodec.HD_XDCAM:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.XDCAM_HD;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = false;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_XDCAM_EX:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.XDCAM_HD_EX;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = false;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    // MPEG-1 is class LoRes, so it too ends as Subsampled with a
                                    // proxy format.
                                    case TorbetorXmlVideoCodec.SD_MPEG1:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg1;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.LoRes;
                                          break;
                                    case TorbetorXmlVideoCodec.SD_MPEG2:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_MPEG2:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    // Windows Media is the only listed codec besides Unknown that
                                    // fails both support halves.
                                    case TorbetorXmlVideoCodec.SD_WM:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Windows_Media;
                                          l_SupportedOnNL = false;
                                          l_responseDecodingSupported = false;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.LoRes;
                                          break;
                                    case TorbetorXmlVideoCodec.XDCAM_Sub:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.XDCAM_Sub;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.LoRes;
                                          break;
                                    case TorbetorXmlVideoCodec.P2_Proxy:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.P2Proxy;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.LoRes;
                                          break;
                                    case TorbetorXmlVideoCodec.HD_MPEG2_I_Frame:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MPeg2_I_Frame;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                          break;
                                    // H.264 takes its class from VideoStd, cast without an enum
                                    // check: SD standards give SD, HD standards HD, PROXY LoRes.
                                    // Any other value leaves the class at N_A, which later behaves
                                    // like SD: Simple mode and a non-proxy SD format.
                                    case TorbetorXmlVideoCodec.H_264:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.H_264;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          switch ((TorbetorXmlVideoStd)_torbetorXmlCodecManagerIIDataOject.VideoStd)
                                          {
                                                case TorbetorXmlVideoStd.SD_525:
                                                      l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                                      break;
                                                case TorbetorXmlVideoStd.SD_625:
                                                      l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                                      break;
                                                case TorbetorXmlVideoStd.HD_720:
                                                      l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                                      break;
                                                case TorbetorXmlVideoStd.HD_1080:
                                                      l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                                      break;
                                                case TorbetorXmlVideoStd.PROXY:
                                                      l_torbetorXmlResolution = TorbetorXmlResolution.LoRes;
                                                      break;
                                          }
                                          break;
                                    // MPEG-4 is class LoRes, like the XDCAM and P2 proxies above.
                                    case TorbetorXmlVideoCodec.Mpeg4:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg4;
                                          l_SupportedOnNL = true;
                                          l_responseDecodingSupported = true;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.LoRes;
                                          break;
                                    case TorbetorXmlVideoCodec.Unknown:
                                          l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Unknown;
                                          l_SupportedOnNL = false;
                                          l_responseDecodingSupported = false;
                                          l_torbetorXmlResolution = TorbetorXmlResolution.Unknown;
                                          break;
                              }
                        }
                        #endregion
                        #region VideoWrapper / SupportedOnNL 
                        // Every wrapper also sets l_torbetorXmlInterlaced. Only CleanEdit_REF, MXF_P2,
                        // WAVE and Unknown clear it, which makes clips in those containers
                        // unsupported on NL whatever the codec.
                        if (Enum.IsDefined(typeof(TorbetorXmlFileFormat), _torbetorXmlCodecManagerIIDataOject.FileFormat))
                        {
                              switch ((TorbetorXmlFileFormat)_torbetorXmlCodecManagerIIDataOject.FileFormat)
                              {
                                    case TorbetorXmlFileFormat.TORBETOR_MXF_refer_to_Value_5_2MB:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.MXF_OP1a_XDCAM:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_XDCAM;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.QuickTime_Movie:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Movie;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.QuickTime_Reference:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.QuickTime_Reference;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.TORBETOR_MXF_2MB_Multicam_8_4_compatible:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.CleanEdit_REF:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.CleanEdit_REF;
                                          l_torbetorXmlInterlaced = false;
                                          break;
                                    case TorbetorXmlFileFormat.TORBETOR_MXF_8MB_BAVD_Mult_9_and_later:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.TORBETOR_MXF_2MB_BAVD_Mult_9_and_later:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TORBETOR_MXF;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.OP_Atom:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Braveren_MXF_OPAtom;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.AVI:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.AVI;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.MXF_OP1A:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.OP1a_SMPTE;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.RAW:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.DV_DIF;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.DV_DIF:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.DV_DIF;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.MXF_P2:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.MXF_P2;
                                          l_torbetorXmlInterlaced = false;
                                          break;
                                    case TorbetorXmlFileFormat.PROGRAM_STREAM:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.ProgramStream;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.TRANSPORT_STREAM:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.TransportStream;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.MPG_ElementaryStream:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.ElementaryStream;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.MP4:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.MP4;
                                          l_torbetorXmlInterlaced = true;
                                          break;
                                    case TorbetorXmlFileFormat.WAVE:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.WAVE;
                                          l_torbetorXmlInterlaced = false;
                                          break;
                                    case TorbetorXmlFileFormat.Unknown:
                                          l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                          l_torbetorXmlInterlaced = false;
                                          break;
                              }
                        }
                        else
                        {
                              // A FileFormat of -1 lies outside the enum but is handled: the
                              // wrapper becomes Unknown and, unlike the named Unknown member, the
                              // container half is set, so NL support then rests on the codec
                              // alone. Any other out-of-range value leaves the wrapper at default
                              // and the container half false.
                              if (_torbetorXmlCodecManagerIIDataOject.FileFormat == -1)
                              {
                                    l_ipDirectorCodecManagerIIDataOject.VideoWrapper = IpDirectorVideoWrapper.Unknown;
                                    l_torbetorXmlInterlaced = true;
                              }
                        }
                        // SupportedOnNL is true only when both the codec and the wrapper allow it.
                        // For example, MJPEG in TORBETOR MXF is true, while MJPEG in WAVE is false.
                        if (l_torbetorXmlInterlaced && l_SupportedOnNL == true)
                        {
                              l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = true;
                        }
                        else
                        {
                              l_ipDirectorCodecManagerIIDataOject.SupportedOnNL = false;
                        }
                        #endregion
                        #region DecodingSupported
                        // DecodingSupported depends only on the codec; the container plays no
                        // part, so a decodable codec in a WAVE wrapper is still marked decodable.
                        if (l_responseDecodingSupported)
                        {
                              l_ipDirectorCodecManagerIIDataOject.DecodingSupported = true;
                        }
                        else
                        {
                              l_ipDirectorCodecManagerIIDataOject.DecodingSupported = false;
                        }
                        #endregion
                        #region Mode
                        // The local only ever holds named members, so this check passes and Mode
                        // is written: Subsampled for LoRes, Simple for every other class,
                        // including N_A from an out-of-range codec.
                        if (Enum.IsDefined(typeof(TorbetorXmlResolution), l_torbetorXmlResolution))
                        {
                              switch (l_torbetorXmlResolution)
                              {
                                    case TorbetorXmlResolution.LoRes:
                                          l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Subsampled;
                                          break;
                                    case TorbetorXmlResolution.SD:
                                          l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                          break;
                                    case TorbetorXmlResolution.HD:
                                          l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                          break;
                                    case TorbetorXmlResolution.Unknown:
                                          l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                          break;
                                    case TorbetorXmlResolution.N_A:
                                          l_ipDirectorCodecManagerIIDataOject.Mode = CIPRemoteConstants.Mode.Simple;
                                          break;
                              }
                        }
                        #endregion
                        #region VideoFormat / IpdVideoFormat / VideoFrequency
                        // This depends on l_torbetorXmlResolution from the codec block: LoRes picks the
                        // Proxy format in the SD and default branches.
                        if (Enum.IsDefined(typeof(TorbetorXmlTcSystem), _torbetorXmlCodecManagerIIDataOject.TcSystem) && Enum.IsDefined(typeof(TorbetorXmlVideoStd), _torbetorXmlCodecManagerIIDataOject.VideoStd))
                        {
                              // TcSystem and VideoStd must both be named members; otherwise
                              // VideoFormat and IpdVideoFormat keep their defaults.
                              switch ((TorbetorXmlTcSystem)_torbetorXmlCodecManagerIIDataOject.TcSystem)
                              {
                                    case TorbetorXmlTcSystem.PAL:
                                          switch ((TorbetorXmlVideoStd)_torbetorXmlCodecManagerIIDataOject.VideoStd)
                                          {
                                                case TorbetorXmlVideoStd.HD_720:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_720p;
                                                      break;
                                                case TorbetorXmlVideoStd.HD_1080:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i;
                                                      // Interlaced picks 1080i, false picks 1080p, while
                                                      // the LSM field stays the 1080i value either way.
                                                      if (_torbetorXmlCodecManagerIIDataOject.Interlaced)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_1080i;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_HD_1080p;
                                                      }
                                                      break;
                                                // SD_525 under PAL, SD_625 and PROXY all take this
                                                // SD branch with LSM PAL_unknown. For example PAL
                                                // with VideoStd PROXY and codec SD_LOWRES_MJPEG
                                                // gives PAL_Proxy; the same with SD_MJPEG_SD gives
                                                // PAL_SD_625i.
                                                case TorbetorXmlVideoStd.SD_525:
                                                default:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.PAL_unknown;
                                                      if (l_torbetorXmlResolution == TorbetorXmlResolution.LoRes)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_Proxy;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.PAL_SD_625i;
                                                      }
                                                      break;
                                          }
                                          break;
                                    // NTSC here means drop-frame; NTSC_no_drop below gives the
                                    // non-drop values. Both treat SD_525 and SD_625 alike as
                                    // 525-line SD.
                                    case TorbetorXmlTcSystem.NTSC:
                                          switch ((TorbetorXmlVideoStd)_torbetorXmlCodecManagerIIDataOject.VideoStd)
                                          {
                                                case TorbetorXmlVideoStd.HD_720:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_720p;
                                                      break;
                                                case TorbetorXmlVideoStd.HD_1080:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_HD_1080i;
                                                      if (_torbetorXmlCodecManagerIIDataOject.Interlaced)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080i;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080p;
                                                      }
                                                      break;
                                                case TorbetorXmlVideoStd.SD_525:
                                                case TorbetorXmlVideoStd.SD_625:
                                                default:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      if (l_torbetorXmlResolution == TorbetorXmlResolution.LoRes)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_Proxy;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_Drop_Frame_SD_525i;
                                                      }
                                                      break;
                                          }
                                          break;
                                    case TorbetorXmlTcSystem.NTSC_no_drop:
                                          switch ((TorbetorXmlVideoStd)_torbetorXmlCodecManagerIIDataOject.VideoStd)
                                          {
                                                case TorbetorXmlVideoStd.HD_720:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_720p;
                                                      l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_720p;
                                                      break;
                                                case TorbetorXmlVideoStd.HD_1080:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_HD_1080i;
                                                      if (_torbetorXmlCodecManagerIIDataOject.Interlaced)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080i;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080p;
                                                      }
                                                      break;
                                                case TorbetorXmlVideoStd.SD_525:
                                                case TorbetorXmlVideoStd.SD_625:
                                                default:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoFormat = CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      if (l_torbetorXmlResolution == TorbetorXmlResolution.LoRes)
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_Proxy;
                                                      }
                                                      else
                                                      {
                                                            l_ipDirectorCodecManagerIIDataOject.IpdVideoFormat = IpDirectorVideoFormat.NTSC_No_Drop_Frame_SD_525i;
                                                      }
                                                      break;
                                          }
                                          break;
                              }
                        }
                        #endregion
                        #region AudioType
                        // The number of mono tracks picks the layout: 0, 1, 2, 4, 8 and 16 are
                        // recognised, and any other count, such as 3 or 6, gives N_A.
                        // SetToTorbetorXml writes exactly these counts back.
                        switch (_torbetorXmlCodecManagerIIDataOject.NbAudioMonos)
                        {
                              case 0:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.No_Audio;
                                    break;
                              case 1:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Mono;
                                    break;
                              case 2:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Stereo;
                                    break;
                              case 4:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Dual_Stereo;
                                    break;
                              case 8:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType._8_Mono;
                                    break;
                              case 16:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType._16_Mono;
                                    break;
                              default:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.N_A;
                                    break;
                        }
                        #endregion
                        #region AspectRatio
                        // Codes 1 to 4 map to aspect ratios; any other code leaves AspectRatio at
                        // the common type's default. The 4:3 code maps to letterbox, never crop.
                        switch (_torbetorXmlCodecManagerIIDataOject.VideoAspectRatio)
                        {
                              case 1:
                                    l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_1_1;
                                    break;
                              case 2:
                                    l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_4_3_Letter_Box;
                                    break;
                              case 3:
                                    l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_16_9;
                                    break;
                              case 4:
                                    l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_221_1;
                                    break;
                        }
                        #endregion
                        #region VideoBitRate
                        // Bit rate is copied as-is; SetToTorbetorXml writes it back through a byte
                        // cast.
                        l_ipDirectorCodecManagerIIDataOject.VideoBitRate = _torbetorXmlCodecManagerIIDataOject.VideoBitrate;
                        #endregion
                        #region VideoMode
                        // NbVideo 1, 2 and 3 give standard, 2x and 3x modes; 0 and larger counts
                        // fall back to Standard.
                        switch (_torbetorXmlCodecManagerIIDataOject.NbVideo)
                        {
                              case 1:
                                    l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_Standard;
                                    break;
                              case 2:
                                    l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_SLMS_2x;
                                    break;
                              case 3:
                                    l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_SLSM_3x;
                                    break;
                              default:
                                    l_ipDirectorCodecManagerIIDataOject.VideoMode = IpDirectorVideoMode.Mode_Standard;
                                    break;
                        }
                        // VideoType 2 marks 3D. SetToTorbetorXml writes 1 for progressive, which this
                        // method reads as not 3D.
                        if (_torbetorXmlCodecManagerIIDataOject.VideoType == 2)
                        {
                              l_ipDirectorCodecManagerIIDataOject.Is3D = true;
                        }
                        else
                        {
                              l_ipDirectorCodecManagerIIDataOject.Is3D = false;
                        }
                        #endregion
                        #region VideoFrequency
                        // VideoSystem codes 1 to 8 are frame rates in ascending order, the reverse
                        // of the TorbetorXmlVideoSystem values written by SetToTorbetorXml. Any other code
                        // becomes N_A. This runs after the format block, and the frequency is
                        // never derived from the format here.
                        switch (_torbetorXmlCodecManagerIIDataOject.VideoSystem)
                        {
                              case 1:
                                    l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_23_976_fps;
                                    break;
                              case 2:
                                    l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_24_fps;
                                    break;
                              case 3:
                                    l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_25_fps;
                                    break;
                              case 4:
                                    l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_29_97_fps;
                                    break;
                              case 5:
                                    l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_30_fps;
                                    break;
                              case 6:
                                    l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_50_fps;
                                    break;
                              case 7:
                                    l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_59_94_fps;
                                    break;
                              case 8:
                                    l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.Freq_60_fps;
                                    break;
                              default:
                                    l_ipDirectorCodecManagerIIDataOject.VideoFrequency = IpDirectorVideoFrequency.N_A;
                                    break;
                        }
                        #endregion
                        #endregion
                  }
                  catch (Exception exception)
                  {
                        // Logs and returns the partly filled object.
                        Log.CLog.Log.AddException(s_LogType, exception);
                  }
                  return l_ipDirectorCodecManagerIIDataOject;
            }
            /// <summary>
            /// Builds the common description from XT server configuration values that pack several
            /// sub-fields into one integer. Each value is split with BitConverter.GetBytes and
            /// single bytes are tested; on a little-endian machine index 0 is the lowest byte. It
            /// fills Resolution and XTConfigVideoStd, which the other Get methods leave alone, and
            /// raises no WasChanged flag.
            /// </summary>
            public static IpDirectorCodecManagerIIDataOject GetFromXtConfig(XtConfigCodecManagerIIDataOject _xtConfigCodecManagerIIDataOject)
            {
                  IpDirectorCodecManagerIIDataOject l_ipDirectorCodecManagerIIDataOject = new IpDirectorCodecManagerIIDataOject();
                  try
                  {
                        #region l_ipDirectorCodecManagerIIDataOject
                        // Video-standard bytes used below: index 1 selects PAL (1) or NTSC (2 or
                        // 3), index 2 the aspect ratio, index 3 the frame size, where 1 is treated
                        // as SD and 2 to 4 as HD.
                        Byte[] l_bytes = BitConverter.GetBytes(_xtConfigCodecManagerIIDataOject.XtConfigInfo.XTServerVideoStandard.Value);
                        #region AspectRatio
                        // Byte 2 must be a named aspect-ratio member; only LZ16_9, Crop and
                        // LetterBox are mapped, and any other named value writes nothing.
                        if (Enum.IsDefined(typeof(CIPRemoteConstants.XtConfigVideoStandardAspectRatio), (int)l_bytes[2]))
                        {
                              switch ((CIPRemoteConstants.XtConfigVideoStandardAspectRatio)l_bytes[2])
                              {
                                    case CIPRemoteConstants.XtConfigVideoStandardAspectRatio.LZ16_9:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_16_9;
                                          break;
                                    case CIPRemoteConstants.XtConfigVideoStandardAspectRatio.Crop:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_4_3_CROP;
                                          break;
                                    case CIPRemoteConstants.XtConfigVideoStandardAspectRatio.LetterBox:
                                          l_ipDirectorCodecManagerIIDataOject.AspectRatio = IpDirectorAspectRatio.AR_4_3_Letter_Box;
                                          break;
                              }
                        }
                        #endregion
                        #region VideoBitRate
                        // The bit rate is read before the codec block because the ProRes case
                        // chooses its variant from it.
                        if (!_xtConfigCodecManagerIIDataOject.XtConfigInfo.BitRate.IsNull)
                        {
                              l_ipDirectorCodecManagerIIDataOject.VideoBitRate = _xtConfigCodecManagerIIDataOject.XtConfigInfo.BitRate.Value;
                        }
                        #endregion
                        // Codec-type bytes: index 3 picks the codec family and index 2 a variant.
                        // Some families replace l_bytes with the video-standard bytes to read the
                        // frame size, so after the switch l_bytes may hold either set; the next
                        // block reloads the standard.
                        l_bytes = BitConverter.GetBytes(_xtConfigCodecManagerIIDataOject.XtConfigInfo.CodecType.Value);
                        #region VideoCodec
                        switch (l_bytes[3])
                        {
                              #region MJPEG
                              case 0:
                                    // MJPEG variant 0 takes its resolution from the frame size: 1
                                    // gives SD MJPEG, 2 to 4 give TORBETOR MJPEG in HD. Variant 1
                                    // is low-res MJPEG. For example codec bytes with index 3 and 2
                                    // both 0, and standard byte 3 equal to 3, give MJPegTORBETOR
                                    // in HD.
                                    switch (l_bytes[2])
                                    {
                                          case 0:
                                                l_bytes = BitConverter.GetBytes(_xtConfigCodecManagerIIDataOject.XtConfigInfo.XTServerVideoStandard.Value);
                                                switch (l_bytes[3])
                                                {
                                                      case 1:
                                                            l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg;
                                                            l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.SD;
                                                            break;
                                                      case 2:
                                                      case 3:
                                                      case 4:
                                                            l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPegTORBETOR;
                                                            l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                            break;
                                                }
                                                break;
                                          case 1:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MJPeg_LoRes;
                                                l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.LoRes;
                                                break;
                                    }
                                    break;
                              #endregion
                              #region I-Field
                              // I-field variant 0 gives MPEG-2 I-field in SD or HD by frame size;
                              // any other variant leaves codec and resolution unset.
                              case 1:
                                    switch (l_bytes[2])
                                    {
                                          case 0:
                                                l_bytes = BitConverter.GetBytes(_xtConfigCodecManagerIIDataOject.XtConfigInfo.XTServerVideoStandard.Value);
                                                switch (l_bytes[3])
                                                {
                                                      case 1:
                                                            l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2_I_Field;
                                                            l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.SD;
                                                            break;
                                                      case 2:
                                                      case 3:
                                                      case 4:
                                                            l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2_I_Field;
                                                            l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                            break;
                                                }
                                          break;
                                    }                                                 
                                    break;
                              #endregion
                              #region MPEG2
                              // MPEG-2 is mapped only for frame sizes 2 and 4, both as HD I-field;
                              // sizes 1 and 3 leave codec and resolution unset.
                              case 2:
                                    l_bytes = BitConverter.GetBytes(_xtConfigCodecManagerIIDataOject.XtConfigInfo.XTServerVideoStandard.Value);
                                    switch (l_bytes[3])
                                    {
                                          case 2:
                                          case 4:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.Mpeg2_I_Field;
                                                l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                break;
                                    }
                                    break;
                              #endregion
                              #region IMX
                              // IMX gives IMX for frame size 1 in SD, and I-frame MPEG-2 in HD for
                              // sizes 2 and 4; size 3 leaves both unset.
                              case 3:
                                    l_bytes = BitConverter.GetBytes(_xtConfigCodecManagerIIDataOject.XtConfigInfo.XTServerVideoStandard.Value);
                                    switch (l_bytes[3])
                                    {
                                          case 1:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.IMX;
                                                l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.SD;
                                                break;
                                          case 2:
                                          case 4:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.MPeg2_I_Frame;
                                                l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                break;
                                    }
                                    break;
                              #endregion
                              #region DNxHD
                              // DNxHD variants 0, 1 and 2 give low, 8-bit high and 10-bit high,
                              // all HD; other variants write nothing.
                              case 4:
                                    switch (l_bytes[2])
                                    {
                                          case 0:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHDLo;
                                                l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                break;
                                          case 1:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_8b_HI;
                                                l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                break;
                                          case 2:
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DNxHD_10b_HI;
                                                l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                break;
                                    }
                                    break;
                              #endregion
                              #region ProRes
                              // With a bit rate present, ProRes uses the same bands as GetFromXt:
                              // below 110 LT, up to 150 SQ, above that HQ; for example 145 gives
                              // SQ. Without one, codec-type byte 2 decides: 0 SQ, 1 or 2 HQ.
                              // l_bytes still holds the codec bytes here, because this branch does
                              // not reload them.
                              case 5:
                                    if(!_xtConfigCodecManagerIIDataOject.XtConfigInfo.BitRate.IsNull)
                                    {
                                          if (l_ipDirectorCodecManagerIIDataOject.VideoBitRate <= 150)
                                          {
                                                if (l_ipDirectorCodecManagerIIDataOject.VideoBitRate < 110)
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.PRORES_422_LT;
                                                }
                                                else
                                                {
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_SQ;
                                                }
                                          }
                                          else
                                          {
                                                l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_HQ;
                                          }
                                          l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                    }
                                    else
                                    {
                                          switch (l_bytes[2])
                                          {
                                                case 0:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_SQ;
                                                      l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                      break;
                                                case 1:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_HQ;
                                                      l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                      break;
                                                case 2:
                                                      l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.ProRes_422_HQ;
                                                      l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                                      break;
                                          }
                                    }
                                    break;
                              #endregion
                              #region DVCPro_HD
                              // Codes 6 and 7 share DVCPRO HD; codes 9 and 10 share AVC-Intra. All
                              // of these are HD, while DVCPRO 50 is SD.
                              case 6:
                              case 7:
                                    l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_HD;
                                    l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                    break;
                              #endregion
                              #region DVCPro_50
                              case 8:
                                    l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.DVCPro_50;
                                    l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.SD;
                                    break;
                              #endregion
                              #region AVC Intra
                              case 9:
                                    l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA;
                                    l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                    break;
                                    #endregion
                      #region AVC Intra
                              case 10:
                                    l_ipDirectorCodecManagerIIDataOject.VideoCodec = IpDirectorVideoCodec.AVC_INTRA;
                                    l_ipDirectorCodecManagerIIDataOject.Resolution = IpDirectorResolution.HD;
                                    break;
                              #endregion
                        }
                        #endregion
                        // Reloaded because the codec branches may have left l_bytes holding the
                        // codec bytes rather than the standard.
                        l_bytes = BitConverter.GetBytes(_xtConfigCodecManagerIIDataOject.XtConfigInfo.XTServerVideoStandard.Value);
                        #region XTConfigVideoStd
                        // Byte 1 picks PAL (1) or NTSC (2 or 3), byte 3 the frame size. For
                        // example bytes 2 at index 1 and 4 at index 3 give NTSC_HD_1080p. Any
                        // other byte-1 value, or a frame size outside 1 to 4, leaves
                        // XTConfigVideoStd at default.
                        switch (l_bytes[1])
                        {
                              case 1:
                                    switch (l_bytes[3])
                                    {
                                          case 1:
                                                l_ipDirectorCodecManagerIIDataOject.XTConfigVideoStd = IpDirectorXTConfigVideoStd.PAL_SD_625i;
                                                break;
                                          case 2:
                                                l_ipDirectorCodecManagerIIDataOject.XTConfigVideoStd = IpDirectorXTConfigVideoStd.PAL_HD_720p;
                                                break;
                                          case 3:
                                                l_ipDirectorCodecManagerIIDataOject.XTConfigVideoStd = IpDirectorXTConfigVideoStd.PAL_HD_1080i;
                                                break;
                                          case 4:
                                                l_ipDirectorCodecManagerIIDataOject.XTConfigVideoStd = IpDirectorXTConfigVideoStd.PAL_HD_1080p;
                                                break;
                                    }
                                    break;
                              case 2:
                              case 3:
                                    switch (l_bytes[3])
                                    {
                                          case 1:
                                                l_ipDirectorCodecManagerIIDataOject.XTConfigVideoStd = IpDirectorXTConfigVideoStd.NTSC_SD_525i;
                                                break;
                                          case 2:
                                                l_ipDirectorCodecManagerIIDataOject.XTConfigVideoStd = IpDirectorXTConfigVideoStd.NTSC_HD_720p;
                                                break;
                                          case 3:
                                                l_ipDirectorCodecManagerIIDataOject.XTConfigVideoStd = IpDirectorXTConfigVideoStd.NTSC_HD_1080i;
                                                break;
                                          case 4:
                                                l_ipDirectorCodecManagerIIDataOject.XTConfigVideoStd = IpDirectorXTConfigVideoStd.NTSC_HD_1080p;
                                                break;
                                    }
                                    break;
                        }
                        #endregion
                        // Audio-mode byte 2 is the mono-track count; any count outside 1, 2, 4, 8
                        // and 16, including 0, gives No_Audio. GetFromTorbetorXml differs: there 0
                        // is No_Audio but an unlisted count gives N_A.
                        l_bytes = BitConverter.GetBytes(_xtConfigCodecManagerIIDataOject.XtConfigInfo.AudioMode.Value);
                        #region AudioType
                        switch (l_bytes[2])
                        {
                              case 4:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Dual_Stereo;
                                    break;
                              case 8:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType._8_Mono;
                                    break;
                              case 1:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Mono;
                                    break;
                              case 16:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType._16_Mono;
                                    break;
                              case 2:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.Stereo;
                                    break;
                              default:
                                    l_ipDirectorCodecManagerIIDataOject.AudioType = IpDirectorAudioType.No_Audio;
                                    break;
                        }
                        #endregion
                        l_bytes = BitConverter.GetBytes(_xtConfigCodecManagerIIDataOject.XtConfigInfo.AudioMode.Value);
                        #region AudioCodec
                        // Byte 3 is matched against exact values, so a value not listed, for
                        // instance one combining two of the listed bits, leaves AudioCodec at
                        // default.
                        switch (l_bytes[3])
                        {
                              case 0x40:
                                    l_ipDirectorCodecManagerIIDataOject.AudioCodec = IpDirectorAudioCodec.Aes;
                                    break;
                              case 0x00:
                                    l_ipDirectorCodecManagerIIDataOject.AudioCodec = IpDirectorAudioCodec.Analog;
                                    break;
                              case 0x08:
                                    l_ipDirectorCodecManagerIIDataOject.AudioCodec = IpDirectorAudioCodec.DolbyDigital;
                                    break;
                              case 0x10:
                                    l_ipDirectorCodecManagerIIDataOject.AudioCodec = IpDirectorAudioCodec.DolbyEmbedded;
                                    break;
                              case 0x80:
                                    l_ipDirectorCodecManagerIIDataOject.AudioCodec = IpDirectorAudioCodec.Embedded;
                                    break;
                        }
                        #endregion
                        #endregion
                  }
                  catch (Exception exception)
                  {
                        // Logs and returns the partial object; fields not yet reached keep their
                        // defaults.
                        Log.CLog.Log.AddException(s_LogType, exception);
                  }
                  return l_ipDirectorCodecManagerIIDataOject;
            }
            #endregion
            #region Set
            /// <summary>
            /// Converts the common description back into TORBETOR XML descriptor fields. Every output
            /// field is first given a default (PAL, 625-line, 25 fps, letterbox, unknown codec and
            /// container). Inputs at N_A or unmapped values therefore leave a complete descriptor
            /// rather than zeros. Failures are logged and the partly set descriptor is returned.
            /// </summary>
            public static TorbetorXmlCodecManagerIIDataOject SetToTorbetorXml(IpDirectorCodecManagerIIDataOject _IpDirectorCodecManagerIIDataOject)
            {
                  // Output descriptor; every field is given a default first and then overwritten
                  // by each switch that recognises its input.
                  TorbetorXmlCodecManagerIIDataOject l_torbetorXmlCodecManagerIIDataOject = new TorbetorXmlCodecManagerIIDataOject();
                  // Resolution class derived from IpdVideoFormat in the first pass; the codec
                  // switch reads it to choose SD, HD or LoRes variants.
                  TorbetorXmlResolution l_torbetorXmlResolution = TorbetorXmlResolution.N_A;
                  // 1 means interlaced. It starts at 1, so N_A and formats the first pass does not
                  // classify are written as interlaced.
                  int l_Interlaced = 1;
                  // Set only for the 1080p formats, where it leads to VideoType 1; 720p is
                  // progressive too but leaves this false and gets VideoType 0.
                  Boolean l_progressive = false;
                  try
                  {
                        l_torbetorXmlCodecManagerIIDataOject.VideoSystem = (int)TorbetorXmlVideoSystem.FQ_25;
                        l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.SD_625;
                        l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.PAL;
                        l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.Unknown;
                        l_torbetorXmlCodecManagerIIDataOject.VideoAspectRatio = (int)TorbetorXmlAspectRatio.LetterBox;
                        l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.Unknown;
                        l_torbetorXmlCodecManagerIIDataOject.NbAudioMonos = 0;
                        l_torbetorXmlCodecManagerIIDataOject.VideoBitrate = 0;
                        l_torbetorXmlCodecManagerIIDataOject.NbVideo = 0;
                        l_torbetorXmlCodecManagerIIDataOject.VideoType = 0;
                        l_torbetorXmlCodecManagerIIDataOject.Interlaced = false;
                        l_torbetorXmlCodecManagerIIDataOject.AudioCodec = 0;
                        // First pass over the format sets only the two locals and the class;
                        // TcSystem and VideoStd are written by the second pass below.
                        switch (_IpDirectorCodecManagerIIDataOject.IpdVideoFormat)
                        {
                              case IpDirectorVideoFormat.N_A:
                                    break;
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080i:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080i:
                              case IpDirectorVideoFormat.PAL_HD_1080i:
                                    l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                    l_Interlaced = 1;
                                    break;
                              // 720p is marked not interlaced yet not flagged progressive, so it
                              // is written with Interlaced false and VideoType 0.
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_HD_720p:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_720p:
                              case IpDirectorVideoFormat.PAL_HD_720p:
                                    l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                    l_Interlaced = 0;
                                    break;
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080p:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080p:
                              case IpDirectorVideoFormat.PAL_HD_1080p:
                                    l_torbetorXmlResolution = TorbetorXmlResolution.HD;
                                    l_Interlaced = 0;
                                    l_progressive = true;
                                    break;
                              // Proxy formats are class LoRes, so for example MJPeg in a proxy
                              // format matches neither SD nor HD in the codec switch and keeps the
                              // Unknown codec default.
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_Proxy:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_Proxy:
                              case IpDirectorVideoFormat.PAL_Proxy:
                                    l_torbetorXmlResolution = TorbetorXmlResolution.LoRes;
                                    l_Interlaced = 1;
                                    break;
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_SD_525i:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_SD_525i:
                              case IpDirectorVideoFormat.PAL_SD_625i:
                                    l_torbetorXmlResolution = TorbetorXmlResolution.SD;
                                    l_Interlaced = 1;
                                    break;
                              // Unknown-resolution formats give the Unknown class, so codecs whose
                              // choice depends on the class (MJPEG and the MPEG-2 variants) keep
                              // the Unknown default for them.
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_interlaced_unknown:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_interlaced_unknown:
                              case IpDirectorVideoFormat.PAL_interlaced_unknown:
                                    l_torbetorXmlResolution = TorbetorXmlResolution.Unknown;
                                    l_Interlaced = 1;
                                    break;
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_progressive_unknown:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_progressive_unknown:
                              case IpDirectorVideoFormat.PAL_progressive_unknown:
                                    l_torbetorXmlResolution = TorbetorXmlResolution.Unknown;
                                    l_Interlaced = 0;
                                    break;
                              default:
                                    l_torbetorXmlResolution = TorbetorXmlResolution.N_A;
                                    break;
                        }
                        // Frequency maps one-to-one onto VideoSystem; N_A keeps the FQ_25 default.
                        switch (_IpDirectorCodecManagerIIDataOject.VideoFrequency)
                        {
                              case IpDirectorVideoFrequency.Freq_23_976_fps:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoSystem = (int)TorbetorXmlVideoSystem.FQ_23_98;
                                    break;
                              case IpDirectorVideoFrequency.Freq_24_fps:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoSystem = (int)TorbetorXmlVideoSystem.FQ_24;
                                    break;
                              case IpDirectorVideoFrequency.Freq_25_fps:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoSystem = (int)TorbetorXmlVideoSystem.FQ_25;
                                    break;
                              case IpDirectorVideoFrequency.Freq_29_97_fps:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoSystem = (int)TorbetorXmlVideoSystem.FQ_29_97;
                                    break;
                              case IpDirectorVideoFrequency.Freq_30_fps:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoSystem = (int)TorbetorXmlVideoSystem.FQ_30;
                                    break;
                              case IpDirectorVideoFrequency.Freq_50_fps:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoSystem = (int)TorbetorXmlVideoSystem.FQ_50;
                                    break;
                              case IpDirectorVideoFrequency.Freq_59_94_fps:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoSystem = (int)TorbetorXmlVideoSystem.FQ_59_94;
                                    break;
                              case IpDirectorVideoFrequency.Freq_60_fps:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoSystem = (int)TorbetorXmlVideoSystem.FQ_60;
                                    break;
                              case IpDirectorVideoFrequency.N_A:
                                    break;
                              // 59.97 fps has no TORBETOR XML value, so the 25 fps default is kept.
                              case IpDirectorVideoFrequency.Freq_59_97_fps:
                                    break;
                        }
                        // Second pass: time-code system and line standard. Proxies are written
                        // with their SD standard, and 1080i and 1080p both write HD_1080, so the
                        // scan type survives only in Interlaced and VideoType. Unknown-resolution
                        // formats keep the PAL and SD_625 defaults, even for the NTSC families.
                        switch (_IpDirectorCodecManagerIIDataOject.IpdVideoFormat)
                        {
                              case IpDirectorVideoFormat.N_A:
                                    break;
                              case IpDirectorVideoFormat.PAL_Proxy:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.PAL;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.SD_625;
                                    break;
                              case IpDirectorVideoFormat.PAL_SD_625i:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.PAL;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.SD_625;
                                    break;
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_SD_525i:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.NTSC;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.SD_525;
                                    break;
                              case IpDirectorVideoFormat.PAL_HD_720p:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.PAL;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.HD_720;
                                    break;
                              case IpDirectorVideoFormat.PAL_HD_1080i:
                              case IpDirectorVideoFormat.PAL_HD_1080p:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.PAL;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.HD_1080;
                                    break;
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_SD_525i:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.NTSC_no_drop;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.SD_525;
                                    break;
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_Proxy:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.NTSC;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.SD_525;
                                    break;
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_HD_720p:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.NTSC;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.HD_720;
                                    break;
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080i:
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080p:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.NTSC;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.HD_1080;
                                    break;
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_Proxy:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.NTSC_no_drop;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.SD_525;
                                    break;
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_720p:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.NTSC_no_drop;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.HD_720;
                                    break;
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080i:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080p:
                                    l_torbetorXmlCodecManagerIIDataOject.TcSystem = (int)TorbetorXmlTcSystem.NTSC_no_drop;
                                    l_torbetorXmlCodecManagerIIDataOject.VideoStd = (int)TorbetorXmlVideoStd.HD_1080;
                                    break;
                              case IpDirectorVideoFormat.PAL_interlaced_unknown:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_interlaced_unknown:
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_interlaced_unknown:
                              case IpDirectorVideoFormat.PAL_progressive_unknown:
                              case IpDirectorVideoFormat.NTSC_No_Drop_Frame_progressive_unknown:
                              case IpDirectorVideoFormat.NTSC_Drop_Frame_progressive_unknown:
                              default:
                                    break;
                        }
                        // Codec mapping. Several cases read l_torbetorXmlResolution from the first
                        // pass, so that pass must run before this one; codecs not listed write
                        // Unknown.
                        switch (_IpDirectorCodecManagerIIDataOject.VideoCodec)
                        {
                              case IpDirectorVideoCodec.N_A:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.Unknown;
                                    break;
                              case IpDirectorVideoCodec.AVC_INTRA_50:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_AVC_Intra_50;
                                    break;
                              case IpDirectorVideoCodec.AVC_INTRA:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_AVC_Intra;
                                    break;
                              case IpDirectorVideoCodec.DNxHD_8b_HI:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_Braveren_DNxHD_8_b_high;
                                    break;
                              case IpDirectorVideoCodec.DNxHDLo:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_Braveren_DNxHD_8_b_low;
                                    break;
                              case IpDirectorVideoCodec.DV_25:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_DV_25;
                                    break;
                              case IpDirectorVideoCodec.DVCPro_25:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_DVCPRO_25;
                                    break;
                              case IpDirectorVideoCodec.DVCPro_50:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_DVCPRO_50;
                                    break;
                              case IpDirectorVideoCodec.DVCPro_HD:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_DVCPRO_HD;
                                    break;
                              case IpDirectorVideoCodec.H_264:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.H_264;
                                    break;
                              // The IMX sub-type comes from the bit rate: 30 and 40 are matched
                              // exactly, and any other rate, such as 45 or 0, gives SD_IMX_50.
                              case IpDirectorVideoCodec.IMX:
                                    switch (_IpDirectorCodecManagerIIDataOject.VideoBitRate)
                                    {
                                          case 30:
                                                l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_IMX_30;
                                                break;
                                          case 40:
                                                l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_IMX_40;
                                                break;
                                          case 50:
                                          default:
                                                l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_IMX_50;
                                                break;
                                    }
                                    break;
                              // MJPEG is SD or 1-band HD by class; LoRes, Unknown and N_A keep the
                              // Unknown default.
                              case IpDirectorVideoCodec.MJPeg:
                                    if (l_torbetorXmlResolution == TorbetorXmlResolution.SD)
                                    {
                                          l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_MJPEG_SD;
                                    }
                                    else if (l_torbetorXmlResolution == TorbetorXmlResolution.HD)
                                    {
                                          l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_MJPEG_1_bandes;
                                    }
                                    break;
                              case IpDirectorVideoCodec.MJPegTORBETOR:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_MJPEG_4_bandes;
                                    break;
                              case IpDirectorVideoCodec.MJPeg_LoRes:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_LOWRES_MJPEG;
                                    break;
                              case IpDirectorVideoCodec.Mpeg1:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_MPEG1;
                                    break;
                              // Plain MPEG-2 is SD or HD by class, with a separate value for the
                              // LoRes class; Unknown and N_A keep the Unknown default.
                              case IpDirectorVideoCodec.Mpeg2:
                                    if (l_torbetorXmlResolution == TorbetorXmlResolution.SD)
                                    {
                                          l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_MPEG2;
                                    }
                                    else if (l_torbetorXmlResolution == TorbetorXmlResolution.HD)
                                    {
                                          l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_MPEG2;
                                    }
                                    else if (l_torbetorXmlResolution == TorbetorXmlResolution.LoRes)
                                    {
                                          l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_MPEG2_I_Frame;
                                    }
                                    break;
                              case IpDirectorVideoCodec.Mpeg2_I_Field:
                                    if (l_torbetorXmlResolution == TorbetorXmlResolution.SD)
                                    {
                                          l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_MPEG2_I_Field;
                                    }
                                    else if (l_torbetorXmlResolution == TorbetorXmlResolution.HD)
                                    {
                                          l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_MPEG2_I_Field;
                                    }
                                    break;
                              // I-frame MPEG-2 in SD is written as an IMX code chosen from the bit
                              // rate, the same way as IMX above; in HD it is HD I-frame, and other
                              // classes keep Unknown.
                              case IpDirectorVideoCodec.MPeg2_I_Frame:
                                    if (l_torbetorXmlResolution == TorbetorXmlResolution.SD)
                                    {
                                          switch (_IpDirectorCodecManagerIIDataOject.VideoBitRate)
                                          {
                                                case 30:
                                                      l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_IMX_30;
                                                      break;
                                                case 40:
                                                      l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_IMX_40;
                                                      break;
                                                case 50:
                                                default:
                                                      l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_IMX_50;
                                                      break;
                                          }
                                    }
                                    else if (l_torbetorXmlResolution == TorbetorXmlResolution.HD)
                                    {
                                          l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_MPEG2_I_Frame;
                                    }
                                    break;
                              case IpDirectorVideoCodec.XDCAM_Sub:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.XDCAM_Sub;
                                    break;
                              case IpDirectorVideoCodec.P2Proxy:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.P2_Proxy;
                                    break;
                              case IpDirectorVideoCodec.ProRes_422_HQ:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_ProRes_422_HQ;
                                    break;
                              case IpDirectorVideoCodec.ProRes_422_SQ:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_ProRes_422_SQ;
                                    break;
                              case IpDirectorVideoCodec.Windows_Media:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.SD_WM;
                                    break;
                              case IpDirectorVideoCodec.XDCAM_HD:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_XDCAM;
                                    break;
                              case IpDirectorVideoCodec.Mpeg4:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.Mpeg4;
                                    break;
                              case IpDirectorVideoCodec.DNxHD_10b_HI:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_Braveren_DNxHD_10_b;
                                    break;
                              case IpDirectorVideoCodec.PRORES_422_LT:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_ProRes_422_LT;
                                    break;
                              case IpDirectorVideoCodec.XDCAM_HD_EX:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.HD_XDCAM_EX;
                                    break;
                              default:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoCodec = (int)TorbetorXmlVideoCodec.Unknown;
                                    break;
                        }
                        // N_A and unlisted ratios, such as 4:3 crop, keep the letterbox default.
                        switch (_IpDirectorCodecManagerIIDataOject.AspectRatio)
                        {
                              case IpDirectorAspectRatio.AR_1_1:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoAspectRatio = (int)TorbetorXmlAspectRatio.SQ1_1;
                                    break;
                              case IpDirectorAspectRatio.AR_4_3_Letter_Box:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoAspectRatio = (int)TorbetorXmlAspectRatio.LetterBox;
                                    break;
                              case IpDirectorAspectRatio.AR_16_9:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoAspectRatio = (int)TorbetorXmlAspectRatio.LZ16_9;
                                    break;
                              case IpDirectorAspectRatio.AR_221_1:
                                    l_torbetorXmlCodecManagerIIDataOject.VideoAspectRatio = (int)TorbetorXmlAspectRatio.Wide;
                                    break;
                              case IpDirectorAspectRatio.N_A:
                                    break;
                        }
                        // Wrappers with no descriptor value, and those not listed such as WAVE,
                        // MXF_P2 and CleanEdit_REF, keep or are set to Unknown. TORBETOR MXF is always
                        // written as the first TORBETOR MXF variant.
                        switch (_IpDirectorCodecManagerIIDataOject.VideoWrapper)
                        {
                              case IpDirectorVideoWrapper.AudioFile:
                              case IpDirectorVideoWrapper.N_A:
                              case IpDirectorVideoWrapper.None:
                              case IpDirectorVideoWrapper.Unknown:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.Unknown;
                                    break;
                              case IpDirectorVideoWrapper.AVI:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.AVI;
                                    break;
                              case IpDirectorVideoWrapper.Braveren_MXF_OPAtom:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.OP_Atom;
                                    break;
                              case IpDirectorVideoWrapper.DV_DIF:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.DV_DIF;
                                    break;
                              case IpDirectorVideoWrapper.ElementaryStream:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.MPG_ElementaryStream;
                                    break;
                              case IpDirectorVideoWrapper.TORBETOR_MXF:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.TORBETOR_MXF_refer_to_Value_5_2MB;
                                    break;
                              case IpDirectorVideoWrapper.OP1a_XDCAM:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.MXF_OP1a_XDCAM;
                                    break;
                              case IpDirectorVideoWrapper.OP1a_SMPTE:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.MXF_OP1A;
                                    break;
                              case IpDirectorVideoWrapper.P2_MXF_OPATOM:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.MXF_P2;
                                    break;
                              case IpDirectorVideoWrapper.ProgramStream:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.PROGRAM_STREAM;
                                    break;
                              case IpDirectorVideoWrapper.QuickTime_Movie:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.QuickTime_Movie;
                                    break;
                              case IpDirectorVideoWrapper.QuickTime_Reference:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.QuickTime_Reference;
                                    break;
                              case IpDirectorVideoWrapper.TransportStream:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.TRANSPORT_STREAM;
                                    break;
                              case IpDirectorVideoWrapper.MP4:
                                    l_torbetorXmlCodecManagerIIDataOject.FileFormat = (int)TorbetorXmlFileFormat.MP4;
                                    break;
                        }
                        // The layout becomes the mono-track count that GetFromTorbetorXml reads
                        // back; N_A keeps 0, which reads back as No_Audio.
                        switch (_IpDirectorCodecManagerIIDataOject.AudioType)
                        {
                              case IpDirectorAudioType.No_Audio:
                                    l_torbetorXmlCodecManagerIIDataOject.NbAudioMonos = 0;
                                    break;
                              case IpDirectorAudioType.Mono:
                                    l_torbetorXmlCodecManagerIIDataOject.NbAudioMonos = 1;
                                    break;
                              case IpDirectorAudioType.Stereo:
                                    l_torbetorXmlCodecManagerIIDataOject.NbAudioMonos = 2;
                                    break;
                              case IpDirectorAudioType.Dual_Stereo:
                                    l_torbetorXmlCodecManagerIIDataOject.NbAudioMonos = 4;
                                    break;
                              case IpDirectorAudioType._8_Mono:
                                    l_torbetorXmlCodecManagerIIDataOject.NbAudioMonos = 8;
                                    break;
                              case IpDirectorAudioType._16_Mono:
                                    l_torbetorXmlCodecManagerIIDataOject.NbAudioMonos = 16;
                                    break;
                              case IpDirectorAudioType.N_A:
                                    break;
                        }
                        // The rate is narrowed to a byte. Under the default unchecked arithmetic
                        // only the low eight bits survive, so 300 becomes 44; in a build with
                        // overflow checking the cast throws, and the fields after it keep their
                        // defaults.
                        l_torbetorXmlCodecManagerIIDataOject.VideoBitrate = (Byte)_IpDirectorCodecManagerIIDataOject.VideoBitRate;
                        // Every mode other than the two multi-channel ones writes 1, so NbVideo
                        // never keeps its 0 default unless the cast above throws.
                        switch (_IpDirectorCodecManagerIIDataOject.VideoMode)
                        {
                              case IpDirectorVideoMode.N_A:
                              case IpDirectorVideoMode.Mode_Normal:
                              case IpDirectorVideoMode.Mode_Standard:
                              default:
                                    l_torbetorXmlCodecManagerIIDataOject.NbVideo = 1;
                                    break;
                              case IpDirectorVideoMode.Mode_SLMS_2x:
                                    l_torbetorXmlCodecManagerIIDataOject.NbVideo = 2;
                                    break;
                              case IpDirectorVideoMode.Mode_SLSM_3x:
                                    l_torbetorXmlCodecManagerIIDataOject.NbVideo = 3;
                                    break;
                        }
                        // 3D takes precedence over progressive. For example PAL_HD_1080p with Is3D
                        // false gives VideoType 1, the same with Is3D true gives 2, and
                        // PAL_HD_1080i or PAL_HD_720p gives 0.
                        if (_IpDirectorCodecManagerIIDataOject.Is3D)
                        {
                              l_torbetorXmlCodecManagerIIDataOject.VideoType = 2;
                        }
                        else if (l_progressive)
                        {
                              l_torbetorXmlCodecManagerIIDataOject.VideoType = 1;
                        }
                        else
                        {
                              l_torbetorXmlCodecManagerIIDataOject.VideoType = 0;
                        }
                        // Interlaced is rewritten from the local, so the false default set above
                        // only survives for 720p, 1080p and progressive-unknown formats.
                        l_torbetorXmlCodecManagerIIDataOject.Interlaced = l_Interlaced == 1;
                        // Only Dolby E writes 1; PCM and N_A write 0, and any other codec, such as
                        // Aes from XT configuration, keeps the 0 default.
                        switch (_IpDirectorCodecManagerIIDataOject.AudioCodec)
                        {
                              case IpDirectorAudioCodec.N_A:
                              case IpDirectorAudioCodec.PCM:
                                    l_torbetorXmlCodecManagerIIDataOject.AudioCodec = 0;
                                    break;
                              case IpDirectorAudioCodec.DOLBY_E:
                                    l_torbetorXmlCodecManagerIIDataOject.AudioCodec = 1;
                                    break;
                        }
                  }
                  catch (Exception exception)
                  {
                        // Logs and returns the descriptor as filled so far; fields not yet reached
                        // hold the defaults set at the top of the try.
                        Log.CLog.Log.AddException(s_LogType, exception);
                  }
                  return l_torbetorXmlCodecManagerIIDataOject;
            }
            #endregion
      }
}
