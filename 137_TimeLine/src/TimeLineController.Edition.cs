/*
 * Replaces the clip behind an existing timeline element with another clip while keeping the
 * element at the same timeline position, and routes the Overwrite overloads through a single
 * delegate call. The ChangeCamera_CheckFormats overloads get the replacement's Louth ID, either
 * directly or from a SourceItem through the remote database. They then look up both clips' primary
 * timecode kind and in-points, and accept the swap only when the low three bits of the primary
 * timecode's video format match. ChangeCamera runs that check on the original element and
 * recomputes TCIn/TCOut on a clone for the new clip. It then strips effects and GPI, level and
 * swap tags, and hands the clone to Overwrite, bounded by its IRQ in-point and a mark-out derived
 * from the track duration. Every public entry point logs exceptions and reports false rather than
 * throwing.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine
{
    using RenlaNix;
    using CIpRemoteDb;
    using IpdConnection;
    using IpdDataObject;
    using CLog = Log.CLog;
    using PlayerControler;
    using System;
    using TimeLine_Engine;
    using TimeLineObjects;
    using static TimeLineObjects.TimeLineDBManager;
    using TleDataClasses;

    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
    {
        /// <summary>
        /// Resolves the replacement clip's Louth ID from the source item's ID through the remote
        /// database, then defers to the full check and keeps only the bool. A null _sourceItem or
        /// null ID throws inside the try and ends as false after logging.
        /// </summary>
        public bool ChangeCamera_CheckFormats(TimelineElem _elem, SourceItem _sourceItem)
        {
            TimeCode elemClipTodTcIn;
            TimeCode elemClipUserTcIn;
            TimeCode newElemClipTodTcIn;
            TimeCode newElemClipUserTcIn;
            CIPRemoteConstants.TC_PRIMARY primaryTCElem;
            CIPRemoteConstants.TC_PRIMARY primaryTCNewElem;
            string louthId = null;
            try
            {
                louthId = TimeLineDBManager.TimeLineDBMgr.getLouthIdForSource(_sourceItem.ID.Value, this.m_ipdconnection.pIpRemoteDb);
                return this.ChangeCamera_CheckFormats(_elem, louthId, out elemClipTodTcIn, out elemClipUserTcIn, out newElemClipTodTcIn, out newElemClipUserTcIn, out primaryTCElem, out primaryTCNewElem);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Same check for a caller that already holds the replacement's Louth ID; the timecodes and
        /// primary kinds collected along the way are discarded.
        /// </summary>
        public bool ChangeCamera_CheckFormats(TimelineElem _elem, string _louthID)
        {
            TimeCode elemClipTodTcIn;
            TimeCode elemClipUserTcIn;
            TimeCode newElemClipTodTcIn;
            TimeCode newElemClipUserTcIn;
            CIPRemoteConstants.TC_PRIMARY primaryTCElem;
            CIPRemoteConstants.TC_PRIMARY primaryTCNewElem;
            try
            {
                return this.ChangeCamera_CheckFormats(_elem, _louthID, out elemClipTodTcIn, out elemClipUserTcIn, out newElemClipTodTcIn, out newElemClipUserTcIn, out primaryTCElem, out primaryTCNewElem);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Used by ChangeCamera(SourceItem): it also returns the Louth ID it resolved, so the
        /// caller can store it on the new element without a second database lookup.
        /// </summary>
        private bool ChangeCamera_CheckFormats(TimelineElem _elem, SourceItem _sourceItem, out string trainLouthID, out TimeCode elemClipTodTcIn, out TimeCode elemClipUserTcIn, out TimeCode newElemClipTodTcIn, out TimeCode newElemClipUserTcIn, out CIPRemoteConstants.TC_PRIMARY primaryTCElem, out CIPRemoteConstants.TC_PRIMARY primaryTCNewElem)
        {
            // Out parameters must be assigned before the catch path can return false, so they
            // start as null and as TC_PRIMARY cast from 255. Callers see these values whenever a
            // step throws before the inner check assigns them.
            elemClipTodTcIn = null;
            elemClipUserTcIn = null;
            newElemClipTodTcIn = null;
            newElemClipUserTcIn = null;
            trainLouthID = null;
            primaryTCElem = (CIPRemoteConstants.TC_PRIMARY)255;
            primaryTCNewElem = (CIPRemoteConstants.TC_PRIMARY)255;
            try
            {
                trainLouthID = TimeLineDBManager.TimeLineDBMgr.getLouthIdForSource(_sourceItem.ID.Value, this.m_ipdconnection.pIpRemoteDb);
                return this.ChangeCamera_CheckFormats(_elem, trainLouthID, out elemClipTodTcIn, out elemClipUserTcIn, out newElemClipTodTcIn, out newElemClipUserTcIn, out primaryTCElem, out primaryTCNewElem);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// For the element's current clip and for the candidate clip, looks up which timecode kind
        /// (source/TOD or user) is primary, together with both in-points. It then compares the
        /// video formats read from the primary timecode of each clip.
        /// </summary>
        private bool ChangeCamera_CheckFormats(TimelineElem _elem, string _louthID, out TimeCode elemClipTodTcIn, out TimeCode elemClipUserTcIn, out TimeCode newElemClipTodTcIn, out TimeCode newElemClipUserTcIn, out CIPRemoteConstants.TC_PRIMARY primaryTCElem, out CIPRemoteConstants.TC_PRIMARY primaryTCNewElem)
        {
            elemClipTodTcIn = null;
            elemClipUserTcIn = null;
            newElemClipTodTcIn = null;
            newElemClipUserTcIn = null;
            primaryTCElem = (CIPRemoteConstants.TC_PRIMARY)255;
            primaryTCNewElem = (CIPRemoteConstants.TC_PRIMARY)255;
            try
            {
                // Each lookup also fills that clip's TOD and user in-points through out
                // parameters. ChangeCamera reuses these to move the element's timecodes to the new
                // clip.
                primaryTCElem = TimeLineDBManager.TimeLineDBMgr.getPrimaryTypeForAssetitem(_elem.ClipLouthID.Value, out elemClipTodTcIn, out elemClipUserTcIn, this.m_ipdconnection.pIpRemoteDb);
                primaryTCNewElem = TimeLineDBManager.TimeLineDBMgr.getPrimaryTypeForAssetitem(_louthID, out newElemClipTodTcIn, out newElemClipUserTcIn, this.m_ipdconnection.pIpRemoteDb);
                // Only the low three bits of VideoFormat take part: 0x0A & 7 and 0x02 & 7 are both
                // 2, so those two count as equal. If the in-point of the primary kind is null,
                // this line throws and the check fails.
                byte elemVideoFormat = (primaryTCElem == CIPRemoteConstants.TC_PRIMARY.TC_SOURCE) ? ((byte)(((byte)elemClipTodTcIn.VideoFormat) & 7)) : ((byte)(((byte)elemClipUserTcIn.VideoFormat) & 7));
                byte newElemVideoFormat = (primaryTCNewElem == CIPRemoteConstants.TC_PRIMARY.TC_SOURCE) ? ((byte)(((byte)newElemClipTodTcIn.VideoFormat) & 7)) : ((byte)(((byte)newElemClipUserTcIn.VideoFormat) & 7));
                return (elemVideoFormat == newElemVideoFormat);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Puts the source item's clip into the element's place and commits it as an overwrite.
        /// False means the formats differ, a step threw, or Overwrite failed.
        /// </summary>
        public bool ChangeCamera(TimelineElem _elem, SourceItem _sourceItem, ushort _tracks, bool _toUndoForChangeCamera)
        {
            try
            {
                // All edits go to a clone, so the element passed in keeps its fields. The format
                // check below reads _elem, whose values still match the clone at that point.
                TimelineElem elem = (TimelineElem)_elem.Clone();
                TimeCode elemClipTodTcIn;
                TimeCode elemClipUserTcIn;
                TimeCode newElemClipTodTcIn;
                TimeCode newElemClipUserTcIn;
                CIPRemoteConstants.TC_PRIMARY primaryTCElem;
                CIPRemoteConstants.TC_PRIMARY primaryTCNewElem;
                string trainLouthID = null;
                if (!this.ChangeCamera_CheckFormats(_elem, _sourceItem, out trainLouthID, out elemClipTodTcIn, out elemClipUserTcIn, out newElemClipTodTcIn, out newElemClipUserTcIn, out primaryTCElem, out primaryTCNewElem))
                {
                    return false;
                }
                // Distance from the clip's limit-in point to the element's source timecode, in the
                // kind the element currently transmits. Example: TCSourceTOD 10:00:10:00 minus
                // ClipLimitIn 10:00:00:00 gives 00:00:10:00. This offset is added to TCIn and
                // TCOut after any kind switch.
                TimeCode offset = (elem.TcTypeTransmitted.Value == CIPRemoteConstants.TC_PRIMARY.TC_SOURCE) ? TimeCode.SubTimeCode(elem.TCSourceTOD.Value, elem.ClipLimitIn.Value) : TimeCode.SubTimeCode(elem.TCSourceUSR.Value, elem.ClipLimitIn.Value);
                // When the new clip's primary kind differs, TCIn and TCOut move by the gap between
                // the current clip's TOD and user in-points, in the direction that converts one
                // kind into the other.
                if (elem.TcTypeTransmitted.Value != primaryTCNewElem)
                {
                    elem.TcTypeTransmitted.Value = primaryTCNewElem;
                    TimeCode todTcIn = elemClipTodTcIn;
                    TimeCode userTcIn = elemClipUserTcIn;
                    TimeCode left = null;
                    // Example of switching to user: TOD in 10:00:00:00 and user in 01:00:00:00
                    // give a gap of 09:00:00:00. The gap is subtracted, so TCIn 10:00:05:00
                    // becomes 01:00:05:00; the else branch adds the gap when the user in-point is
                    // ahead.
                    if (primaryTCNewElem == CIPRemoteConstants.TC_PRIMARY.TC_USER)
                    {
                        if (todTcIn > userTcIn)
                        {
                            left = TimeCode.SubTimeCode(todTcIn, userTcIn);
                            elem.TCIn.Value = TimeCode.SubTimeCode(elem.TCIn.Value, left);
                            elem.TCOut.Value = TimeCode.SubTimeCode(elem.TCOut.Value, left);
                        }
                        else
                        {
                            left = TimeCode.SubTimeCode(userTcIn, todTcIn);
                            elem.TCIn.Value = TimeCode.AddTimeCode(elem.TCIn.Value, left);
                            elem.TCOut.Value = TimeCode.AddTimeCode(elem.TCOut.Value, left);
                        }
                    }
                    else if (todTcIn > userTcIn)
                    {
                        left = TimeCode.SubTimeCode(todTcIn, userTcIn);
                        elem.TCIn.Value = TimeCode.AddTimeCode(elem.TCIn.Value, left);
                        elem.TCOut.Value = TimeCode.AddTimeCode(elem.TCOut.Value, left);
                    }
                    else
                    {
                        left = TimeCode.SubTimeCode(userTcIn, todTcIn);
                        elem.TCIn.Value = TimeCode.SubTimeCode(elem.TCIn.Value, left);
                        elem.TCOut.Value = TimeCode.SubTimeCode(elem.TCOut.Value, left);
                    }
                }
                elem.TCIn.Value = TimeCode.AddTimeCode(elem.TCIn.Value, offset);
                elem.TCOut.Value = TimeCode.AddTimeCode(elem.TCOut.Value, offset);
                // Points the clone at the new clip and selected tracks. Track is cleared and the
                // effect fields are zeroed, so the old element's transition is not carried over.
                elem.ClipLouthID.Value = trainLouthID;
                elem.SourceTracks.Value = _tracks;
                elem.Track = null;
                elem.EffectType.Value = 0;
                elem.EffectPos.Value = 0;
                elem.EffectDuration.Value = 0;
                string reference = "";
                int groupID = 0;
                int assetID = 0;
                string name = "";
                // Of this lookup only the asset ID is used, and it becomes the clip ID; reference,
                // group and name are ignored.
                TimeLineDBManager.TimeLineDBMgr.getClipLsmId(trainLouthID, out reference, out groupID, out assetID, out name);
                elem.ClipID.Value = assetID;
                // The overwrite's mark-out is the IRQ in-point plus the duration the engine
                // reports for that IRQ on the chosen tracks. Example: IRQIn 1000 with a duration
                // of 250 gives 1250.
                uint elemDurationFromIRQ = this.m_TLEController.GetElemDurationFromIRQ((int)elem.IRQIn.Value, _tracks);
                uint simulateMarkOut = elem.IRQIn.Value + elemDurationFromIRQ;
                TleTagSelection oldSelection = null;
                TleTimeLine timeline = this.m_TLEController.getTimeline();
                // GPI effect tags are removed from the timeline's selection list as well as from
                // the element, so the timeline keeps no selection for a tag the new element drops.
                // Plain GPI tags get the same treatment below.
                if (elem.TagsEffectGPI != null)
                {
                    foreach (TimelineTag tag in elem.TagsEffectGPI)
                    {
                        if (timeline.TagGPIFXListContains(tag, out oldSelection))
                        {
                            timeline.TagGPIFXList.Remove(oldSelection);
                        }
                    }
                    elem.TagsEffectGPI.Clear();
                }
                if (elem.TagsGPI != null)
                {
                    foreach (TimelineTag tag in elem.TagsGPI)
                    {
                        if (timeline.TagGPIListContains(tag, out oldSelection))
                        {
                            timeline.TagGPIList.Remove(oldSelection);
                        }
                    }
                    elem.TagsGPI.Clear();
                }
                // Level and swap tags are only cleared on the element; no timeline list is touched
                // for them.
                if (elem.TagsLevelIn != null)
                {
                    elem.TagsLevelIn.Clear();
                }
                if (elem.TagsLevelOut != null)
                {
                    elem.TagsLevelOut.Clear();
                }
                if (elem.TagsSwap != null)
                {
                    elem.TagsSwap.Clear();
                }
                // keepElemIrqIn is true and the marks are the IRQ in-point and the mark-out above,
                // so the overwrite is bounded by them. fromChangeCamera is true, and the caller's
                // undo flag is passed through.
                return this.Overwrite(TimeLineConstants.MatchFrameReplace.OVERWRITE, elem, true, elem.IRQIn.Value, simulateMarkOut, true, _toUndoForChangeCamera);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Louth ID variant: instead of shifting the old timecodes, it rebuilds TCIn and TCOut from
        /// the new clip's own in-point. It keeps the element's distance from its clip's in-point
        /// and its duration.
        /// </summary>
        public bool ChangeCamera(TimelineElem _elem, string _LouthID, ushort _tracks, bool _toUndoForChangeCamera)
        {
            try
            {
                TimelineElem elem = (TimelineElem)_elem.Clone();
                TimeCode elemClipTodTcIn;
                TimeCode elemClipUserTcIn;
                TimeCode newElemClipTodTcIn;
                TimeCode newElemClipUserTcIn;
                CIPRemoteConstants.TC_PRIMARY primaryTCElem;
                CIPRemoteConstants.TC_PRIMARY primaryTCNewElem;
                if (!this.ChangeCamera_CheckFormats(_elem, _LouthID, out elemClipTodTcIn, out elemClipUserTcIn, out newElemClipTodTcIn, out newElemClipUserTcIn, out primaryTCElem, out primaryTCNewElem))
                {
                    return false;
                }
                // The clone takes the new clip's primary kind up front. The reads below use _elem,
                // so they still see the old kind and the old timecodes.
                elem.TcTypeTransmitted.Value = primaryTCNewElem;
                // Element duration, TCOut minus TCIn, which is added to the new TCOut.
                TimeCode offset = TimeCode.SubTimeCode(_elem.TCOut.Value, _elem.TCIn.Value);
                // Position of TCIn inside the old clip, measured from the in-point of the kind the
                // element transmitted. Example: old TOD in 10:00:00:00 with TCIn 10:00:04:00 and
                // TCOut 10:00:06:00 gives temp 4 s and offset 2 s. With a new TOD in of
                // 12:00:00:00, the clone spans 12:00:04:00 to 12:00:06:00.
                TimeCode temp = _elem.TcTypeTransmitted.Value == CIPRemoteConstants.TC_PRIMARY.TC_SOURCE ? TimeCode.SubTimeCode(_elem.TCIn.Value, elemClipTodTcIn) : TimeCode.SubTimeCode(_elem.TCIn.Value, elemClipUserTcIn);
                if (primaryTCNewElem == CIPRemoteConstants.TC_PRIMARY.TC_SOURCE)
                {
                    elem.TCIn.Value = TimeCode.AddTimeCode(newElemClipTodTcIn, temp);
                    elem.TCOut.Value = TimeCode.AddTimeCode(newElemClipTodTcIn, temp);
                    elem.TCOut.Value = TimeCode.AddTimeCode(elem.TCOut.Value, offset);
                }
                else
                {
                    elem.TCIn.Value = TimeCode.AddTimeCode(newElemClipUserTcIn, temp);
                    elem.TCOut.Value = TimeCode.AddTimeCode(newElemClipUserTcIn, temp);
                    elem.TCOut.Value = TimeCode.AddTimeCode(elem.TCOut.Value, offset);
                }
                // Unlike the SourceItem overload, Track keeps its cloned value; the clip, tracks
                // and effect fields are set the same way.
                elem.ClipLouthID.Value = _LouthID;
                elem.SourceTracks.Value = _tracks;
                elem.EffectType.Value = 0;
                elem.EffectPos.Value = 0;
                elem.EffectDuration.Value = 0;
                string reference = "";
                int groupID = 0;
                int assetID = 0;
                string name = "";
                // Same lookup as in the other overload; only the asset ID reaches the element.
                TimeLineDBManager.TimeLineDBMgr.getClipLsmId(_LouthID, out reference, out groupID, out assetID, out name);
                elem.ClipID.Value = assetID;
                // Same mark-out rule as the other overload: the IRQ in-point plus the engine's
                // duration for these tracks.
                uint elemDurationFromIRQ = this.m_TLEController.GetElemDurationFromIRQ((int)elem.IRQIn.Value, _tracks);
                uint simulateMarkOut = elem.IRQIn.Value + elemDurationFromIRQ;
                TleTagSelection oldSelection = null;
                TleTimeLine timeline = this.m_TLEController.getTimeline();
                // Tag cleanup matches the SourceItem overload, including removal of matching GPI
                // and GPI effect selections from the timeline.
                if (elem.TagsEffectGPI != null)
                {
                    foreach (TimelineTag tag in elem.TagsEffectGPI)
                    {
                        if (timeline.TagGPIFXListContains(tag, out oldSelection))
                        {
                            timeline.TagGPIFXList.Remove(oldSelection);
                        }
                    }
                    elem.TagsEffectGPI.Clear();
                }
                if (elem.TagsGPI != null)
                {
                    foreach (TimelineTag tag in elem.TagsGPI)
                    {
                        if (timeline.TagGPIListContains(tag, out oldSelection))
                        {
                            timeline.TagGPIList.Remove(oldSelection);
                        }
                    }
                    elem.TagsGPI.Clear();
                }
                if (elem.TagsLevelIn != null)
                {
                    elem.TagsLevelIn.Clear();
                }
                if (elem.TagsLevelOut != null)
                {
                    elem.TagsLevelOut.Clear();
                }
                if (elem.TagsSwap != null)
                {
                    elem.TagsSwap.Clear();
                }
                // Commits the clone with the same Overwrite arguments as the SourceItem overload.
                return this.Overwrite(TimeLineConstants.MatchFrameReplace.OVERWRITE, elem, true, elem.IRQIn.Value, simulateMarkOut, true, _toUndoForChangeCamera);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Overwrite with no arguments: OVERWRITE mode, and further down the chain a null element.
        /// </summary>
        public bool Overwrite()
        {
            return this.Overwrite(TimeLineConstants.MatchFrameReplace.OVERWRITE);
        }

        public bool Overwrite(TimeLineConstants.MatchFrameReplace _matchFrameReplace)
        {
            return this.Overwrite(_matchFrameReplace, null);
        }

        /// <summary>
        /// Runs ProcessOverwrite through StaticMatrixFunction.DoInvoke and casts the returned
        /// object to bool. A null return makes the cast throw, which lands in the catch and yields
        /// false. Defaults here are keepElemIrqIn false, both marks uint.MaxValue, fromChangeCamera
        /// false and the undo flag true.
        /// </summary>
        public bool Overwrite(TimeLineConstants.MatchFrameReplace _matchFrameReplace, TimelineElem _elem)
        {
            bool result;
            try
            {
                result = (bool)StaticMatrixFunction.DoInvoke(new delegateProcessOverwrite(this.ProcessOverwrite), _matchFrameReplace, _elem, false, uint.MaxValue, uint.MaxValue, false, true);
            }
            catch (Exception cex)
            {
                result = false;
                CLog.Log.AddException(this.m_LogType, cex);
            }
            return result;
        }

        /// <summary>
        /// Passes uint.MaxValue for both simulated marks.
        /// </summary>
        public bool Overwrite(TimeLineConstants.MatchFrameReplace _matchFrameReplace, TimelineElem _elem, bool _keepElemIrqIn)
        {
            return this.Overwrite(_matchFrameReplace, _elem, _keepElemIrqIn, uint.MaxValue, uint.MaxValue);
        }

        /// <summary>
        /// Same delegate call as the full form, with fromChangeCamera false and the undo flag true.
        /// </summary>
        public bool Overwrite(TimeLineConstants.MatchFrameReplace _matchFrameReplace, TimelineElem _elem, bool _keepElemIrqIn, uint _simulateMarkIn, uint _simulateMarkOut)
        {
            bool result;
            try
            {
                result = (bool)StaticMatrixFunction.DoInvoke(new delegateProcessOverwrite(this.ProcessOverwrite), _matchFrameReplace, _elem, _keepElemIrqIn, _simulateMarkIn, _simulateMarkOut, false, true);
            }
            catch (Exception cex)
            {
                result = false;
                CLog.Log.AddException(this.m_LogType, cex);
            }
            return result;
        }

        /// <summary>
        /// Full form, used by both ChangeCamera overloads; every argument reaches ProcessOverwrite
        /// unchanged.
        /// </summary>
        public bool Overwrite(TimeLineConstants.MatchFrameReplace _matchFrameReplace, TimelineElem _elem, bool _keepElemIrqIn, uint _simulateMarkIn, uint _simulateMarkOut, bool _fromChangeCamera, bool _toUndoForChangeCamera)
        {
            bool result;
            try
            {
                result = (bool)StaticMatrixFunction.DoInvoke(new delegateProcessOverwrite(this.ProcessOverwrite), _matchFrameReplace, _elem, _keepElemIrqIn, _simulateMarkIn, _simulateMarkOut, _fromChangeCamera, _toUndoForChangeCamera);
            }
            catch (Exception cex)
            {
                result = false;
                CLog.Log.AddException(this.m_LogType, cex);
            }
            return result;
        }
    }
}
