namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data for ILogicVideoEngine.eClipIdChangedMore event.
    /// </summary>
    /// <remarks>Event raised when Current ID clip has changed.</remarks>
    internal interface ILogicClipIdChangedMoreData
    {
        /// <summary>
        /// Channel ID of the changed clip's
        /// </summary>
        int ChannelNum { get; }

        /// <summary>
        /// AssetitemID of the current clip
        /// </summary>
        int CurrentAssetItemId { get; }

        /// <summary>
        /// Is the new clip selected a train
        /// </summary>
        bool CurrentAssetItemIsTrain { get; }

        /// <summary>
        /// LSM serial number of the clip's (used to get access to the player)
        /// </summary>
        uint LsmSerialNumber { get; }
    }
}
