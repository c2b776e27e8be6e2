namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Values run from 1 to 8, so the default value 0 matches none of the named states.
    /// </summary>
    internal enum LogicStatus
    {
        Requested = 1,
        Asked = 2,
        Opened = 3,
        Closed = 4,
        Never = 5,
        Lost = 6,
        Available = 7,
        Loop = 8,
        // The same states as IpdpStatic.ConvertToLogicStatus and the Initializer name them.
        REQUESTED = Requested,
        ASKED = Asked,
        OPENED = Opened,
        CLOSED = Closed,
        NEVER = Never,
        LOST = Lost,
        AVAILABLE = Available,
        LOOP = Loop,
        LogicStatusActive = Opened,
        LogicStatusReady = Available,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Value = 9,
    }
}
