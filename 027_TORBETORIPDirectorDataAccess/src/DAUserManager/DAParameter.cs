namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// Right bits that the rights engine (Rights.HasRight/CanDo/SetCanDo) tests by name; each value
    /// is the bit of its element's byte (for example CanKeepLock is bit 1 of the user byte).
    /// </summary>
    enum DAParameter : byte
    {
        CanKeepLock = 0x01,
        UseEndCue = 0x04,
        AutomaticStartClip = 0x08,
        ToInsertInLogSheet = 0x20,
        AccessClipContent = 0x08,
        AccessSoundTracks = 0x20,
        AccessAudio4TC = 0x40,
        Come_Back = 0x20,
        Inheritance = 0x20,
        TargetedTransfer = 0x10,
        Colors = 0x01,
        CanChangeTextColor = 0x08,
        DeleteObjects = 0x01,
        Delete = 0x01,
        ViewMediaMgmtViews = 0x02,
        CanCreateLightAsset = 0x04,
        SeeAllLogs = 0x04,
        CanCreateCatalogues = 0x01,
        CanModifyLayout = 0x02,
        CanViewAllCatalogues = 0x04,
        CreateKeywordsList = 0x01,
        ViewAllKeywordsLists = 0x04,
        ViewOnlyMyKeywordsLists = 0x08,
        ViewUser_keywordsval = 0x01,
        ViewGroup_keywordsval = 0x02,
        ViewAll_keywordsval = 0x04,
        ModifyUser_keywordsval = 0x08,
        ModifyGroup_keywordsval = 0x10,
        ModifyAll_keywordsval = 0x20,
        SeeAllDictionaries = 0x04,
        ChangeProfile = 0x02,
        ManageProfile = 0x03,
        Restore = 0x01,
    }
}
