using System;
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    // -*-*-*-* interface -*-*-*-*

    internal interface ILogicTimelineEdit : ILogicMngtActionBase, IDisposable
    {
        // *********************************************************
        // ********               Events                    ********
        // *********************************************************

        event IPEvent<ILogicTimelineEdit, ILogicTimelineChangedParams>.IPEventEventHandler eTimelineChanged;
        /// <summary>
        /// Raised with an Empty payload, so handlers learn only that a load happened and must query
        /// this interface for the new state.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, Empty>.IPEventEventHandler eTimelineLoaded;
        /// <summary>
        /// The bool payload is the only detail handlers receive about the backup just performed.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, bool>.IPEventEventHandler eTimelineBackupPerformed;
        event IPEvent<ILogicTimelineEdit, Empty>.IPEventEventHandler eSelectionInvalidated;

        /// <summary>
        /// The payload is the changed block itself, so handlers can refresh that block without
        /// reloading the whole timeline.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, ILogicTleBlock>.IPEventEventHandler eBlockChanged;

        /// <summary>
        /// The mark events carry a TimeCode while the getters below also expose IRQ values, so
        /// handlers needing an IRQ must call GetMarkInIRQ or GetMarkOutIRQ.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, TimeCode>.IPEventEventHandler eMarkInChanged;
        event IPEvent<ILogicTimelineEdit, TimeCode>.IPEventEventHandler eMarkOutChanged;

        /// <summary>
        /// Two playhead events exist: this one carries the IRQ position and eNowLineTCChanged
        /// carries the TimeCode. A listener subscribed to only one of them sees one representation.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, uint>.IPEventEventHandler eNowLineChanged;
        event IPEvent<ILogicTimelineEdit, TimeCode>.IPEventEventHandler eNowLineTCChanged;
        /// <summary>
        /// The uint payload is an IRQ position, matching the other IRQ getters.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, uint>.IPEventEventHandler eCommitIRQChanged;

        /// <summary>
        /// Raised when the mode manager object changes, so holders of a TleModeManager reference
        /// should refresh it from the payload.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, ILogicTleModeManager>.IPEventEventHandler eTleModeManagerChanged;
        /// <summary>
        /// Same rule as eTleModeManagerChanged, applied to the config object.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, ILogicTleConfig>.IPEventEventHandler eTleConfigChanged;
        event IPEvent<ILogicTimelineEdit, TimeCode>.IPEventEventHandler eRefreshTCNowLine;
        event IPEvent<ILogicTimelineEdit, TimeCode>.IPEventEventHandler eSetStopReplaceTC;
        event IPEvent<ILogicTimelineEdit, string>.IPEventEventHandler eSetTLVarID;
        event IPEvent<ILogicTimelineEdit, string>.IPEventEventHandler eSetTLLSMID;
        event IPEvent<ILogicTimelineEdit, string>.IPEventEventHandler eSetTLName;
        event IPEvent<ILogicTimelineEdit, TimeCode>.IPEventEventHandler eSetEditToAirPanelTimeCodeEffDur;
        /// <summary>
        /// The bool payload is the new replace-mode state, the same value IsReplaceMode returns.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, bool>.IPEventEventHandler eReplaceModeChanged;
        event IPEvent<ILogicTimelineEdit, Empty>.IPEventEventHandler eSetBackupToCurrentTimelineDone;
        /// <summary>
        /// The bool payload tells listeners whether a commit is currently allowed.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, bool>.IPEventEventHandler eE2ASetCommitPossible;

        /// <summary>
        /// Parameter objects carry multi-value payloads that do not fit a single TimeCode.
        /// </summary>
        event IPEvent<ILogicTimelineEdit, ILogicRefreshTCOtherParams>.IPEventEventHandler eRefreshTCOther;
        event IPEvent<ILogicTimelineEdit, ILogicSetScrollBarAtTCParams>.IPEventEventHandler eSetScrollBarAtTC;

        // *********************************************************
        // ********               Properties                ********
        // *********************************************************
        TimeCode MinClipLength { get; }
        /// <summary>
        /// Get-only, so the instance can be replaced only from inside the implementation.
        /// eTleModeManagerChanged reports each replacement.
        /// </summary>
        ILogicTleModeManager TleModeManager
        {
            get;
        }

        /// <summary>
        /// Get-only. eTleConfigChanged reports each replacement.
        /// </summary>
        ILogicTleConfig TleConfig
        {
            get;
        }

        /// <summary>
        /// Read-only from outside. The replace state is driven through SetReplaceMode and the
        /// replace actions.
        /// </summary>
        bool ReplaceStopped { get; }

        // *********************************************************
        /// ********               Methods                  ********
        // *********************************************************

        // Interface publique

        // -------- Fonctypnalites internes (pulic uniquement pour le partage de fonctionalites) --------
        // Recuperation de valuers internes pour la generation du Timeline
        bool EnableNowLineNotif
        {
            // Writable from outside so that callers can silence playhead notifications around bulk
            // moves. TempDisableNLNotif serves the same purpose.
            get;
            set;
        }
        /// <summary>
        /// Marks are exposed in several forms: "Real" and plain IRQ, TimeCode, and "Effective"
        /// values. These forms are not interchangeable, so pick the getter that matches the
        /// consumer.
        /// </summary>
        UInt32 GetRealMarkInIRQ();
        UInt32 GetRealMarkOutIRQ();
        UInt32 GetMarkInIRQ();
        UInt32 GetMarkOutIRQ();
        TimeCode GetMarkIn();
        TimeCode GetMarkOut();
        UInt32 GetEffectiveMarkIn();
        UInt32 GetEffectiveMarkOut();

        /// <summary>
        /// Mark positions used while replace mode drives the playhead, given in IRQ units.
        /// </summary>
        UInt32 getNowlineReplaceMarkIn();
        UInt32 getNowlineReplaceMarkOut();

        UInt32 GetNowLineIRQ();
        /// <summary>
        /// Pass true to force the returned IRQ to be even, in the same way SetEven does. The
        /// parameterless overload leaves the choice to the implementation.
        /// </summary>
        UInt32 GetNowLineIRQ(bool _forceEven);
        TimeCode GetNowLineTC();
        UInt32 GetNowLineDiffIRQ();
        /// <summary>
        /// The TimeCode and IRQ overloads set the same mark. Use the IRQ form when the position is
        /// already in IRQ units, so no conversion is needed.
        /// </summary>
        void PerformSetMarkInInView(TimeCode _tc);
        void PerformSetMarkInInView(UInt32 _IRQ);
        void PerformSetMarkOutInView(TimeCode _tc);
        void PerformSetMarkOutInView(UInt32 _IRQ);
        /// <summary>
        /// Clears one mark. clearMarks and CreateClearMarksAction act on both marks.
        /// </summary>
        void PerformClearMarkInInView();
        void PerformClearMarkOutInView();


        /// <summary>
        /// Met une reference permettant de mettre a jour la timeline à l'affichage
        /// </summary>
        /// <param name="_logicTimeline"></param>
        void SetILogicTimeline(ILogicTimeline _logicTimeline);

        // *********************************************************
        // ********            Backup management            ********
        // *********************************************************

        /// <summary>
        /// Execute un changement de transitions et met en backup
        /// </summary>
        /// <param name="_transitions">transitions a backuper</param>
        /// <param name="_undo">pour le undo</param>
        void PerformTimeLineTransitionBackup(List<ILogicTleTransition> _transitions, bool _undo);

        // *********************************************************
        // ********          Manuplations des markers           ********
        // *********************************************************
        void SetEven(TimeCode _timeCode);

        /// <summary>
        /// Met une IRQ pair !!
        /// </summary>
        /// <param name="_IRQ"></param>
        void SetEven(ref UInt32 _IRQ);
        // *********************************************************
        // ********                   Autres                  ********
        // *********************************************************

        void PerformSetOtherTC(TimeCode _tc, int _index);
        /// <summary>
        /// The _Render flag decides whether the view is redrawn after setting the position. The
        /// overloads without it leave that to the implementation.
        /// </summary>
        void PerformSetOtherTC(TimeCode _tc, int _index, bool _Render);
        void PerformSetOtherTC(UInt32 _IRQ, int _index);
        void PerformSetOtherTC(UInt32 _IRQ, int _index, bool _Render);
        /// <summary>
        /// Takes an IRQ, not a TimeCode, so convert the value before calling.
        /// </summary>
        bool IsNowLineOnLastField(uint _IRQ);

        /// <summary>
        /// Set the language for the log and error messages
        /// </summary>
        void ChangeLanguage();

        // PIPO HERITAGE-----------------------------------------
        void SetNowLine(TimeCode _tc, bool _refresh);
        /// <summary>
        /// The _force flag exists for callers that must set the playhead even when the
        /// implementation would otherwise skip the update.
        /// </summary>
        void SetNowLine(UInt32 _IRQ, bool _refresh);
        void SetNowLine(UInt32 _IRQ, bool _refresh, bool _force);
        /// <summary>
        /// Moves directly. CreateGotoLocatorAction wraps the same operation in an action with a
        /// check result.
        /// </summary>
        void GotoLocator(bool _next, bool _onTLO);

        // PIPO HERITAGE
        bool IsReplaceMode();
        void SetReplaceMode(bool _replace);

        /// <summary>
        /// Returns UInt16, while GetFirstSelectedTracks returns a byte and SetSelectedTracks takes
        /// a list of int indexes, so convert between these forms with care.
        /// </summary>
        UInt16 GetSelectedTracks();
        UInt16 GetAllTracksSelected();
        void SetSelectedTracks(List<int> _tracks);

        /// <summary>
        /// The lock state is stored here so that the view can read it back through getLockMouse.
        /// </summary>
        void setLockMouse(bool _lock);
        bool getLockMouse();

        /// <summary>
        /// Overloads match clips either by LSM serial number or by Louth ID. The list-of-serials
        /// overload has no _online flag, so it decides the online state itself.
        /// </summary>
        void PerformCheckClipsOnline(UInt32 _lsmSerialNum, bool _online);
        void PerformCheckClipsOnline(List<UInt32> _lsmSerialNums);
        void PerformCheckClipsOnline(string _clipLouthID, bool _online);
        void PerformCheckClipsOnline(List<string> _clipLouthIDs, bool _online);

        ILogicDataTimelineElem GetElemFromFirstSelectedTrackAtTc(TimeCode _tc);
        ILogicDataTimelineElem GetElemAtTc(TimeCode _tc, UInt16 _track);
        /// <summary>
        /// Returns the resulting block. When _refresh is false the caller must trigger the redraw
        /// itself.
        /// </summary>
        ILogicTleBlock PerformSetElemFromIRQ(ILogicDataTimelineElem _elem, int _IRQ, int track, bool _refresh);

        /// <summary>
        /// The track parameter is int here but UInt16 in GetElemsFromIRQ and
        /// GetElemDurationFromIRQ, so callers must cast between overloads.
        /// </summary>
        ILogicDataTimelineElem GetElemFromIRQ(int _IRQ, int _track);
        List<ILogicDataTimelineElem> GetElemsFromIRQ(int _IRQ, UInt16 _track);
        ILogicTleEffect GetEffectFromIRQ(int _IRQ, int _track);
        UInt32 GetElemDurationFromIRQ(int _IRQ, UInt16 _track);

        /// <summary>
        /// Returns one list per track as an array, giving direct access to every element.
        /// </summary>
        List<ILogicDataTimelineElem>[] GetAllElemsBourrin();
        /// <summary>
        /// The bool result reports whether the command was accepted. Callers should check it before
        /// assuming the timeline changed.
        /// </summary>
        bool PerformSetCommand(ILogicTimelineCommand _command);
        void LeaveTrimMode();
        /// <summary>
        /// The parameterless overload leaves the reload, the player redraw and the target TC to the
        /// implementation.
        /// </summary>
        void LeaveTrimMode(bool _loadTL, bool _RedrawPlayer, TimeCode _tc);
        /// <summary>
        /// Completion is reported through eSetBackupToCurrentTimelineDone.
        /// </summary>
        void SetBackupToCurrentTimeline(ILogicTleTimeline _timeline, bool _refresh);

        ILogicTleTimeline getTimeline();


        // [Macro] Desynchronization stop
        //[Macro] Make this method public to allow LogicLMT to temporary disable the notification
        void TempDisableNLNotif();
        /// <summary>
        /// Retourne la piste selectionne si une seule piste est selectionnee
        /// </summary>
        /// <returns>Piste selectionne (0 si pas de piste/ Byte.MaxValue si plusieurs pistes)</returns>
        byte GetFirstSelectedTracks();


        void PerformSetTimelineName(string _name);
        void PerformSetTimelineVarID(string _varID);
        void PerformSetEstimatedDuration(TimeCode _tc);
        void PerformSetTCTrack(TimeCode _tc);

        /// <summary>
        /// The per-track overload and the whole-timeline overload both return a ulong, which lets
        /// callers compare track or timeline states.
        /// </summary>
        ulong getCheckSum(ILogicTleTrack track);
        ulong getCheckSum();

        /// <summary>
        /// Backups for undo and for redo are taken by separate methods and read back through
        /// GetCurrentTimelineBackup and GetCurrentTimelineBackupForRedo. Take the matching backup
        /// before an edit so the right stack can restore it.
        /// </summary>
        void PerformTimeLineUnload();
        void PerformTimeLineBackupForRedo();
        void PerformTimeLineBackup();
        /// <summary>
        /// The _undoMulticam flag chooses a multicam-aware backup. The parameterless overload takes
        /// the default path.
        /// </summary>
        void PerformTimeLineBackup(bool _undoMulticam);
        void PerformSetLsmId(string _lsmId);
        void setFocus();

        ILogicTleTimeline GetCurrentTimelineBackup();
        ILogicTleTimeline GetCurrentTimelineBackupForRedo();

        /// <summary>
        /// Returns the current insert/overwrite mode.
        /// CreatePerformDeleteBetweenMarksForceModeAction can override it for a single delete.
        /// </summary>
        LogicModes getInsertMode();
        // Réaliser sélection des éléments en fonction d’une position TC en cliquant dans la STbar sur une position TC
        void PerformInsertTagGPIFromMacro(ILogicTleClipGPI _gpi, TimeCode tc);

        /// <summary>
        /// Get All Audio FX 
        /// </summary>
        /// <param name="_selectedTracks"></param>
        /// <returns></returns>
        ILogicTleTransitionEffectParam GetAutoAudioFX(List<int> _selectedTracks);

        /// <summary>
        /// Get All Video FX
        /// </summary>
        /// <param name="_selectedTracks"></param>
        /// <returns></returns>
        ILogicTleTransitionEffectParam GetAutoVideoFX(List<int> _selectedTracks);

        /// <summary>
        /// Speedup 1: True if AudioAuto FX enabled
        /// </summary>
        bool GetAudioAutoFXEnabled();

        /// <summary>
        /// Speedup 1: True if VideoAuto FX enabled
        /// </summary>
        bool GetVideoAutoFXEnabled();

        /// <summary>
        /// Speedup 1
        /// </summary>
        UInt32 GetMarkInAudioIRQ();

        /// <summary>
        /// Clears both marks directly, with no action object or check result.
        /// </summary>
        void clearMarks();

        /// <summary>
        /// Changes the passed clip info in place to fit progressive mode.
        /// </summary>
        void RoundTCForProgressiveMode(ILogicTimelineClipInfo _clipInfo);

        /// <summary>
        /// Must receive the replace macro before the replace actions below are created.
        /// </summary>
        void PerformInitReplace(ILogicMacroCommandeReplace _replace);

        /// <summary>
        /// The left and right channels are set on their own, so each call changes only its own
        /// side.
        /// </summary>
        void SetTrainOnLeftChannel(bool _train);
        void SetTrainOnRightChannel(bool _train);

        // *********************************************************
        // ********               Controler                 ********
        // *********************************************************
        /// <summary>
        /// Controler : Mark In
        /// </summary>
        /// <param name="_tc">tc of Markin</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicMarkInCheck> CreateMarkInAction(TimeCode _tc);

        /// <summary>
        /// Controler : Mark Out
        /// </summary>
        /// <param name="_tc">tc of Mark Out</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicMarkOutCheck> CreateMarkOutAction(TimeCode _tc);

        /// <summary>
        /// Controler : Clear Marks
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicClearMarksCheck> CreateClearMarksAction();

        /// <summary>
        /// Controler : Goto Next Transition
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicGotoNextTransitionCheck> CreateGotoNextTransitionAction();

        /// <summary>
        /// Controler : Goto Prev Transition
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicGotoPrevTransitionCheck> CreateGotoPrevTransitionAction();

        /// <summary>
        /// Controler : Goto Locator
        /// </summary>
        /// <param name="_next">next locator?</param>
        /// <param name="_onTLO">is on?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicGotoLocatorCheck> CreateGotoLocatorAction(bool _next, bool _onTLO);

        /// <summary>
        /// Controler : Select Video Track
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicSelectVTrackCheck> CreateSelectVTrackAction();

        /// <summary>
        /// Controler : Select Audio Track
        /// </summary>
        /// <param name="_index">index</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicSelectAnTrackCheck> CreateSelectAnTrackAction(int _index);

        /// <summary>
        /// Controler : Leave Trim Mode
        /// </summary>
        /// <param name="_tc">Tc</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicLeaveTrimModeCheck> CreateLeaveTrimModeAction(TimeCode _tc);

        /// <summary>
        /// Controler : Perform ElemLoad
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformElemLoadCheck> CreatePerformElemLoadAction();

        /// <summary>
        /// Controler : Update CopyClip Percentage
        /// </summary>
        /// <param name="_louthID">louth ID</param>
        /// <param name="_percentage">Percentage</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicUpdateCopyClipPercentageCheck> CreateUpdateCopyClipPercentageAction(string _louthID, UInt16 _percentage);

        /// <summary>
        /// Controler : Update CopyClip Percentage
        /// </summary>
        /// <param name="_IrqIn">Irq of Mark In</param>
        /// <param name="_track">Track</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicUpdateCopyClipPercentageCheck> CreateUpdateCopyClipPercentageAction(UInt32 _IrqIn, UInt16 _track);

        /// <summary>
        /// Controler : Replace Clip
        /// </summary>
        /// <param name="_louthIDSource">louth id of source</param>
        /// <param name="_louthIDDestination">louth id of destination</param>
        /// <param name="_newElemInfos">a logic clip info</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicReplaceClipCheck> CreateReplaceClipAction(string _louthIDSource, string _louthIDDestination, ILogicDataTimelineElem _newElemInfos);

        /// <summary>
        /// Controler : Replace Clip
        /// </summary>
        /// <param name="_irqIN">Irq of In</param>
        /// <param name="_track">a track</param>
        /// <param name="_newElemInfos">a logic clip info</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicReplaceClipCheck> CreateReplaceClipAction(UInt32 _irqIN, UInt16 _track, ILogicDataTimelineElem _newElemInfos);

        /// <summary>
        /// Controler : Apply Fx At Block
        /// </summary>
        /// <param name="_blocks">a list of block</param>
        /// <param name="_param">an effect param</param>
        /// <param name="_sendCommand">send command?</param>
        /// <param name="_undoable">is undoable?</param>
        /// <param name="_forceMultipleCommand">force multiple command?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformSetEffectOnBlockCheck> CreatePerformSetEffectOnBlockAction(List<ILogicTleBlock> _blocks, ILogicTleTransitionEffectParam _param, bool _sendCommand, bool _undoable, bool _forceMultipleCommand);

        /// <summary>
        /// Controler : Update tag of audio level update at foodwiper id
        /// </summary>
        /// <param name="_block">a block</param>
        /// <param name="_tag">a tag</param>
        /// <param name="_tc">a tc</param>
        /// <param name="_value">a value</param>
        /// <param name="_sendCommand">send command?</param>
        /// <param name="_multipleCommand">is multiple command?</param>
        /// <param name="_toUndo">to undo?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformUpdateTagAudioLevelCheck> CreatePerformUpdateTagAudioLevelAction(ILogicTleBlock _block, ILogicDataTimelineTag _tag, TimeCode _tc, float _value, bool _sendCommand, bool _multipleCommand, bool _toUndo);

        /// <summary>
        /// Controler : Clear In Out
        /// </summary>
        /// <param name="_In">Is In Out?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicClearInOutCheck> CreateClearInOutAction(bool _In);

        /// <summary>
        /// Controler : Delete Selected Tags
        /// </summary>
        /// <param name="_list">a list of logic selection tag</param>
        /// <param name="_type">a type</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicDeleteSelectedTagsCheck> CreateDeleteSelectedTagsAction(ILogicTleTagSelection[] _list, string _type);

        /// <summary>
        /// Controler : Insert Tag Swap Global
        /// </summary>
        /// <param name="_blocks">a list of blocks</param>
        /// <param name="_param">a param</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformInsertTagSwapGlobalCheck> CreatePerformInsertTagSwapGlobalAction(ILogicTleBlock[] _blocks, Byte[] _param);

        /// <summary>
        /// Controler : Insert Tag Swap
        /// </summary>
        /// <param name="_block">a block</param>
        /// <param name="_tc">a tc</param>
        /// <param name="_track">a track</param>
        /// <param name="_param">a param</param>
        /// <param name="_withBackup">with backup?</param>
        /// <param name="_undoable">is undoable?</param>
        /// <param name="_multipleCmd">multiple command?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformInsertTagSwapCheck> CreatePerformInsertTagSwapAction(ILogicTleBlock _block, TimeCode _tc, int _track, Byte[] _param, bool _withBackup, bool _undoable, bool _multipleCmd);

        /// <summary>
        /// Controler : Insert Tag Swap Between Marks
        /// </summary>
        /// <param name="_in">mark in</param>
        /// <param name="_out">mark out</param> 
        /// <param name="_track">a track only one</param>
        /// <param name="_param">a param</param>
        /// <param name="_swapMixDuration">duration</param>
        /// <param name="_overwrite">overwrite</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformInsertTagSwapBetweenMarksCheck> CreatePerformInsertTagSwapBetweenMarksAction(TimeCode _in, TimeCode _out, int _track, Byte[] _param, int _swapMixDuration, bool _overwrite);

        /// <summary>
        /// Controler : Update tag swap global
        /// </summary>
        /// <param name="_blocks">the block</param>
        /// <param name="_param">the param</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformUpdateTagSwapGlobalCheck> CreatePerformUpdateTagSwapGlobalAction(ILogicTleBlock[] _blocks, Byte[] _param);

        /// <summary>
        /// Controler : Update tag swap
        /// </summary>
        /// <param name="_block">a block</param>
        /// <param name="_tag">a tag</param>
        /// <param name="_matrix">a matrix</param>
        /// <param name="_oldParams">old param</param>
        /// <param name="_multipleCommand">multiple command</param>
        /// <param name="_toUndo">to undo</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformUpdateTagSwapCheck> CreatePerformUpdateTagSwapAction(ILogicTleBlock _block, ILogicDataTimelineTag _tag, Byte[] _matrix, Byte[] _oldParams, bool _multipleCommand, bool _toUndo);

        /// <summary>
        /// Controler : Delete tag swap
        /// </summary>
        /// <param name="_blocks">blocks</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformDeleteTagSwapCheck> CreatePerformDeleteTagSwapAction(ILogicTleBlock[] _blocks);

        /// <summary>
        /// Controler : Insert tag audio level
        /// </summary>
        /// <param name="_block">a block</param>
        /// <param name="_tc">a tc</param>
        /// <param name="_track">a track</param>
        /// <param name="_value">a value</param>
        /// <param name="_sendCommand">send command?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformInsertTagAudioLevelCheck> CreatePerformInsertTagAudioLevelAction(ILogicTleBlock _block, TimeCode _tc, int _track, float _value, bool _sendCommand);

        /// <summary>
        /// Controler : Delete tag audio level
        /// </summary>
        /// <param name="_block">a block</param>
        /// <param name="_tags">a list of logic selection tag</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformDeleteTagAudioLevelCheck> CreatePerformDeleteTagAudioLevelAction(ILogicTleBlock _block, ILogicDataTimelineTag[] _tags);

        /// <summary>
        /// Controler : Update tag audio level
        /// </summary>
        /// <param name="_track">a track</param>
        /// <param name="_increment">a increment</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformIncrementTagAudioLevelCheck> CreatePerformIncrementTagAudioLevelAction(int _track, float _increment);

        /// <summary>
        /// Controler : Update tag audio level between marks
        /// </summary>
        /// <param name="_track">a tracl</param>
        /// <param name="_actionobject">a actionobject</param>
        /// <param name="_in">a mark in</param>
        /// <param name="_out">a mark out</param>
        /// <param name="_increment">a increment</param>
        /// <param name="_newTags">a new tags</param>
        /// <param name="_sendCommand">send command?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformIncrementTagAudioLevelBetweenMarksCheck> CreatePerformIncrementTagAudioLevelBetweenMarksAction(int _track, ILogicTleActionObject _actionobject, TimeCode _in, TimeCode _out, float _increment, List<ILogicTleNewTagInfo> _newTags, bool _sendCommand);

        /// <summary>
        /// Controler : Delete Tags Audio level from block
        /// </summary>
        /// <param name="_block">a lock</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformDeleteTagsAudioLevelFromBlockCheck> CreatePerformDeleteTagsAudioLevelFromBlockAction(ILogicTleBlock _block);

        /// <summary>
        /// Controler : Delete tag audio level between marks
        /// </summary>
        /// <param name="_track">a track</param>
        /// <param name="_in">a mark in</param>
        /// <param name="_out">a mark out</param>
        /// <param name="_sendCommand">send command?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformDeleteTagsAudioLevelBetweenMarksCheck> CreatePerformDeleteTagsAudioLevelBetweenMarksAction(int _track, TimeCode _in, TimeCode _out, bool _sendCommand);

        /// <summary>
        /// Controler : Move tag GPI
        /// </summary>
        /// <param name="_tags">a tag</param>
        /// <param name="_OffsetIRQ">a IRQ</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformMoveTagsGPICheck> CreatePerformMoveTagsGPIAction(ILogicTleTagSelection[] _tags, TimeCode _OffsetIRQ);

        /// <summary>
        /// Controler : Insert tag GPI
        /// </summary>
        /// <param name="_block">a block</param>
        /// <param name="_absoluteTC">a absolute tc</param>
        /// <param name="_gpi">a logic clip gpi</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformInsertTagGPICheck> CreatePerformInsertTagGPIAction(ILogicTleBlock _block, TimeCode _absoluteTC, ILogicTleClipGPI _gpi);

        /// <summary>
        /// Controler : Insert Locator
        /// </summary>
        /// <param name="_block">a block</param>
        /// <param name="_absoluteTC">a absolute tc</param>
        /// <param name="_color">a color</param>
        /// <param name="_desc">a description</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformInsertLocatorCheck> CreatePerformInsertLocatorAction(ILogicTleBlock _block, TimeCode _absoluteTC, Color _color, string _desc);

        /// <summary>
        /// Controler : Update Locator
        /// </summary>
        /// <param name="_block">a block</param>
        /// <param name="_tag">a tag</param>
        /// <param name="_color">a color</param>
        /// <param name="_desc">a descrtion</param>
        /// <param name="_track">a track</param>
        /// <param name="_updateTrack">update track?</param>
        /// <param name="_updateColor">update color?</param>
        /// <param name="_updateDesc">update description?</param>
        /// <param name="_withBackup">with backup?</param>
        /// <param name="_multipleCommand">multiple command?</param>
        /// <param name="_toUndo">to undo?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformUpdateLocatorCheck> CreatePerformUpdateLocatorAction(ILogicTleBlock _block, ILogicDataTimelineTag _tag, Color _color, string _desc, int _track, bool _updateTrack, bool _updateColor, bool _updateDesc, bool _withBackup, bool _multipleCommand, bool _toUndo);

        /// <summary>
        /// Controler : Update tag GPI
        /// </summary>
        /// <param name="_block">a block</param>
        /// <param name="_tag">a tag</param>
        /// <param name="_gpi">a logic clip gpi</param>
        /// <param name="_updateTrack">update track?</param>
        /// <param name="_updateType">update type?</param>
        /// <param name="_updateNum">update number ?</param>
        /// <param name="_updateDur">update duration?</param>
        /// <param name="_withBackup">with backup?</param>
        /// <param name="_multipleCommand">multiple command</param>
        /// <param name="_toUndo">to undo?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformUpdateTagGPICheck> CreatePerformUpdateTagGPIAction(ILogicTleBlock _block, ILogicDataTimelineTag _tag, ILogicTleClipGPI _gpi, bool _updateTrack, bool _updateType, bool _updateNum, bool _updateDur, bool _withBackup, bool _multipleCommand, bool _toUndo);

        /// <summary>
        /// Controler : Send Replace Command
        /// </summary>
        /// <param name="_ReplaceSettings">a logic replace setting </param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformSendReplaceCommandCheck> CreatePerformSendReplaceCommandAction(ILogicTleReplaceSettings _ReplaceSettings);

        /// <summary>
        /// Controler : Send Stop Replace Command
        /// </summary>
        /// <param name="_tc">a tc</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformSendStopReplaceCommandCheck> CreatePerformSendStopReplaceCommandAction(TimeCode _tc);

        /// <summary>
        /// Controler : Perform DragDrop
        /// </summary>
        /// <param name="_ActionObject">a logic actionobject</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformDragDropCheck> CreatePerformDragDropAction(ILogicTleActionObject _ActionObject);

        /// <summary>
        /// Controler : Perform ResizeRight
        /// </summary>
        /// <param name="_ActionObject">a logic actionobject</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformResizeRightCheck> CreatePerformResizeRightAction(ILogicTleActionObject _ActionObject);

        /// <summary>
        /// Controler : Perform ResizeLeft
        /// </summary>
        /// <param name="_ActionObject">a logic actionobject</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformResizeLeftCheck> CreatePerformResizeLeftAction(ILogicTleActionObject _ActionObject);

        /// <summary>
        /// Controler : Perform Delete
        /// </summary>
        /// <param name="_bs">a list of logic block</param>
        /// <param name="_insertMode">a insert mode</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformDeleteCheck> CreatePerformDeleteAction(ILogicTleBlock[] _bs, LogicModes _insertMode);

        /// <summary>
        /// Controler : Perform Roll
        /// </summary>
        /// <param name="_ActionObject">a logic actionobject</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformRollCheck> CreatePerformRollAction(ILogicTleActionObject _ActionObject);

        /// <summary>
        /// Controler : Perform Slip
        /// </summary>
        /// <param name="_ActionObject">a logic actionobject</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformSlipCheck> CreatePerformSlipAction(ILogicTleActionObject _ActionObject);

        /// <summary>
        /// Controler : Perform Slide
        /// </summary>
        /// <param name="_ActionObject">a logic actionobject</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformSlideCheck> CreatePerformSlideAction(ILogicTleActionObject _ActionObject);

        /// <summary>
        /// Controler : Perform Insert Asset Item
        /// </summary>
        /// <param name="_ActionObject">a logic actionobject</param>
        /// <param name="_tracks">a tracl</param>
        /// <param name="_audios">a audio</param>
        /// <param name="_fromDragDrop">from drag and drop?</param>
        ///<param name="_guid">guid</param>       
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformInsertAssetItemCheck> CreatePerformInsertAssetItemAction(ILogicTleActionObject _ActionObject, UInt16 _tracks, UInt16 _audios, bool _fromDragDrop, string _guid);

        /// <summary>
        /// Controler : Delete from mark in an mark out (take selection)
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformDeleteBetweenMarksCheck> CreatePerformDeleteBetweenMarksAction();

        /// <summary>
        /// Controler : Delete from mark in an mark out (take selection) with force insert mode argument
        /// </summary>
        /// <param name="_mode">a insert mode</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformDeleteBetweenMarksForceModeCheck> CreatePerformDeleteBetweenMarksForceModeAction(LogicModes _mode);

        /// <summary>
        /// Controler : Perform Cut At TC
        /// </summary>
        /// <param name="_tc">a tc</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformCutAtTCCheck> CreatePerformCutAtTCAction(TimeCode _tc);

        /// <summary>
        /// Controler : Perform Extends
        /// </summary>
        /// <param name="_slow">speed?</param>
        /// <param name="markin">mark in or mark out?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformExtendCheck> CreatePerformExtendAction(bool _slow, Nullable<bool> markin);

        /// <summary>
        /// Controler : Perform Set Speed
        /// </summary>
        /// <param name="_blocks">a list of logic block</param>
        /// <param name="_speedN">speedn</param>
        /// <param name="_speedD">speedd</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformSetSpeedCheck> CreatePerformSetSpeedAction(ILogicTleBlock[] _blocks, Int16 _speedN, UInt16 _speedD);

        /// <summary>
        /// Controler : Perform Resync
        /// </summary>
        /// <param name="_blocks">a list of logic block</param>
        /// <param name="_AV">is AV?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformResyncCheck> CreatePerformResyncAction(ILogicTleBlock[] _blocks, bool _AV);

        /// <summary>
        /// Controler : Replace By
        /// </summary>
        /// <param name="_elems">a list of logic clip info</param>
        /// <param name="_louthid">louth id</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformReplaceByCheck> CreatePerformReplaceByAction(List<ILogicDataTimelineElem> _elems, string _louthid);

        /// <summary>
        /// Controler : Replace By
        /// </summary>
        /// <param name="_elems">a list of logic clip info</param>
        /// <param name="_source">a logic timeline source item</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicPerformReplaceByCheck> CreatePerformReplaceByAction(List<ILogicDataTimelineElem> _elems, ILogicDataTimelineSourceItem _source);

        /// <summary>
        /// Controler : Switch Insert Overwrite
        /// </summary>
        /// <param name="_insertSetted">insert setted?</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicSwitchInsertOverwriteCheck> CreateSwitchInsertOverwriteAction(bool _insertSetted);

        /// <summary>
        /// Controler : Mark Clip
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicMarkClipCheck> CreateMarkClipAction();

        /// <summary>
        /// Controler : Match Frame
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicMatchFrameCheck> CreateMatchFrameAction();

        /// <summary>
        /// Controler : Cue
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicCueCheck> CreateCueAction();

        /// <summary>
        /// The bool chooses the direction of the selection relative to the playhead.
        /// </summary>
        ReturnCodeGeneric<ILogicSelectFromNowLineCheck> CreateSelectFromNowLineAction(bool _from);

        /// <summary>
        /// Controler : Select GPI
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicSelectGPICheck> CreateSelectGPIAction();

        /// <summary>
        /// Controler : Set Checked AutoFx
        /// </summary>
        /// <param name="_videoAutoFX">video auto fx</param>
        /// <param name="_audioAutoFX">audio auto fx</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicSetCheckedAutoFxCheck> CreateSetCheckedAutoFxAction(bool _videoAutoFX, bool _audioAutoFX);

        /// <summary>
        /// Controler : Rename Elements
        /// </summary>
        /// <param name="_blocks">a list of logic block</param>
        /// <param name="_newName">a new name</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicRenameElementsCheck> CreateRenameElementsAction(ILogicTleBlock[] _blocks, String _newName);

        /// <summary>
        /// Controler : End Multiple Command
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicEndMultipleCommandCheck> CreateEndMultipleCommandAction();

        /// <summary>
        /// Controler : Set NowLine
        /// </summary>
        /// <param name="_TC">a tc</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicSetNowLineCheck> CreateSetNowLineAction(TimeCode _TC);

        /// <summary>
        /// Controler : Mark In Audio
        /// </summary>
        /// <param name="_TC">a tc</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicMarkInAudioCheck> CreateMarkInAudioAction(TimeCode _TC);

        // -----------------------------------------
    }
}
