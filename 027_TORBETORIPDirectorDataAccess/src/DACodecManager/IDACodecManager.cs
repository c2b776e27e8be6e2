/*
 * Defines the numeric vocabularies used by several media descriptions: the system's own
 * DAIpDirector* model, a time-code extractor, MXF metadata, an XML descriptor and XT server data.
 * It also defines the interfaces a codec manager converts through. Each Get method on
 * IDACodecManager takes one source data object and yields an IDAIpDirectorCodecManagerDataOject,
 * whose typed properties each carry a settable WasChanged flag. The source objects mostly store
 * plain int or byte codes, so an enum here is reached by casting, and a cast never checks that a
 * name exists. Some enums share numbers for like names while others number them differently, so a
 * code carries across only where the numbers line up.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DACodecManager
{
    /// <summary>
    /// Values are sparse: 5, 7–9, 15, 16, 22 and 26 have no name, and N_A (-1) and None (10) are
    /// distinct members. A zero-initialised field of this type holds 0, which has no name here.
    /// Because UNKNOWN shares 17 with Unknown, Enum.ToString on 17 may return either spelling, so
    /// code that compares names rather than values can see either one.
    /// </summary>
    enum DAIpDirectorVideoWrapper
    {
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
		CG_TEMPLATE = 31,
        // Spellings used by the DataAccess parts: other names for the values above.
        UNKNOWN = Unknown,
    }

    /// <summary>
    /// N_A is 0, so an unset field reads as N_A. SD (1) and HD (2) have the same numbers as in
    /// DATorbetorXmlResolution, but LoRes is 3 here and 0 there, and N_A is 0 here and 4 there.
    /// </summary>
    enum DAIpDirectorResolution
    {
       N_A = 0,
		SD = 1,
		HD = 2,
		LoRes = 3
    }


    /// <summary>
    /// Stored as a byte. After DOLBY_E (2) the numbering jumps to Analog = 128, and the members
    /// after it count on implicitly: DolbyDigital 129, DolbyEmbedded 130, Aes 131, Embedded 132.
    /// PCM (1) and DOLBY_E (2) match the numbers in DATorbetorMXFAudioDataFormat, whereas
    /// DATorbetorXmlAudioCodec puts PCM at 0 and DOLBY_E at 1.
    /// </summary>
    enum DAIpDirectorAudioCodec : byte
    {
        N_A = 0,
		PCM = 1,
		DOLBY_E,
		Analog = 128,
		DolbyDigital,
		DolbyEmbedded,
		Aes,
		Embedded
    }

    /// <summary>
    /// Byte-backed and numbered implicitly from DNxHDLo = 1 up to MPeg2_I_Frame = 11. P2Proxy = 13
    /// skips 12, and everything after it counts on from there: Unknown is 15, H_264 is 19 and
    /// Apple_ProRes_422_Proxy is 39. Adding or reordering a member after P2Proxy shifts every later
    /// number, which changes the meaning of any value already stored as a number.
    /// </summary>
    enum DAIpDirectorVideoCodec : byte
    {
        N_A = 0,
		DNxHDLo = 1,
		DV_25,
		DVCPro_50,
		DVCPro_HD,
		IMX,
		MJPeg,
		MJPeg_LoRes,
		Mpeg1,
		Mpeg2,
		Mpeg2_I_Field,
		MPeg2_I_Frame,
		P2Proxy=13,
		ProRes_422_SQ,
		Unknown,
		Windows_Media,
		XDCAM_HD,
		XDCAM_Sub,
		H_264,
		AVC_INTRA,
		MJPegTORBETOR,
		DNxHD_8b_HI,
		ProRes_422_HQ,
		DVCPro_25,
		Mpeg4,
		DNxHD_10b_HI,
		PRORES_422_LT,
		XDCAM_HD_EX,
		AVC_INTRA_50,
		JPEG,
		BMP,
		TIFF,
		TIFF_Alpha,
		PNG,
		PNG_Alpha,
		TGA,
		TGA_Alpha,
		KM,
		Apple_ProRes_422_Proxy
    };

    	/// <summary>
    	/// Holds three groups of values: explicit codes from 9 to 52; a block 256–264, where the
    	/// implicit members fill the gaps (PAL_interlaced_unknown 257,
    	/// NTSC_No_Drop_Frame_interlaced_unknown 259, NTSC_Drop_Frame_interlaced_unknown 261); and
    	/// 265–298 for the IPD names. N_A is -1, so a zero-initialised field holds 0, which has no
    	/// name.
    	/// </summary>
    	enum DAIpDirectorVideoFormat
	{
		N_A =-1,
		PAL_SD_625i = 9,
		PAL_HD_720p = 17,
		PAL_HD_1080i = 33,
		PAL_HD_1080p = 49,
		NTSC_No_Drop_Frame_SD_525i = 10,
		NTSC_No_Drop_Frame_HD_720p = 18,
		NTSC_No_Drop_Frame_HD_1080i = 34,
		NTSC_No_Drop_Frame_HD_1080p = 50,
		NTSC_Drop_Frame_SD_525i = 12,
		NTSC_Drop_Frame_HD_720p = 20,
		NTSC_Drop_Frame_HD_1080i = 36,
		NTSC_Drop_Frame_HD_1080p = 52,
		PAL_Proxy = 256,
		PAL_interlaced_unknown,
		PAL_progressive_unknown = 262,
		NTSC_No_Drop_Frame_Proxy = 258,
		NTSC_No_Drop_Frame_interlaced_unknown,
		NTSC_No_Drop_Frame_progressive_unknown = 263,
		NTSC_Drop_Frame_Proxy = 260,
		NTSC_Drop_Frame_interlaced_unknown,
		NTSC_Drop_Frame_progressive_unknown = 264,
		// Spellings used by the DataAccess parts: other names for the values above, or values of their own.
		_IPD_VIDEO_FORMAT_UNKNOWN = N_A,
		NO_VIDEO = 265,
		/// <summary>
		/// This alias, like IPD_FORMAT_HD_720_50P and IPD_FORMAT_HD_1080_50P, shares the number of
		/// an earlier member. A switch over this enum therefore cannot list both names as separate
		/// case labels, because C# rejects duplicate case values.
		/// </summary>
		IPD_FORMAT_SD_625_50I = PAL_SD_625i,
		IPD_FORMAT_SD_625_50I_AUTO = 266,
		IPD_FORMAT_SD_625_50I_EXTERNAL = 267,
		IPD_FORMAT_SD_625_50P = 268,
		IPD_FORMAT_SD_625_50P_AUTO = 269,
		IPD_FORMAT_SD_625_50P_EXTERNAL = 270,
		IPD_FORMAT_SD_525_60I = 271,
		IPD_FORMAT_SD_525_60I_AUTO = 272,
		IPD_FORMAT_SD_525_60I_EXTERNAL = 273,
		IPD_FORMAT_SD_525_50P = 274,
		IPD_FORMAT_SD_525_50P_AUTO = 275,
		IPD_FORMAT_SD_525_50P_EXTERNAL = 276,
		IPD_FORMAT_HD_720_50P = PAL_HD_720p,
		IPD_FORMAT_HD_720_50P_B = 277,
		IPD_FORMAT_HD_720_50P_AUTO = 278,
		IPD_FORMAT_HD_720_50P_EXTERNAL = 279,
		IPD_FORMAT_HD_720_60P = 280,
		IPD_FORMAT_HD_720_60P_B = 281,
		IPD_FORMAT_HD_720_60P_AUTO = 282,
		IPD_FORMAT_HD_720_60P_EXTERNAL = 283,
		IPD_FORMAT_HD_720_24P = 284,
		IPD_FORMAT_HD_720_24P_AUTO = 285,
		IPD_FORMAT_HD_720_24P_EXTERNAL = 286,
		IPD_FORMAT_HD_1080_59I = 287,
		IPD_FORMAT_HD_1080_59I_AUTO = 288,
		IPD_FORMAT_HD_1080_59I_EXTERNAL = 289,
		IPD_FORMAT_HD_1080_50P = PAL_HD_1080p,
		IPD_FORMAT_HD_1080_50P_B = 290,
		IPD_FORMAT_HD_1080_50P_AUTO = 291,
		IPD_FORMAT_HD_1080_50P_EXTERNAL = 292,
		IPD_FORMAT_HD_1080_25P = 293,
		IPD_FORMAT_HD_1080_25P_AUTO = 294,
		IPD_FORMAT_HD_1080_25P_EXTERNAL = 295,
		IPD_FORMAT_HD_1080_24P = 296,
		IPD_FORMAT_HD_1080_24P_AUTO = 297,
		IPD_FORMAT_HD_1080_24P_EXTERNAL = 298,
	};

    	/// <summary>
    	/// Byte-backed. The values 3–16 have no name, so the first two members sit at 1 and 2 and
    	/// the rest start at 17.
    	/// </summary>
    	enum DAIpDirectorVideoFrequency : byte
	{
		N_A = 0,
	  Freq_50_fps = 1,
	  Freq_59_97_fps = 2,
	  Freq_23_976_fps = 17,
	  Freq_24_fps = 18,
	  Freq_25_fps = 19,
	  Freq_29_97_fps = 20,
	  Freq_30_fps = 21,
	  Freq_59_94_fps = 22,
	  Freq_60_fps = 23

	};

	/// <summary>
	/// N_A is -1, and the implicit members give Mode_SLMS_2x 2 and Mode_SLSM_3x 3. A
	/// zero-initialised field holds 0, which has no name.
	/// </summary>
	enum DAIpDirectorVideoMode
	{
		N_A = -1,
		Mode_Standard = 1,
		Mode_SLMS_2x,
		Mode_SLSM_3x,
		// Spellings used by the DataAccess parts: other names for the values above.
		UNKNOWN = N_A,
	};
 
    /// <summary>
    /// The implicit members run from AR_4_3_Letter_Box 1 to AR_221_1 5, and the explicit ones begin
    /// at None = 6, so no two members share a number. None (6) and N_A (0) are different values.
    /// This numbering differs from DATimeCodeExtractorAspectRatio and DATorbetorMXFAspectRatio,
    /// where 1 is aspectratio1_1 and 2 is aspectratio4_3.
    /// </summary>
    enum DAIpDirectorAspectRatio : byte
    {
        N_A = 0,
        AR_4_3_Letter_Box = 1,
        AR_16_9,
        AR_4_3_CROP,
        AR_1_1,
        AR_221_1,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        None = 6,
        Standard = 7,
        Wide169Anamorphic = 8,
        Wide169Letterbox = 9,
        Wide235Anamorphic = 10,
        Wide235Letterbox = 11,
    };

    /// <summary>
    /// 0 is AudioVideo, so a zero-initialised field reads as AudioVideo, not as NOT_INITIALIZED.
    /// Only an explicit 255 means N_A, NOT_INITIALIZED or Undefined, which are one value.
    /// </summary>
    enum DAIpDirectorContentType : byte
    {
       AudioVideo = 0,
		AudioOnly,
		Still,
		Logo,
		CGTemplate,
		N_A = 255,
       // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
       NOT_INITIALIZED = N_A,
       Undefined = N_A,
    };

    enum DAIpDirectorXTConfigVideoStd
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
    };

    /// <summary>
    /// Byte-backed. Mono 1 to _16_Mono 5 take the same numbers as audiotypeMONO to audiotype16MONO
    /// in DATorbetorMXFAudioType, and AUDIOTYPE_CORRUPTED takes the next free value, 6. N_A,
    /// NOT_DEFINED and NotApplicable are all 255, and NO_AUDIO equals No_Audio at 0.
    /// </summary>
    enum DAIpDirectorAudioType : byte
    {
        No_Audio = 0,
		Mono = 1,
		Stereo,
		Dual_Stereo,
		_8_Mono,
		_16_Mono,
		N_A = 255,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        AUDIOTYPE_CORRUPTED = 6,
        NOT_DEFINED = N_A,
        NO_AUDIO = No_Audio,
        NotApplicable = N_A,
    };

 
    /// <summary>
    /// Numbered implicitly from WAVE_File = 1, so each member's value is its position in the list;
    /// the first run ends with MP4 at 57.
    /// </summary>
    enum DATimeCodeExtractorFileTypeId
    {
        WAVE_File = 1,
		TS_File,
		TS204_File,
		PSMPEG1_File,
		PSMPEG2_File,
		ESVideo_File,
		ESAudio_File,
		ESAC3_File,
		PESVideo_File,
		PESAudio_File,
		MJPEG_File,
		IMX_File,
		P2_File,
		P2Video_File,
		P2Audio_File,
		RawDV_File,
		SDI_File,
		IMXProxy_File,
		P2Proxy_File,
		SonyDV_File,
		DVCPRO_50_OP1A_SMPTE,
		AVIUnknown_File,
		AVIDV_File,
		QTUnknown_File,
		QTDV_File,
		QTJPG_File,
		MXFMPEGES_File,
		MXFMPEGAudioES_File,
		HDXDCAM_File,
		QTIMX_File,
		EVSIMX_File,
		AVIIMX_File,
		QTDVHD_File,
		DNxHDVideo_File,
		EVSDNxHD_File,
		QTDNxHD_File,
		XT_Link,
		XT_XmlLink,
		EVSMPEGfield_File,
		AVIMatroxHD_File,
		XT_Ftp,
		QTProRes_File,
		TORBETORProRes_File,
		XT_FtpLink,
		OPAtom_File,
		OPAtomAudio_File,
		OP1ADVCPHD_File,
		AAF_File,
		TORBETOR_MultiStream,
		EVSMPEGHD_File,
		TORBETOR_DVC_PRO,
		QT_Ref_DV,
		QT_Ref_IMX,
		QT_Ref_DVCPro_HD,
		QT_Ref_DNxHD,
		QT_Ref_ProRes,
		MP4,
		/// <summary>
		/// Jumps to 61, leaving 58–60 unnamed; the members after it count on to CG_TEMPLATE = 73.
		/// </summary>
		DNXHD_OP1A_SMPTE = 61,
		MP4BIS,
		TORBETOR_MXF_AVC_I,
		QT_MOV_AVC_I,
		OP1A_SMPTE_AVC_I,
		QT_REF_AVC_I,
		MXF_OP1A_MPEG4,
		MXF_OP1A_IMX,
		OP1A,
		OMNEON_LOW_LATENCY_FILE,
		PICTURE_FILE,
		KM,
		CG_TEMPLATE
    };

    /// <summary>
    /// Numbered implicitly from 0, so AVC_I_1080i_Video is 23 and Mpeg1 = 24 continues that run.
    /// From PRORES_LT on, every member is explicit, which leaves 25 and 29 unnamed.
    /// </summary>
    enum DATimeCodeExtractorDataTypeId 
    {
        Unknown_Video =0,
		Mjpeg_Video,
		MjpegFrame_Video,
		DV25_Video,
		DVCPro25_Video,
		DVCPro50_Video,
		IMX30_Video,
		IMX40_Video,
		IMX50_Video,
		Mjpeg4_Video,
		DVCPro100_Video,
		DVCPro720P_Video,
		MP4ART_Video,
		HDV_Video,
		DNxHD_Video,
		DNxHDHigh_Video,
		MPEG2_Video,
		MPEGField_Video,
		MPEGFrame_Video,
		ProRes_Video,
		ProResHigh_Video,
		MjpegLowRes_Video,
		AVC_I_720P_Video,
		AVC_I_1080i_Video,
		Mpeg1 = 24,
		PRORES_LT = 26,
		DNXHD_10BIT_HIGH = 27,
		H264 = 28,
		AVC_I_720P_Video_50 = 30,
		AVC_I_1080i_Video_50 = 31,
		BMP = 32,
		JPEG = 33,
		TGA = 34,
		TGA_KEY = 35,
		TIFF = 36,
		TIFF_KEY = 37,
		PNG = 38,
		PNG_KEY = 39,
		KM = 40,
		ProRes_Proxy = 41
    };

    /// <summary>
    /// Explicit values open most groups, and implicit members follow them. For example,
    /// Audio_Mpeg1_ES is 40, Audio_Mpeg2_ES 41 and Mp3 42, and BMP 71 runs through TIFF_KEY 77. An
    /// implicit member takes the previous member's value plus one, so inserting a member inside a
    /// group renumbers the rest of that group up to the next explicit value. Values 50, 61, 68–70
    /// and 78–79 have no name.
    /// </summary>
    enum DATimeCodeExtractorFileType
	{
		 Mpeg1_TS = 10,
		 Mpeg2_TS,
		 Mpeg1_PS = 20,
		 Mpeg2_PS,
		 Video_Mpeg1_ES = 30,
       Video_Mpeg2_ES,
		 Audio_Mpeg1_ES = 40,
		 Audio_Mpeg2_ES,
		Mp3,
		 P2_HD_Video = 48,
		 P2_HD,
		 TORBETOR_MXF = 51,
		 IMX,
		 P2,
       XDCAM_Sub,
		 P2_LoRes,
		 DV,
		 QTJpeg,
		 P2_Video,
		 P2_Audio,
		 Wav,
		 QT_IMX = 62,
		 TORBETOR_IMX,
		 TORBETOR_Mpeg_IField,
		 OPATOMAUDIO,
		 OPATOMIMX,
		 OPATOMDNXHD,
		 BMP = 71,
		 JPEG,
		 GIF ,
		 TGA ,
		 TIFF ,
		 TGA_KEY ,
		 TIFF_KEY ,
       HDXDCAM = 80,
		 DVCPro_HD,
       TORBETOR_DNxHD = 90,
		 QT_DNxHD,
		 EVSPRORES = 95,
		 QTPRORES,
       XT_Mjpeg = 100,
		 XT_Imx,
		 XT_DNxHD,
		 XT_IFIELD,
		 XT_Mjpeg_LowRes,
		 TORBETOR_MPEG_2_IFrame = 130,
       AVI_I_Frame,
		 TORBETOR_Mjpeg_LowRes = 151,
		 TORBETOR_MutliStream,
		 KM_Low = 500,
		 KM_Hi
	};

    /// <summary>
    /// Byte-backed, 0 to 4, with the same names and numbers as DATorbetorMXFAspectRatio, so a code
    /// means the same ratio under either type.
    /// </summary>
    enum DATimeCodeExtractorAspectRatio : byte
    {
        aspectratioUNDEFINED =0,
		aspectratio1_1,
		aspectratio4_3,
		aspectratio16_9,
		aspectratio221_1
    };

   /// <summary>
   /// SD525 1, SD625 2, HD720p 3 and HD1080i 4 share their numbers with the SD525, SD625, HD720 and
   /// HD1080 members of DATorbetorMXFResolution. QCIF_NTSC and QCIF_PAL are 17 and 18.
   /// </summary>
   enum DATimeCodeExtractorResolution
	{
		UnDefined =0,
		SD525 = 1,
		SD625,
		HD720p,
		HD1080i,
		QCIF_NTSC = 17,
		QCIF_PAL
	};

    /// <summary>
    /// Byte-backed, with tcsystem30_DROP to tcsystem60 following implicitly as 4 to 8. Unlike
    /// DATorbetorMXFTCSystem, this enum has no member for 0, so a zero byte casts to an unnamed
    /// value.
    /// </summary>
    enum DATimeCodeExtractorVideoFormat : byte
    {
       
		/// <summary>
		/// These match the numbering of DATorbetorMXFTCSystem, which starts at 3 as well.
		/// </summary>
		tcsystem25 = 3,
      tcsystem30_DROP,
		tcsystem30_NODROP,
		tcsystem50,
		tcsystem5994,
		tcsystem60
    };

   enum DATorbetorMXFAudioType 
	{
		audiotypeUNDEFINED =0,
		audiotypeMONO,
       audiotypeSTEREO,
		audiotypeDUALSTEREO,
		audiotypeEIGHTMONO,
		/// <summary>
		/// This alias shares 4 with audiotypeEIGHTMONO. An implicit member counts from the previous
		/// member's value, so audiotype16MONO is 5, not 6.
		/// </summary>
		audiotype8MONO=audiotypeEIGHTMONO,
		audiotype16MONO

	};

   enum DATorbetorMXFFrameRate
	{
		framerateUNDEFINED =0,
		framerate23976,
		framerate24,
		framerate25,
		framerate2997,
		framerate30,
		framerate50,
		framerate5994,
		framerate60
	};

   enum DATorbetorMXF_EncodingDepth 
	{
      encodingdepthUNDEFINED =0,
      encodingdepth8BIT,
	   encodingdepth10BIT
	};

  /// <summary>
  /// Two ProRes quality enums exist; only DATorbetorMXFPRORESQuality has an LT member.
  /// </summary>
  enum DATorbetorMXF_PRORESQuality
	{
      /// <summary>
      /// Values 0–2 carry the same names and numbers as the first three members of
      /// DATorbetorMXFPRORESQuality, so a code in that range means the same under either type.
      /// </summary>
      proresqualityUNDEFINED =0,
      proresqualitySTANDARD,
	   proresqualityHIGH
	};

   enum DATorbetorMXFPRORESQuality
	{
		proresqualityUNDEFINED =0,
		proresqualitySTANDARD,
		proresqualityHIGH,
		proresqualityLT
	};

   enum  DATorbetorMXFResolution 
	{
		resolutionUNDEFINED =0,
		resolutionSD525,
		resolutionSD625,
		resolutionHD720,
		resolutionHD1080
	};

   /// <summary>
   /// Numbered implicitly from 0 to picturedataformatAVCI100_INTERLACED = 11. BETACODEC is 0x40
   /// (64) and YCBCR is 0x80 (128), after which RGB, JPEG_ENTROPY, JPEG_HUFF and RGB32 take 129 to
   /// 132.
   /// </summary>
   enum  DATorbetorMXFPictureDataFormat
	{
	picturedataformatUNDEFINED =0,
	picturedataformatJPEG,
	picturedataformatJPEG_4BANDS,
	picturedataformatMPG2_PROGRESSIVE,	//416 os 422p@ML MPEG2 Progressive 45/50Mb/s
	picturedataformatMPG2_INTERLACED,	//419-1 MPEG2 I 45/50Mb/s
	picturedataformatVC3,
	picturedataformatPRORES422,
	picturedataformatDVCPROHD_PROGRESSIVE,
	picturedataformatDVCPROHD_INTERLACED,
	picturedataformatDVCPRO50,
	picturedataformatAVCI100_PROGRESSIVE,	//481-4 AVC-I (200Mb/s) progressive	
	picturedataformatAVCI100_INTERLACED,		//481-2 AVC-I (200 Mb/s) interlaced	
	picturedataformatBETACODEC = 0x40,
	picturedataformatYCBCR = 0x80,
	picturedataformatRGB,
	picturedataformatJPEG_ENTROPY,
	picturedataformatJPEG_HUFF,
	picturedataformatRGB32
	};

   enum DATorbetorMXFAudioDataFormat
	{
		audiodataformatUNDEFINED =0,
	   audiodataformatPCM24,
	   audiodataformatDOLBY_E
	};

   enum DATorbetorMXFAspectRatio 
	{
		aspectratioUNDEFINED =0,
		aspectratio1_1,
		aspectratio4_3,
		aspectratio16_9,
		aspectratio221_1
	};

   /// <summary>
   /// Values 1 and 2 have no name; the systems start at 3.
   /// </summary>
   enum DATorbetorMXFTCSystem
	{
		tcsystemUNDEFINED =0,
	   tcsystem25 = 3,
	   tcsystem30_DROP,
		tcsystem30_NODROP,
		tcsystem50,
		tcsystem5994,
		tcsystem60
	};

   enum DATorbetorMXFTCSource
	{
		tcsourceUNDEFINED =0,
		tcsourceANLG_LTC,
		tcsourceHANC_LTC,
		tcsourceHANC_VITC
	};

   enum DATorbetorMXFVC3Quality
	{
		vc3qualityUNDEFINED =0,
		vc3quality8BIT_LOW,
		vc3quality8BIT_HIGH,
		vc3quality10BIT
	};

   /// <summary>
   /// Starts at 1, so a zero from the XML side casts to an unnamed value. AR_4_3 (2), AR_16_9 (3)
   /// and AR_221_1 (4) carry the same numbers as the like-named members of
   /// DATorbetorMXFAspectRatio.
   /// </summary>
   enum DATorbetorXmlAspectRatio
	{
		AR_1_0 =1,
		AR_4_3,
		AR_16_9,
		AR_221_1
	};

   /// <summary>
   /// Has the same members and numbers as DATorbetorXmlAudioType.
   /// </summary>
   enum DATorbetorXmlAudioCodec
	{
		PCM = 0,
	   DOLBY_E 
	};

   enum DATorbetorXmlAudioType
	{
		PCM = 0,
		DOLBY_E = 1
	};

   /// <summary>
   /// Numbered implicitly from 1 to 18 (MP4), then WAVE 50, Unknown 99 and PICTURE_FILE 1001 to KM
   /// 1003. Declaration order does not affect the values, so Unknown sits below the picture formats
   /// numerically. QuickTime_Movie 3, QuickTime_Reference 4 and CleanEdit_REF 6 match
   /// DAIpDirectorVideoWrapper, but AVI is 10 here and 11 there.
   /// </summary>
   enum DATorbetorXmlFileFormat
	{
		TORBETOR_MXF_refer_to_Value_5_2MB =1,
	   MXF_OP1a_XDCAM,
		QuickTime_Movie,
		QuickTime_Reference,
		TORBETOR_MXF_2MB_Multicam_8_4_compatible,
		CleanEdit_REF,
		TORBETOR_MXF_8MB_BAVD_Mult_9_and_later,
		TORBETOR_MXF_2MB_BAVD_Mult_9_and_later,
		OP_Atom,
		AVI,
		MXF_OP1A,
		RAW,
		DV_DIF,
		MXF_P2,
		PROGRAM_STREAM,
		TRANSPORT_STREAM,
		MPG_ElementaryStream,
		MP4,
		WAVE = 50,
      PICTURE_FILE = 1001,
		CG_TEMPLATE,
		KM ,
		Unknown = 99
	};

   enum DATorbetorXmlResolution
	{
		LoRes = 0,
	   SD,
		HD,
		Unknown,
		N_A
	};

   /// <summary>
   /// PAL 3, NTSC 4 and NTSC_no_drop 5 have the same numbers as tcsystem25, tcsystem30_DROP and
   /// tcsystem30_NODROP in DATorbetorMXFTCSystem.
   /// </summary>
   enum DATorbetorXmlTcSystem
	{
		PAL =3,
	   NTSC,
		NTSC_no_drop
	};

   /// <summary>
   /// Implicit runs cover 1–17, 20–23, 29–32, 50–52 and 100–112 (PNG_Alpha). KM = 113 is the value
   /// that run would give anyway, so inserting a member into the 100 run pushes PNG_Alpha to 113
   /// and gives two names one value without any compiler error. The value 114 is unnamed, and
   /// Unknown is 200.
   /// </summary>
   enum DATorbetorXmlVideoCodec
	{
		SD_MJPEG_SD = 1,
	   SD_IMX_30,
		SD_IMX_40,
		SD_IMX_50,
		HD_MJPEG_4_bandes,
		HD_MJPEG_1_bandes,
		SD_LOWRES_MJPEG,
		HD_Braveren_DNxHD_8_b_low,
		HD_Braveren_DNxHD_8_b_high,
		HD_Braveren_DNxHD_10_b,
		SD_MPEG2_I_Field,
		HD_MPEG2_I_Field,
		HD_MJPEG_4_bandes_blocs_de_8MB,
		HD_ProRes_422_SQ,
		HD_ProRes_422_HQ,
		HD_MPEG2_I_Frame,
		HD_ProRes_422_LT,
		SD_DV_25 = 20,
		SD_DVCPRO_25,
		SD_DVCPRO_50,
		HD_DVCPRO_HD,
		HD_AVC_Intra_50=29,
		HD_AVC_Intra,
		HD_XDCAM,
		HD_XDCAM_EX,
		SD_MPEG1 = 50,
		SD_MPEG2,
		HD_MPEG2,
		SD_WM = 100,
		XDCAM_Sub,
		P2_Proxy,
		H_264,
		Mpeg4,
		BMP,
		JPEG,
		TGA,
		TGA_Alpha,
		TIFF ,
		TIFF_Alpha,
		PNG ,
		PNG_Alpha,
		KM = 113,
		Apple_ProRes_422_Proxy = 115,
		Unknown = 200
	};

   enum DATorbetorXmlVideoStd
	{
		SD_525 = 0,
	   SD_625,
		HD_720,
		HD_1080,
		PROXY
	};

   enum DATorbetorXmlVideoSystem
	{
		/// <summary>
		/// Members are 1 to 8 in the same order as the frame rates 23976 through 60 in
		/// DATorbetorMXFFrameRate.
		/// </summary>
		SYS_23_976 = 1,
		SYS_24,
		SYS_25,
		SYS_29_97,
		SYS_30,
		SYS_50,
		SYS_59_94,
		SYS_60
	};

   /// <summary>
   /// Numbered 0 to 2; the XML data object holds this value as a byte in VideoType.
   /// </summary>
   enum DATorbetorXmlVideoType
	{
		Normal = 0,
	   Dual_Link,
		Mode3D
	};
	
	/// <summary>
	/// Methods used by the Codec Manager
	/// </summary>
#region IDACodecManager Members
    interface IDACodecManager
    {
        /// <summary>
        /// Each Get method turns one external representation into the system's own model. The only
        /// conversion back out is SetToTorbetorXml.
        /// </summary>
        IDAIpDirectorCodecManagerDataOject GetFromTimeCodeExtractor(IDATimeCodeExtractorCodecManagerDataOject _timeCodeExtractorCodecManagerDataOject);
        /// <summary>
        /// The MXF object's fields are raw int codes, so mapping them depends on the DATorbetorMXF*
        /// numbering above.
        /// </summary>
        IDAIpDirectorCodecManagerDataOject GetFromTorbetorMxf(IDATorbetorMxfCodecManagerDataOject _torbetorMxfCodecManagerDataOject);
        IDAIpDirectorCodecManagerDataOject GetFromTorbetorXml(IDATorbetorXmlCodecManagerDataOject _torbetorXmlCodecManagerDataOject);
        /// <summary>
        /// The returned XML object's change flags are read-only through its interface, so a caller
        /// can see which fields were set but cannot reset them.
        /// </summary>
        IDATorbetorXmlCodecManagerDataOject SetToTorbetorXml(IDAIpDirectorCodecManagerDataOject _IpDirectorCodecManagerDataOject);
        /// <summary>
        /// The XT input exposes only an IDAClip reference.
        /// </summary>
        IDAIpDirectorCodecManagerDataOject GetFromXt(IDAXtCodecManagerDataObject _xtCodecManagerDataObject);
        /// <summary>
        /// The XT config input exposes only an IDAXtServerConfigInfo reference.
        /// </summary>
        IDAIpDirectorCodecManagerDataOject GetFromXtConfig(IDAXtConfigCodecManagerDataObject _xtConfigCodecManagerDataObject);
    }

    /// <summary>
    /// Each of the 17 value properties has its own bool WasChanged flag with a setter. Value and
    /// flag are separate properties, so nothing in this contract sets a flag when its value
    /// changes. Two format properties exist side by side: IpdVideoFormat as DAIpDirectorVideoFormat
    /// and VideoFormat as CIPRemoteConstants.LsmClipVideoFormat, each with its own flag.
    /// </summary>
    interface IDAIpDirectorCodecManagerDataOject
    {
        DAIpDirectorAspectRatio AspectRatio { get; set; }
        DAIpDirectorAudioCodec AudioCodec { get; set; }
        DAIpDirectorAudioType AudioType { get; set; }
        DAIpDirectorContentType ContentType { get; set; }
        bool DecodingSupported { get; set; }
        DAIpDirectorVideoFormat IpdVideoFormat { get; set; }
        bool Is3D { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        DAIpDirectorResolution Resolution { get; set; }
        bool SupportedOnNL { get; set; }
        /// <summary>
        /// This is a uint, while the XML object's VideoBitrate is a byte that holds only 0–255.
        /// </summary>
        uint VideoBitRate { get; set; }
        DAIpDirectorVideoCodec VideoCodec { get; set; }
        CIPRemoteConstants.LsmClipVideoFormat VideoFormat { get; set; }
        DAIpDirectorVideoFrequency VideoFrequency { get; set; }
        DAIpDirectorVideoMode VideoMode { get; set; }
        DAIpDirectorVideoWrapper VideoWrapper { get; set; }
        DAIpDirectorXTConfigVideoStd XTConfigVideoStd { get; set; }
        
        bool AspectRatioWasChanged { get; set; }
        bool IpdVideoFormatWasChanged { get; set; }
        bool VideoFormatWasChanged { get; set; }
        bool VideoBitRateWasChanged { get; set; }
        bool VideoCodecWasChanged { get; set; }
        bool VideoWrapperWasChanged { get; set; }
        bool VideoFrequencyWasChanged { get; set; }
        bool VideoModeWasChanged { get; set; }
        bool AudioTypeWasChanged { get; set; }
        bool ContentTypeWasChanged { get; set; }
        bool SupportedOnNLWasChanged { get; set; }
        bool DecodingSupportedWasChanged { get; set; }
        bool ModeWasChanged { get; set; }
        bool Is3DWasChanged { get; set; }
        bool IsAudioCodecWasChanged { get; set; }
        bool IsResolutionWasChanged { get; set; }
        bool IsXTConfigVideoStdWasChanged { get; set; }
    }

    /// <summary>
    /// Enum-like fields are plain ints, or bytes for VideoBitrate and VideoType. Each of the 12
    /// fields has a get-only Is...WasChanged flag.
    /// </summary>
    interface IDATorbetorXmlCodecManagerDataOject
    {
        int AudioCodec { get; set; }
        int FileFormat { get; set; }
        bool Interlaced { get; set; }
        byte NbAudioMonos { get; set; }
        byte NbVideo { get; set; }
        int TcSystem { get; set; }
        int VideoAspectRatio { get; set; }
        byte VideoBitrate { get; set; }
        int VideoCodec { get; set; }
        int VideoStd { get; set; }
        int VideoSystem { get; set; }
        byte VideoType { get; set; }

        bool IsAudioCodecWasChanged { get; }
        bool IsFileFormatWasChanged { get; }
        bool IsInterlacedWasChanged { get; }
        bool IsNbAudioMonosWasChanged { get; }
        bool IsNbVideoWasChanged { get; }
        bool IsTcSystemWasChanged { get; }
        bool IsVideoAspectRatioWasChanged { get; }
        bool IsVideoBitrateWasChanged { get; }
        bool IsVideoCodecWasChanged { get; }
        bool IsVideoStdWasChanged { get; }
        bool IsVideoSystemWasChanged { get; }
        bool IsVideoTypeWasChanged { get; }
    }

    /// <summary>
    /// Unlike the XML and IpDirector objects, this object has no change flags. ClipCnt and IMXRate
    /// are uints, and AudioGrpCnt and VideoChnCnt are bytes.
    /// </summary>
    interface IDATorbetorMxfCodecManagerDataOject
    {
        /// <summary>
        /// The ints hold the raw DATorbetorMXF* enum codes, which are not checked against the
        /// declared members.
        /// </summary>
        int AspectRatio { get; set; }
        int AudioFormat { get; set; }
        byte AudioGrpCnt { get; set; }
        int AudioType { get; set; }
        uint ClipCnt { get; set; }
        bool DualLink { get; set; }
        int EncodingDepth { get; set; }
        int Framerate { get; set; }
        uint IMXRate { get; set; }
        bool LowBitrate { get; set; }
        bool Progressive { get; set; }
        int PRORESQuality { get; set; }
        int Resolution { get; set; }
        bool Segmented { get; set; }
        bool Simultaneous { get; set; }
        int TCSystem { get; set; }
        int VC3Quality { get; set; }
        byte VideoChnCnt { get; set; }
        int VideoCompressionType { get; set; }
        int VideoFormat { get; set; }
    }

    /// <summary>
    /// AspectRatio and VideoFormat are bytes, the same width as the byte-backed
    /// DATimeCodeExtractorAspectRatio and DATimeCodeExtractorVideoFormat. The other codes are ints,
    /// and Extension is the only string.
    /// </summary>
    interface IDATimeCodeExtractorCodecManagerDataOject
    {
        byte AspectRatio { get; set; }
        int DataTypeID { get; set; }
        string Extension { get; set; }
        int FileType { get; set; }
        int FileTypeID { get; set; }
        byte VideoFormat { get; set; }
        int VideoResolution { get; set; }
        int NbrAudio { get; set; }
    }

    interface IDAXtCodecManagerDataObject
    {
         DADataObject.IDAClip Clip { get; set; }
    }

    interface IDAXtConfigCodecManagerDataObject
    {
         DADataObject.IDAXtServerConfigInfo XtConfigInfo { get; set; }
    }
#endregion
}
