using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
	/// <summary>
    /// Interface representing the IpDirector right details, described to the DB
	/// </summary>
    interface IDARights
    {
        /// <summary>
        /// Byte fields hold a bit mask from the matching action enum at each rights level: All,
        /// Group or User.
        /// </summary>
        byte    ABRollUser { get; }
        byte    AssetItemAll { get; }
        byte    AssetItemGroup { get; }
        byte    AssetItemUser { get; }
        byte    BraverenAll { get; }
        byte    BraverenGroup { get; }
        byte    BraverenUser { get; }
        byte    BinAll { get; }
        byte    BinGroup { get; }
        byte    BinUser { get; }
        byte    ProductionAll { get; }
        byte    ProductionGroup { get; }
        byte    ProductionUser { get; }
		bool	CanChangeProfile { get; set; }
		bool	CanConfigureAllServers { get; set; }
		bool	CanConfigureRemoteManager { get; set; }
		bool	CanDeleteFile { get; set; }
        bool    CanCreateLightAsset { get; set; }
		/// <summary>
		/// Takes the element kind, an action value from its enum and the rights level it is asked
		/// at.
		/// </summary>
		bool	CanDo(DAElements _elem, byte _Action, DARightLevel _level);
        bool	CanGrabToFile { get; set; }
        bool    CanImportPlaylist { get;set; }
        bool    CanImportEdit { get; set; }
		bool	CanManageProfile { get;set; }
		bool	CanUseConsoleConfig { get; }
		bool	CanUseConsoleDatabase { get; }
		bool	CanUseConsoleVersion { get; }
		bool	CanUseEndCue { get; set; }                                  // Tell if the current user can use end cue
        bool    CanViewMediaMgmtViews { get; set; }
        byte    CEAll { get; }
        byte    CEGroup { get; }
        byte    CEUser { get; }
        CIPRemoteConstants.Mode ChannelMode { get; set; }
        CIPRemoteConstants.Mode ClipMode { get; set; }
        byte    ConsoleRights { get; }
        bool    ContAllPlay { get; set; }
        bool    ContAllRec { get; set; }
        byte    DicoAll { get; }
        byte    DicoGroup { get; }
        byte    DicoUser { get; }
        bool    ForceDeleteClipEvenInPlaylist_Timeline { get; set; }        // Tell whether of not we should force the deletion of a clip when listed in Timeline or Playlist.
        bool    HasRight(DAElements _elem, byte _Action, DARightLevel _level);
        bool	UseLocalChannels { get; set; }
		bool	ViewAllIngestRec { get; set; }
        bool    ViewAllPlay { get; set; }
		bool	ViewAllRec { get; set; }
        /// <summary>
        /// Only one keyword byte exists, with no per-level variants.
        /// </summary>
        byte    KeyWord { get; }
        byte    KeyWordGridAll { get; }
        byte    KeyWordGridGroup { get; }
        byte    KeyWordGridUser { get; }
        byte    LayoutAll { get; }
        byte    LayoutGroup { get; }
        byte    LayoutUser { get; }
        byte    LogAll { get; }
        byte    LogGroup { get; }
        byte    LogsheetAll { get; }
        byte    LogsheetGroup { get; }
        byte    LogsheetUser { get; }
        byte    LogUser { get; }
        byte    MaxBrowse { get; set; }
        /// <summary>
        /// Maximum number of clips one user may hold, for example during ingest or grab to file.
        /// </summary>
        int     MaxClip { get; set; }                   // Return the max number of clip allowed for one user (ex: in ingest, grab to file)
        int     MaxClipDuration { get; set; }
        byte    PlayListAll { get; }
        byte    PlayListGroup { get; }
        byte    PlayListUser { get; }
        byte    RestoreXtAll { get; }
        byte    RestoreXtGroup { get; }
        int     SecondTransfert { get; set; }
		/// <summary>
		/// Sets the action for the element and level; the return value reports the outcome.
		/// </summary>
		bool	SetCanDo(DAElements _elem, byte _Action, DARightLevel _level);
        byte    TargetAll { get; }
        byte    TargetGroup { get; }
        byte    TargetUser { get; }
        byte    TimelineAll { get; }
        byte    TimelineGroup { get; }
        byte    TimelineUser { get; }
        byte    EditAll { get; }
        byte    EditGroup { get; }
        byte    EditUser { get; }
        byte    ToolBarAll { get; }
        byte    ToolBarGroup { get; }
        byte    ToolBarUser { get; }

        /// <summary>
        /// Operation de masque binaire entre deux objets de droits
        /// IMPORTANT: afin de disposer d'un objet renvoyant automatiquement les droits actuels du profil chargé il faut configurer com.torbetor.cdmuserdaslim_factorize.xml
        /// Cela permet de construire un objet qui sera à chaque appel actualisé sans devoir recréer l'objet retourné par UserMgt.Rights !
        /// En cas de manipulation locale il ne faut pas utiliser cet objet
        /// </summary>
        /// <param name="_R2"></param>
        /// <returns></returns>
        IDARights   simpleOr(IDARights _R2);
    }
}
