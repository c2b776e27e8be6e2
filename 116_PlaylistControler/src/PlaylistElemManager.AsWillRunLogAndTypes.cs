/*
 * Turns playlist elements into as-will-run log lines and writes them to a file.
 * LoadPlaylistForAsWillRunLog finds the playlist item that the player reports on a given LSM,
 * loads it from the database, and has CalculateOnAirTime fill a list of lines, which it writes out
 * one per line. GetAsWillRunLogstring builds one quoted, delimited line from an element and its
 * duration. GetEffectDuration returns the effect length, and GetDuration returns the speed-scaled
 * length of an element. The file also declares a delete-status enum, callback delegates and small
 * holder types for the rest of the partial class.
 */
namespace PlaylistControler
{
    using CLog = Log.CLog;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using RenlaNix;
    using CIpRemoteDb;
    using IpdDataObject;
    using Log.CLog;
    using PlayerControler;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Security.Permissions;
    using System.Text;
    using UndoManager;

    public partial class PlaylistElemManager
    {
        /// <summary>
        /// build from a playlist element an As Will RunLog string
        /// </summary>
        /// <param name="_CurrentElem"></param>
        /// <param name="_DurationElement"></param>
        /// <returns></returns>
        public string GetAsWillRunLogstring(PlaylistCtrlPlaylistElem _CurrentElem, TimeCode _DurationElement)
        {
            string strElem;
            
            int i;
            string keywordList;

            try 
	        {	        
		        strElem = "";

                // The delimiter is fetched once through GetCSVDelimiter and cached in the field.
                // An empty field counts as not yet fetched, so if GetCSVDelimiter returns an empty
                // string it is asked again on each call.
                if (m_CSVDelimiterForAsWillRunLog == "")
                {
                    m_CSVDelimiterForAsWillRunLog = GetCSVDelimiter();
                }

		        //Mettre C ou L dans la premioère colonne du fichier
                if (_CurrentElem.isTrain.Value || _CurrentElem.VideoBorneOut.Value == uint.MaxValue && !_CurrentElem.IsVirtualClip.Value)
                {
                    // Each field is written as its value, a closing quote, the delimiter and an
                    // opening quote, so every step leaves a quote open for the next field. With
                    // ";" a line starts "C";" for example. The first column is L for a train, or
                    // for a non-virtual clip whose out point is uint.MaxValue, and C otherwise.
                    // Because && binds tighter than ||, a train always gets L whatever its virtual
                    // flag.
                    strElem += "\"L\"" + m_CSVDelimiterForAsWillRunLog + "\"";
                }
                else
                {
                    strElem += "\"C\"" + m_CSVDelimiterForAsWillRunLog + "\"";
                }

                //start at
                strElem += _CurrentElem.OnAirTimeAsWillRunLog.Value.ToString() + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";															

                //Duration
                if (_DurationElement == TimeCode.Empty)
                {
                    // An empty duration is written as a zero timecode. The separator depends on
                    // the video format carried by the empty value itself: SD gives 00:00:00:00,
                    // and any other format gives 00:00:00;00.
                    if (_DurationElement.VideoFormat == RenlaNix.CIPRemoteConstants.LSM_Video.SD) //SD
                    {
                        strElem += "00:00:00:00" + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";					
                    }
                    else 
                    {
                        strElem += "00:00:00;00" + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";	
                    }
                }
                else
                {
                    // A non-empty duration is written with the TimeCode's own ToString format.
                    strElem += _DurationElement.ToString() + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";
                }

                //Name
                string initialCC = "";
                // For the name column, a UMID found in the black-clip dictionary writes the mapped
                // name. Otherwise the trimmed clip name is written, and failing that the trimmed
                // virtual name. When none applies, no name column is written and every later
                // column moves one place left. A failed TryGetValue leaves initialCC null, which
                // the last-column test below allows for.
                if (_CurrentElem.UmID.Value != null && CUtilities.s_BlackClipNameDico.TryGetValue(_CurrentElem.UmID.Value, out initialCC))
                {
                    strElem += initialCC + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";
                }
                else if (!_CurrentElem.ClipName.IsNull)
                {
			        strElem += _CurrentElem.ClipName.Value.Trim() + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";			        		
		        }
		        else if (!_CurrentElem.NameVirtual.IsNull)
		        {
			        strElem += _CurrentElem.NameVirtual.Value.Trim() + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";		        		
		        }
		

                //source ID (bin name)
                strElem += _CurrentElem.UmID.Value + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";			        		


		        //Keywords
		        i= 0;
                // Keywords are read only for a positive asset item ID. Each keyword's trimmed
                // value becomes its own column, and i counts them.
                if (_CurrentElem.AssetItemID.Value > 0)
                {
		            foreach (Keyword keyWordItem in CPlaylistControler.GetKeywordsOfAClip(_CurrentElem.AssetItemID.Value))
		            {
                        strElem += keyWordItem.Value.Value.Trim() + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";			        		
			            i++;
		            }
                }

		        // The keyword block is padded with single-space columns up to five. Two keywords
		        // give three padding columns, for example. With more than five keywords, all of
		        // them are written, no padding is added and the line gets extra columns.
		        for (int j = i; j < 5; j++)
		        {
                    strElem += " " + "\"" + m_CSVDelimiterForAsWillRunLog + "\"";			        		
		        }

		        //EditnNum
                if (initialCC != null && initialCC.Trim() != "")
                {	
			        // When the name came from the black-clip dictionary, the last column repeats
			        // the UMID instead of the VarID.
			        strElem += _CurrentElem.UmID.Value + "\"";
                }
		        else
		        {
			        // The last field closes its quote with no trailing delimiter.
			        // an element without a VarID (a clip's, which only fill and key elements set) ends on an empty one
			        strElem += (_CurrentElem.VarID.Value ?? "").Trim() + "\"";
		        }

                // The finished line is only taken as the result after every step has succeeded.
                keywordList = strElem;
	        }
	        catch (Exception ex)
	        {
                // Any failure logs the exception and returns an empty
                // string instead of a partial line.
                CLog.Log.AddException(this.m_LogType, ex);                
		        return "";	
	        }
	        return keywordList;
        }
        /// <summary>
        /// Steps of a combined delete of playlists and their clips. The members pair a Must state
        /// with a Waiting state, first for playlists and then for clips, followed by ClipDeleted
        /// and Error. ThreadDeletePlClipsObject starts in MustDeletePlaylists.
        /// </summary>
        public enum DeletePlAndClipsStatus
        {
          MustDeletePlaylists,
          WaitingDeletePlaylists,
          MustDeleteClips,
          WaitingDeleteClips,
          ClipDeleted,
          Error,
        }
        public delegate void ImportDoneHandler();

        /// <summary>
        /// Import progress is reported as a single int.
        /// </summary>
        public delegate void ImportProgressHandler(int progress);

        public delegate void LicencePlaylistStatusChangedHandler();

        public delegate void PlaylistGangFillKeyStatusChangedHandler(int playlistItemID);
        /// <summary>
        /// To force copying local mxf to PFR before making playlist online when playlist not found locally 
        /// used by ConnectionProcess in the same time
        /// </summary>
        private class PendingMakeOnlineFromPreloadPlLinked
        {
            public List<int> m_PlaylistIDLinked;
            public CPlayerControler m_player;
            public int m_mainPlID;
            public int m_NewPlID;

        }

        /// <summary>
        /// Selects the purpose of an on-air time calculation. LoadPlaylistForAsWillRunLog passes
        /// AsWillRunLog.
        /// </summary>
        public enum CalculateOnAirTimeType
        {
          AsWillRunLog,
          Interface,
          /// <summary>
          /// AsWillRun is an alias with the same value as AsWillRunLog. The two compare equal, and
          /// a switch cannot give them separate case labels.
          /// </summary>
          AsWillRun = AsWillRunLog,
        }
        /// <summary>
        /// A value type pairing a playlist ID with a playlist item ID. Assigning it copies both
        /// fields.
        /// </summary>
        private struct PlaylistStruct
        {
          public int PlaylistID;
          public int PlaylistItemID;
        }

        /// <summary>
        /// Get the estimate effect duration
        /// </summary>
        /// <param name="_IsPgmPrv"></param>
        /// <param name="_CurrentElem"></param>
        /// <returns></returns>
        public int GetEffectDuration(bool _IsPgmPrv, PlaylistCtrlPlaylistElem _CurrentElem)
        {
            // The result stays 0 unless three conditions all hold: the effect is a dissolve,
            // audio, wipe, circle or push; _IsPgmPrv is true; and the stored effect duration is
            // positive. In that case the stored duration is returned. A dissolve of 12 returns 12
            // with _IsPgmPrv true and 0 with it false. A cut always returns 0, as does a failure
            // while reading the element, which is logged.
            int durationEffect = 0;
            try
            {
                //if effect and pgm
                if ((_CurrentElem.VideoEffectType.Value == (byte)RenlaNix.CIPRemoteConstants.VideoFX.DISSOLVE || _CurrentElem.VideoEffectType.Value == (byte)RenlaNix.CIPRemoteConstants.VideoFX.AUDIO) ||
                    (_CurrentElem.VideoEffectType.Value == (byte)RenlaNix.CIPRemoteConstants.VideoFX.WIPE ||
                    _CurrentElem.VideoEffectType.Value == (byte)RenlaNix.CIPRemoteConstants.VideoFX.CIRCLE || _CurrentElem.VideoEffectType.Value == (byte)RenlaNix.CIPRemoteConstants.VideoFX.PUSH))
                {
                    //then if pgm or prv with effect
                    if (_IsPgmPrv && (_CurrentElem.VideoEffectDuration.Value > 0))
                    {
                        durationEffect = _CurrentElem.VideoEffectDuration.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }

            return durationEffect;
        }

        /// <summary>
        /// Compute element duration using LSM or Playlist speed value and effect duration
        /// </summary>
        /// <param name="_CurrentElem"></param>
        /// <param name="_InfoPlayers"></param>
        /// <param name="_IsPgmPrv"></param>
        /// <param name="_SpeedDToUse"></param>
        /// <param name="_SpeedNToUse"></param>
        /// <param name="_DurationElement"></param>
        /// <param name="_UnknownDurationFound"></param>
        public void GetDuration(PlaylistCtrlPlaylistElem  _CurrentElem, InfoPlayer _InfoPlayers, bool _IsPgmPrv, 
            ref short _SpeedDToUse, ref short _SpeedNToUse, ref int _DurationElement, ref bool _UnknownDurationFound)
        {
            // The element's own speed pair is used when its SpeedD is nonzero and it is not the
            // element the player reports as current. Otherwise the player's speed is used only if
            // the element is current and the player's SpeedN is positive. In every other case the
            // caller's _SpeedDToUse and _SpeedNToUse are left unchanged. A null _InfoPlayers never
            // counts as current.
            try
            {
                /* Take LSM speed if element is running on LSM and its speed is defined, else Take playlist speed */
                if (_CurrentElem.SpeedD.Value == 0 || (_InfoPlayers != null && _CurrentElem.PlaylistElemNum.Value == _InfoPlayers.idElem.Value))
                {
                    if (_InfoPlayers != null && _CurrentElem.PlaylistElemNum.Value == _InfoPlayers.idElem.Value && _InfoPlayers.SpeedN.Value > 0)
                    {
                        _SpeedDToUse = _InfoPlayers.SpeedD.Value;
                        _SpeedNToUse = _InfoPlayers.SpeedN.Value;
                    }
                }
                else
                {
                    _SpeedDToUse = _CurrentElem.SpeedD.Value;
                    _SpeedNToUse = _CurrentElem.SpeedN.Value;
                }
                /* Compute element duration using speed */
                _UnknownDurationFound = false;

                // _UnknownDurationFound is reset to false before this point, and _DurationElement
                // is left untouched whenever the length is unknown. For a clip, an out point of 0
                // or uint.MaxValue marks the length as unknown. Otherwise the length is (out minus
                // in) times SpeedD divided by SpeedN, in integer arithmetic: in 100, out 400 at
                // 150/300 gives 300 * 150 / 300 = 150. A zero SpeedN makes the division throw; the
                // catch logs it, and the unknown flag stays false.
                if (!_CurrentElem.isTrain.Value)
                {
                    if (_CurrentElem.VideoBorneOut.Value <= 0 || _CurrentElem.VideoBorneOut.Value == uint.MaxValue)
                    {
                        _UnknownDurationFound = true;
                    }
                    else
                    {
                        _DurationElement = (int)(_CurrentElem.VideoBorneOut.Value - _CurrentElem.VideoBorneIn.Value) * _SpeedDToUse / _SpeedNToUse;
                    }
                }
                else if ((byte)_CurrentElem.TypeBorneIn == (byte)RenlaNix.CIPRemoteConstants.BorneType.IN)
                {
                    // For a train whose start is of type IN, an IN end gives out minus in. A
                    // DURATION end treats VideoBorneOut as the length itself. Both are
                    // speed-scaled, so DURATION 250 at 300/300 stays 250. Any other end type makes
                    // the length unknown.
                    if ((byte)_CurrentElem.TypeBorneOut == (byte)RenlaNix.CIPRemoteConstants.BorneType.IN)
                    {
                        _DurationElement = (int)(_CurrentElem.VideoBorneOut.Value - _CurrentElem.VideoBorneIn.Value) * _SpeedDToUse / _SpeedNToUse;
                    }
                    else if ((byte)_CurrentElem.TypeBorneOut == (byte)RenlaNix.CIPRemoteConstants.BorneType.DURATION)
                    {
                        _DurationElement = (int)(_CurrentElem.VideoBorneOut.Value) * _SpeedDToUse / _SpeedNToUse;
                    }
                    else
                    {
                        _UnknownDurationFound = true;
                    }
                }
                else if ((byte)_CurrentElem.TypeBorneOut == (byte)RenlaNix.CIPRemoteConstants.BorneType.DURATION)
                {
                    // A train whose start type is not IN needs a DURATION end, whose value alone
                    // is speed-scaled. Any other end type makes the length unknown.
                    _DurationElement = (int)(_CurrentElem.VideoBorneOut.Value) * _SpeedDToUse / _SpeedNToUse;
                }
                else
                {
                    _UnknownDurationFound = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
 

        /// <summary>
        /// Make a de AS WILL RUN LOG of the playlist on air on the current lsm 
        /// </summary>
        /// <param name="_InfoPlayers"></param>
        /// <param name="_IsPgmPrv"></param>
        /// <param name="_LsmSN"></param>
        /// <param name="destinationFile"></param>
        public void LoadPlaylistForAsWillRunLog(InfoPlayer _InfoPlayers, bool _IsPgmPrv, int _LsmSN, string destinationFile, int _MaxNbElemInFile)
        {
            CIpRemoteDb cIpRemoteDb = null;
            SqlDataReader myReader = null;
            List<string> asWillRunLogList;            
            try
            {
                cIpRemoteDb = new CIpRemoteDb("LoadPlaylistForAsWillRunLog",this.m_LogType);

                object playlistItemIDObj = null;

                // Looks up the ID of the playlist item in normal SQL status whose LSM serial
                // number is _LsmSN and whose LSM playlist number is the one the player reports.
                // Nothing is written unless the query returns OK and the value is an int, so when
                // no item matches, destinationFile is not touched.
                if (cIpRemoteDb.Scalar(ref playlistItemIDObj,
                    "SELECT ID FROM PlaylistItem WHERE LsmSerialNum = @1 AND LsmPlaylistNum = @2 AND SQLStatus = @3",
                    _LsmSN, _InfoPlayers.NumPLst.Value, (byte)RenlaNix.CIPRemoteConstants.SQLStatus.Normal) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && playlistItemIDObj != null && playlistItemIDObj != DBNull.Value && playlistItemIDObj is int)
                {
                    PlaylistItem playlistItem = new PlaylistItem();
                    playlistItem.ID.Value = (int)playlistItemIDObj;
                    // Loads the full playlist item from the database using the ID just set.
                    playlistItem.LoadFromDBEx();

                    // Runs the on-air time calculation in as-will-run-log mode, passing
                    // _MaxNbElemInFile through. The resulting lines come back in asWillRunLogList.
                    CalculateOnAirTime(CalculateOnAirTimeType.AsWillRunLog,
                            playlistItem,
                            _InfoPlayers,
                            _MaxNbElemInFile,
                            _IsPgmPrv,
                            out asWillRunLogList);

                    if (asWillRunLogList != null)
                    {
                        // Opening with append set to false replaces any existing file.
                        // Encoding.UTF8 starts the file with a byte-order mark. A null list leaves
                        // the file as it was.
                        using (StreamWriter outFile = new StreamWriter(destinationFile, false, Encoding.UTF8))
                        {
                            foreach (string linee in asWillRunLogList)
                            {
                                outFile.WriteLine(linee);
                            }
                            outFile.Flush();
                            outFile.Close();
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                // Cleanup runs after success or failure. It destroys the database object and
                // clears the reference. Any error here is logged rather than thrown to the caller.
                try
                {
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(this.m_LogType, ex);
                }
            }
        }
    
        /// <summary>
        /// when we receive an event from jupyter about a playlist that want to be gang fill key, send this event for the ui
        /// </summary>
        /// <param name="plId"></param>
        public void SendPlaylistGangFillKeyStatusChanged( int plId)
        {

            try
            {
                // The event is raised only when a handler is attached. An exception from a handler
                // is caught and logged, so it never reaches the caller.
                if (ePlaylistGangFillKeyStatusChanged != null)
                {
                    ePlaylistGangFillKeyStatusChanged(plId);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }        
    }
}
