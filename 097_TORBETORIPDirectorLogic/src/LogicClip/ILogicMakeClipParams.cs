#pragma warning disable 1591

using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    /// <summary>
    /// Called once for each asset item, with _Succeed reporting whether that item's clip was
    /// created.
    /// </summary>
    internal delegate void MakeClipCallback(int _assetItemID, bool _Succeed);

    /// <summary>
    /// Everything needed to make a clip from the source asset items.
    /// </summary>
    internal interface ILogicMakeClipParams : ILogicActionParamsBase
	{
		List<int> SourceAssetItemIDs { get; set; }

		/// <summary>
		/// Contains information on DropFrame or not
		/// </summary>
		byte videoFormatTc { get; set; }

		ILogicClip clipToCreate { get; set; }

		/// <summary>
		/// Sauvegarde est autorise que si l'on fait pas de copy
		/// Si l'option de copy est activé, il peut être intéressant de
		/// ne pas lancer automatiquement la synchronisation de sauvegarde
		/// (pour le remote comme local)
		/// </summary>
		bool AllowSyncMakeClip { get; set; }

		bool AutoGenerate { get; set; }

		byte ForceIDLsm { get; set; }

		bool DisplayError { get; set; }

		ILogicUserManager UserManager { get; set; }

		/// <summary>
		/// This array and the id arrays below it list where the new clip is published or filed.
		/// </summary>
		int[] GroupsPublished { get; set; }

		bool VerifyUser { get; set; }

		int[] BinIDs { get; set; }

		int[] TargetIDs { get; set; }

		int[] PlayListIDs { get; set; }

		int[] NearlineIDs { get; set; }

		/// <summary>
		/// A null value means no offset, which is different from an offset of 0.
		/// </summary>
		int? OffsetTCIn { get; set; }

        /// <summary>
        /// When true, a clip is made for every asset item and not only for the first source.
        /// </summary>
        bool makeClipForAllAssetItems { get; set; }

		/// <summary>
		/// Getter - Setter OperationComeFrom
		/// </summary>
		CIPRemoteConstants.OperationAskedFrom OperationComeFrom { get; set; }

        string tapeID { get; set; }

        ILogicLsmSerialNum RestoreStorageSerialNum { get; set; }

        CIPRemoteConstants.TC_PRIMARY TcPrimary { get; set; }

        /// <summary>
        /// A nullable byte. Null means no page was chosen.
        /// </summary>
        byte? RestoreStoragePage { get; set; }

        /// <summary>
        /// These destination arrays are independent, and either one may be empty.
        /// </summary>
        ILogicClipXtDestination[] XtRestore { get; set; }

        ILogicClipXtDestination[] GigabitCopy { get; set; }

        CIPRemoteConstants.AssetItemTypeModeFilter CreateOnFilter { get; set; }

        /// <summary>
        /// Is used when a clip is restored with a playlist
        /// </summary>
        int? ElemPlaylistIDForShortRestore { get; set; }

        /// <summary>
        /// A three-state flag: true, false, or null when the choice was not made.
        /// </summary>
        bool? MakeClipIsWithForm { get; set; }

        /// <summary>
        /// A null value means no per-item notification is sent.
        /// </summary>
        MakeClipCallback CallbackClipCreated { get; set; }

        bool ForceRealXtClip { get; set; }

	}
}
