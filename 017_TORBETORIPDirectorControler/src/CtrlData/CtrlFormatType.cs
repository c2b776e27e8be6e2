namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// MXF_TORBETOR is 0. Default is last (8) and is a real member, not the zero value.
    /// </summary>
    public enum CtrlFormatType
    {
        MXF_TORBETOR = 0,
        MXF_OP1A,
        QT_MOV,
        QT_REF,
        MXF_OP_ATOM,
        /// <summary>
        ///  backward compatibility only. Cannot be used 
        /// </summary>
        DV_DIFF,
        MXF_OP1A_SMPTE,
        BWAVE,
        Default,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        COUNT = 9,
        UNKNOWN = 10,
        ANY = 11,
        HD_1080_I_59_DOT_94 = 12,
        NONE = 13,
        PAL = 14,
        SD_625_I_50 = 15,
        HD_720_P_59_DOT_94 = 16,
        SD_525_I_59_DOT_94 = 17,
        OP1a = 18,
        OPAtom = 19,
        XDCAMProxy = 20,
    }
}
