/*
 * Builds fixed lookup tables that turn codec, video format, frame rate, audio and file format
 * codes into CodecManagerIIDataItem display entries, and answers lookups by Int32 code. The static
 * constructor fills every table once, in the order written, inside one try block, before any
 * static member is first used. Each Get method checks the code against its enum with
 * Enum.IsDefined, then checks that the table holds the key, and returns the stored item. An
 * undefined code, a missing key or a thrown exception all give CodecManagerIIDataItem.Empty().
 * Only the exception path is logged, through Log.CLog.Log.AddException with s_LogType, so a caller
 * cannot tell these three outcomes apart from the result.
 */
using System;
using System.Collections.Generic;

using RenlaNix;
using Log.CLog;

namespace CodecManager
{
    public partial class CodecManagerIIData
    {
        /// <summary>
        /// Category value passed as the first argument of every Log.CLog.Log.AddException call in
        /// this class, so exceptions from the static constructor and from every lookup are logged
        /// under this one value.
        /// </summary>
        private static Int32 s_LogType = 156;

        /// <summary>
        /// Created as the first step of the static constructor, before any table is filled. It sits
        /// inside the same try block, so if creating it throws, the catch logs the exception and
        /// every table stays empty.
        /// </summary>
        private static CodecManagerIIData s_Intance;

        /// <summary>
        /// Keyed by IpDirectorAspectRatio and read by GetAspectRatio, which converts its Int32
        /// argument to Byte before checking the enum.
        /// </summary>
        private static Dictionary<IpDirectorAspectRatio, CodecManagerIIDataItem> s_AspectRatio = new Dictionary<IpDirectorAspectRatio,CodecManagerIIDataItem>();
        /// <summary>
        /// Returns the shared dictionary object itself, so an entry added or removed through this
        /// property is seen by GetAspectRatio and by every other reader. Each public table property
        /// below works the same way.
        /// </summary>
        public static Dictionary<IpDirectorAspectRatio, CodecManagerIIDataItem> AspectRatio { get { return s_AspectRatio; } }

        /// <summary>
        /// Keyed by IpDirectorVideoFormat and read by GetIpdVideoFormat, which passes its argument
        /// to Enum.IsDefined as an Int32 and does not convert it to Byte.
        /// </summary>
        private static Dictionary<IpDirectorVideoFormat, CodecManagerIIDataItem> s_IpdVideoFormat = new Dictionary<IpDirectorVideoFormat, CodecManagerIIDataItem>();
        public static Dictionary<IpDirectorVideoFormat, CodecManagerIIDataItem> IpdVideoFormat { get { return s_IpdVideoFormat; } }

        /// <summary>
        /// Keyed by CIPRemoteConstants.LsmClipVideoFormat and read by GetVideoFormat with the Byte
        /// conversion. Unlike most tables it gets no N/A entry.
        /// </summary>
        private static Dictionary<CIPRemoteConstants.LsmClipVideoFormat, CodecManagerIIDataItem> s_VideoFormat = new Dictionary<CIPRemoteConstants.LsmClipVideoFormat, CodecManagerIIDataItem>();
        public static Dictionary<CIPRemoteConstants.LsmClipVideoFormat, CodecManagerIIDataItem> VideoFormat { get { return s_VideoFormat; } }

        /// <summary>
        /// Keyed by plain Int32 rate values with no enum behind them. The static constructor fills
        /// keys 0 through 500, which is 501 entries in all.
        /// </summary>
        private static Dictionary<Int32, CodecManagerIIDataItem> s_VideoBitRate = new Dictionary<Int32, CodecManagerIIDataItem>();
        public static Dictionary<Int32, CodecManagerIIDataItem> VideoBitRate { get { return s_VideoBitRate; } }

        /// <summary>
        /// Keyed by IpDirectorVideoCodec and read by GetVideoCodec with the Byte conversion.
        /// </summary>
        private static Dictionary<IpDirectorVideoCodec, CodecManagerIIDataItem> s_VideoCodec = new Dictionary<IpDirectorVideoCodec, CodecManagerIIDataItem>();
        public static Dictionary<IpDirectorVideoCodec, CodecManagerIIDataItem> VideoCodec { get { return s_VideoCodec; } }

        /// <summary>
        /// Read by GetVideoWrapper, which passes the code as an Int32 with no Byte conversion.
        /// </summary>
        private static Dictionary<IpDirectorVideoWrapper, CodecManagerIIDataItem> s_VideoWrapper = new Dictionary<IpDirectorVideoWrapper, CodecManagerIIDataItem>();
        public static Dictionary<IpDirectorVideoWrapper, CodecManagerIIDataItem> VideoWrapper { get { return s_VideoWrapper; } }

        private static Dictionary<IpDirectorVideoFrequency, CodecManagerIIDataItem> s_VideoFrequency = new Dictionary<IpDirectorVideoFrequency, CodecManagerIIDataItem>();
        /// <summary>
        /// VideoVideoFrequency exposes s_VideoFrequency, the same table GetVideoFrequency reads
        /// with the Byte conversion.
        /// </summary>
        public static Dictionary<IpDirectorVideoFrequency, CodecManagerIIDataItem> VideoVideoFrequency { get { return s_VideoFrequency; } }

        private static Dictionary<IpDirectorVideoMode, CodecManagerIIDataItem> s_VideoMode = new Dictionary<IpDirectorVideoMode, CodecManagerIIDataItem>();
        public static Dictionary<IpDirectorVideoMode, CodecManagerIIDataItem> VideoMode { get { return s_VideoMode; } }

        private static Dictionary<IpDirectorAudioType, CodecManagerIIDataItem> s_AudioType = new Dictionary<IpDirectorAudioType, CodecManagerIIDataItem>();
        public static Dictionary<IpDirectorAudioType, CodecManagerIIDataItem> AudioType { get { return s_AudioType; } }

        private static Dictionary<IpDirectorAudioCodec, CodecManagerIIDataItem> s_AudioCodec = new Dictionary<IpDirectorAudioCodec, CodecManagerIIDataItem>();
        public static Dictionary<IpDirectorAudioCodec, CodecManagerIIDataItem> AudioCodec { get { return s_AudioCodec; } }

        /// <summary>
        /// Has no public property. Here the lookup for it is GetResolution, which passes the code
        /// as an Int32.
        /// </summary>
        private static Dictionary<IpDirectorResolution, CodecManagerIIDataItem> s_Resolution = new Dictionary<IpDirectorResolution, CodecManagerIIDataItem>();

        /// <summary>
        /// Has no public property. Here it is read by GetXTConfigVideoStd, which passes the code as
        /// an Int32.
        /// </summary>
        private static Dictionary<IpDirectorXTConfigVideoStd, CodecManagerIIDataItem> s_XTConfigVideoStd = new Dictionary<IpDirectorXTConfigVideoStd, CodecManagerIIDataItem>();

        /// <summary>
        /// This table and the TorbetorXml tables after it are each read by the GetTorbetorXml
        /// method of the matching name. Those methods all pass the code to Enum.IsDefined as an
        /// Int32.
        /// </summary>
        private static Dictionary<TorbetorXmlVideoStd, CodecManagerIIDataItem> s_TorbetorXmlVideoStd = new Dictionary<TorbetorXmlVideoStd, CodecManagerIIDataItem>();
        public static Dictionary<TorbetorXmlVideoStd, CodecManagerIIDataItem> TorbetorXmlVideoStd { get { return s_TorbetorXmlVideoStd; } }

        /// <summary>
        /// The key type is spelled TorbetorXmlTcSystem, while the property below is spelled
        /// TorbetorXmlTCSystem.
        /// </summary>
        private static Dictionary<TorbetorXmlTcSystem, CodecManagerIIDataItem> s_TorbetorXmlTCSystem = new Dictionary<TorbetorXmlTcSystem, CodecManagerIIDataItem>();
        public static Dictionary<TorbetorXmlTcSystem, CodecManagerIIDataItem> TorbetorXmlTCSystem { get { return s_TorbetorXmlTCSystem; } }

        /// <summary>
        /// Three of its texts ("sys_25 (PAL)", "sys_29.97 (NTSC)" and "sys_30 (NTSC)") also appear
        /// in s_TorbetorXmlTCSystem, so an item's text alone does not show which table it came
        /// from.
        /// </summary>
        private static Dictionary<TorbetorXmlVideoSystem, CodecManagerIIDataItem> s_TorbetorXmlVideoSystem = new Dictionary<TorbetorXmlVideoSystem, CodecManagerIIDataItem>();
        public static Dictionary<TorbetorXmlVideoSystem, CodecManagerIIDataItem> TorbetorXmlVideoSystem { get { return s_TorbetorXmlVideoSystem; } }

        /// <summary>
        /// Read only through GetTorbetorXmlAspectRatio.
        /// </summary>
        private static Dictionary<TorbetorXmlAspectRatio, CodecManagerIIDataItem> s_TorbetorXmlAspectRatio = new Dictionary<TorbetorXmlAspectRatio, CodecManagerIIDataItem>();

        /// <summary>
        /// Keys must be unique here, but texts need not be: two keys below share the same text.
        /// </summary>
        private static Dictionary<TorbetorXmlVideoCodec, CodecManagerIIDataItem> s_TorbetorXmlVideoCodec = new Dictionary<TorbetorXmlVideoCodec, CodecManagerIIDataItem>();
        public static Dictionary<TorbetorXmlVideoCodec, CodecManagerIIDataItem> TorbetorXmlVideoCodec { get { return s_TorbetorXmlVideoCodec; } }

        private static Dictionary<TorbetorXmlAudioCodec, CodecManagerIIDataItem> s_TorbetorXmlAudioCodec = new Dictionary<TorbetorXmlAudioCodec, CodecManagerIIDataItem>();
        public static Dictionary<TorbetorXmlAudioCodec, CodecManagerIIDataItem> TorbetorXmlAudioCodec { get { return s_TorbetorXmlAudioCodec; } }

        /// <summary>
        /// Filled last in the static constructor, so any throw in an earlier block also leaves this
        /// table empty.
        /// </summary>
        private static Dictionary<TorbetorXmlFileFormat, CodecManagerIIDataItem> s_TorbetorXmlFileFormat = new Dictionary<TorbetorXmlFileFormat, CodecManagerIIDataItem>();
        public static Dictionary<TorbetorXmlFileFormat, CodecManagerIIDataItem> TorbetorXmlFileFormat { get { return s_TorbetorXmlFileFormat; } }

        #region Code statique
        /// <summary>
        /// Static field initializers run before this body, so every dictionary already exists when
        /// the Add calls below run. The runtime runs this constructor once, before the first use of
        /// any static member, so the Get methods and properties see the tables as this body left
        /// them.
        /// </summary>
        static CodecManagerIIData()
        {
            // One try guards every table, so the order of the blocks matters. Dictionary.Add
            // throws ArgumentException for a key that is already present, and the first such throw
            // skips every Add after it. The tables filled later then stay empty or partly filled,
            // and their Get methods return Empty() for codes that would otherwise be found. A
            // duplicate key in the aspect ratio block would empty almost everything below it,
            // while one in the file format block affects only that block's later entries.
            try
            {
                // Created before any table, inside the same try block.
                s_Intance = new CodecManagerIIData();

                /// Aspect Rario IPDirector
                s_AspectRatio.Add(IpDirectorAspectRatio.N_A, new CodecManagerIIDataItem("N/A"));                    // 0
                // The trailing numbers on these lines are not read by any code. GetAspectRatio
                // finds entries by enum key, not by the order they were added.
                s_AspectRatio.Add(IpDirectorAspectRatio.Letter_Box_4_3, new CodecManagerIIDataItem("4/3 letter box"));         // 1
                s_AspectRatio.Add(IpDirectorAspectRatio.Letter_Box_16_9, new CodecManagerIIDataItem("16/9"));                  // 2
                s_AspectRatio.Add(IpDirectorAspectRatio.Letter_Crop_4_3, new CodecManagerIIDataItem("4/3 crop bits"));          // 3
                s_AspectRatio.Add(IpDirectorAspectRatio.Letter_Crop_Rectangle_1_1, new CodecManagerIIDataItem("1/1"));           // 4
                s_AspectRatio.Add(IpDirectorAspectRatio.Letter_Crop_Rectangle_2_21, new CodecManagerIIDataItem("2.21/1"));       // 5

                // Video format IPDirector
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.N_A, new CodecManagerIIDataItem("N/A"));
                // The Proxy and unknown-scan entries further down are separate keys from the SD
                // and HD ones, so each of those codes maps to its own label and not to a standard
                // format's label.
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.PAL_SD_625i, new CodecManagerIIDataItem("PAL SD 625i"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.PAL_HD_720p, new CodecManagerIIDataItem("PAL HD 720p"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.PAL_HD_1080i, new CodecManagerIIDataItem("PAL HD 1080i"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.PAL_HD_1080p, new CodecManagerIIDataItem("PAL HD 1080p"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_No_Drop_Frame_SD_525i, new CodecManagerIIDataItem("NTSC No Drop Frame SD 525i"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_720p, new CodecManagerIIDataItem("NTSC No Drop Frame HD 720p"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080i, new CodecManagerIIDataItem("NTSC No Drop Frame HD 1080i"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_No_Drop_Frame_HD_1080p, new CodecManagerIIDataItem("NTSC No Drop Frame HD 1080p"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_Drop_Frame_SD_525i, new CodecManagerIIDataItem("NTSC Drop Frame SD 525i"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_Drop_Frame_HD_720p, new CodecManagerIIDataItem("NTSC Drop Frame HD 720p"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080i, new CodecManagerIIDataItem("NTSC Drop Frame HD 1080i"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_Drop_Frame_HD_1080p, new CodecManagerIIDataItem("NTSC Drop Frame HD 1080p"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.PAL_Proxy, new CodecManagerIIDataItem("PAL Proxy"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.PAL_interlaced_unknown, new CodecManagerIIDataItem("PAL interlaced unknown"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.PAL_progressive_unknown, new CodecManagerIIDataItem("PAL progressif unknown"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_No_Drop_Frame_Proxy, new CodecManagerIIDataItem("NTSC No Drop Frame Proxy"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_No_Drop_Frame_interlaced_unknown, new CodecManagerIIDataItem("NTSC No Drop Frame interlaced unknown"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_No_Drop_Frame_progressive_unknown, new CodecManagerIIDataItem("NTSC No Drop Frame progressive unknown"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_Drop_Frame_Proxy, new CodecManagerIIDataItem("NTSC Drop Frame Proxy"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_Drop_Frame_interlaced_unknown, new CodecManagerIIDataItem("NTSC Drop Frame interlaced unknown"));
                s_IpdVideoFormat.Add(IpDirectorVideoFormat.NTSC_Drop_Frame_progressive_unknown, new CodecManagerIIDataItem("NTSC Drop Frame progressive unknown"));

                /// XT Config Video Std
                s_XTConfigVideoStd.Add(IpDirectorXTConfigVideoStd.N_A, new CodecManagerIIDataItem("N/A"));
                // The NTSC keys in this table carry no drop-frame split, unlike s_IpdVideoFormat,
                // so each NTSC raster has one label here.
                s_XTConfigVideoStd.Add(IpDirectorXTConfigVideoStd.PAL_SD_625i, new CodecManagerIIDataItem("PAL SD 625i"));
                s_XTConfigVideoStd.Add(IpDirectorXTConfigVideoStd.PAL_HD_720p, new CodecManagerIIDataItem("PAL HD 720p"));
                s_XTConfigVideoStd.Add(IpDirectorXTConfigVideoStd.PAL_HD_1080i, new CodecManagerIIDataItem("PAL HD 1080i"));
                s_XTConfigVideoStd.Add(IpDirectorXTConfigVideoStd.PAL_HD_1080p, new CodecManagerIIDataItem("PAL HD 1080p"));
                s_XTConfigVideoStd.Add(IpDirectorXTConfigVideoStd.NTSC_SD_525i, new CodecManagerIIDataItem("NTSC SD 525i"));
                s_XTConfigVideoStd.Add(IpDirectorXTConfigVideoStd.NTSC_HD_720p, new CodecManagerIIDataItem("NTSC HD 720p"));
                s_XTConfigVideoStd.Add(IpDirectorXTConfigVideoStd.NTSC_HD_1080i, new CodecManagerIIDataItem("NTSC HD 1080i"));
                s_XTConfigVideoStd.Add(IpDirectorXTConfigVideoStd.NTSC_HD_1080p, new CodecManagerIIDataItem("NTSC HD 1080p"));

                // Video Format LSM
                s_VideoFormat.Add(CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_HD_1080i, new CodecManagerIIDataItem("NTSC Drop HD 1080i"));
                // This table has no N/A key. A LsmClipVideoFormat code that the enum defines but
                // that is not one of these nine keys passes Enum.IsDefined in GetVideoFormat,
                // fails ContainsKey, and returns Empty() without logging.
                s_VideoFormat.Add(CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_HD_720p, new CodecManagerIIDataItem("NTSC Drop HD 720p"));
                s_VideoFormat.Add(CIPRemoteConstants.LsmClipVideoFormat.NTSC_Drop_SD, new CodecManagerIIDataItem("NTSC Drop SD"));
                s_VideoFormat.Add(CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_HD_1080i, new CodecManagerIIDataItem("NTSC No Drop HD 1080i"));
                s_VideoFormat.Add(CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_HD_720p, new CodecManagerIIDataItem("NTSC No Drop HD 720p"));
                s_VideoFormat.Add(CIPRemoteConstants.LsmClipVideoFormat.NTSC_No_Drop_SD, new CodecManagerIIDataItem("NTSC No Drop SD"));
                s_VideoFormat.Add(CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_1080i, new CodecManagerIIDataItem("PAL HD 1080i"));
                s_VideoFormat.Add(CIPRemoteConstants.LsmClipVideoFormat.PAL_HD_720p, new CodecManagerIIDataItem("PAL HD 720p"));
                s_VideoFormat.Add(CIPRemoteConstants.LsmClipVideoFormat.PAL_SD, new CodecManagerIIDataItem("PAL SD"));

                // VideoBitRate
                s_VideoBitRate.Add(0, new CodecManagerIIDataItem("N/A"));
                // Adds keys 1 to 500 inclusive, after key 0 ("N/A") was added above. Each text is
                // the number followed by " mBits/sec", so key 12 gives "12 mBits/sec". A rate
                // above 500 or below 0 is never a key, and GetVideoBitRate returns Empty() for it.
                for (Int32 Count = 1; Count <= 500; Count++)
                {
                    s_VideoBitRate.Add(Count, new CodecManagerIIDataItem(Count.ToString() + " mBits/sec"));
                }

                // Video Codec
                s_VideoCodec.Add(IpDirectorVideoCodec.N_A, new CodecManagerIIDataItem("N/A"));
                s_VideoCodec.Add(IpDirectorVideoCodec.DNxHD_Lo, new CodecManagerIIDataItem("DNxHD Lo"));
                s_VideoCodec.Add(IpDirectorVideoCodec.DV_25, new CodecManagerIIDataItem("DV 25"));
                s_VideoCodec.Add(IpDirectorVideoCodec.DVCPro_25, new CodecManagerIIDataItem("DVCPro 25"));
                s_VideoCodec.Add(IpDirectorVideoCodec.DVCPro_50, new CodecManagerIIDataItem("DVCPro 50"));
                s_VideoCodec.Add(IpDirectorVideoCodec.DVCPro_HD, new CodecManagerIIDataItem("DVCPro HD"));
                s_VideoCodec.Add(IpDirectorVideoCodec.IMX, new CodecManagerIIDataItem("IMX"));
                s_VideoCodec.Add(IpDirectorVideoCodec.MJpeg, new CodecManagerIIDataItem("MJpeg"));
                s_VideoCodec.Add(IpDirectorVideoCodec.MJPeg_LoRes, new CodecManagerIIDataItem("MJPeg LoRes"));
                s_VideoCodec.Add(IpDirectorVideoCodec.Mpeg1, new CodecManagerIIDataItem("Mpeg1"));
                s_VideoCodec.Add(IpDirectorVideoCodec.Mpeg2, new CodecManagerIIDataItem("Mpeg2"));
                s_VideoCodec.Add(IpDirectorVideoCodec.Mpeg2_I_Field, new CodecManagerIIDataItem("Mpeg2 I-Field"));
                s_VideoCodec.Add(IpDirectorVideoCodec.Mpeg2_I_Frame, new CodecManagerIIDataItem("Mpeg2 I-Frame"));
                s_VideoCodec.Add(IpDirectorVideoCodec.P2_Proxy, new CodecManagerIIDataItem("P2 Proxy"));
                s_VideoCodec.Add(IpDirectorVideoCodec.ProRes_422_SQ, new CodecManagerIIDataItem("ProRes 422 SQ"));
                // Unknown is a key of its own with its own text, separate from the N/A entry at
                // the top of this block.
                s_VideoCodec.Add(IpDirectorVideoCodec.Unknown, new CodecManagerIIDataItem("Unknown"));
                s_VideoCodec.Add(IpDirectorVideoCodec.Windows_Media, new CodecManagerIIDataItem("Windows Media"));
                s_VideoCodec.Add(IpDirectorVideoCodec.XDCAM_HD, new CodecManagerIIDataItem("XDCAM HD"));
                s_VideoCodec.Add(IpDirectorVideoCodec.XDCAM_Sub, new CodecManagerIIDataItem("XDCAM Sub"));
                s_VideoCodec.Add(IpDirectorVideoCodec.H_264, new CodecManagerIIDataItem("H-264"));
                s_VideoCodec.Add(IpDirectorVideoCodec.AVC_Intra_50, new CodecManagerIIDataItem("AVC-Intra 50"));
                s_VideoCodec.Add(IpDirectorVideoCodec.AVC_Intra_100, new CodecManagerIIDataItem("AVC-Intra 100"));
                s_VideoCodec.Add(IpDirectorVideoCodec.MJPeg_TORBETOR, new CodecManagerIIDataItem("MJPeg TORBETOR"));
                s_VideoCodec.Add(IpDirectorVideoCodec.DNxHD_8b_Hi, new CodecManagerIIDataItem("DNxHD 8b Hi"));
                s_VideoCodec.Add(IpDirectorVideoCodec.ProRes_422_HQ, new CodecManagerIIDataItem("ProRes 422 HQ"));
                s_VideoCodec.Add(IpDirectorVideoCodec.MPeg4, new CodecManagerIIDataItem("MPeg4"));
                s_VideoCodec.Add(IpDirectorVideoCodec.ProRes_422_LT, new CodecManagerIIDataItem("ProRes 422 LT"));
                s_VideoCodec.Add(IpDirectorVideoCodec.XDCam_HD_EX, new CodecManagerIIDataItem("XDCam HD EX"));

                // VideoWrapper
                s_VideoWrapper.Add(IpDirectorVideoWrapper.N_A, new CodecManagerIIDataItem("N/A"));
                // N/A, None and Unknown are three separate keys in this table, each with a
                // different text.
                s_VideoWrapper.Add(IpDirectorVideoWrapper.TORBETOR_MXF, new CodecManagerIIDataItem("TORBETOR MXF"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.OP1a_XDCAM, new CodecManagerIIDataItem("OP1a XDCAM"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.QuickTime_Movie, new CodecManagerIIDataItem("QuickTime Movie"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.QuickTime_Reference, new CodecManagerIIDataItem("QuickTime Reference"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.CleanEdit_REF, new CodecManagerIIDataItem("CleanEdit REF"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.None, new CodecManagerIIDataItem("None"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.AVI, new CodecManagerIIDataItem("AVI"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.RAW, new CodecManagerIIDataItem("RAW"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.DV_DIF, new CodecManagerIIDataItem("DV-DIFF"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.MXF_P2, new CodecManagerIIDataItem("MXF P2"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.Unknown, new CodecManagerIIDataItem("Unknown"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.AudioFile, new CodecManagerIIDataItem("Audio File"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.TransportStream, new CodecManagerIIDataItem("Transport Stream"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.ProgramStream, new CodecManagerIIDataItem("Program Stream"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.ElementaryStream, new CodecManagerIIDataItem("Elementary Stream"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.P2_MXF_OPATOM, new CodecManagerIIDataItem("P2 MXF OPAtom"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.MP4, new CodecManagerIIDataItem("MP4"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.Braveren_MXF_OPAtom, new CodecManagerIIDataItem("Braveren MXF OPAtom"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.OP1a_SMPTE, new CodecManagerIIDataItem("OP1a SMPTE"));
                s_VideoWrapper.Add(IpDirectorVideoWrapper.WAVE, new CodecManagerIIDataItem("WAVE"));

                // VideoFrequency
                s_VideoFrequency.Add(IpDirectorVideoFrequency.N_A, new CodecManagerIIDataItem("N/A"));
                // The lookups match the enum keys, not these strings, so changing a text here
                // changes only what callers display.
                s_VideoFrequency.Add(IpDirectorVideoFrequency.FR23p976, new CodecManagerIIDataItem("23.976 fps"));
                s_VideoFrequency.Add(IpDirectorVideoFrequency.FR24p, new CodecManagerIIDataItem("24 fps"));
                s_VideoFrequency.Add(IpDirectorVideoFrequency.FR25, new CodecManagerIIDataItem("25 fps"));
                s_VideoFrequency.Add(IpDirectorVideoFrequency.FR29p97, new CodecManagerIIDataItem("29.97 fps"));
                s_VideoFrequency.Add(IpDirectorVideoFrequency.FR30, new CodecManagerIIDataItem("30 fps"));
                s_VideoFrequency.Add(IpDirectorVideoFrequency.FR50, new CodecManagerIIDataItem("50 fps"));
                s_VideoFrequency.Add(IpDirectorVideoFrequency.FR59p94, new CodecManagerIIDataItem("59.94 fps"));
                s_VideoFrequency.Add(IpDirectorVideoFrequency.FR59p97, new CodecManagerIIDataItem("59.97 fps"));
                s_VideoFrequency.Add(IpDirectorVideoFrequency.FR60, new CodecManagerIIDataItem("60 fps"));

                // VideoMode
                s_VideoMode.Add(IpDirectorVideoMode.N_A, new CodecManagerIIDataItem("N/A"));
                // The texts are copied as written, so a caller gets exactly these strings for the
                // two slow-motion keys.
                s_VideoMode.Add(IpDirectorVideoMode.Mode_Standard, new CodecManagerIIDataItem("Mode Standard"));
                s_VideoMode.Add(IpDirectorVideoMode.Mode_SLMS_2x, new CodecManagerIIDataItem("Mode SLMS 2x"));
                s_VideoMode.Add(IpDirectorVideoMode.Mode_SLSM_3x, new CodecManagerIIDataItem("Mode SLSM 3x"));

                // AudioType
                s_AudioType.Add(IpDirectorAudioType.N_A, new CodecManagerIIDataItem("N/A"));
                s_AudioType.Add(IpDirectorAudioType.No_Audio, new CodecManagerIIDataItem("No Audio"));
                // Each Pair key maps to a track count text, for example Pair_4 gives "4 tracks".
                // No_Audio and N/A are separate keys.
                s_AudioType.Add(IpDirectorAudioType.Pair_1, new CodecManagerIIDataItem("1 track"));
                s_AudioType.Add(IpDirectorAudioType.Pair_2, new CodecManagerIIDataItem("2 tracks"));
                s_AudioType.Add(IpDirectorAudioType.Pair_4, new CodecManagerIIDataItem("4 tracks"));
                s_AudioType.Add(IpDirectorAudioType.Pair_8, new CodecManagerIIDataItem("8 tracks"));
                s_AudioType.Add(IpDirectorAudioType.Pair_16, new CodecManagerIIDataItem("16 tracks"));

                // AudioCodec
                s_AudioCodec.Add(IpDirectorAudioCodec.N_A, new CodecManagerIIDataItem("N/A"));
                // Eight keys in all, including N/A. Any other defined IpDirectorAudioCodec member
                // is absent, and GetAudioCodec returns Empty() for it.
                s_AudioCodec.Add(IpDirectorAudioCodec.PCM, new CodecManagerIIDataItem("PCM"));
                s_AudioCodec.Add(IpDirectorAudioCodec.Dolby_E, new CodecManagerIIDataItem("Dolby E"));
                s_AudioCodec.Add(IpDirectorAudioCodec.Analog, new CodecManagerIIDataItem("Analog"));
                s_AudioCodec.Add(IpDirectorAudioCodec.Dolby_Digital, new CodecManagerIIDataItem("Dolby Digital"));
                s_AudioCodec.Add(IpDirectorAudioCodec.Dolby_Embedded, new CodecManagerIIDataItem("Dolby Embedded"));
                s_AudioCodec.Add(IpDirectorAudioCodec.Aes, new CodecManagerIIDataItem("Aes"));
                s_AudioCodec.Add(IpDirectorAudioCodec.Embedded, new CodecManagerIIDataItem("Embedded"));

                // Resolution
                s_Resolution.Add(IpDirectorResolution.N_A, new CodecManagerIIDataItem("N/A"));
                // Four keys including N/A. This table is read by GetResolution and has no public
                // property.
                s_Resolution.Add(IpDirectorResolution.SD, new CodecManagerIIDataItem("SD"));
                s_Resolution.Add(IpDirectorResolution.HD, new CodecManagerIIDataItem("HD"));
                s_Resolution.Add(IpDirectorResolution.LoRes, new CodecManagerIIDataItem("LoRes"));


                /// TorbetorXml Values

                // Video Std
                s_TorbetorXmlVideoStd.Add(CodecManager.TorbetorXmlVideoStd.SD_525, new CodecManagerIIDataItem("SD_525"));
                // Inside expressions these enum names are written as
                // CodecManager.TorbetorXmlVideoStd, because a bare TorbetorXmlVideoStd in an
                // expression binds to this class's property of the same name, not to the enum.
                // Type positions such as the field declaration, typeof and casts need no prefix.
                // The same reason applies to the other CodecManager-qualified TorbetorXml names
                // below.
                s_TorbetorXmlVideoStd.Add(CodecManager.TorbetorXmlVideoStd.SD_625, new CodecManagerIIDataItem("SD_625"));
                s_TorbetorXmlVideoStd.Add(CodecManager.TorbetorXmlVideoStd.HD_720, new CodecManagerIIDataItem("HD_720"));
                s_TorbetorXmlVideoStd.Add(CodecManager.TorbetorXmlVideoStd.HD_1080, new CodecManagerIIDataItem("HD_1080"));
                s_TorbetorXmlVideoStd.Add(CodecManager.TorbetorXmlVideoStd.PROXY, new CodecManagerIIDataItem("Proxy"));

                // TC Sys
                s_TorbetorXmlTCSystem.Add(TorbetorXmlTcSystem.PAL, new CodecManagerIIDataItem("sys_25 (PAL)"));
                // TorbetorXmlTcSystem needs no prefix, because the property is spelled
                // TorbetorXmlTCSystem and C# names are case-sensitive.
                s_TorbetorXmlTCSystem.Add(TorbetorXmlTcSystem.NTSC, new CodecManagerIIDataItem("sys_29.97 (NTSC)"));
                s_TorbetorXmlTCSystem.Add(TorbetorXmlTcSystem.NTSC_no_drop, new CodecManagerIIDataItem("sys_30 (NTSC)"));

                ///  Video_system_char
                s_TorbetorXmlVideoSystem.Add(CodecManager.TorbetorXmlVideoSystem.SYS_23_976, new CodecManagerIIDataItem("sys_23.976"));
                // These texts repeat the ones in s_TorbetorXmlTCSystem for 25, 29.97 and 30, but
                // these keys belong to a different enum and are looked up separately.
                s_TorbetorXmlVideoSystem.Add(CodecManager.TorbetorXmlVideoSystem.SYS_24, new CodecManagerIIDataItem("sys_24"));
                s_TorbetorXmlVideoSystem.Add(CodecManager.TorbetorXmlVideoSystem.SYS_25, new CodecManagerIIDataItem("sys_25 (PAL)"));
                s_TorbetorXmlVideoSystem.Add(CodecManager.TorbetorXmlVideoSystem.SYS_29_97, new CodecManagerIIDataItem("sys_29.97 (NTSC)"));
                s_TorbetorXmlVideoSystem.Add(CodecManager.TorbetorXmlVideoSystem.SYS_30, new CodecManagerIIDataItem("sys_30 (NTSC)"));
                s_TorbetorXmlVideoSystem.Add(CodecManager.TorbetorXmlVideoSystem.SYS_50, new CodecManagerIIDataItem("sys_50"));
                s_TorbetorXmlVideoSystem.Add(CodecManager.TorbetorXmlVideoSystem.SYS_59_94, new CodecManagerIIDataItem("sys_59.94"));
                s_TorbetorXmlVideoSystem.Add(CodecManager.TorbetorXmlVideoSystem.SYS_60, new CodecManagerIIDataItem("sys_60"));

                /// AspectRatio_char
                s_TorbetorXmlAspectRatio.Add(TorbetorXmlAspectRatio.AR_1_0, new CodecManagerIIDataItem("1.0"));
                // No prefix is needed here because the class declares no member named
                // TorbetorXmlAspectRatio. The table is read only through the method named in its
                // summary.
                s_TorbetorXmlAspectRatio.Add(TorbetorXmlAspectRatio.AR_4_3, new CodecManagerIIDataItem("4/3"));
                s_TorbetorXmlAspectRatio.Add(TorbetorXmlAspectRatio.AR_16_9, new CodecManagerIIDataItem("16/9"));
                s_TorbetorXmlAspectRatio.Add(TorbetorXmlAspectRatio.AR_221_1, new CodecManagerIIDataItem("2.21/1"));

                /// Video_Codec_char
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_MJPEG_SD, new CodecManagerIIDataItem("SD MJPEG Standard"));
                // These texts are separate strings from the ones in s_VideoCodec. For example
                // H_264 gives "H.264" here and "H-264" there.
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_IMX_30, new CodecManagerIIDataItem("IMX 30"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_IMX_40, new CodecManagerIIDataItem("IMX 40"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_IMX_50, new CodecManagerIIDataItem("IMX 50"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_MJPEG_4_bandes, new CodecManagerIIDataItem("HD MJPEG TORBETOR"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_MJPEG_1_bandes, new CodecManagerIIDataItem("HD MJPEG Standard"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_LOWRES_MJPEG, new CodecManagerIIDataItem("SD MJPEG LowRes"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_Braveren_DNxHD_8_b_low, new CodecManagerIIDataItem("Braveren DNxHD 8 b Low"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_Braveren_DNxHD_8_b_high, new CodecManagerIIDataItem("Braveren DNxHD 8 b High"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_Braveren_DNxHD_10_b, new CodecManagerIIDataItem("Braveren DNxHD 10 b High"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_MPEG2_I_Field, new CodecManagerIIDataItem("SD MPEG2 Intra"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_MPEG2_I_Field, new CodecManagerIIDataItem("HD MPEG2 Intra"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_MJPEG_4_bandes_blocs_de_8MB, new CodecManagerIIDataItem("HD MJPEG 4 bandes MSBF"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_ProRes_422_SQ, new CodecManagerIIDataItem("Apple ProRes 422"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_ProRes_422_HQ, new CodecManagerIIDataItem("Apple ProRes 422 (HQ)"));
                // Gives the same text, "HD MPEG2 Intra", as HD_MPEG2_I_Field above, so both keys
                // return items with equal text.
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_MPEG2_I_Frame, new CodecManagerIIDataItem("HD MPEG2 Intra"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_ProRes_422_LT, new CodecManagerIIDataItem("Apple ProRes 422 (LT)"));

                // The entries below continue the same table. Any key among them that repeats one
                // added above would throw, and every later Add would be skipped.
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_DV_25, new CodecManagerIIDataItem("DV"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_DVCPRO_25, new CodecManagerIIDataItem("DVCPRO"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_DVCPRO_50, new CodecManagerIIDataItem("DVCPRO50"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_DVCPRO_HD, new CodecManagerIIDataItem("DVCPRO HD"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_AVC_Intra_50, new CodecManagerIIDataItem("AVC-Intra 50"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_AVC_Intra, new CodecManagerIIDataItem("AVC-Intra 100"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_XDCAM, new CodecManagerIIDataItem("XDCam HD"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_XDCAM_EX, new CodecManagerIIDataItem("XDCam HD EX"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_MPEG1, new CodecManagerIIDataItem("MPEG1"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_MPEG2, new CodecManagerIIDataItem("SD MPEG2"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.HD_MPEG2, new CodecManagerIIDataItem("HD MPEG2"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.SD_WM, new CodecManagerIIDataItem("Windows Media"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.XDCAM_Sub, new CodecManagerIIDataItem("XDCAM Sub"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.P2_Proxy, new CodecManagerIIDataItem("P2 Proxy"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.H_264, new CodecManagerIIDataItem("H.264"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.Unknown, new CodecManagerIIDataItem("Unknown"));
                s_TorbetorXmlVideoCodec.Add(CodecManager.TorbetorXmlVideoCodec.Mpeg4, new CodecManagerIIDataItem("Mpeg4"));

                /// Audio_Codec_char
                s_TorbetorXmlAudioCodec.Add(CodecManager.TorbetorXmlAudioCodec.PCM, new CodecManagerIIDataItem("PCM"));
                // Only two keys. GetTorbetorXmlAudioCodec returns Empty() for every other code,
                // even one the enum defines.
                s_TorbetorXmlAudioCodec.Add(CodecManager.TorbetorXmlAudioCodec.DOLBY_E, new CodecManagerIIDataItem("Dolby E"));

                /// File_Format_char
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.TORBETOR_MXF_refer_to_Value_5_2MB, new CodecManagerIIDataItem("TORBETOR MXF"));
                // Several TORBETOR MXF keys follow, each with a different text, so a caller can
                // tell them apart by text as well as by key.
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.MXF_OP1a_XDCAM, new CodecManagerIIDataItem("MXF OP1a XDCAM"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.QuickTime_Movie, new CodecManagerIIDataItem("QuickTime Movie"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.QuickTime_Reference, new CodecManagerIIDataItem("QuickTime Reference"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.TORBETOR_MXF_2MB_Multicam_8_4_compatible, new CodecManagerIIDataItem("TORBETOR MXF 2MB"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.CleanEdit_REF, new CodecManagerIIDataItem("CleanEdit REF"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.TORBETOR_MXF_8MB_BAVD_Mult_9_and_later, new CodecManagerIIDataItem("TORBETOR MXF 8MB BAVD"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.TORBETOR_MXF_2MB_BAVD_Mult_9_and_later, new CodecManagerIIDataItem("TORBETOR MXF 2MB BAVD"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.OP_Atom, new CodecManagerIIDataItem("MXFOPAtom Braveren"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.AVI, new CodecManagerIIDataItem("AVI"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.MXF_OP1A, new CodecManagerIIDataItem("MXF OP1A SMPTE"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.RAW, new CodecManagerIIDataItem("DV RAW"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.DV_DIF, new CodecManagerIIDataItem("DV-DIF"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.MXF_P2, new CodecManagerIIDataItem("MXF P2"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.PROGRAM_STREAM, new CodecManagerIIDataItem("MPEG Program Stream"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.TRANSPORT_STREAM, new CodecManagerIIDataItem("MPEG Transport Stream"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.MPG_ElementaryStream, new CodecManagerIIDataItem("MPEG Elementary Streams"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.MP4, new CodecManagerIIDataItem("MP4"));
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.WAVE, new CodecManagerIIDataItem("WAVE"));
                // This is the last Add in the constructor, so it is skipped whenever any earlier
                // Add throws.
                s_TorbetorXmlFileFormat.Add(CodecManager.TorbetorXmlFileFormat.Unknown, new CodecManagerIIDataItem("Unknown"));
            }
            catch (Exception _Ex)
            {
                // Catching here keeps type initialization from failing. Without the catch, the
                // exception would surface as TypeInitializationException on this access and on
                // every later use of the class. After a logged failure, the tables keep whatever
                // was added before the throw.
                Log.CLog.Log.AddException(s_LogType, _Ex);
            }
        }
        #endregion

        #region 

        /// <summary>
        /// Byte rule: Convert.ToByte throws OverflowException for any code outside 0 to 255, and
        /// the catch logs it and returns Empty(). For example GetAspectRatio(300) and
        /// GetAspectRatio(-1) both end in the catch.
        /// </summary>
        public static CodecManagerIIDataItem GetAspectRatio(Int32 _Value)
        {
            try
            {
                // Enum.IsDefined receives a boxed Byte. It throws ArgumentException when that type
                // does not match IpDirectorAspectRatio's underlying type, and that exception also
                // ends in the catch.
                if (Enum.IsDefined(typeof(IpDirectorAspectRatio), Convert.ToByte(_Value)))
                {
                    // The unchecked (Byte) cast cannot truncate here, because Convert.ToByte above
                    // already proved the code fits in 0 to 255.
                    if (s_AspectRatio.ContainsKey((IpDirectorAspectRatio)(Byte)_Value))
                    {
                        return s_AspectRatio[(IpDirectorAspectRatio)(Byte)_Value];
                    }
                    // The enum defines this code, but the static constructor did not add it, or
                    // stopped before adding it.
                    return CodecManagerIIDataItem.Empty();
                }
                // The code fits in a Byte but names no IpDirectorAspectRatio member. This path
                // returns Empty() without logging.
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                // Reached on overflow, on a type mismatch in IsDefined, or on any other throw.
                // Only this path leaves a log entry.
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule: the code goes to Enum.IsDefined unconverted, so there is no overflow path
        /// and a negative code simply fails the check. IsDefined throws ArgumentException, which is
        /// logged and turned into Empty(), unless IpDirectorVideoFormat's underlying type is Int32.
        /// The later getters that take the code unconverted follow this same shape.
        /// </summary>
        public static CodecManagerIIDataItem GetIpdVideoFormat(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(IpDirectorVideoFormat), _Value))
                {
                    // Once IsDefined succeeds, the cast yields a named member. ContainsKey still
                    // guards members the static constructor never added.
                    if (s_IpdVideoFormat.ContainsKey((IpDirectorVideoFormat)_Value))
                    {
                        return s_IpdVideoFormat[(IpDirectorVideoFormat)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                // Reached only when IsDefined or a dictionary call throws.
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Same Byte rule as GetAspectRatio. Here Convert.ToByte is called again for the lookup in
        /// place of a (Byte) cast, which gives the same key because the first call already
        /// succeeded.
        /// </summary>
        public static CodecManagerIIDataItem GetVideoFormat(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(CIPRemoteConstants.LsmClipVideoFormat), Convert.ToByte(_Value)))
                {
                    // A defined LSM code outside the nine keys filled in the static constructor
                    // fails here and returns Empty().
                    if (s_VideoFormat.ContainsKey((CIPRemoteConstants.LsmClipVideoFormat)Convert.ToByte(_Value)))
                    {
                        return s_VideoFormat[(CIPRemoteConstants.LsmClipVideoFormat)Convert.ToByte(_Value)];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// No enum check: the code is the key itself. For example 0 gives "N/A", 250 gives "250
        /// mBits/sec", and 501 or -3 gives Empty() without logging.
        /// </summary>
        public static CodecManagerIIDataItem GetVideoBitRate(Int32 _Value)
        {
            try
            {
                // Keys 0 to 500 are present as long as the static constructor got past the bit
                // rate block.
                if (s_VideoBitRate.ContainsKey(_Value))
                {
                    return s_VideoBitRate[_Value];
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Byte rule as in GetAspectRatio. A code above 255 ends in the catch and is logged,
        /// whereas a code from 0 to 255 that names no member returns Empty() silently.
        /// </summary>
        public static CodecManagerIIDataItem GetVideoCodec(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(IpDirectorVideoCodec), Convert.ToByte(_Value)))
                {
                    // The cast is exact because Convert.ToByte already accepted the code.
                    if (s_VideoCodec.ContainsKey((IpDirectorVideoCodec)(Byte)_Value))
                    {
                        return s_VideoCodec[(IpDirectorVideoCodec)(Byte)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_VideoWrapper.
        /// </summary>
        public static CodecManagerIIDataItem GetVideoWrapper(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(IpDirectorVideoWrapper), _Value))
                {
                    // A defined wrapper member that the static constructor did not add fails here
                    // and returns Empty().
                    if (s_VideoWrapper.ContainsKey((IpDirectorVideoWrapper)_Value))
                    {
                        return s_VideoWrapper[(IpDirectorVideoWrapper)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Byte rule as in GetAspectRatio, reading the table also exposed as VideoVideoFrequency.
        /// For example GetVideoFrequency(1000) overflows in Convert.ToByte, is logged, and returns
        /// Empty().
        /// </summary>
        public static CodecManagerIIDataItem GetVideoFrequency(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(IpDirectorVideoFrequency), Convert.ToByte(_Value)))
                {
                    // The (Byte) cast matches the value Convert.ToByte produced above, so the key
                    // checked is the one IsDefined approved.
                    if (s_VideoFrequency.ContainsKey((IpDirectorVideoFrequency)(Byte)_Value))
                    {
                        return s_VideoFrequency[(IpDirectorVideoFrequency)(Byte)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_VideoMode, which has four entries.
        /// </summary>
        public static CodecManagerIIDataItem GetVideoMode(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(IpDirectorVideoMode), _Value))
                {
                    if (s_VideoMode.ContainsKey((IpDirectorVideoMode)_Value))
                    {
                        return s_VideoMode[(IpDirectorVideoMode)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Byte rule as in GetAspectRatio. For example GetAudioType(256) throws OverflowException
        /// in Convert.ToByte, is logged, and returns Empty().
        /// </summary>
        public static CodecManagerIIDataItem GetAudioType(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(IpDirectorAudioType), Convert.ToByte(_Value)))
                {
                    // Seven Pair, No_Audio and N/A keys are present. A defined member outside them
                    // returns Empty().
                    if (s_AudioType.ContainsKey((IpDirectorAudioType)(Byte)_Value))
                    {
                        return s_AudioType[(IpDirectorAudioType)(Byte)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Byte rule as in GetAspectRatio, reading s_AudioCodec.
        /// </summary>
        public static CodecManagerIIDataItem GetAudioCodec(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(IpDirectorAudioCodec), Convert.ToByte(_Value)))
                {
                    // Only the eight keys added in the static constructor pass this check.
                    if (s_AudioCodec.ContainsKey((IpDirectorAudioCodec)(Byte)_Value))
                    {
                        return s_AudioCodec[(IpDirectorAudioCodec)(Byte)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_TorbetorXmlVideoStd, which has five
        /// entries.
        /// </summary>
        public static CodecManagerIIDataItem GetTorbetorXmlVideoStd(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(TorbetorXmlVideoStd), _Value))
                {
                    // A defined TorbetorXmlVideoStd member outside those five returns Empty()
                    // without logging.
                    if (s_TorbetorXmlVideoStd.ContainsKey((TorbetorXmlVideoStd)_Value))
                    {
                        return s_TorbetorXmlVideoStd[(TorbetorXmlVideoStd)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_TorbetorXmlTCSystem, which has three
        /// entries.
        /// </summary>
        public static CodecManagerIIDataItem GetTorbetorXmlTCSystem(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(TorbetorXmlTcSystem), _Value))
                {
                    // The cast uses the enum type spelled TorbetorXmlTcSystem, not the property
                    // spelled TorbetorXmlTCSystem.
                    if (s_TorbetorXmlTCSystem.ContainsKey((TorbetorXmlTcSystem)_Value))
                    {
                        return s_TorbetorXmlTCSystem[(TorbetorXmlTcSystem)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_TorbetorXmlVideoSystem, which has eight
        /// entries.
        /// </summary>
        public static CodecManagerIIDataItem GetTorbetorXmlVideoSystem(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(TorbetorXmlVideoSystem), _Value))
                {
                    // An item returned here can carry the same text as one from
                    // GetTorbetorXmlTCSystem, even though the keys come from different enums.
                    if (s_TorbetorXmlVideoSystem.ContainsKey((TorbetorXmlVideoSystem)_Value))
                    {
                        return s_TorbetorXmlVideoSystem[(TorbetorXmlVideoSystem)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat. This is the only way to read s_TorbetorXmlAspectRatio.
        /// </summary>
        public static CodecManagerIIDataItem GetTorbetorXmlAspectRatio(Int32 _Value)
        {
            try
            {
                // Both this check and ContainsKey must pass. A defined member missing from the
                // table, for instance because an earlier Add threw in the static constructor,
                // returns Empty() without logging.
                if (Enum.IsDefined(typeof(TorbetorXmlAspectRatio), _Value))
                {
                    if (s_TorbetorXmlAspectRatio.ContainsKey((TorbetorXmlAspectRatio)_Value))
                    {
                        return s_TorbetorXmlAspectRatio[(TorbetorXmlAspectRatio)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_TorbetorXmlVideoCodec.
        /// </summary>
        public static CodecManagerIIDataItem GetTorbetorXmlVideoCodec(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(TorbetorXmlVideoCodec), _Value))
                {
                    // Two keys, HD_MPEG2_I_Field and HD_MPEG2_I_Frame, return items with equal
                    // text, so the text in the result does not identify the code that was passed.
                    if (s_TorbetorXmlVideoCodec.ContainsKey((TorbetorXmlVideoCodec)_Value))
                    {
                        return s_TorbetorXmlVideoCodec[(TorbetorXmlVideoCodec)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_TorbetorXmlAudioCodec. Only PCM and
        /// DOLBY_E are present.
        /// </summary>
        public static CodecManagerIIDataItem GetTorbetorXmlAudioCodec(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(TorbetorXmlAudioCodec), _Value))
                {
                    // Any defined member other than those two fails here and returns Empty().
                    if (s_TorbetorXmlAudioCodec.ContainsKey((TorbetorXmlAudioCodec)_Value))
                    {
                        return s_TorbetorXmlAudioCodec[(TorbetorXmlAudioCodec)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_TorbetorXmlFileFormat, the last table the
        /// static constructor fills.
        /// </summary>
        public static CodecManagerIIDataItem GetTorbetorXmlFileFormat(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(TorbetorXmlFileFormat), _Value))
                {
                    // This table is the first to lose entries when an earlier Add throws in the
                    // static constructor, so valid codes can fail here after a logged start-up
                    // exception.
                    if (s_TorbetorXmlFileFormat.ContainsKey((TorbetorXmlFileFormat)_Value))
                    {
                        return s_TorbetorXmlFileFormat[(TorbetorXmlFileFormat)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_Resolution, which has four keys including
        /// N/A.
        /// </summary>
        public static CodecManagerIIDataItem GetResolution(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(IpDirectorResolution), _Value))
                {
                    // A defined IpDirectorResolution member other than N/A, SD, HD and LoRes
                    // returns Empty().
                    if (s_Resolution.ContainsKey((IpDirectorResolution)_Value))
                    {
                        return s_Resolution[(IpDirectorResolution)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        /// <summary>
        /// Int32 rule as in GetIpdVideoFormat, reading s_XTConfigVideoStd, which has nine keys: N/A
        /// plus four PAL and four NTSC rasters.
        /// </summary>
        public static CodecManagerIIDataItem GetXTConfigVideoStd(Int32 _Value)
        {
            try
            {
                if (Enum.IsDefined(typeof(IpDirectorXTConfigVideoStd), _Value))
                {
                    // A defined member missing from the table fails here and returns Empty()
                    // without logging.
                    if (s_XTConfigVideoStd.ContainsKey((IpDirectorXTConfigVideoStd)_Value))
                    {
                        return s_XTConfigVideoStd[(IpDirectorXTConfigVideoStd)_Value];
                    }
                    return CodecManagerIIDataItem.Empty();
                }
                return CodecManagerIIDataItem.Empty();
            }
            catch (Exception _Ex)
            {
                // Reached only when IsDefined or a dictionary call throws, for instance when the
                // boxed Int32 does not match the enum's underlying type.
                Log.CLog.Log.AddException(s_LogType, _Ex);
                return CodecManagerIIDataItem.Empty();
            }
        }

        #endregion
    }
}
