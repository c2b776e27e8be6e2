namespace IPClipManager
{
    /// <summary>
    /// Command numbers of the asset-item notifications (CAVSP.IpClientAssetItemNotify) the clip
    /// manager reacts to. The V1 forms are the family's own command constants.
    /// </summary>
    public enum Enum_IpClientAssetItemNotify_COMMAND : byte
    {
        CMD_STOP_MANAGING_LSM_V1 = CAVSP.IpClientAssetItemNotify.CMD_STOP_MANAGING_LSM_V1,
        CMD_ASSET_CREATE_NOTIFY_V1 = CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_CREATED_V1,
        CMD_ASSET_UPDATE_NOTIFY_V1 = CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_UPDATED_V1,
        CMD_ASSET_MOVE_NOTIFY_V1 = CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_MOVED_V1,
        CMD_ASSET_DELETE_NOTIFY = CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1,
        CMD_ASSET_COPY_NOTIFY_V1 = 40,
        CMD_ASSET_CREATE_NOTIFY_V2,
        CMD_ASSET_UPDATE_NOTIFY_V2,
        CMD_ASSET_MOVE_NOTIFY_V2,
        CMD_ASSET_COPY_NOTIFY_V2,
        CMD_ASSET_MOVING_NOTIFY,
        CMD_ASSET_MOVING_ERROR_NOTIFY,
        CMD_ASSET_CREATE_USING_SOURCE_NOTIFY,
        CMD_ASSET_CREATE_USING_SOURCE_ERROR_NOTIFY
    }

    /// <summary>Command numbers of the directory notifications (CAVSP.IpClientDirectoryNotify) the clip manager reacts to.</summary>
    public enum Enum_IpClientDirectoryNotify_COMMAND : byte
    {
        CMD_DIRECTORY_POST_NOTIFY_V1 = 20,
        CMD_DIRECTORY_POST_ERROR_NOTIFY
    }

    /// <summary>The directory post command whose notification the clip manager answers with a NACK when it cannot delete the file.</summary>
    public enum Enum_IpClientCommandPost : byte
    {
        CMD_DIRECTORY_POST_V1 = Enum_IpClientDirectoryNotify_COMMAND.CMD_DIRECTORY_POST_NOTIFY_V1
    }
}
