using System;
using System.Windows.Forms;
using IpdDataObject;
using TimeLineObjects;
using TimeLineObjects.Commands;
using UserManager;
using RenlaNix;
using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine
{
    public partial class TimeLineController
    {
        /// <summary>
        /// Overwrites the timeline with an element (the player's current one when _elem is null)
        /// from the mark in, or the now line, up to the mark out; uint.MaxValue marks mean the
        /// real marks. The element keeps its own place when _keepElemIrqIn is set or in a match
        /// frame replace. The edit goes through the engine like an insert and, when it is the
        /// last command of a camera change or a plain overwrite, into the undo list.
        /// </summary>
        private bool ProcessOverwrite(TimeLineConstants.MatchFrameReplace _matchFrameReplace, TimelineElem _elem, bool _keepElemIrqIn,
                                      uint _simulateMarkIn, uint _simulateMarkOut, bool _fromChangeCamera, bool _isLastCommand)
        {
            try
            {
                if (model.TimeLine == null || !CUserManager.UserManager.CanI(UserManager.TIMELINE.ACTION, new int[] { model.TimeLine.ID.Value }))
                    return false;
                if (isLocked() || !HasChannelReady() || m_TLEController.IsReplaceMode() || m_TLEController.GetSelectedTracks() == 0)
                    return false;
                TimelineElem source = _elem ?? view.timeLinePlayer1.CurrentElement;
                if (source == null)
                    return false;
                TimelineElem newElem = (TimelineElem)source.Clone();
                if (newElem.TCIn.Value == TimeCode.Empty || newElem.TCOut.Value == TimeCode.Empty)
                {
                    view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_MUSTINSERTINOUT"), UserMessageType.INFORMATION);
                    return false;
                }

                uint irqIn = _simulateMarkIn != uint.MaxValue ? _simulateMarkIn : m_TLEController.GetRealMarkInIRQ();
                uint irqOut = _simulateMarkOut != uint.MaxValue ? _simulateMarkOut : m_TLEController.GetRealMarkOutIRQ();
                if (_keepElemIrqIn || _matchFrameReplace != TimeLineConstants.MatchFrameReplace.NO_MATCH_FRAME)
                    irqIn = newElem.IRQIn.Value;
                else if (irqIn == uint.MaxValue)
                    irqIn = m_TLEController.GetNowLineIRQ();
                m_TLEController.PerformSetEven(ref irqIn);
                newElem.IRQIn.Value = irqIn;
                newElem.Status.Value = TimelineElemStatus.Online;

                if (TimeCode.SubTimeCode(newElem.TCOut.Value, newElem.TCIn.Value).ToIRQWithDate() < TimeLine_Engine.TleController.MinClipLength.ToIRQWithDate())
                {
                    view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME").Replace("%1", m_TLEController.TleConfig.MinClipLengthFrames.ToString()), UserMessageType.INFORMATION);
                    return false;
                }

                InsertElemCommand cmd = new InsertElemCommand(newElem, TimeLineConstants.Modes.OVERWRITE, (int)irqIn,
                    irqOut == uint.MaxValue ? -1 : (int)irqOut, newElem.SourceTracks.Value, m_TLEController.GetSelectedTracks(), false);
                m_TLEController.PerformTimeLineBackup();
                cmd.Ticket = uint.MaxValue;
                cmd.ToSend = false;
                if (!m_TLEController.PerformSetCommand(cmd))
                {
                    view.setMouseCursor(Cursors.Default);
                    m_TLEController.setLockMouse(false);
                    return false;
                }
                m_TLEController.clearMarks();
                cmd.ToSend = true;
                if (!_fromChangeCamera || _isLastCommand)
                {
                    AddCommand(cmd);
                    cmd.RedoTimeline = m_TLEController.PerformTimeLineBackupForRedo();
                }
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }
    }
}
