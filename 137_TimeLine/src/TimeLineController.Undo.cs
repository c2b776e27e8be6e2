using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using JalreDor;
using TimeLine_Engine;
using TimeLineObjects;
using TimeLineObjects.Commands;
using TleDataClasses;
using UndoManager;
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace TimeLine
{
    /// <summary>
    /// Undo and redo of the timeline edits. Every undoable command keeps the timeline as it was
    /// before it (UndoTimeline) and after it (RedoTimeline); undo and redo put the matching
    /// snapshot back into the engine and the database, and ask the server to undo or redo its own
    /// copy. The server keeps MAX_NBR_UNDO levels, counted by m_nbrUndoPossible.
    /// </summary>
    public partial class TimeLineController
    {
        public void Undo()
        {
            Undo(false);
        }

        /// <summary>
        /// Takes back the latest edit; _force takes it back even when the server holds no undo
        /// level for it (rollback of an edit that failed).
        /// </summary>
        public void Undo(bool _force)
        {
            try
            {
                if (model.TimeLine == null || (!_force && m_nbrUndoPossible <= 0))
                    return;
                TimeLineCommand cmd = m_undoManager.Undo() as TimeLineCommand;
                if (cmd == null || cmd.UndoTimeline == null)
                    return;
                m_Undoing = true;
                m_UndoRedoAsked = true;
                TleTimeLine backup = (TleTimeLine)cmd.UndoTimeline;
                ((TleController)m_TLEController).SetBackupToCurrentTimeline(backup, true);
                restoreTimelineInDB(backup, (int)model.TimeLine.LsmSerialNum, (short)model.TimeLine.LsmTimeLineNum);
                UndoMulticam();
                if (m_nbrUndoPossible > 0)
                    m_nbrUndoPossible--;
                m_OneRedoDone = false;
                AfterRollback();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                m_Undoing = false;
            }
        }

        /// <summary>
        /// Replays the edit undone last: its RedoTimeline goes back into the engine and the
        /// database, and the server redoes its copy.
        /// </summary>
        public void Redo()
        {
            try
            {
                if (model.TimeLine == null)
                    return;
                TimeLineCommand cmd = m_undoManager.Redo() as TimeLineCommand;
                if (cmd == null || cmd.RedoTimeline == null)
                    return;
                m_UndoRedoAsked = true;
                TleTimeLine redo = (TleTimeLine)cmd.RedoTimeline;
                ((TleController)m_TLEController).SetBackupToCurrentTimeline(redo, true);
                restoreTimelineInDB(redo, (int)model.TimeLine.LsmSerialNum, (short)model.TimeLine.LsmTimeLineNum);
                uint ticket = 0;
                LsmSerialNum lsmSerialNumber = new LsmSerialNum(model.LsmSerialNumber);
                m_ipdconnection.pAVSP.MulticamTimeLineCommand.Redo(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, true, lsmSerialNumber, model.InstanceNumber, out ticket);
                if (m_nbrUndoPossible < MAX_NBR_UNDO)
                    m_nbrUndoPossible++;
                m_OneRedoDone = true;
                AfterRollback();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Asks the server to keep the timeline as it is now as an undo level, before an edit.
        /// </summary>
        public void SaveForUndo()
        {
            try
            {
                if (model.TimeLine == null)
                    return;
                uint ticket = 0;
                LsmSerialNum lsmSerialNumber = new LsmSerialNum(model.LsmSerialNumber);
                m_ipdconnection.pAVSP.MulticamTimeLineCommand.SaveUndo(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, true, lsmSerialNumber, model.InstanceNumber, (ushort)model.TimeLine.LsmTimeLineNum.Value, out ticket);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Drops the undone commands, so that an edit rolled back or replaced cannot be redone.
        /// </summary>
        public void removeNextRedos()
        {
            try
            {
                List<Command> list = m_undoManager.GetCommandList();
                if (list == null)
                    return;
                list.RemoveAll(delegate(Command c) { return c.Undone; });
                m_undoManager.CurrentPosition = list.Count > 0 ? 0 : -1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// After the timeline was put back from a snapshot: the find-blank window and the controls
        /// show it again, and the mouse is given back.
        /// </summary>
        public void AfterRollback()
        {
            try
            {
                if (m_ffb != null && m_TLEController != null)
                    m_ffb.SetTimeLine(m_TLEController.getTimeline());
                ((TleController)m_TLEController).PerformRefreshControls();
                view.setMouseCursor(Cursors.Default);
                ((TleController)m_TLEController).setLockMouse(false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Play/pause from the keyboard, a jog or a shuttle.</summary>
        public void PlayPause(bool _fromShuttleBellaKeyboard)
        {
            PlayPause();
        }

        /// <summary>Gives the focus back to the timeline's player (after a player dialog closed).</summary>
        public void ActivateViewPlayer()
        {
            try
            {
                if (view != null)
                    view.setPlayerActive(true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Moves the cut between _curBlock and the following _newBlock to _irqIn (a roll of both).
        /// </summary>
        public void RequestUpdateBlockTc(TleBlock _curBlock, TleBlock _newBlock, uint _irqIn)
        {
            try
            {
                TimeCode tc = new TimeCode(_curBlock.IRQIn.VideoFormat);
                tc.SetIRQ(_irqIn);
                TleActionObject action = new TleActionObject(_curBlock, _newBlock);
                action.ActionTransitionList = new TleTransition[] { new TleTransition(_curBlock, 0, _newBlock, 0, TleTransitionMode.TrimRollBoth) };
                action.ActionTCList = new TimeCode[] { tc };
                action.CurrentTC = tc;
                ((TleController)m_TLEController).PerformRoll(action);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Writes a timeline snapshot back to the database after a rollback: the timeline row,
        /// then the element of every block of every track.
        /// </summary>
        private void restoreTimelineInDB(object _timeline, int _lsmSerialNum, short _timelineNum)
        {
            try
            {
                TleTimeLine timeline = _timeline as TleTimeLine;
                if (timeline == null || timeline.TimeLineReference == null)
                    return;
                int id;
                TimeLineDBManager.TimeLineDBMgr.SaveTimelineInDB(timeline.TimeLineReference, out id);
                foreach (TleTrack track in timeline.TrackList)
                    foreach (TleBlock block in track.BlockList)
                        if (block.Elem != null)
                            TimeLineDBManager.TimeLineDBMgr.SaveTimelineElemInDB(block.Elem, out id);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
