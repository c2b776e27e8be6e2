namespace TleDataClasses
{
    /// <summary>
    /// The transition mode is defined by the math buttons on the keyboard
    /// </summary>
    public enum TleTransitionMode
    {
        /// <summary>
        /// The ripple and roll modes limit which side of a transition can be trimmed.
        /// </summary>
        TrimRippleLeft = 0, /* can trim only the left clip */
        TrimRippleRight,    /* can trim only the right clip */
        TrimRollBoth,       /* can trim either left or right clip */
        Slip,               /* B M F -key */
        Slide,              /* C N < -key */
        /// <summary>
        /// Undefined comes last, after the keyboard modes.
        /// </summary>
        Undefined
    }
}
