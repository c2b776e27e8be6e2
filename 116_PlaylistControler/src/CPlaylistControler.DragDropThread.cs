/*
 * Handles a drop onto the playlist grid on a worker thread. It unpacks a ThreadDragDropObject and,
 * for an append while the main playlist is busy, hands the whole drop to m_QueueAppend. Otherwise
 * it holds a "DragDrop" pending-operation ticket, works out the group and loop context of the drop
 * point from hightLightTracker, and asks GangManager for the anchor GUID of each playlist. It then
 * sends each dropped object by type to insertion, playlist linking, element moves or channel
 * opening. The finally block ends the ticket and runs queued operations, but only once the
 * append-queue check has been passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using JallaDex;
using RenlaNix;
using TORVOLINMessageBox;
using CIpRemoteCom;
using ControlPanel;
using DragDropManager;
using ErrorManager;
using ZaltaRel;
using IPClipManager;
using IpdConnection;
using IpdContextMenu;
using IpdDataObject;
using LorviDor;
using IpdUtilities;
using KeywordOperations;
using LicenceMgr;
using MacroCommandes;
using MetadataII;
using MetadataUI;
using MonitoringManager;
using PlayerControler;
using QuickFilterManager;
using RemoteManager;
using ScreenManager;
using ShuttlePro;
using StatusPollingII;
using UndoManager;
using UserManager;
using VirtuelPlaylistElemManager;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        /// <summary>
        /// Thread entry point. When parameters is not a ThreadDragDropObject nothing happens and
        /// the finally block does nothing, because responseThreadDragDrop is still true. Exceptions
        /// are logged and never rethrown to the thread.
        /// </summary>
        private void thDragDrop(object parameters)
        {
            // A fresh GUID that ties every undoable operation of this drop into one group. It is
            // replaced by the caller's GUID when one is supplied, so drops that were queued and
            // replayed share a group.
            System.Guid pOperationGroupGuid = System.Guid.NewGuid();
            // IDs of group-begin elements already ungrouped during this drop. UnGroup, ExtendGroup
            // and the later group checks look here so that a group is dissolved at most once per
            // drop.
            List<int> elemTreatedInGrp = new List<int>();
            // Reset on every run so that an earlier drop's answer is not reused; the value carried
            // in the parameters overwrites it below when it differs.
            this.m_ApplyAll = ApplyAll.None;
            System.Windows.Forms.DataGridView.HitTestInfo hittest;
            RenlaNix.CExchangeObjects ddObjects;
            bool recuePlaylist;
            bool toAppendZone;
            System.Windows.Forms.Control parentControl;
            HightLightTracker hightLightTracker;
            // Passed by ref to GetAssetItemIDFromAsset and then on to the insert calls. For Asset
            // and AssetItem objects it keeps its value from one dropped object to the next. For
            // ClipList it is reset for each bin element.
            CIPRemoteConstants.ActionRestoreForElemPlaylist actionRestoreForElemPlaylist=CIPRemoteConstants.ActionRestoreForElemPlaylist.None;
            // Set when the pointer row is the first element of a loop and the next grid row is
            // hidden. The PlaylistItems branch then treats a hook drop as a drop at the end of
            // that loop.
            bool lMustRecuePlAfterPlUpdatedVideoHD = false;
            // Stays true only while the drop may still be handed to the append queue. Once it is
            // false, the finally block ends the DragDrop ticket and runs pending operations, even
            // after an early return.
            bool responseThreadDragDrop = true;
            try
            {
                // Cleared as soon as the worker starts, before any other work.
                this.m_DoDragDropRunning = false;
                if (parameters is ThreadDragDropObject)
                {
                    // Every field is copied into locals once; the rest of the method reads only
                    // these locals.
                    ddObjects = ((ThreadDragDropObject)parameters).m_ddObjects;
                    recuePlaylist = ((ThreadDragDropObject)parameters).m_recuePlaylist;
                    toAppendZone = ((ThreadDragDropObject)parameters).m_toAppendZone;
                    hittest = ((ThreadDragDropObject)parameters).m_hitest;
                    hightLightTracker = ((ThreadDragDropObject)parameters).m_hightLightTracker;
                    parentControl = ((ThreadDragDropObject)parameters).m_ParentControl;
                    // A non-empty GUID from the caller wins over the one generated above.
                    if( ((ThreadDragDropObject)parameters).m_OperationGroupGuid != System.Guid.Empty)
                    {
                        pOperationGroupGuid = ((ThreadDragDropObject)parameters).m_OperationGroupGuid;
                    }
                    // Takes on the caller's apply-all choice; this shared field is then forwarded
                    // when single timelines are re-queued.
                    if (((ThreadDragDropObject)parameters).m_applyAll != this.m_ApplyAll)
                    {
                        this.m_ApplyAll = ((ThreadDragDropObject)parameters).m_applyAll;
                    }

                    // RowIndex -1 means the drop was below the last row or outside the rows;
                    // toAppendZone marks an explicit append target. Both are appends.
                    if ((hittest.RowIndex == -1) || toAppendZone)
                    {

                        // When an append arrives while the main playlist has an operation running,
                        // the whole drop is queued with an empty GUID and ApplyAll.None. The
                        // append-queue event is signalled so the queue consumer can pick it up
                        // later. The return leaves responseThreadDragDrop true, so no ticket
                        // handling happens.
                        if ((this.m_PlaylistsXT.MainPlaylist != null) &&
                            (this.m_PlaylistsXT.MainPlaylist.OperationInProgress))
                        {
                            // The main playlist's item ID is stored with the request so the replay
                            // targets the same playlist.
                            this.m_QueueAppend.Enqueue(new AppendElementParameters(ddObjects, hittest,
                                                                                recuePlaylist, toAppendZone,
                                                                                this.m_PlaylistsXT.MainPlaylist.
                                                                                    PlaylistItem.ID.Value,
                                                                                System.Guid.Empty, ApplyAll.None));
                            this.m_ManualResetEventAppendQueue.Set();
                            return;
                        }
                    }
                    // From here on the finally block always calls TreatOperationSucceed and
                    // ExecutePendingOperations.
                    responseThreadDragDrop = false;
                    // The ticket uses uint.MaxValue as its ID, matching
                    // TreatOperationSucceed(uint.MaxValue) in the finally block. A recue drop does
                    // not take the ticket, but the finally block still signals success when a main
                    // playlist exists.
                    if (this.m_PlaylistsXT.MainPlaylist != null && !recuePlaylist)
                    {
                        //On provoque un changement d'etat. On bloque toutes les op entre le moment d'aller chercher les infos de fill&key et drag&drop
                        //sinon le fill&key peut changer entre les deux et drag&drop aurait mis le FK vient de changer sur un fill&key non teste.
                        this.m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "DragDrop");
                    }
                    // Only a placeholder; it is replaced by the dropped objects before the
                    // dispatch loop.
                    RenlaNix.CExchangeObjects cloned = new RenlaNix.CExchangeObjects(parentControl);
                    // ID of the group the new elements must join; 0 means no group. It is taken
                    // from the pointer row or from the row at the insert position.
                    int idToLink = 0;
                    // True when the drop point lies inside a loop. The PlaylistItems branch may
                    // clear it again for hook drops at loop edges.
                    bool inLoop = false;
                    // GUID of the target group; only InsertPlayList receives it.
                    System.Guid groupGuid = System.Guid.Empty;
                    // ID of the element at the insertion index, or -1 for the end of the list. It
                    // moves to the next element when that element is a group begin being
                    // dissolved.
                    int idToLinkElem;
                    // Maps a playlist ID to the GUID of the element that marks the insertion point
                    // in that playlist. The same-playlist check reads the entry for
                    // m_PlaylistItem.ID.
                    Dictionary<int, System.Guid> newPlaylistElemGuid = new Dictionary<int, Guid>();
                    // Loop ID and run count found at the drop point; they are passed to the insert
                    // and move calls so the new elements join that loop.
                    int nIDLoopToExpand = 0;
                    ushort nNewNbLoop = 0;

                    // An empty drop skips all work, but the ticket is still released in finally.
                    if (ddObjects.Count > 0)
                    {
                        // Bringing the parent form forward is queued through DoBeginInvoke rather
                        // than called from this worker thread. A failure here is only logged and
                        // does not stop the drop.
                        try
                        {
                            if (this.m_View.ParentForm != null)
                            {
                                StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_View.ParentForm.Activate));
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, ex);
                        }

                        // Starts at the highlighted insert position and may become
                        // PlaylistElem.Count for an append at the end.
                        int index = hightLightTracker.InsertToPosition;

                        // Group and loop context is only worked out for content drops; Channel
                        // objects skip it. The type of the first dropped object decides for all of
                        // them.
                        if (PlaylistItem != null)
                        {
                            if ((ddObjects[0].Type == ExchangeObjectType.Asset) ||
                                (ddObjects[0].Type == ExchangeObjectType.AssetItem) ||
                                (ddObjects[0].Type == ExchangeObjectType.Timeline) ||
                                (ddObjects[0].Type == ExchangeObjectType.ClipList) ||
                                (ddObjects[0].Type == ExchangeObjectType.PlaylistItems))

                            {
                                // Only a drop on a real row has a context. The pointer row's group
                                // wins; otherwise the group of the row at the insert position is
                                // used if that index is inside the list. Example: pointer on
                                // ungrouped row 4 and insert at row 5, which is in group 12, gives
                                // idToLink 12.
                                if (hittest.RowIndex != -1)
                                {
                                    //Probleme:
                                    //- l'appui est sur un groupe, pointerPosition-> first of group
                                    if (PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.IsInGroupID.Value > 0)
                                    {
                                        // The group ID and GUID are both taken from the same
                                        // element so they stay consistent.
                                        idToLink = PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.IsInGroupID.Value;
                                        groupGuid = PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.IsInGroupGuid.Value;
                                    }
                                    else if (((hightLightTracker.InsertToPosition) < PlaylistItem.PlaylistElems.Count) &&
                                        PlaylistItem.PlaylistElems[hightLightTracker.InsertToPosition].Value.IsInGroupID.Value>0)
                                    {
                                        idToLink = PlaylistItem.PlaylistElems[hightLightTracker.InsertToPosition].Value.IsInGroupID.Value;
                                        groupGuid = PlaylistItem.PlaylistElems[hightLightTracker.InsertToPosition].Value.IsInGroupGuid.Value;
                                    }
                                    // A pointer row inside a loop puts the drop into that loop and
                                    // copies its loop ID and run count.
                                    if (PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.IDLoop.Value > 0)
                                    {
                                        inLoop = true;
                                        nIDLoopToExpand = (int)PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.IDLoop.Value;
                                        nNewNbLoop = PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.NbRunLoop.Value;
                                        // The bound check keeps the next-row lookup inside the
                                        // list.
                                        if (PlaylistItem.PlaylistElems.Count > (hightLightTracker.PointerPosition + 1) && PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.IsFirstElemOfLoop.Value)
                                        {
                                            // Visible is the DataGridView row's own visibility
                                            // flag, so this detects a loop whose following rows
                                            // are hidden.
                                            if (this.m_View != null && !(this.m_View.ClipListDataGrid.Rows[(hightLightTracker.PointerPosition + 1)].Visible))
                                            {
                                                lMustRecuePlAfterPlUpdatedVideoHD = true;
                                            }
                                        }
                                    }
                                    //Jump avant une nested loop (sauf si on est à la fin de la loop), on insère dans la loop
                                    else if (PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.GroupBegin &&
                                        (PlaylistItem.PlaylistElems.Count > (hightLightTracker.PointerPosition + 1)))
                                    {
                                        // When the row just before the insert position closes a
                                        // loop, the drop lands after that loop, not inside it.
                                        if ((hightLightTracker.InsertToPosition > 0) && PlaylistItem.PlaylistElems[(hightLightTracker.InsertToPosition - 1)].Value.IsLastElemOfLoop.Value)
                                        {
                                            inLoop = false;
                                        }
                                        else
                                        {
                                            // Displayed reports whether the row is currently on
                                            // screen. When the row after the group begin is off
                                            // screen the scan starts right after the group begin;
                                            // otherwise it starts at the insert position.
                                            if ((this.m_View != null) && !(this.m_View.ClipListDataGrid.Rows[(hightLightTracker.PointerPosition + 1)].Displayed))
                                            {
                                                // Looks for a looped Sequence that belongs to this
                                                // group. Its loop ID and run count become the drop's
                                                // loop context.
                                                for (int i = hightLightTracker.PointerPosition + 1; i < PlaylistItem.PlaylistElems.Count; i++)
                                                {
                                                    // Membership is tested by comparing IsInGroupID with
                                                    // the group begin's own ID.
                                                    if (PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Sequence && PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 && PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value == PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.ID.Value)
                                                    {
                                                        inLoop = true;
                                                        nIDLoopToExpand = (int)PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                                        nNewNbLoop = PlaylistItem.PlaylistElems[i].Value.NbRunLoop.Value;
                                                        break;
                                                    }
                                                    else if (PlaylistItem.PlaylistElems[i].Value.IDLoop.Value <= 0)
                                                    {
                                                        // The first element without a loop ends the scan, so
                                                        // only the looped run right after the start point is
                                                        // examined.
                                                        break;
                                                    }
                                                }
                                            }                                                
                                            else
                                            {                                          
                                               // Same test as the scan above, but starting from the
                                               // insert position because the rows after the group
                                               // begin are on screen.
                                               for (int i = hightLightTracker.InsertToPosition; i < PlaylistItem.PlaylistElems.Count; i++)
                                               {
                                                   if (PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Sequence && PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 && PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value == PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.ID.Value)
                                                   {
                                                       inLoop = true;
                                                       nIDLoopToExpand = (int)PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                                       nNewNbLoop = PlaylistItem.PlaylistElems[i].Value.NbRunLoop.Value;
                                                       break;

                                                   }
                                                   else if (PlaylistItem.PlaylistElems[i].Value.IDLoop.Value <= 0)
                                                   {
                                                       // As above, an element with no loop ends the search
                                                       // without setting inLoop.
                                                       break;
                                                   }
                                               }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        //Insertion a la fin de la liste

                        if ((hittest.RowIndex == -1) && (hittest.ColumnIndex == -1) && (this.PlaylistElem != null) &&
                            (this.PlaylistElem.Count > 0))
                        {
                            // A drop outside every cell, with both indexes -1, onto a non-empty
                            // list targets the end. On an empty list index keeps InsertToPosition.
                            index = this.PlaylistElem.Count;
                        }

                        // An index inside the list anchors on that element's ID and GUID. Any
                        // other index, such as Count for an append, gives -1 and an empty GUID to
                        // GangManager.
                        if ((index > -1) && (index < this.PlaylistElem.Count))
                        {
                            // The anchor element's ID is used later to detect when the anchor
                            // itself is a group being dissolved.
                            idToLinkElem = this.PlaylistElem[index].Value.ID.Value;
                            newPlaylistElemGuid = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem,
                                                                                                 index,
                                                                                                 this.PlaylistElem[index].Value.
                                                                                                     ElemGuid.Value);
                        }
                        else
                        {
                            // -1 stands for "no element after the insertion point".
                            idToLinkElem = -1;
                            newPlaylistElemGuid =
                                GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, index,
                                                                               System.Guid.Empty);
                        }
                        // The dispatch loop works directly on the dropped collection.
                        cloned = ddObjects;

                        // Tells the linked playlists how many dropped objects to expect. The
                        // PlaylistItems branch may raise this when one object carries several
                        // elements.
                        this.m_PlaylistsXT.SetNbElemToUpdateLinkedPlaylistXT(cloned.Count);
                        // Reset to null after each step by the for-loop's increment clause.
                        RenlaNix.CExchangeObject ddObject = null;
                        // Allows the "no hi-res content" message at most once per drop; it is set
                        // to false after the first display.
                        bool enableHiResPrompt = true;
                        // Set through ref by GetAssetItemIDFromAsset. A result of 0 with this flag
                        // set aborts the whole drop.
                        bool CancelHiResPrompt = false;
                        
                        
                        // A break inside a case only leaves the switch, so the loop moves on to
                        // the next object. A return ends the whole drop; continue skips to the
                        // next object directly.
                        for (int i = 0; i < cloned.Count; i++, ddObject = null)
                        {
                            ddObject = cloned[i];
                            // Each object is handled by its own type, whatever the type of the
                            // first object was.
                            switch (ddObject.Type)
                            {

                                // Timeline objects are either deferred or loaded or inserted as
                                // playlists.
                                case RenlaNix.ExchangeObjectType.Timeline:
                                    // When several timelines are dropped and the main playlist
                                    // becomes busy, each one after the first is queued on its own.
                                    // It carries this drop's group GUID and apply-all choice, so
                                    // it is replayed as part of the same operation group.
                                    if ((this.m_View != null) && (cloned.Count > 1) && (i > 0) &&
                                        (this.m_PlaylistsXT.MainPlaylist != null) &&
                                        (this.m_PlaylistsXT.MainPlaylist.OperationInProgress))
                                    {
                                        // A one-object collection is built so the queue replays
                                        // only this timeline.
                                        RenlaNix.CExchangeObjects newCloned = new CExchangeObjects(this.m_View.ParentForm);
                                        newCloned.Add(ddObject);
                                        this.m_QueueAppend.Enqueue(new AppendElementParameters(newCloned, hittest,
                                                                                            recuePlaylist,
                                                                                            toAppendZone,
                                                                                            this.m_PlaylistsXT.
                                                                                                MainPlaylist.
                                                                                                PlaylistItem.ID.Value,
                                                                                            pOperationGroupGuid,
                                                                                            this.m_ApplyAll));
                                        // Wakes the append-queue consumer for each re-queued
                                        // timeline.
                                        this.m_ManualResetEventAppendQueue.Set();

                                    }
                                    else
                                    {
                                        //Ajout dans playlist
                                        if (IsTimeLine(ddObject.PrimaryKey))
                                        {
                                            // An object that IsTimeLine reports as a timeline
                                            // cannot be loaded. The error is reported against the
                                            // parent control and the object is skipped.
                                            ErrorManager.CErrorManager.ErrorManager.AddError(parentControl,
                                                                                             "PLAYLIST_ERROR_CANTLOADTIMELINE");
                                            break;
                                        }

                                        // The primary key is the playlist item to load or insert;
                                        // -1 means there is nothing to load.
                                        int asPK = ddObject.PrimaryKey;

                                        //Did we LOAD the PL?
                                        if (asPK == -1)
                                        {
                                            break;
                                        }
                                        //On ajoute une playlist par dessus une autre
                                        if (recuePlaylist)
                                        {
                                            // Recue mode loads the dropped playlist item from the
                                            // database to read its playlist and its serial number.
                                            IpdDataObject.PlaylistItem pIpdItem = new PlaylistItem();
                                            pIpdItem.ID.Value = asPK;
                                            // The false argument is passed as is; the loaded ID,
                                            // PlaylistID and LsmSerialNum are read below.
                                            pIpdItem.LoadFromDB(false);

                                            //Preload operation
                                            if (this.m_PlayerControler != null &&
                                                this.m_PlayerControler.CurrentChannelInfo != null &&
                                                this.m_PlayerControler.CurrentChannelInfo.LsmSerialNumber > 0)
                                            {
                                                // The parent playlist is loaded only to read its
                                                // fill-and-key type for the preload check.
                                                IpdDataObject.Playlist plVerif = new IpdDataObject.Playlist();
                                                plVerif.ID.Value = pIpdItem.PlaylistID.Value;
                                                plVerif.LoadFromDB(false);

                                                // Replacing this playlist with a different item
                                                // requires a compatible fill-and-key type with the
                                                // current channel. Otherwise the whole drop stops
                                                // here, and the finally block still releases pending
                                                // operations.
                                                if (asPK != this.m_PlaylistItem.ID.Value &&
                                               verifyPreloadInFillAndKey((CIPRemoteConstants.FillAndKeyType)plVerif.FillKeyType.Value,
                                                                         (CIPRemoteConstants.FillAndKeyType)
                                                                         this.m_PlayerControler.CurrentChannelInfo.
                                                                             FillKeyType) == false)
                                                {
                                                    // This return also drops every object still waiting
                                                    // in the collection.
                                                    return;
                                                }

                                                //insert playlist que on n'est pas linkem ( pas opené) mais un channel connected
                                                if ((pIpdItem.LsmSerialNum.Value <= 0) ||
                                                                     (pIpdItem.LsmSerialNum.Value !=
                                                                      this.m_PlayerControler.CurrentChannelInfo.
                                                                          LsmSerialNumber))
                                                {
                                                    // An item that is not bound to the connected
                                                    // channel, either because its serial is not set or
                                                    // because it differs, needs PLAYLIST.EDIT. Without
                                                    // that right the error is shown and the whole drop
                                                    // ends.
                                                    if (this.UserManager.CanI(global::UserManager.PLAYLIST.EDIT, -1) == false)
                                                    {
                                                        ErrorManager.CErrorManager.ErrorManager.AddError(
                                                            parentControl, "GENERAL_ERROR_NOTALLOWED");
                                                        return;
                                                    }
                                                }
                                            }
                                            
                                            // By default the playlist is recued after it has been
                                            // updated. The flags are set before LinkToPlaylist, so
                                            // they are already in place when the link has an
                                            // effect.
                                            this.m_MustRecuePlAfterPlUpdated = true;
                                            this.m_MustRecuePlAfterMakeOnline = false;
                                            // The make-online recue is chosen only when the link
                                            // succeeds, the player is linked to PGM, it is not the
                                            // lo-res player, and the item is not already bound to
                                            // this channel's serial. In every other case the
                                            // update recue set above stays.
                                            if (!LinkToPlaylist(asPK, true, recue, parentControl) || !m_PlayerControler.IsLinkedToPGM || m_PlayerControler.IsLoResPlayer ||
                                                    (pIpdItem.LsmSerialNum.Value > 0 && pIpdItem.LsmSerialNum.Value == m_PlayerControler.CurrentChannelInfo.LsmSerialNumber) )
                                            {
                                                // The loop continues with the next object and the
                                                // update recue stays chosen.
                                                continue;
                                            }
                                            // The two flags are swapped so that exactly one recue
                                            // path is armed.
                                            m_MustRecuePlAfterMakeOnline = true;
                                            m_MustRecuePlAfterPlUpdated = false;
                                        }
                                        else
                                        {
                                            // Without recue, a linked controller inserts the
                                            // dropped playlist's elements at the anchor. An
                                            // unlinked one links to the dropped playlist instead.
                                            if (IsLinkedToPlaylist)
                                            {
                                                // A lock or rights failure skips only this object;
                                                // the failure is reported by VerifyLockAndRight
                                                // through its true argument.
                                                if (this.VerifyLockAndRight(true) == false)
                                                {
                                                    break;
                                                }

                                                // Dropping an empty playlist inserts nothing.
                                                if (IsPlaylistEmpty(asPK))
                                                {
                                                    break;
                                                }
                                                // The last argument tells InsertPlayList whether
                                                // this is one of several dropped objects.
                                                InsertPlayList(asPK, newPlaylistElemGuid, groupGuid, pOperationGroupGuid, nIDLoopToExpand, nNewNbLoop, (cloned.Count > 1));
                                            }
                                            else
                                            {
                                                // Not linked yet: the dropped item is loaded to
                                                // compare its serial with the connected channel
                                                // before linking to it.
                                                IpdDataObject.PlaylistItem pIpdItem = new PlaylistItem();
                                                pIpdItem.ID.Value = asPK;
                                                pIpdItem.LoadFromDB(false);
                                                //Preload operation
                                                if (this.m_PlayerControler != null &&
                                                    this.m_PlayerControler.CurrentChannelInfo != null &&
                                                    this.m_PlayerControler.CurrentChannelInfo.LsmSerialNumber > 0)
                                                {

                                                    //insert playlist que on n'est pas linkem ( pas opené) mais un channel connected
                                                    if ((pIpdItem.LsmSerialNum.Value <= 0) ||
                                                                         (pIpdItem.LsmSerialNum.Value !=
                                                                          this.m_PlayerControler.CurrentChannelInfo.
                                                                              LsmSerialNumber))
                                                    {
                                                        // Same edit-right rule as in recue mode, but without
                                                        // the fill-and-key check.
                                                        if (
                                                            this.UserManager.CanI(global::UserManager.PLAYLIST.EDIT, -1) ==
                                                            false)
                                                        {
                                                            ErrorManager.CErrorManager.ErrorManager.AddError(
                                                                parentControl, "GENERAL_ERROR_NOTALLOWED");
                                                            return;
                                                        }
                                                    }
                                                }
                                                // A failed link, or a player not linked to PGM,
                                                // skips to the next object without arming any recue
                                                // flag.
                                                if (!LinkToPlaylist(asPK, true, recue) || !m_PlayerControler.IsLinkedToPGM)
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    // On a full-resolution player, an item not yet bound
                                                    // to this channel is recued after make-online. Every
                                                    // other successful link is recued after update.
                                                    // These flags are set without clearing the other
                                                    // one.
                                                    if (!m_PlayerControler.IsLoResPlayer)
                                                    {
                                                        if ((pIpdItem.LsmSerialNum.Value <= 0) ||
                                                    (pIpdItem.LsmSerialNum.Value !=
                                                     this.m_PlayerControler.CurrentChannelInfo.LsmSerialNumber))
                                                        {
                                                            // Only m_MustRecuePlAfterMakeOnline is set here;
                                                            // m_MustRecuePlAfterPlUpdated keeps its earlier
                                                            // value.
                                                            this.m_MustRecuePlAfterMakeOnline = true;
                                                            break;
                                                        }
                                                    }                                                        
                                                        // Reached by the lo-res player and by items already
                                                        // bound to this channel.
                                                        this.m_MustRecuePlAfterPlUpdated = true;
                                                        break;
                                                    
                                                    
                                                }
                                                
                                            }
                                        }

                                    }

                                    // Ends the Timeline case for the paths that did not leave
                                    // earlier.
                                    break;

                                // An asset is resolved to the asset item suited to this playlist,
                                // possibly after a hi-res prompt, and inserted with the drop's
                                // group and loop context.
                                case RenlaNix.ExchangeObjectType.Asset:

                                    // A lock or rights failure reports
                                    // PLAYLIST_ERROR_CANTINSERTCLIP and skips this object.
                                    if (this.VerifyLockAndRight(true, "PLAYLIST_ERROR_CANTINSERTCLIP") == false)
                                    {
                                        break;
                                    }                                        
                                    // The multi-drop flag and the shared prompt flags let
                                    // GetAssetItemIDFromAsset adapt its prompt to the rest of the
                                    // drop.
                                    int lAssetFirstAssetChild = GetAssetItemIDFromAsset(ddObject.PrimaryKey, this.PlaylistItem, ref actionRestoreForElemPlaylist, parentControl, ref CancelHiResPrompt, (cloned.Count > 1), ref enableHiResPrompt);
                                    // Positive results are inserted. 0 with the cancel flag set
                                    // ends the whole drop. Any other result skips this object
                                    // silently.
                                    if (lAssetFirstAssetChild > 0)
                                    {
                                        // actionRestoreForElemPlaylist carries whatever
                                        // GetAssetItemIDFromAsset set through ref.
                                        InsertAssetItem(lAssetFirstAssetChild, newPlaylistElemGuid, idToLink, inLoop, nIDLoopToExpand, pOperationGroupGuid, actionRestoreForElemPlaylist);

                                    }
                                    else if (lAssetFirstAssetChild == 0 && CancelHiResPrompt == true)
                                    {                                            
                                        // The prompt was cancelled: the remaining objects are not
                                        // processed, and finally still releases the ticket.
                                        return;
                                    }                                        
                                    break;
                                // An asset item arrives either as a full playlist element, which
                                // keeps its trims, or as a bare key, which is handled like an
                                // asset.
                                case RenlaNix.ExchangeObjectType.AssetItem:

                                    // Same lock and rights rule as for assets.
                                    if (this.VerifyLockAndRight(true, "PLAYLIST_ERROR_CANTINSERTCLIP") == false)
                                    {
                                        break;
                                    }                                       

                                    // Elements dragged with their playlist data are re-inserted as
                                    // copies.
                                    if ((ddObject.PlayListItem_item != null) && (ddObject.PlayListItem_item is IpdDataObject.PlaylistCtrlPlaylistElem))
                                    {
                                        IpdDataObject.PlaylistCtrlPlaylistElem plelem = (PlaylistCtrlPlaylistElem)ddObject.PlayListItem_item;
                                        // A new GUID keeps the copy distinct from its source
                                        // element.
                                        plelem.ElemGuid.Value = System.Guid.NewGuid();
                                        // The item is mapped to its asset and back, so the
                                        // playlist may get a different item of the same asset.
                                        int pkassetId = GetAssetIDFromAssetItemID(ddObject.PrimaryKey);
                                        int lAssetId = GetAssetItemIDFromAsset(pkassetId, this.PlaylistItem, ref actionRestoreForElemPlaylist, parentControl, ref CancelHiResPrompt, (cloned.Count > 1), ref enableHiResPrompt);
                                        // The element is skipped when no item was found, or when
                                        // video-in or audio-in timecode is missing while video-in
                                        // or video-out is set. Example: video-in set, audio-in
                                        // null gives a skip; all three null does not.
                                        if ((lAssetId <= 0) || ((plelem.VideoTCInPrimary.IsNull || plelem.AudioTCInPrimary.IsNull) && (!plelem.VideoTCInPrimary.IsNull || !plelem.VideoTCOutPrimary.IsNull)))
                                        {
                                            break;
                                        }
                                        // When the chosen item differs from the dragged one, the
                                        // element is rebuilt for the new item before insertion.
                                        if (plelem.AssetItemID.Value != lAssetId)
                                        {
                                            GetCorrespondingElem(plelem, lAssetId, true);
                                        }
                                        //désormais, timelines ont les bons instructions trim et able to import... pas besoin de check ici
                                        InsertElemPlaylist(plelem, newPlaylistElemGuid, idToLink, inLoop, nIDLoopToExpand, pOperationGroupGuid, false, actionRestoreForElemPlaylist);
                                        // Leaves the case so the bare-key path below is not also
                                        // run.
                                        break;
                                    }
                                    // Bare key: resolved like an asset and inserted as a new
                                    // element.
                                    int pkassetId2 = GetAssetIDFromAssetItemID(ddObject.PrimaryKey);
                                    int lAssetId2 = GetAssetItemIDFromAsset(pkassetId2, this.PlaylistItem, ref actionRestoreForElemPlaylist, parentControl, ref CancelHiResPrompt, (cloned.Count > 1), ref enableHiResPrompt);
                                    // Positive results are inserted; 0 with cancel ends the drop;
                                    // -1 may show the no-hi-res message.
                                    if (lAssetId2 > 0)
                                    {
                                        InsertAssetItem(lAssetId2, newPlaylistElemGuid, idToLink, inLoop, nIDLoopToExpand, pOperationGroupGuid, actionRestoreForElemPlaylist);

                                    }
                                    else if (lAssetId2 == 0 && CancelHiResPrompt == true)
                                    {                                            
                                        // A cancelled hi-res prompt ends the whole drop, as in the
                                        // Asset case.
                                        return;
                                    }
                                    else if (enableHiResPrompt && lAssetId2 == -1) 
                                    {
                                        // Shown only for the first item of the drop that has no
                                        // hi-res content. Later misses are skipped silently.
                                        TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(parentControl, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NOHIRESCONTENTFOUND"), JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NOHIRESCONTENTFOUNDTITLE")); 
                                        // Disables the message for the rest of this drop.
                                        enableHiResPrompt = false;                                            
                                    }
                                    

                                    // Other results, such as 0 without cancel, skip the object
                                    // with no message.
                                    break;
                                // Playlist elements are either copied from another playlist or the
                                // append zone, or moved within this playlist. Group and loop
                                // membership is reconciled first.
                                case RenlaNix.ExchangeObjectType.PlaylistItems:
                                    // The move message is the one shown when VerifyLockAndRight
                                    // fails.
                                    string messageLoadError = "PLAYLIST_ERROR_CANTMOVECLIP"; //action= move
                                    // Set when the user refuses to flatten nested loops; the case
                                    // then ends without changes.
                                    bool foundloadedElem = false;

                                    if (this.VerifyLockAndRight(true, messageLoadError) ==
                                        false)
                                    {
                                        break;
                                    }

                                    List<PlaylistCtrlPlaylistElem> items = new List<PlaylistCtrlPlaylistElem>();
                                    // The payload is either a list of elements or a single
                                    // element. Casting a list that is not a
                                    // List<PlaylistCtrlPlaylistElem> throws InvalidCastException,
                                    // which the outer catch logs.
                                    if (ddObject.PlayListItem_item is System.Collections.IList)
                                    {
                                        items = (List < PlaylistCtrlPlaylistElem >) ddObject.PlayListItem_item;

                                    }
                                    else
                                    {
                                        // A single element is wrapped so the rest of the case
                                        // always works on a list.
                                        items.Add((PlaylistCtrlPlaylistElem)ddObject.PlayListItem_item);
                                    }
                                    // Elements from another playlist dropped into a loop cannot
                                    // keep their own loop membership.
                                    if (inLoop && (((items[0]).PlaylistItemID.Value!=PlaylistItem.ID.Value)))
                                    {
                                        // The nested-loop question is asked at most once for this
                                        // object.
                                        bool nestedLoopPromptShown = false;
                                        foreach (PlaylistCtrlPlaylistElem item in items)
                                        {                                                
                                            // Only looped elements are affected; the others pass
                                            // through unchanged.
                                            if (item.IDLoop.Value > 0)
                                            {                                                    
                                                    if (nestedLoopPromptShown==false)
                                                    {
                                                        nestedLoopPromptShown = true;
                                                        // The dialog runs through Invoke on FormMatrix, so
                                                        // this thread waits for the answer.
                                                        MyDialogResult nestedLoopResult =
                                                            (MyDialogResult)
                                                            ((Form)StaticMatrixFunction.FormMatrix).Invoke(
                                                                new DelegateMyDRBool(I_ShowNestedLoopWindow),
                                                                new object[] {false});
                                                        // OK or YesToAll strips the loop from this element
                                                        // and, without asking again, from every later looped
                                                        // element.
                                                        if (nestedLoopResult == MyDialogResult.OK ||
                                                            nestedLoopResult == MyDialogResult.YesToAll)
                                                        {
                                                            item.IDLoop.SetToNull();
                                                            // The run count is set to 65535 together with
                                                            // clearing the loop ID.
                                                            item.NbRunLoop.Value = 65535;
                                                        }
                                                        else
                                                        {

                                                            // Any other answer stops the scan. The case then
                                                            // leaves at the foundloadedElem check without
                                                            // inserting anything.
                                                            foundloadedElem = true;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Later looped elements are stripped without a
                                                        // second prompt, because the first answer accepted
                                                        // flattening.
                                                        item.IDLoop.SetToNull();
                                                        item.NbRunLoop.Value = 65535;
                                                    }
                                

                                            }

                                        }
                                
                                    }
                        

                                    // One pass checks two things: whether any dragged element is
                                    // the Sequence on air on a PGM-linked player, and whether the
                                    // elements' positions are consecutive.
                                    bool iselemonAir = false;
                                    // Running position used by the consecutiveness check.
                                    int playlistItemid = items[0].IpdPosition.Value;
                                    // Stays true only if each position is one more than the
                                    // previous one. Example: 3, 4, 5 stays true; 3, 5 makes it
                                    // false.
                                    bool containSeqFromPlaylist = true;
                                    for (int k = 0; k < items.Count; k++)
                                    {
                                        // Only Sequence elements count as on air, and only while
                                        // the player is linked to PGM.
                                        if (this.m_PlayerControler.IsLinkedToPGM && m_elemOnAir != null &&
                                            m_elemOnAir.ElemType.Value == CIPRemoteConstants.ElemPlsType.Sequence &&
                                            items[k].ID.Value == m_elemOnAir.ID.Value)
                                        {
                                            iselemonAir = true;
                                        }
                                        // The last element has no successor to compare.
                                        if (items.Count > (k + 1))
                                        {
                                            if (items[(k + 1)].IpdPosition.Value != playlistItemid + 1)
                                            {
                                                containSeqFromPlaylist = false;
                                            }
                                            else
                                            {
                                                // The running position advances only while the
                                                // sequence is unbroken.
                                                playlistItemid = items[(k + 1)].IpdPosition.Value;
                                            }
                                        }
                                    }
                                    // The on-air element cannot be moved. The error names its key
                                    // and the channel, and the case ends at the check below.
                                    if (iselemonAir)
                                    {
                                        //Error elem is loaded To Play cannot be removed from.
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTMOVEPLITEMBECAUSELOADED", new object[] { m_elemOnAir.AssetItemDisplayLsmKey.Value, m_PlayerControler.CurrentChannelInfo.DefaultName });
                                    }

                                    // True when every dragged element is a Hook; an empty list
                                    // also leaves it true.
                                    bool containOnlyHook=true;
                                    // Walks backward and stops at the first non-hook.
                                    for (int k = items.Count; k-- > 0; )
                                    {
                                        if (items[k].ElemType.Value != CIPRemoteConstants.ElemPlsType.Hook)
                                        {
                                            containOnlyHook=false;
                                            break;
                                        }                                            
                                    }
                                    
                                    // A refused nested loop or an on-air element cancels this
                                    // object only; the other dropped objects are still processed.
                                    if (foundloadedElem || iselemonAir)
                                    {
                                        //Cannot insert loop in loop
                                        break;
                                    }  
                                    
                                    //Pour droppper en fin de select , derniere iteration de la loop, l'insertpoint est toujours first of loop, on simule le dernier
                                    if (inLoop && items[(items.Count - 1)].ElemType.Value==CIPRemoteConstants.ElemPlsType.Hook && 
                                        (((bool)this.PlaylistItem.PlaylistElems[(hightLightTracker.PointerPosition)].Value.IsLastElemOfLoop &&
                                        !(bool)this.PlaylistItem.PlaylistElems[(hightLightTracker.PointerPosition)].Value.IsFirstElemOfLoop) || lMustRecuePlAfterPlUpdatedVideoHD))
                                    {
                                        // When the last dragged element is a Hook and the pointer
                                        // is the last, not first, element of a loop (or the
                                        // hidden-row flag is set), an insert after the pointer, or
                                        // at a pointer that opens a loop, puts a single element or
                                        // hooks-only selection outside the loop.
                                        if (hightLightTracker.InsertToPosition > hightLightTracker.PointerPosition || (hightLightTracker.InsertToPosition == hightLightTracker.PointerPosition && (bool)this.PlaylistItem.PlaylistElems[(hightLightTracker.PointerPosition)].Value.IsFirstElemOfLoop))
                                        {                                            
                                            // Mixed selections stay inside the loop.
                                            if (items.Count == 1 || containOnlyHook)
                                            {
                                                inLoop = false;
                                            }
                                        }
                                    }

                                    //Pour droppper au firt elem of loop, on est a un groupe mais on insere au first elem hors groupe le gropup.
                                    if (inLoop && items[0].ElemType.Value==CIPRemoteConstants.ElemPlsType.Hook && 
                                        (bool)(this.PlaylistItem.PlaylistElems[hightLightTracker.InsertToPosition].Value.IsFirstElemOfLoop) && ((int)this.PlaylistItem.PlaylistElems[hightLightTracker.InsertToPosition].Value.IsInGroupID) <= 0 && this.PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.GroupBegin )
                                    {
                                        // Hooks dropped on the first ungrouped element of a loop,
                                        // with a pointer that is not a group begin, are placed
                                        // before the loop rather than inside it.
                                        if (items.Count == 1 || (containOnlyHook))
                                        {
                                            inLoop = false;
                                        }
                                    }

                                     //Pour droppper en fin de select , dernier elem n'est pas un hook droppper quand meme en fin de loop.
                                    else if (containOnlyHook && PlaylistItem.PlaylistElems.Count > 0
                                        && hightLightTracker.InsertToPosition == hightLightTracker.PointerPosition && (bool)PlaylistItem.PlaylistElems[(hightLightTracker.InsertToPosition)].Value.IsFirstElemOfLoop
                                        && !PlaylistItem.PlaylistElems[(hightLightTracker.InsertToPosition)].Value.IsFirstElemOfGroup.Value ) 
                                    {
                                            // The else-if runs only when the test above fails and
                                            // does not check inLoop. Hooks dropped exactly on a
                                            // loop's first element that is not also the first of a
                                            // group go outside the loop.
                                            inLoop = false;
                                    }
                                    

                                    // Elements from another playlist, or dropped on the append
                                    // zone, all get new GUIDs so that the inserted copies never
                                    // share a GUID with their sources.
                                    if (items.Count > 0)
                                    {
                                        //Is it a drag&drop from another playlist? 
                                        if ((this.m_PlaylistItem.ID.Value != (int)items[0].PlaylistItemID.Value) ||
                                         toAppendZone)
                                        {
                                            //generate new guid
                                            for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
                                            {
                                                items[itemIndex].ElemGuid.Value = System.Guid.NewGuid();
                                            }
                                        }
                                        else
                                        {

                                            // Within the same playlist, a pointer inside the
                                            // dragged range (first to last IpdPosition) ends the
                                            // whole drop unless the insert is at the end. Example:
                                            // elements at 4 to 6, pointer 5, 10 rows gives a
                                            // return.
                                            if ((hightLightTracker.PointerPosition >= (int)items[0].IpdPosition.Value &&
                                                hightLightTracker.PointerPosition <= (int)items[items.Count - 1].IpdPosition.Value)
                                                && hightLightTracker.InsertToPosition < this.m_PlaylistItem.PlaylistElems.Count)
                                            {
                                                //you cannot move elements in selection
                                                return;
                                            }
                                            // For consecutive elements, a dragged element whose
                                            // GUID equals this playlist's anchor GUID means the
                                            // selection was dropped onto itself.
                                            for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
                                            {
                                                // The anchor GUID is read from newPlaylistElemGuid
                                                // under this playlist's own ID.
                                                if (containSeqFromPlaylist &&
                                                    ((items[itemIndex]).ElemGuid.Value.Equals(newPlaylistElemGuid[m_PlaylistItem.ID.Value])))
                                                {

                                                    //Unselect if on a group element we're appending inside his own group
                                                    if ((items[itemIndex]).IsInGroupID.Value != idToLink &&
                                                        idToLink > 0)
                                                    {
                                                        // Dropping into a different target group first
                                                        // dissolves every group begin in the selection, then
                                                        // adds the selection to the target group.
                                                        foreach (PlaylistCtrlPlaylistElem plI in items)
                                                        {
                                                            // Only group-begin elements carry a group to
                                                            // dissolve.
                                                            if (plI.ElemType.Value == CIPRemoteConstants.ElemPlsType.GroupBegin)
                                                            {

                                                                // Recorded under this drop's operation group GUID.
                                                                this.m_PlaylistsXT.UnGroup(plI, pOperationGroupGuid);

                                                                // When the dissolved group begin is the anchor, the
                                                                // anchor moves up one row (index is decremented for
                                                                // good) and the GUID map is recomputed from the new
                                                                // anchor.
                                                                if ((index > 0) && (index < this.PlaylistElem.Count) && plI.ElemGuid.Value == (this.PlaylistElem[(index)]).Value.ElemGuid.Value)
                                                                {
                                                                    // The pre-decrement changes index itself, which
                                                                    // later steps of this case still read.
                                                                    idToLinkElem = (this.PlaylistElem[--index]).Value.ID.Value;
                                                                    newPlaylistElemGuid = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, index,
                                                                                                                                        (this.PlaylistElem[index]).Value.ElemGuid.Value);

                                                                }
                                                                // Recorded so that later steps do not ungroup the
                                                                // same group again.
                                                                elemTreatedInGrp.Add(plI.ID.Value);
                                                            }

                                                        }
                                                        // The pointer row's loop ID goes with the extension,
                                                        // so the grouped elements follow that loop.
                                                        this.m_PlaylistsXT.ExtendGroup(items, idToLink, pOperationGroupGuid, (int)PlaylistItem.PlaylistElems[hightLightTracker.PointerPosition].Value.IDLoop.Value);
                                                    }
                                                    // When the matched element is a group begin, the
                                                    // element after it is used for the loop comparison
                                                    // below.
                                                    int k = itemIndex;
                                                    bool found = false;
                                                    bool loopfound = false;
                                                    if ((items[k]).ElemType.Value == CIPRemoteConstants.ElemPlsType.GroupBegin)
                                                    {                                                            
                                                        k++;
                                                    }
                                                    // found becomes true only when the selection
                                                    // contains a loop's first element and, after it,
                                                    // that loop's last element, which means a whole loop
                                                    // is dragged.
                                                    for (int innerItemIndex = 0; innerItemIndex < items.Count; innerItemIndex++)
                                                    {
                                                    // IpdPosition indexes the element's row in this
                                                    // playlist.
                                                    if ((bool)(m_PlaylistItem.PlaylistElems[(int)(items[innerItemIndex]).IpdPosition].Value.IsFirstElemOfLoop))
                                                    {
                                                        loopfound = true;
                                                    }
                                                    if (loopfound && (bool)(m_PlaylistItem.PlaylistElems[(int)(items[innerItemIndex]).IpdPosition].Value.IsLastElemOfLoop))
                                                    {
                                                        found = true;
                                                        break;
                                                    }
                                                    }

                                                    // For a partial loop, a mismatch between the
                                                    // element's loop and the drop's loop leaves this for
                                                    // loop and the move goes on. Mismatches are: not
                                                    // looped but inLoop, looped but not inLoop, or
                                                    // another loop ID than the pointer row.
                                                    if (found == false && ((m_PlaylistItem.PlaylistElems[(int)(items[k]).IpdPosition].Value.IDLoop.Value <= 0 && inLoop==true) || (m_PlaylistItem.PlaylistElems[(int)(items[k]).IpdPosition].Value.IDLoop.Value > 0 && inLoop==false) || (m_PlaylistItem.PlaylistElems[(int)(items[k]).IpdPosition].Value.IDLoop.Value > 0 && (m_PlaylistItem.PlaylistElems[(int)(items[k]).IpdPosition].Value.IDLoop.Value != PlaylistItem.PlaylistElems[(hightLightTracker.PointerPosition)].Value.IDLoop.Value))))
                                                    {
                                                        // This break ends the scan over items, not the
                                                        // switch, so execution continues with the group
                                                        // handling below.
                                                        break;
                                                    }
                                                    // Otherwise dropping the selection onto itself
                                                    // changes nothing, and the whole drop ends.
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    //Insertion a la fin de la liste

                                    if ((hittest.RowIndex == -1) && (this.PlaylistElem != null))
                                    {
                                        // Unlike the earlier end-of-list rule, only RowIndex is
                                        // tested here, and an empty list also gives index 0.
                                        index = this.PlaylistElem.Count;
                                    }
                                    // When the target is a group, or the element at index is
                                    // grouped, every group-begin element is removed from the
                                    // selection so that groups are never nested. This playlist's
                                    // own group begins are dissolved first.
                                    if ((idToLink > 0 || (index < this.PlaylistItem.PlaylistElems.Count && (int)this.PlaylistItem.PlaylistElems[index].Value.IsInGroupID > 0)))                                        
                                    {

                                        //If the mouse is over elements that VCP itself is inserting hook or groupbegin to move in group.
                                        //Remove the hook or groupbegin elements from the appended list.

                                        for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
                                        {
                                            // Group begins from another playlist are removed
                                            // without being dissolved.
                                            if (items[itemIndex].ElemType.Value == CIPRemoteConstants.ElemPlsType.GroupBegin)
                                            {
                                                if (items[itemIndex].PlaylistItemID.Value == PlaylistItem.ID.Value)
                                                {
                                                    // Dragging the target group's own begin into that
                                                    // group ends the whole drop.
                                                    if (items[itemIndex].ID.Value==idToLink)
                                                    {
                                                        return;
                                                    }
                                                    // When the anchor is the group begin being removed,
                                                    // the anchor moves to the next element, or to -1 at
                                                    // the end of the list.
                                                    if (idToLinkElem == items[itemIndex].ID.Value)
                                                    {
                                                        // The group begin's row is found by ID because items
                                                        // hold copies ordered by selection.
                                                        for (int z = 0; z < PlaylistItem.PlaylistElems.Count; z++)
                                                        {
                                                        if (PlaylistItem.PlaylistElems[z].Value.ID.Value == (items[itemIndex]).ID.Value)
                                                        {

                                                            if (PlaylistItem.PlaylistElems.Count > (z + 1))
                                                            {
                                                                idToLinkElem = PlaylistItem.PlaylistElems[z + 1].Value.ID.Value;
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                idToLinkElem = -1;

                                                                break;
                                                            }
                                                        }
                                                        }
                                                    }
                                                    // Ungroups once per group, skipping groups already
                                                    // handled in this drop.
                                                    if ((elemTreatedInGrp.Contains(items[itemIndex].ID.Value) == false) && items[itemIndex].ID.Value != idToLink)
                                                    {
                                                        this.m_PlaylistsXT.UnGroup(items[itemIndex], pOperationGroupGuid);
                                                        elemTreatedInGrp.Add(items[itemIndex].ID.Value);
                                                    }
                                                    for (int x = 0; x < items.Count; x++)
                                                    {
                                                        // An element whose group ID points at itself has
                                                        // that ID cleared to 0.
                                                        if (items[itemIndex].IsInGroupID.Value == items[itemIndex].ID.Value)
                                                        {
                                                            items[itemIndex].IsInGroupID.Value = 0;
                                                        }
                                                    }

                                                }                                               
                                                // The post-decrement keeps the element that slides
                                                // into this slot from being skipped.
                                                items.RemoveAt(itemIndex--);
                                            }

                                        }
                                    }

                                    // Copies from another playlist, or drops on the append zone,
                                    // are inserted rather than moved.
                                    if ((items[0].PlaylistItemID.Value != this.PlaylistItem.ID.Value) || toAppendZone)
                                    {
                                        // A single dropped object may carry several elements; the
                                        // expected update count is raised to match when it was 1
                                        // or less.
                                        if ((this.m_PlaylistsXT.MainPlaylist.NbElemToUpdate <= 1) && (items.Count > 1))
                                        {
                                            this.m_PlaylistsXT.SetNbElemToUpdateLinkedPlaylistXT(items.Count);
                                        }
                                        // The shared group, loop and anchor context is passed so
                                        // the copies land at the drop point.
                                        this.InsertListOfElem(items, pOperationGroupGuid, newPlaylistElemGuid, idToLink, inLoop, nIDLoopToExpand);
                                        break;
                                    }
                                  
                                    //extension de selection.
                                    if (this.m_View.getClipListSelectedRows().Count == this.PlaylistItem.PlaylistElems.Count)
                                    {
                                        // When every row is selected there is nowhere to move to,
                                        // so the whole drop ends.
                                        return;
                                    }
                                    // Counts the dragged elements of each group ID, so groups
                                    // dragged in full can be found.
                                    Dictionary<int, int> lGroupElemCount = new Dictionary<int, int>();

                                    for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
                                    {
                                        if (!items[itemIndex].IsInGroupID.IsNull && items[itemIndex].IsInGroupID.Value > 0)
                                        {
                                            if (!lGroupElemCount.ContainsKey(items[itemIndex].IsInGroupID.Value))
                                            {
                                                lGroupElemCount.Add(items[itemIndex].IsInGroupID.Value, 1);
                                            }
                                            else
                                            {
                                                lGroupElemCount[items[itemIndex].IsInGroupID.Value]++;
                                            }
                                        }
                                    }

                                    // The enumerator is walked by hand; each entry pairs a group
                                    // ID with its dragged count.
                                    Dictionary<int, int>.Enumerator iGroupCount = lGroupElemCount.GetEnumerator();
                                    try
                                    {
                                        List<PlaylistCtrlPlaylistElem> lGrpToUnGroup = new List<PlaylistCtrlPlaylistElem>();
                                        int lGrpRealCount = 0;
                                        bool lGrpFound = false;
                                        // For each group: its total member count in the playlist,
                                        // its begin element, and whether that begin is itself
                                        // among the dragged elements.
                                        while (iGroupCount.MoveNext())
                                        {
                                            lGrpFound = false;
                                            PlaylistCtrlPlaylistElem lGroup = null;
                                            lGrpRealCount = 0;
                                            for (int elemIndex = 0; elemIndex < this.m_PlaylistItem.PlaylistElems.Count; elemIndex++)
                                            {
                                                if (this.m_PlaylistItem.PlaylistElems[elemIndex].Value.IsInGroupID.Value == iGroupCount.Current.Key)
                                                {
                                                    lGrpRealCount++;
                                                }
                                                if (this.m_PlaylistItem.PlaylistElems[elemIndex].Value.ID.Value ==iGroupCount.Current.Key)
                                                {
                                                    lGroup = this.m_PlaylistItem.PlaylistElems[elemIndex].Value;
                                                }
                                            }
                                            for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
                                            {
                                                if (items[itemIndex].ID.Value ==iGroupCount.Current.Key)
                                                {
                                                    lGrpFound = true;
                                                    break;
                                                }
                                            }
                                            // A group whose members are all dragged without its
                                            // begin is dissolved. Example: group 20 has 3 members,
                                            // all 3 dragged, begin not dragged; the group is
                                            // ungrouped. With 2 of 3 dragged it stays.
                                            if (lGrpRealCount == iGroupCount.Current.Value && lGroup != null && !lGrpFound)
                                            {
                                                lGrpToUnGroup.Add(lGroup);
                                            }

                                        }
                                        // Disposing here is skipped if anything above throws; the
                                        // catch below only logs.
                                        iGroupCount.Dispose();
                                        if (lGrpToUnGroup.Count > 0)
                                        {
                                            for (int groupIndex = 0; groupIndex < lGrpToUnGroup.Count; groupIndex++)
                                            {
                                                // When a dissolved group begin is the anchor, the
                                                // anchor moves to the following element, or to -1 at
                                                // the end.
                                                if (idToLinkElem == lGrpToUnGroup[groupIndex].ID.Value)
                                                {
                                                    for (int elemIndex = 0; elemIndex < this.PlaylistItem.PlaylistElems.Count; elemIndex++)
                                                    {
                                                        if (this.PlaylistItem.PlaylistElems[elemIndex].Value.ID.Value == lGrpToUnGroup[groupIndex].ID.Value)
                                                        {
                                                            if ((elemIndex + 1) < this.PlaylistItem.PlaylistElems.Count)
                                                            {
                                                                idToLinkElem = this.PlaylistItem.PlaylistElems[elemIndex + 1].Value.ID.Value;
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                idToLinkElem = -1;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                }

                                                // Skips groups already dissolved in this drop and
                                                // the target group itself.
                                                if (!elemTreatedInGrp.Contains(lGrpToUnGroup[groupIndex].ID.Value) && 
                                                    lGrpToUnGroup[groupIndex].ID.Value!= idToLink)
                                                {
                                                    this.m_PlaylistsXT.UnGroup(lGrpToUnGroup[groupIndex], pOperationGroupGuid);

                                                    elemTreatedInGrp.Add(lGrpToUnGroup[groupIndex].ID.Value);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failure in the group handling is only logged; the move
                                        // below still runs.
                                        Log.CLog.Log.AddException(m_LogType, e);
                                    }

                                    // Elements whose group was dissolved lose their group ID and
                                    // GUID before the move, so they arrive ungrouped.
                                    for (int z = 0; z < items.Count; z++)
                                    {
                                        if (elemTreatedInGrp.Contains(items[z].IsInGroupID.Value))
                                        {
                                            items[z].IsInGroupID.Reset();
                                            items[z].IsInGroupGuid.Reset();
                                        }
                                    }

                                    // Moves the elements to the anchor. Group linking is requested
                                    // only when a target group exists, and the loop ID is passed
                                    // as unsigned.
                                    this.MoveElems(items, newPlaylistElemGuid, (idToLink > 0), inLoop, pOperationGroupGuid, (uint)nIDLoopToExpand);
                                    // Ends the PlaylistItems case.
                                    break;

                                //On drop une liste d'element d'une binets
                                case RenlaNix.ExchangeObjectType.ClipList:

                                    // Every element of a bin is resolved and inserted one by one.
                                    if (this.VerifyLockAndRight(true, "PLAYLIST_ERROR_CANTINSERTCLIP") == false)
                                    {
                                        break;
                                    }
                                    
                                    // The bin's element IDs are looked up by the dropped primary
                                    // key with the Binet element type.
                                    List<int> binItemId = BinManager.BinManager.Instance.GetElement(ddObject.PrimaryKey, RenlaNix.CIPRemoteConstants.BinElemType.Binet);
                                    foreach (int elemId in binItemId)
                                    {
                                        // Each bin element starts with no restore action, so one
                                        // element's result never carries over to the next.
                                        actionRestoreForElemPlaylist = RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.None;
                                        int binAssetId = GetAssetItemIDFromAsset(elemId, this.PlaylistItem, ref actionRestoreForElemPlaylist, parentControl, ref CancelHiResPrompt, (cloned.Count > 1), ref enableHiResPrompt);
                                        // Only -1 is skipped, with a log entry; other results are
                                        // passed to InsertAssetItem.
                                        if (binAssetId == -1)
                                        {
                                            Log.CLog.Log.AddError(m_LogType, "Playlist_DragDrop : cannot insert elem from Clip - Clip Element not found");
                                            continue;
                                        }
                                        InsertAssetItem(binAssetId, newPlaylistElemGuid, idToLink, inLoop, nIDLoopToExpand, pOperationGroupGuid, actionRestoreForElemPlaylist);
                                        // index advances once per inserted bin element.
                                        index++;
                                    }
                                    break;
                                case RenlaNix.ExchangeObjectType.Channel:
                                    // A dropped channel is opened from its routing machine,
                                    // channel number and serial; there is no lock or rights check.
                                    doOpenChannel(ddObject.Channel_RoutageMachineNum, (int)ddObject.Channel_Num,ddObject.Channel_SerialNumber);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure ends the drop and is logged; objects not yet handled are lost.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Runs on every path, including the early returns inside the loop.
                try
                {                        
                    // Skipped only for the early exits before the append-queue check. The success
                    // signal uses the same uint.MaxValue ID as the ticket, and pending operations
                    // run even if no main playlist exists.
                    if (responseThreadDragDrop == false)
                    {
                        if (m_PlaylistsXT.MainPlaylist != null)
                        {
                            this.m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                        }
                        // Runs operations that were held back while the DragDrop ticket was open.
                        this.m_PlaylistsXT.ExecutePendingOperations();
                    }
                }
                catch (Exception ex)
                {
                    // A failure while releasing is only logged, so the thread always ends quietly.
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
    }
}
