namespace SourceControler
{
    /// <summary>
    /// The IpClientChannelNotify notice that the source controller reads: a channel was updated,
    /// carrying serial number, channel type, number, source ID and source item ID.
    /// </summary>
    internal static class CIPRecorderConnection
    {
        internal enum IPClientCommandCodes_AssetItemInfoMessage : byte
        {
            AssetItemInfoReply = global::CAVSP.IpClientChannelNotify.CMD_CHANNEL_UPDATED_V1,
            AssetItemInfoSubscription = global::CAVSP.IpClientChannelNotify.CMD_CHANNEL_UPDATED_V1
        }
    }

    /// <summary>The channel type of that notice: 0 for a recorder channel (a source), as CChannelManager broadcasts it.</summary>
    internal enum ContribDataType : byte
    {
        Source = 0
    }
}
