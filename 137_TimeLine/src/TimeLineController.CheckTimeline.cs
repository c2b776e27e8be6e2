/*
 * Adds to the timeline controller the checks that compare the timeline shown on screen with the
 * copy stored in the database, and the helpers around them. In the full check, data comes from the
 * database loader and from the TLE controller's timeline, is compared position by position, and
 * each mismatch is reported through SetError. Checksum results arrive through CheckStatusTimeLine,
 * which moves them onto the view's thread, where they set the XT, GUI and DB status indicators.
 * Other members walk undo snapshots and timelines to mark clips offline or refresh element data,
 * lock and unlock the form, and keep a short, timestamped list of notifications. Most methods with
 * a body catch exceptions and log them under m_LogType rather than let them escape.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using UndoManager;
using TimeLine_Engine;
using CAVSP;
using MetadataII;
using BinManager;
using PlayerControler;
using ErrorManager;
using CLog = Log.CLog;
using ComponentManager;
using TORVOLINMessageBox;
using ChannelManager;
using System.Threading;
using System.Data;
using ScreenManager;
using LanlaVo;
using IpdConnection;
using TimeLine;
using TleDataClasses;
using TimeLineObjects;
using TimeLineObjects.Commands;
using System.Windows;
using System.Windows.Markup;
using IpdContextMenu;
using RenlaNix;
using System.Data.SqlClient;
using SourceControler;
using CIpRemoteDb;
using XFileManager;
using static TimeLineObjects.TimeLineDBManager;
using IpdClientDB;
using IPClipManager;
using System.Linq;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine
{
    /// <summary>
    /// Implementing timeline view with states
    /// </summary>
    /// 
    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
    {
        /// <summary>
        /// Declared static readonly rather than const, so code in other assemblies reads the value
        /// at run time instead of compiling it in.
        /// </summary>
        public static readonly int MAX_NBR_UNDO = 6;

        #region Public Methods

        /// <summary>
        /// Looks up the ID of the SourceItem row whose LsmSerialNum and Num match the arguments and
        /// whose Type is 2, reading only the first column of the first row. Returns 0 when no row
        /// matches, when Select does not report OK, or when anything throws, so callers cannot tell
        /// those cases apart.
        /// </summary>
        private int GetRecorderId(int _serialNum, int _num)
        {
            CIpRemoteDb.CIpRemoteDb ipRmtDB = null;
            SqlDataReader SqlRead = null;
            int id = 0;
            try
            {
                ipRmtDB = new CIpRemoteDb.CIpRemoteDb("GetRecorderId", m_LogType);
                string sSql = "SELECT ID FROM SourceItem WHERE LsmSerialNum = @1 and Type = @2 and Num = @3";

                // The three values bind to @1, @2 and @3 in order, and the reader is read only
                // when Select reports OK.
                if (ipRmtDB.Select(ref SqlRead, sSql, _serialNum, 2, _num) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (SqlRead.Read())
                        id = SqlRead.GetInt32(0);
                    // Closing here and setting the reference to null keeps the finally block from
                    // closing the reader a second time.
                    SqlRead.Close();
                    SqlRead = null;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                // Cleanup runs on both the normal and the exception path; its own try keeps a
                // failure while closing or destroying from escaping the method.
                try
                {
                    if (SqlRead != null)
                    {
                        SqlRead.Close();
                        SqlRead = null;
                    }
                    if (ipRmtDB != null)
                    {
                        ipRmtDB.Destroy();
                        ipRmtDB = null;
                    }
                }
                catch (Exception Ex)
                {
                    CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return id;
        }

        /// <summary>
        /// Linear search for the first command whose Ticket equals _ticket, with _index set to its
        /// zero-based position. A null or empty list, no match, or an exception gives null and
        /// leaves _index at -1. Example: searching tickets 7, 9, 9 for 9 returns the second command
        /// with _index 1.
        /// </summary>
        private TimeLineCommand  getCommandFromTicket(List<TimeLineCommand > _list, uint _ticket, out int _index)
        {
            _index = -1;
            try
            {
                int i = 0;
                if (_list != null && _list.Count > 0 )
                {
                    foreach (TimeLineCommand  curCmd in _list)
                    {
                        if (curCmd.Ticket == _ticket)
                        {
                            _index = i;
                            return curCmd;
                        }
                        i++;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        public void performCheckTimeline()
        {
        }

        /// <summary>
        /// Compares the database copy of the current timeline with the one the TLE controller
        /// holds, pairing tracks and elements by position rather than by ID. A different track
        /// count, or a different element count on any track, is reported once and ends the check. A
        /// differing IRQIn, ClipLouthID or SynchronizeGUID is reported and the walk goes on, so one
        /// run can raise several errors. Nothing is reported when either timeline is null.
        /// </summary>
        private void doPerformCheckTimeline()
        {
            try
            {
                // Blocks the calling thread for one second before the database read.
                Thread.Sleep(1000);
                IpdDataObject.Timeline dbTimeline = TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(model.TimeLine.ID.Value,
                    m_ipdconnectionAVSP.pIpRemoteDb);
                TleTimeLine guiTimeline = m_TLEController.getTimeline();
                if (((DataObjectBase)dbTimeline != (DataObjectBase)null) &&
                    (guiTimeline != null)
                   )
                {
                    if (dbTimeline.Tracks.Count != guiTimeline.TrackList.Count)
                    {
                        SetError("TimeLine Desynchronized ! - Track number different - DB:" + dbTimeline.Tracks.Count + " GUI:" + guiTimeline.TrackList.Count);
                        return;
                    }
                    int j = 0;
                    foreach (TimelineTrack track in dbTimeline.Tracks)
                    {
                        // Track j of the database list is compared with TrackList[j], so a
                        // reordered track list shows up as a mismatch even when the contents
                        // agree.
                        if (track.Elems.Count != guiTimeline.TrackList[j].BlockList.Count)
                        {
                            SetError("TimeLine Desynchronized ! - Elem number different for track : " + track.LsmTrackNum.Value + "- DB:" + track.Elems.Count + " GUI:" + guiTimeline.TrackList[j].BlockList.Count);
                            return;
                        }
                        int i = 0;
                        foreach (TimelineElem elem in track.Elems)
                        {
                            if (elem.IRQIn.Value != guiTimeline.TrackList[j].BlockList[i].Elem.IRQIn.Value)
                            {
                                SetError("TimeLine Desynchronized ! - Elem IRQ different for track : " + track.LsmTrackNum.Value + " Elem nr: " + i + "- DB:" + elem.IRQIn.Value + " GUI:" + guiTimeline.TrackList[j].BlockList[i].Elem.IRQIn.Value);
                            }
                            if (elem.ClipLouthID.Value != guiTimeline.TrackList[j].BlockList[i].Elem.ClipLouthID.Value)
                            {
                                SetError("TimeLine Desynchronized ! - Elem ClipLouthID different for track : " + track.LsmTrackNum.Value + " Elem nr: " + i + "- DB:" + elem.ClipLouthID.Value + " GUI:" + guiTimeline.TrackList[j].BlockList[i].Elem.ClipLouthID.Value);
                            }

                            // A GUID is compared only when both sides hold a non-null, non-empty
                            // value, so an element whose GUID is unset on either side never raises
                            // this error.
                            if (elem.SynchronizeGUID.Value!=null && 
                                guiTimeline.TrackList[j].BlockList[i].Elem.SynchronizeGUID.Value!=null &&
                                elem.SynchronizeGUID.Value != "" &&
                                guiTimeline.TrackList[j].BlockList[i].Elem.SynchronizeGUID.Value != "" &&
                                elem.SynchronizeGUID.Value != guiTimeline.TrackList[j].BlockList[i].Elem.SynchronizeGUID.Value)
                            {
                                SetError("TimeLine Desynchronized ! - Elem SynchronizeGUID different for track : " + track.LsmTrackNum.Value + " Elem nr: " + i + "- DB:" + elem.SynchronizeGUID.Value + " GUI:" + guiTimeline.TrackList[j].BlockList[i].Elem.SynchronizeGUID.Value);
                            }
                            i++;
                        }
                        j++;
                    }

                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Keeps at most the 30 latest notifications, each prefixed with the local time: adding a
        /// 31st drops the oldest one at index 0. The list is created on first use, and each add
        /// runs under a lock on the list itself.
        /// </summary>
        private void populateNotificationsList(string _notification)
        {
            try
            {
                if (m_NotificationsList == null)
                {
                    m_NotificationsList = new List<string>();
                }
                lock (m_NotificationsList)
                {
                    m_NotificationsList.Add(DateTime.Now.ToString() + " - " + _notification);
                    if (m_NotificationsList.Count > 30)
                    {
                        m_NotificationsList.RemoveAt(0);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_lock"></param>
        public void LockForm(bool _lock)
        {
            // Locking locks the player and then the TLE controls. Unlocking reverses both and then
            // also refreshes the TLE controls, a step the lock path does not take.
            try
            {
                if (_lock)
                {
                    view.timeLinePlayer1.LockForm();
                    m_TLEController.PerformLockForm();
                }
                else
                {
                    view.timeLinePlayer1.UnLockForm();
                    m_TLEController.PerformUnLockForm();
                    m_TLEController.PerformRefreshControls();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void UnmarkBlock(TleBlock _block)
        {
        }

        /// <summary>
        /// True when either the TLE controller holds the mouse lock or the view reports its cursor
        /// locked. False only when neither does, and also when the check throws.
        /// </summary>
        public bool IsCursorLocked()
        {
            try
            {
                if (!m_TLEController.getLockMouse() && !view.isCursorLocked())
                {
                    return false;
                }
                else
                    return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }


        public bool IsE2APanelLocked()
        {
            return view.IsE2APannelLocked();
        }

        /// <summary>
        /// Visits every command in the undo manager's list and marks matching blocks offline in
        /// both the undo and the redo snapshot of each command. Each entry is cast to
        /// TimeLineCommand and each snapshot to TleTimeLine. A failed cast throws, is logged and
        /// ends the walk, so the commands after it are left unchecked.
        /// </summary>
        public void checkDeletedClipsInUndoTable(string _louthID)
        {
            try
            {
                List<Command> ListUndoCommands = m_undoManager.GetCommandList();

                if (ListUndoCommands != null && ListUndoCommands.Count > 0)
                {
                    foreach (Command c in ListUndoCommands)
                    {
                        checkDeletedClipsInTimeline((TleTimeLine)((TimeLineCommand)c).UndoTimeline, _louthID);
                        checkDeletedClipsInTimeline((TleTimeLine)((TimeLineCommand)c).RedoTimeline, _louthID);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Marks offline each block, in every track, whose clip Louth ID equals _louthID once both
        /// are trimmed and whose element Status is non-zero; a block with Status 0 keeps its Online
        /// value. Example: a block with ID " A1 " and Status 3 matches "A1" and goes offline. A
        /// null timeline does nothing.
        /// </summary>
        public void checkDeletedClipsInTimeline(TleTimeLine _timeline, string _louthID)
        {
            try
            {
                if (_timeline != null)
                {
                    foreach (TleTrack t in _timeline.TrackList)
                    {
                        foreach (TleBlock b in t.BlockList)
                        {
                            if (b.Elem.ClipLouthID.Value.Trim() == _louthID.Trim() && b.Elem.Status != (UInt16)0)
                            {
                                b.Online = false;
                            }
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
        /// Finds the blocks whose element has the same IRQIn and track number as _elem and copies
        /// onto them its short in and out fields, clip name, clip limits, LSM ID and serial number.
        /// The loop does not stop at the first hit, so every matching block is updated; with no
        /// match the timeline is left untouched.
        /// </summary>
        public void updateElemInTL(TleTimeLine _tl, TimelineElem _elem)
        {
            try
            {
                if (_tl != null)
                {
                    foreach (TleTrack t in _tl.TrackList)
                    {
                        foreach (TleBlock b in t.BlockList)
                        {
                            //On tombe sur le bon elem
                            if (b.Elem.IRQIn.Value == _elem.IRQIn.Value &&
                                b.Elem.Track.TrackNumber.Value == _elem.Track.TrackNumber.Value)
                            {
                                b.Elem.FieldShortIn.Value = _elem.FieldShortIn.Value;
                                b.Elem.FieldShortOut.Value = _elem.FieldShortOut.Value;
                                // The clip name is written to four places: element label, element
                                // clip name, block clip name and block element name.
                                b.Elem.ElemLabel.Value = _elem.ClipName.Value;
                                b.Elem.ClipName.Value = _elem.ClipName.Value;
                                b.ClipName = _elem.ClipName.Value;
                                b.ElementName = _elem.ClipName.Value;
                                // The limits are assigned through Clone rather than by assigning
                                // _elem's TimeCode objects directly to the block.
                                b.ClipLimitIn = (TimeCode)((TimeCode)_elem.ClipLimitIn.Value).Clone();
                                b.ClipLimitOut = (TimeCode)((TimeCode)_elem.ClipLimitOut.Value).Clone();
                                b.Elem.LsmID.Value = _elem.LsmID.Value;
                                b.Elem.LsmSerialNum.Value = _elem.LsmSerialNum.Value;

                            }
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
        /// Removes the entry at index 0 of the list that GetCommandList returns. On an empty list
        /// RemoveAt throws, and the exception is logged and otherwise ignored.
        /// </summary>
        public void RemoveLastUndoCommand()
        {
            try
            {
                m_undoManager.GetCommandList().RemoveAt(0);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// False only for the NOLOCK and LOCALSOURCE lock types; every other type counts as locked.
        /// </summary>
        public bool isLocked()
        {
            if (m_PlayerControler.LockType == global::PlayerControler.LockType.NOLOCK ||
                                                m_PlayerControler.LockType == global::PlayerControler.LockType.LOCALSOURCE)
                return false;
            return true;
        }


        /// <summary>
        /// Shows or hides the DB status indicator. doCheckStatusTimeLine reads this visibility to
        /// decide whether to run the database check at all.
        /// </summary>
        public void SetStatusDBIntegrity(bool _enabled)
        {
            try
            {
                view.SetCheckStatusVisible(CheckStatusEnum.DB, _enabled);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sets the three indicators in the order XT, GUI, DB through the single-status overload.
        /// </summary>
        public void SetCheckStatus(bool _xt, bool _gui, bool _db)
        {
            try
            {
                SetCheckStatus(CheckStatusEnum.XT, _xt);
                SetCheckStatus(CheckStatusEnum.GUI, _gui);
                SetCheckStatus(CheckStatusEnum.DB, _db);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void SetCheckStatus(CheckStatusEnum _status, bool _value)
        {
            try
            {
                view.SetCheckStatus(_status, _value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private delegate void chktldel(object[] _params);

        /// <summary>
        /// Runs doCheckStatusTimeLine on the view's thread through Control.Invoke, which waits
        /// until the call finishes. _params is wrapped in a new object array so that Invoke passes
        /// it as the one argument instead of spreading its elements over the delegate's parameters.
        /// </summary>
        public void CheckStatusTimeLine(object[] _params)
        {
            try
            {
                view.Invoke(new chktldel(this.doCheckStatusTimeLine), new object[] { _params });
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Reads a positional argument array: [0] a UInt64 XT difference, [1] an Int64 GUI
        /// difference, [2] an int timeline ID and [3] the database connection. Each indicator shows
        /// true only when its difference is zero, and both differences are also passed to the TLE
        /// controller. The DB step runs only when the DB indicator is visible and slots 2 and 3
        /// hold the right types. It shows true only if the timeline both loads and converts. Type
        /// tests are exact, so a boxed int in slot 0 skips the XT and GUI update.
        /// </summary>
        public void doCheckStatusTimeLine(object[] _params)
        {
            try
            {
                bool dbCheck = view.GetCheckStatusVisible(CheckStatusEnum.DB);
                if (_params != null &&
                    _params.Length >= 2 && _params[0] is UInt64 && _params[1] is Int64)
                {

                    // Example: params {0UL, 5L} sets XT to true and GUI to false.
                    view.SetCheckStatus(CheckStatusEnum.XT, ((UInt64)_params[0] == 0));
                    view.SetCheckStatus(CheckStatusEnum.GUI, ((Int64)_params[1] == 0));
                    m_TLEController.SetChecksumDiffs((UInt64)_params[0], (Int64)_params[1]);
                }
                if (dbCheck && //We need to check available scheme before continue
                    _params != null && _params.Length >= 4 && _params[2] is int && _params[3] is CIpRemoteDb.CIpRemoteDb)
                {
                    IpdDataObject.Timeline dbTimeline = TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(
                            (int)_params[2], (CIpRemoteDb.CIpRemoteDb)_params[3]);
                    if ((DataObjectBase)dbTimeline != (DataObjectBase)null)
                    {
                        TleTimeLine taelTimeline = TleTimeLine.LoadTimeLine(dbTimeline);
                        if (taelTimeline != null)
                        {
                            view.SetCheckStatus(CheckStatusEnum.DB, true);
                        }
                        else
                        {
                            view.SetCheckStatus(CheckStatusEnum.DB, false);
                        }
                    }
                    else
                    {
                        view.SetCheckStatus(CheckStatusEnum.DB, false);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
        {
        }

        public void NextElemIDChanged(int _PlaylistElemID)
        {
        }

        public void ElemPlsABRollUpdated(int _PlaylistElemID)
        {
        }

        public int getLastClipIdOnPlayer()
        {
            return view.LastClipIdOnPlayer;
        }


        #endregion

        #region Delegate


        /// <summary>
        /// Carries the data for one request to create or clear a timeline, identified by its
        /// Ticket.
        /// </summary>
        private class TimelineToCreate
        {
            #region Enumerations

            /// <summary>
            /// Backed by a byte, with CREATE as 1 and CLEAR as 2; the default value 0 matches
            /// neither member.
            /// </summary>
            public enum TypeOperation : byte
            {
                CREATE = 1,
                CLEAR = 2
            }

            #endregion

            #region Data members

            public uint                       Ticket;
            public int                        TimelineID;
            public short                      TLLsmNum;
            public TypeOperation              TypeOp;
            public IpdDataObject.Timeline     Timeline;
            public List<int>                  BinID;
            public MetadataController         metadataController;
            public int[]                      PublishGroupID;
            public TimeCode                   EstimatedDuration;
            /// <summary>Set on a clear: the cleared timeline is published once the server answers.</summary>
            public bool                       PublishXTvNow;

            #endregion
        }

        private delegate void delegateAppendToPlaylist(int _playlistID, int _clipID);
        private delegate void delegateArchive(int _BackupUnitID, int _userID, System.Windows.Forms.Control _Parent, params int[] _ClipIDs);
        private delegate void delegateArchiveAsset(int _BackupUnitID, int _userID, System.Windows.Forms.Control _Parent, bool _FindByAsset, bool _silentMode, params int[] _ClipIDs);
        private delegate void delegateArchiveDefault(bool _VerifyUser, params int[] _ClipIDs);

        private delegate bool delegateProcessOverwrite(TimeLineConstants.MatchFrameReplace _matchFrameReplace,
                                                  IpdDataObject.TimelineElem _elem,
                                                  bool _keepElemIrqIn,
                                                  uint _simulateMarkIn,
                                                  uint _simulateMarkOut,
                                                  bool _fromChangeCamera,
                                                  bool _isLastCommand);

        private delegate void delegateReloadTimeline(IpdDataObject.Timeline _timeline);
        private delegate void delegateSetWindowTitle(string _title);
        private delegate void delegateUpdateTimeline(IpdDataObject.Timeline _timeline);

        #endregion

        #region Process error delegate

        public delegate void processErrorDelegate(uint _ticket, ushort _errorCode);

        #endregion
    }
}
