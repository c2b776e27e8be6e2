/*
 * Declares the internal contract for a playlist view-model that also serves as an action handler
 * (ICtrlLogicActionSF) and a graphics view-model (IGfxViewModelSF). It combines WPF commands,
 * observable collections and Guid-keyed dictionaries for binding with several load and reload
 * overloads. Editing operations take a window-owner Guid, a playlist and one or more elements, and
 * events pass the playlist itself as sender. The linked objects are exposed through
 * CtrlLogicPlaylistSL and CtrlLogicPlayerSF, and LinkToCtrlLogicPlayerSF takes an instance Guid.
 * The interface holds no state, so any ordering or sharing rules belong to its implementers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

using static RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;

namespace TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF
{
    /// <summary>
    /// The delegate receives a playlist item and returns void, so a handler cannot alter the
    /// outcome. Because it is a delegate type, several handlers can be combined into one instance.
    /// </summary>
    internal delegate void DelegateNewPlaylistApplied(ICtrlIpdBasedPlaylistItem _NewPlaylist);

    internal interface ICtrlLogicPlaylistSF :
        ICtrlLogicActionSF,
        IGfxViewModelSF
    {
        ICommand DragDropAskedCommand { get; }
        ICommand TimeCodeCommand { get; }

        System.Windows.Visibility TCPanelVisibility { get; }
        /// <summary>
        /// Handlers receive an ICtrlLogicPlaylistSF sender and a Visibility payload, which matches
        /// the type of TCPanelVisibility.
        /// </summary>
        event IPEvent<ICtrlLogicPlaylistSF, Visibility>.IPEventEventHandler eTCPanelVisibilityChanged;


        bool DebugMode { get; set; }
        PlaylistMode PlaylistMode { get; }
        ObservableCollection<System.Guid> NextElemsGuid { get; }
        ObservableCollection<System.Guid> CurrentElemsGuidONAIR { get;  }
        /// <summary>
        /// These dictionaries all use an element Guid as key, so one Guid can look up an element's
        /// remaining time, AB-roll status and on-air in and out times across several maps.
        /// </summary>
        ObservableDictionary<Guid, ICtrlIpdBasedPlaylistElem> NextElemByElemGuid { get; }
        ObservableDictionary<Guid, TimeCode> RemainingTimeByElemGuid { get; }
        ObservableDictionary<Guid, ABRollElemStatus> ABRollElemStatusByElemGuid { get; }
        ObservableDictionary<Guid, TimeCode> OnAirTimeByElemGuid { get; }
        ObservableDictionary<Guid, TimeCode> OnAirTimeOUTByElemGuid { get; }
        ICommand LsmIDTextValidatedCommand { get; }
        ICommand InsertLinkedClipCommand { get; }
        bool MenuContextDisplayDeleteOnly { get; }
        bool ddInAppendZone { get; set; }
        bool PlaylistContainsLoop { get; }

        event IPEvent<ICtrlLogicPlaylistSF, bool>.IPEventEventHandler ePlaylistContainsLoopChanged;
        /// <summary>
        /// ElemList holds tree nodes that wrap elements. SelectedElemList and ColapsedElemList use
        /// the same node type but are settable, so a caller can replace a whole collection instead
        /// of editing it in place.
        /// </summary>
        ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> ElemList { get; }
        ObservableCollection<ICtrlPlaylistColumn> DisplayedColumns { get; set; }
        ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> SelectedElemList { get; set; }
        ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> ColapsedElemList { get; set; }
        ICtrlLogicPlaylistSL CtrlLogicPlaylistSL { get; }
        
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get;  }
        ICtrlIpdBasedPlaylistItem PlaylistItem { get; }

        event IPEvent<ICtrlLogicPlaylistSF, string>.IPEventEventHandler eSelectLiveFeed;

        event IPEvent<ICtrlLogicPlaylistSF, CtrlLockType>.IPEventEventHandler eLockChanged;
        /// <summary>
        /// The loaders report through ReturnCode. The three-argument ID overload adds a preload
        /// flag and an LSM serial number, while the shorter forms leave those choices to the
        /// implementer.
        /// </summary>
        ReturnCode LoadPlaylistBasedOnName(string _name);
        ReturnCode LoadPlaylistBasedOnID(int _id);
        ReturnCode LoadPlaylistBasedOnID(int _id, bool _withPreload, uint _lsmSerialNum);
        ReturnCode LoadPlaylistBasedOnID(int _id, bool _withPreload);

        /// <summary>
        /// _withPreload defaults to true, so a call such as LoadPlaylistBasedOnPlLsmID(5, 2)
        /// requests preload.
        /// </summary>
        ReturnCode LoadPlaylistBasedOnPlLsmID(int PlLsmID, int numUser, bool _withPreload = true);

        void ExecuteNewPlaylistCommand();
        void ExecuteNewPlaylistCommand(uint _lsmSerialNum);
        void ExecuteImportPlaylistCommand();
        void Organize();

        /// <summary>
        /// InsertTag, InsertFreeze, Split and RemoveElems share one shape: the owner window Guid,
        /// the target playlist, then the element or elements, with the result reported as a
        /// ReturnCode.
        /// </summary>
        ReturnCode InsertTag(System.Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _elem);
        /// <summary>
        /// These four overloads let a caller choose whether a message is shown, whether an error
        /// code is supplied and whether modify rights are checked. The first overload takes all
        /// three.
        /// </summary>
        bool VerifyLockAndRight(bool _withMessage, string _errCode, bool CheckModify);
        bool VerifyLockAndRight(bool _withMessage);
        bool VerifyLockAndRight(bool _withMessage, string _errorCode);
        bool VerifyLockAndRight(bool _withMessage, bool _checkModify);
        ICommand RowDragDropAskedCommand { get;}
        ICommand ElemListSourceUpdatedCommand { get;}
        ReturnCode InsertFreeze(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _elem);
        ReturnCode Split(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _elem);

        /// <summary>
        /// These navigation helpers take and return the same nested-set node type that ElemList
        /// holds, not raw elements.
        /// </summary>
        ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> GetParentLoop(ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> _elem);
        ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> GetParentGroup(ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> _elem);        
        ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> GetPreviousNormalElem(ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> _item);
        bool IsSelectionContinue();
        void DoShortcut(int _ShortcutListCommand);     
        /// <summary>
        /// Assigning this property replaces any callback stored earlier, unless the caller combines
        /// delegates before assigning.
        /// </summary>
        DelegateNewPlaylistApplied NewPlaylistCallback { get; set; }
        ICommand TagMouseDownCommand { get;  }
        ICommand DragOverCommand { get; }
        ICommand DragDropCommand { get; }
        ICommand DragDropPlGridCommand { get; }
        ICommand DragOverPlGridCommand { get; }

        /// <summary>
        /// One overload takes only the new playlist; the other also takes an explicit preload flag.
        /// </summary>
        void ReloadPlaylist(ICtrlIpdBasedPlaylistItem _newPlaylist);
        void ReloadPlaylist(ICtrlIpdBasedPlaylistItem _newPlaylist, bool _withPreload);
        void SendMacroCommand(int _cmdNum);
        void ShowHeaderContextMenu(int _colIndex);

        void Hide(int _colIndex);
        void SaveGridOrganisation();
        void ResetGridOrganisation();
        
        bool IsLicencePlaylistActivate { get; }
        ICommand MouseDoubleClickCommand { get;  }

        ICommand TagMouseOverCommand { get; }

        // Editing functions
        void ActiveEndCueCommand();
        void DeActiveEndCueCommand();
        void ConfigureEndCueCommand();
        string ExecuteCustomizePostRollCommand();
        bool IsPostRollActivated { get;  }
        bool IsEndCueActivated { get; }
        bool CanChangeSetting { get;  }
        void DoubleClickPostRollCommand();

        void DoubleClickEndCueCommand();
        void DoubleAsRunLogCommand();
        void DoubleClickAuxClipCommand();

        void CheckLockOnAirPosition();

        ushort PostRollChannelDuration { get;  }
        /// <summary>
        /// RemoveElems takes a List of elements, so several elements can be removed in one call.
        /// </summary>
        ReturnCode RemoveElems(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlIpdBasedPlaylistElem> _elemToDelete);

        /// <summary>
        /// The element status is requested together with a playlist serial number rather than from
        /// the element alone.
        /// </summary>
        ElemPlsStatus GetPlaylistElemStatus(ICtrlIpdBasedPlaylistElem _elem, uint _plSerialNum);
        void ResetSelection();
                 
        void LinkToCtrlLogicPlayerSF(Guid _instanceGuid);
        void ExecuteDragOverPlGridCommand(ExtendedDragEventArgs _Param);
        void ExecuteDragDropPlGridCommand(ExtendedDragEventArgs _Param);
        void ExecuteDragDropCommand(ExtendedDragEventArgs _Param);
        
        string LsmIdPlaylistNum { get; set; }
        bool DisplayOnlyOrganize { get; set; }
        /// <summary>
        /// The colours come in pairs of a background brush and a Fore brush for each state. Every
        /// brush is settable, so a caller can restyle the rows at runtime.
        /// </summary>
        SolidColorBrush PlayingOnAirColor { get; set; }
        SolidColorBrush PlayingOnAirForeColor { get; set; }
        SolidColorBrush PlayingColor { get; set; }
        SolidColorBrush PlayingForeColor { get; set; }
        SolidColorBrush CuedColor { get; set; }
        SolidColorBrush CuedForeColor { get; set; }
        SolidColorBrush OnlineColor { get; set; }
        SolidColorBrush OnlineForeColor { get; set; }
        SolidColorBrush MissingColor { get; set; }
        SolidColorBrush MissingForeColor { get; set; }
        
        CtrlPlayListFontSizeType FontSize { get; set; }

        event IPEvent<ICtrlLogicPlaylistSF, Guid>.IPEventEventHandler eLinkedPlaylistChanged;
        event IPEvent<ICtrlLogicPlaylistSF, Guid>.IPEventEventHandler eMakeOnlineABRollPLFailed;

        /// <summary>
        /// This method takes a node collection of the same type as SelectedElemList and returns one
        /// TimeCode.
        /// </summary>
        TimeCode CalculRealDuration(ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> _nodesSelected);

        void UnlinkCurrentPlaylist();
        /// <summary>
        /// The result is a ReturnCodeGeneric with a bool type argument, which carries a boolean
        /// value alongside the return code.
        /// </summary>
        ReturnCodeGeneric<bool> CheckSynchroIsUp(uint _lsmSerialNum);

        string GetCumulativeDuration();

        void SetSelectedClipListEffect(int _cbIndex);
        void SetSelectedClipListEffect();

        void VerifyColapsedItems();
        void VerifySelectedItems();

        bool PerformOnKeys(Key _KeyCode);

        void Activate();
        int GetRealVisibleIndex(ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> _CursorItem);
        /// <summary>
        /// _NbDeplacemnt defaults to 1 when omitted, so GetNextRealVisibleElem(node) is the same
        /// call as GetNextRealVisibleElem(node, 1).
        /// </summary>
        ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> GetNextRealVisibleElem(ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> _item, int _NbDeplacemnt = 1);
        ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> GetPrevRealVisibleElem(ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> _item, int _NbDeplacemnt = 1);

        void ComputeGlobalStatus();
        void ResetLockOnAir();
        /// <summary>
        /// Both events carry a bool payload and pass this playlist as sender.
        /// </summary>
        event IPEvent<ICtrlLogicPlaylistSF, bool>.IPEventEventHandler eElemSelectedRemovedChanged;
        event IPEvent<ICtrlLogicPlaylistSF, bool>.IPEventEventHandler eGetFirstRowItemVisibleBeforeRefresh;

        /// <summary>
        /// The column layout is supplied as a single configuration string.
        /// </summary>
        void LoadLayouttDisplayedColumns(string _config);
        void SetLockOnAirStep(int _rowIndex);

        /// <summary>
        /// Both lock properties are read-only here, so any change goes through methods such as
        /// SetLockOnAirStep or ResetLockOnAir.
        /// </summary>
        bool IsLockedOnAirPosition { get;  }
        int LockOnAirOffset { get;  }
    }
}
