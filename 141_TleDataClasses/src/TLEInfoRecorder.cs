namespace TleDataClasses
{
    public enum NumPadMode
    {
        MOVEBLOCK,
        MOVENL,
        TRIM,
        SPEED,
        NLZoom,
        Position,
        SelectedBlock,
        Transition,
        TransitionCentered,
        // Other spellings used by the view.
        Move = MOVEBLOCK, MoveNonLinear = MOVENL, Trim = TRIM
    }

    public enum NearestTransitionType
    {
        PREV,
        NEXT,
        BOTH,
        // Other spellings used by the engine and the view.
        ePrev = PREV, Before = PREV, Left = PREV, TTPrevious = PREV, NearestLeft = PREV,
        eNext = NEXT, After = NEXT, Right = NEXT, TTNext = NEXT,
        Both = BOTH, eAllRet = BOTH, LeftOrRight = BOTH, A_OR_B = BOTH, MouseOver = BOTH
    }

    public enum TleDeleteResult
    {
        SUCCESS,
        ERRORWITHROLLBACK,
        ERRORUNSPECIFIED,
        ERRORWITHOUTROLLBACK,
        // Other spellings used by the controller and the view.
        OK = SUCCESS, Ok = SUCCESS, TleDelete_OK = SUCCESS,
        FAIL_BACK = ERRORWITHROLLBACK,
        EXCEPTION = ERRORUNSPECIFIED, TleDelete_Error = ERRORUNSPECIFIED,
        TOOMUCHOP = ERRORWITHOUTROLLBACK, TleDelete_Refused = ERRORWITHOUTROLLBACK, TleDelete_Failed = ERRORWITHOUTROLLBACK
    };
}
