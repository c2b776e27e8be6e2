using System;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Tells how the value of a configuration tag is encoded.
    /// </summary>
    internal enum DAConfigTagType : byte
    {
        NUMERIC = 0,
        CHAR = 1,
        RAW = 2,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        INT = NUMERIC,
        STRING = CHAR,
        e_NUMERIC = NUMERIC,
        e_RAW = RAW,
        e_STRING = CHAR,
    }

    /// <summary>
    /// A uint bit set. Values from 0x1000 to 0x08000000 are unused, and the top four bits are
    /// device kinds.
    /// </summary>
    [Flags]
    internal enum DACONFIG_RESOURCES : uint
    {
        CFG_RES_NONE = 0x00000000,
        CFG_RES_REMOTE = 0x00000001,
        CFG_RES_SONY = 0x00000002,
        CFG_RES_DD35 = 0x00000004,
        CFG_RES_AVSP = 0x00000008,
        CFG_RES_LINX = 0x00000010,
        CFG_RES_VDCP = 0x00000020,
        CFG_RES_VDCP_FK = 0x00000040,
        CFG_RES_VDCP_MIX = 0x00000080,
        CFG_RES_ODETICS = 0x00000100,
        CFG_RES_ODETICS_FK = 0x00000200,
        CFG_RES_IPDP = 0x00000400,
        CFG_RES_EDIT_REC = 0x00000800,
        CFG_RES_TABLET = 0x10000000,
        CFG_RES_TOUCHSCREEN = 0x20000000,
        CFG_RES_INCRUST = 0x40000000,
        /// <summary>
        /// 0x80000000 is outside the range of a signed int, which is why the enum uses uint.
        /// </summary>
        CFG_RES_CONSOLE = 0x80000000,
    };

    internal enum DALayoutRightType
    {
        Delete = 0,
        Publish = 1,
        Visibility = 2,
    };

    /// <summary>
    /// Each MAX member in these config enums is the count of real values and is not a setting. For
    /// example, the count here is 2.
    /// </summary>
    internal enum DACONFIG_NET_HARDWARE_TYPE : uint
    {
        CFG_VALUE_NET_HARDWARE_TYPE_LSM = 0,
        CFG_VALUE_NET_HARDWARE_TYPE_XFILE,
        CFG_VALUE_NET_HARDWARE_TYPE_MAX,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        e_NET_HARDWARE_Channels_1 = 3,
        e_NET_HARDWARE_Legacy = 4,
        e_NET_HARDWARE_Remote_2 = 5,
    }

    internal enum DACONFIG_NET_TYPE : uint
    {
        CFG_VALUE_NET_TYPE_OFF = 0,
        CFG_VALUE_NET_TYPE_NO_RELAY_1485,
        CFG_VALUE_NET_TYPE_MAX,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        e_NET_NTSC = 3,
        e_NET_NTSC_59_94 = 4,
        e_NET_PAL = 5,
    }

    /// <summary>
    /// Unlike its neighbours this enum is signed. MAX equals 4, the number of video modes.
    /// </summary>
    internal enum DACONFIG_VIDEO_MODE : int
    {
        CFG_VALUE_VIDEO_MODE_SD = 0,
        CFG_VALUE_VIDEO_MODE_720P,
        CFG_VALUE_VIDEO_MODE_1080I,
        CFG_VALUE_VIDEO_MODE_1080P,
        CFG_VALUE_VIDEO_MODE_MAX
    }

    internal enum DACONFIG_AUDIO_TYPE : uint
    {
        /// <summary>
        /// The names give the number of mono channels, 1 to 16, while the stored value is an index
        /// from 0 to 4.
        /// </summary>
        CFG_VALUE_AUDIO_TYPE_1_MONO = 0,
        CFG_VALUE_AUDIO_TYPE_2_MONO,
        CFG_VALUE_AUDIO_TYPE_4_MONO,
        CFG_VALUE_AUDIO_TYPE_8_MONO,
        CFG_VALUE_AUDIO_TYPE_16_MONO,
        CFG_VALUE_AUDIO_TYPE_MAX,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        e_AudioAES3 = 6,
        e_AudioDolbyE = 7,
        e_AudioDolbyE_and_AES3 = 8,
        e_AudioDolbyE_and_AES3_D2 = 9,
        e_AudioMono = 10,
        e_AudioStereo = 11,
    }

    internal enum DACONFIG_REC_TYPE : uint
    {
        CFG_VALUE_REC_TYPE_STANDARD = 0,
        CFG_VALUE_REC_TYPE_SD_3X_IDENTICAL,
        CFG_VALUE_REC_TYPE_SD_3X_ALTERNATE,
        CFG_VALUE_REC_TYPE_HD_2X_ALTERNATE,
        CFG_VALUE_REC_TYPE_HD_3X_ALTERNATE,
        CFG_VALUE_REC_TYPE_MAX,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        e_REC_ESSENCE_DV = 6,
        e_REC_HELICAL_DV = 7,
        e_REC_HELICAL_DVCAM = 8,
        e_REC_HELICAL_DVC_PRO = 9,
        e_REC_HELICAL_DVC_PRO_3_1 = 10,
        e_REC_HELICAL_DVC_PRO_4_1 = 11,
    }

    /// <summary>
    /// Signed int, with MAX equal to 3.
    /// </summary>
    internal enum DACONFIG_AUXCLIP_OUTPUT: int
    {
        CFG_VALUE_AUXCLIP_OUTPUT_PRV = 0,
        CFG_VALUE_AUXCLIP_OUTPUT_PRV_7_8_15_16,
        CFG_VALUE_AUXCLIP_OUTPUT_PGM,
        CFG_VALUE_AUXCLIP_OUTPUT_MAX,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        AS_DUB_OUT = 4,
        AS_MASTER_OUT = 5,
        MASTER = 6,
        eINVALID = 7,
    }
}
