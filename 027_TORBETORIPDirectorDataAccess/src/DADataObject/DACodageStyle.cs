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
    }
}
