/*
 * Builds controller objects for playlist dialogs, playlist columns and grids, roll and playlist
 * logic, a client bitmap display and clip grouping. Each method asks the shared
 * m_InstanceManagement object to create an instance of the requested interface type and passes on
 * its own arguments, always with _creator first. Most methods then hand that new instance to the
 * static ControlerManagement.AddInstance and return what it gives back. Six methods return the
 * CreateInstance result directly and skip that step: the swap-audio config, the three column
 * overloads, the channel infos and the data grid.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.ControlerManagement;

namespace TORBETOR.IPDirector.Controler
{
    internal sealed partial class CtrlFactory : FactoryBase
    {



        
        /// <summary>
        /// Creates the bitmap display controller with its creator tag and parent window id, then
        /// routes it through AddInstance. The caller gets AddInstance's return value, not the raw
        /// CreateInstance result.
        /// </summary>
        internal CtrlClientDB.ICtrlDisplayBitmap CreateClientDBICtrlDisplayBitmap(string _creator, Guid _ParentWindowGuid)
        {
            // The creation call runs first and its result becomes AddInstance's argument. Any
            // failure while creating the instance therefore happens before anything is registered.
            return ControlerManagement.ControlerManagement.AddInstance<CtrlClientDB.ICtrlDisplayBitmap>(m_InstanceManagement.CreateInstance<CtrlClientDB.ICtrlDisplayBitmap>(_creator, _ParentWindowGuid));
        }




        
        /// <summary>
        /// No parent window id is taken and AddInstance is not called. The object exists only
        /// through the reference returned here, and ControlerManagement is never told about it.
        /// </summary>
        internal  CtrlData.ICtrlConfigSwapAudio CreateICtrlConfigSwapAudio(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlConfigSwapAudio>(_creator);
        }


        
        /// <summary>
        /// This is the shortest of three column overloads, forwarding only the creator. Type,
        /// header, width and visibility are not supplied here, so whatever CreateInstance does with
        /// a lone creator argument decides them.
        /// </summary>
        internal CtrlLogicPlaylistSL.ICtrlPlaylistColumn CreateICtrlPlaylistColumn(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlLogicPlaylistSL.ICtrlPlaylistColumn>(_creator);
        }
        
        /// <summary>
        /// Forwards the column type, header text and width in that order after the creator.
        /// Reordering these parameters changes what CreateInstance receives, because they are
        /// passed by position.
        /// </summary>
        internal CtrlLogicPlaylistSL.ICtrlPlaylistColumn CreateICtrlPlaylistColumn(string _creator, CtrlLogicPlaylistSL.PlaylistColumnType _type, string _header,double _width)
        {
            return m_InstanceManagement.CreateInstance<CtrlLogicPlaylistSL.ICtrlPlaylistColumn>(_creator, _type, _header, _width);
        }
        
        /// <summary>
        /// Same as the previous overload plus an explicit visibility flag as the last argument. As
        /// with the other column overloads, the result is not passed to AddInstance.
        /// </summary>
        internal CtrlLogicPlaylistSL.ICtrlPlaylistColumn CreateICtrlPlaylistColumn(string _creator, CtrlLogicPlaylistSL.PlaylistColumnType _type, string _header, double _width,bool _visible)
        {
            return m_InstanceManagement.CreateInstance<CtrlLogicPlaylistSL.ICtrlPlaylistColumn>(_creator, _type, _header, _width,_visible);
        }


        
        /// <summary>
        /// Creates the roll logic controller tied to a parent window id and passes it through
        /// AddInstance before returning it.
        /// </summary>
        internal CtrlLogicRollSF.ICtrlLogicRollSF CreateICtrlLogicRollSF(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<CtrlLogicRollSF.ICtrlLogicRollSF>(m_InstanceManagement.CreateInstance<CtrlLogicRollSF.ICtrlLogicRollSF>(_creator, _ParentWindowGuid));
        }


        
        /// <summary>
        /// Convenience overload that always fills in PlaylistMode.Normal. Callers who need another
        /// mode must use the overload below that takes _playlistMode.
        /// </summary>
        internal CtrlLogicPlaylistSF.ICtrlLogicPlaylistSF CreateLogicPlaylistSF(string _creator, bool _acceptToReceiveSPView, Guid _ParentWindowGuid, CtrlLogicPlaylistSL.PlaylistColumnType[] _defaultColumns, CtrlLogicPlaylistSL.PlaylistColumnType _availableColumns)
        {
            // The argument list given to CreateInstance is the creator, the accept flag, the
            // window id, PlaylistMode.Normal, the default columns and the available columns. The
            // mode is inserted fourth so that both overloads pass the same positional layout. For
            // example, a call with (creator, true, id, cols, avail) reaches CreateInstance as
            // (creator, true, id, Normal, cols, avail).
            return ControlerManagement.ControlerManagement.AddInstance<CtrlLogicPlaylistSF.ICtrlLogicPlaylistSF>(m_InstanceManagement.CreateInstance<CtrlLogicPlaylistSF.ICtrlLogicPlaylistSF>(_creator, _acceptToReceiveSPView, _ParentWindowGuid, CtrlLogicPlaylistSL.PlaylistMode.Normal, _defaultColumns, _availableColumns));
        }

        
        /// <summary>
        /// Takes the mode from the caller instead of fixing it to Normal. Otherwise it is identical
        /// to the overload above, including the AddInstance step. _defaultColumns is an array while
        /// _availableColumns is a single PlaylistColumnType value.
        /// </summary>
        internal CtrlLogicPlaylistSF.ICtrlLogicPlaylistSF CreateLogicPlaylistSF(string _creator, bool _acceptToReceiveSPView, Guid _ParentWindowGuid, CtrlLogicPlaylistSL.PlaylistMode _playlistMode, CtrlLogicPlaylistSL.PlaylistColumnType[] _defaultColumns, CtrlLogicPlaylistSL.PlaylistColumnType _availableColumns)
        {
            return ControlerManagement.ControlerManagement.AddInstance<CtrlLogicPlaylistSF.ICtrlLogicPlaylistSF>(m_InstanceManagement.CreateInstance<CtrlLogicPlaylistSF.ICtrlLogicPlaylistSF>(_creator, _acceptToReceiveSPView, _ParentWindowGuid, _playlistMode, _defaultColumns, _availableColumns));
        }


        
        /// <summary>
        /// Like the swap-audio config, this takes only a creator and returns the created object
        /// without passing it to AddInstance.
        /// </summary>
        internal CtrlData.ICtrlPlaylistChannelInfos CreateICtrlPlaylistChannelInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlPlaylistChannelInfos>(_creator);
        }


        
        /// <summary>
        /// From here on, the playlist dialog creators share one shape. Each takes a creator and a
        /// parent window id, creates the interface type named in its signature, and returns it
        /// through AddInstance.
        /// </summary>
        internal CtrlPlaylist.ICtrlAddLoop CreatePlaylistICtrlAddLoop(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlAddLoop>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlAddLoop>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// Takes a parent window id like the dialog creators, but returns the CreateInstance result
 /// directly. The grid is therefore not handed to ControlerManagement.AddInstance.
 /// </summary>
 internal CtrlPlaylistPanel.ICtrlPlaylistDataGrid CreateICtrlPlaylistDataGrid(string _creator, Guid _ParentWindowGuid)
 {
     return m_InstanceManagement.CreateInstance<CtrlPlaylistPanel.ICtrlPlaylistDataGrid>(_creator, _ParentWindowGuid);
 }


        
 /// <summary>
 /// The generic type argument appears twice, once for CreateInstance and once for AddInstance. Both
 /// must stay the same type so that the method's declared return type still matches.
 /// </summary>
 internal CtrlPlaylist.ICtrlChangeChannelAssociation CreatePlaylistICtrlChangeChannelAssociation(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlChangeChannelAssociation>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlChangeChannelAssociation>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// Creates the end-cue configuration controller. Its window id is forwarded unchanged as the
 /// second CreateInstance argument.
 /// </summary>
 internal CtrlPlaylist.ICtrlConfigEndCue CreatePlaylistICtrlConfigEndCue(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlConfigEndCue>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlConfigEndCue>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlContinuousTcTrack CreatePlaylistICtrlContinuousTcTrack(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlContinuousTcTrack>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlContinuousTcTrack>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlConvertPlaylistToTimeLine CreatePlaylistICtrlConvertPlaylistToTimeLine(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlConvertPlaylistToTimeLine>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlConvertPlaylistToTimeLine>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// The two copy/move creators differ only in the interface they request. Copying one to make a new
 /// dialog creator means changing all three type names in it.
 /// </summary>
 internal CtrlPlaylist.ICtrlCopyMove CreatePlaylistICtrlCopyMove(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlCopyMove>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlCopyMove>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlCopyMoveToXT CreatePlaylistICtrlCopyMoveToXT(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlCopyMoveToXT>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlCopyMoveToXT>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlDeleteConfigAudio CreatePlaylistICtrlDeleteConfigAudio(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlDeleteConfigAudio>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlDeleteConfigAudio>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// Two delete creators, one for the playlist alone and one for the playlist and its clips, follow
 /// with separate interface types. Which one the caller gets depends only on which method is
 /// called.
 /// </summary>
 internal CtrlPlaylist.ICtrlDeletePlaylist CreatePlaylistICtrlDeletePlaylist(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlDeletePlaylist>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlDeletePlaylist>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlExportPlEditRecMessage CreatePlaylistICtrlExportPlEditRecMessage(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlExportPlEditRecMessage>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlExportPlEditRecMessage>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlDeletePlaylistAndClips CreatePlaylistICtrlDeletePlaylistAndClips(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlDeletePlaylistAndClips>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlDeletePlaylistAndClips>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlDeleteUnused CreatePlaylistICtrlDeleteUnused(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlDeleteUnused>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlDeleteUnused>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlEffectDuration CreatePlaylistICtrlEffectDuration(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlEffectDuration>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlEffectDuration>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// The GPI creator and the GPI output parameters creator that follows are separate methods with
 /// separate types. Neither passes any extra configuration beyond the creator and window id.
 /// </summary>
 internal CtrlPlaylist.ICtrlGPI CreatePlaylistICtrlGPI(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlGPI>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlGPI>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlGpiOutParameters CreatePlaylistICtrlGpiOutParameters(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlGpiOutParameters>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlGpiOutParameters>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// The insert-element creators from here to the virtual element differ only in their requested
 /// type. Each registers its result through AddInstance in the same way.
 /// </summary>
 internal CtrlPlaylist.ICtrlInsertBlackClip CreatePlaylistICtrlInsertBlackClip(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlInsertBlackClip>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlInsertBlackClip>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlInsertComment CreatePlaylistICtrlInsertComment(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlInsertComment>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlInsertComment>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlInsertFreeze CreatePlaylistICtrlInsertFreeze(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlInsertFreeze>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlInsertFreeze>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlInsertLinkedClip CreatePlaylistICtrlInsertLinkedClip(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlInsertLinkedClip>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlInsertLinkedClip>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlInsertLive_Delay CreatePlaylistICtrlInsertLive_Delay(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlInsertLive_Delay>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlInsertLive_Delay>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlInsertVirtualElem CreatePlaylistICtrlInsertVirtualElem(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlInsertVirtualElem>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlInsertVirtualElem>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// Creates the playlist-loading dialog controller, tied to the given parent window.
 /// </summary>
 internal CtrlPlaylist.ICtrlLoadPL CreatePlaylistICtrlLoadPL(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlLoadPL>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlLoadPL>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlMacroCmdfreeze CreatePlaylistICtrlMacroCmdfreeze(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlMacroCmdfreeze>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlMacroCmdfreeze>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// The make-online dialog and the file-restore variant below request different interfaces. They
 /// take the same two arguments and follow the same AddInstance path.
 /// </summary>
 internal CtrlPlaylist.ICtrlMakeOnlineDialog CreatePlaylistICtrlMakeOnlineDialog(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlMakeOnlineDialog>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlMakeOnlineDialog>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlMakeOnlineFileRestore CreatePlaylistICtrlMakeOnlineFileRestore(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlMakeOnlineFileRestore>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlMakeOnlineFileRestore>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlMute CreatePlaylistICtrlMute(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlMute>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlMute>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlNbAudioOutput CreatePlaylistICtrlNbAudioOutput(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlNbAudioOutput>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlNbAudioOutput>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlNestedLoop CreatePlaylistICtrlNestedLoop(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlNestedLoop>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlNestedLoop>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlNewPlaylist CreatePlaylistICtrlNewPlaylist(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlNewPlaylist>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlNewPlaylist>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// Creates the column-organizing dialog controller. The playlist column objects from the earlier
 /// overloads are created separately, and none of the shown methods hands columns to this
 /// controller.
 /// </summary>
 internal CtrlPlaylist.ICtrlOrganizeColumns CreatePlaylistICtrlOrganizeColumns(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlOrganizeColumns>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlOrganizeColumns>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlPlaylistConcernedByRestore CreatePlaylistICtrlPlaylistConcernedByRestore(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlPlaylistConcernedByRestore>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlPlaylistConcernedByRestore>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlPostRollDuration CreatePlaylistICtrlPostRollDuration(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlPostRollDuration>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlPostRollDuration>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlProfileName CreatePlaylistICtrlProfileName(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlProfileName>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlProfileName>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlReplaceLinkedClip CreatePlaylistICtrlReplaceLinkedClip(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlReplaceLinkedClip>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlReplaceLinkedClip>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlRestoreClip CreatePlaylistICtrlRestoreClip(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlRestoreClip>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlRestoreClip>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// The save-audio-config creator pairs with the delete-audio-config creator above. Both register
 /// their instances through AddInstance.
 /// </summary>
 internal CtrlPlaylist.ICtrlSaveConfigAudio CreatePlaylistICtrlSaveConfigAudio(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlSaveConfigAudio>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlSaveConfigAudio>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlSelectXT CreatePlaylistICtrlSelectXT(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlSelectXT>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlSelectXT>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// The extra space after internal has no effect on the declaration.
 /// </summary>
 internal  CtrlPlaylist.ICtrlSetTCTrack CreatePlaylistICtrlSetTCTrack(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlSetTCTrack>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlSetTCTrack>(_creator, _ParentWindowGuid));
 }


        
 internal CtrlPlaylist.ICtrlStartMode CreatePlaylistICtrlStartMode(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlStartMode>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlStartMode>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// There are three swap-audio creators in this class. The dialog and its grid here both go through
 /// AddInstance, while the config object earlier does not.
 /// </summary>
 internal CtrlPlaylist.ICtrlSwapAudio CreatePlaylistICtrlSwapAudio(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlSwapAudio>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlSwapAudio>(_creator, _ParentWindowGuid));
 }


        
 internal  CtrlPlaylist.ICtrlSwapAudioGrid CreatePlaylistICtrlSwapAudioGrid(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlSwapAudioGrid>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlSwapAudioGrid>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// Creates a single-tag dialog controller; the tag list creator that follows requests its own
 /// interface type.
 /// </summary>
 internal CtrlPlaylist.ICtrlTag CreatePlaylistICtrlTag(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlTag>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlTag>(_creator, _ParentWindowGuid));
 }


        
  internal CtrlPlaylist.ICtrlTagList CreatePlaylistICtrlTagList(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlTagList>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlTagList>(_creator, _ParentWindowGuid));
 }


        
 /// <summary>
 /// This is the last of the playlist dialog creators, using the same creator and window id
 /// forwarding.
 /// </summary>
 internal CtrlPlaylist.ICtrlVA_Effect CreatePlaylistICtrlVA_Effect(string _creator, Guid _ParentWindowGuid)
 {
     return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylist.ICtrlVA_Effect>(m_InstanceManagement.CreateInstance<CtrlPlaylist.ICtrlVA_Effect>(_creator, _ParentWindowGuid));
 }





        
        /// <summary>
        /// Creates the clip-grouping controller from the clip manager area. It follows the same
        /// create-then-AddInstance pattern as the playlist dialogs even though it sits in another
        /// namespace group.
        /// </summary>
        internal CtrlClipManager.ICtrlClipGrouping CreateClipManagerICtrlClipGrouping(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<CtrlClipManager.ICtrlClipGrouping>(m_InstanceManagement.CreateInstance<CtrlClipManager.ICtrlClipGrouping>(_creator, _ParentWindowGuid));
        }



    }
}
