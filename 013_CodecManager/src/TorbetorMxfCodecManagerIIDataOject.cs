/*
 * Defines the code sets for frame rate, resolution, aspect ratio, timecode source and system,
 * picture and audio data formats, audio type, VC3 quality, ProRes quality and encoding depth. It
 * also defines a mutable record implementing IDATorbetorMxfCodecManagerDataOject. The record keeps
 * its codes in plain int fields rather than these enum types, so any integer is accepted and
 * converting to or from an enum takes a cast. Unlike the IpDirector and XML records it has no
 * change flags, and its setters just assign. The parameterless constructor marks most codes unset
 * with -1, and the full constructor copies its twenty arguments straight into the backing fields.
 */
using RenlaNix;

namespace CodecManager
{
    /// <summary>
    /// Implicit numbering from UNDEFINED at 0: framerate23976 is 1, up to framerate60 at 8.
    /// </summary>
    public enum TorbetorMXFFrameRate
    {
        framerateUNDEFINED = 0,
        framerate23976,
        framerate24,
        framerate25,
        framerate2997,
        framerate30,
        framerate50,
        framerate5994,
        framerate60,
    }

    /// <summary>
    /// Implicit numbering: resolutionSD525 is 1, up to resolutionHD1080 at 4.
    /// </summary>
    public enum TorbetorMXFResolution
    {
        resolutionUNDEFINED = 0,
        resolutionSD525,
        resolutionSD625,
        resolutionHD720,
        resolutionHD1080
    }

    /// <summary>
    /// aspectratio1_1 is 1 and aspectratio16_9 is 3 here, while IpDirectorAspectRatio uses 4 and 2
    /// for those names, so a plain cast between the two does not keep the ratio.
    /// </summary>
    public enum TorbetorMXFAspectRatio
    {
        aspectratioUNDEFINED = 0,
        aspectratio1_1,
        aspectratio4_3,
        aspectratio16_9,
        aspectratio221_1
    }

    public enum TorbetorMXFTCSource
    {
        tcsourceUNDEFINED = 0,
        tcsourceANLG_LTC,
        tcsourceHANC_LTC,
        tcsourceHANC_VITC
    }

    /// <summary>
    /// Members run implicitly from 1 to 11 after UNDEFINED, then jump to explicit values: 64, and
    /// 128 to 132. The trailing hex notes restate those same numbers.
    /// </summary>
    public enum TorbetorMXFPictureDataFormat
    {
        picturedataformatUNDEFINED = 0,
        picturedataformatJPEG,
        picturedataformatJPEG_4BANDS,
        picturedataformatMPG2_PROGRESSIVE,
        picturedataformatMPG2_INTERLACED,
        picturedataformatVC3,
        picturedataformatPRORES422,
        picturedataformatDVCPROHD_PROGRESSIVE,
        picturedataformatDVCPROHD_INTERLACED,
        picturedataformatDVCPRO50,
        picturedataformatAVCI100_PROGRESSIVE,
        picturedataformatAVCI100_INTERLACED,

        picturedataformatBETACODEC = 64,    //0x40
        picturedataformatYCBCR = 128,       //0x80
        picturedataformatRGB = 129,         //0x81
        picturedataformatJPEG_ENTROPY = 130, //0x82
        picturedataformatJPEG_HUFF = 131,    //0x83
        picturedataformatRGB32 = 132,       //0x84
    }

    public enum TorbetorMXFAudioDataFormat
    {
        audiodataformatUNDEFINED = 0,
        audiodataformatPCM24,
        audiodataformatDOLBY_E
    }

    /// <summary>
    /// audiotypeEIGHTMONO (4) and audiotype8MONO (5) are separate codes despite their similar
    /// names; audiotype16MONO is 6.
    /// </summary>
    public enum TorbetorMXFAudioType
    {
        audiotypeUNDEFINED = 0,
        audiotypeMONO,
        audiotypeSTEREO,
        audiotypeDUALSTEREO,
        audiotypeEIGHTMONO,
        audiotype8MONO,
        audiotype16MONO
    }

    public enum TorbetorMXFVC3Quality
    {
        vc3qualityUNDEFINED = 0,
        vc3quality8BIT_LOW,
        vc3quality8BIT_HIGH,
        vc3quality10BIT
    }

    /// <summary>
    /// tcsystem25 is pinned to 3, so the following members count on from it (tcsystem30_DROP is 4,
    /// up to tcsystem60 at 8). The reserved names declared last take 1 and 2 explicitly, which
    /// fills the gap without a clash.
    /// </summary>
    public enum TorbetorMXFTCSystem
    {
        tcsystemUNDEFINED = 0,
        tcsystem25 = 3,
        tcsystem30_DROP,
        tcsystem30_NODROP,
        tcsystem50,
        tcsystem5994,
        tcsystem60,
        TCSYSTEM_RESERVED_1 = 1,
        TCSYSTEM_RESERVED_2 = 2
    }

    /// <summary>
    /// Two ProRes quality enums exist. This one ends at proresqualityHIGH (2), while
    /// TorbetorMXFPRORESQuality has the same names for 0 to 2 and adds proresqualityLT as 3.
    /// </summary>
    public enum TorbetorMXF_PRORESQuality
    {
        proresqualityUNDEFINED = 0,
        proresqualitySTANDARD,
        proresqualityHIGH
    }

    public enum TorbetorMXF_EncodingDepth
    {
        encodingdepthUNDEFINED = 0,
        encodingdepth8BIT,
        encodingdepth10BIT
    }

    /// <summary>
    /// A value cast from TorbetorMXF_PRORESQuality keeps its name for 0 to 2; 3 exists only here.
    /// </summary>
    public enum TorbetorMXFPRORESQuality
    {
        proresqualityUNDEFINED = 0,
        proresqualitySTANDARD,
        proresqualityHIGH,
        proresqualityLT
    }

    public class TorbetorMxfCodecManagerIIDataOject : TORBETOR.IPDirector.DataAccess.DACodecManager.IDATorbetorMxfCodecManagerDataOject
    {
        #region Properties
        private int m_Framerate;
        public int Framerate
        {
            get { return m_Framerate; }
            set { m_Framerate = value; }
        }

        private int m_Resolution;
        public int Resolution
        {
            get { return m_Resolution; }
            set { m_Resolution = value; }
        }

        private int m_AspectRatio;
        public int AspectRatio
        {
            get { return m_AspectRatio; }
            set { m_AspectRatio = value; }
        }

        private bool m_Progressive;
        public bool Progressive
        {
            get { return m_Progressive; }
            set { m_Progressive = value; }
        }

        private bool m_Segmented;
        public bool Segmented
        {
            get { return m_Segmented; }
            set { m_Segmented = value; }
        }

        private int m_VideoFormat;
        public int VideoFormat
        {
            get { return m_VideoFormat; }
            set { m_VideoFormat = value; }
        }

        private int m_AudioFormat;
        public int AudioFormat
        {
            get { return m_AudioFormat; }
            set { m_AudioFormat = value; }
        }

        private byte m_VideoChnCnt;
        public byte VideoChnCnt
        {
            get { return m_VideoChnCnt; }
            set { m_VideoChnCnt = value; }
        }

        private byte m_AudioGrpCnt;
        public byte AudioGrpCnt
        {
            get { return m_AudioGrpCnt; }
            set { m_AudioGrpCnt = value; }
        }

        private bool m_LowBitrate;
        public bool LowBitrate
        {
            get { return m_LowBitrate; }
            set { m_LowBitrate = value; }
        }

        private uint m_IMXRate;
        public uint IMXRate
        {
            get { return m_IMXRate; }
            set { m_IMXRate = value; }
        }

        private int m_VC3Quality;
        public int VC3Quality
        {
            get { return m_VC3Quality; }
            set { m_VC3Quality = value; }
        }

        private uint m_ClipCnt;
        public uint ClipCnt
        {
            get { return m_ClipCnt; }
            set { m_ClipCnt = value; }
        }

        private int m_VideoCompressionType;
        public int VideoCompressionType
        {
            get { return m_VideoCompressionType; }
            set { m_VideoCompressionType = value; }
        }

        private int m_TCSystem;
        public int TCSystem
        {
            get { return m_TCSystem; }
            set { m_TCSystem = value; }
        }

        private bool m_DualLink;
        public bool DualLink
        {
            get { return m_DualLink; }
            set { m_DualLink = value; }
        }

        private bool m_Simultaneous;
        public bool Simultaneous
        {
            get { return m_Simultaneous; }
            set { m_Simultaneous = value; }
        }

        private int m_PRORESQuality;
        public int PRORESQuality
        {
            get { return m_PRORESQuality; }
            set { m_PRORESQuality = value; }
        }

        private int m_EncodingDepth;
        public int EncodingDepth
        {
            get { return m_EncodingDepth; }
            set { m_EncodingDepth = value; }
        }

        private int m_AudioType;
        public int AudioType
        {
            get { return m_AudioType; }
            set { m_AudioType = value; }
        }

        private int m_AudioCodec;
        #endregion

        #region Ctor
        /// <summary>
        /// Uses -1 as the unset marker for Framerate, Resolution, AspectRatio, VideoFormat,
        /// AudioFormat, VC3Quality, VideoCompressionType and TCSystem. PRORESQuality, EncodingDepth
        /// and AudioType start at 0 instead. The counts and IMXRate start at 0, and every bool
        /// starts false.
        /// </summary>
        public TorbetorMxfCodecManagerIIDataOject()
        {
            Framerate = -1;
            Resolution = -1;
            AspectRatio = -1;
            Progressive = false;
            Segmented = false;
            VideoFormat = -1;
            AudioFormat = -1;
            VideoChnCnt = 0;
            AudioGrpCnt = 0;
            LowBitrate = false;
            IMXRate = 0;
            VC3Quality = -1;
            ClipCnt = 0;
            VideoCompressionType = -1;
            TCSystem = -1;
            DualLink = false;
            Simultaneous = false;
            PRORESQuality = 0;
            EncodingDepth = 0;
            AudioType = 0;
        }

        /// <summary>
        /// Copies each argument into its backing field with no range check, in the same order as
        /// the properties. A value outside any code set is stored as is.
        /// </summary>
        public TorbetorMxfCodecManagerIIDataOject(int _Framerate,
                                        int _Resolution,
                                        int _AspectRatio,
                                        bool _Progressive,
                                        bool _Segmented,
                                        int _VideoFormat,
                                        int _AudioFormat,
                                        byte _VideoChnCnt,
                                        byte _AudioGrpCnt,
                                        bool _LowBitrate,
                                        uint _IMXRate,
                                        int _VC3Quality,
                                        uint _ClipCnt,
                                        int _VideoCompressionType,
                                        int _TCSystem,
                                        bool _DualLink,
                                        bool _Simultaneous,
                                        int _PRORESQuality,
                                        int _EncodingDepth,
                                        int _AudioType)
        {
            m_Framerate = _Framerate;
            m_Resolution = _Resolution;
            m_AspectRatio = _AspectRatio;
            m_Progressive = _Progressive;
            m_Segmented = _Segmented;
            m_VideoFormat = _VideoFormat;
            m_AudioFormat = _AudioFormat;
            m_VideoChnCnt = _VideoChnCnt;
            m_AudioGrpCnt = _AudioGrpCnt;
            m_LowBitrate = _LowBitrate;
            m_IMXRate = _IMXRate;
            m_VC3Quality = _VC3Quality;
            m_ClipCnt = _ClipCnt;
            m_VideoCompressionType = _VideoCompressionType;
            m_TCSystem = _TCSystem;
            m_DualLink = _DualLink;
            m_Simultaneous = _Simultaneous;
            m_PRORESQuality = _PRORESQuality;
            m_EncodingDepth = _EncodingDepth;
            m_AudioType = _AudioType;
        }
        #endregion
    }
}
