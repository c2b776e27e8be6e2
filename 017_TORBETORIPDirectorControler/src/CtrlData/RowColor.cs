/*
 * Lists row colour states: None first, with value zero, then Train, OnAir, NextElem and five log
 * colours.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Color of a row
    /// </summary>
    internal enum RowColor
    {
        None,
        Train,
        OnAir,
        NextElem,
        /// <summary>
        /// Each log colour has a Dark member followed by a Light member, so they form adjacent
        /// pairs.
        /// </summary>
        LogColorOneDark,
        LogColorOneLight,
        LogColorTwoDark,
        LogColorTwoLight,
        LogColorThreeDark,
        LogColorThreeLight,
        LogColorFourDark,
        LogColorFourLight,
        LogColorFiveDark,
        LogColorFiveLight,
    };
}
