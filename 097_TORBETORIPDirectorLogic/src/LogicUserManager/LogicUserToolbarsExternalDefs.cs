namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Flag values in a byte: combine with bitwise OR and test each right by mask, e.g. CREATE|VIEW
    /// = 9.
    /// </summary>
    internal enum LogicTargetRights : byte
    {
        CREATE_TARGET = 1,
        MODIFY_TARGET = 2,
        DELETE_TARGET = 4,
        VIEW_TARGET = 8
    }

    /// <summary>
    /// Flags; value 8 is unused, so PUBLISH and VIEW line up with the same bits in
    /// LogicToolbarRights.
    /// </summary>
    internal enum LogicTimeline
    {
        CREATE_TIMELINE = 1,
        MODIFY_TIMELINE = 2,
        DELETE_TIMELINE = 4,
        PUBLISH_TIMELINE = 0x10,
        VIEW_TIMELINE = 0x20,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DELETE = 0x8,
        EXPORT = 0x40,
        IMPORT = 0x80,
        READ = 0x100,
        WRITE = 0x200,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        LogicAudioConfiguration = 513,
        LogicEffectPosition = 514,
        LogicGPIType = 515,
        LogicModes = 516,
        LogicTleTrackType = 517,
        LogicTleTransitionMode = 518,
        LogicVideoEffect = 519,
    }

    /// <summary>
    /// Starts at 1, so a default of 0 is not a valid display type.
    /// </summary>
    internal enum LogicTimelineGrowingClipDisplayType
    {
        Train = 1,
        Black = 2,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        GROWING_WITH_BLEND,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        GROWING = 4,
        STILL = 5,
    }

    /// <summary>
    /// Starts at 1, so 0 matches no member.
    /// </summary>
    internal enum LogicTimelineVideoPreviewDisplayType
    {
        Black = 1,
        FirstFrame = 2,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        COMBINED,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        POSTERFRAME = 4,
        TIMELINE = 5,
    }

    internal enum LogicToolbarRights : byte
    {
        CREATE_TOOLBAR = 1,
        MODIFY_TOOLBAR = 2,
        DELETE_TOOLBAR = 4,
        COPY_TOOLBAR = 8,
        PUBLISH_TOOLBAR = 0x10,
        VIEW_TOOLBAR = 0x20
    }
}
