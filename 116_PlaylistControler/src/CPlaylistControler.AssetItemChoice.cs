/*
 * Chooses which asset item, meaning a concrete version of an asset identified by mode (HI or
 * LOCAL), type (CLIP or FILE) and online status, goes into a playlist, and provides the AssetItem
 * table lookups that go with that choice. GetAssetItemIDFromAsset queries candidates, passes each
 * one to CanIInsertAssetItem, and for a file on a machine-bound playlist asks the user through
 * I_ShowRestoreWindow, run on the FormMatrix UI thread. CheckPlaylistElemStatusForMakeOnline later
 * reads the virtual clip louth ID that CanIInsertAssetItem writes on elements backed by files.
 * Each database helper opens its own CIpRemoteDb, releases it in a finally block, logs every
 * exception through the shared m_LogType, and returns a neutral default instead of throwing.
 */
using General = TorvoLinReturnCode.General;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Text;

using TorvoLinReturnCode;
using IpdDataObject;
using CIpRemoteDb;
using ErrorManager;
using JallaDex;
using RenlaNix;
using JalreDor;
using CAVSP;
using UserManager;
using Log.CLog;
using System.Windows.Forms;
using TORVOLINMessageBox;
using ScreenManager;
using IPClipManager;
using MonitoringManager;
using CLog = Log.CLog;
using PlayerControler;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        /// <summary>
        /// methode qui va chercher un AssetItem selon des criteres permettant de choisir le bon clip a ajouter dans une playlist
        /// </summary>
        /// <param name="_assetID"></param>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_allowFile"></param>
        /// <param name="_ActionRestoreForElemPlaylist"></param>
        /// <param name="_ParentForm"></param>
        /// <param name="_applyall"></param>
        /// <param name="_multiSelection"></param>
        /// <param name="firstTimeMessageNoHiContentFound"></param>
        /// <returns></returns>
        public static int GetAssetItemIDFromAsset(int _assetID, IpdDataObject.PlaylistItem _PlaylistItem, bool _allowFile, ref CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, Control _ParentForm, ref bool _applyall, bool _multiSelection, ref bool firstTimeMessageNoHiContentFound, bool _forceModeHiForAuxClip)
        {
            // Result codes: -1 when no candidate qualifies or an exception occurs, 0 when the user
            // cancels the restore dialog, otherwise the chosen asset item ID.
            int ret = -1;

            try
            {
                // ai is a query template for SelectFromDB. It holds the asset ID, the playlist's
                // mode when the playlist has a machine serial number (or HI when forced for an
                // auxiliary clip), CLIP type unless files are allowed, and Online status.
                AssetItem ai = new AssetItem();
                ai.AssetID.Value = _assetID;
                // A serial number above 0 binds the playlist to a machine, so candidates must
                // match its mode. Without one, no mode filter applies unless
                // _forceModeHiForAuxClip is set.
                if (_PlaylistItem.LsmSerialNum.Value > 0)
                    ai.Mode.Value = _PlaylistItem.Mode.Value;
                else if (_forceModeHiForAuxClip)
                    ai.Mode.Value = CIPRemoteConstants.Mode.HI;
                if (!_allowFile)
                    ai.Type.Value = CIPRemoteConstants.AssetItemType.CLIP;
                ai.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                // Candidates are sorted by Mode, then Type, and the loop below keeps the first one
                // that qualifies, so this sort order sets the preference among equally valid
                // items.
                orderBy<AssetItem> orderByClip = new orderBy<AssetItem>();
                orderByClip.Add(ai, ai.Mode);
                orderByClip.Add(ai, ai.Type);
                List<AssetItem> lai = ai.SelectFromDB(false, orderByClip);

                // physicalNetwork stays empty for a playlist with no machine. The network check at
                // the loop then passes through the serial-number condition instead.
                List<uint> physicalNetwork = new List<uint>();
                if (_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    IpdDataObject.Version netVersion = new IpdDataObject.Version(1, 1, 1);
                    int[] spreadVect = { 1, 4, 6 };
                    // The CAVSP connection exists only to turn the playlist's serial number into a
                    // machine ID. It is disposed as soon as the physical network list has been
                    // fetched.
                    CAVSP.CAVSP connexionSDTINetwork = new CAVSP.CAVSP(netVersion, false, 3, spreadVect);
                    physicalNetwork = SdtiNetworkClient.Instance.GetPhysicalNetwork(connexionSDTINetwork.GetMachineIDFromSerialNumber(_PlaylistItem.LsmSerialNum.Value), true);
                    connexionSDTINetwork.Dispose();
                    connexionSDTINetwork = null;
                }

                // bagot is set once a candidate is chosen or the user cancels; if it is still
                // false after the loop, an error is reported by mode.
                bool bagot = false;
                int cpt2 = 0;

                if (lai != null && lai.Count > 0)
                {
                    // For each candidate, CanIInsertAssetItem runs first and the network rule
                    // second.
                    foreach (AssetItem ass in lai)
                    {
                        // si l'asset est pas occupé et est en mode local, on met le bon ID et on sort de la boucle
                        if (CanIInsertAssetItem(ass, _PlaylistItem, null, out cpt2))
                        {
                            // A candidate passes if its machine serial number is on the playlist
                            // machine's physical network, if the playlist has no machine, or if it
                            // is a FILE, whatever its location.
                            if (physicalNetwork.Contains((uint)ass.LsmSerialNum.Value) || _PlaylistItem.LsmSerialNum.Value <= 0 || ass.Type.Value == CIPRemoteConstants.AssetItemType.FILE)
                            {
                                // The restore dialog appears only for a FILE on a machine-bound
                                // playlist, for a user allowed to create clips, and only while
                                // apply-to-all is off. With _applyall already true, the action
                                // chosen earlier stays in the ref parameter for later calls.
                                if (ass.Type.Value == CIPRemoteConstants.AssetItemType.FILE && _PlaylistItem.LsmSerialNum.Value > 0 && global::UserManager.CUserManager.UserManager.CanCreateClip(global::UserManager.CUserManager.UserManager.UserID) && !_applyall)
                                {
                                    // The dialog is marshalled onto FormMatrix's thread with
                                    // Invoke, so this method can be called from a worker thread;
                                    // the dialog's answers come back in a ThreadRestoreObject.
                                    ThreadRestoreObject tro = (ThreadRestoreObject)StaticMatrixFunction.FormMatrix.Invoke(new DelegateRestore(I_ShowRestoreWindow), ass.Name.Value, ass.DisplayLsmKey.Value, _multiSelection, _ParentForm);
                                    // Defaulting to CANCEL means a dialog result other than OK or
                                    // Cancel still returns this item's ID, but with the CANCEL
                                    // action.
                                    _ActionRestoreForElemPlaylist = CIPRemoteConstants.ActionRestoreForElemPlaylist.CANCEL;

                                    // Apply-to-all goes back to the caller through ref, so a later
                                    // call for the next playlist element skips the dialog.
                                    _applyall = tro.m_ApplyToAll;
                                    // OK takes the dialog's action and falls through to return
                                    // this item's ID. Cancel returns 0, which callers can tell
                                    // apart from -1 (nothing found) and from positive IDs.
                                    if (tro.m_MyDialogResult == MyDialogResult.OK)
                                        _ActionRestoreForElemPlaylist = tro.m_ActionToDo;
                                    else if (tro.m_MyDialogResult == MyDialogResult.Cancel)
                                    {
                                        ret = 0; //magic value...
                                        bagot = true;
                                        break;
                                    }
                                }
                                // First qualifying candidate wins; later candidates in the sorted
                                // list are never examined.
                                ret = ass.ID.Value;
                                bagot = true;
                                break;
                            }
                        }
                    }

                    if (!bagot)
                    {
                        // Candidates existed but none qualified, so ret stays -1. An error is
                        // posted for HI or LOCAL playlists; NOT_AVAILABLE and other modes return
                        // silently.
                        switch (_PlaylistItem.Mode.Value)
                        {
                            case CIPRemoteConstants.Mode.NOT_AVAILABLE:
                                break;
                            case CIPRemoteConstants.Mode.HI:
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_NOHICLIPFOUNDINASSET");
                                break;
                            case CIPRemoteConstants.Mode.LOCAL:
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_NOLOCLIPFOUNDINASSET");
                                break;
                        }
                    }
                }
                else
                {
                    // Reached when the first query found no online candidate at all. The ref flag
                    // lets the caller show the "no high-res content" message once across several
                    // calls.
                    if (firstTimeMessageNoHiContentFound)
                    {
                        // An auxiliary clip forced to HI gives up here with -1 and does not clear
                        // the flag, so every such call shows the message again.
                        if (_forceModeHiForAuxClip)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(_ParentForm, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NOHIRESCONTENTFOUNDAUXCLIP"), JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NOHIRESCONTENTFOUNDTITLE"));
                            return -1;
                        }
                        else
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(_ParentForm, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NOHIRESCONTENTFOUND"), JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NOHIRESCONTENTFOUNDTITLE"));
                            firstTimeMessageNoHiContentFound = false;
                        }
                    }
                    // Fallback to any online LOCAL item of the asset, sorted by type. It takes the
                    // first row without the insertability or network checks used above. If this
                    // list is empty too, lai[0] throws, the exception is logged and -1 is
                    // returned.
                    ai = new AssetItem();
                    ai.AssetID.Value = _assetID;
                    ai.Mode.Value = CIPRemoteConstants.Mode.LOCAL;
                    if (!_allowFile)
                        ai.Type.Value = CIPRemoteConstants.AssetItemType.CLIP;
                    ai.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                    orderByClip = new orderBy<AssetItem>();
                    orderByClip.Add(ai, ai.Type);
                    lai = ai.SelectFromDB(false, orderByClip);

                    ret = lai[0].ID.Value;
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged; the caller receives whatever ret held at the time,
                // usually -1.
                CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }
        /// <summary>
        /// methode qui va chercher un AssetItem selon le choix de l'utilisateur
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <param name="_aiChoice"></param>
        /// <returns></returns>
        public static List<int> GetAssetItemIDFromUserChoice(int _AssetID, SelectedAssetItemsChoice _aiChoice)
        {
            // Returns distinct asset item IDs; the list is empty when nothing matches or the query
            // fails.
            List<int> ret = new List<int>();

            CIpRemoteDb.CIpRemoteDb db = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            bool bFile = false;
            bool bClip = false;
            bool bLR = false;
            bool bHR = false;

            try
            {
                // The four choices become independent mode and type sets. For example, HRClip plus
                // LRFile sets all four flags, so the query also accepts HI files and LOCAL clips:
                // the result is the cross product of the chosen modes and types.
                if (_aiChoice.HRClip || _aiChoice.HRFile)
                    bHR = true;
                if (_aiChoice.LRClip || _aiChoice.LRFile)
                    bLR = true;

                if (_aiChoice.HRClip || _aiChoice.LRClip)
                    bClip = true;
                if (_aiChoice.HRFile || _aiChoice.LRFile)
                    bFile = true;

                // With no mode chosen, SQLMode stays empty and every mode matches; the same holds
                // for SQLType.
                string SQLMode = "";
                if (bHR && bLR)
                    SQLMode = " AND (Mode = " + (byte)CIPRemoteConstants.Mode.HI + " or Mode = " + (byte)CIPRemoteConstants.Mode.LOCAL + ")";
                else if (bHR)
                    SQLMode = " AND (Mode = " + (byte)CIPRemoteConstants.Mode.HI + ")";
                else if (bLR)
                    SQLMode = " AND (Mode = " + (byte)CIPRemoteConstants.Mode.LOCAL + ")";

                string SQLType = "";
                if (bClip && bFile)
                    SQLType = " And (Type = " + (byte)CIPRemoteConstants.AssetItemType.CLIP + " or Type = " + (byte)CIPRemoteConstants.AssetItemType.FILE + ")";
                else if (bClip)
                    SQLType = " And (Type = " + (byte)CIPRemoteConstants.AssetItemType.CLIP + ")";
                else if (bFile)
                    SQLType = " And (Type = " + (byte)CIPRemoteConstants.AssetItemType.FILE + ")";

                db = new CIpRemoteDb.CIpRemoteDb("GetAssetItemIDFromUserChoice", m_LogType);
                string sqlReq = "select ID from AssetItem where AssetID = @1 and online = @2";
                sqlReq += SQLMode;
                sqlReq += SQLType;
                // The online status is passed as an int, matching the @2 parameter.
                db.Select(ref reader, sqlReq, _AssetID, (int)CIPRemoteConstants.OnlineStatus.Online);
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // NULL IDs are skipped, and Contains drops repeats so each ID appears
                        // once, in reader order.
                        if (!reader.IsDBNull(0) && !ret.Contains(reader.GetInt32(0)))
                            ret.Add(reader.GetInt32(0));
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try so a failure while closing the reader or releasing the
                // connection is logged rather than thrown; the reader closes before the connection
                // is destroyed.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch(Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }
        /// <summary>
        /// page de restauration d'un clip
        /// </summary>
        /// <param name="_Name"></param>
        /// <param name="_DisplayLsmKey"></param>
        /// <param name="_multiSelection"></param>
        /// <param name="_ParentForm"></param>
        /// <returns></returns>
        static ThreadRestoreObject I_ShowRestoreWindow(string _Name, string _DisplayLsmKey, bool _multiSelection, Control _ParentForm)
        {
            // Runs on FormMatrix's UI thread through DelegateRestore from GetAssetItemIDFromAsset,
            // and blocks on the modal RestoreClip dialog until the user answers.
            RestoreClip restore = null;
            ThreadRestoreObject tro = new ThreadRestoreObject();


            try
            {
                restore = new RestoreClip(_Name, _DisplayLsmKey ,_multiSelection);
                // Manual start position keeps the location that SetFormLocation computes from the
                // parent; with a null parent the dialog keeps its default location.
                restore.StartPosition = FormStartPosition.Manual;
                if (_ParentForm != null)
                    ScreenManager.ScreenManager.SetFormLocation(restore, _ParentForm);

                restore.ShowDialog();
                // The answers are copied into tro before the finally block disposes the form.
                tro.m_ActionToDo = restore.ActionToDo;
                tro.m_ApplyToAll = restore.ApplyToAll;
                // The enum cast maps by underlying value, so MyDialogResult's numbers must line up
                // with DialogResult's.
                tro.m_MyDialogResult = (MyDialogResult)restore.DialogResult;

            }
            catch (Exception e)
            {
                // On failure tro is still returned, holding only the fields set before the
                // exception.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (restore != null)
                    {
                        restore.Dispose();
                        restore = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return tro;
        }

        /// <summary>
        /// Recherche dans la base d'asset, l'ID, correspondant a l'assetItemID recu en parametre
        /// </summary>
        /// <param name="_assetItemID">assetItemID permettant la recherche dans la base d'asset</param>
        /// <returns>l'ID de l'asset receuilli</returns>
        public static int GetAssetIDFromAssetItemID(int _assetItemID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            object oAssetID = null;
            // Stays 0 when the item is missing, the column is NULL or not an int, the query does
            // not return OK, or an exception is logged.
            int assetID = 0;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetAssetIDFromAssetItemID", m_LogType);
                // Only the OK return code is trusted; any other code leaves assetID at 0 without a
                // log entry.
                if (db.Scalar(ref oAssetID, "select AssetID from AssetItem where ID = @1", _assetItemID) == (TorvoLinCode)General.Default.OK)
                {
                    // The is-int check means a column returned as another numeric type also yields
                    // 0.
                    if (oAssetID != null && oAssetID != DBNull.Value && oAssetID is int)
                        assetID = (int)oAssetID;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return assetID;
        }

        #region statut des clips pour play
        ///<summary>
        /// Verification du statut du clip dans la playlist
        /// </summary>
        /// <param name="_playlistItem">la playlist contenant le clip</param>
        /// <param name="_ActionRestoreForElemPlaylist">le message du MessageBox de restoration traduit en action</param>        
        /// <returns>vrai s'il faut passer outre le statut pour effectuer le play, faux s'il faut s'arreter</returns>
        public static bool CheckPlaylistElemStatusForMakeOnline(IpdDataObject.PlaylistItem _playlistItem, out CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, Control _ParentForm)
        {
            // TryToConnect marks that the file make-online dialog was accepted. firsttime marks
            // that the SAN notice was shown. Each dialog appears at most once per call.
            bool TryToConnect = false;
            
            bool firsttime = false;
            MakeOnlineFileRestore restore = null;

            // The out action starts as CANCEL and changes only when the file dialog is accepted.
            _ActionRestoreForElemPlaylist = CIPRemoteConstants.ActionRestoreForElemPlaylist.CANCEL;
            try
            {
                // A playlist with no elements skips the loop and returns true.
                if (_playlistItem.PlaylistElems.Count > 0)
                {
                    foreach (DataObject<PlaylistCtrlPlaylistElem> PLEDO in _playlistItem.PlaylistElems)
                    {
                        PlaylistCtrlPlaylistElem _PlaylistElem = (PlaylistCtrlPlaylistElem)PLEDO;
                        // Only reel elements are examined; other element types pass without any
                        // dialog.
                        if (_PlaylistElem.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_TYPE_REEL)
                        {
                            // An element carrying the virtual clip louth ID set by
                            // CanIInsertAssetItem, pointing at an asset item and holding HI files,
                            // is backed by files that must be brought online before play.
                            if (_PlaylistElem.ClipLouthID.Value == RenlaNix.CUtilities.s_VirtualClipLouthID && _PlaylistElem.AssetItemID.Value > 0 && (_PlaylistElem.NbFileHI.Value > 0 || _PlaylistElem.NbXTHI > 0))
                            {
                                if (!TryToConnect)
                                {
                                    // The dialog is shown modally on the parent's thread, or on
                                    // FormMatrix when no parent is given.
                                    restore = new MakeOnlineFileRestore(true);
                                    DialogResult dr = DialogResult.Cancel;
                                    object oRes = null;
                                    if(_ParentForm != null)
                                    {
                                        ScreenManager.ScreenManager.SetFormLocation(restore, _ParentForm);
                                        oRes = _ParentForm.Invoke(new DelegateShowDialogWithParent(restore.ShowDialog), _ParentForm);
                                    }
                                    else
                                    {
                                        Form frmParent = RenlaNix.StaticMatrixFunction.FormMatrix;
                                        ScreenManager.ScreenManager.SetFormLocation(restore, frmParent);
                                        oRes = frmParent.Invoke(new DelegateShowDialogWithParent(restore.ShowDialog), frmParent);
                                    }
                                    // Invoke returns object; anything that is not a DialogResult
                                    // leaves dr at Cancel, which also stops play.
                                    if (oRes is DialogResult)
                                        dr = (DialogResult)oRes;

                                    // Returning false here means "stop": the finally block still
                                    // disposes the dialog and the out action stays CANCEL.
                                    if (dr == DialogResult.Cancel)
                                        return false;

                                    _ActionRestoreForElemPlaylist = restore.ActionToDo;
                                    TryToConnect = true;
                                }
                            }
                            else if (_PlaylistElem.Status.Value == CIPRemoteConstants.ElemPlsStatus.FileSentOk || _PlaylistElem.Status.Value == CIPRemoteConstants.ElemPlsStatus.FileReceivedOk || (_PlaylistElem.NbFileHI.Value == 0 && _PlaylistElem.NbXTHI == 0) ) //le clip provient du SAN
                            {
                                // Element already on the SAN (file sent or received, or no HI
                                // files): an information dialog is shown once and its result is
                                // ignored, so it never changes the return value.
                                if (!firsttime)
                                {
                                    restore = new MakeOnlineFileRestore(false);
                                    if (_ParentForm != null)
                                    {
                                        ScreenManager.ScreenManager.SetFormLocation(restore, _ParentForm);
                                        _ParentForm.Invoke(new DelegateShowDialogWithParent(restore.ShowDialog), _ParentForm);
                                    }
                                    else
                                    {
                                        Form frmParent = RenlaNix.StaticMatrixFunction.FormMatrix;
                                        ScreenManager.ScreenManager.SetFormLocation(restore, frmParent);
                                        RenlaNix.StaticMatrixFunction.DoInvoke(new DelegateShowDialogWithParent(restore.ShowDialog), frmParent);
                                    }
                                    firsttime = true;
                                }


                            }

                        }

                        // After both dialogs have appeared, no later element can trigger either
                        // one again, so the loop stops early.
                        if (firsttime)
                        {
                            if (TryToConnect)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (restore != null)
                    {
                        restore.Dispose();
                        restore = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }


            // True means go on with play; it is also returned after a logged exception.
            return true;
        }
        #endregion

        /// <summary>
        /// METHODE QUI DIT SI REF_ID PEUT S'INSERER DANS LA REF_PID SELON LE ASSETITEM, LA ELEMPLAYLIST , LA PLAYLISTE ACTUELLE
        /// </summary>
        /// <param name="_PlaylistItem">La playlist a passer dans laquelle on veut ajouter le ASSETITEM</param>
        /// <param name="_assetItemID">ASSITEM a verifier</param>
        /// <param name="_PlaylistElem">La position dans la playlist a ajouter</param>
        /// <returns>TRUE SI PEUT INSERER, FALSE SINON</returns>
        public static bool CanIInsertAssetItem(int _assetItemID, IpdDataObject.PlaylistItem _PlaylistItem, PlaylistCtrlPlaylistElem _PlaylistElem, out int _newAssetItemID)
        {
            _newAssetItemID = -1;

            try
            {
                // Loads the full record by ID and delegates to the AssetItem overload. On
                // exception it returns false with _newAssetItemID left at -1.
                AssetItem assetItem = new AssetItem();
                assetItem.ID.Value = _assetItemID;
                assetItem.LoadFromDB(false);
                return CanIInsertAssetItem(assetItem, _PlaylistItem, _PlaylistElem, out _newAssetItemID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }
        /// <summary>
        /// METHODE QUI DIT SI REF_ID PEUT S'INSERER DANS LA REF_PID SELON LE ASSETITEM, LA ELEMPLAYLIST , LA PLAYLISTE ACTUELLE
        /// </summary>
        /// <param name="_PlaylistItem">La playlist a passer dans laquelle on veut ajouter le ASSETITEM</param>
        /// <param name="_assetItem">ASSITEM a verifier</param>
        /// <param name="_PlaylistElem">La position dans la playlist a ajouter</param>
        /// <returns>TRUE SI PEUT INSERER, FALSE SINON</returns>
        public static bool CanIInsertAssetItem(AssetItem _assetItem, IpdDataObject.PlaylistItem _PlaylistItem, PlaylistCtrlPlaylistElem _PlaylistElem, out int _newAssetItemID)
        {
            // ret is true only when the item itself can go into the playlist as it is.
            // _newAssetItemID may still carry a substitute when ret is false.
            bool ret = false;
            _newAssetItemID = -1;

            // The item is checked only when the playlist is saved (ID above 0) and the user has
            // CREATEONLY rights on it or has no user ID; otherwise an error is posted and false
            // returned.
            try
            {
                // EXCEPTION POUR LES HIDEFBROWSER CAR LE LOUTH CONNAIT PAS LE INGEST HD ...
                if (_PlaylistItem.ID.Value > 0 && (global::UserManager.CUserManager.UserManager.CanI(global::UserManager.PLAYLIST.CREATEONLY, _PlaylistItem.ID.Value) || global::UserManager.CUserManager.UserManager.UserID <= 0))
                {
                    // && binds tighter than ||, so the mode clause reads: same mode as the
                    // playlist, or no machine serial and (mode equals the user's channel mode or
                    // the user is a HiLo browser). Example: serial 0, playlist HI, item LOCAL,
                    // channel mode LOCAL gives acceptance.
                    if (_assetItem.Online.Value == CIPRemoteConstants.OnlineStatus.Online && _assetItem.Status.Value != CIPRemoteConstants.SQLStatus.TRANSFER &&  _assetItem.Status.Value != CIPRemoteConstants.SQLStatus.ERROR && 
                        ((_assetItem.Mode.Value == _PlaylistItem.Mode.Value || _PlaylistItem.LsmSerialNum.Value <= 0 && (global::UserManager.CUserManager.UserManager.ChannelMode == _assetItem.Mode.Value || global::UserManager.CUserManager.UserManager.IsHiLoBrowser))))                    
                    {
                        ret = true;
                        _newAssetItemID = _assetItem.ID.Value;
                        // A FILE item marks the element with the virtual clip louth ID, which
                        // CheckPlaylistElemStatusForMakeOnline later uses to ask for a restore.
                        if (_PlaylistElem != null && _assetItem.Type.Value == CIPRemoteConstants.AssetItemType.FILE)
                            _PlaylistElem.ClipLouthID.Value = RenlaNix.CUtilities.s_VirtualClipLouthID;
                    }
                    else if ((_PlaylistItem.LsmSerialNum.Value > 0 && _assetItem.Mode.Value != _PlaylistItem.Mode.Value) || (_assetItem.Type.Value == CIPRemoteConstants.AssetItemType.FILE || (_assetItem.Type.Value == CIPRemoteConstants.AssetItemType.CLIP && _assetItem.Online.Value == CIPRemoteConstants.OnlineStatus.Ready_On_SAN)))
                    {
                        // Substitute search, reached when the mode differs on a machine-bound
                        // playlist, the item is a FILE, or it is a CLIP Ready_On_SAN. ret stays
                        // false; only _newAssetItemID reports the result.
                        CIpRemoteDb.CIpRemoteDb db = null;
                        System.Data.SqlClient.SqlDataReader reader = null;
                        try
                        {
                            object oAssetItemID = null;
                            db = new CIpRemoteDb.CIpRemoteDb("CanIInsertAssetItem", m_LogType);
                            string selReq = "";
                            // An item with LsmID 0 is searched only among rows that also have
                            // LsmID 0. The parameters are the asset ID, the playlist mode, CLIP
                            // and Online.
                            if (_assetItem.LsmID.Value == 0)
                                selReq = "Select ID from AssetItem where LsmID = 0 and AssetID = @1 and Mode = @2 and Type = @4 and Online = @4";
                            else
                                selReq = "Select ID from AssetItem where AssetID = @1 and Mode = @2 and Type = @3 and Online = @4";
                            if (db.Scalar(ref oAssetItemID, selReq, _assetItem.AssetID.Value, _PlaylistItem.Mode.Value, (byte)CIPRemoteConstants.AssetItemType.CLIP, ((byte)CIPRemoteConstants.OnlineStatus.Online)) == (TorvoLinCode)General.Default.OK)
                            {
                                // A positive int ID is taken as the substitute. A NULL or empty
                                // result keeps the item's own ID and marks the element as virtual.
                                // A non-OK query code leaves -1.
                                if (oAssetItemID != DBNull.Value && oAssetItemID is int && (int)oAssetItemID > 0)
                                    _newAssetItemID = (int)oAssetItemID;
                                else
                                {
                                    _newAssetItemID = _assetItem.ID.Value;
                                    if (_PlaylistElem != null)
                                        _PlaylistElem.ClipLouthID.Value = RenlaNix.CUtilities.s_VirtualClipLouthID;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            CLog.Log.AddException(m_LogType, e);
                        }
                        finally
                        {
                            try
                            {
                                if (reader != null)
                                {
                                    reader.Close();
                                    reader = null;
                                }

                                if (db != null)
                                {
                                    db.Destroy();
                                    db = null;
                                }
                            }
                            catch (Exception e)
                            {
                                CLog.Log.AddException(m_LogType, e);
                            }
                        }
                    }
                }
                else
                    ErrorManager.CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "PLAYLIST_ERROR_CANTINSERTPLAYLIST");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }
        /// <summary>
		/// METHODE QUI RETOURNE UNE LISTE A PARTIR D'UNE POSITION DANS LA PLAYLIST
		/// </summary>
		/// <param name="_position">position a partir de laquelle on veut la liste d'element de la playlist</param>
		/// <param name="_count">NOMBRE D'ELEMENT DE LA LISTE</param>
		/// <param name="_playlistID">ID DE LA PLAYLIST</param>
		/// <returns>la liste du nombre a partir de la position donne</returns>
        public static List<PlaylistCtrlPlaylistElem> GetPLElemsbyRange(int _position, int _count, int _playlistID)
        {
            // Empty when the playlist has no elements, none fall in range, or loading fails.
            List<PlaylistCtrlPlaylistElem> lstReturn = new List<PlaylistCtrlPlaylistElem>();

            try
            {
                PlaylistItem plItem = new PlaylistItem();
                plItem.ID.Value = _playlistID;
                // LoadFromDBEx is the call that fills PlaylistElems; only a null list is guarded
                // against afterwards.
                plItem.LoadFromDBEx();

                if (plItem.PlaylistElems != null)
                {
                    foreach (DataObject<PlaylistCtrlPlaylistElem> obj in plItem.PlaylistElems)
                    {
                        PlaylistCtrlPlaylistElem plPlElEntity = (PlaylistCtrlPlaylistElem)(DataPrimitif<PlaylistCtrlPlaylistElem>)obj;
                        // The range is half-open: position 5 with count 3 keeps positions 5, 6 and
                        // 7. A count of 0 or less keeps nothing. Elements keep their loaded order.
                        if (plPlElEntity.IpdPosition.Value >= _position && plPlElEntity.IpdPosition < _position + _count)
                            lstReturn.Add(plPlElEntity);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return lstReturn;
        }

        /// <summary>
        /// True only when _clipID names a CLIP row with LsmID 0; false when there is no match, the
        /// query fails, or an exception is logged.
        /// </summary>
        public static bool ClipIsATrain(int _clipID)
        {
           CIpRemoteDb.CIpRemoteDb db = null;
            bool ret = false;
            
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("getClipLsmID", m_LogType);
                
				object result = null;

                // SQL Server's COUNT returns an int, which the is-int test below requires.
                string sQL = "select Count(0) from AssetItem where ID = @1 and Type = @2 and LsmID = 0";

				if ( db.Scalar(ref result, sQL, _clipID, (byte)CIPRemoteConstants.AssetItemType.CLIP) == (TorvoLinCode)General.Default.OK)
                {
                    if (result != null && result != DBNull.Value && result is int && (int)result > 0)
                        ret = true;
                }
                else
                    Log.CLog.Log.AddError(m_LogType, "getClipLsmID - Error during select in Clip");
                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }


            return ret;
        }
        /// <summary>
        /// Returns the item's ClipLouthID as text. An empty string means not found, NULL, a failed
        /// query or a logged exception.
        /// </summary>
        public static string getTrainLouthIDFromClipID(int _AssetItemID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            try
            {
                 db = new CIpRemoteDb.CIpRemoteDb("getTrainLouthIDFromClipID", m_LogType);
                
				object result = null;
 
				string sQL = "select ClipLouthID from AssetItem where ID = @1";

				// A non-OK code is logged as an error; a NULL value is not.
				if ( db.Scalar(ref result, sQL, _AssetItemID) == (TorvoLinCode)General.Default.OK)
                {
                    if (result != null && result != DBNull.Value)
                        return result.ToString();
                }
                else
                    Log.CLog.Log.AddError(m_LogType, "getTrainLouthIDFromClipID - Error during select in Clip");

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return "";
        }
        /// <summary>
        /// Reverse of getTrainLouthIDFromClipID: 0 means no row, NULL, a failed query or an
        /// exception. The (int) unboxing throws for a non-int column, and that exception is caught
        /// and logged with ret still 0.
        /// </summary>
        public static int getClipIDFromTrainLouthID(string _TrainLouthID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            System.Data.SqlClient.SqlDataReader reader = null;
            int ret = 0;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("getClipIDFromTrainLouthID", m_LogType);

                object result = null;

                string sQL = "select ID from AssetItem where ClipLouthID = @1";

                if (db.Scalar(ref result, sQL, _TrainLouthID) == (TorvoLinCode)General.Default.OK)
                {
                    if (result != null && result != DBNull.Value)
                        ret = (int)result;
                }
                else
                    Log.CLog.Log.AddError(m_LogType, "getClipIDFromTrainLouthID - Error during select in Clip");

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the LsmSerialNum of the item with this ClipLouthID, or 0 when there is none, the
        /// value is NULL, or the query fails.
        /// </summary>
        public static int GetSerialNumFromClipLouthID(string _ClipLouthID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            System.Data.SqlClient.SqlDataReader reader = null;
            int ret = 0;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetSerialNumFromClipLouthID", m_LogType);

                object result = null;

                string sQL = "select LsmSerialNum from AssetItem where ClipLouthID = @1";

                if (db.Scalar(ref result, sQL, _ClipLouthID) == (TorvoLinCode)General.Default.OK)
                {
                    // As in getClipIDFromTrainLouthID, a non-int column makes the cast throw; the
                    // exception is logged and 0 is returned.
                    if (result != null && result != DBNull.Value)
                        ret = (int)result;
                }
                else
                    Log.CLog.Log.AddError(m_LogType, "getClipIDFromTrainLouthID - Error during select in Clip");

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }
    }
}
