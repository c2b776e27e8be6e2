// Stand-in for the SynchroDB service (see Program.cs): 116's playlist element commands and make-online. The sender keeps each ticket
// pending until the element notification carrying it comes back; the playlist's update makes the clients reload its PlaylistElem
// rows. A command is ACKed when it is carried out; one naming an element that the playlist no longer holds, or an element of no
// asset item, is refused with a NACK on its ticket, which drops the sender's command from its undo list and reports the error.
// The elements of an online playlist are numbered on the XT (PlaylistElemNum) by its number times 1000 plus their place
// from 1, which the XT stand-in reports for the element its player stands on.
using System;
using System.Collections.Generic;
using CAVSP;
using IpdDataObject;
using RenlaNix;
using CLog = Log.CLog;

namespace SynchroDB
{
    public partial class SynchroDBService
    {
        private void OnPlaylistCommand(object _Sender, EventArgs _Event)
        {
            CEventData data = (CEventData)_Event;
            CMsgInfo from = (CMsgInfo)((object[])data.objParameters)[0];
            object[] fields = (object[])((object[])data.objParameters)[1];
            try
            {
                switch ((byte)data.intCommande)
                {
                    case IpClientPlaylistCommand.CMD_INSERT_ELEM_PLAYLIST_V1:
                    case IpClientPlaylistCommand.CMD_APPEND_ELEM_PLAYLIST_V1:
                        InsertElem(from, (int)(uint)fields[0], (PlaylistElem)fields[1], (int)fields[2], ((PlaylistTagList)fields[6]).PlaylistTags);
                        break;
                    case IpClientPlaylistCommand.CMD_MODIFY_ELEM_PLAYLIST_V1:
                        PlaylistElem elem = (PlaylistElem)fields[1];
                        if (elem.SaveIntoDB(false) && Ack(from))
                            m_Avsp.IpClientPlaylistNotify.BroadcastPLElemUpdated(elem.ID.Value, NextOperation(from), from.Ticket);
                        else
                            m_Avsp.IpClientPlaylistNotify.BroadcastPLOperationFailed((int)(uint)fields[0], NextOperation(from), from.Ticket, 0);
                        break;
                    case IpClientPlaylistCommand.CMD_MAKE_ONLINE_V1:
                        MakeOnline(from, (int)fields[0], (PlaylistItem)fields[1], ((LsmSerialNum)fields[3]).SerialNum.Value, (bool)fields[6]);
                        break;
                    case IpClientPlaylistCommand.CMD_REMOVE_ELEM_PLAYLIST_V1:
                        RemoveElems(from, (int)(uint)fields[0], (int)(uint)fields[1], (int)(uint)fields[2]);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>148's checkForTheBest (GetMatchingElem, GetMatchingElems): the element is matched to the best asset item of its
        /// identifiers by 148's own CheckForTheBest, which the SynchroDB runs, on the storage of the element's playlist.</summary>
        private void OnCheckForTheBest(object _Sender, EventArgs _Event)
        {
            CEventData data = (CEventData)_Event;
            object[] fields = (object[])((object[])data.objParameters)[1];
            if ((byte)data.intCommande != IpClientVirtuelPlaylistElemCommand.CMD_CHECK_FOR_BEST_V1)
                return;
            Storage storage = new Storage();
            storage.SerialNumber.Value = (int)fields[1];
            VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CheckForTheBest((PlaylistElem)fields[0], (int)fields[1], storage);
        }

        private List<PlaylistElem> LoadElems(int _PlaylistID)
        {
            PlaylistElem filter = new PlaylistElem();
            filter.PlaylistItemID.Value = _PlaylistID;
            List<PlaylistElem> elems = filter.SelectFromDB<PlaylistElem>(false) ?? new List<PlaylistElem>();
            // (an offline playlist orders its elements by IpdPosition alone)
            elems.Sort((a, b) => a.Position.Value != b.Position.Value ? a.Position.Value.CompareTo(b.Position.Value) : a.IpdPosition.Value.CompareTo(b.IpdPosition.Value));
            return elems;
        }

        /// <summary>The XT's number of the element at _Place (from 0) of the online playlist _PlaylistID: its playlist's
        /// number on the XT times 1000, plus its place from 1.</summary>
        private static int ElemNum(int _PlaylistID, int _Place)
        {
            PlaylistItem playlist = new PlaylistItem();
            playlist.ID.Value = _PlaylistID;
            return playlist.LoadFromDB(false) ? playlist.LsmPlaylistNum.Value * 1000 + _Place + 1 : 0;
        }

        private bool Ack(CMsgInfo _From)
        {
            return m_Avsp.ACKRespond.ACK(_From.MachineID, _From.ApplicationID, _From.Ticket) == TorvoLinReturnCode.General.Default.OK;
        }

        private void Nack(CMsgInfo _From)
        {
            m_Avsp.NACKRespond.NACK(_From.MachineID, _From.ApplicationID, _From.Ticket, 0);
        }

        /// <summary>The element goes before the element _Before (at the end when there is none); the elements from
        /// there on move down one position.</summary>
        private void InsertElem(CMsgInfo _From, int _PlaylistID, PlaylistElem _Elem, int _Before, List<PlaylistTag> _Tags)
        {
            // the frame's layout carries no element type: an element of an asset item is a clip, another (a comment, whose
            // text the frame does not carry either) is refused
            if (_Elem.AssetItemID.Value <= 0)
            {
                Nack(_From);
                return;
            }
            List<PlaylistElem> elems = LoadElems(_PlaylistID);
            int index = elems.FindIndex(e => e.ID.Value == _Before);
            if (index < 0)
                index = elems.Count;
            for (int i = index; i < elems.Count; i++)
            {
                elems[i].Position.Value = (short)(i + 1);
                elems[i].PlaylistElemNum.Value = ElemNum(_PlaylistID, i + 1);
                elems[i].SaveIntoDB(false);
            }
            // the decoded element's values are not marked changed: all are written in its new row
            _Elem.SetAllWasChanged();
            _Elem.ID.SetToNull();
            _Elem.PlaylistItemID.Value = _PlaylistID;
            _Elem.Position.Value = (short)index;
            _Elem.PlaylistElemNum.Value = ElemNum(_PlaylistID, index);
            _Elem.ElemType.Value = CIPRemoteConstants.ElemPlsType.ASSETID;
            // nor, unless the sender changed them, the columns that the row needs: they take their type's default (0), and
            // the row is live
            foreach (IData column in new IData[] { _Elem.PlaylistElemNum, _Elem.TypeBorneIn, _Elem.VideoBorneIn, _Elem.AudioBorneIn,
                _Elem.TypeBorneOut, _Elem.VideoBorneOut, _Elem.AudioBorneOut, _Elem.SpeedN, _Elem.SpeedD, _Elem.VideoEffectType,
                _Elem.VideoEffectDuration, _Elem.AudioEffectType, _Elem.AudioEffectDuration })
                column.IsNull = false;
            _Elem.SQLStatus.Value = CIPRemoteConstants.SQLStatus.statusOn;
            if (!_Elem.SaveIntoDB(false))
            {
                m_Avsp.IpClientPlaylistNotify.BroadcastPLOperationFailed(_PlaylistID, NextOperation(_From), _From.Ticket, 0);
                return;
            }
            foreach (PlaylistTag tag in _Tags ?? new List<PlaylistTag>())
            {
                tag.SetAllWasChanged();
                tag.ID.SetToNull();
                tag.PlaylistElemID.Value = _Elem.ID.Value;
                tag.SaveIntoDB(false);
            }
            Ack(_From);
            m_Avsp.IpClientPlaylistNotify.BroadcastPLElemInserted(_PlaylistID, NextOperation(_From), _From.Ticket, _Elem.ID.Value);
            m_Avsp.IpClientPlaylistNotify.BroadcastPLUpdated(_PlaylistID, NextOperation(_From));
        }

        /// <summary>The offline playlist becomes a playlist of the XT _Serial under the next free playlist number there,
        /// with a copy of its elements; the sender links to the new playlist when PLMadeOnline carries its ticket.</summary>
        private void MakeOnline(CMsgInfo _From, int _PlaylistID, PlaylistItem _Playlist, int _Serial, bool _DeleteOriginal)
        {
            object last = null;
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SynchroDB make online", m_LogType);
            try
            {
                db.Scalar(ref last, "SELECT MAX(LsmPlaylistNum) FROM PlaylistItem WHERE LsmSerialNum = @1", _Serial);
            }
            finally
            {
                db.Destroy();
            }
            PlaylistItem online = (PlaylistItem)_Playlist.Clone();
            online.ID.SetToNull();
            online.LsmSerialNum.Value = _Serial;
            online.LsmPlaylistNum.Value = (short)(last == null || last == DBNull.Value ? 1 : Convert.ToInt16(last) + 1);
            // the frame carries neither the creation date, the live status nor the Playlist row, and its name padded
            PlaylistItem original = new PlaylistItem();
            original.ID.Value = _PlaylistID;
            original.LoadFromDB(false);
            online.creationDate.Value = DateTime.Now;
            online.SQLStatus.Value = original.SQLStatus.Value;
            online.PlaylistID.Value = original.PlaylistID.Value;
            online.Name.Value = online.Name.Value.Trim() != "" ? online.Name.Value.Trim() : original.Name.Value;
            if (!online.SaveIntoDB(false))
            {
                m_Avsp.IpClientPlaylistNotify.BroadcastPLMadeOnlineFailled(0, _From.Ticket, _PlaylistID);
                return;
            }
            int rows;
            List<PlaylistElem> elems = LoadElems(_PlaylistID);
            for (int i = 0; i < elems.Count; i++)
            {
                PlaylistElem elem = elems[i];
                int offlineID = elem.ID.Value;
                elem.ID.SetToNull();
                elem.PlaylistItemID.Value = online.ID.Value;
                elem.Position.Value = (short)i;
                elem.PlaylistElemNum.Value = ElemNum(online.ID.Value, i);
                elem.SaveIntoDB(false);
                if (_DeleteOriginal)
                {
                    PlaylistElem removed = new PlaylistElem();
                    removed.ID.Value = offlineID;
                    removed.DeleteFromDB(out rows);
                }
            }
            if (_DeleteOriginal)
            {
                PlaylistItem removed = new PlaylistItem();
                removed.ID.Value = _PlaylistID;
                removed.DeleteFromDB(out rows);
            }
            m_Avsp.IpClientPlaylistNotify.BroadcastPLMadeOnline(online.ID.Value, _PlaylistID, _From.Ticket, _DeleteOriginal);
        }

        /// <summary>Removes the elements from _First to _Last in playlist order; the others close up.</summary>
        private void RemoveElems(CMsgInfo _From, int _PlaylistID, int _First, int _Last)
        {
            List<PlaylistElem> elems = LoadElems(_PlaylistID);
            int first = elems.FindIndex(e => e.ID.Value == _First);
            int last = Math.Max(first, elems.FindIndex(e => e.ID.Value == _Last));
            if (first < 0)
            {
                Nack(_From);
                return;
            }
            List<int> ids = new List<int>();
            List<Guid> guids = new List<Guid>();
            for (int i = 0; i < elems.Count; i++)
            {
                int rows;
                if (i < first)
                    continue;
                if (i <= last)
                {
                    PlaylistTag tags = new PlaylistTag();
                    tags.PlaylistElemID.Value = elems[i].ID.Value;
                    tags.DeleteFromDB(out rows);
                    PlaylistElem removed = new PlaylistElem();
                    removed.ID.Value = elems[i].ID.Value;
                    removed.DeleteFromDB(out rows);
                    ids.Add(elems[i].ID.Value);
                    guids.Add(elems[i].ElemGuid.Value);
                }
                else
                {
                    elems[i].Position.Value = (short)(i - ids.Count);
                    elems[i].PlaylistElemNum.Value = ElemNum(_PlaylistID, i - ids.Count);
                    elems[i].SaveIntoDB(false);
                }
            }
            Ack(_From);
            m_Avsp.IpClientPlaylistNotify.BroadcastPLElemDeleted(_PlaylistID, (int)_From.Ticket, ids.ToArray(), guids.ToArray());
            m_Avsp.IpClientPlaylistNotify.BroadcastPLUpdated(_PlaylistID, NextOperation(_From));
        }
    }
}
