/*
 * Declares the internal contract of the playlist manager. On top of ILogicPlaylistManager and
 * ILogicMngtActionBase, it adds three things: helpers that fill fields of IDAIpdBasedPlaylistElem
 * objects for a uint serial number, a status query for one element, and one Execute overload per
 * playlist action. Every Execute takes a parameter object whose type ends in Check and returns a
 * ReturnCodeGeneric over a type ending in Execute. The compiler therefore picks the action from
 * the static type of the argument. Being internal, these members are reachable only from within
 * the assembly.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    /// An implementer must also satisfy both base interfaces, so a reference of this type can be
    /// passed wherever either ILogicPlaylistManager or ILogicMngtActionBase is expected.
    /// </summary>
    internal interface ILogicPlaylistManagerInternal : ILogicPlaylistManager, ILogicMngtActionBase
    {
        /// <summary>
        /// Single-element form that returns an IDAIpdBasedPlaylistElem. Callers should keep using
        /// the returned reference, because the contract does not say whether the argument itself is
        /// the object that gets filled.
        /// </summary>
        IDAIpdBasedPlaylistElem SetPlaylistElemFields(IDAIpdBasedPlaylistElem _plElem, uint _plSerialNum);

        /// <summary>
        /// List form that takes the new-or-existing distinction explicitly through _IsNewElem. It
        /// is a separate overload rather than an optional parameter, so callers of this one have no
        /// way to set _fromVirtualManager.
        /// </summary>
        List<IDAIpdBasedPlaylistElem> SetPlaylistElemFields(List<IDAIpdBasedPlaylistElem> _plElem, uint _plSerialNum, bool _IsNewElem);
        /// <summary>
        /// Same as the previous overload with _fromVirtualManager added. C# chooses between the two
        /// by argument count alone, so changing either parameter list changes which callers bind to
        /// which method.
        /// </summary>
        List<IDAIpdBasedPlaylistElem> SetPlaylistElemFields(List<IDAIpdBasedPlaylistElem> _plElem, uint _plSerialNum, bool _IsNewElem, bool _fromVirtualManager);

        /// <summary>
        /// Takes the same element-and-serial-number pair as SetPlaylistElemFields, but answers with
        /// a CIPRemoteConstants.ElemPlsStatus value rather than an element.
        /// </summary>
        CIPRemoteConstants.ElemPlsStatus GetPlaylistElemStatus(IDAIpdBasedPlaylistElem _elem, uint _plSerialNum);
        /// <summary>
        /// From here on, each action has its own pair of Check and Execute interfaces, and its
        /// result is a ReturnCodeGeneric parameterised by the Execute type. Adding an action means
        /// defining both interfaces and one overload here, and every implementer must then provide
        /// it.
        /// </summary>
        ReturnCodeGeneric<ILogicSetContiniousTrackExecute> Execute(ILogicSetContiniousTrackCheck _checkParams);
        ReturnCodeGeneric<ILogicSetAuxClipExecute> Execute(ILogicSetAuxClipCheck _checkParams);
        ReturnCodeGeneric<ILogicRemoveAuxClipExecute> Execute(ILogicRemoveAuxClipCheck _checkParams);
        ReturnCodeGeneric<ILogicDeletePlaylistExecute> Execute(ILogicDeletePlaylistCheck _checkParams);
        // export CSV         
        ReturnCodeGeneric<ILogicExportCSVExecute> Execute(ILogicExportCSVCheck _checkParams);
        // export V1
        ReturnCodeGeneric<ILogicExportV1Execute> Execute(ILogicExportV1Check _checkParams);
        // export v2
        ReturnCodeGeneric<ILogicExportV2Execute> Execute(ILogicExportV2Check _checkParams);
        //  playlist creation
        ReturnCodeGeneric<ILogicCreatePlaylistExecute> Execute(ILogicCreatePlaylistCheck _checkParams);
        // Insert Playlist Elem
        ReturnCodeGeneric<ILogicInsertElemExecute> Execute(ILogicInsertElemCheck _checkParams);

        // UpdatePlaylist
        ReturnCodeGeneric<ILogicUpdatePlaylistExecute> Execute(ILogicUpdatePlaylistCheck _checkParams);
        // SetAsDefaultPlaylist         
        ReturnCodeGeneric<ILogicSetAsDefaultPlaylistExecute> Execute(ILogicSetAsDefaultPlaylistCheck _checkParams);
        // SetAudioVideoEffect         
        ReturnCodeGeneric<ILogicSetAudioVideoEffectExecute> Execute(ILogicSetAudioVideoEffectCheck _checkParams);

        /// <summary>
        /// Speed, start mode and transition reset each have their own Check type, so each setting
        /// is applied by its own call.
        /// </summary>
        ReturnCodeGeneric<ILogicSetSpeedExecute> Execute(ILogicSetSpeedCheck _checkParams);
        ReturnCodeGeneric<ILogicSetStartModeExecute> Execute(ILogicSetStartModeCheck _checkParams);
        ReturnCodeGeneric<ILogicResetTransitionExecute> Execute(ILogicResetTransitionCheck _checkParams);


        ReturnCodeGeneric<ILogicAddLoopExecute> Execute(ILogicAddLoopCheck _checkParams);
        ReturnCodeGeneric<ILogicEditLoopExecute> Execute(ILogicEditLoopCheck _checkParams);
        ReturnCodeGeneric<ILogicUnloopExecute> Execute(ILogicUnloopCheck _checkParams);
        ReturnCodeGeneric<ILogicInsertCommentExecute> Execute(ILogicInsertCommentCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdateCommentExecute> Execute(ILogicUpdateCommentCheck _checkParams);
        ReturnCodeGeneric<ILogicAddGroupExecute> Execute(ILogicAddGroupCheck _checkParams);
        ReturnCodeGeneric<ILogicEditGroupExecute> Execute(ILogicEditGroupCheck _checkParams);
        ReturnCodeGeneric<ILogicUnGroupExecute> Execute(ILogicUnGroupCheck _checkParams);
        ReturnCodeGeneric<ILogicInsertBlackClipExecute> Execute(ILogicInsertBlackClipCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdateBlackCLipExecute> Execute(ILogicUpdateBlackCLipCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdateElemExecute> Execute(ILogicUpdateElemCheck _checkParams);
        ReturnCodeGeneric<ILogicInsertVirtualElemExecute> Execute(ILogicInsertVirtualElemCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdateVirtualElemExecute> Execute(ILogicUpdateVirtualElemCheck _checkParams);
        ReturnCodeGeneric<ILogicInsertLiveExecute> Execute(ILogicInsertLiveCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdateTrainTCExecute> Execute(ILogicUpdateTrainTCCheck _checkParams);

        /// <summary>
        /// Loading by name here and loading by ID further down are separate overloads with separate
        /// Check types. The caller's choice of parameter object decides which lookup runs.
        /// </summary>
        ReturnCodeGeneric<ILogicLoadPlaylistBasedOnNameExecute> Execute(ILogicLoadPlaylistBasedOnNameCheck _checkParams);
        ReturnCodeGeneric<ILogicInsertAssetItemExecute> Execute(ILogicInsertAssetItemCheck _checkParams);
        ReturnCodeGeneric<ILogicInsertPlaylistExecute> Execute(ILogicInsertPlaylistCheck _checkParams);

        ReturnCodeGeneric<ILogicInsertTagExecute> Execute(ILogicInsertTagCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdateTagExecute> Execute(ILogicUpdateTagCheck _checkParams);
        ReturnCodeGeneric<ILogicRemoveTagExecute> Execute(ILogicRemoveTagCheck _checkParams);

        ReturnCodeGeneric<ILogicMoveElemExecute> Execute(ILogicMoveElemCheck _checkParams);

        ReturnCodeGeneric<ILogicDeleteElemExecute> Execute(ILogicDeleteElemCheck _checkParams);

        // FREEZE
        ReturnCodeGeneric<ILogicInsertFreezeExecute> Execute(ILogicInsertFreezeCheck _checkParams);
        ReturnCodeGeneric<ILogicRemoveFreezeExecute> Execute(ILogicRemoveFreezeCheck _checkParams);

        ReturnCodeGeneric<ILogicLoadPLaylistBasedOnIDExecute> Execute(ILogicLoadPLaylistBasedOnIDCheck _checkParams);
        ReturnCodeGeneric<ILogicModifyAudioLevelExecute> Execute(ILogicModifyAudioLevelCheck _checkParams);
        ReturnCodeGeneric<ILogicCreateOfflineCopyExecute> Execute(ILogicCreateOfflineCopyCheck _checkParams);
        ReturnCodeGeneric<ILogicMakeClipsOnlineExecute> Execute(ILogicMakeClipsOnlineCheck _checkParams);
        ReturnCodeGeneric<ILogicRestoreElemsExecute> Execute(ILogicRestoreElemsCheck _checkParams);
        ReturnCodeGeneric<ILogicReplaceByLinkedClipExecute> Execute(ILogicReplaceByLinkedClipCheck _checkParams);
        ReturnCodeGeneric<ILogicExportPlaylistToEdlNodeV2Execute> Execute(ILogicExportPlaylistToEdlNodeV2Check _checkParams);
        ReturnCodeGeneric<ILogicExportPlaylistToEdlNodeV1Execute> Execute(ILogicExportPlaylistToEdlNodeV1Check _checkParams);
        ReturnCodeGeneric<ILogicMakeOnlineExecute> Execute(ILogicMakeOnlineCheck _checkParams);
        ReturnCodeGeneric<ILogicDeletePlaylistAndClipsExecute> Execute(ILogicDeletePlaylistAndClipsCheck _checkParams);
        ReturnCodeGeneric<ILogicInsertPlaylistElemListExecute> Execute(ILogicInsertPlaylistElemListCheck _checkParams);
        ReturnCodeGeneric<ILogicRestripElemExecute> Execute(ILogicRestripElemCheck _checkParams);

        // import V1         
        ReturnCodeGeneric<ILogicImportV1Execute> Execute(ILogicImportV1Check _checkParams);
        ReturnCodeGeneric<ILogicImportV2Execute> Execute(ILogicImportV2Check _checkParams);

        ReturnCodeGeneric<ILogicUndoExecute> Execute(ILogicUndoCheck _checkParams);
        ReturnCodeGeneric<ILogicRedoExecute> Execute(ILogicRedoCheck _checkParams);

        ReturnCodeGeneric<ILogicSetNbOutputAudioExecute> Execute(ILogicSetNbOutputAudioCheck _checkParams);

        ReturnCodeGeneric<ILogicSplitExecute> Execute(ILogicSplitCheck _checkParams);

        ReturnCodeGeneric<ILogicInsertElemWithSpecificValueExecute> Execute(ILogicInsertElemWithSpecificValueCheck _checkParams);

        ReturnCodeGeneric<ILogicUpdatePlaylistVarIDExecute> Execute(ILogicUpdatePlaylistVarIDCheck _checkParams);

        // playlist archive
        ReturnCodeGeneric<ILogicArchivePlaylistExecute> Execute(ILogicArchivePlaylistCheck _checkParams);

        //playlist flatten
        ReturnCodeGeneric<ILogicFlattenToXTExecute> Execute(ILogicFlattenToXTCheck _checkParams);

        // playlistUnlink     
        ReturnCodeGeneric<ILogicUnlinkPlaylistExecute> Execute(ILogicUnlinkPlaylistCheck _checkParams);

        /// <summary>
        /// Inserting an asset item has two entry points: this one, and the one taking
        /// ILogicInsertAssetItemCheck. Which one runs depends only on the static type of the
        /// argument.
        /// </summary>
        ReturnCodeGeneric<ILogicInsertAssetItemFromMakeClipExecute> Execute(ILogicInsertAssetItemFromMakeClipCheck _checkParams);
    };

}
