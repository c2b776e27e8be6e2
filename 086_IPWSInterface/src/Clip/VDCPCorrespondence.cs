/*
 * Converts enum values between the ws…_V01 types and the CodecManager and
 * RenlaNix.CIPRemoteConstants enums, and declares serializable data-contract classes for metadata
 * profiles, user fields, their values and a timeline. ClipCorrespondence and
 * MetadataCorrespondence each register value pairs in the shared EnumCorrespondence registry from
 * a static constructor. Each Get method then looks a value up in that registry, unboxes the
 * returned object to the target enum, or returns a fixed default when the lookup gives null.
 * Protected status is the one conversion that skips the registry and copies flag bits one by one.
 * A static constructor runs before the first static method of its class, so the pairs a class
 * registers are present before that class performs any lookup.
 */
using System;
using System.Collections.Generic;

using IPWSInterface.Clip;
using IPWSInterface.Metadata;

namespace IPWSInterface.Clip
{
    /// <summary>
    /// Holds only static members: a static constructor and sixteen conversion methods, one overload
    /// pair per concept (audio type, video codec, aspect ratio, video format, mode, asset type,
    /// SLSM type, protected status). The two overloads in a pair share a name and are chosen by
    /// argument type. Passing a value of an unrelated enum therefore fails to compile rather than
    /// doing a mismatched lookup.
    /// </summary>
    public class ClipCorrespondence
    {
        /// <summary>
        /// Runs once, before the first call to any static method here, so every pair below is
        /// registered before any conversion in this class. Each pair is registered once. The
        /// reverse overloads look up the same pairs using the other enum's value, and no second
        /// registration is made for them. A value missing from this list raises no error; its
        /// conversion ends at the method's default.
        /// </summary>
        static ClipCorrespondence()
        {
            // IpDirector Audio Type
          EnumCorrespondence.AddCorrespondence(wsClipAudioType_V01._16_Mono, CodecManager.IpDirectorAudioType._16_Mono);
          // Pairs come from these explicit calls, not from matching numeric values, so the two
          // enums do not need to number their members alike.
          EnumCorrespondence.AddCorrespondence(wsClipAudioType_V01._8_Mono, CodecManager.IpDirectorAudioType._8_Mono);
          EnumCorrespondence.AddCorrespondence(wsClipAudioType_V01.Dual_Stereo, CodecManager.IpDirectorAudioType.Dual_Stereo);
          EnumCorrespondence.AddCorrespondence(wsClipAudioType_V01.Mono, CodecManager.IpDirectorAudioType.Mono);
          EnumCorrespondence.AddCorrespondence(wsClipAudioType_V01.N_A, CodecManager.IpDirectorAudioType.N_A);
          EnumCorrespondence.AddCorrespondence(wsClipAudioType_V01.No_Audio, CodecManager.IpDirectorAudioType.No_Audio);
          EnumCorrespondence.AddCorrespondence(wsClipAudioType_V01.Stereo, CodecManager.IpDirectorAudioType.Stereo);

          // IpDirector Codec
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.AVC_INTRA, CodecManager.IpDirectorVideoCodec.AVC_INTRA);
          // Shows that pairing is set by this call and not by name: DNxHDHi on the ws side pairs
          // with DNxHD_8b_HI on the CodecManager side.
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.DNxHDHi, CodecManager.IpDirectorVideoCodec.DNxHD_8b_HI);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.DNxHDLo, CodecManager.IpDirectorVideoCodec.DNxHDLo);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.DV_25, CodecManager.IpDirectorVideoCodec.DV_25);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.DVCPro_25, CodecManager.IpDirectorVideoCodec.DVCPro_25);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.DVCPro_50, CodecManager.IpDirectorVideoCodec.DVCPro_50);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.DVCPro_HD, CodecManager.IpDirectorVideoCodec.DVCPro_HD);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.H_264, CodecManager.IpDirectorVideoCodec.H_264);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.IMX, CodecManager.IpDirectorVideoCodec.IMX);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.MJPeg, CodecManager.IpDirectorVideoCodec.MJPeg);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.MJPeg_LoRes, CodecManager.IpDirectorVideoCodec.MJPeg_LoRes);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.MJPegTORBETOR, CodecManager.IpDirectorVideoCodec.MJPegTORBETOR);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.Mpeg1, CodecManager.IpDirectorVideoCodec.Mpeg1);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.Mpeg2, CodecManager.IpDirectorVideoCodec.Mpeg2);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.Mpeg2_I_Field, CodecManager.IpDirectorVideoCodec.Mpeg2_I_Field);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.MPeg2_I_Frame, CodecManager.IpDirectorVideoCodec.MPeg2_I_Frame);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.Mpeg4, CodecManager.IpDirectorVideoCodec.Mpeg4);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.N_A, CodecManager.IpDirectorVideoCodec.N_A);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.P2Proxy, CodecManager.IpDirectorVideoCodec.P2Proxy);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.ProRes_422_HQ, CodecManager.IpDirectorVideoCodec.ProRes_422_HQ);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.ProRes_422_SQ, CodecManager.IpDirectorVideoCodec.ProRes_422_SQ);
          // Unknown and N_A are registered as separate pairs, so Unknown converts to Unknown. Only
          // a value with no pair falls back to N_A in the two codec methods.
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.Unknown, CodecManager.IpDirectorVideoCodec.Unknown);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.Windows_Media, CodecManager.IpDirectorVideoCodec.Windows_Media);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.XDCAM_HD, CodecManager.IpDirectorVideoCodec.XDCAM_HD);
          EnumCorrespondence.AddCorrespondence(wsClipVideoCodec_V01.XDCAM_Sub, CodecManager.IpDirectorVideoCodec.XDCAM_Sub);

          // IpDirector AspectRatio
          EnumCorrespondence.AddCorrespondence(wsClipAspectRatio_V01.AR_1_1, CodecManager.IpDirectorAspectRatio.AR_1_1);
          EnumCorrespondence.AddCorrespondence(wsClipAspectRatio_V01.AR_16_9, CodecManager.IpDirectorAspectRatio.AR_16_9);
          EnumCorrespondence.AddCorrespondence(wsClipAspectRatio_V01.AR_221_1, CodecManager.IpDirectorAspectRatio.AR_221_1);
          EnumCorrespondence.AddCorrespondence(wsClipAspectRatio_V01.AR_4_3_CROP, CodecManager.IpDirectorAspectRatio.AR_4_3_CROP);
          EnumCorrespondence.AddCorrespondence(wsClipAspectRatio_V01.AR_4_3_Letter_Box, CodecManager.IpDirectorAspectRatio.AR_4_3_Letter_Box);
          // N_A has its own pair. The ws-to-CodecManager aspect ratio method does not fall back to
          // N_A, though: it falls back to the zero value of the target enum.
          EnumCorrespondence.AddCorrespondence(wsClipAspectRatio_V01.N_A, CodecManager.IpDirectorAspectRatio.N_A);

          // IpDirector Video Format
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.N_A, CodecManager.IpDirectorVideoFormat.N_A);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_Drop_Frame_HD_1080i, CodecManager.IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080i);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_Drop_Frame_HD_1080p, CodecManager.IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080p);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_Drop_Frame_HD_720p, CodecManager.IpDirectorVideoFormat.NTSC_Drop_Frame_HD_720p);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_Drop_Frame_interlaced_unknown, CodecManager.IpDirectorVideoFormat.NTSC_Drop_Frame_interlaced_unknown);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_Drop_Frame_progressive_unknown, CodecManager.IpDirectorVideoFormat.NTSC_Drop_Frame_progressive_unknown);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_Drop_Frame_Proxy, CodecManager.IpDirectorVideoFormat.NTSC_Drop_Frame_Proxy);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_Drop_Frame_SD_525i, CodecManager.IpDirectorVideoFormat.NTSC_Drop_Frame_SD_525i);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_No_Drop_Frame_HD_1080i, CodecManager.IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080i);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_No_Drop_Frame_HD_1080p, CodecManager.IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080p);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_No_Drop_Frame_HD_720p, CodecManager.IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_720p);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_No_Drop_Frame_interlaced_unknown, CodecManager.IpDirectorVideoFormat.NTSC_No_Drop_Frame_interlaced_unknown);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_No_Drop_Frame_progressive_unknown, CodecManager.IpDirectorVideoFormat.NTSC_No_Drop_Frame_progressive_unknown);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_No_Drop_Frame_Proxy, CodecManager.IpDirectorVideoFormat.NTSC_No_Drop_Frame_Proxy);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.NTSC_No_Drop_Frame_SD_525i, CodecManager.IpDirectorVideoFormat.NTSC_No_Drop_Frame_SD_525i);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.PAL_HD_1080i, CodecManager.IpDirectorVideoFormat.PAL_HD_1080i);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.PAL_HD_1080p, CodecManager.IpDirectorVideoFormat.PAL_HD_1080p);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.PAL_HD_720p, CodecManager.IpDirectorVideoFormat.PAL_HD_720p);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.PAL_interlaced_unknown, CodecManager.IpDirectorVideoFormat.PAL_interlaced_unknown);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.PAL_progressive_unknown, CodecManager.IpDirectorVideoFormat.PAL_progressive_unknown);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.PAL_Proxy, CodecManager.IpDirectorVideoFormat.PAL_Proxy);
          EnumCorrespondence.AddCorrespondence(wsClipVideoFormat_V01.PAL_SD_625i, CodecManager.IpDirectorVideoFormat.PAL_SD_625i);

          // Lsm Mode
          EnumCorrespondence.AddCorrespondence(wsClipMode_V01.Hi, RenlaNix.CIPRemoteConstants.Mode.Hi);
          EnumCorrespondence.AddCorrespondence(wsClipMode_V01.Lo, RenlaNix.CIPRemoteConstants.Mode.Lo);
          EnumCorrespondence.AddCorrespondence(wsClipMode_V01.Mixed, RenlaNix.CIPRemoteConstants.Mode.Mixed);

          //Lsm Type
          EnumCorrespondence.AddCorrespondence(wsClipType_V01.File, RenlaNix.CIPRemoteConstants.AssetItemType.TYPE_FILE);
          EnumCorrespondence.AddCorrespondence(wsClipType_V01.Stream, RenlaNix.CIPRemoteConstants.AssetItemType.TYPE_STREAM);
          EnumCorrespondence.AddCorrespondence(wsClipType_V01.Xt, RenlaNix.CIPRemoteConstants.AssetItemType.TYPE_XT);

          //Lsm SLSMType
          EnumCorrespondence.AddCorrespondence(wsClipSLSMType_V01.Normal, RenlaNix.CIPRemoteConstants.AssetItemSLSMType.TYPE_ASSET_NORMAL);
          EnumCorrespondence.AddCorrespondence(wsClipSLSMType_V01.SLSM33, RenlaNix.CIPRemoteConstants.AssetItemSLSMType.TYPE_ASSET_SLSM_33);
          EnumCorrespondence.AddCorrespondence(wsClipSLSMType_V01.SLSM50, RenlaNix.CIPRemoteConstants.AssetItemSLSMType.TYPE_ASSET_SLSM_50);
        }
        /// <summary>
        /// Converti l'audioType de type CodecManager.IpDirectorAudioType en un type de wsClipAudioType_V01
        /// </summary>
        public static wsClipAudioType_V01 GetCorrespondenceClipAudioType(CodecManager.IpDirectorAudioType _ClipAudioType)
        {
          // Fallback for an input with no registered pair. The return type is a value type, so the
          // caller always gets a member value, never null.
          wsClipAudioType_V01 value = wsClipAudioType_V01.N_A;

          //Convert Clip Audio Type
          object noVal = EnumCorrespondence.GetCorrespondence(_ClipAudioType);

          // A null from the registry is read as "no pair" and leaves the fallback in place. A
          // non-null result is unboxed by the cast, which throws InvalidCastException unless the
          // boxed value is exactly wsClipAudioType_V01. Example: IpDirectorAudioType.Stereo looks
          // up the pair from the constructor and returns wsClipAudioType_V01.Stereo.
          if (noVal != null)
            value = (wsClipAudioType_V01)noVal;

          return value;
        }
        /// <summary>
        /// Converti l'audioType de type wsClipAudioType_V01 en un type de CodecManager.IpDirectorAudioType
        /// </summary>
        public static CodecManager.IpDirectorAudioType GetCorrespondenceClipAudioType(wsClipAudioType_V01 _ClipAudioType)
        {
          // Same scheme in the opposite direction, with IpDirectorAudioType.N_A returned when the
          // lookup gives null.
          CodecManager.IpDirectorAudioType value = CodecManager.IpDirectorAudioType.N_A;

          //Convert Clip Audio Type
          object noVal = EnumCorrespondence.GetCorrespondence(_ClipAudioType);

          // The cast unboxes to CodecManager.IpDirectorAudioType and throws if the registry
          // returned a boxed value of any other type.
          if (noVal != null)
            value = (CodecManager.IpDirectorAudioType)noVal;

          return value;
        }

        /// <summary>
        /// Converti de type CodecManager.IpDirectorVideoCodec en un type de wsClipVideoCodec_V01
        /// </summary>
        public static wsClipVideoCodec_V01 GetCorrespondenceClipVideoCodec(CodecManager.IpDirectorVideoCodec _ClipAudioType)
        {
          // N_A is returned for a codec that the registry does not pair. Unknown has its own pair
          // and maps through normally.
          wsClipVideoCodec_V01 value = wsClipVideoCodec_V01.N_A;

          //Convert Clip Video Codec
          object noVal = EnumCorrespondence.GetCorrespondence(_ClipAudioType);

          // Unboxes the looked-up object. The null check above keeps a missing pair from reaching
          // this cast.
          if (noVal != null)
            value = (wsClipVideoCodec_V01)noVal;

          return value;
        }
        /// <summary>
        /// Converti de type wsClipVideoCodec_V01 en un type de CodecManager.IpDirectorVideoCodec
        /// </summary>
        public static CodecManager.IpDirectorVideoCodec GetCorrespondenceClipVideoCodec(wsClipVideoCodec_V01 _ClipAudioType)
        {
          // Reverse codec conversion, with the same N_A fallback, so both directions agree on what
          // an unpaired codec becomes.
          CodecManager.IpDirectorVideoCodec value = CodecManager.IpDirectorVideoCodec.N_A;

          //Convert Clip Video Codec
          object noVal = EnumCorrespondence.GetCorrespondence(_ClipAudioType);

          if (noVal != null)
            value = (CodecManager.IpDirectorVideoCodec)noVal;

          return value;
        }

        /// <summary>
        /// Converti de type CodecManager.IpDirectorAspectRatio en un type de wsClipAspectRatio_V01
        /// </summary>
        public static wsClipAspectRatio_V01 GetCorrespondenceClipAspectRatio(CodecManager.IpDirectorAspectRatio _ClipAspectRatio)
        {
          // N_A fallback for an unpaired CodecManager aspect ratio.
          wsClipAspectRatio_V01 value = wsClipAspectRatio_V01.N_A;

          object noVal = EnumCorrespondence.GetCorrespondence(_ClipAspectRatio);

          if (noVal != null)
            value = (wsClipAspectRatio_V01)noVal;

          return value;
        }
        /// <summary>
        /// Converti de type wsClipAspectRatio_V01 en un type de CodecManager.IpDirectorAspectRatio
        /// </summary>
        public static CodecManager.IpDirectorAspectRatio GetCorrespondenceClipAspectRatio(wsClipAspectRatio_V01 _ClipAspectRatio)
        {
          // Unlike the other methods, this fallback is the enum's zero value rather than a named
          // member. For an unpaired input, the result is whatever 0 stands for in
          // CodecManager.IpDirectorAspectRatio.
          CodecManager.IpDirectorAspectRatio value = 0;

          // Looks up the ws aspect ratio in the pairs registered by the static constructor.
          // Example: AR_16_9 gives CodecManager.IpDirectorAspectRatio.AR_16_9.
          object noVal = EnumCorrespondence.GetCorrespondence(_ClipAspectRatio);

          if (noVal != null)
            value = (CodecManager.IpDirectorAspectRatio)noVal;

          return value;
        }

        /// <summary>
        /// Converti de type CodecManager.IpDirectorVideoFormat en un type de wsClipVideoFormat_V01
        /// </summary>
        public static wsClipVideoFormat_V01 GetCorrespondenceClipVideoFormat(CodecManager.IpDirectorVideoFormat _ClipVideoFormat)
        {
          // N_A fallback for an unpaired CodecManager video format.
          wsClipVideoFormat_V01 value = wsClipVideoFormat_V01.N_A;

          object noVal = EnumCorrespondence.GetCorrespondence(_ClipVideoFormat);

          if (noVal != null)
            value = (wsClipVideoFormat_V01)noVal;

          return value;
        }
        /// <summary>
        /// Converti de type wsClipVideoFormat_V01 en un type de CodecManager.IpDirectorVideoFormat
        /// </summary>
        public static CodecManager.IpDirectorVideoFormat GetCorrespondenceClipVideoFormat(wsClipVideoFormat_V01 _ClipVideoFormat)
        {
          // N_A fallback in the reverse direction too. Example: PAL_SD_625i looks up its pair and
          // returns the same-named CodecManager member.
          CodecManager.IpDirectorVideoFormat value = CodecManager.IpDirectorVideoFormat.N_A;

          object noVal = EnumCorrespondence.GetCorrespondence(_ClipVideoFormat);

          if (noVal != null)
            value = (CodecManager.IpDirectorVideoFormat)noVal;

          return value;
        }

        /// <summary>
        /// Converti de type RenlaNix.CIPRemoteConstants.Mode en un type de wsClipMode_V01
        /// </summary>
        public static wsClipMode_V01 GetCorrespondenceClipVideoMode(RenlaNix.CIPRemoteConstants.Mode _ClipMode)
        {
          // Mixed fallback. A missing pair and an input of Mode.Mixed both give
          // wsClipMode_V01.Mixed.
          wsClipMode_V01 value = wsClipMode_V01.Mixed;

          object noVal = EnumCorrespondence.GetCorrespondence(_ClipMode);

          if (noVal != null)
            value = (wsClipMode_V01)noVal;

          return value;
        }
        /// <summary>
        /// Converti de type wsClipMode_V01 en un type de RenlaNix.CIPRemoteConstants.Mode
        /// </summary>
        public static RenlaNix.CIPRemoteConstants.Mode GetCorrespondenceClipVideoMode(wsClipMode_V01 _ClipMode)
        {
          // Mixed is the fallback on this side as well, so the round trip for Hi, Lo and Mixed
          // returns the starting value.
          RenlaNix.CIPRemoteConstants.Mode value = RenlaNix.CIPRemoteConstants.Mode.Mixed;

          object noVal = EnumCorrespondence.GetCorrespondence(_ClipMode);

          if (noVal != null)
            value = (RenlaNix.CIPRemoteConstants.Mode)noVal;

          return value;
        }

        /// <summary>
        /// Converti de type RenlaNix.CIPRemoteConstants.AssetItemType en un type de wsClipType_V01
        /// </summary>
        public static wsClipType_V01 GetCorrespondenceClipType(RenlaNix.CIPRemoteConstants.AssetItemType _ClipType)
        {
          // Undefined fallback. Among the pairs registered above, Undefined appears on no line, so
          // from this method it can only come out as the fallback.
          wsClipType_V01 value = wsClipType_V01.Undefined;

          object noVal = EnumCorrespondence.GetCorrespondence(_ClipType);

          if (noVal != null)
            value = (wsClipType_V01)noVal;

          return value;
        }
        /// <summary>
        /// Converti de type wsClipType_V01 en un type de RenlaNix.CIPRemoteConstants.AssetItemType
        /// </summary>
        public static RenlaNix.CIPRemoteConstants.AssetItemType GetCorrespondenceClipType(wsClipType_V01 _ClipType)
        {
          // TYPE_XT fallback. Traced: wsClipType_V01.Undefined has no pair, the registry gives
          // null, the check fails, and TYPE_XT is returned, the same as for a real
          // wsClipType_V01.Xt.
          RenlaNix.CIPRemoteConstants.AssetItemType value = RenlaNix.CIPRemoteConstants.AssetItemType.TYPE_XT;

          object noVal = EnumCorrespondence.GetCorrespondence(_ClipType);

          if (noVal != null)
            value = (RenlaNix.CIPRemoteConstants.AssetItemType)noVal;

          return value;
        }

        /// <summary>
        /// Converti de type RenlaNix.CIPRemoteConstants.AssetItemSLSMType en un type de wsClipSLSMType_V01
        /// </summary>
        public static wsClipSLSMType_V01 GetCorrespondenceClipSLSMType(RenlaNix.CIPRemoteConstants.AssetItemSLSMType _ClipSLSMType)
        {
          // Undefined fallback for an AssetItemSLSMType with no pair.
          wsClipSLSMType_V01 value = wsClipSLSMType_V01.Undefined;

          object noVal = EnumCorrespondence.GetCorrespondence(_ClipSLSMType);

          if (noVal != null)
            value = (wsClipSLSMType_V01)noVal;

          return value;
        }
        /// <summary>
        /// Converti de type wsClipSLSMType_V01 en un type de RenlaNix.CIPRemoteConstants.AssetItemSLSMType
        /// </summary>
        public static RenlaNix.CIPRemoteConstants.AssetItemSLSMType GetCorrespondenceClipSLSMType(wsClipSLSMType_V01 _ClipSLSMType)
        {
          // TYPE_ASSET_NORMAL fallback, so an unpaired ws SLSM type such as Undefined converts to
          // the same value as Normal.
          RenlaNix.CIPRemoteConstants.AssetItemSLSMType value = RenlaNix.CIPRemoteConstants.AssetItemSLSMType.TYPE_ASSET_NORMAL;

          object noVal = EnumCorrespondence.GetCorrespondence(_ClipSLSMType);

          if (noVal != null)
            value = (RenlaNix.CIPRemoteConstants.AssetItemSLSMType)noVal;

          return value;
        }

        /// <summary>
        /// Converti de type RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus en un type de wsClipProtectedStatus_V01
        /// </summary>
        public static wsClipProtectedStatus_V01 GetCorrespondenceClipProtectedStatus(RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus _ClipProtectedStatus)
        {
          // Converts flags without using the registry. Each of eight flags is tested separately
          // and, if present, OR-ed into the result as the same-named ws flag. Example:
          // AvspProtected | VdcpProtected passes the first and seventh tests, so the result gains
          // ws AvspProtected and VdcpProtected. Bits outside these eight tests are not carried
          // over.
          wsClipProtectedStatus_V01 value = wsClipProtectedStatus_V01.NotProtected ;

          // The test (x & F) == F holds only when every bit of F is set in x. The tests do not
          // depend on each other, so their order does not change the result.
          if ((_ClipProtectedStatus & RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.AvspProtected) == RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.AvspProtected)
            value |= wsClipProtectedStatus_V01.AvspProtected;
          if ((_ClipProtectedStatus & RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.GBitProtected) == RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.GBitProtected)
            value |= wsClipProtectedStatus_V01.GBitProtected;
          if ((_ClipProtectedStatus & RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.IpdProtected) == RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.IpdProtected)
            value |= wsClipProtectedStatus_V01.IpdProtected;
          if ((_ClipProtectedStatus & RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.LsmProtected) == RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.LsmProtected)
            value |= wsClipProtectedStatus_V01.LsmProtected;
          if ((_ClipProtectedStatus & RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.OdeticsProtected) == RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.OdeticsProtected)
            value |= wsClipProtectedStatus_V01.OdeticsProtected;
          if ((_ClipProtectedStatus & RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.SonyDD35Protected) == RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.SonyDD35Protected)
            value |= wsClipProtectedStatus_V01.SonyDD35Protected;
          if ((_ClipProtectedStatus & RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.VdcpProtected) == RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.VdcpProtected)
            value |= wsClipProtectedStatus_V01.VdcpProtected;
          if ((_ClipProtectedStatus & RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.XFileProtected) == RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.XFileProtected)
            value |= wsClipProtectedStatus_V01.XFileProtected;

          // If no tested bit was set, the starting NotProtected value is returned unchanged.
          return value;
        }

        /// <summary>
        /// Converti de type wsClipProtectedStatus_V01 en un type de RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus
        /// </summary>
        public static RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus GetCorrespondenceClipProtectedStatus(wsClipProtectedStatus_V01 _ClipProtectedStatus)
        {
          // Mirror of the method above. Each of the same eight ws flags is tested and copied as
          // the RenlaNix flag of the same name, and bits outside these eight are dropped.
          RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus value = RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.NotProtected ;

          // Same whole-flag test as above: it holds only when every bit of the ws AvspProtected
          // value is present in the input.
          if ((_ClipProtectedStatus & wsClipProtectedStatus_V01.AvspProtected) == wsClipProtectedStatus_V01.AvspProtected)
            value |= RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.AvspProtected;
          if ((_ClipProtectedStatus & wsClipProtectedStatus_V01.GBitProtected) == wsClipProtectedStatus_V01.GBitProtected)
            value |= RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.GBitProtected;
          if ((_ClipProtectedStatus & wsClipProtectedStatus_V01.IpdProtected) == wsClipProtectedStatus_V01.IpdProtected)
            value |= RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.IpdProtected;
          if ((_ClipProtectedStatus & wsClipProtectedStatus_V01.LsmProtected) == wsClipProtectedStatus_V01.LsmProtected)
            value |= RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.LsmProtected;
          if ((_ClipProtectedStatus & wsClipProtectedStatus_V01.OdeticsProtected) == wsClipProtectedStatus_V01.OdeticsProtected)
            value |= RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.OdeticsProtected;
          if ((_ClipProtectedStatus & wsClipProtectedStatus_V01.SonyDD35Protected) == wsClipProtectedStatus_V01.SonyDD35Protected)
            value |= RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.SonyDD35Protected;
          if ((_ClipProtectedStatus & wsClipProtectedStatus_V01.VdcpProtected) == wsClipProtectedStatus_V01.VdcpProtected)
            value |= RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.VdcpProtected;
          if ((_ClipProtectedStatus & wsClipProtectedStatus_V01.XFileProtected) == wsClipProtectedStatus_V01.XFileProtected)
            value |= RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.XFileProtected;

          // Example: ws LsmProtected | XFileProtected passes only the fourth and eighth tests and
          // returns the RenlaNix LsmProtected | XFileProtected.
          return value;
        }
     }
}

namespace IPWSInterface.Metadata
{
  /// <summary>
  /// Carries a Header, a Type and a Value held as a string whatever the Type; nothing here checks
  /// Value against Type. When read by DataContractSerializer, which skips constructors and field
  /// initializers, a member missing from the data stays at its CLR default (null for strings), not
  /// String.Empty.
  /// </summary>
  [Serializable]
  [System.Runtime.Serialization.DataContractAttribute]
  public class wsMetadataUserFieldValue_V01 : wsObject
    {
        /// <summary>
        /// String.Empty is only the starting value. The setter stores whatever it is given, null
        /// included.
        /// </summary>
        private string m_Header = String.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public String Header
        {
          get { return m_Header; }
          set { m_Header = value; }
        }

        /// <summary>
        /// No initializer, so a new instance holds the enum's zero value until Type is set.
        /// </summary>
        private wsMetadataUserFieldType_V01 m_Type;
        [System.Runtime.Serialization.DataMemberAttribute]
        public wsMetadataUserFieldType_V01 Type
        {
          get { return m_Type; }
          set { m_Type = value; }
        }

        /// <summary>
        /// Same rule as Header: String.Empty until set, and the setter accepts null.
        /// </summary>
        private string m_Value = String.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public String Value
        {
          get { return m_Value; }
          set { m_Value = value; }
        }
        
    }

  /// <summary>
  /// Groups a ProfileID with a list of field values. The code does not check that the values belong
  /// to that profile.
  /// </summary>
  [Serializable]
  [System.Runtime.Serialization.DataContractAttribute]
  public class wsMetadataObjectValues_V01 : wsObject
    {
        /// <summary>
        /// Guid.Empty until the caller sets the profile.
        /// </summary>
        private System.Guid m_ProfileID = System.Guid.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Guid ProfileID
        {
          get { return m_ProfileID; }
          set { m_ProfileID = value; }
        }

        /// <summary>
        /// Created eagerly, so a caller can Add to a newly constructed instance straight away. The
        /// setter replaces the whole list and accepts null, and a deserialized instance missing
        /// this member gets null rather than an empty list.
        /// </summary>
        private List<wsMetadataUserFieldValue_V01> m_ListUserFieldValue = new List<wsMetadataUserFieldValue_V01>();
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<wsMetadataUserFieldValue_V01> ListUserFieldValue
        {
          get { return m_ListUserFieldValue; }
          set { m_ListUserFieldValue = value; }
        }

    }

}

namespace IPWSInterface.Metadata
{
  /// <summary>
  /// Describes a user field: Header, Description, Type, CreationDate and optional ComboValues.
  /// Compared with the value class above, it has no Value member.
  /// </summary>
  [Serializable]
  [System.Runtime.Serialization.DataContractAttribute]
  public class wsMetadataUserField_V01 : wsObject
    {
        /// <summary>
        /// Default String.Empty, but the setter accepts null, so readers should not assume
        /// non-null.
        /// </summary>
        private string m_Header = String.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public String Header
    {
      get { return m_Header; }
      set { m_Header = value; }
    }

        private string m_Description = String.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public String Description
    {
      get { return m_Description; }
      set { m_Description = value; }
    }

        /// <summary>
        /// No initializer, so Type holds the enum's zero value until set.
        /// </summary>
        private wsMetadataUserFieldType_V01 m_Type;
        [System.Runtime.Serialization.DataMemberAttribute]
        public wsMetadataUserFieldType_V01 Type
    {
      get { return m_Type; }
      set { m_Type = value; }
    }

        /// <summary>
        /// DateTime.MinValue until a date is assigned.
        /// </summary>
        private DateTime m_CreationDate = DateTime.MinValue;
        [System.Runtime.Serialization.DataMemberAttribute]
        public DateTime CreationDate
    {
      get { return m_CreationDate; }
      set { m_CreationDate = value; }
    }

        /// <summary>
        /// No initializer, so ComboValues is null on a new instance, unlike ListUserFieldValue.
        /// Check it before adding, or assign a list first.
        /// </summary>
        private List<String> m_ComboValues;
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<String> ComboValues
        {
          get { return m_ComboValues; }
          set { m_ComboValues = value; }
        }

    }

}

namespace IPWSInterface.Metadata
{
  /// <summary>
  /// Profile header data only: ID, Name, Description and CreationDate, with no field list.
  /// </summary>
  [Serializable]
  [System.Runtime.Serialization.DataContractAttribute]
  public class wsMetadataProfile_V01 : wsObject
    {
        /// <summary>
        /// Guid.Empty until set.
        /// </summary>
        private System.Guid m_ID = System.Guid.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Guid ID
        {
          get { return m_ID; }
          set { m_ID = value; }
        }

        private string m_Name = String.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public String Name
        {
          get { return m_Name; }
          set { m_Name = value; }
        }

        private string m_Description = String.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public String Description
        {
          get { return m_Description; }
          set { m_Description = value; }
        }

        /// <summary>
        /// DateTime.MinValue until set, as in the user field class.
        /// </summary>
        private DateTime m_CreationDate = DateTime.MinValue;
        [System.Runtime.Serialization.DataMemberAttribute]
        public DateTime CreationDate
        {
          get { return m_CreationDate; }
          set { m_CreationDate = value; }
        }

    }

}

namespace IPWSInterface.Metadata
{
  /// <summary>
  /// Same four members as wsMetadataProfile_V01 plus the profile's UserFields list. It does not
  /// inherit from that class; both derive from wsObject.
  /// </summary>
  [Serializable]
  [System.Runtime.Serialization.DataContractAttribute]
  public class wsMetadataProfileDetails_V01 : wsObject
    {
        private System.Guid m_ID = System.Guid.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Guid ID
        {
          get { return m_ID; }
          set { m_ID = value; }
        }

        private string m_Name = String.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public String Name
        {
          get { return m_Name; }
          set { m_Name = value; }
        }

        private string m_Description = String.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public String Description
        {
          get { return m_Description; }
          set { m_Description = value; }
        }

        private DateTime m_CreationDate = DateTime.MinValue;
        [System.Runtime.Serialization.DataMemberAttribute]
        public DateTime CreationDate
        {
          get { return m_CreationDate; }
          set { m_CreationDate = value; }
        }

        /// <summary>
        /// No initializer, so UserFields is null on a new instance until a list is assigned.
        /// </summary>
        private List<wsMetadataUserField_V01> m_UserFields;
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<wsMetadataUserField_V01> UserFields
        {
          get { return m_UserFields; }
          set { m_UserFields = value; }
        }

    }

}

namespace IPWSInterface.Metadata
{
  /// <summary>
  /// Applies the ClipCorrespondence scheme to user field types: pairs are registered in the shared
  /// EnumCorrespondence registry, and each direction looks them up with a fixed fallback.
  /// </summary>
  public class MetadataCorrespondence
  {
    /// <summary>
    /// Runs before the first static method of this class, separately from the ClipCorrespondence
    /// static constructor. A lookup made only through ClipCorrespondence does not trigger these
    /// registrations.
    /// </summary>
    static MetadataCorrespondence()
    {
      // User Field Type
      EnumCorrespondence.AddCorrespondence(wsMetadataUserFieldType_V01.Combo, RenlaNix.CIPRemoteConstants.UFType.COMBO);
      EnumCorrespondence.AddCorrespondence(wsMetadataUserFieldType_V01.Date, RenlaNix.CIPRemoteConstants.UFType.DATE);
      EnumCorrespondence.AddCorrespondence(wsMetadataUserFieldType_V01.Memo, RenlaNix.CIPRemoteConstants.UFType.MEMO);
      EnumCorrespondence.AddCorrespondence(wsMetadataUserFieldType_V01.None, RenlaNix.CIPRemoteConstants.UFType.NONE);
      EnumCorrespondence.AddCorrespondence(wsMetadataUserFieldType_V01.Number, RenlaNix.CIPRemoteConstants.UFType.NUMBER);
      EnumCorrespondence.AddCorrespondence(wsMetadataUserFieldType_V01.Tc, RenlaNix.CIPRemoteConstants.UFType.TC);
      EnumCorrespondence.AddCorrespondence(wsMetadataUserFieldType_V01.Text, RenlaNix.CIPRemoteConstants.UFType.TEXT);
    }

    /// <summary>
    /// Converti le UFType du LSM en WS UFType
    /// </summary>
    public static wsMetadataUserFieldType_V01 GetCorrespondenceUserFieldType(RenlaNix.CIPRemoteConstants.UFType _MetadataUserFieldType)
    {
      // None fallback when the RenlaNix UFType has no pair.
      wsMetadataUserFieldType_V01 value = wsMetadataUserFieldType_V01.None;

      //Convert Object Value Type
      object noVal = EnumCorrespondence.GetCorrespondence(_MetadataUserFieldType);

      // Unboxes the looked-up object. Example: UFType.DATE returns
      // wsMetadataUserFieldType_V01.Date.
      if (noVal != null)
        value = (wsMetadataUserFieldType_V01)noVal;

      return value;
    }

    /// <summary>
    /// Converti le WS UFType en utilisable pour le LSM
    /// </summary>
    public static RenlaNix.CIPRemoteConstants.UFType GetCorrespondenceUserFieldType(wsMetadataUserFieldType_V01 _MetadataUserFieldType)
    {
      // NONE fallback, so an unpaired ws type and a real None both convert to UFType.NONE.
      RenlaNix.CIPRemoteConstants.UFType value = RenlaNix.CIPRemoteConstants.UFType.NONE;

      //Convert Object Value Type
      object noVal = EnumCorrespondence.GetCorrespondence(_MetadataUserFieldType);

      // The cast throws InvalidCastException if the registry returns a boxed value that is not
      // exactly UFType.
      if (noVal != null)
        value = (RenlaNix.CIPRemoteConstants.UFType)noVal;

      return value;
    }
  }
}

namespace IPWSInterface.Timeline
{
  /// <summary>
  /// Identifies a timeline by a Guid, a name, a VarID string and two Lsm numbers. Every member is a
  /// plain property with a default and a pass-through setter.
  /// </summary>
  [Serializable]
  [System.Runtime.Serialization.DataContractAttribute]
  public class wsTimeline_V01 : wsObject
    {
        /// <summary>
        /// Guid.Empty until set.
        /// </summary>
        private System.Guid m_ID = System.Guid.Empty;

        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Guid ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }


        private string m_Name = string.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// String.Empty until set, and the setter accepts null.
        /// </summary>
        private string m_VarID = string.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public string VarID
        {
            get { return m_VarID; }
            set { m_VarID = value; }
        }


        /// <summary>
        /// Starts at Int32.MinValue, not 0, so code that tests for 0 to find an unset serial number
        /// will not match a new instance.
        /// </summary>
        private int m_LsmSerialNum = Int32.MinValue;
        [System.Runtime.Serialization.DataMemberAttribute]
        public int LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set { m_LsmSerialNum = value; }
        }

        /// <summary>
        /// Held as a string, unlike the int LsmSerialNum, so its default is String.Empty rather
        /// than a number.
        /// </summary>
        private string m_LsmTimelineNum = string.Empty;
        [System.Runtime.Serialization.DataMemberAttribute]
        public string LsmTimelineNum
        {
            get { return m_LsmTimelineNum; }
            set { m_LsmTimelineNum = value; }
        }
    }
}
