using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The values are explicit and out of declaration order, so they must not be renumbered.
    /// </summary>
    [Serializable]
    internal enum DACodageStyle
    {
        IPCLIENT = 2,
        XT = 1,
        XT_TYPE2 = 3,
        // Spellings used by the DataAccess parts. The older IpdDataObject classes (077) test
        // XT, IPCLIENT and XT_TYPE2 at the same places, so most are other names for those.
        CClipType = XT,
        CCliplId = IPCLIENT,
        CodageStylePseudoBit = XT,
        eUnicodeWithFlag = IPCLIENT,
        InIPv6 = IPCLIENT,
        NewClipCodage = IPCLIENT,
        OCTET = 4,
        OldClipCodage = XT,
        OldNewClipMIX = XT_TYPE2,
        SE7EN_INFO = XT_TYPE2,
        UpdateCacheFromLocator = IPCLIENT,
        V2Name = IPCLIENT,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        ALL = 5,
        AVSYSTEM_UDP = 6,
        AppliFormatWithHeader = 7,
        BINARY = 8,
        CODAGE_V2 = 9,
        CODEC_BINARY_STYLE = 10,
        CopyEnd = 11,
        CopyStart = 12,
        DACodageStyleV2 = 13,
        DACodageStyle_LSMFormat = 14,
        DEXP = 15,
        Dacs_Private = 16,
        FULL_STYLE = 17,
        INT = 18,
        IP_DIRECTOR_PROTOCOL = 19,
        Ipdp = 20,
        New = 21,
        SQLCodageStyleForIpdpSend = 22,
        V2 = 23,
        VALUE = 24,
        eIPDirectorClip = 25,
        ipdp = 26,
        v2 = 27,
    }
}
