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
        SlipSlide,          /* slip of the middle clip together with a slide */
        BothWithSlipSlide,  /* trim of both sides together with the slip-slide clip */
        /// <summary>
        /// Undefined comes last, after the keyboard modes.
        /// </summary>
        Undefined,

        // Other spellings of the same modes, used by the engine, the view and the shuttle commands.
        A = TrimRippleLeft, Left = TrimRippleLeft, TMTrimLeft = TrimRippleLeft, TRANSITION_EDIT_MODE_LEFT = TrimRippleLeft, Mode1 = TrimRippleLeft,
        TRANS_SMOOTH = TrimRippleLeft, A_REPLACE_B = TrimRippleLeft, Overlap = TrimRippleLeft, ResizeOut = TrimRippleLeft, MATERIAL = TrimRippleLeft,
        B = TrimRippleRight, Right = TrimRippleRight, RightLock = TrimRippleRight, TMTrimRight = TrimRippleRight, TRANSITION_EDIT_MODE_RIGHT = TrimRippleRight, Mode2 = TrimRippleRight,
        TRANS_CUT = TrimRippleRight, A_INSERT_B = TrimRippleRight, RightOverlap = TrimRippleRight, ResizeIn = TrimRippleRight, MATERIAL_HDDVE = TrimRippleRight, eIn = TrimRippleRight,
        AB = TrimRollBoth, Both = TrimRollBoth, TMTrimBoth = TrimRollBoth, TRANSITION_EDIT_MODE_NORMAL = TrimRollBoth, NORMAL = TrimRollBoth, Normal = TrimRollBoth, Mode3 = TrimRollBoth,
        TRANS_ALL = TrimRollBoth, A_FULL_B = TrimRollBoth, Dynamic = TrimRollBoth, DIVERGENT = TrimRollBoth, TLE_TRANSITION_IN_TRIM_OUT = TrimRollBoth, Selected = TrimRollBoth, eOut = TrimRollBoth,
        SlipMode = Slip, TMTrimSlip = Slip, TRANS_SLIP = Slip, A_TO_PREVIUS = Slip,
        SlideMode = Slide, TMTrimSlide = Slide, TRANS_SLIDE = Slide, TRANSITION_EDIT_MODE_SLIDE = Slide, A_AND_B_TO_PREV = Slide,
        TRANSITION_EDIT_MODE_SLIP_SLIDE = Slip,
        Neither = Undefined
    }
}
