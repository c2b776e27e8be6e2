namespace PlayerControler
{
    /// <summary>Commands of the asset-item and player notifications the controller listens to.</summary>
    public enum AVSPCommands : byte
    {
        AssetItemCreated = 1,
        AssetItemModify = 2,
        AssetItemModifyTcIn = 3,
        AssetItemRemoved = 4,
        AssetUpdated = 5,
        AssetsPlayerInformationsChanged = 6,
        AssetsPlayoutInformationsChanged = 7,
        ErrorNotification = 8,
        GangedChannelsInfoChanged = 9,
        GotoClipConfirmation = 10,
    }

    /// <summary>Clip notifications: changed or deleted.</summary>
    public enum C_IP_COMMAND : byte { IP_CHANGE = 1, IP_DEL = 2 }

    public enum AssetUpdatedCommand : byte { ONE_ASSET_UPDATE = 3, MULTIPLE_ASSET_UPDATE = 4, ONE_ASSET_UPDATED = 5 }

    public enum E_NOTIFY_ACTION : byte { ADD = 0, MODIFY = 1, DELETE = 2 }

    public enum E_DATA_TYPE : byte { INFO_PLAYER = 1 }

    public enum E_LSM_TYPE : byte { LSM_TYPE_NORMAL = 0 }

    /// <summary>Status bits of a player channel above its state nibble (as 135's SynchroDB poller reads them): a playlist
    /// or timeline is loaded, and it is on air (diff).</summary>
    public enum Flg : byte { FLG_STA_DIFF = 0x80, FLG_STA_FLIP = 0x40 }

    public enum eChannelType : byte { eChannelTypeDecodeChannel = 0, eChannelTypeLiveChannel = 1 }

    /// <summary>AssetItem.State, AssetItem.Type and AssetItem.ClipMode values.</summary>
    public enum ENUM_ASSETITEM_STATE : byte { ONLINE = 1 }
    public enum ENUM_ASSETITEM_TYPE : byte { MEDIA = 0, RUSH = 1 }
    public enum ENUM_ASSETITEM_CLIP_MODE : byte { GROUP = 1 }

    /// <summary>Timecode the software player shows for a clip.</summary>
    public enum ClipTimeCodeType : uint { PPT_CLIP_TIMECODE_TOD = 0, PPT_CLIP_TIMECODE_USR = 1 }

    public enum e_syncState : byte { SYCIMPORTSTART = 1 }

    /// <summary>Play byte of a clip preload: stay on the clip, play it, or play it only when the user keeps the speed.</summary>
    public enum PlayerState : byte { STATE_PRELOAD = 0, STATE_PRELOAD_AND_PLAY_IF_SPEED_PARAM_KEPT = 1, STATE_PRELOAD_AND_PLAY = 255 }

    /// <summary>Commands of the playlist notifications.</summary>
    public enum PlaylistNotifyCommand : byte { PLAYLIST_UPDATE = 1 }

    /// <summary>Acquisition state of a recorded asset item (AssetItem.DiffStatus).</summary>
    public static class CPIIrdRemoteConstants
    {
        public enum Acquisition_Status { ASSET_REMOTE_REC_WAITING = 1, ASSET_REMOTE_REC_OTHERS_IN_PROGRESS = 2 }
    }

    public enum ClassesType { TYPE_PlayerControler = (int)Log.CLog.APPLICATIONS.Player }
}
