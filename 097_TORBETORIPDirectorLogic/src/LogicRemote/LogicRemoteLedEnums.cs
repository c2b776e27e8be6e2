namespace TORBETOR.IPDirector.Logic.LogicRemote
{
    /// <summary>
    /// Values as the logic code uses them.
    /// </summary>
    internal enum LogicLedColor
    {
    }

    /// <summary>
    /// Values as the logic code uses them.
    /// </summary>
    internal enum LogicLedBlink
    {
    }
}
