namespace TleDataClasses
{
    public enum NumPadMode
    {
        MOVEBLOCK,
        MOVENL,
        TRIM,
        SPEED
    }

    public enum TlePlaySteps
    {
        /// <summary>
        /// The signs carry meaning: -1 steps before the transition, 1 steps after it, and 0 stops.
        /// </summary>
        PlayStepBeforeTransition = -1,
        PlayStop = 0,
        PlayStepAfterTransition = 1,
        PlayContinuous = 2,
    };

    public enum NearestTransitionType
    {
        PREV,
        NEXT,
        BOTH
    }

    public enum TleDeleteResult
    {
        SUCCESS,
        ERRORWITHROLLBACK,
        ERRORUNSPECIFIED,
        ERRORWITHOUTROLLBACK
    };
}
