namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// N_A is 0, so an unset field reads as not available rather than as a real ratio.
    /// </summary>
    internal enum CtrlAspectRatio
    {
        N_A,
        AR_4_3_Letter_Box,
        /// <summary>
        /// 1,77
        /// </summary>
        AR_16_9,
        AR_4_3_CROP,
        /// <summary>
        /// 1
        /// </summary>
        AR_1_1,
        /// <summary>
        /// 2,21
        /// </summary>
        AR_221_1,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        AspectRatio_NONE = 6,
        CTRL_UNKNOWN_ASPECT_RATIO = 7,
        CTRL_ASPECT_RATIO_STANDARD = 8,
        CTRL_ASPECT_RATIO_WIDE = 9,
        CTRL_ASPECT_RATIO_16X9 = 10,
        CTRL_ASPECT_RATIO_4X3 = 11,
        CTRL_ASPECT_RATIO_9X16 = 12,
    }
}
