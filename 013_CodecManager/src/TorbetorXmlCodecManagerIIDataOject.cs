/*
 * Defines the code sets for video system, video standard, timecode system, video codec, aspect
 * ratio, file format, video type, audio codec, resolution and audio type. It also defines a
 * mutable record implementing IDATorbetorXmlCodecManagerDataOject, which stores its codes as int,
 * byte or bool fields. Each setter stores its value and sets the matching public Is...WasChanged
 * flag, so the flags show which properties have been assigned through a setter. Both constructors
 * write the backing fields directly, so a newly built object reports no changes whichever
 * constructor is used, and only later property assignments raise flags.
 */
using RenlaNix;

namespace CodecManager
{
    /// <summary>
    /// Numbering starts at 1, so 0 is not a member. Each FQ_ name aliases a SYS_ value, and
    /// Enum.ToString on such a value may return either name.
    /// </summary>
    public enum TorbetorXmlVideoSystem
    {
        SYS_23_976 = 1,
        SYS_24 = 2,
        SYS_25 = 3,
        SYS_29_97 = 4,
        SYS_30 = 5,
        SYS_50 = 6,
        SYS_59_94 = 7,
        SYS_60 = 8,
        FQ_23_98 = SYS_23_976,
        FQ_24 = SYS_24,
        FQ_25 = SYS_25,
        FQ_29_97 = SYS_29_97,
        FQ_30 = SYS_30,
        FQ_50 = SYS_50,
        FQ_59_94 = SYS_59_94,
        FQ_60 = SYS_60
    }

    /// <summary>
    /// SD_525 is 0, so a zeroed value reads as SD_525; the record's default constructor stores -1
    /// instead.
    /// </summary>
    public enum TorbetorXmlVideoStd
    {
        SD_525 = 0,
        SD_625 = 1,
        HD_720 = 2,
        HD_1080 = 3,
        PROXY = 4
    }

    /// <summary>
    /// Values start at 3, so 0 to 2 are not members.
    /// </summary>
    public enum TorbetorXmlTcSystem
    {
        PAL = 3,
        NTSC = 4,
        NTSC_no_drop = 5
    }

    /// <summary>
    /// Hex and decimal literals mix. 0x01 to 0x20 form one range with gaps (no 0x12, 0x13 or 0x18
    /// to 0x1C), followed by 50 to 52, Unknown at 99 and 100 to 104.
    /// </summary>
    public enum TorbetorXmlVideoCodec
    {
        SD_MJPEG_SD = 0x01,
        SD_IMX_30 = 0x02,
        SD_IMX_40 = 0x03,
        SD_IMX_50 = 0x04,
        HD_MJPEG_4_bandes = 0x05,
        HD_MJPEG_1_bandes = 0x06,
        SD_LOWRES_MJPEG = 0x07,
        HD_Braveren_DNxHD_8_b_low = 0x08,
        HD_Braveren_DNxHD_8_b_high = 0x09,
        HD_Braveren_DNxHD_10_b = 0x0A,
        SD_MPEG2_I_Field = 0x0B,
        HD_MPEG2_I_Field = 0x0C,
        HD_MJPEG_4_bandes_blocs_de_8MB = 0x0D,
        HD_ProRes_422_SQ = 0x0E,
        HD_ProRes_422_HQ = 0x0F,
        HD_MPEG2_I_Frame = 0x10,
        HD_ProRes_422_LT = 0x11,
        SD_DV_25 = 0x14,
        SD_DVCPRO_25 = 0x15,
        SD_DVCPRO_50 = 0x16,
        HD_DVCPRO_HD = 0x17,
        HD_AVC_Intra_50 = 0x1D,
        HD_AVC_Intra = 0x1E,
        HD_XDCAM = 0x1F,
        HD_XDCAM_EX = 0x20,
        SD_MPEG1 = 50,
        SD_MPEG2 = 51,
        HD_MPEG2 = 52,
        SD_WM = 100,
        XDCAM_Sub = 101,
        P2_Proxy = 102,
        H_264 = 103,
        Mpeg4 = 104,
        Unknown = 99
    }

    /// <summary>
    /// Each second name aliases one of the first four codes; for example, SQ1_1 shares 1 with
    /// AR_1_0.
    /// </summary>
    public enum TorbetorXmlAspectRatio
    {
        AR_1_0 = 1,
        AR_4_3 = 2,
        AR_16_9 = 3,
        AR_221_1 = 4,
        SQ1_1 = AR_1_0,
        LetterBox = AR_4_3,
        LZ16_9 = AR_16_9,
        Wide = AR_221_1
    }

    /// <summary>
    /// Codes 1 to 18 run without gaps, then WAVE is 50 and Unknown is 99.
    /// </summary>
    public enum TorbetorXmlFileFormat
    {
        TORBETOR_MXF_refer_to_Value_5_2MB = 1,
        MXF_OP1a_XDCAM = 2,
        QuickTime_Movie = 3,
        QuickTime_Reference = 4,
        TORBETOR_MXF_2MB_Multicam_8_4_compatible = 5,
        CleanEdit_REF = 6,
        TORBETOR_MXF_8MB_BAVD_Mult_9_and_later = 7,
        TORBETOR_MXF_2MB_BAVD_Mult_9_and_later = 8,
        OP_Atom = 9,
        AVI = 10,
        MXF_OP1A = 11,
        RAW = 12,
        DV_DIF = 13,
        MXF_P2 = 14,
        PROGRAM_STREAM = 15,
        TRANSPORT_STREAM = 16,
        MPG_ElementaryStream = 17,
        MP4 = 18,
        WAVE = 50,
        Unknown = 99
    }

    public enum TorbetorXmlVideoType
    {
        Normal = 0,
        Dual_Link = 1,
        Mode3D = 2
    }

    /// <summary>
    /// TorbetorXmlAudioCodec and TorbetorXmlAudioType have identical names and values (PCM 0,
    /// DOLBY_E 1), so a cast between them keeps the name.
    /// </summary>
    public enum TorbetorXmlAudioCodec
    {
        PCM = 0,
        DOLBY_E = 1
    }

    /// <summary>
    /// N_A is 4 and LoRes is 0, so a zeroed value reads as LoRes, not N_A.
    /// </summary>
    public enum TorbetorXmlResolution
    {
        LoRes = 0,
        SD = 1,
        HD = 2,
        Unknown = 3,
        N_A = 4
    }

    public enum TorbetorXmlAudioType
    {
        PCM = 0,
        DOLBY_E = 1
    }


    public partial class TorbetorXmlCodecManagerIIDataOject : TORBETOR.IPDirector.DataAccess.DACodecManager.IDATorbetorXmlCodecManagerDataOject
    {
        #region Flags
        /// <summary>
        /// One public flag per property, raised only by that property's setter. Neither constructor
        /// touches them, and nothing in the setters sets them back to false.
        /// </summary>
        public bool IsVideoSystemWasChanged;
        public bool IsVideoStdWasChanged;
        public bool IsTcSystemWasChanged;
        public bool IsVideoCodecWasChanged;
        public bool IsVideoAspectRatioWasChanged;
        public bool IsFileFormatWasChanged;
        public bool IsNbAudioMonosWasChanged;
        public bool IsVideoBitrateWasChanged;
        public bool IsNbVideoWasChanged;
        public bool IsVideoTypeWasChanged;
        public bool IsInterlacedWasChanged;
        public bool IsAudioCodecWasChanged;
        #endregion

        #region Properties
        private int m_VideoSystem;
        public int VideoSystem
        {
            get { return m_VideoSystem; }
            // The flag is raised on every assignment, even when the value is unchanged; all
            // setters below follow this pattern.
            set
            {
                m_VideoSystem = value;
                IsVideoSystemWasChanged = true;
            }
        }

        private int m_VideoStd;
        public int VideoStd
        {
            get { return m_VideoStd; }
            set
            {
                m_VideoStd = value;
                IsVideoStdWasChanged = true;
            }
        }

        private int m_TcSystem;
        public int TcSystem
        {
            get { return m_TcSystem; }
            set
            {
                m_TcSystem = value;
                IsTcSystemWasChanged = true;
            }
        }

        private int m_VideoCodec;
        public int VideoCodec
        {
            get { return m_VideoCodec; }
            set
            {
                m_VideoCodec = value;
                IsVideoCodecWasChanged = true;
            }
        }

        private int m_VideoAspectRatio;
        public int VideoAspectRatio
        {
            get { return m_VideoAspectRatio; }
            set
            {
                m_VideoAspectRatio = value;
                IsVideoAspectRatioWasChanged = true;
            }
        }

        private int m_FileFormat;
        public int FileFormat
        {
            get { return m_FileFormat; }
            set
            {
                m_FileFormat = value;
                IsFileFormatWasChanged = true;
            }
        }

        private byte m_NbAudioMonos;
        public byte NbAudioMonos
        {
            get { return m_NbAudioMonos; }
            set
            {
                m_NbAudioMonos = value;
                IsNbAudioMonosWasChanged = true;
            }
        }

        /// <summary>
        /// Held in a byte, so only 0 to 255 fit. In an unchecked context, a larger int cast to byte
        /// keeps only its low 8 bits.
        /// </summary>
        private byte m_VideoBitrate;
        public byte VideoBitrate
        {
            get { return m_VideoBitrate; }
            set
            {
                m_VideoBitrate = value;
                IsVideoBitrateWasChanged = true;
            }
        }

        private byte m_VideoType;
        public byte VideoType
        {
            get { return m_VideoType; }
            set
            {
                m_VideoType = value;
                IsVideoTypeWasChanged = true;
            }
        }

        private byte m_NbVideo;
        public byte NbVideo
        {
            get { return m_NbVideo; }
            set
            {
                m_NbVideo = value;
                IsNbVideoWasChanged = true;
            }
        }

        private bool m_Interlaced;
        public bool Interlaced
        {
            get { return m_Interlaced; }
            set
            {
                m_Interlaced = value;
                IsInterlacedWasChanged = true;
            }
        }

        private int m_AudioCodec;
        public int AudioCodec
        {
            get { return m_AudioCodec; }
            set
            {
                m_AudioCodec = value;
                IsAudioCodecWasChanged = true;
            }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Writes backing fields so all flags stay false; -1 marks unset for the int codes, while
        /// FileFormat defaults to 0, which is not a member of TorbetorXmlFileFormat.
        /// </summary>
        public TorbetorXmlCodecManagerIIDataOject()
        {
            m_VideoSystem = -1;
            m_VideoStd = -1;
            m_TcSystem = -1;
            m_VideoCodec = -1;
            m_VideoAspectRatio = -1;
            m_NbAudioMonos = 0;
            m_VideoBitrate = 0;
            m_FileFormat = 0;
            m_NbVideo = 0;
            m_VideoType = 0;
            m_Interlaced = false;
            m_AudioCodec = 0;
        }

        /// <summary>
        /// Copies the arguments straight into the backing fields, so unlike the IpDirector record's
        /// full constructor it leaves every flag false. _NbVideo comes before _VideoType, the
        /// reverse of their property order.
        /// </summary>
        public TorbetorXmlCodecManagerIIDataOject(int _VideoSystem,
                                        int _VideoStd,
                                        int _TcSystem,
                                        int _VideoCodec,
                                        int _VideoAspectRatio,
                                        int _FileFormat,
                                        byte _NbAudioMonos,
                                        byte _VideoBitrate,
                                        byte _NbVideo,
                                        byte _VideoType,
                                        bool _Interlaced,
                                        int _AudioCodec)
        {
            m_VideoSystem = _VideoSystem;
            m_VideoStd = _VideoStd;
            m_TcSystem = _TcSystem;
            m_VideoCodec = _VideoCodec;
            m_VideoAspectRatio = _VideoAspectRatio;
            m_FileFormat = _FileFormat;
            m_NbAudioMonos = _NbAudioMonos;
            m_VideoBitrate = _VideoBitrate;
            m_NbVideo = _NbVideo;
            m_VideoType = _VideoType;
            m_Interlaced = _Interlaced;
            m_AudioCodec = _AudioCodec;
        }
        #endregion
    }
}
