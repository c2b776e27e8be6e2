namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// None is 0. Group is 9; the names after it are other spellings of the same types, then further types.
    /// </summary>
    public enum CtrlTargetType
    {
        None = 0,
        File,
        CE,
        BraverenTM,
        BraverenWS,
        BraverenSA,
        FCP,
        XT,
        XML,
        Group,
        // The names the configurator's dialogs (022) and labels (147) give the types above.
        BraverenTransferMate = BraverenTM,
        TransferManager = BraverenTM,
        BraverenWebServices = BraverenWS,
        BraverenInteroperability = BraverenWS,
        BraverenServicesAPI = BraverenSA,
        MasterControl = BraverenSA,
        ContentExchange = CE,
        CEFile = CE,
        FinalCutPro = FCP,
        FCPFile = FCP,
        EDITOR_FCP = FCP,
        IPVideoProject = XT,
        XTFile = XT,
        IPDirectorProject = File,
        XFILE = File,
        XMLClip = XML,
        XFILE_XML = XML,
        GenericGroup = Group,
        // Targets without a settings dialog.
        CloudFile = Group + 1,
        Desktop,
        // The backup kinds of the Logic target (Target.cs maps them from XFileBackupType / BraverenTargetType).
        EDITOR_AVIDNATIVE,
        EDITOR_AVIDMEDIADB,
        EDITOR_AVIDTHIRDPARTY,
        EDITOR_SONY,
        JOURNALISM,
        SERVER_TAPE,
        SPECIAL,
    }
}
