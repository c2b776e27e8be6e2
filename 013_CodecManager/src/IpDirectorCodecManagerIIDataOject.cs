/*
 * Defines the numeric code sets for video format, aspect ratio, codec, wrapper, frame rate, mode,
 * audio type, audio codec, resolution and XT video standard. It also defines a mutable record that
 * holds one value of each and has a public flag for each property. Every setter stores its value
 * and raises the matching flag, so the flags show which properties have been assigned through a
 * setter, not whether a value actually differs. The parameterless constructor writes the backing
 * fields directly and leaves every flag false. The full constructor goes through the setters and
 * raises thirteen of them.
 */
using RenlaNix;

namespace CodecManager
{
    /// <summary>
    /// N_A is -1, so default(IpDirectorVideoFormat), which is 0, matches no member; the default
    /// constructor therefore sets N_A explicitly. The literals mix hex and decimal, so compare them
    /// as numbers: 50 equals 0x32, and 0x107 equals 263, which sits between PAL_progressive_unknown
    /// (262) and NTSC_Drop_Frame_progressive_unknown (264).
    /// </summary>
    public enum IpDirectorVideoFormat
    {
        N_A = -1,
        PAL_SD_625i = 9,
        PAL_HD_720p = 0x11,
        PAL_HD_1080i = 0x21,
        PAL_HD_1080p = 0x31,

        NTSC_No_Drop_Frame_SD_525i = 10,
        NTSC_No_Drop_Frame_HD_720p = 0x12,
        NTSC_No_Drop_Frame_HD_1080i = 0x22,
        NTSC_No_Drop_Frame_HD_1080p = 50,

        NTSC_Drop_Frame_SD_525i = 12,
        NTSC_Drop_Frame_HD_720p = 20,
        NTSC_Drop_Frame_HD_1080i = 0x24,
        NTSC_Drop_Frame_HD_1080p = 0x34,

        PAL_Proxy = 256,
        PAL_interlaced_unknown = 257,
        PAL_progressive_unknown = 262,

        NTSC_No_Drop_Frame_Proxy = 258,
        NTSC_No_Drop_Frame_interlaced_unknown = 259,
        NTSC_No_Drop_Frame_progressive_unknown = 0x107,

        NTSC_Drop_Frame_Proxy = 260,
        NTSC_Drop_Frame_interlaced_unknown = 261,
        NTSC_Drop_Frame_progressive_unknown = 264
    }

    /// <summary>
    /// Byte-backed. Each Letter_ name shares the value of an AR_ name, so both spellings parse to
    /// the same value. Enum.ToString on a shared value may return either name, so do not match on
    /// the formatted string.
    /// </summary>
    public enum IpDirectorAspectRatio : byte
    {
        N_A = 0,
        AR_4_3_Letter_Box = 1,
        AR_16_9 = 2,
        AR_4_3_CROP = 3,
        AR_1_1 = 4,
        AR_221_1 = 5,
        Letter_Box_4_3 = AR_4_3_Letter_Box,
        Letter_Box_16_9 = AR_16_9,
        Letter_Crop_4_3 = AR_4_3_CROP,
        Letter_Crop_Rectangle_1_1 = AR_1_1,
        Letter_Crop_Rectangle_2_21 = AR_221_1
    }

    /// <summary>
    /// Byte-backed codes 0 to 29, with 12 unused. The second group of names aliases the first
    /// (AVC_Intra_100 shares 20 with AVC_INTRA), so there are fewer distinct values than names and
    /// the same ToString caution applies.
    /// </summary>
    public enum IpDirectorVideoCodec : byte
    {
        N_A = 0,
        DNxHDLo = 1,
        DV_25 = 2,
        DVCPro_50 = 3,
        DVCPro_HD = 4,
        IMX = 5,
        MJPeg = 6,
        MJPeg_LoRes = 7,
        Mpeg1 = 8,
        Mpeg2 = 9,
        Mpeg2_I_Field = 10,
        MPeg2_I_Frame = 11,
        P2Proxy = 13,
        ProRes_422_SQ = 14,
        Unknown = 15,
        Windows_Media = 16,
        XDCAM_HD = 17,
        XDCAM_Sub = 18,
        H_264 = 19,
        AVC_INTRA = 20,
        MJPegTORBETOR = 21,
        DNxHD_8b_HI = 22,
        ProRes_422_HQ = 23,
        DVCPro_25 = 24,
        Mpeg4 = 25,
        DNxHD_10b_HI = 26,
        PRORES_422_LT = 27,
        XDCAM_HD_EX = 28,
        AVC_INTRA_50 = 29,
        DNxHD_Lo = DNxHDLo,
        MJpeg = MJPeg,
        Mpeg2_I_Frame = MPeg2_I_Frame,
        P2_Proxy = P2Proxy,
        AVC_Intra_50 = AVC_INTRA_50,
        AVC_Intra_100 = AVC_INTRA,
        MJPeg_TORBETOR = MJPegTORBETOR,
        DNxHD_8b_Hi = DNxHD_8b_HI,
        MPeg4 = Mpeg4,
        ProRes_422_LT = PRORES_422_LT,
        XDCam_HD_EX = XDCAM_HD_EX
    }

    /// <summary>
    /// Values are explicit and non-contiguous: they are the stored and exchanged wrapper codes.
    /// </summary>
    public enum IpDirectorVideoWrapper
    {
        /// <summary>
        /// N_A (-1) and None (10) are different codes; the default constructor uses N_A.
        /// </summary>
        N_A = -1,
        TORBETOR_MXF = 1,
        OP1a_XDCAM = 2,
        QuickTime_Movie = 3,
        QuickTime_Reference = 4,
        CleanEdit_REF = 6,
        None = 10,
        AVI = 11,
        RAW = 12,
        DV_DIF = 13,
        MXF_P2 = 14,
        Unknown = 17,
        AudioFile = 18,
        TransportStream = 19,
        ProgramStream = 20,
        ElementaryStream = 21,
        P2_MXF_OPATOM = 23,
        MP4 = 24,
        Braveren_MXF_OPAtom = 25,
        OP1a_SMPTE = 27,
        WAVE = 28,
        PICTURE_FILE = 29,
        KM = 30,
        CG_TEMPLATE = 31
    }

    /// <summary>
    /// Byte-backed. Values 1 and 2 sit apart from the 0x11 to 0x17 run (17 to 23). The FR names are
    /// aliases, and FR59p94 (0x16) and FR59p97 (2) are distinct codes, not two spellings of one
    /// value.
    /// </summary>
    public enum IpDirectorVideoFrequency : byte
    {
        N_A = 0,
        Freq_50_fps = 1,
        Freq_59_97_fps = 2,
        Freq_23_976_fps = 0x11,
        Freq_24_fps = 0x12,
        Freq_25_fps = 0x13,
        Freq_29_97_fps = 0x14,
        Freq_30_fps = 0x15,
        Freq_59_94_fps = 0x16,
        Freq_60_fps = 0x17,
        FR23p976 = Freq_23_976_fps,
        FR24p = Freq_24_fps,
        FR25 = Freq_25_fps,
        FR29p97 = Freq_29_97_fps,
        FR30 = Freq_30_fps,
        FR50 = Freq_50_fps,
        FR59p94 = Freq_59_94_fps,
        FR59p97 = Freq_59_97_fps,
        FR60 = Freq_60_fps
    }

    /// <summary>
    /// Mode_Normal is 0 though it is listed last, so default(IpDirectorVideoMode) is Mode_Normal,
    /// not N_A (-1).
    /// </summary>
    public enum IpDirectorVideoMode
    {
        N_A = -1,
        Mode_Standard = 1,
        Mode_SLMS_2x = 2,
        Mode_SLSM_3x = 3,
        Mode_Normal = 0
    }

    /// <summary>
    /// N_A is 0xFF (255) while 0 is No_Audio, so a zeroed value reads as No_Audio rather than
    /// unknown. The Pair_ names alias the first five values.
    /// </summary>
    public enum IpDirectorAudioType : byte
    {
        N_A = 0xFF,
        No_Audio = 0,
        Mono = 1,
        Stereo = 2,
        Dual_Stereo = 3,
        _8_Mono = 4,
        _16_Mono = 5,
        Pair_1 = Mono,
        Pair_2 = Stereo,
        Pair_4 = Dual_Stereo,
        Pair_8 = _8_Mono,
        Pair_16 = _16_Mono
    }

    /// <summary>
    /// Values 1 and 2 and the run 128 to 132 are separate groups; the last three names alias
    /// earlier members.
    /// </summary>
    public enum IpDirectorAudioCodec : byte
    {
        N_A = 0,
        PCM = 1,
        DOLBY_E = 2,
        Analog = 128,
        DolbyDigital = 129,
        DolbyEmbedded = 130,
        Aes = 131,
        Embedded = 132,
        Dolby_E = DOLBY_E,
        Dolby_Digital = DolbyDigital,
        Dolby_Embedded = DolbyEmbedded
    }

    /// <summary>
    /// Implicit numbering: N_A 0, SD 1, HD 2, LoRes 3.
    /// </summary>
    public enum IpDirectorResolution
    {
        N_A = 0,
        SD,
        HD,
        LoRes
    }

    /// <summary>
    /// Numbered 0 to 8 in declaration order, unlike IpDirectorVideoFormat. PAL_SD_625i is 1 here
    /// and 9 there, so a plain cast between the two enums keeps the number, not the name.
    /// </summary>
    public enum IpDirectorXTConfigVideoStd
    {
        N_A = 0,
        PAL_SD_625i,
        PAL_HD_720p,
        PAL_HD_1080i,
        PAL_HD_1080p,
        NTSC_SD_525i,
        NTSC_HD_720p,
        NTSC_HD_1080i,
        NTSC_HD_1080p
    }

    public partial class IpDirectorCodecManagerIIDataOject
    {
        #region Flags
        /// <summary>
        /// One public flag per property. The setters only ever set a flag to true, so it stays true
        /// until some caller assigns false. Neither constructor assigns Is3D, Resolution or
        /// XTConfigVideoStd, so Is3DWasChanged, IsResolutionWasChanged and
        /// IsXTConfigVideoStdWasChanged rise only when those setters are used directly.
        /// </summary>
        public bool AspectRatioWasChanged;
        public bool IpdVideoFormatWasChanged;
        public bool VideoFormatWasChanged;
        public bool VideoBitRateWasChanged;
        public bool VideoCodecWasChanged;
        public bool VideoWrapperWasChanged;
        public bool VideoFrequencyWasChanged;
        public bool VideoModeWasChanged;
        public bool AudioTypeWasChanged;
        public bool SupportedOnNLWasChanged;
        public bool DecodingSupportedWasChanged;
        public bool ModeWasChanged;
        public bool Is3DWasChanged;
        public bool IsAudioCodecWasChanged;
        public bool IsResolutionWasChanged;
        public bool IsXTConfigVideoStdWasChanged;
        #endregion

        #region Properties
        private IpDirectorAspectRatio m_AspectRatio;
        public IpDirectorAspectRatio AspectRatio
        {
            get { return m_AspectRatio; }
            // The setter does not compare with the old value, so assigning the current value again
            // still raises AspectRatioWasChanged. Every setter below follows this pattern.
            set
            {
                m_AspectRatio = value;
                AspectRatioWasChanged = true;
            }
        }

        private IpDirectorVideoFormat m_IpdVideoFormat;
        public IpDirectorVideoFormat IpdVideoFormat
        {
            get { return m_IpdVideoFormat; }
            set
            {
                m_IpdVideoFormat = value;
                IpdVideoFormatWasChanged = true;
            }
        }

        /// <summary>
        /// Uses CIPRemoteConstants.LsmClipVideoFormat rather than IpDirectorVideoFormat, so
        /// VideoFormat and IpdVideoFormat are separate values with separate flags.
        /// </summary>
        private CIPRemoteConstants.LsmClipVideoFormat m_VideoFormat;
        public CIPRemoteConstants.LsmClipVideoFormat VideoFormat
        {
            get { return m_VideoFormat; }
            set
            {
                m_VideoFormat = value;
                VideoFormatWasChanged = true;
            }
        }

        private uint m_VideoBitRate;
        public uint VideoBitRate
        {
            get { return m_VideoBitRate; }
            set
            {
                m_VideoBitRate = value;
                VideoBitRateWasChanged = true;
            }
        }

        private IpDirectorVideoCodec m_VideoCodec;
        public IpDirectorVideoCodec VideoCodec
        {
            get { return m_VideoCodec; }
            set
            {
                m_VideoCodec = value;
                VideoCodecWasChanged = true;
            }
        }

        private IpDirectorVideoWrapper m_VideoWrapper;
        public IpDirectorVideoWrapper VideoWrapper
        {
            get { return m_VideoWrapper; }
            set
            {
                m_VideoWrapper = value;
                VideoWrapperWasChanged = true;
            }
        }

        private IpDirectorVideoFrequency m_VideoFrequency;
        public IpDirectorVideoFrequency VideoFrequency
        {
            get { return m_VideoFrequency; }
            set
            {
                m_VideoFrequency = value;
                VideoFrequencyWasChanged = true;
            }
        }

        private IpDirectorVideoMode m_VideoMode;
        public IpDirectorVideoMode VideoMode
        {
            get { return m_VideoMode; }
            set
            {
                m_VideoMode = value;
                VideoModeWasChanged = true;
            }
        }

        private IpDirectorAudioType m_AudioType;
        public IpDirectorAudioType AudioType
        {
            get { return m_AudioType; }
            set
            {
                m_AudioType = value;
                AudioTypeWasChanged = true;
            }
        }

        private bool m_SupportedOnNL;
        public bool SupportedOnNL
        {
            get { return m_SupportedOnNL; }
            set
            {
                m_SupportedOnNL = value;
                SupportedOnNLWasChanged = true;
            }
        }

        private bool m_DecodingSupported;
        public bool DecodingSupported
        {
            get { return m_DecodingSupported; }
            set
            {
                m_DecodingSupported = value;
                DecodingSupportedWasChanged = true;
            }
        }

        private CIPRemoteConstants.Mode m_Mode;
        public CIPRemoteConstants.Mode Mode
        {
            get { return m_Mode; }
            set
            {
                m_Mode = value;
                ModeWasChanged = true;
            }
        }

        private bool m_Is3D;
        public bool Is3D
        {
            get { return m_Is3D; }
            set
            {
                m_Is3D = value;
                Is3DWasChanged = true;
            }
        }

        private IpDirectorAudioCodec m_AudioCodec;
        public IpDirectorAudioCodec AudioCodec
        {
            get { return m_AudioCodec; }
            set
            {
                m_AudioCodec = value;
                IsAudioCodecWasChanged = true;
            }
        }

        private IpDirectorResolution m_Resolution;
        public IpDirectorResolution Resolution
        {
            get { return m_Resolution; }
            set
            {
                m_Resolution = value;
                IsResolutionWasChanged = true;
            }
        }

        private IpDirectorXTConfigVideoStd m_XTConfigVideoStd;
        public IpDirectorXTConfigVideoStd XTConfigVideoStd
        {
            get { return m_XTConfigVideoStd; }
            set
            {
                m_XTConfigVideoStd = value;
                IsXTConfigVideoStdWasChanged = true;
            }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Assigns the backing fields, not the properties, so every flag is still false after
        /// construction; Is3D keeps its bool default of false.
        /// </summary>
        public IpDirectorCodecManagerIIDataOject()
        {
            m_AspectRatio = IpDirectorAspectRatio.N_A;
            m_IpdVideoFormat = IpDirectorVideoFormat.N_A;
            // The cast carries only the number 9 (PAL_SD_625i here) into LsmClipVideoFormat, so
            // the result is whichever LsmClipVideoFormat member has that value.
            m_VideoFormat = (CIPRemoteConstants.LsmClipVideoFormat)IpDirectorVideoFormat.PAL_SD_625i;
            m_VideoBitRate = 0;
            m_VideoCodec = IpDirectorVideoCodec.N_A;
            m_VideoWrapper = IpDirectorVideoWrapper.N_A;
            m_VideoFrequency = IpDirectorVideoFrequency.N_A;
            m_VideoMode = IpDirectorVideoMode.N_A;
            m_AudioType = IpDirectorAudioType.N_A;
            // Both support fields start true, while the other fields start at their N_A codes or
            // zero.
            m_SupportedOnNL = true;
            m_DecodingSupported = true;
            // Mode gets its type's default value rather than a named code.
            m_Mode = default(CIPRemoteConstants.Mode);
            m_AudioCodec = IpDirectorAudioCodec.N_A;
            m_Resolution = IpDirectorResolution.N_A;
            m_XTConfigVideoStd = IpDirectorXTConfigVideoStd.N_A;
        }

        /// <summary>
        /// Assigns through the setters, so the thirteen matching flags come out true. Is3D,
        /// Resolution and XTConfigVideoStd are not parameters and keep their zero values (false,
        /// N_A and N_A) with their flags false. VideoBitRate sits between VideoFormat and
        /// VideoCodec in the argument list.
        /// </summary>
        public IpDirectorCodecManagerIIDataOject(IpDirectorAspectRatio _AspectRatio,
                                            IpDirectorVideoFormat _IpdVideoFormat,
                                            CIPRemoteConstants.LsmClipVideoFormat _VideoFormat,
                                            uint _VideoBitRate,
                                            IpDirectorVideoCodec _VideoCodec,
                                            IpDirectorVideoWrapper _VideoWrapper,
                                            IpDirectorVideoFrequency _VideoVideoFrequency,
                                            IpDirectorVideoMode _VideoMode,
                                            IpDirectorAudioType _AudioType,
                                            bool _SupportedOnNL,
                                            bool _DecodingSupported,
                                            CIPRemoteConstants.Mode _Mode,
                                            IpDirectorAudioCodec _AudioCodec)
        {
            AspectRatio = _AspectRatio;
            IpdVideoFormat = _IpdVideoFormat;
            VideoFormat = _VideoFormat;
            VideoBitRate = _VideoBitRate;
            VideoCodec = _VideoCodec;
            VideoWrapper = _VideoWrapper;
            VideoFrequency = _VideoVideoFrequency;
            VideoMode = _VideoMode;
            AudioType = _AudioType;
            SupportedOnNL = _SupportedOnNL;
            DecodingSupported = _DecodingSupported;
            Mode = _Mode;
            AudioCodec = _AudioCodec;
        }
        #endregion
    }
}
