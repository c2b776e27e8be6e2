/*
 * Declares the contract for clip and asset management, layered on ICtrlLogicActionSL. WPF commands
 * cover status refresh and cancelling operations. String properties report connection and status
 * values, and collections hold pending operations and default bins and targets. Overloaded methods
 * create, edit, copy, move, delete, protect and link clips, assets and asset items. Nearly every
 * method takes a Guid for the owning window and returns a ReturnCode, with ReturnCodeGeneric used
 * where a value comes back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlClipManager;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using System.Windows;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;


using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Threading;
using dispatch = System.Windows.Threading.Dispatcher;
using console = System.Diagnostics.Debug;


namespace TORBETOR.IPDirector.Controler.CtrlLogicClipSL
{
    interface ICtrlLogicClipSL : ICtrlLogicActionSL
    {
        #region Commands

        /// <summary>
        /// Exposed as ICommand getters so a view can bind to them; implementers decide when each
        /// can execute.
        /// </summary>
        ICommand UpdateStatusCommand { get; }
        ICommand CancelAllOperationsCommand { get; }
        ICommand CancelOperationCommand { get; } 

        #endregion // Commands

        #region Properties

        /// <summary>
        /// Every status and connection value in this group is a string and read-only. Only
        /// LastMakeClipStyle has a setter.
        /// </summary>
        string NbInstance { get; }
        string StatusTimer { get; }
        string LastMakeClipStyle { get; set; }
        string HiLoMode { get; }
        string ConnectionAVSP { get; }
        string MachineID { get; }
        string SocketID { get; }
        string ConnectionDatabase { get; }
        string Server { get; }

        /// <summary>
        /// Getter only, so consumers see changes through the collection's notifications rather than
        /// by swapping the instance.
        /// </summary>
        ObservableCollection<ICtrlOperationClipLsm> OperationClipLsmList { get; }


        /// <summary>
        /// Nullable, so callers must check HasValue before using the stored point. Both locations
        /// are settable.
        /// </summary>
        Nullable<Point> LastMakeClipLocation { get; set; }
        Nullable<Point> LastEditClipLocation { get; set; }


        /// <summary>
        /// Read-only references: the default bin and target selections change through the
        /// collections' contents, not by assignment.
        /// </summary>
        ICtrlObservableCollection<ICtrlBin> DefaultSelectedBins { get; }
        ICtrlObservableCollection<ICtrlTarget> DefaultSelectedTargets { get; }

        /// <summary>
        /// Two independent flags; setting one does not imply the other at the interface level.
        /// </summary>
        bool SelectedDefaultBin { get; set; }
        bool SelectedDefaultBinInIngest { get; set; }

        #endregion // Properties


        #region Methods
          

        /// <summary>
        /// The four ReturnCode overloads differ only in optional leading extras. For example, a
        /// call with just window, source, tcIn and tcOut binds here, because the other three
        /// require _binID or _displayOnlyUserBin.
        /// </summary>
        ReturnCode MakeClip(Guid _windowsOwner, ICtrlAssetItem _assetItemSource, TimeCodeGlobalInfo _tcIn, TimeCodeGlobalInfo _tcOut, ICtrlMetaDataProfile _metadataProfile = null, bool _takeOpenSaveWindowsSetting = true, Action<ICtrlMakeClip> _delegateOnCloseWindow = null, string _name = null);
        /// <summary>
        /// A fifth positional argument of type int selects this overload, since an int converts
        /// neither to the profile type nor to bool. _forceSilent exists only in the overloads that
        /// take a bin ID.
        /// </summary>
        ReturnCode MakeClip(Guid _windowsOwner, ICtrlAssetItem _assetItemSource, TimeCodeGlobalInfo _tcIn, TimeCodeGlobalInfo _tcOut, int _binID, ICtrlMetaDataProfile _metadataProfile = null, bool _takeOpenSaveWindowsSetting = true, bool _forceSilent = false, Action<ICtrlMakeClip> _delegateOnCloseWindow = null, string _name = null);
        ReturnCode MakeClip(Guid _windowsOwner, ICtrlAssetItem _assetItemSource, TimeCodeGlobalInfo _tcIn, TimeCodeGlobalInfo _tcOut, bool _displayOnlyUserBin, ICtrlMetaDataProfile _metadataProfile = null, bool _takeOpenSaveWindowsSetting = true, Action<ICtrlMakeClip> _delegateOnCloseWindow = null, string _name = null);
        ReturnCode MakeClip(Guid _windowsOwner, ICtrlAssetItem _assetItemSource, TimeCodeGlobalInfo _tcIn, TimeCodeGlobalInfo _tcOut, bool _displayOnlyUserBin, int _binID, ICtrlMetaDataProfile _metadataProfile = null, bool _takeOpenSaveWindowsSetting = true, bool _forceSilent = false, Action<ICtrlMakeClip> _delegateOnCloseWindow = null, string _name = null);
        /// <summary>
        /// The only MakeClip with no optional parameters and a payload result. It takes a list of
        /// bin IDs instead of one, and _interestLevel as a byte, limiting it to 0–255.
        /// </summary>
        ReturnCodeGeneric<uint[]> MakeClip(Guid _windowsOwner, ICtrlAssetItem _assetItemSource, TimeCodeGlobalInfo _tcIn, TimeCodeGlobalInfo _tcOut, string _name, string _varID, string _tapeID, byte _interestLevel, List<ICtrlKeyword> _keywords, ICtrlMetaDataProfile _metadataProfile, List<int> _binIDs);

        /// <summary>
        /// Overloads accept an asset or an asset item, either singly or as a list.
        /// </summary>
        ReturnCode EditClip(Guid _windowsOwner, ICtrlAsset _asset);
        ReturnCode EditClip(Guid _windowsOwner, List<ICtrlAsset> _assetList);
        ReturnCode EditClip(Guid _windowsOwner, ICtrlAssetItem _assetItemSource);
        ReturnCode EditClip(Guid _windowsOwner, List<ICtrlAssetItem> _assetItemList);

        ReturnCode CopyAssetClip(Guid _windowsOwner, Int32 _AssetID);
        ReturnCode CopyClip(Guid _windowsOwner, ICtrlAssetItem _clipSource);
        ReturnCode CopyClip(Guid _windowsOwner, Int32 _IPClipID);
        ReturnCode MoveAssetClip(Guid _windowsOwner, Int32 _AssetID);
        ReturnCode MoveClip(Guid _windowsOwner, Int32 _IPClipID);
        /// <summary>
        /// The third overload adds _DisplayMsg; the other two leave that choice to the
        /// implementation.
        /// </summary>
        ReturnCode ModifyDateClipWithFormFromAsset(Guid _windowsOwner, Int32 _AssetID);
        ReturnCode ModifyDateClipWithFormFromAsset(Guid _windowsOwner, List<Int32> _AssetsID);
        ReturnCode ModifyDateClipWithFormFromAsset(Guid _windowsOwner, List<Int32> _AssetsID, bool _DisplayMsg);
        ReturnCode ModifyDateClipWithFormFromAssetItem(Guid _windowsOwner, Int32 _IPClipID);
        ReturnCode ModifyDateClipWithFormFromAssetItem(Guid _windowsOwner, List<Int32> _AssetItemsID);
        ReturnCode ModifyTcIn(Guid _windowsOwner, ICtrlIDLSMEx _IDLsmSource, ICtrlClip _clipParam);
        ReturnCode ModifyTcIn(Guid _windowsOwner, List<ICtrlIDLSMEx> _lsIDLsmSource, List<ICtrlClip> _lsClipParam);

        /// <summary>
        /// Overloads are told apart only by list element type, so Delete(owner, null) is a
        /// compile-time ambiguity; a typed null is required.
        /// </summary>
        ReturnCode Delete(Guid _windowsOwner, List<ICtrlAssetItem> _clips);
        ReturnCode Delete(Guid _windowsOwner, List<ICtrlAssetItem> _clips, ICtrlSelectedAssetItemsChoice _userChoice);
        ReturnCode DeleteSelectedAssetItems(Guid _windowsOwner, List<ICtrlAssetItem> _clips);

        ReturnCode Delete(Guid _windowsOwner, List<ICtrlAsset> _clips);
        ReturnCode Delete(Guid _windowsOwner, List<ICtrlAsset> _clips, ICtrlSelectedAssetItemsChoice _userChoice);
        /// <summary>
        /// _forceDelete is a byte, not a bool. DeleteAsset and DeleteAssetItem default it to 0 and
        /// _userChoice to null, and take integer IDs instead of objects.
        /// </summary>
        ReturnCode Delete(Guid _windowsOwner, List<ICtrlAsset> _clips, ICtrlSelectedAssetItemsChoice _userChoice, byte _forceDelete);
        ReturnCode DeleteAsset(Guid _windowsOwner, List<Int32> _clips, ICtrlSelectedAssetItemsChoice _userChoice = null, byte _forceDelete = 0);
        ReturnCode DeleteAssetItem(Guid _windowsOwner, List<Int32> _clips, ICtrlSelectedAssetItemsChoice _userChoice = null, byte _forceDelete = 0);
        ReturnCode DeleteSelectedAssets(Guid _windowsOwner, List<ICtrlAsset> _clips);
        ReturnCode AssociateAssetItemWithAsset(ICtrlAsset _asset, ICtrlAssetItem _assetItem);

        /// <summary>
        /// One LsmClipProtectedStatus value is applied to every ID in the list.
        /// </summary>
        ReturnCode ProtectAssets(Guid _windowsOwner, List<int> _AssetIDs, CIPRemoteConstants.LsmClipProtectedStatus _ProtectedStatus);
        ReturnCode ProtectAssetItems(Guid _windowsOwner, List<int> _AssetItemIDs, CIPRemoteConstants.LsmClipProtectedStatus _ProtectedStatus);
        ReturnCode LinkAsset(Guid _windowsOwner, List<ICtrlAsset> _assetList);
        /// <summary>
        /// The int-list overloads of LinkAsset and UnLinkAsset name their parameter _assetItemList,
        /// while the other overloads take ICtrlAsset objects.
        /// </summary>
        ReturnCode LinkAsset(Guid _windowsOwner, List<int> _assetItemList);
        ReturnCode UnLinkAsset(Guid _windowsOwner, List<ICtrlAsset> _assetList);
        ReturnCode UnLinkAsset(Guid _windowsOwner, List<int> _assetItemList);
        ReturnCodeGeneric<List<string>> GetAssetItemsFromAssetForGrouping(ICtrlAsset _asset);

        /// <summary>
        /// Unlike most members here, these identify the asset by Guid and take no owner window.
        /// </summary>
        ReturnCode SetAssetLoaded(Guid _asset);
        ReturnCode SetAssetUnloaded(Guid _asset);

        /// <summary>
        /// Both take the same shape: asset IDs plus a destination bin.
        /// </summary>
        ReturnCode DuplicateClip(Guid _windowsOwner, List<Int32> _AssetIDs, ICtrlBin _bin);
        ReturnCode CreateSubClipToBinAction(Guid _windowsOwner, List<int> _AssetIDs, ICtrlBin _bin);
        #endregion // Methods
    }
}
