namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// ILock types
    /// </summary>
    internal enum LogicLockType : int
    {
        /// <summary>
        /// The values are explicit, so keep each number paired with its current meaning.
        /// </summary>
        None = 0,
        FullLock = 1,
        PartialLock = 2,
        SecondaryControllerLock = 3,
        PlayListLock = 4,
        TimelineLock = 5,
        Idle = 6,
        AbRollLock = 7,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        CLIPOFFLINE = 8,
        CLIPONLINEBYOTHER = 9,
        NONE = 10,
        PAIREDPLAYERSDIFF = 11,
        PLAYEROFFLINE = 12,
        PLAYERONLINEBYOTHER = 13,
        PLAYERRECONFIG = 14,
        PLAYERUNAVAILABLE = 15,
    }
}
