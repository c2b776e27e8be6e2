/*
 * Copies, moves, sends, flattens and re-timecodes playlists, and pairs playlists as fill and key.
 * Most operations follow one pattern: build a PlaylistsXT, link it to a playlist ID, act on it,
 * then Unlink and Destroy it. Copy and flatten keep a list of IDs already handled as part of an
 * earlier playlist's ganged group, so those IDs are skipped when the loop reaches them.
 * CopyPlaylist and MovePlaylist hand their arguments to a new thread in a ThreadCopyPlaylistObject
 * and return at once. Exceptions are logged through CLog with m_LogType and never rethrown, so
 * callers get no failure signal. SetFillKeyPlaylist first validates every fill against the key and
 * only then writes the associations.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CAVSP;
using static RenlaNix.CIPRemoteConstants;
using CIpRemoteDb;
using TORVOLINMessageBox;
using IpdDataObject;
using IpdUtilities;
using CLog = Log.CLog;
using ErrorManager;
using MagicManager;
using MetadataII;
using PlayerControler;
using ScreenManager;
using System.Data.SqlClient;
using System.Data;
using UserManager;
using System.Threading;

namespace PlaylistControler
{
    #region CPlaylistElemManager

    public partial class PlaylistElemManager
    {
        #region Copy Move
        /// <summary>
        /// Asks the user through FrmCopyMove whether to copy or move, and where to, then applies
        /// that choice to every ID. With one ID the dialog is prefilled with that playlist's name.
        /// With several IDs the name is left empty and each playlist later keeps its own name. With
        /// an empty list the dialog still opens, but the loop has nothing to do.
        /// </summary>
        public void CopyMove(List<int> _PlaylistIDs, Control _parentForm)
		{
			// Both objects are declared outside the try block so the finally block can dispose or
			// destroy whichever of them was created.
			FrmCopyMove Frm = null;
			PlaylistsXT PlXT = null;
			// Collects the IDs of ganged playlists that were already duplicated together with an
			// earlier playlist, so that the loop does not copy them a second time.
			List<int> ListIDsCopy = new List<int>(); //client making copies of the playlist has to avoid traitment the following playliste
			try
			{
                // Permission is checked with -1 rather than a playlist ID. If it is refused, only
                // the error is added and no dialog is shown.
                if (CUserManager.UserManager.CanI(PLAYLIST.CAN_COPYMOVE_PLAYLIST, -1))
                {
                    // A single PlaylistsXT is reused for every playlist. It is linked and unlinked
                    // around each operation and destroyed only in the finally block.
                    PlXT = new PlaylistsXT(null);
                    bool bMulti = false;
                    string sFirstName = "";
                    bool bPlSourceCreationOffline = false;

                    // A count above 1 selects multi mode. A count of exactly 1 loads the playlist.
                    // A count of 0 keeps the defaults, which are not multi, an empty name and not
                    // offline.
                    if (_PlaylistIDs.Count > 1)
                        bMulti = true;
                    else if (_PlaylistIDs.Count == 1)
                    {
                        //FIRST NAME (CABLE IF-) :
                        PlaylistItem PlItem = new PlaylistItem();
                        // Loads the single playlist from the database to get its name. The offline
                        // flag becomes true when the user lacks update rights on that same
                        // playlist.
                        PlItem.ID.Value = _PlaylistIDs[0];
                        PlItem.LoadFromDB(false);
                        sFirstName = PlItem.Name.Value;

                        //SOURCE CREATION : Offline (IF-) :
                        bPlSourceCreationOffline = !CUserManager.UserManager.CanI(PLAYLIST.CAN_UPDATE_PLAYLIST, _PlaylistIDs[0]);
                    }

                    // The form gets the name, the multi flag and the offline flag. After OK, its
                    // properties (Copy, Move, PlName, storage, serial and playlist number) drive
                    // the rest of the method.
                    Frm = new FrmCopyMove(sFirstName, bMulti, bPlSourceCreationOffline);
                    // Manual start position makes WinForms keep the location that SetFormLocation
                    // assigns, instead of centring the form itself.
                    Frm.StartPosition = FormStartPosition.Manual;
                    ScreenManager.ScreenManager.SetFormLocation(Frm, _parentForm);
                    // Only OK continues; Cancel or close goes straight to the finally cleanup.
                    if (Frm.ShowDialog(_parentForm) == DialogResult.OK)
                    {
                        // The destination serial is the form's LsmSerialNum when it is set.
                        // Otherwise it is SelectedStorage, for example LsmSerialNum -1 and
                        // SelectedStorage 5 give 5. In the xfile case SelectedStorage is
                        // int.MaxValue.
                        int iLsmSerial = -1;
                        if (Frm.LsmSerialNum != -1)
                        {
                            iLsmSerial = Frm.LsmSerialNum;
                        }
                        else
                        {
                            iLsmSerial = Frm.SelectedStorage;
                        }
                        foreach (int iPlaylistItemId in _PlaylistIDs)
                        {
                            // Example: with IDs [10, 11], if copying 10 returns 11 among its
                            // linked playlists, then 11 is in ListIDsCopy and is skipped.
                            if (!ListIDsCopy.Contains(iPlaylistItemId))
                            {
                                // Loaded separately from PlXT; only the move branch uses it, for
                                // the VarID check and the error text.
                                PlaylistItem currentPlItem = new PlaylistItem();
                                currentPlItem.ID.Value = iPlaylistItemId;
                                currentPlItem.LoadFromDB(false);
                                // Copy is tested first, then Move; if the form reports neither,
                                // the playlist is left untouched.
                                if (Frm.Copy)
                                {
                                    List<int> newIdsList = new List<int>();

                                    // Linking with an empty list gives GangManager the group of
                                    // playlists linked to this ID.
                                    PlXT.LinkToPlaylist(false, iPlaylistItemId, new List<int>());
                                    // Every playlist the gang manager returns for DUPLICATE is
                                    // recorded, so later IDs from the same group are skipped.
                                    foreach (PlaylistItem plItem in PlXT.GangManager.GetAllLinkedPlaylistss(GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.DUPLICATE))
                                    {
                                        ListIDsCopy.Add(plItem.ID.Value);
                                    }

                                    //force online considering mediaManage is online automatically set :
                                    //inserted shot aren't show if we don't
                                    PlXT.MainPlaylist.m_CommandSentFromPlaylistPanel = false;

                                    // int.MaxValue from SelectedStorage marks the xfile
                                    // destination. Here only offline copies are created and
                                    // nothing is made online.
                                    if (Frm.SelectedStorage == int.MaxValue) // xfile
                                    {
                                        // The first argument is true only when the source has no
                                        // positive LSM serial. In multi mode an empty name is
                                        // passed, so the user's single name is not reused for
                                        // every copy.
                                        if (PlXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value > 0)
                                        {
                                            PlXT.CreateOfflineCopy(false, bMulti ? "" : Frm.PlName);
                                        }
                                        else
                                        {
                                            PlXT.CreateOfflineCopy(true, bMulti ? "" : Frm.PlName);
                                        }
                                        // Unlinks so the next iteration's LinkToPlaylist starts
                                        // from an unlinked PlaylistsXT.
                                        PlXT.Unlink();
                                    }
                                    else
                                    {
                                        // Creates offline copies of the linked playlist and
                                        // returns their new IDs. Each returned ID is then made
                                        // online one at a time.
                                        newIdsList = PlXT.CreateOfflineCopy(); //return listcopyid
                                        // Unlinks the source before relinking to each new copy in
                                        // the loop below.
                                        PlXT.Unlink();

                                        foreach (int newId in newIdsList)
                                        {
                                            PlXT.LinkToPlaylist(false, newId, new List<int>());

                                            string sName = Frm.PlName;
                                            // A single playlist uses the name typed in the form;
                                            // several playlists use each copy's own name.
                                            if (_PlaylistIDs.Count > 1)
                                            {
                                                sName = PlXT.MainPlaylist.PlaylistItem.Name.Value;

                                            }

                                            // Puts the copy online on the chosen serial at the
                                            // form's playlist number, passing 0 in the fourth
                                            // argument and the NewPlaylist flag.
                                            PlXT.MainPlaylist.MakeOnline(iLsmSerial, Frm.LsmPlNum, sName, 0, MakeOnline.MakeOnline_NewPlaylist, true);

                                            // Unlinks after each copy so the next LinkToPlaylist
                                            // call starts clean.
                                            PlXT.Unlink();
                                        }
                                    }
                                }
                                else if (Frm.Move)
                                {

                                    // The move branch links to the source itself; no gang skip
                                    // list is kept for moves.
                                    PlXT.LinkToPlaylist(false, iPlaylistItemId, new List<int>());

                                    // For the xfile destination the move branch only calls
                                    // DeletePlaylist(true) and creates no copy.
                                    if (Frm.SelectedStorage == int.MaxValue)  // xfile
                                    {
                                        PlXT.DeletePlaylist(true);
                                    }
                                    else if (iLsmSerial != PlXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value &&
                                       CPlaylistControler.ExistVarIdInThisXT(currentPlItem.VarID, iLsmSerial))
                                    {
                                        // Reached when the destination serial differs from the
                                        // source's and the playlist's VarID already exists there.
                                        // An error naming the playlist and its display number is
                                        // added and this playlist is skipped.
                                        CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_MOVE_VARID",
                                        currentPlItem.Name.Value.ToString().Trim() + " (" + currentPlItem.DisplayLsmPlaylistNum.Value + ")");
                                    }
                                    else
                                    {
                                        // A playlist on a positive serial that is loaded, or
                                        // loaded on an AB roll, is skipped without any error being
                                        // added here.
                                        if (PlXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value > 0 &&
                                        (CPlaylistControler.IsPlaylistLoaded(PlXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value,
                                                                             (int)PlXT.MainPlaylist.PlaylistItem.LsmPlaylistNum.Value, true,
                                                                             PlXT.MainPlaylist.PlaylistItem.Name.Value,
                                                                             PlXT.MainPlaylist.PlaylistItem.DisplayLsmPlaylistNum.Value) ||
                                         CPlaylistControler.IsPlaylistLoadedOnABRoll(PlXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value,
                                                                                     iPlaylistItemId, PlXT.MainPlaylist.PlaylistItem.Name.Value)))
                                            continue;

                                        // Same naming rule as the copy branch: the form name for
                                        // one playlist, the playlist's own name for several.
                                        string sName = Frm.PlName;
                                        if (_PlaylistIDs.Count > 1)
                                        {
                                            sName = PlXT.MainPlaylist.PlaylistItem.Name.Value;
                                        }

                                        // Gathers the GUID of every element; the list is passed to
                                        // CreateOfflineCopy as the elements to delete.
                                        List<Guid> plElemGuidList = new List<Guid>();
                                        for (int i = 0; i < PlXT.MainPlaylist.PlaylistItem.PlaylistElems.Count; i++)
                                            plElemGuidList.Add(PlXT.MainPlaylist.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value);

                                        // Makes an offline copy with media, with the must-delete
                                        // flag true and notification on, and returns the new
                                        // playlist item ID.
                                        int iNewPlaylistItemId = PlXT.MainPlaylist.CreateOfflineCopy(true /*with media*/,
                                                                                                     true /* must delete*/,
                                                                                                     -1 /* atomic play*/,
                                                                                                 System.Guid.Empty /*PItemId in source playlist?*/,
                                                                                                  true /*notify*/,
                                                                                                  plElemGuidList /*Id toutes les plelements à deleter*/,
                                                                                                  true /*bCopiedWhenLock=true if delete it*/);


                                        // Relinks the main playlist to the new copy so that
                                        // MakeOnline acts on the copy and not on the source.
                                        PlXT.MainPlaylist.LinkToPlaylist(iNewPlaylistItemId, -1, -1);
                                        // Brings the copy online at the destination. The original
                                        // ID and the EmptyPlaylist and EmptyOldOne flags are
                                        // passed, and the parent form is given for any UI.
                                        PlXT.MainPlaylist.MakeOnline(iLsmSerial, Frm.LsmPlNum, sName, iPlaylistItemId,
                                             MakeOnline.MakeOnline_EmptyPlaylist | MakeOnline.MakeOnline_EmptyOldOne,
                                             true, _parentForm);

                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without copy/move permission, only this error is raised; no dialog is shown.
                    CErrorManager.ErrorManager.AddError(_parentForm, "GENERAL_ERROR_NOTALLOWED");
                }
            }
            catch (Exception e)
            {
                // An exception stops the whole loop, so later playlists are not processed; it is
                // logged and not rethrown.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try so that a failure while disposing is logged rather than
                // escaping the finally block.
                try
                {
                    if (Frm != null)
                    {
                        Frm.Dispose();
                        Frm = null;
                    }
                    // Cleanup of the shared PlaylistsXT runs here, on every path.
                    if (PlXT != null)
                    {
                        // Unlink is called before Destroy, matching the order used after every
                        // operation in this file.
                        PlXT.Unlink();
                        PlXT.Destroy();
                        PlXT = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion

        #region Copy Playlist
        /// <summary>
        /// Starts the copy on a new thread and returns immediately without waiting. Errors inside
        /// the thread are handled only by thCopyPlaylist's own logging.
        /// </summary>
        public void CopyPlaylist(List<int> _playlistItemIDs, int _LsmSerialNumDestination, Int16 _Page)
        {
            try
            {
                ThreadCopyPlaylistObject CopyPlaylistThreadObject = new ThreadCopyPlaylistObject(_playlistItemIDs, _LsmSerialNumDestination, _Page);
                // A thread created this way is a foreground thread by default, so the process
                // stays alive until the copy finishes.
                Thread thCopy = new Thread(new ParameterizedThreadStart(thCopyPlaylist));
                thCopy.Start(CopyPlaylistThreadObject);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Thread body for CopyPlaylist. A parameter that is not a ThreadCopyPlaylistObject is
        /// silently ignored.
        /// </summary>
        public void thCopyPlaylist(Object parameters)
        {
            // Same gang skip list as CopyMove, so a ganged group is copied once even when several
            // of its IDs are passed.
            List<int> ListIDsCopy = new List<int>(); //client making copies of the playlist has to avoid traitment the following playlist

            try
            {
                if (parameters is ThreadCopyPlaylistObject)
                {
                    // One PlaylistsXT serves the whole run and is destroyed after the loop.
                    PlaylistsXT PlXT = new PlaylistsXT(null);
                    // Positions assigned during this run are added here and passed to every later
                    // CheckPremierEmplacementLibre call.
                    List<Int16> lstIdPageEmpty = new List<Int16>();

                    foreach (int playlistItemId in ((ThreadCopyPlaylistObject)parameters).m_playlistItemIDs)
                    {
                        if (!ListIDsCopy.Contains(playlistItemId))
                        {
                            // Links to the source to read its ganged group before copying.
                            PlXT.LinkToPlaylist(false, playlistItemId, new List<int>());
                            // Records every playlist returned for DUPLICATE so its ID is skipped
                            // later in the loop.
                            foreach (PlaylistItem plItem in PlXT.GangManager.GetAllLinkedPlaylistss(GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.DUPLICATE))
                            {
                                ListIDsCopy.Add(plItem.ID.Value);
                            }
                            // Create Offline Copies
                            List<int> ListIdCopy = PlXT.CreateOfflineCopy();

                            // Each new copy is linked in turn, placed on the destination page if
                            // one is given, and made online.
                            foreach (int newIdCopy in ListIdCopy)
                            {
                                PlXT.LinkToPlaylist(false, newIdCopy, new List<int>());

                                // A position is chosen only when the page and the destination
                                // serial are both positive; otherwise the copy keeps its current
                                // LsmPlaylistNum.
                                if (PlXT.MainPlaylist != null
                                && ((ThreadCopyPlaylistObject)parameters).m_Page > 0 && ((ThreadCopyPlaylistObject)parameters).m_LsmSerialNumDestination > 0)
                                {
                                    //------------
                                    // New position
                                    //------------
                                    Int16 pos = CPlaylistControler.CheckPremierEmplacementLibre((Int16)(((ThreadCopyPlaylistObject)parameters).m_Page * 10),
                                            ((ThreadCopyPlaylistObject)parameters).m_LsmSerialNumDestination, lstIdPageEmpty);
                                    // The page is multiplied by 10 before the search, so page 3
                                    // passes 30 as the first argument. A result of -1 leaves the
                                    // playlist number unchanged.
                                    if (pos > -1)
                                    {
                                        //Position libre
                                        // affectation
                                        PlXT.MainPlaylist.PlaylistItem.LsmPlaylistNum.Value = pos;
                                        // Remembers the position just assigned so the next copy in
                                        // this run is given it again only if the search returns
                                        // it.
                                        lstIdPageEmpty.Add(pos);
                                    }
                                }
                                //------------
                                // Make online
                                //------------
                                List<int> listXTSerial = new List<int>();
                                // MakeOnline on PlaylistsXT takes a list of serials; here it holds
                                // only the destination.
                                listXTSerial.Add(((ThreadCopyPlaylistObject)parameters).m_LsmSerialNumDestination);
                                // Brings the copy online with -1 and 0 as the second and third
                                // arguments and the NewPlaylist flag.
                                PlXT.MakeOnline(listXTSerial, -1, 0, MakeOnline.MakeOnline_NewPlaylist, false, true);

                                // Unlinks after each copy so the next LinkToPlaylist starts clean.
                                PlXT.Unlink();
                            }
                        }
                    }

                    PlXT.Destroy();
                }
            }
            catch (Exception e)
            {
                // An exception ends the run for all remaining IDs and is only logged.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Move Playlist

        /// <summary>
        /// Same threading pattern as CopyPlaylist, but the thread runs thMovePlaylist.
        /// </summary>
        public void MovePlaylist(List<int> _playlistItemIDs, int _LsmSerialNumDestination, Int16 _Page)
        {
            try
            {
                ThreadCopyPlaylistObject CopyPlaylistThreadObject = new ThreadCopyPlaylistObject(_playlistItemIDs, _LsmSerialNumDestination, _Page);
                // Foreground thread by default, started with the packed arguments; the call does
                // not wait for it.
                Thread thCopyPlaylist = new Thread(new ParameterizedThreadStart(thMovePlaylist));
                thCopyPlaylist.Start(CopyPlaylistThreadObject);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Moves each ID to the destination serial. Unlike the copy path, it keeps no gang skip
        /// list, and a parameter of any other type is ignored.
        /// </summary>
        public void thMovePlaylist(Object parameters)
        {
            // Declared outside the try block so the finally block can unlink and destroy it even
            // after an exception.
            PlaylistsXT PlXT = null;
            try
            {
                if (parameters is ThreadCopyPlaylistObject)
                {
                    PlXT = new PlaylistsXT(null);
                    List<Int16> lstIdPageEmpty = new List<Int16>();

                    foreach (int playlistItemId in ((ThreadCopyPlaylistObject)parameters).m_playlistItemIDs)
                    {
                        // Links each source in turn on the shared PlaylistsXT.
                        PlXT.LinkToPlaylist(false, playlistItemId, new List<int>());

                        // The VarID conflict is checked only when the playlist has a VarID and the
                        // destination differs from its current serial.
                        if (!PlXT.MainPlaylist.PlaylistItem.VarID.IsNull &&
                            ((ThreadCopyPlaylistObject)parameters).m_LsmSerialNumDestination != PlXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value &&
                          CPlaylistControler.ExistVarIdInThisXT(PlXT.MainPlaylist.PlaylistItem.VarID.Value, ((ThreadCopyPlaylistObject)parameters).m_LsmSerialNumDestination))
                        {
                            // Reports the VarID conflict with the playlist name and display
                            // number, then moves on to the next ID.
                            CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_MOVE_VARID",
                             PlXT.MainPlaylist.PlaylistItem.Name.Value.ToString().Trim() + " (" + PlXT.MainPlaylist.PlaylistItem.DisplayLsmPlaylistNum.Value + ")");
                        }
                        else
                        {
                            // Loaded playlists, in a channel or on an AB roll, are skipped with no
                            // error added here.
                            if (PlXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value > 0 &&
                                (CPlaylistControler.IsPlaylistLoaded(PlXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value,
                                                                     (int)PlXT.MainPlaylist.PlaylistItem.LsmPlaylistNum.Value, true,
                                                                     PlXT.MainPlaylist.PlaylistItem.Name.Value,
                                                                     PlXT.MainPlaylist.PlaylistItem.DisplayLsmPlaylistNum.Value) ||
                                 CPlaylistControler.IsPlaylistLoadedOnABRoll(PlXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value,
                                                                             playlistItemId, PlXT.MainPlaylist.PlaylistItem.Name.Value)))
                                continue;

                            // Collects every element GUID to pass to CreateOfflineCopy as the
                            // elements to delete.
                            List<Guid> plElemGuidList = new List<Guid>();
                            for (int i = 0; i < PlXT.MainPlaylist.PlaylistItem.PlaylistElems.Count; i++)
                                plElemGuidList.Add(PlXT.MainPlaylist.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value);

                            // Unlike CopyMove's move branch, the second argument here is false;
                            // the other arguments match.
                            int iNewPlaylistItemId = PlXT.MainPlaylist.CreateOfflineCopy(true /*with media*/,
                                                                                         false /* dont't delete*/,
                                                                                         -1 /* atomic play*/,
                                                                                     System.Guid.Empty /*PItemId in source playlist?*/,
                                                                                      true /*notify*/,
                                                                                      plElemGuidList /*Id toutes les plelements à deleter*/,
                                                                                      true /*bCopiedWhenLock=true if delete it*/);


                            // Relinks to the new copy so that the position and MakeOnline apply to
                            // it.
                            PlXT.MainPlaylist.LinkToPlaylist(iNewPlaylistItemId, -1, -1);

                            //record position on xtplugins
                            Int16 pos = -1;
                            // pos stays -1 when no page or destination is given, and MakeOnline
                            // receives that -1.
                            if (PlXT.MainPlaylist != null
                                && ((ThreadCopyPlaylistObject)parameters).m_Page > 0 && ((ThreadCopyPlaylistObject)parameters).m_LsmSerialNumDestination > 0)
                            {
                                //------------
                                // New position
                                //------------
                                pos = CPlaylistControler.CheckPremierEmplacementLibre((Int16)(((ThreadCopyPlaylistObject)parameters).m_Page * 10),
                                        ((ThreadCopyPlaylistObject)parameters).m_LsmSerialNumDestination, lstIdPageEmpty);
                                // As in the copy thread, the page times 10 starts the search, and
                                // only a found position is assigned and remembered.
                                if (pos > -1)
                                {
                                    //Position libre
                                    // affectation
                                    PlXT.MainPlaylist.PlaylistItem.LsmPlaylistNum.Value = pos;
                                    // The remembered position feeds later searches. Afterwards
                                    // MakeOnline takes the destination, pos, the original ID and
                                    // the EmptyPlaylist and EmptyOldOne flags.
                                    lstIdPageEmpty.Add(pos);
                                }
                            }

                            // into new xtplugin
                            PlXT.MainPlaylist.MakeOnline(((ThreadCopyPlaylistObject)parameters).m_LsmSerialNumDestination, pos,
                            playlistItemId, MakeOnline.MakeOnline_EmptyPlaylist | MakeOnline.MakeOnline_EmptyOldOne, false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining moves; cleanup still runs in the finally block.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (PlXT != null)
                    {
                        // Unlink then Destroy, each run only when the object was created.
                        PlXT.Unlink();
                        PlXT.Destroy();
                        PlXT = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        #endregion

        #region Send On Target List
        /// <summary>
        /// Sends each ID to the target with a fresh PlaylistsXT; no gang skip list is kept, so
        /// ganged IDs are each sent individually.
        /// </summary>
        public void SendToTarget(int _TargetID, Control _ParentControl, List<int> _ListID)
        {
            try
            {
                for (int i = 0; i < _ListID.Count; i++)
                {
                    PlaylistsXT PlXT = new PlaylistsXT(null);
                    PlXT.LinkToPlaylist(false, _ListID[i], new List<int>());
                    // The parent control is passed through for any UI that SendToTarget shows.
                    PlXT.SendToTarget(_TargetID, _ParentControl);
                    PlXT.Unlink();
                    // Destroyed inside the loop, so each ID gets its own PlaylistsXT.
                    PlXT.Destroy();
                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining IDs and is only logged.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Send on Directory
        /// <summary>
        /// Same per-ID pattern as SendToTarget, but for a directory ID.
        /// </summary>
        public void SendToDirectory(int _DirectoryID, Control _ParentControl, List<int> _ListID)
        {
            try
            {
                for (int i = 0; i < _ListID.Count; i++)
                {
                    PlaylistsXT PlXT = new PlaylistsXT(null);
                    PlXT.LinkToPlaylist(false, _ListID[i], new List<int>());
                    // The parent control is passed through for any UI that SendToDirectory shows.
                    PlXT.SendToDirectory(_DirectoryID, _ParentControl);
                    PlXT.Unlink();
                    PlXT.Destroy();
                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining IDs and is only logged.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region FLATTEN
        /// <summary>
        /// Flattens each playlist to the given serial and page, skipping IDs already covered by an
        /// earlier playlist's FLATTEN group.
        /// </summary>
        public void FlattenToXT(List<int> _ListID, int _LsmSerialNum, byte _PageNum)
        {
            // Skip list of IDs already covered, filled from the gang manager for the FLATTEN
            // operation.
            List<int> ListIDFlatten = new List<int>();
            try
            {
                for (int i = 0; i < _ListID.Count; i++)
                {
                    if (!ListIDFlatten.Contains(_ListID[i]))
                    {
                        PlaylistsXT PlXT = new PlaylistsXT(null);
                        PlXT.LinkToPlaylist(false, _ListID[i], new List<int>());
                        // Every playlist returned for FLATTEN is recorded, so a later ID from the
                        // same group is not flattened again.
                        foreach (PlaylistItem plItem in PlXT.GangManager.GetAllLinkedPlaylistss(GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.FLATTEN))
                        {
                            ListIDFlatten.Add(plItem.ID.Value);
                        }
                        // Only the linked playlist is passed; the gang list above is used only for
                        // skipping.
                        PlXT.FlattenToXT(_LsmSerialNum, _PageNum);
                        PlXT.Unlink();
                        PlXT.Destroy();
                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop and is only logged.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion FLATTEN

        #region Continuous TC Track
        /// <summary>
        /// Lets the user choose how to regenerate a continuous timecode track for one playlist,
        /// then applies it through SetContinuousTrack.
        /// </summary>
        public void SetContinuousTCTrack(int _PlaylistID, Control _parentForm)
		{
			// Declared outside the try block so the finally block disposes the form and destroys
			// the PlaylistsXT on every path.
			ContinuousTcTrack ContTCTrackForm = null;
			PlaylistsXT playlistXtAssembly = null;
			try
			{
                playlistXtAssembly = new PlaylistsXT(null);
                playlistXtAssembly.LinkToPlaylist(false, _PlaylistID, new List<int>());
                // Get first clip VideoFormat (The same for all the playlist)
                LSM_Video VideoFormat = LSM_Video.LSM_VIDEO_525I6005_720;
                // A playlist with no elements keeps the default format; otherwise the first
                // element's format is used for the whole playlist.
                if (playlistXtAssembly.MainPlaylist.PlaylistItem.PlaylistElems.Count > 0)
                {
                    VideoFormat = (LSM_Video)playlistXtAssembly.MainPlaylist.PlaylistItem.PlaylistElems[0].Value.VideoFormat.Value;
                }
				// The dialog gets the playlist item and the video format picked above.
				ContTCTrackForm = new ContinuousTcTrack(playlistXtAssembly.MainPlaylist.PlaylistItem, VideoFormat);
				ScreenManager.ScreenManager.SetFormLocation(ContTCTrackForm, _parentForm);
				if (ContTCTrackForm.ShowDialog(_parentForm) == DialogResult.OK)
				{
					// Stores the chosen regen mode in PlaylistElemMgr.LastRegenMode before the
					// timecode is resolved.
					PlaylistElemMgr.LastRegenMode = ContTCTrackForm.RegenMode;

					// Priority: an explicit UserTC from the form, then the first element's user TC
					// in, then its LTC in, else TimeCode.Empty. For example, with no UserTC and
					// LTCIN set, the first element's LTC in is used.
					TimeCode UserTC = TimeCode.Empty;

					if (ContTCTrackForm.UserTC != TimeCode.Empty)
					{
						UserTC = ContTCTrackForm.UserTC;
					}
					else if (ContTCTrackForm.USERTCIN && playlistXtAssembly.MainPlaylist.PlaylistItem.PlaylistElems.Count > 0)
					{
                        // The element count is checked in the condition above, so an empty
                        // playlist falls through to TimeCode.Empty.
                        UserTC = playlistXtAssembly.MainPlaylist.PlaylistItem.PlaylistElems[0].Value.VideoTCInUSR.Value;
					}
					else if (ContTCTrackForm.LTCIN && playlistXtAssembly.MainPlaylist.PlaylistItem.PlaylistElems.Count > 0)
					{
                        UserTC = playlistXtAssembly.MainPlaylist.PlaylistItem.PlaylistElems[0].Value.VideoTCInLTC.Value;
					}

					byte RegenMode = ContTCTrackForm.RegenMode;

                    // Applied only after OK; on cancel nothing is changed.
                    playlistXtAssembly.SetContinuousTrack(RegenMode, UserTC);
				}
			}
			catch (Exception e)
			{
				// Any exception, including one while linking, is only logged.
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// Cleanup has its own try so that a failure is logged and does not escape.
				try
				{
					if (ContTCTrackForm != null)
					{
						ContTCTrackForm.Dispose();
						ContTCTrackForm = null;
					}
					// Unlink and Destroy run here on every path, including cancel.
					if (playlistXtAssembly != null)
					{
						playlistXtAssembly.Unlink();
						playlistXtAssembly.Destroy();
						playlistXtAssembly = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}  
        }
        #endregion

        #region FILL & KEY
        /// <summary>
        /// Pairs the key playlist with each fill playlist. The first pass checks every fill and
        /// stops at the first problem. Only if all fills pass does the second pass set types, IDs,
        /// positions and GUIDs, then save and broadcast.
        /// </summary>
        public void SetFillKeyPlaylist(int _PlaylistItemKeyID, List<int> playlistItemFillID)
        {
            // RemoteDb is created in the try block and destroyed in the finally block; the reader
            // is closed there if it was set.
            CIpRemoteDb.CIpRemoteDb RemoteDb = null;
            SqlDataReader RemoteDbReader = null;

            IpdDataObject.Version currentUniTeamDBVersion = new IpdDataObject.Version(1, 1, 1);
            bool bTransaction = false;
            int iLevel = 3;
            // Used here only for the BroadcastPLUpdated calls and disposed in the finally block.
            CAVSP.CAVSP ClientNotify = new CAVSP.CAVSP(currentUniTeamDBVersion, bTransaction, (byte)iLevel, new int[] { 1, 4, 6 });

            // Cleared by any failed check and gates both passes.
            bool bCanRun = true;
            // Holds the fill type of the previous fill, so every fill in the list must have the
            // same type.
            FillAndKeyType iFillAndKeyType = FillAndKeyType.None;

            // Check Clip list

            try
            {
                // Created with this method's name and the log type.
                RemoteDb = new CIpRemoteDb.CIpRemoteDb("SetFillKeyPlaylist", m_LogType);

                // Key
                Playlist KeyPlaylist = new Playlist();
                // Loads the key's playlist item, then uses its PlaylistID to load the Playlist row
                // that holds the fill/key fields.
                PlaylistItem KeyPlaylistItem = new PlaylistItem();
                KeyPlaylistItem.ID.Value = _PlaylistItemKeyID;
                KeyPlaylistItem.LoadFromDB(false);
                KeyPlaylist.ID.Value = KeyPlaylistItem.PlaylistID.Value;
                KeyPlaylist.LoadFromDB(false);

                // Security
                if (playlistItemFillID.Count > 1 && KeyPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Fill)
                {
                    // A key already typed Fill may take only one playlist, so a list of several is
                    // refused before any per-fill check.
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED"), JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    bCanRun = false;
                }
                if (bCanRun)
                {
                    // Loads each fill and stops at the first failed check; each failure either
                    // shows a message or adds an error.
                    foreach (int iFillID in playlistItemFillID)
                    {
                        Playlist FillPlaylist = new Playlist();
                        PlaylistItem FillPlaylistItem = new PlaylistItem();
                        FillPlaylistItem.ID.Value = iFillID;
                        FillPlaylistItem.LoadFromDB(false);
                        FillPlaylist.ID.Value = FillPlaylistItem.PlaylistID.Value;
                        FillPlaylist.LoadFromDB(false);

                        // FIRST ITEMS CHECK
                        if (iFillAndKeyType != FillAndKeyType.None && (int)iFillAndKeyType != FillPlaylist.FillKeyType.Value)
                        {
                            // Example: if the first fill is Key and the second is None, the types
                            // differ and the run stops.
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED"), JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            bCanRun = false;
                            break;
                        }
                        // Records this fill's type for comparison with the next fill.
                        iFillAndKeyType = (FillAndKeyType)FillPlaylist.FillKeyType.Value;

                        //check fillkeytype association error
                        if (KeyPlaylist.FillKeyType.Value == FillPlaylist.FillKeyType.Value && KeyPlaylist.FillKeyType.Value != (byte)FillAndKeyType.None)
                        {
                            // A key and a fill of the same non-None type cannot be paired; the
                            // error names which type clashed.
                            if (KeyPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Fill)
                                CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANNOTASSOCIATEDFILLWITHFILL");
                            else if (KeyPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Key)
                                CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANNOTASSOCIATEDKEYWITHKEY");
                            bCanRun = false;
                            break;
                        }

                        //check if clip fill has already been associated
                        if (!FillPlaylist.FillKeyID.IsNull && FillPlaylist.FillKeyID.Value > 0)
                        {
                            // A fill that already has a positive FillKeyID belongs to another
                            // group and is refused.
                            CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLFILLKEYALREADYASSOCIATED");
                            bCanRun = false;
                            break;
                        }
                        if (bCanRun)
                        {
                            // A key typed Fill that already has a FillKeyID is refused.
                            if (KeyPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Fill && !KeyPlaylist.FillKeyID.IsNull)
                            {
                                CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLFILLKEYALREADYASSOCIATED");
                                bCanRun = false;
                                break;
                            }

                            // The user must be allowed to update the key playlist; the message
                            // names it.
                            if (!CUserManager.UserManager.CanI(PLAYLIST.CAN_UPDATE_PLAYLIST, KeyPlaylistItem.ID.Value))
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED_TO_UPDATE_CLIP").Replace("%1", KeyPlaylistItem.Name.Value), JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                bCanRun = false;
                                break;
                            }

                            // The user must also be allowed to update each fill; the message names
                            // the fill.
                            if (!CUserManager.UserManager.CanI(PLAYLIST.CAN_UPDATE_PLAYLIST, FillPlaylistItem.ID.Value))
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED_TO_UPDATE_CLIP").Replace("%1", FillPlaylistItem.Name.Value), JallaDex.JallaDex.RsxMgr.GetString("NOTALLOWED_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                bCanRun = false;
                                break;
                            }
                        }
                    }
                }
                // Compatibility Check
                if (bCanRun)
                {
                    // Second pass: reloads each fill from the database and writes the association.
                    // KeyPlaylist stays in memory, so the changes made for one fill carry over to
                    // the next.
                    foreach (int iFillID in playlistItemFillID)
                    {
                        Playlist FillPlaylist = new Playlist();
                        PlaylistItem FillPlaylistItem = new PlaylistItem();
                        FillPlaylistItem.ID.Value = iFillID;
                        FillPlaylistItem.LoadFromDB(false);
                        FillPlaylist.ID.Value = FillPlaylistItem.PlaylistID.Value;
                        FillPlaylist.LoadFromDB(false);

                        // Type table: a None key takes the opposite of the fill's type, or becomes
                        // Key with a Fill fill when both are None. A Key key turns a None fill
                        // into Fill. A Fill key turns a None fill into Key.
                        if (KeyPlaylist.FillKeyType.Value == (byte)FillAndKeyType.None)
                        {
                            if (FillPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Fill)
                                KeyPlaylist.FillKeyType.Value = (byte)FillAndKeyType.Key;
                            else if (FillPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Key)
                                KeyPlaylist.FillKeyType.Value = (byte)FillAndKeyType.Fill;
                            else
                            {
                                FillPlaylist.FillKeyType.Value = (byte)FillAndKeyType.Fill;
                                KeyPlaylist.FillKeyType.Value = (byte)FillAndKeyType.Key;
                            }
                        }
                        else if (KeyPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Key)
                        {
                            if (FillPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Fill)
                                KeyPlaylist.FillKeyType.Value = (byte)FillAndKeyType.Key;
                            else if (FillPlaylist.FillKeyType.Value == (byte)FillAndKeyType.None)
                                FillPlaylist.FillKeyType.Value = (byte)FillAndKeyType.Fill;
                        }
                        else if (KeyPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Fill)
                            if (FillPlaylist.FillKeyType.Value == (byte)FillAndKeyType.None)
                                FillPlaylist.FillKeyType.Value = (byte)FillAndKeyType.Key;

                        // ASSOCIATION

                        int iDefaultFillKeyId = 0;
                        Guid FillKeyGuid = System.Guid.Empty;

                        byte NextPosForId = 1;

                        // After the first fill, the key holds an ID from the earlier iteration, so
                        // later fills reuse that ID and GUID and ask for the next position.
                        if (KeyPlaylist.FillKeyID.Value > 0) // association and fill or key already exist
                        {
                            iDefaultFillKeyId = KeyPlaylist.FillKeyID.Value;
                            FillKeyGuid = KeyPlaylist.FillKeyGuid.Value;
                            NextPosForId = CPlaylistControler.GetNextPosForFillKeyID(iDefaultFillKeyId);
                        }
                        else // create id and guid
                        {
                            // A new group gets a fresh ID and GUID, and NextPosForId keeps its
                            // default of 1.
                            iDefaultFillKeyId = CPlaylistControler.GetNextFillKeyID();
                            FillKeyGuid = System.Guid.NewGuid();
                        }

                        KeyPlaylist.FillKeyID.Value = iDefaultFillKeyId;
                        KeyPlaylist.FillKeyGuid.Value = FillKeyGuid;

                        // The playlist typed Key always gets position 0, and the other one gets
                        // NextPosForId. Example: a new group with a Key key gives the key 0 and
                        // the fill 1.
                        if (KeyPlaylist.FillKeyType.Value == (byte)FillAndKeyType.Key)
                        {
                            KeyPlaylist.FillKeyPos.Value = 0;
                            FillPlaylist.FillKeyPos.Value = NextPosForId;
                        }
                        else
                        {
                            KeyPlaylist.FillKeyPos.Value = NextPosForId;
                            FillPlaylist.FillKeyPos.Value = 0;
                        }

                        // The fill joins the same group ID and GUID as the key.
                        FillPlaylist.FillKeyID.Value = iDefaultFillKeyId;
                        FillPlaylist.FillKeyGuid.Value = FillKeyGuid;
                        // Both rows are saved for every fill, so the key is written once per fill.
                        KeyPlaylist.UpdateInDB(true);
                        FillPlaylist.UpdateInDB(true);

                        // Broadcasts an update for both playlist items so that other clients
                        // reload them.
                        ClientNotify.IpClientPlaylistNotify.BroadcastPLUpdated(KeyPlaylistItem.ID.Value, new IpNumOpDB());
                        ClientNotify.IpClientPlaylistNotify.BroadcastPLUpdated(FillPlaylistItem.ID.Value, new IpNumOpDB());

                        // The event is raised only when handlers are attached, once for the key
                        // and once for the fill.
                        if (ePlaylistGangFillKeyStatusChanged != null) // Notify other client
                        {
                            ePlaylistGangFillKeyStatusChanged(KeyPlaylistItem.ID.Value);
                            ePlaylistGangFillKeyStatusChanged(FillPlaylistItem.ID.Value);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception can leave earlier fills already saved and later ones untouched; it
                // is only logged.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // Each resource is released only if it was set, and each variable is then
                    // nulled.
                    if (RemoteDbReader != null)
                    {
                        RemoteDbReader.Close();
                        RemoteDbReader = null;
                    }
                    if (RemoteDb != null)
                    {
                        RemoteDb.Destroy();
                        RemoteDb = null;
                    }
                    // ClientNotify is created before the try block, so it is always non-null here.
                    ClientNotify.Dispose();
                    ClientNotify = null;
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion FILL & KEY
    }
    #endregion
}
