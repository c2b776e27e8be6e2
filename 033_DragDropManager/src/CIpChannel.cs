using RenlaNix;

namespace DragDropManager
{
    /// <summary>
    /// The channel state and type values that the PlayerItem and SourceItem rows hold, under the
    /// names the drag-and-drop Guid lookups use.
    /// </summary>
    internal static class CIpChannel
    {
        internal enum IpChannelState : byte { Online = (byte)CIPRemoteConstants.OnlineStatus.Online }

        internal enum IpChannelType : byte { SecondaryLsm = (byte)CIPRemoteConstants.SourceItemType.SOURCEITEM_LSM }
    }
}
