namespace RecorderControler
{
    /// <summary>Commands of the asset-item notifications the recorder state machine listens to.</summary>
    public static class CAssetItemEvent
    {
        public enum CAssetItemEventEnum : byte { C_ON_ASSETITEM_CHANGED = 1, C_ON_ASSETITEM_DELETED = 2, C_ON_UPDATE_ASSETITEM = 3 }
    }

    /// <summary>Commands of the channel notifications the recorder state machine listens to.</summary>
    public static class CIpClientChannelNotify
    {
        public enum IpClientChannelNotifyEnum : byte { C_ON_CHANNEL_CHANGED = 1, C_ON_SELECTED_CHANGED = 2 }
    }
}
