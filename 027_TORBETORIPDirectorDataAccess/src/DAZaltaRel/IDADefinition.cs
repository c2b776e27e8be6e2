/*
 * Declares the enums and interfaces that describe a media file: a format record, a clip record, a
 * container that joins them with codec data, and a static helper contract. Every enum has an
 * UNDEFINED member at 0, so a default-initialized field reads as undefined. IDAMXF groups one
 * format record, one clip record and codec information. ReadFileInfo and ReadOtherFormatFileInfo
 * return such a container wrapped in a ReturnCodeGeneric, and the other helpers convert timecodes,
 * generate identifiers or read dates.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DAZaltaRel
{
    #region Enum for TorbetorMXF

    /// <summary>
    /// The members after resolutionUNDEFINED count up by one: SD525 is 1, SD625 is 2, HD720 is 3
    /// and HD1080 is 4. Inserting a member shifts every value after it.
    /// </summary>
    internal enum DATorbetorMXF_Resolution
    {
        resolutionUNDEFINED  =  0 ,
        resolutionSD525 ,
        resolutionSD625 ,
        resolutionHD720 ,
        resolutionHD1080
    };

    internal enum DATorbetorMXF_AspectRatio
    {
        aspectratioUNDEFINED = 0,
        aspectratio1_1 ,
        aspectratio4_3 ,
        aspectratio16_9 ,
        aspectratio221_1
    };


    /// <summary>
    /// The values are positions in declaration order, not rates: framerate23976 is 1, framerate2997
    /// is 4 and framerate60 is 8.
    /// </summary>
    internal enum DATorbetorMXF_FrameRate 
    {
        framerateUNDEFINED  = 0,
        framerate23976 ,
        framerate24 ,
        framerate25 ,
        framerate2997 ,
        framerate30 ,
        framerate50  ,
        framerate5994,
        framerate60
    };


    /// <summary>
    /// Every value is explicit. Values 10 to 63 are unassigned, and the later formats use 0x40 and
    /// 0x80 to 0x84, so casting an int that falls in a gap gives no named member.
    /// </summary>
    internal enum DATorbetorMXF_PictureDataFormat
    {
        picturedataformatUNDEFINED                  = 0,
        picturedataformatJPEG                       = 1,
        picturedataformatJPEG_4BANDS                = 2,
        picturedataformatMPG2_PROGRESSIVE           = 3,
        picturedataformatMPG2_INTERLACED            = 4,
        picturedataformatVC3                        = 5,
        picturedataformatPRORES422                  = 6,

        picturedataformatDVCPROHD_PROGRESSIVE       = 7,
        picturedataformatDVCPROHD_INTERLACED        = 8,

        picturedataformatDVCPRO50                   = 9,

        picturedataformatBETACODEC = 0x40 /* 64 */,
        picturedataformatYCBCR = 0x80     /* 128 */,
        picturedataformatRGB = 0x81       /* 129 */,

        picturedataformatJPEG_ENTROPY = 0x82   /* 130 */,
        picturedataformatJPEG_HUFF     = 0x83  /* 131 */,
        picturedataformatRGB32         = 0x84  /* 132 */
    };
   
    internal enum DATorbetorMXF_EncodingDepth
    {
        encodingdepthUNDEFINED = 0,
        encodingdepth8BIT ,
        encodingdepth10BIT
    };


    /// <summary>
    /// The values follow declaration order: STANDARD is 1, HIGH is 2 and LT is 3.
    /// </summary>
    internal enum DATorbetorMXF_PRORESQuality 
    {
        proresqualityUNDEFINED = 0,
        proresqualitySTANDARD ,
        proresqualityHIGH ,
        proresqualityLT
    };


    internal enum DATorbetorMXF_VC3Quality 
    {
        vc3qualityUNDEFINED = 0,
        vc3quality8BIT_LOW ,
        vc3quality8BIT_HIGH ,
        vc3quality10BIT
    };


    internal enum DATorbetorMXF_AudioDataFormat
    {
        audiodataformatUNDEFINED  = 0,
        audiodataformatPCM24 ,
        audiodataformatDOLBY_E
    };


    /// <summary>
    /// audiotype8MONO is a second name for audiotypeEIGHTMONO, which is 4. audiotype16MONO counts
    /// on from the alias and gets 5.
    /// </summary>
    internal enum DATorbetorMXF_AudioType 
    {
        audiotypeUNDEFINED = 0,
        audiotypeMONO ,
        audiotypeSTEREO ,
        audiotypeDUALSTEREO ,
        audiotypeEIGHTMONO, audiotype8MONO = audiotypeEIGHTMONO,
        audiotype16MONO
    };
    
    /// <summary>
    /// Values 1 and 2 are skipped: tcsystem25 starts at 3 and tcsystem60 ends at 8.
    /// </summary>
    internal enum DATorbetorMXF_TCSystem
    {
		tcsystemUNDEFINED       = 0,
		tcsystem25              = 3,  /* PAL */
		tcsystem30_DROP         = 4,  /* NTSC */
		tcsystem30_NODROP       = 5,
		tcsystem50              = 6,  /* PAL 50 */
		tcsystem5994            = 7,  /* NTSC 59.94 */
		tcsystem60              = 8  /* NTSC 60 */    
    };


    internal enum DATorbetorMXF_TCSource
    {
		tcsourceUNDEFINED    = 0,
		tcsourceANLG_LTC,
		tcsourceHANC_LTC,
		tcsourceHANC_VITC
    };


    #endregion

    #region Data Object


    internal interface IDATorbetorMXFInfo
    {
        DATorbetorMXF_AspectRatio AspectRatio{get;set;}
        DATorbetorMXF_AudioDataFormat AudioFormat {get;set;}
        byte AudioGrpCnt {get;set;}
        DATorbetorMXF_AudioType AudioType {get;set;}
        uint ClipCnt {get;set;}
        bool DualLink {get;set;}
        DATorbetorMXF_EncodingDepth EncodingDepth {get;set;}
        uint FileFldIn { get; set; }
        uint FileFldOut { get; set; }
        uint FldIn {get;set;}
        uint FldOut {get;set;}
        DATorbetorMXF_FrameRate Framerate {get;set;}
        uint IMXRate {get;set;}
        bool LowBitrate {get;set;}
        String MaterialId{get;set;}
        bool Progressive {get;set;}
        /// <summary>
        /// PRORESQuality and VC3Quality are plain Int32 rather than the matching enums above, so
        /// values of those enums must be cast when they are assigned or read.
        /// </summary>
        Int32 PRORESQuality {get;set;}
        DATorbetorMXF_Resolution Resolution {get;set;}
        bool Segmented {get;set;}
        bool Simultaneous {get;set;}
        Int32 VC3Quality {get;set;}
        byte VideoChnCnt {get;set;}
        CIPRemoteConstants.VideoCompressionType VideoCompressionType { get; set; }
        DATorbetorMXF_PictureDataFormat VideoFormat {get;set;}
    }

    /// <summary>
    /// ClipName and SourceName each sit beside a Unicode variant and a bool flag. Keywords and
    /// IsKeywordUnicode are two separate lists, and nothing here keeps their lengths in step.
    /// </summary>
    internal interface IDATorbetorMXFClipInfo
    {
        String LouthId {get;set;}
        String VarID {get;set;}
        String ClipName {get;set;}
        String ClipNameUnicode {get;set;}
        bool IsClipNameUnicode {get;set;}
        String MchName {get;set;}
        Char MchNb {get;set;}
        UInt16 ClipNb {get;set;}
        Char Cam {get;set;}
        String SourceId {get;set;}
        String SourceName {get;set;}
        String SourceNameUnicode {get;set;}
        bool IsSourceNameUnicode {get;set;}
        List<String> Keywords {get;set;}
        List<bool> IsKeywordUnicode {get;set;}
        String FillAndKey {get;set;}
        Char FillAndKeyType {get;set;}
        UInt32 ShFldIn {get;set;}
        UInt32 ShFldOut {get;set;}
        UInt32 ShFldRef {get;set;}
        /// <summary>
        /// OfsTC is the only nullable member, so null is a separate case from an offset of 0.
        /// </summary>
        Nullable<Int32> OfsTC {get;set;}
        DATorbetorMXF_TCSystem TCSystem{get;set;}
        Char CamPref {get;set;}
        UInt16 Rating {get;set;}
        UInt32 Session {get;set;} 
        CIPRemoteConstants.TC_PRIMARY PrimaryTC { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTCSrc { get; set; }
        TimeCode TcTod { get; set; }
        TimeCode TcUsr { get; set; }
        TimeCode TcTodSrc { get;set;}
        TimeCode TcUsrSrc { get;set;}
    }

    /// <summary>
    /// The read methods of IDAMXFWrapperStatic return this container. GetIpdVideoFormat is its only
    /// method and returns a CIPRemoteConstants.LsmClipVideoFormat.
    /// </summary>
    internal interface IDAMXF
    {
        IDATorbetorMXFInfo MXFInfo{get;set;}
        IDATorbetorMXFClipInfo MXFClipInfo {get;set;}
        IDAIpDirectorCodecManagerDataOject IpDirectorCodecInfos { get; set; }
        CIPRemoteConstants.LsmClipVideoFormat GetIpdVideoFormat();
    }

    #endregion

    #region Static

    /// <summary>
    /// These helpers need no instance. Every result comes as a ReturnCodeGeneric&lt;T&gt;, except
    /// the timecode conversion, which returns a bare uint, and the log-file setter, which returns
    /// nothing.
    /// </summary>
    internal interface IDAMXFWrapperStatic
    {
        /// <summary>
        /// _tcsystem is an int, so DATorbetorMXF_TCSystem values must be cast when passed.
        /// </summary>
        uint TorbetorMXFFieldCnt2smpteTC(uint _fldCnt, int _tcsystem);
        void TorbetorMXFSetLogFile(String _FilePath);
        /// <summary>
        /// Two overloads read the creation date from a material identifier given either as raw
        /// bytes or as a string. Both return the date inside a ReturnCodeGeneric&lt;DateTime&gt;.
        /// </summary>
        ReturnCodeGeneric<DateTime> ExtractCreationDateFromMaterialId(byte[] _materialID);
        ReturnCodeGeneric<DateTime> ExtractCreationDateFromMaterialId(String _materialID);
        ReturnCodeGeneric<String> GenerateNewIdLouth();
        ReturnCodeGeneric<String> GenerateNewVarID();
        ReturnCodeGeneric<IDAMXF> ReadFileInfo(String _filename);
        /// <summary>
        /// Unlike ReadFileInfo, this variant also takes a software player path along with the file
        /// name.
        /// </summary>
        ReturnCodeGeneric<IDAMXF> ReadOtherFormatFileInfo(String _filename, String _softwarePlayerPath);
    }

    #endregion
}
