// Stand-in for the SynchroDB service (see Program.cs): 137's and 139's timeline commands that the SynchroDB carries out on
// its XT and in the database: create, copy and move (CopyTimeline), delete, make online (an imported timeline), a
// playlist made a timeline, and the editor's merge (another timeline appended) and commit (the edited timeline put on
// air). The rows are read and written with 139's own TimeLineDBManager; the senders hear of the result through the
// timeline notifications (copy progress with their ticket, created, deleted, made online, the merge's refresh). No video
// is moved.
using System;
using System.Collections.Generic;
using CAVSP;
using IpdDataObject;
using IpdDataObject.Classes;
using RenlaNix;
using TimeLineObjects;
using CLog = Log.CLog;

namespace SynchroDB
{
    public partial class SynchroDBService
    {
        private void OnTimelineCommand(object _Sender, EventArgs _Event)
        {
            CEventData data = (CEventData)_Event;
            CMsgInfo from = (CMsgInfo)((object[])data.objParameters)[0];
            object[] fields = (object[])((object[])data.objParameters)[1];
            try
            {
                switch ((byte)data.intCommande)
                {
                    case IpClientTimeLineCommand.CMD_CREATE_TIMELINE_V1:
                        CreateTimeline(from, ((LsmSerialNum)fields[1]).SerialNum.Value, (TimelineArg)fields[3], (int)fields[4]);
                        break;
                    case IpClientTimeLineCommand.CMD_COPY_TL_V1:
                        CopyTimeline(from, ((LsmSerialNum)fields[1]).SerialNum.Value, (TimelineInfoCopy)fields[3], (int)fields[4], (int[])fields[8], Convert.ToBoolean(fields[6]));
                        break;
                    case IpClientTimeLineCommand.CMD_DELETE_TIMELINE_V1:
                        DeleteTimeline(((LsmSerialNum)fields[1]).SerialNum.Value, (int)fields[4]);
                        break;
                    case IpClientTimeLineCommand.CMD_MAKE_ONLINE_V1:
                        MakeTimelineOnline(from, (int)fields[0], ((LsmSerialNum)fields[2]).SerialNum.Value);
                        break;
                    case IpClientTimeLineCommand.CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1:
                        ConvertPlaylist(from, ((LsmSerialNum)fields[1]).SerialNum.Value, (TimelineConvertPlaylistArg)fields[3], (int)fields[4], (int[])fields[5], (string)fields[6], (string)fields[7]);
                        break;
                    case IpClientTimeLineCommand.CMD_TIMELINE_MERGE:
                        MergeTimeline(from, ((LsmSerialNum)fields[1]).SerialNum.Value, (TimelineMergeArg)fields[3], (int)fields[4]);
                        break;
                    case IpClientTimeLineCommand.CMD_TIMELINE_COMMIT:
                        CommitTimeline(from, ((LsmSerialNum)fields[1]).SerialNum.Value, (TimelineCommitArg)fields[3], (int)fields[4]);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private static Timeline LoadTimeline(int _ID)
        {
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB timeline", m_LogType);
            try
            {
                return TimeLineDBManager.TimeLineDBMgr.doLoadTimeLine(_ID, db);
            }
            finally
            {
                db.Destroy();
            }
        }

        /// <summary>The number _Wanted on the XT _Serial when no timeline holds it there, else the next after the highest.</summary>
        private static short FreeTimelineNum(int _Serial, short _Wanted)
        {
            if (_Wanted > 0 && TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(_Serial, _Wanted) == -1)
                return _Wanted;
            object last = null;
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB timeline number", m_LogType);
            try
            {
                db.Scalar(ref last, "SELECT MAX(LsmTimeLineNum) FROM Timeline WHERE LsmSerialNum = @1", _Serial);
            }
            finally
            {
                db.Destroy();
            }
            return (short)(last == null || last == DBNull.Value ? 1 : Convert.ToInt16(last) + 1);
        }

        private static string Login(int _UserID)
        {
            object login = null;
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB owner", m_LogType);
            try
            {
                db.Scalar(ref login, "SELECT Login FROM Users WHERE ID = @1", _UserID);
            }
            finally
            {
                db.Destroy();
            }
            return login == null || login == DBNull.Value ? "" : ((string)login).Trim();
        }

        /// <summary>Writes _Timeline as a new timeline of the XT _Serial under the number _Num (its tracks and elements
        /// as new rows), owned by _UserID, in the bins _BinIds; returns its ID or -1.</summary>
        private static int SaveAsNew(Timeline _Timeline, int _Serial, short _Num, int _UserID, int[] _BinIds)
        {
            _Timeline.ID.SetToNull();
            _Timeline.LsmSerialNum.Value = _Serial;
            _Timeline.LsmTimeLineNum.Value = _Num;
            _Timeline.Owner.Value = Login(_UserID);
            _Timeline.BinIds = new List<int>(_BinIds ?? new int[0]);
            foreach (TimelineTrack track in _Timeline.Tracks ?? new List<TimelineTrack>())
            {
                track.ID.SetToNull();
                foreach (TimelineElem elem in track.Elems ?? new List<TimelineElem>())
                    elem.ID.SetToNull();
            }
            int owner;
            return TimeLineDBManager.TimeLineDBMgr.SaveTimelineInDBReturnsOwner(_Timeline, out owner) ? _Timeline.ID.Value : -1;
        }

        /// <summary>A new empty timeline of the XT _Serial with the tracks of its audio configuration: the XT reports the
        /// number it took (with the sender's ticket), then the database row.</summary>
        private void CreateTimeline(CMsgInfo _From, int _Serial, TimelineArg _Arg, int _UserID)
        {
            short num = FreeTimelineNum(_Serial, _Arg.NumTimeline.Value);
            Timeline timeline = new Timeline();
            timeline.Name.Value = _Arg.Name.Value.TrimEnd(' ', '\0');
            timeline.VarID.Value = _Arg.VarID.IsNull || _Arg.VarID.Value.Trim().Length == 0 ? num.ToString() : _Arg.VarID.Value.Trim();
            timeline.AudioConfiguration.Value = _Arg.ConfigAudio.Value;
            timeline.NumberOfTracks.Value = (short)Math.Max((ushort)1, _Arg.TrackNumber.Value);
            timeline.InitialTC.Value = _Arg.TimeLineRefTimeCode.Value;
            // a reference time code sent without a date starts today, as 139 dates one it sends before conversion
            if (timeline.InitialTC.Value.IsDateNull())
                timeline.InitialTC.Value.SetDate(DateTime.Now);
            timeline.EffectiveDuration.Value = 0;
            timeline.VideoFormat.Value = (byte)_Arg.TimeLineRefTimeCode.Value.VideoFormat;
            timeline.Tracks = new List<TimelineTrack>();
            for (ushort i = 0; i < timeline.NumberOfTracks.Value; i++)
            {
                TimelineTrack track = new TimelineTrack();
                track.TrackNumber.Value = i;
                track.LsmTrackNum.Value = i;
                track.Elems = new List<TimelineElem>();
                timeline.Tracks.Add(track);
            }
            m_Avsp.IpClientTimeLineNotify.BroadcastTimelineLSMCreated((ushort)num, _Serial, _UserID, _From.Ticket);
            int id = SaveAsNew(timeline, _Serial, num, _UserID, null);
            if (id == -1)
                m_Avsp.IpClientTimeLineNotify.BroadcastTLOperationFailed(-1, NextOperation(_From), IpClientTimeLineCommand.CMD_CREATE_TIMELINE_V1, _UserID, _From.Ticket, 0, 0, 0);
            else
                m_Avsp.IpClientTimeLineNotify.BroadcastTimelineIPCreated(new LsmSerialNum(_Serial), (ushort)num, id);
        }

        /// <summary>The timeline of the source XT is written on the XT _Serial (a move removes the source), as its copy
        /// reports: started, then stopped with the number it took on the destination, or an error.</summary>
        private void CopyTimeline(CMsgInfo _From, int _Serial, TimelineInfoCopy _Copy, int _UserID, int[] _BinIds, bool _Move)
        {
            LsmSerialNum serial = new LsmSerialNum(_Serial);
            int sourceSerial = TimeLineDBManager.TimeLineDBMgr.getSerialNumFromNumUser(_Copy.NumMachineSource.Value, _Serial);
            int sourceID = TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(sourceSerial, _Copy.NumTLSource.Value);
            m_Avsp.IpClientTimeLineNotify.BroadcastTimelineIPInfoCopy(serial, IpClientTimeLineNotify.INFO_COPY_START, _Copy, _UserID, _From.Ticket);
            Timeline timeline = sourceID == -1 ? null : LoadTimeline(sourceID);
            short num = FreeTimelineNum(_Serial, _Copy.NumTLDest.Value);
            int copyID = -1;
            if (timeline != null)
            {
                // the name comes padded to its field's length
                timeline.Name.Value = _Copy.TLName.Value.TrimEnd(' ', '\0');
                // a copy on the same XT takes a VarID of its own, its number there; a move keeps it
                if (!_Move && TimeLineDBManager.TimeLineDBMgr.CheckIfVarIDAlreadyUsed(timeline.VarID.Value, _Serial))
                    timeline.VarID.Value = num.ToString();
                copyID = SaveAsNew(timeline, _Serial, num, _UserID, _BinIds);
            }
            if (copyID == -1)
            {
                m_Avsp.IpClientTimeLineNotify.BroadcastTimelineIPInfoCopy(serial, IpClientTimeLineNotify.INFO_COPY_ERROR, _Copy, _UserID, _From.Ticket);
                return;
            }
            m_Avsp.IpClientTimeLineNotify.BroadcastTimelineIPCreated(serial, (ushort)num, copyID);
            if (_Move)
                DeleteTimeline(sourceSerial, sourceID);
            _Copy.NumTLDest.Value = num;
            m_Avsp.IpClientTimeLineNotify.BroadcastTimelineIPInfoCopy(serial, IpClientTimeLineNotify.INFO_COPY_STOP, _Copy, _UserID, _From.Ticket);
        }

        private void DeleteTimeline(int _Serial, int _ID)
        {
            Timeline timeline = TimeLineDBManager.TimeLineDBMgr.getTimeLineInfo(_ID);
            if (timeline == null)
                return;
            TimeLineDBManager.TimeLineDBMgr.DeleteTimelineFromDB(_ID);
            m_Avsp.IpClientTimeLineNotify.BroadcastTimelineIPDeleted(new LsmSerialNum(_Serial), (ushort)timeline.LsmTimeLineNum.Value, _ID,
                Guid.Empty, timeline.Name.Value, timeline.VarID.Value);
        }

        /// <summary>An imported timeline (saved by the importer under the number of its file) goes onto its XT: under
        /// that number when no other timeline of the XT holds it, else under the next free one.</summary>
        private void MakeTimelineOnline(CMsgInfo _From, int _ID, int _Serial)
        {
            Timeline timeline = TimeLineDBManager.TimeLineDBMgr.getTimeLineInfo(_ID);
            if (timeline == null)
            {
                m_Avsp.IpClientTimeLineNotify.BroadcastTLMadeOnlineFailled(0, _From.Ticket, _ID);
                return;
            }
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB timeline online", m_LogType);
            try
            {
                object others = null;
                int rows;
                db.Scalar(ref others, "SELECT COUNT(*) FROM Timeline WHERE LsmSerialNum = @1 AND LsmTimeLineNum = @2 AND ID <> @3", _Serial, timeline.LsmTimeLineNum.Value, _ID);
                if (others != null && Convert.ToInt32(others) > 0)
                    db.Update(out rows, "UPDATE Timeline SET LsmTimeLineNum = @1 WHERE ID = @2", FreeTimelineNum(_Serial, 0), _ID);
            }
            finally
            {
                db.Destroy();
            }
            m_Avsp.IpClientTimeLineNotify.BroadcastTLMadeOnline(_ID, _ID, _From.Ticket);
        }

        /// <summary>The playlist's clips, in order, end to end on the first track of a new timeline of the XT chosen in
        /// the conversion dialog; the playlist goes when the dialog did not keep it.</summary>
        private void ConvertPlaylist(CMsgInfo _From, int _Serial, TimelineConvertPlaylistArg _Arg, int _UserID, int[] _BinIds, string _Name, string _VarID)
        {
            PlaylistItem playlist = new PlaylistItem();
            playlist.LsmSerialNum.Value = _Serial;
            playlist.LsmPlaylistNum.Value = (short)_Arg.PLayListId.Value;
            List<PlaylistItem> found = playlist.SelectFromDB<PlaylistItem>(false);
            int destination = _Arg.SerialNumberDistant > 0 ? _Arg.SerialNumberDistant : _Serial;
            short num = FreeTimelineNum(destination, _Arg.TimelineArg.NumTimeline.Value);
            int id = -1;
            if (found != null && found.Count == 1)
            {
                playlist = found[0];
                Timeline timeline = new Timeline();
                timeline.Name.Value = _Name;
                timeline.VarID.Value = _VarID;
                timeline.AudioConfiguration.Value = _Arg.TimelineArg.ConfigAudio.Value;
                timeline.NumberOfTracks.Value = (short)_Arg.TimelineArg.TrackNumber.Value;
                timeline.InitialTC.Value = _Arg.TimelineArg.TimeLineRefTimeCode.Value;
                timeline.Tracks = new List<TimelineTrack>();
                TimelineTrack track = new TimelineTrack();
                track.TrackNumber.Value = 0;
                track.LsmTrackNum.Value = 0;
                track.Elems = new List<TimelineElem>();
                timeline.Tracks.Add(track);
                uint irq = 0;
                foreach (PlaylistElem elem in LoadElems(playlist.ID.Value))
                {
                    // an element appended from its asset item (116) holds its clip's in and out as INVirtual/OUTVirtual
                    var tcIn = elem.TrainVideoTCIN.IsNull ? elem.INVirtual : elem.TrainVideoTCIN;
                    var tcOut = elem.TrainVideoTCOUT.IsNull ? elem.OUTVirtual : elem.TrainVideoTCOUT;
                    if (elem.ClipLouthID.IsNull || tcIn.IsNull || tcOut.IsNull)
                        continue;
                    TimelineElem clip = new TimelineElem();
                    clip.ClipLouthID.Value = elem.ClipLouthID.Value;
                    clip.ElemLabel.Value = elem.ClipLouthID.Value;
                    clip.TCIn.Value = tcIn.Value;
                    clip.TCOut.Value = tcOut.Value;
                    clip.TcTypeTransmitted.Value = CIPRemoteConstants.TC_PRIMARY.TC_TOD;
                    clip.VideoFormat.Value = (byte)tcIn.Value.VideoFormat;
                    timeline.VideoFormat.Value = clip.VideoFormat.Value;
                    clip.IRQIn.Value = irq;
                    clip.SpeedN.Value = 100;
                    clip.SpeedD.Value = 100;
                    irq += tcOut.Value.ToIRQ() - tcIn.Value.ToIRQ();
                    track.Elems.Add(clip);
                }
                timeline.EffectiveDuration.Value = irq;
                id = SaveAsNew(timeline, destination, num, _UserID, _BinIds);
            }
            if (id == -1)
            {
                m_Avsp.IpClientTimeLineNotify.BroadcastTLOperationFailed(-1, NextOperation(_From), IpClientTimeLineCommand.CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1, _UserID, _From.Ticket, 0, 0, 0);
                return;
            }
            if (_Arg.DeleteOriginalPlaylist)
            {
                int rows;
                foreach (PlaylistElem elem in LoadElems(playlist.ID.Value))
                    elem.DeleteFromDB(out rows);
                playlist.DeleteFromDB(out rows);
            }
            m_Avsp.IpClientTimeLineNotify.BroadcastTimelineIPCreated(new LsmSerialNum(destination), (ushort)num, id);
            m_Avsp.IpClientTimeLineNotify.BroadcastTimelineConvertPlaylistDone(_Serial, destination, (short)_Arg.PLayListId.Value, num, _UserID, _From.Ticket);
        }

        /// <summary>The field after the last element of the timeline's tracks.</summary>
        private static uint End(Timeline _Timeline)
        {
            uint end = 0;
            foreach (TimelineTrack track in _Timeline.Tracks ?? new List<TimelineTrack>())
                foreach (TimelineElem elem in track.Elems ?? new List<TimelineElem>())
                    end = Math.Max(end, elem.IRQIn.Value + elem.TCOut.Value.ToIRQ() - elem.TCIn.Value.ToIRQ());
            return end;
        }

        /// <summary>Writes the elements of _Source's tracks selected in _Tracks (a bit a track number) onto the same
        /// tracks of _Target (by ID), _Offset fields on; returns the new end of _Target.</summary>
        private static uint AddElems(Timeline _Source, Timeline _Target, int _TargetID, ushort _Tracks, uint _Offset)
        {
            uint end = _Offset;
            foreach (TimelineTrack track in _Source.Tracks ?? new List<TimelineTrack>())
            {
                TimelineTrack onTarget = (_Target.Tracks ?? new List<TimelineTrack>()).Find(t => t.TrackNumber.Value == track.TrackNumber.Value);
                if (onTarget == null || (_Tracks & (1 << track.TrackNumber.Value)) == 0)
                    continue;
                foreach (TimelineElem elem in track.Elems ?? new List<TimelineElem>())
                {
                    TimelineElem copy = (TimelineElem)elem.Clone();
                    copy.ID.SetToNull();
                    copy.TimelineTrackID.Value = onTarget.ID.Value;
                    copy.IRQIn.Value = elem.IRQIn.Value + _Offset;
                    int id;
                    TimeLineDBManager.TimeLineDBMgr.SaveTimelineElemInDB(copy, out id);
                    end = Math.Max(end, copy.IRQIn.Value + copy.TCOut.Value.ToIRQ() - copy.TCIn.Value.ToIRQ());
                }
            }
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB timeline length", m_LogType);
            try
            {
                int rows;
                db.Update(out rows, "UPDATE Timeline SET EffectiveDuration = @1 WHERE ID = @2", (int)end, _TargetID);
            }
            finally
            {
                db.Destroy();
            }
            return end;
        }

        /// <summary>The timeline NumTLineToAppend of the XT goes on at the end of the timeline NumTimeline, on the tracks
        /// of the merge; the editors hear of it (the field it was appended at) with the sender's ticket.</summary>
        private void MergeTimeline(CMsgInfo _From, int _Serial, TimelineMergeArg _Arg, int _UserID)
        {
            int targetID = TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(_Serial, _Arg.NumTimeline.Value);
            int sourceID = TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(_Serial, _Arg.NumTLineToAppend.Value);
            if (targetID == -1 || sourceID == -1 || targetID == sourceID)
            {
                m_Avsp.IpClientTimeLineNotify.BroadcastTLOperationFailed(-1, NextOperation(_From), IpClientTimeLineCommand.CMD_TIMELINE_MERGE, _UserID, _From.Ticket, 0, 0, 0);
                return;
            }
            Timeline target = LoadTimeline(targetID);
            uint appendAt = End(target);
            AddElems(LoadTimeline(sourceID), target, targetID, _Arg.TimelineTracks.Value, appendAt);
            m_Avsp.IpClientTimeLineNotify.BroadcastAirEditRefreshGUI(new LsmSerialNum(_Serial), _Arg.NumTimeline.Value, appendAt, _From.Ticket);
        }

        /// <summary>The edited timeline EditTL becomes the one on air, NumTimeline: the elements of the latter are those
        /// of the former.</summary>
        private void CommitTimeline(CMsgInfo _From, int _Serial, TimelineCommitArg _Arg, int _UserID)
        {
            int airID = TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(_Serial, _Arg.NumTimeline.Value);
            int editID = TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(_Serial, _Arg.EditTL.Value);
            if (airID == -1 || editID == -1 || airID == editID)
            {
                m_Avsp.IpClientTimeLineNotify.BroadcastTLOperationFailed(-1, NextOperation(_From), IpClientTimeLineCommand.CMD_TIMELINE_COMMIT, _UserID, _From.Ticket, 0, 0, 0);
                return;
            }
            Timeline onAir = LoadTimeline(airID);
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB timeline commit", m_LogType);
            try
            {
                int rows;
                foreach (TimelineTrack track in onAir.Tracks ?? new List<TimelineTrack>())
                    db.Delete(out rows, "DELETE FROM TimelineElem WHERE TrackID = @1", track.ID.Value);
            }
            finally
            {
                db.Destroy();
            }
            AddElems(LoadTimeline(editID), onAir, airID, ushort.MaxValue, 0);
            Ack(_From);
        }
    }
}
