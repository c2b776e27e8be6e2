namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// TO_CREATE is 0, the default for a new item.
    /// </summary>
    internal enum CtrlDCSourceByTakeCreationStatus : byte
    {
        TO_CREATE = 0,
        CREATED,
        ERROR,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        eCtrlSrceByTakeCreationRecord = 3,
        eCtrlSrceByTakeCreationClip = 4,
        eCtrlSrceByTakeCreationStory = 5,
    }
}
