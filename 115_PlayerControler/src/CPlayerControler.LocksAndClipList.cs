/*
 * Handles the player controller's clip list and its lock state. It queries the database for clips
 * linked to the current asset, works out the channel's lock type and notifies the view, builds
 * playlist elements from the current in/out marks, and cues the player onto playlist elements.
 * Each database helper opens its own CIpRemoteDb, runs one query and destroys the connection in
 * finally. On failure the helpers return -1 or an empty result, and exceptions are logged rather
 * than rethrown. The shuttle entry points pass through VerifyLock first. They then use the
 * player's own recue or goto-out when the channel is synchronized, or else resolve the element
 * through GetElemPlsIDSQL and cue it with doCueClipList.
 */
#region Using Directives
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;

using Log;
using ErrorManager;
using CIpRemoteDb;
using IPClipManager;
using ChannelManager;
using CIpRemoteCom;
using JalreDor;
using IpdDataObject;
using UserManager;
using MagicManager;

using RenlaNix;
using PlaylistControler;

using PlayerControler.Player;
using XFileManager;
using VideoPanel;
using static PlaylistControler.PlaylistElemManager;

using PriorityManager;
using EdlManager;
using TimeLineObjects;
using BatchCommand;
using System.Threading;
#endregion

namespace PlayerControler
{
    /// <summary>Gere la partie affichage playlist et timeline</summary>
    public partial class CPlayerControler : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// Return the media list for the current play/record information
        /// Note : this method make a query to database
        /// </summary>
        /// <returns>ClipSummary structure array</returns>
        public CClipSummary[] GetLinkedClipsWithMe()
        {
            // The list only grows inside the query loop, so any early failure still yields an
            // empty array rather than null.
            List<CClipSummary> lclips = new List<CClipSummary>();
            CIpRemoteDb.CIpRemoteDb Db = null;
            SqlDataReader reader = null;
            try
            {
                Db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetLinkedClipsWithMe", m_LogType);
                // An MSListID of -1 skips both queries, so the method returns an empty array.
                if (m_Player.CurrentAsset.MSListID.Value != -1)
                {
                    // Keeps only online items of the same MSListID, appends the user manager's
                    // asset-item clause, and orders by MSListPos so the result follows list order.
                    string Request = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration,AssetItem.VideoFormat, AssetItem.DisplayLsmKey, AssetItem.LsmSerialNum, AssetItem.Camera,AssetItem.LsmID,MediaItem.LouthID " +
                        " FROM AssetItem, Asset, MediaItem" +
                        " WHERE AssetItem.AssetID = Asset.ID" +
                        " AND AssetItem.MediaItemID = MediaItem.ID" +
                        " AND Asset.MSListID = @1" +
                        " AND AssetItem.Online = @2" +
                        " AND " + UserManager.CUserManager.UserManager.AssetItemClause + " ORDER BY MSListPos";

                    // Parameters are bound by position: the MSListID fills @1 and the ESTABLISHED
                    // online status fills @2.
                    if (Db.Select(ref reader, Request, m_Player.CurrentAsset.MSListID.Value,
                        CIPRemoteConstants.OnlineStatus.ESTABLISHED) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Columns are read by index in SELECT order. Columns 0, 2 and 3 are read
                        // without a null check, so a NULL there throws. The exception is logged,
                        // and the clips read so far are still returned.
                        while (reader.Read())
                        {
                            CClipSummary ClipSummary = new CClipSummary();
                            ClipSummary.IPClipID = reader.GetInt32(0);
                            // The name is only right-trimmed, while the LSM key on column 4 is
                            // trimmed on both sides.
                            if (!reader.IsDBNull(1)) ClipSummary.ClipName = reader.GetString(1).TrimEnd();
                            ClipSummary.Duration = reader.GetInt32(2);
                            ClipSummary.VideoFormat = reader.GetByte(3);
                            if (!reader.IsDBNull(4)) ClipSummary.DisplayLsmKey = reader.GetString(4).Trim();
                            if (!reader.IsDBNull(5)) ClipSummary.LsmSerialNum = reader.GetInt32(5);
                            if (!reader.IsDBNull(6)) ClipSummary.Camera = reader.GetString(6);
                            if (!reader.IsDBNull(7)) ClipSummary.LsmID = reader.GetInt16(7);
                            if (!reader.IsDBNull(8)) ClipSummary.SourceLouthID = reader.GetString(8);
                            lclips.Add(ClipSummary);
                        }
                    }

                    // The reader must be closed here because the same variable is reused by every
                    // source lookup in the loop below.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    // Mise à jour du nom descriptif de la source
                    for (int i = 0; i < lclips.Count; i++)
                    {
                        // Only items with a non-empty source Louth ID cost an extra query.
                        if (lclips[i].SourceLouthID != "")
                        {
                            // Looks up the asset item whose ClipLouthID equals this clip's source
                            // ID and whose storage serial matches its LSM serial. Only the first
                            // returned row is used.
                            Request = "SELECT AssetItem.ID,Storage.Name FROM AssetItem,Storage WHERE ClipLouthID=@1 AND Storage.SerialNumber=AssetItem.LsmSerialNum";
                            int SourceID = -1;
                            if (Db.Select(ref reader, Request, lclips[i].SourceLouthID) == TorvoLinReturnCode.General.Default.OK && reader.Read())
                            {
                                SourceID = reader.GetInt32(0);
                            }

                            // Closing after each lookup lets the next iteration call Select again
                            // on the same reader variable.
                            if (reader != null)
                            {
                                reader.Close();
                                reader = null;
                            }

                            // SourceName is filled only when a matching item was found; otherwise
                            // it keeps whatever value the summary already had.
                            if(SourceID != -1) 
                            {
                                lclips[i].SourceName = GetClipName(SourceID);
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
                // The finally block runs after an exception as well, so the reader and the
                // connection are released on every path.
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (Db != null)
                {
                    Db.Destroy();
                    Db = null;
                }
            }
            // Si ok mais un seul Cache => Liste vide
            if ((lclips != null) &&
                (lclips.Count == 1))
            {
                lclips.Clear();
            }
            return lclips.ToArray();
        }

        /// <summary>
        /// Pause the other clip in case of multicam
        /// </summary>
        /// <param name="_ClipSummary"></param>
        public void PauseOnOtherClip(CClipSummary _ClipSummary)
        {
            // Keeps the default behaviour of resetting in/out when the other angle is preloaded.
            PauseOnOtherClip(_ClipSummary, true);
        }

        /// <summary>
        /// Pause the other clip in case of multicam
        /// </summary>
        /// <param name="_ClipSummary"></param>
        public void PauseOnOtherClip(CClipSummary _ClipSummary, bool _resetInOut)
        {
            try
            {
                // Camera[0] takes the first character of the camera string, so a null or empty
                // camera throws; the exception is logged and nothing is preloaded.
                IDLSMEx IDLSM = new IDLSMEx();
                IDLSM.Camera.Value = _ClipSummary.Camera[0];
                IDLSM.LsmID.Value = _ClipSummary.LsmID;
                IDLSM.LsmSerialNum.Value = _ClipSummary.LsmSerialNum;
                RenlaNix.CIPRemoteConstants.TC_PRIMARY PrimaryTCType = _ClipSummary.PrimaryTcType; // user in _Clipsummary;

                // 255 marks a primary timecode type that is not set in the summary, so the type is
                // then looked up from the LSM serial and the camera.
                if ((byte)PrimaryTCType == 255)
                {
                    PrimaryTCType = GetPrimaryType(IDLSM.LsmSerialNum.Value, IDLSM.Camera.Value);
                }

                // The low-res path preloads by asset item at the player's current timecode and
                // type. It ignores both PrimaryTCType and _resetInOut.
                if (IsLoResPlayer)
                {
                    // Récupération de l'Asset Item Id
                    int assitem = -1;
                    // The ID from the IDLSM lookup is passed on to GetAssetItemID, and that second
                    // result is the one given to the preload.
                    GetAssetItemIDFromIDLSMEx(IDLSM, out assitem);
                    int assetitemid = GetAssetItemID(assitem);
                    // Cherche le média dans le cache et en local
                    m_Player.PreloadClipOnAssetItem(assetitemid, false, false,
                        infoPlayer.Tc.Value.PrimaryTc.Value, (CIPRemoteConstants.TC_PRIMARY)infoPlayer.Tc.Value.PrimaryTcType.Value, true);

                }
                else
                {
                    // Preloads the other clip at the primary timecode held in m_OldTc, passing the
                    // resolved type and the caller's in/out reset choice.
                    m_Player.PreloadClipByTc(IDLSM, m_OldTc.PrimaryTc.Value, 0, 0, 0, PrimaryTCType, _resetInOut, false);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Check if all locks are actif
        /// </summary>
        private void CheckLocks()
        {
            // The lock is recomputed from scratch on each call. The earlier checks take
            // precedence, and the later blocks only act while the result is still None.
            try
            {
                // doit être fait avant le is Forbiden
                LockType LockType = LockType.None;
                // A player that is not ready is always FullLock.
                if (IsPlayerReady)
                {
                    // The channel number passed is the zero-based index plus one. For example,
                    // index 0 checks PROGRAM channel 1.
                    if (!IsLoResPlayer && !UserManager.CUserManager.UserManager.CanViewRessource(PlayerSerialNumber,
                        CIPRemoteConstants.LsmChannelType.PROGRAM, (byte)(m_Player.PlayerChannelNumberIndex + 1), true))
                        LockType = LockType.FullLock;
                    else
                        if (IsLoResPlayer && m_Player.DiffModePlayer == enumDiffModePlayer.L_RES_NOT_READY)
                            LockType = LockType.Idle;
                        else
                            if (m_Player != null && m_Player.IsOneLockActive)
                                if (m_Player.Lock)
                                {
                                    // The lock is active and locked: if it was locked by this
                                    // user, the result is PartialLock; otherwise it is FullLock.
                                    if (m_Player.IslockedAndLockUserByMe)
                                        LockType = LockType.PartialLock;
                                    else
                                        LockType = LockType.FullLock;
                                }
                                else
                                {
                                    // The lock is active but not locked: FullLock only when the
                                    // lock user is someone else; otherwise the result stays None.
                                    if (!m_Player.IsLockUserByMe)
                                        LockType = LockType.FullLock;
                                }
                }
                else
                {
                    LockType = LockType.FullLock;
                }

                // The timeline lock applies only when nothing else has locked the channel and
                // automatic timeline checking is on.
                if (m_Player != null && LockType == LockType.None && m_Player.LockTimeline && m_AutoCheckTimelineLock)
                {
                    // Odd channel indexes get FullLock and even ones get TimelineLock. For
                    // example, index 1 gives FullLock, and indexes 0 and 2 give TimelineLock.
                    if ((m_Player.PlayerChannelNumberIndex % 2) == 1)
                    {
                        LockType = LockType.FullLock;
                    }
                    else
                    {
                        LockType = LockType.TimelineLock;
                    }
                }

                if (LockType == LockType.None)
                {
                    // Without control, the result is SecondaryControllerLock when another
                    // controller exists, else FullLock. With control, playlist diff/edit modes
                    // give PlayListLock. In EDIT mode the result is FullLock if the preview shows
                    // a clip, otherwise Idle.
                    if (!m_HasControl)
                        if (m_HasSecondaryControler)
                            LockType = LockType.SecondaryControllerLock;
                        else
                            LockType = LockType.FullLock;
                    else
                        if (ChannelDiffMode == enumDiffModePlayer.PLST_DIFF || ChannelDiffMode == enumDiffModePlayer.PLST_EDIT)
                            LockType = LockType.PlayListLock;
                        else
                            if (m_OldLsmChannelMode == CIPRemoteConstants.LsmChannelMode.EDIT)
                            {
                                // on vérifie si la voie est en PRV
                                if (m_Player.ChannelInfo.PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.CLIP))
                                    LockType = LockType.FullLock;
                                else
                                    LockType = LockType.Idle;
                            }

                }

                // Tout les locks ont été calculés, on regarde s'il n'y a pas un menu qui apparait, auquel cas on doit passer
                // en Idle pour pas perturber la manipulation de menu
                if (LockType == LockType.None && m_Player != null && m_OldStatePlayer == enumStatePlayer.PLAY_IDLE)
                {
                    LockType = LockType.Idle;
                }

                //si on est en mode roll
                if (LockType == LockType.None && m_Player != null &&
                    m_Player.StatePlayer == enumStatePlayer.ROLL &&
                    LockType != LockType.FullLock)
                {
                    LockType = LockType.AbRollLock;
                }

                // The view and the OnLockChanged subscribers are only notified on a change, so
                // repeated calls with the same result raise nothing.
                if (m_LockType != LockType)
                {
                    m_LockType = LockType;
                    // The view update goes through DoBeginInvoke with the new lock type, and
                    // OnLockChanged is raised right after.
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateLockChanged(m_ChannelView.LockChanged), LockType);
                    if (OnLockChanged != null) OnLockChanged();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sets m_LsmIsManaged to true when MachineID is uint.MaxValue, or when an available
        /// storage with AccessOnlyViaSDTI = 0 is routed to this machine. Every other outcome,
        /// including a failed query or an exception, ends false.
        /// </summary>
        private void CheckLsmManagementStatus()
        {
            CIpRemoteDb.CIpRemoteDb Db = null;
            try
            {
                Db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - CheckLsmManagementStatus", m_LogType);
                object Result = null;
                if(MachineID != uint.MaxValue)
                {
                    if (Db.Scalar(ref Result, "SELECT SerialNumber from Storage where AccessOnlyViaSDTI=0 AND RoutageMachineNum=@1 AND State=@2",
                        (int)MachineID, (int)CIPRemoteConstants.MachineState.AVAILABLE
                        ) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (Result != null && Result != DBNull.Value)
                        {
                            m_LsmIsManaged = true;
                            // The return inside try still runs the finally block, so the
                            // connection is destroyed before m_LsmIsManaged is read by anyone.
                            return;
                        }
                        else
                        {
                            m_LsmIsManaged = false;
                        }
                    }
                }
                else
                {
                    m_LsmIsManaged = true;
                    return;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (Db != null)
                {
                    Db.Destroy();
                    Db = null;
                }
            }
            // Reached after a failed query, a missing row or an exception, so an error is never
            // treated as managed.
            m_LsmIsManaged = false;

        }

        /// <summary>
        /// A position of -1 makes the overload append at the end instead of inserting.
        /// </summary>
        public void AppendClipToPlaylist(int _playlistID, int _clipID)
        {
            AppendClipToPlaylist(_playlistID, _clipID, -1);
        }

        /// <summary>
        /// Does nothing, and shows no message, when the user lacks write rights on the playlist.
        /// </summary>
        public void AppendClipToPlaylist(int _playlistID, int _clipID, int _IpdPositionToInsert)
        {
            try
            {
                if (UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.WRITE, _playlistID))
                {
                    PlaylistCtrlPlaylistElem ItemClipList = new PlaylistCtrlPlaylistElem();
                    // Reuses the current playlist element ID only when it is positive; otherwise
                    // the new element keeps its default ID.
                    if (m_Player.CurrentElemPlaylistID > 0)
                        ItemClipList.ID.Value = m_Player.CurrentElemPlaylistID;
                    // The in point is chosen in order: the marked TC In (or m_FieldIn when it is
                    // non-zero), then the asset item's BorneIn if above zero, then the current
                    // field when the player is stopped. If none applies, the in bounds keep their
                    // defaults.
                    if (!m_TcIn.IsNull)
                    {
                        if (m_FieldIn == 0)
                        {
                            ItemClipList.AudioBorneIn.Value = PlaylistControler.CPlaylistControler.ConvertTCToField(m_Player.CurrentAssetItem.Camera.Value,
                           m_Player.CurrentAssetItem.LsmSerialNum.Value,
                           m_TcIn, m_Player.TCToDisplay);
                            ItemClipList.VideoBorneIn.Value = ItemClipList.AudioBorneIn.Value;
                        }
                        else
                        {
                            ItemClipList.AudioBorneIn.Value = m_FieldIn;
                            ItemClipList.VideoBorneIn.Value = m_FieldIn;
                        }
                    }
                    else if (m_Player.CurrentAssetItem.BorneIn.Value > 0)
                    {
                        ItemClipList.AudioBorneIn.Value = m_Player.CurrentAssetItem.BorneIn.Value;
                        ItemClipList.VideoBorneIn.Value = m_Player.CurrentAssetItem.BorneIn.Value;
                    }
                    // Permet de récupérer la frame correspondant au T.C. courant et non pas celui enregistré dans la base
                    else if (m_OldSpeedN * 100 / m_OldSpeedD == 0)
                    {
                        // A field of 1235 is stepped down to 1234, so the in point always lands on
                        // an even field.
                        ItemClipList.AudioBorneIn.Value = m_Player.InfoPlayer.Field.Value;
                        // si frame impaire on se met sur celle du dessous : 
                        // Attention pour 24 on ne prend pas toutes les frames !!
                        if (ItemClipList.AudioBorneIn.Value % 2 != 0)
                            ItemClipList.AudioBorneIn.Value -= 1;

                        ItemClipList.VideoBorneIn.Value = ItemClipList.AudioBorneIn.Value;
                    }
                    // The out point follows the same order as the in point: the marked TC Out or
                    // m_FieldOut, then the asset item's BorneOut, and otherwise uint.MaxValue for
                    // both bounds.
                    if (!m_TcOut.IsNull)
                    {
                        if (m_FieldOut == 0)
                        {
                            ItemClipList.AudioBorneOut.Value = PlaylistControler.CPlaylistControler.ConvertTCToField(m_Player.CurrentAssetItem.Camera.Value,
                            m_Player.CurrentAssetItem.LsmSerialNum.Value,
                            m_TcOut, m_Player.TCToDisplay);

                            ItemClipList.VideoBorneOut.Value = ItemClipList.AudioBorneOut.Value;
                        }
                        else
                        {
                            ItemClipList.VideoBorneOut.Value = m_FieldOut;
                            ItemClipList.AudioBorneOut.Value = m_FieldOut;
                        }
                    }
                    else if (m_Player.CurrentAssetItem.BorneOut.Value > 0)
                    {
                        ItemClipList.VideoBorneOut.Value = m_Player.CurrentAssetItem.BorneOut.Value;
                        ItemClipList.AudioBorneOut.Value = m_Player.CurrentAssetItem.BorneOut.Value;
                    }
                    else
                    {
                        ItemClipList.VideoBorneOut.Value = uint.MaxValue;
                        ItemClipList.AudioBorneOut.Value = uint.MaxValue;
                    }
                    // The primary TC In is the player's current timecode only when no in mark
                    // exists and the player is stopped; otherwise it is m_TcIn. The TC Out always
                    // copies m_TcOut, even when it is null.
                    if (m_TcIn == TimeCode.Empty && m_OldSpeedN * 100 / m_OldSpeedD == 0)
                    {
                        ItemClipList.VideoTCInPrimary.Value = m_Player.InfoPlayer.Tc.Value.PrimaryTc.Value;
                        ItemClipList.AudioTCInPrimary.Value = m_Player.InfoPlayer.Tc.Value.PrimaryTc.Value;
                    }
                    else
                    {
                        ItemClipList.VideoTCInPrimary.Value = m_TcIn;
                        ItemClipList.AudioTCInPrimary.Value = m_TcIn;
                    }
                    ItemClipList.AudioTCOutPrimary.Value = m_TcOut;
                    ItemClipList.VideoTCOutPrimary.Value = m_TcOut;
                    // The protect flags and the asset item ID always come from the current asset
                    // item, whichever source the bounds came from.
                    ItemClipList.ProtectIn.Value = m_Player.CurrentAssetItem.ProtectIn.Value;
                    ItemClipList.ProtectOut.Value = m_Player.CurrentAssetItem.ProtectOut.Value;
                    ItemClipList.AssetItemID.Value = m_Player.CurrentAssetItem.ID.Value;


                    // A negative position appends, and PlayerOCX passes an extra true to the
                    // append. Zero or above inserts at that position.
                    if (_IpdPositionToInsert < 0)
                        if (m_Player is PlayerOCX)
                            PlaylistControler.PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(_playlistID, ItemClipList, true);
                        else
                            PlaylistControler.PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(_playlistID, ItemClipList);
                    else
                    {
                        PlaylistControler.PlaylistElemManager.PlaylistElemMgr.InsertToPlaylist(_playlistID,
                            _IpdPositionToInsert, ItemClipList);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Converts an element into a field position and preloads the element's playlist there.
        /// Nothing happens for a null element.
        /// </summary>
        private void doCueClipList(PlaylistCtrlPlaylistElem _CLItem, byte _numPls, bool GotoIn, bool _IsAGotoPrevious)
        {
            try
            {
                if (_CLItem != null)
                {
                    uint Position = 0;
                    // Going to the in point takes the later of the two in bounds. For example,
                    // video 100 and audio 96 give 100.
                    if (GotoIn)
                    {
                        if (_CLItem.VideoBorneIn >= _CLItem.AudioBorneIn)
                            Position = _CLItem.VideoBorneIn;
                        else
                            Position = _CLItem.AudioBorneIn;
                    }
                    else
                    {
                        // For a train with a delay, the position is the in bound plus the delay
                        // minus one. For example, 500 + 50 - 1 = 549.
                        if (_CLItem.isTrain.Value)
                        {
                            // On garde la derniere ITW calculée plutôt que de repartir sur un cue
                            if (_CLItem.TrainDelayDuration > 0)
                                Position = _CLItem.VideoBorneIn + _CLItem.TrainDelayDuration - 1; // -1 car le out est le frame suivant le dernier affiché !
                            else if (_CLItem.VideoBorneOut > 0)
                            {
                                // A train with no delay uses the later out bound minus one when
                                // one is set. When neither is set, it returns without cueing.
                                if (_CLItem.VideoBorneOut >= _CLItem.AudioBorneOut)
                                    Position = _CLItem.VideoBorneOut - 1; // -1 car le out est le frame suivant le dernier affiché !
                                else
                                    Position = _CLItem.AudioBorneOut - 1; // -1 car le out est le frame suivant le dernier affiché !
                            }
                            else
                                return;
                        }
                        else
                        {
                            // For an element that is not a train, the position is the later out
                            // bound minus one. For example, video out 800 and audio out 790 give
                            // 799.
                            if (_CLItem.VideoBorneOut >= _CLItem.AudioBorneOut)
                                Position = _CLItem.VideoBorneOut - 1; // -1 car le out est le frame suivant le dernier affiché !
                            else
                                Position = _CLItem.AudioBorneOut - 1; // -1 car le out est le frame suivant le dernier affiché !
                        }
                    }

                    // Récupère la tête de playlist pour le démarrage de la lecture
                    PlaylistItem plt = new PlaylistItem();
                    // Loads the element's parent playlist from the database, because the preload
                    // starts from the playlist head and not from the element alone.
                    plt.ID.Value = _CLItem.PlaylistItemID.Value;
                    plt.LoadFromDB(true);

                    byte _PreferedStartMode = 0;
                    byte _PreferedVideoEffect = System.Convert.ToByte(255);
                    byte _PreferedAudioEffect = System.Convert.ToByte(255);

                    // The element's position is cast to ushort. Start mode 0 and 255 for both
                    // effects are passed as the preferred values.
                    m_Player.PreloadPlaylist(plt, (ushort)_CLItem.Position.Value, Position, _PreferedStartMode,
                         _PreferedVideoEffect, _PreferedAudioEffect, _IsAGotoPrevious);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Sends an element update to the LSM through the AVSP client. It skips the call when
        /// _ElemID or _PlsNum is zero, or when no routing number is found for the channel's LSM.
        /// </summary>
        public void ModifClipListItems(PlaylistCtrlPlaylistElem _item, int _ElemID, byte _PlsNum,
            uint _BorneIN, uint _BorneOUT
            , int _IDSQLPLS
            )
        {
            try
            {
                if (_ElemID != 0 && _PlsNum != 0)
                {
                    uint NumRoutageLSMControle;
                    if (GetNumRoutageSynchroDBManagingThisLsm(CurrentChannelInfo.LsmSerialNumber, out NumRoutageLSMControle))
                    {
                        if (NumRoutageLSMControle >= 0)
                        {
                            uint FieldRecupher = 0;

                            PlaylistElem eItem = new PlaylistElem();
                            eItem.ID.Value = _ElemID;
                            // uint.MaxValue means leave the bound unchanged. For example, _BorneIN
                            // 1000 with _BorneOUT uint.MaxValue sets both in bounds to 1000 and no
                            // out bounds.
                            if (_BorneIN != uint.MaxValue)
                            {
                                eItem.VideoBorneIn.Value = _BorneIN;
                                eItem.AudioBorneIn.Value = _BorneIN;
                            }
                            if (_BorneOUT != uint.MaxValue)
                            {
                                eItem.VideoBorneOut.Value = _BorneOUT;
                                eItem.AudioBorneOut.Value = _BorneOUT;
                            }
                            // The remaining fields are copied from _item with narrowing casts, so
                            // each value must fit the target type.
                            eItem.StartMode.Value = (CIPRemoteConstants.ElemPlsStartMode)_item.StartMode;
                            eItem.SpeedD.Value = (short)_item.SpeedD;
                            eItem.SpeedN.Value = (short)_item.SpeedN;
                            eItem.VideoEffectType.Value = (byte)_item.VideoEffectType;
                            eItem.AudioEffectType.Value = (byte)_item.AudioEffectType;
                            eItem.AudioEffectDuration.Value = (short)_item.AudioEffectDuration;
                            eItem.VideoEffectDuration.Value = (short)_item.VideoEffectDuration;
                            eItem.StillMode.Value = (CIPRemoteConstants.ElemPlsStillMode)_item.StillMode;
                            eItem.TransitionTimer.Value = (short)_item.TransitionTimer;
                            eItem.StartModeTime.Value = _item.StartModeTime.Value;

                            // The routing number, the literal 4 and the playlist's SQL ID are
                            // passed in that order. The returned field value is not used
                            // afterwards.
                            m_AVSP.IpClientPlaylistCommand.ModifyElemPlaylist((byte)NumRoutageLSMControle,
                                4,
                                (uint)_IDSQLPLS, eItem, out FieldRecupher);

                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns the SQL ID of the playlist with this number on the current channel's LSM that
        /// has the AVSPExistall status. It returns -1 on a failed query, no row or an exception.
        /// </summary>
        private int GetIDSQLPlaylist(int _NumPls)
        {
            CIpRemoteDb.CIpRemoteDb Db = null;
            try
            {
                Db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetIDSQLPlaylist", m_LogType);
                object Result = null;
                string Request = "Select ID from PlaylistItem where LsmSerialNum = @1 and LsmPlaylistNum = @2 AND PlaylistItem.SQLStatus = @3";

                if (Db.Scalar(ref Result, Request,
                    CurrentChannelInfo.LsmSerialNumber, _NumPls, (byte)CIpRemoteDb.CIpRemoteDb.SQLStatus.AVSPExistall) ==
                    TorvoLinReturnCode.General.Default.OK)
                {
                    if (Result != null)
                    {
                        // A DBNull result fails the int cast; the exception is logged and -1 is
                        // returned.
                        return (int)Result;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (Db != null)
                {
                    Db.Destroy();
                    Db = null;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same lookup as GetIDSQLPlaylist, but for one element number inside that playlist. It
        /// returns -1 when no element is found.
        /// </summary>
        private int GetElemPlsIDSQL(int _LsmElemPlsNum, byte _PlstNum)
        {
            CIpRemoteDb.CIpRemoteDb Db = null;
            try
            {
                Db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetElemPlsIDSQL", m_LogType);
                object Result = null;
                string Request =
                    "Select PlaylistElem.ID from PlaylistElem, PlaylistItem " +
                    "where PlaylistElem.PlaylistItemID = PlaylistItem.ID " +
                    " and PlaylistElem.PlaylistElemNum = @1" +
                    " AND PlaylistItem.LsmPlaylistNum = @2" +
                    " and LsmSerialNum = @3" +
                    " AND PlaylistItem.SQLStatus = @4";

                if (Db.Scalar(ref Result, Request, _LsmElemPlsNum, _PlstNum,
                    CurrentChannelInfo.LsmSerialNumber, (byte)CIpRemoteDb.CIpRemoteDb.SQLStatus.AVSPExistall) ==
                    TorvoLinReturnCode.General.Default.OK)
                {
                    if (Result != null)
                    {
                        return (int)Result;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (Db != null)
                {
                    Db.Destroy();
                    Db = null;
                }
            }
            return -1;
        }

        /// <summary>
        /// The first element is the one at Position 0. The last is the one at ClipCount - 1 of its
        /// playlist, for example Position 4 when ClipCount is 5.
        /// </summary>
        private int GetFirstOrLastElemPlsIDSQL(bool firstelem, byte _PlstNum)
        {
            CIpRemoteDb.CIpRemoteDb Db = null;
            try
            {
                Db = new CIpRemoteDb.CIpRemoteDb("GetFirstOrLastElemPlsIDSQL", m_LogType);
                if (firstelem)
                {
                    object Result = null;
                    string Request =
                        "Select PlaylistElem.ID from PlaylistElem, PlaylistItem " +
                        "where PlaylistElem.PlaylistItemID = PlaylistItem.ID " +
                        " and PlaylistElem.Position = @1" +
                        " AND PlaylistItem.LsmPlaylistNum = @2" +
                        " and LsmSerialNum = @3" +
                        " AND PlaylistItem.SQLStatus = @4";

                    if (Db.Scalar(ref Result, Request, 0, _PlstNum,
                        CurrentChannelInfo.LsmSerialNumber, (byte)CIpRemoteDb.CIpRemoteDb.SQLStatus.AVSPExistall) ==
                        TorvoLinReturnCode.General.Default.OK)
                    {
                        if (Result != null)
                        {
                            return (int)Result;
                        }
                    }
                }
                else
                {
                    object Result = null;
                    // On recherche le dernier elem pas forcément le nombre  
                    string Request =
                        "Select PlaylistElem.ID from PlaylistElem, PlaylistItem " +
                        "where PlaylistElem.PlaylistItemID = PlaylistItem.ID " +
                        " and PlaylistElem.Position = (PlaylistItem.ClipCount -1)" +
                        " AND PlaylistItem.LsmPlaylistNum = @1" +
                        " and LsmSerialNum = @2" +
                        " AND PlaylistItem.SQLStatus = @3";

                    // This branch has one parameter fewer, so the playlist number fills @1 here
                    // instead of @2.
                    if (Db.Scalar(ref Result, Request, _PlstNum,
                        CurrentChannelInfo.LsmSerialNumber, (byte)CIpRemoteDb.CIpRemoteDb.SQLStatus.AVSPExistall) ==
                        TorvoLinReturnCode.General.Default.OK)
                    {
                        if (Result != null)
                        {
                            return (int)Result;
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
                if (Db != null)
                {
                    Db.Destroy();
                    Db = null;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns false when the user cannot write the playlist, with an optional error message.
        /// It also returns false after a logged exception.
        /// </summary>
        public bool VerifyRight(bool _withMessage, int _playlistID)
        {
            try
            {
                if (!UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.WRITE, _playlistID))
                {
                    if (_withMessage)
                        CErrorManager.ErrorManager.AddError(GetParentForm(), "PLAYLIST_ERROR_CANTMODIFYPLAYLIST");
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        public bool VerifyLock(bool _withMessage)
        {
            try
            {
                // PartialLock returns false only when _withMessage is true. With false, it reaches
                // the final return true.
                if (ChannelLockType == LockType.PartialLock)
                {
                    if (_withMessage)
                    {
                        CErrorManager.ErrorManager.AddError(GetParentForm(), "PLAYRECSTATEMACHINE_ERROR_CHANNELLOCKED");
                        return false;
                    }
                }
                else
                    if (ChannelLockType == LockType.FullLock)
                    {
                        if (_withMessage)
                        {
                            // Without control the message says the channel cannot be controlled.
                            // Otherwise it names the user who holds the lock.
                            if (!HasControl)
                                CErrorManager.ErrorManager.AddError(GetParentForm(), "PLAYRECSTATEMACHINE_ERROR_CANNOTCONTROLCHANNEL");
                            else
                            {
                                string UserName = " (" + CUserManager.UserManager.GetUserName(m_Player.LockUserID) + ")";
                                CErrorManager.ErrorManager.AddError(GetParentForm(), "PLAYRECSTATEMACHINE_ERROR_CHANNELLOCKED", UserName);
                            }
                        }
                        // FullLock and SecondaryControllerLock always return false, with or
                        // without a message. Any other lock type returns true.
                        return false;
                    }
                    else
                        if (ChannelLockType == LockType.SecondaryControllerLock)
                        {
                            if (_withMessage) CErrorManager.ErrorManager.AddError(GetParentForm(), "PLAYLIST_ERROR_CANTLOADPLBECAUSECHANNELOTHERDEVICE");
                            return false;
                        }
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        public int LockUserID()
        {
            try
            {
                // Returns 0 if reading the player throws, for example when m_Player is null.
                return m_Player.LockUserID;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return 0;
            }
        }

        public void GotoINFromShuttlePro()
        {
            try
            {
                // Acts only when the lock check passes. The lock check shows its own error message
                // when it fails.
                if (VerifyLock(true))
                {
                    uint CurElemPls = m_Player.InfoPlayer.idElem.Value;
                    byte CurPls = m_Player.InfoPlayer.NumPLst.Value;
                    PlaylistCtrlPlaylistElem _ItemClipListCurrentClip =
                        new PlaylistCtrlPlaylistElem();

                    // A synchronized channel recues through the player itself. Otherwise the
                    // current element is resolved from the player's element and playlist numbers,
                    // loaded, and cued to its in point.
                    if (ChannelSynchronized())
                    {
                        m_Player.Recue();
                    }
                    else
                    {
                        _ItemClipListCurrentClip.ID.Value = GetElemPlsIDSQL((int)CurElemPls, CurPls);
                        _ItemClipListCurrentClip.LoadFromDBEx();

                        doCueClipList(_ItemClipListCurrentClip, CurPls, true, false);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void GotoOUTFromShuttlePro()
        {
            try
            {
                if (VerifyLock(true))
                {
                    uint CurElemPls = m_Player.InfoPlayer.idElem.Value;
                    byte CurPls = m_Player.InfoPlayer.NumPLst.Value;
                    PlaylistCtrlPlaylistElem _CLItemCurrentClip = new PlaylistCtrlPlaylistElem();

                    // Mirrors GotoINFromShuttlePro, using GotoOut on a synchronized channel and
                    // cueing to the out point otherwise.
                    if (ChannelSynchronized())
                    {
                        m_Player.GotoOut();
                    }
                    else
                    {
                        _CLItemCurrentClip.ID.Value = GetElemPlsIDSQL((int)CurElemPls, CurPls);
                        _CLItemCurrentClip.LoadFromDBEx();

                        doCueClipList(_CLItemCurrentClip, CurPls, false, false);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        public void GotoPrevFromShuttlePro()
        {
        }

        /// <summary>
        /// Cues the element to its in point only when the player's TOD differs from the later of
        /// its audio and video LTC in points. Train elements are never cued here.
        /// </summary>
        private void GotoPrv(PlaylistCtrlPlaylistElem _CLItem, byte _NumPls)
        {
            CIpRemoteDb.CIpRemoteDb Db = null;
            try
            {

                Db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GotoPrv", m_LogType);
                bool StartFromCue = false;

                // For example, with audio in LTC greater than video in LTC, the TOD is compared
                // with the audio value. If it already equals that value, nothing is cued.
                if ((_CLItem.AudioTCInLTC.Value > _CLItem.VideoTCInLTC.Value
                    && m_Player.TCCalculated.TOD.Value != _CLItem.AudioTCInLTC.Value)
                    || (_CLItem.AudioTCInLTC.Value <= _CLItem.VideoTCInLTC.Value
                    && m_Player.TCCalculated.TOD.Value != _CLItem.VideoTCInLTC.Value))
                    if (!_CLItem.isTrain.Value)
                        StartFromCue = true;

                if (StartFromCue)
                    doCueClipList(_CLItem, _NumPls, true, false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (Db != null)
                {
                    Db.Destroy();
                    Db = null;
                }
            }

        }
    }
}
