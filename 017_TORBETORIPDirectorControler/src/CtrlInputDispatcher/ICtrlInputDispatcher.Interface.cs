/*
 * Declares the contract of a dispatcher that keeps a set of registered module windows, tracks
 * which one is activated, and stores controllers registered against a window Guid so they can be
 * read back by type. Windows are added by RegisterMe and removed by UnRegisterMe. Shortcut and
 * exchange controllers are attached by the Register* methods. An auto-chain master is held per LSM
 * serial number and channel. State changes are announced through the e* events, which pass the
 * dispatcher as sender with a typed payload, and most queries wrap their result in
 * ReturnCodeGeneric.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;

namespace TORBETOR.IPDirector.Controler.CtrlInputDispatcher
{
    interface ICtrlInputDispatcher
    {
        /// <summary>
        /// eKeyboardLockChanged carries a bool payload of the same type as this flag.
        /// </summary>
        bool IsKeyboardLocked { get; set; }


        void Dispose();
        void RegisterMe(IGfxWPFModule _window);
        /// <summary>
        /// Unlike RegisterMe, removal reports its outcome as a bool.
        /// </summary>
        bool UnRegisterMe(IGfxWPFModule _window);

        event IPEvent<ICtrlInputDispatcher, Guid>.IPEventEventHandler eActivatedWindowChanged;
        /// <summary>
        /// Paired with eRemoveRegistrationForRemote; both carry the same ICtrlExchangeRemote type
        /// that RegisterExchangeForRemote accepts.
        /// </summary>
        event IPEvent<ICtrlInputDispatcher, ICtrlExchangeRemote>.IPEventEventHandler eAddRegistrationForRemote;
        event IPEvent<ICtrlInputDispatcher, ICtrlExchangeRemote>.IPEventEventHandler eRemoveRegistrationForRemote;
        event IPEvent<ICtrlInputDispatcher, IAutoChainMasterElement>.IPEventEventHandler eAutoChainMasterChanged;
        event IPEvent<ICtrlInputDispatcher, bool>.IPEventEventHandler eKeyboardLockChanged;

        /// <summary>
        /// T must be a reference type; results are keyed by Guid.
        /// </summary>
        ReturnCodeGeneric<Dictionary<Guid, T>> GetAllExchangeFromType<T>() where T : class;

        /// <summary>
        /// Returns a single Guid and controller pair rather than the whole dictionary.
        /// </summary>
        ReturnCodeGeneric<KeyValuePair<Guid, T>> GetLastExchangeFromType<T>() where T : class;

        ReturnCodeGeneric<List<IGfxWPFModule>> GetSortedGfxWPFModule();
        ReturnCodeGeneric<List<Guid>> GetSortedModuleGuid();
        ReturnCodeGeneric<Guid> GetLastActivatedModuleGuid();

        /// <summary>
        /// Takes the LSM serial number as uint, while the auto-chain methods use int, so callers
        /// holding one type must convert. _Next selects the direction.
        /// </summary>
        ReturnCodeGeneric<ICtrlChannelInfo> GetNextOrPreviousPGM(uint _LinkLsmSerialNum, int _LinkNum, bool _Next);

        /// <summary>
        /// Sort windows list to be the one sorted in the parameter list. Not found windows kept at the end with the current order.
        /// Do not move the activated window that should stay at the first place (and not be activated again).
        /// </summary>
        ReturnCode ReorderWindowList(List<IGfxWPFModuleController> _ctrls);



        /// <summary>
        /// The auto-chain master is looked up by the pair of int serial number and byte channel.
        /// </summary>
        ReturnCodeGeneric<ICtrlLogicFilterSF> GetAutoChainMaster(int _lsmSerialNum, byte _channelNum);
        void SetAutoChainMaster(int _lsmSerialNum, byte _channelNum, ICtrlLogicFilterSF _master);
        void RemoveAutoChainMaster(int _lsmSerialNum, byte _channelNum);
        /// <summary>
        /// This overload removes by master instance instead of by serial number and channel key.
        /// </summary>
        void RemoveAutoChainMaster(ICtrlLogicFilterSF _master);




        /// <summary>
        /// Each RegisterShortcut_* method takes the window Guid plus a controller of the type
        /// specific to that module.
        /// </summary>
        void RegisterShortcut_CLIENTDB(Guid _WindowGuid, CtrlClientDB.ICtrlClientDB _controller);

        void RegisterShortcut_CONTROLPANEL(Guid _WindowGuid, CtrlControlPanel.ICtrlControlPanel Controller);

        void RegisterShortcut_CHANNELMANAGER(Guid _WindowGuid, CtrlLogicPlayerSF.ICtrlLogicPlayerSF Controller);

        void RegisterShortcut_INGESTSCHEDULER(Guid _WindowGuid, CtrlIngest.ICtrlIngestScheduler Controller);

        void RegisterShortcut_LOGGER(Guid _WindowGuid, CtrlLogicLoggingSF.ICtrlLogicLoggingSF _controllerLogicLoggingSF);

        void RegisterShortcut_IPEDIT(Guid _WindowGuid, CtrlIPEdit.ICtrlIPEdit _controller);

        void RegisterShortcut_VTRCONTROLLER(Guid _WindowGuid, CtrlLogicVTRControllerSF.ICtrlLogicVTRControllerSF _controllerLogicVTRControllerSF);

        void RegisterShortcut_PLAYLISTPANEL(Guid _WindowGuid, CtrlLogicPlaylistSF.ICtrlLogicPlaylistSF _controller);

        void RegisterShortcut_ABROLL(Guid _WindowGuid, CtrlABRollPlaylist.ICtrlABRollPlaylist _controller);

        /// <summary>
        /// Returns a plain List, not a ReturnCodeGeneric like the other type queries.
        /// </summary>
        List<T> GetAllRegisteredOfType<T>() where T : class;

        void RegisterShortcut_CHANNELEXPLORER(Guid _WindowGuid, CtrlChannelExplorer.ICtrlChannelExplorer Controller);

        void RegisterShortcut_IpBrowse(Guid _WindowGuid, CtrlIPBrowse.ICtrlIPBrowseShortcutTarget _controller);

        /// <summary>
        /// Takes the same controller type as RegisterShortcut_IpBrowse.
        /// </summary>
        void RegisterShortcut_CLIPLOGGING(Guid _WindowGuid, CtrlIPBrowse.ICtrlIPBrowseShortcutTarget _controller);

        void RegisterShortcut_RECORDERPANEL(Guid _WindowGuid, CtrlLogicRecorderSF.ICtrlLogicRecorderSF _controller);

        void RegisterShortcut_NEWINGESTWINDOWS(Guid _WindowGuid, CtrlIngest.ICtrlNewIngest _controller);

        void RegisterShortcut_NEWINGESTWINDOWSOLD(Guid _WindowGuid, CtrlIngest.ICtrlNewIngestScheduler _controller);

        /// <summary>
        /// This is the only shortcut registration with a matching unregister method in this
        /// interface.
        /// </summary>
        void UnRegisterShortcut_NEWINGESTWINDOWS(Guid _WindowGuid);

        /// <summary>
        /// The RegisterExchangeFor* methods attach a controller under a window Guid, one method per
        /// exchange interface.
        /// </summary>
        void RegisterExchangeForKeywordListener(Guid _WindowGuid, ICtrlExchangeKeywordListener _controller);
        void RegisterExchangeForKeywordControler(Guid _WindowGuid, ICtrlExchangeKeywordControler _controller);
        void RegisterExchangeForKeywordList(Guid _WindowGuid, ICtrlExchangeKeywordList _controller);
        void RegisterExchangeForRemote(Guid _WindowGuid, ICtrlExchangeRemote _controller);
        void RegisterExchangeForActivable(Guid _WindowGuid, ICtrlExchangeActivable _controller);
        void RegisterExchangeForMakeClip(Guid _WindowGuid, ICtrlExchangeMakeClip _controller);
        void RegisterExchangeForKeyHandler(Guid _WindowGuid, ICtrlExchangeKeyHandler _controller);

        void SetActivatedWindow(Guid _WindowGuid);


    }
}
