/*
 * Static and instance helpers for the playlist controller: reordering playlist tags by timecode,
 * detaching linked playlists after an item is deleted, start-time collision checks, summing
 * element durations, several single-purpose database lookups and a cached thumbnail loader. Most
 * database helpers open their own CIpRemoteDb, run one or two parameterised statements, then close
 * the reader and call Destroy in a finally block, so no connection outlives a call. Every method
 * catches its exceptions, logs them through CLog with m_LogType and returns a fallback value
 * instead of throwing. The only shared state is the s_Thumbnails dictionary and its
 * s_ThumbnailsLastPurge timestamp, and both are touched only inside a lock on s_Thumbnails.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PlayerControler;
using CIpRemoteDb;
using IpdDataObject;
using RenlaNix;
using TorvoLinReturnCode;
using LorviDor;
using static LorviDor.IpdImages;
using System.Data;
using System.Data.SqlClient;
using IpdContextMenu;
using UserManager;
using IpdConnection;
using MonitoringManager;
using MagicManager;
using LicenceMgr;
using RollControler;
using CLog = Log.CLog;
using DragDropManager;
using XFileManager;
using CIpRemoteCom;
using ScreenManager;
using UndoManager;
using System.Runtime.InteropServices;
using TORVOLINMessageBox;
using EdlManager;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        /// <summary>
        /// Permet d'ordonner les primitifs dans un ClonableList par rapport au timecode
        /// </summary>
        /// <param name="_tags"></param>
        /// <returns></returns>
        public static ClonableList<DataObject<PlaylistTag>> OrderTagsByTC(ClonableList<DataObject<PlaylistTag>> _tags)
        {
            // Any exception while filtering or sorting is logged, and the argument is handed back
            // as is.
            try
            {
                ClonableList<DataObject<PlaylistTag>> _myClone = new ClonableList<DataObject<PlaylistTag>>();
                // This assignment replaces the freshly created list with the argument, so the
                // removals and swaps below act on the object _tags refers to.
                _myClone = _tags;

                //Supprime les marqueurs In et Out
                for (int i = 0; i < _myClone.Count; i++)
                {
                    // In and Out markers are dropped, so the returned list holds only the other
                    // tag commands.
                    if (_myClone[i].Value.Command.Value == (byte)CIPRemoteConstants.TagCommand.InMarker ||
                    _myClone[i].Value.Command.Value == (byte)CIPRemoteConstants.TagCommand.OutMarker)
                    {
                        _myClone.RemoveAt(i);
                        // RemoveAt shifts the following tags down one slot, so the index steps
                        // back to test the tag that moved into position i.
                        i--;
                    }
                }

                //Reordonne
                DataObject<PlaylistTag> _datatmp;
                int _minIndex;
                // A selection sort: for each slot i, the smallest remaining timecode is found and
                // swapped into i, so earlier slots stay fixed.
                for (int i = 0; i < _myClone.Count; i++)
                {
                    _minIndex = i;
                    _datatmp = _myClone[i];
                    for (int j = i + 1; j < _myClone.Count; j++)
                    {
                        // A candidate whose TcField is uint.MaxValue is never replaced, and such a
                        // tag never wins the comparison either. With timecodes [30, Max, 10], pass
                        // 0 picks 10 and gives [10, Max, 30]; pass 1 keeps Max in place, so the
                        // result is [10, Max, 30].
                        if (_datatmp.Value.TcField.Value > _myClone[j].Value.TcField.Value &&
                            _datatmp.Value.TcField.Value != uint.MaxValue)
                        {
                            _datatmp = _myClone[j];
                            _minIndex = j;
                        }
                    }
                    // The candidate and the tag at i trade places. When nothing smaller was found,
                    // _minIndex is still i and both writes put the same tag back.
                    _myClone[_minIndex] = _myClone[i];
                    _myClone[i] = _datatmp;
                }
                return _myClone;
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
                return _tags;
            }
        }

        /// <summary>
        /// Update la table pour le détachement des playlists liées
        /// </summary>
        /// <param name="_plItemID">PlaylistItem supprimée</param>
        /// <returns>Liste des playlistitem a mettre à jour</returns>
        public static List<int> UpdateLinkedPlaylistAfterDelete(int _plItemID)
        {
            // The IDs collected here are PlaylistItem IDs of the other playlists in the same
            // group, and the list is returned even when no update ran.
            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            SqlDataReader _reader = null;
            int _result = -1;
            string _req = "";
            List<int> _returnVal = new List<int>();
            List<int> _plItemList = new List<int>();
            List<Playlist> _fpList = new List<Playlist>();

            try
            {

                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("UpdateLinkedPlaylist", m_LogType);

                PlaylistItem _plItem = new PlaylistItem();
                _plItem.ID.Value = _plItemID;
                // When the deleted item or its playlist can no longer be loaded, the empty list is
                // returned and nothing is touched.
                if (_plItem.LoadFromDB(false) == false)
                {
                    return _plItemList;
                }

                Playlist _f = new Playlist();
                _f.ID.Value = _plItem.PlaylistID.Value;
                if (_f.LoadFromDB(false) == false)
                {
                    return _plItemList;
                }

                // Playlists are grouped by MSListID, with MSListPos as their place in the group.
                // This block handles that grouping, and the FillKeyID block below handles the
                // second one.
                if (_f.MSListID.Value > 0)
                {
                    // Only playlists whose SQLStatus is UPDATED are matched, and the deleted item
                    // itself is excluded. A playlist with several items can come back once per
                    // item.
                    _req = "Select Playlist.ID, PlaylistItem.ID from Playlist join PlaylistItem on Playlist.ID = PlaylistItem.PlaylistID ";
                    _req += "where MSListID = @1 and SQLStatus = @2 and PlaylistItem.ID <> @3";
                    if (_ipRemoteDB.Select(ref _reader, _req, _f.MSListID.Value, CIPRemoteConstants.SQLStatus.UPDATED, _plItemID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (_reader != null)
                        {
                            while (_reader.Read())
                            {
                                // Rows with a null ID are skipped, and so are playlists that fail
                                // to load, so they are neither updated nor reported.
                                if (!_reader.IsDBNull(0) && !_reader.IsDBNull(1))
                                {
                                    Playlist _tmpPL = new Playlist();
                                    _tmpPL.ID.Value = _reader.GetInt32(0);
                                    if (_tmpPL.LoadFromDB(false))
                                    {
                                        _fpList.Add(_tmpPL);
                                        _plItemList.Add(_reader.GetInt32(1));
                                    }
                                }
                            }
                        }
                    }
                    // The reader is closed here because the same variable is reused by the
                    // fill/key query below.
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }

                    // With a single partner left, the group no longer exists, so that playlist has
                    // its group ID and position cleared.
                    if (_fpList.Count == 1)
                    {
                        _fpList[0].MSListID.SetToNull();
                        _fpList[0].MSListPos.SetToNull();

                        _fpList[0].UpdateInDB(false);
                    }
                    else if (_fpList.Count > 1)
                    {
                        // With several partners left, every partner positioned after the deleted
                        // playlist moves down by one. Deleting position 2 from positions 1, 2, 3,
                        // 4 gives 1, 2, 3.
                        _req = "Update Playlist set MSListPos = MSListPos - 1 where MSListPos > @1 AND ID IN (";
                        foreach (Playlist _tmpPl in _fpList)
                        {
                            _req = _req + _tmpPl.ID.Value + ",";
                        }
                        // The loop ends every ID with a comma, and the last one is cut off before
                        // the list is closed. IDs 12 and 15 give "ID IN (12,15)". The IDs are
                        // integers read from the database, not caller text.
                        _req = _req.Substring(0, _req.Length - 1);
                        _req = _req + ")";

                        _ipRemoteDB.Update(out _result, _req, _f.MSListPos.Value);
                    }
                }

                // Same detach-or-shift logic as the MSList block, applied to the fill/key pairing.
                // It also clears FillKeyGuid when only one partner remains.
                if (_f.FillKeyID.Value > 0)
                {
                    // The playlist list is emptied so that the count checks below see only
                    // fill/key partners. _plItemList keeps the IDs already gathered.
                    _fpList.Clear();
                    _req = "Select Playlist.ID, PlaylistItem.ID from Playlist join PlaylistItem on Playlist.ID = PlaylistItem.PlaylistID ";
                    _req += "where FillKeyID = @1 and SQLStatus = @2 and PlaylistItem.ID <> @3";
                    if (_ipRemoteDB.Select(ref _reader, _req, _f.FillKeyID.Value, CIPRemoteConstants.SQLStatus.UPDATED, _plItemID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (_reader != null)
                        {
                            while (_reader.Read())
                            {
                                if (!_reader.IsDBNull(0) && !_reader.IsDBNull(1))
                                {
                                    Playlist _tmpPL = new Playlist();
                                    _tmpPL.ID.Value = _reader.GetInt32(0);
                                    if (_tmpPL.LoadFromDB(false))
                                    {
                                        _fpList.Add(_tmpPL);
                                        int _plids = _reader.GetInt32(1);
                                        // An item can be both a group partner and a fill/key
                                        // partner, so it is added only once across the two
                                        // queries.
                                        if (_plItemList.Contains(_plids) == false)
                                        {
                                            _plItemList.Add(_reader.GetInt32(1));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }

                    if (_fpList.Count == 1)
                    {
                        _fpList[0].FillKeyID.SetToNull();
                        _fpList[0].FillKeyPos.SetToNull();
                        _fpList[0].FillKeyGuid.SetToNull();

                        _fpList[0].UpdateInDB(false);

                        if (_returnVal.Contains(_fpList[0].ID.Value) == false)
                            _returnVal.Add(_fpList[0].ID.Value);
                    }
                    else if (_fpList.Count > 1)
                    {
                        _req = "Update Playlist set FillKeyPos = FillKeyPos - 1 where FillKeyPos > @1 AND ID IN (";
                        foreach (Playlist _tmpPl in _fpList)
                        {
                            _req = _req + _tmpPl.ID.Value + ",";
                        }
                        _req = _req.Substring(0, _req.Length - 1);
                        _req = _req + ")";

                        _ipRemoteDB.Update(out _result, _req, _f.FillKeyPos.Value);
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // Cleanup runs on both the normal and the exception path, and its own failures are
                // only logged.
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            // The caller receives the PlaylistItem IDs that shared a group with the deleted item,
            // whether or not their playlists were detached or shifted.
            return _plItemList;
        }

        /// <summary>
        /// Scans the in-memory elements of _plItem, skipping _curElemId, and returns the first
        /// Real_Time or Time_of_Day element whose StartModeTime lies within _sotsecurity of
        /// _startTime, both ends included. For a start T and a margin of 5, any time from T-5 to
        /// T+5 matches. Returns null when nothing matches or an exception is thrown.
        /// </summary>
        public static PlaylistCtrlPlaylistElem GetElemWithCloseStartTime(TimeCode _startTime, int _curElemId, PlaylistItem _plItem, uint _sotsecurity)
        {
            PlaylistCtrlPlaylistElem _returnElem = null;
            try
            {
                foreach (DataObject<PlaylistCtrlPlaylistElem> _elemObject in _plItem.PlaylistElems)
                {
                    PlaylistCtrlPlaylistElem _elem = _elemObject.Value;
                    if (_elem.ID.Value != _curElemId)
                    {
                        if (_elem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.Real_Time ||
                            _elem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.Time_of_Day)
                        {
                            // Both bounds come from the TimeCode operators with a uint, so the
                            // margin is in whatever unit those operators apply.
                            if (_elem.StartModeTime.Value <= _startTime + _sotsecurity &&
                                _elem.StartModeTime.Value >= _startTime - _sotsecurity)
                            {
                                _returnElem = _elem;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return _returnElem;
        }

        /// <summary>
        /// Unlike GetElemWithCloseStartTime, this reads the sibling elements from the PlaylistElem
        /// table, not from _plItem.PlaylistElems. It returns the NameVirtual of the first one that
        /// collides with _startTime, or an empty string when there is none, when _startTime is
        /// Empty, or when the current element is not Real_Time or Time_of_Day.
        /// </summary>
        public static string GetElemWithSameStartTime(TimeCode _startTime, PlaylistCtrlPlaylistElem _curElem, PlaylistItem _plItem)
        {
            string _returnValue = "";
            try
            {
                if (_startTime != TimeCode.Empty)
                {
                    if (_curElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.Real_Time ||
                        _curElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.Time_of_Day)
                    {
                        CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
                        SqlDataReader _reader = null;
                        List<StartModeStruct> _startModeTimeList = new List<StartModeStruct>();

                        try
                        {
                            _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetElemWithSameStartTime", m_LogType);
                            // Only siblings in the same PlaylistItem with a Real_Time or
                            // Time_of_Day start mode are fetched, so other start modes never count
                            // as a collision.
                            string _req = "Select StartModeTime, NameVirtual from PlaylistElem where PlaylistItemID = @1 and ID != @2 and (StartMode = @3 OR StartMode = @4)";


                            if (_ipRemoteDB.Select(ref _reader, _req, _plItem.ID.Value, _curElem.ID.Value, (byte)CIPRemoteConstants.ElemPlsStartMode.Real_Time, (byte)CIPRemoteConstants.ElemPlsStartMode.Time_of_Day) == TorvoLinReturnCode.General.Default.OK)
                            {
                                while (_reader.Read())
                                {
                                    // Rows with a null StartModeTime are ignored. A null
                                    // NameVirtual still yields an entry, whose name stays at the
                                    // struct's default.
                                    if (!_reader.IsDBNull(0))
                                    {
                                        TimeCode _startModeTime = new TimeCode();
                                        // FromDB rebuilds the TimeCode from the stored 64-bit
                                        // value, cast to ulong.
                                        _startModeTime.FromDB((ulong)_reader.GetInt64(0));
                                        StartModeStruct _startModeStruct = new StartModeStruct();
                                        if (!_reader.IsDBNull(1))
                                        {
                                            _startModeStruct.name = _reader.GetString(1);
                                        }
                                        _startModeStruct.StartModeTime = _startModeTime;
                                        _startModeTimeList.Add(_startModeStruct);
                                    }
                                }
                            }
                        }
                        catch (Exception _ex)
                        {
                            CLog.Log.AddException(m_LogType, _ex);
                        }
                        finally
                        {
                            // The reader and connection are released here, before the comparison
                            // loop, because all rows have already been copied into
                            // _startModeTimeList.
                            try
                            {
                                if (_reader != null)
                                {
                                    _reader.Close();
                                    _reader = null;
                                }
                                if (_ipRemoteDB != null)
                                {
                                    _ipRemoteDB.Destroy();
                                    _ipRemoteDB = null;
                                }
                            }
                            catch (Exception _ex)
                            {
                                CLog.Log.AddException(m_LogType, _ex);
                            }
                        }

                        // A sibling collides if its TimeCode equals _startTime exactly. It also
                        // collides if both ToIRQ values are equal and at least one of the two
                        // times falls in 1970. If neither time is in 1970, only the exact match
                        // counts.
                        foreach (StartModeStruct _startModeTime in _startModeTimeList)
                        {
                            //Real time et ToD
                            if (_startModeTime.StartModeTime == _startTime ||  //si elems a la meme position
                                ((_startModeTime.StartModeTime.ToIRQ() == _startTime.ToIRQ()) &&  //Si elems ont des position qui se superpose dans 1 repaire du tout
                                 (_startModeTime.StartModeTime.Year == 1970 || _startTime.ToDateTime().Year == 1970)) //si au moins un des deux times est en 1970
                                )
                            {
                                _returnValue = _startModeTime.name;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return _returnValue;
        }

        /// <summary>
        /// Returns the IDs of rows of type Element whose PlaylistItemID equals the argument, in the
        /// order the reader yields them, since the query has no ORDER BY. The list is empty on
        /// failure.
        /// </summary>
        public static List<int> GetAllPlayListElemSQLIDFromPlayListID(int _IdSqlPls)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            SqlDataReader _reader = null;
            List<int> _dataPosit = new List<int>();
            try
            {

                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetAllPlayListElemSQLIDFromPlayListID", m_LogType);

                string _req = "Select ID from PlaylistElem where PlaylistItemID = @1 and ElemType = @2";
                if (_ipRemoteDB.Select(ref _reader, _req, _IdSqlPls, (byte)CIPRemoteConstants.ElemPlsType.Element) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (_reader.Read())
                    {
                        _dataPosit.Add(_reader.GetInt32(0));
                    }
                    // The reader is closed on the success path too, and nulled so the finally
                    // block does not close it twice.
                    _reader.Close();
                    _reader = null;
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return _dataPosit;
        }

        /// <summary>
        /// Returns the keywords attached to the asset behind an asset item, sorted by Position. The
        /// list starts empty, and that empty list is what comes back if the query fails before
        /// filling it.
        /// </summary>
        public static List<Keyword> GetKeywordsOfAClip(int _AssetItemID)
        {
            List<Keyword> _reply = new List<Keyword>();
            try
            {
                // The join runs AssetItem to Asset to AssetKeyword to Keyword, so every keyword of
                // the parent asset is returned, not only those tied to this one item.
                string _req = "Select Keyword.ID,Keyword.Value, Keyword.Type from Keyword,AssetKeyword, Asset, AssetItem where AssetKeyword.KeywordID = Keyword.ID";
                _req = _req + " and AssetKeyword.AssetID = Asset.ID and AssetItem.AssetID = Asset.ID and AssetItem.ID = @1 order by Position";
                (new Keyword()).SelectFromDB<Keyword>(_req, new object[] { _AssetItemID }, false, out _reply);


            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return _reply;

        }


        /// <summary>
        /// Donne la durée prévisionelle de la playlist si il n'y a aucune borne théorique
        /// </summary>
        /// <param name="plItemID"></param>
        /// <param name="_lsmVideo"></param>
        /// <returns></returns>
        public static TimeCode GetPlaylistTotDuration(int plItemID, byte _lsmVideo)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            SqlDataReader _reader = null;
            TimeCode _totDuration = new TimeCode();

            try
            {

                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetPlaylistTotDuration", m_LogType);

                // The item ID is concatenated into the call to the database function. It is an
                // int, so only digits and a sign can end up in the text.
                string _req = "SELECT [Media].[dbo].[TorbetorFct_GetPLTotalVideoDuration] (" + plItemID + ")";

                // The query runs only when the connection reports CONNECTED. Otherwise a default
                // TimeCode is returned.
                if (_ipRemoteDB.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    if (_ipRemoteDB.Select(ref _reader, _req) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (_reader.Read())
                        {
                            if (!_reader.IsDBNull(0))
                            {
                                // A new TimeCode is built with the video standard passed in, then
                                // set from the integer the function returns. If several rows came
                                // back, the last non-null one would win.
                                _totDuration = new TimeCode(_lsmVideo);
                                _totDuration.SetIRQ((uint)_reader.GetInt32(0));
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return _totDuration;
        }

        /// <summary>
        /// Adds up the expected duration of a list of elements and returns -1 when any train
        /// element has a bound type that cannot be resolved. Each length is scaled by SpeedD/SpeedN
        /// with integer division, and the next element's VideoEffectDuration is subtracted from it
        /// as the transition overlap. Two standard clips of 1000 and 500 at 100/100, where the
        /// second has a 50 transition, give (1000 - 50) + 500 = 1450.
        /// </summary>
        public static int calculDuration(List<PlaylistCtrlPlaylistElem> elems)
        {
            int _value = 0;
            // The speed pair is kept across iterations. An element with a zero SpeedD or SpeedN
            // uses the ratio of the last element that had both set, or 100/100 at the start.
            short _SpeedD = 100;
            short _SpeedN = 100;
            bool _repercutIn = false;
            int _video_FX_Dur = 0;
            try
            {
                for (int _idplElem = 0; _idplElem < elems.Count; _idplElem++)
                {
                    if (elems[_idplElem].SpeedD.Value != 0 && elems[_idplElem].SpeedN.Value != 0)
                    {
                        _SpeedD = elems[_idplElem].SpeedD.Value;
                        _SpeedN = elems[_idplElem].SpeedN.Value;
                    }

                    // A start mode other than None forces 300/300, a ratio of 1. That pair is also
                    // carried to following elements whose own speeds are zero.
                    if (elems[_idplElem].StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.None)
                    {
                        _SpeedD = 300;
                        _SpeedN = 300;
                    }

                    if (elems[_idplElem].isTrain.Value == false)
                    {
                        if (elems.Count > _idplElem + 1)
                        {
                            _video_FX_Dur = elems[_idplElem + 1].VideoEffectDuration.Value;

                        }
                        else
                        {
                            _video_FX_Dur = 0;
                        }

                        if (elems[_idplElem].IsBlackClip.Value == true || elems[_idplElem].IsVirtualClip.Value == true)
                        {
                            // Black and virtual clips are measured on their video bounds, widened
                            // to long before scaling. At SpeedD 200 and SpeedN 100, a span of 1000
                            // counts as 2000.
                            _value += (int)(((long)(elems[_idplElem].VideoBorneOut.Value - elems[_idplElem].VideoBorneIn.Value)) * _SpeedD / _SpeedN) - _video_FX_Dur;
                        }
                        else
                        {
                            // Other clips are measured on their LTC in and out timecodes.
                            _value += (int)((elems[_idplElem].VideoTCOutLTC.Value - elems[_idplElem].VideoTCInLTC.Value) * _SpeedD / _SpeedN) - _video_FX_Dur;
                        }
                    }
                    else
                    {
                        // Train elements take their length from their bound types. A Standard out
                        // bound uses out minus in, a Duration out bound uses VideoBorneOut as the
                        // length itself, and any other out bound sets _repercutIn.
                        if (elems[_idplElem].TypeBorneIn == (byte)CIPRemoteConstants.ElemPlsOutPointType.Standard)
                        {
                            if (elems[_idplElem].TypeBorneOut == (byte)CIPRemoteConstants.ElemPlsInPointType.Standard)
                            {
                                // As in the non-train branch, _video_FX_Dur is reset on the
                                // last element.
                                if (elems.Count > _idplElem + 1)
                                {
                                    _video_FX_Dur = elems[_idplElem + 1].VideoEffectDuration.Value;

                                }
                                else
                                {
                                    _video_FX_Dur = 0;
                                }

                                // The subtraction happens inside the cast, so the whole
                                // expression, transition included, is truncated to int once.
                                _value += (int)((elems[_idplElem].VideoBorneOut - elems[_idplElem].VideoBorneIn) * _SpeedD / _SpeedN - _video_FX_Dur);
                            }
                            else if (elems[_idplElem].TypeBorneOut == (byte)CIPRemoteConstants.ElemPlsInPointType.Duration)
                            {
                                if (elems.Count > _idplElem + 1)
                                {
                                    _video_FX_Dur = elems[_idplElem + 1].VideoEffectDuration.Value;
                                }

                                // With a Duration out bound, VideoBorneOut is already a length, so
                                // no in point is subtracted.
                                _value += (int)(elems[_idplElem].VideoBorneOut * _SpeedD / _SpeedN - _video_FX_Dur);
                            }
                            else
                            {
                                // An element with an unresolved bound adds nothing, and the flag
                                // makes the final result -1 whatever was summed before or after
                                // it.
                                _repercutIn = true;
                            }
                        }
                        else if (elems[_idplElem].TypeBorneOut == (byte)CIPRemoteConstants.ElemPlsInPointType.Duration)
                        {
                            if (elems.Count > _idplElem + 1)
                            {
                                _video_FX_Dur = elems[_idplElem + 1].VideoEffectDuration.Value;
                            }

                            _value += (int)(elems[_idplElem].VideoBorneOut * _SpeedD / _SpeedN - _video_FX_Dur);
                        }
                        else
                        {
                            _repercutIn = true;
                        }
                    }
                }
                // -1 is the value that signals the total cannot be computed, as opposed to a
                // duration of zero.
                if (_repercutIn == true)
                    _value = -1;
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return _value;
        }

        /// <summary>
        /// True when at least one element of the given PlaylistItem has a positive IDLoop. False
        /// when there is none, when the query fails, or when the count does not come back as an
        /// int.
        /// </summary>
        bool IsPlaylistCOntainsLoop(int _PlaylistID)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            SqlDataReader _reader = null;
            object _retObj = null;
            bool _retValue = false;

            try
            {

                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetPlaylistElemCount", m_LogType);

                string _req = "Select count(*) from PlaylistElem where PlaylistItemID = @1 and IDLoop > 0";
                if (_ipRemoteDB.Scalar(ref _retObj, _req, _PlaylistID) == TorvoLinReturnCode.General.Default.OK)
                {
                    // COUNT(*) arrives as a boxed int, and the type test keeps the unboxing cast
                    // from throwing on any other result.
                    if (_retObj != System.DBNull.Value && _retObj is int && (int)_retObj > 0)
                    {
                        _retValue = true;
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return _retValue;
        }

        /// <summary>
        /// Montre la fenêtre pour pour le changement d'association entre canal virtuels et instance d'enregistrement
        /// </summary>
        /// <param name="_channelName"></param>
        /// <returns></returns>
        public static bool DisplayChangeAssociatedMessage(string _channelName, Control _parentControl)
        {
            // Control.Invoke runs the delegate synchronously on the thread that owns FormMatrix,
            // so the call waits until the dialog has closed. The dialog is created on the UI
            // thread even when this is called from a worker.
            Boolean _result = false;
            try
            {
                Form _form = StaticMatrixFunction.FormMatrix;

                object[] _args = new object[] { _channelName, _parentControl };
                // Invoke returns object, and it is cast back to the delegate's Boolean result. A
                // failure to marshal is logged and yields false.
                _result = (Boolean)_form.Invoke(new DelegateDisplayChangeAssociatedMessage(I_DisplayChangeAssociatedMessage), _args);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return _result;
        }

        /// <summary>
        /// Shows the channel association dialog modally, owned by _parentControl, and returns true
        /// only when it closes with OK. It must run on the UI thread, which
        /// DisplayChangeAssociatedMessage arranges.
        /// </summary>
        public static bool I_DisplayChangeAssociatedMessage(string _channelName, Control _parentControl)
        {
            ChangeCanalAssociation form = null;
            try
            {
                form = new ChangeCanalAssociation(_channelName);
                // Manual start position keeps WinForms from overriding the location that
                // SetFormLocation sets relative to the parent.
                form.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(form, _parentControl);
                DialogResult result = form.ShowDialog(_parentControl);


                if (result == DialogResult.OK)
                {
                    // The finally block still runs after this return, so the form is disposed in
                    // every case.
                    return true;
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (form != null)
                    {
                        // A form shown with ShowDialog is hidden, not disposed, when it closes, so
                        // it has to be disposed explicitly here.
                        form.Dispose();
                        form = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return false;
        }

        /// <summary>
        /// Writes a new ElemGuid to every element of the given PlaylistItem at the given
        /// IpdPosition. The affected-row count ends up in _result and is not checked, so when no
        /// row matches, nothing happens and nothing is reported.
        /// </summary>
        private void UpdateElemGuid(int _IpdPosition, Guid _newGuid, int _plItemID)
        {

            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            SqlDataReader _reader = null;
            int _result = 0;

            try
            {

                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("UpdateElemGuid", m_LogType);

                string _req = "Update PlaylistElem set ElemGuid = @1 where IpdPosition = @2 and PlaylistItemID = @3";
                _ipRemoteDB.Update(out _result, _req, _newGuid, _IpdPosition, _plItemID);

            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
        }

        /// <summary>
        /// Reads the FillKeyType of the playlist that owns the given PlaylistItem. Returns None
        /// when no row is found, when the query fails, or when the value is null or zero.
        /// </summary>
        CIPRemoteConstants.FillAndKeyType GetPlaylistFillKeyType(int _PlaylistItemID)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            object _retObj = null;
            CIPRemoteConstants.FillAndKeyType _retValue = CIPRemoteConstants.FillAndKeyType.None;

            try
            {
                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetPlaylistElemCount", m_LogType);
                string _req = "Select FillKeyType from Playlist, PlaylistItem where PlaylistItem.ID = @1 and PlaylistItem.PlaylistID = Playlist.ID";
                if (_ipRemoteDB.Scalar(ref _retObj, _req, _PlaylistItemID) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The value must arrive boxed as a byte, which is how SqlClient returns a
                    // tinyint column. Any other boxed type falls through to None.
                    if (_retObj != DBNull.Value && _retObj is byte && (byte)_retObj > 0)
                    {
                        _retValue = (CIPRemoteConstants.FillAndKeyType)(byte)_retObj;
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return _retValue;
        }

        /// <summary>
        /// Returns a cached bitmap for the image at _Path, loaded on first use and shared by all
        /// later callers of that path. A path that does not exist falls back to the first image of
        /// the 128x98 list. The cache is locked for the whole call, so lookup, load and purge never
        /// interleave between threads.
        /// </summary>
        public static Bitmap GetThubnail(string _Path)
        {
            Bitmap _thumb = null;
            Graphics _thumbgraph = null;
            Bitmap _tmpGraph= null;

            try
            {
                if (_Path != null && _Path != "")
                {
                    lock (s_Thumbnails)
                    {
                        if (s_Thumbnails.ContainsKey(_Path))
                        {
                            // A cache hit returns the stored instance itself, so every caller for
                            // that path holds the same Bitmap.
                            _thumb = s_Thumbnails[_Path].Bitmap;
                        }
                        else
                        {
                            if (CPing.Ping.FileExist(_Path))
                            {
                                // A Bitmap built from a file keeps that file open until it is
                                // disposed. It is copied below and disposed in the finally block,
                                // so the cached image does not keep the file locked.
                                _tmpGraph = new Bitmap(_Path);
                            }
                            else
                            {
                                _tmpGraph = new Bitmap(ipdImage.imageList128x98.Images[0]);
                            }

                            // The copy is a 32bpp ARGB canvas, first cleared to fully transparent
                            // and then drawn with the source at full size, so the thumbnail keeps
                            // the source's dimensions.
                            _thumb = new Bitmap(_tmpGraph.Width, _tmpGraph.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb); 
                            _thumbgraph = Graphics.FromImage(_thumb);
                            using (System.Drawing.SolidBrush _brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0, 0)))
                            {
                                _thumbgraph.FillRectangle(_brush, new Rectangle(0, 0, _tmpGraph.Width, _tmpGraph.Height));
                            }
                            if (_tmpGraph != null)
                            {
                                _thumbgraph.DrawImage(_tmpGraph, 0, 0, _tmpGraph.Width, _tmpGraph.Height);
                            }

                            // Add, not an indexer write, is safe here because this branch runs
                            // only after ContainsKey returned false under the same lock.
                            s_Thumbnails.Add(_Path, new ThumbnailObject(_thumb));

                        }
                        // Purge dict
                        if ((DateTime.Now - s_ThumbnailsLastPurge).TotalMinutes > 5)
                        {
                            // At most once every five minutes, every entry whose LastAccess is
                            // over five minutes old is evicted. The purge runs only on calls with
                            // a non-empty path.
                            List<string> _toRemove = new List<string>();

                            foreach (KeyValuePair<string, ThumbnailObject> thumbnails in s_Thumbnails)
                            {
                                if ((DateTime.Now - thumbnails.Value.LastAccess).TotalMinutes > 5)
                                {
                                    _toRemove.Add(thumbnails.Key);
                                }
                            }

                            for (int i = 0; i < _toRemove.Count; i++)
                            {
                                // Evicted entries are disposed as they are removed, so a bitmap a
                                // caller got earlier from this cache may be disposed after it
                                // leaves the cache.
                                s_Thumbnails[_toRemove[i]].Dispose();
                                s_Thumbnails.Remove(_toRemove[i]);
                            }

                            s_ThumbnailsLastPurge = DateTime.Now;
                        }
                    }

                }
                else
                {
                    // A null or empty path shares one default thumbnail cached under the empty
                    // key. This branch also runs under the lock.
                    lock (s_Thumbnails)
                    {
                    if (s_Thumbnails.ContainsKey(string.Empty))
                    {
                        _thumb = s_Thumbnails[string.Empty].Bitmap;
                    }
                    else
                    {
                        // The default thumbnail is built the same way as a file thumbnail, then
                        // kept under the empty key, which the purge can never reach.
                        _tmpGraph = new Bitmap(ipdImage.imageList128x98.Images[0]);
                        _thumb = new Bitmap(_tmpGraph.Width, _tmpGraph.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        _thumbgraph = Graphics.FromImage(_thumb);
                        using (System.Drawing.SolidBrush _brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0, 0)))
                        {
                            _thumbgraph.FillRectangle(_brush, new Rectangle(0, 0, _tmpGraph.Width, _tmpGraph.Height));
                        }
                        if (_tmpGraph != null)
                        {
                            _thumbgraph.DrawImage(_tmpGraph, 0, 0, _tmpGraph.Width, _tmpGraph.Height);
                        }

                        s_Thumbnails.Add(string.Empty, new ThumbnailObject(_thumb));

                    }                   
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // On a cache hit both objects are still null. After a load, only the temporary
                // source and the Graphics are released here, while the cached _thumb stays alive.
                if (_thumbgraph != null)
                {
                    _thumbgraph.Dispose();
                    _thumbgraph = null;
                }
                if (_tmpGraph != null)
                {
                    _tmpGraph.Dispose();
                    _tmpGraph = null;
                }
            }
            return _thumb;
        }

    }
}
