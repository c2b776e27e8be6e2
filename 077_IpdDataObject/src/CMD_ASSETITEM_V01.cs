namespace IpdDataObject
{
    /// <summary>
    /// Commands on the asset item loaded on a channel, carried by the asset item notify family
    /// after its own command numbers (the channel manager answers them).
    /// </summary>
    public enum CMD_ASSETITEM_V01 : byte
    {
        CMD_ASSETITEM_GOTOFIRSTFRAME_V01 = 30,
        CMD_ASSETITEM_GOTOLASTFRAME_V01 = 31,
        CMD_ASSETITEM_PLAY_PAUSE_V01 = 32,
    }
}
