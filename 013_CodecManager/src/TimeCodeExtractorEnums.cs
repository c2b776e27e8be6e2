namespace CodecManager
{
    // Codes of the timecode extractor's file description (TimeCodeExtractorCodecManagerIIDataOject), which
    // CodecManagerII.GetFromTimeCodeExtractor converts; the same tables as the layered DataAccess codec manager.
    /// <summary>
    /// WAVE_File starts at 1 and the implicit values follow in order; DNXHD_OP1A_SMPTE is forced to
    /// 61, which leaves 59 and 60 unassigned after MP4 at 58.
    /// </summary>
    public enum TimeCodeExtractorFileTypeId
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
    }

    /// <summary>
    /// Implicit values run 0 to 23 up to AVC_I_1080i_Video; the later members are pinned
    /// explicitly, and 25 and 29 are not assigned.
    /// </summary>
    public enum TimeCodeExtractorDataTypeId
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
    }

    public enum TimeCodeExtractorAspectRatio : byte
    {
        aspectratioUNDEFINED =0,
        aspectratio1_1,
        aspectratio4_3,
        aspectratio16_9,
        aspectratio221_1
    }

    public enum TimeCodeExtractorResolution
    {
        UnDefined =0,
        SD525 = 1,
        SD625,
        HD720p,
        HD1080i,
        QCIF_NTSC = 17,
        QCIF_PAL
    }

    /// <summary>
    /// Backed by a byte with no member for 0, so a zero value is not a named member.
    /// </summary>
    public enum TimeCodeExtractorVideoFormat : byte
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
    }
}
