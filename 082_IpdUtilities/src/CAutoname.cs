/*
 * Builds names for clips, files, grabbed images, playlists and timelines. It takes a rule string
 * from the current user's settings and replaces each %-token in it with a value from the clip,
 * playlist, timeline, source item, timecode, clock or database. Callers get the shared instance
 * through Instance(), then call Autoname, which routes to ClipAutoname or FileAutoname by type, or
 * call one of the grab, playlist and timeline builders directly. Storage name, user number and IP
 * address are read from the Storage table by the source item's serial number. The %COUNTER token
 * reads, pads and advances a per-user counter kept in UserSettings. Builders log any exception and
 * return whatever name they had built by then.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using Settings;

using IpdDataObject;
using CLog = Log.CLog;
using UserManager;
using CIpRemoteDb;
using CAVSP;
using CodecManager;
using StatusPollingII;



namespace IpdUtilities
{
    /// <summary>
    /// Holds no instance fields, and every method reads its rule and lookups afresh on each call,
    /// so the one shared instance can serve every caller.
    /// </summary>
    public class CAutoname
    {
        #region Singleton mechanism
        /// <summary>
        /// Created lazily by the first Instance() call and then kept for the life of the process;
        /// only read or written while m_Lock is held.
        /// </summary>
        private static CAutoname m_Instance = null;
        /// <summary>
        /// Serialises the null check and the construction in Instance(), so two threads calling it
        /// at once cannot each build their own instance.
        /// </summary>
        private static readonly object m_Lock = new object();
        /// <summary>
        /// Private so that the only way to obtain an object is through Instance().
        /// </summary>
        private CAutoname()
        { }

        /// <summary>
        /// Returns the shared instance, creating it on first use. The lock is taken on every call,
        /// not only the first, so the check and the creation always happen together.
        /// </summary>
        public static CAutoname Instance()
        {

            try
            {
                lock (m_Lock)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new CAutoname();
                    }
                    return m_Instance;
                }
            }
            catch (Exception x)
            {
                CLog.Log.AddException(m_LogType, x);
                // Reached only if taking the lock or constructing throws; the exception is logged
                // and the caller gets null instead of an instance.
                return null;
            }

        }

        #endregion

        #region Constantes
        /// <summary>
        /// Category number passed with every log entry written here and to each CIpRemoteDb
        /// connection opened by the lookups.
        /// </summary>
        private const int m_LogType = 157;
        #endregion

        #region public definition

        /// <summary>
        /// Selects which rule setting and which builder Autoname uses. The members after
        /// ImageFileName are aliases whose values equal ClipName or ClipFileName, so a switch on
        /// the enum treats MAKECLIP or NewIngest exactly as ClipName and DESTINATION or Nearline
        /// exactly as ClipFileName.
        /// </summary>
        public enum Autoname_Type
        {
            ClipName,
            ClipNamePrefix,
            ClipFileName,
            StreamFileName,
            /// <summary>
            /// PlaylistFileName and ImageFileName have no case in Autoname, which returns an empty
            /// string for them; those names come from PlaylistAutoname and the grab methods, which
            /// read their own settings.
            /// </summary>
            PlaylistFileName,
            ImageFileName,
            // the names other parts use
            CLIP = ClipName, Clip = ClipName, MAKECLIP = ClipName, TYPE_AUTONAME_CLIP = ClipName, Source = ClipName,
            NewIngest = ClipName, AutonameType_New_Ingest = ClipName, CAL_START_INGEST = ClipName, TYPE_AUTONAME_FROM_INGEST = ClipName,
            TYPE_AUTONAME_FILE = ClipFileName, DESTINATION = ClipFileName, Nearline = ClipFileName,
        }

        /// <summary>
        /// Convenience overload passing an empty start string, which makes ClipAutoname fill in the
        /// stored rule rather than a caller-supplied template.
        /// </summary>
        public string Autoname(IpdDataObject.Clip _clip, IpdDataObject.SourceCtrlSourceItem _sourceitem, Autoname_Type _Type)
        {
            return Autoname(_clip, _sourceitem, _Type, "");
        }

        /// <summary>
        /// Chooses the rule setting for the requested type and hands off: clip name and clip-name
        /// prefix go to ClipAutoname, which also honours _startString; clip file and stream file
        /// names go to FileAutoname, which ignores it.
        /// </summary>
        public string Autoname(IpdDataObject.Clip _clip, IpdDataObject.SourceCtrlSourceItem _sourceitem, Autoname_Type _Type, string _startString)
        {
            string _autoname = string.Empty;
            try
            {
                // Because aliases share values, these four cases also cover CLIP,
                // TYPE_AUTONAME_FROM_INGEST, TYPE_AUTONAME_FILE and the rest; any value without a
                // case leaves _autoname empty.
                switch (_Type)
                {
                    case Autoname_Type.ClipName:
                        // Both clip cases run the same builder; only the setting that supplies the
                        // rule differs.
                        _autoname = ClipAutoname(_clip, _sourceitem, CSettingInfo.SettingsID.INGEST_STRING_ASSET_FORMAT, _startString);

                        break;

                    case Autoname_Type.ClipNamePrefix:
                        _autoname = ClipAutoname(_clip, _sourceitem, CSettingInfo.SettingsID.AUTONAME_CLIPNAMEPREFIX, _startString);
                        break;

                    case Autoname_Type.ClipFileName:
                        // File names accept tokens ClipAutoname does not, such as %IDMAT, %UMID,
                        // %RATING, the %K keywords and the %B dates, and have backslashes
                        // replaced.
                        _autoname = FileAutoname(_clip, _sourceitem, CSettingInfo.SettingsID.AUTONAME_FILE_CLIPNAME);
                        break;

                    case Autoname_Type.StreamFileName:
                        // Stream file names use the same builder and token set as clip file names,
                        // only with their own rule setting.
                        _autoname = FileAutoname(_clip, _sourceitem, CSettingInfo.SettingsID.Autoname_StreamFileName);
                        break;

                }

            }


            #region catch

            catch (Exception e)
            {
                // Logged; the result is then whatever had been assigned, the empty string if the
                // switch itself failed.
                CLog.Log.AddException(m_LogType, e);
            }
            #endregion
            return _autoname;
        }

        /// <summary>
        /// Builds the name for an image grabbed from a clip at timecode _tc, using the image-name
        /// rule. The %G date tokens take the date from the local clock, while the %GTC tokens take
        /// it from _tc. _sourceitem must be a SourceItem with a serial number for the storage
        /// tokens; otherwise the cast throws, the exception is logged and the partly built name is
        /// returned.
        /// </summary>
        public string GrabAutoname(IpdDataObject.Clip _clip, IpdDataObject.SourceCtrlSourceItem _sourceitem, TimeCode _tc)
        {
            string _autoname = string.Empty;

            try
            {
                // A new CAVSP object is built per call; in this method it serves only the %XTNB
                // lookup.
                CAVSP.CAVSP cavsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[]{ 4 });
                string _sRule = string.Empty;

                // Every token test below looks at this stored rule, while replacements go into
                // _autoname, which starts as a copy of it. If the rule comes back empty, no test
                // matches and the result is an empty string.
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.AUTONAME_FILE_IMAGENAME, ref _sRule);
                _autoname = _sRule;
                if (_sRule.Contains("%XTNAME"))
                {
                    // Storage name looked up by the source item's serial number; an unknown serial
                    // yields an empty string, so the token simply disappears from the name.
                    _autoname = _autoname.Replace("%XTNAME", GetStorageNameFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));

                }
                if (_sRule.Contains("%XTNB"))
                {

                    // CAVSP is asked first and a result of 0 counts as no answer, in which case
                    // NumUser is read from the Storage table. For example, 5 from CAVSP gives 5
                    // without a database query, while 0 from CAVSP with NumUser 12 stored gives
                    // 12.
                    uint uiNumber = cavsp.GetNumUserFromSerialNumber((int)((SourceItem)_sourceitem).LsmSerialNum.Value);
                    if (uiNumber != 0)
                    {
                        _autoname = _autoname.Replace("%XTNB", uiNumber.ToString());
                    }
                    else
                    {
                        _autoname = _autoname.Replace("%XTNB", GetNumUserFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));

                    }

                }

                if (_sRule.Contains("%CNB"))
                {
                    _autoname = _autoname.Replace("%CNB", _clip.DisplayLsmKey.Value.ToString());
                }
                // The trailing % keeps this token apart from %CAMLBL: the text %CAMLBL does not
                // contain %CAM%, so each is matched only by its own test and their order does not
                // matter.
                if (_sRule.IndexOf("%CAM%") >= 0)
                {
                    _autoname = _autoname.Replace("%CAM%", _clip.Camera.Value.ToString());
                }

                if (_sRule.IndexOf("%CAMLBL") >= 0)
                {
                    _autoname = _autoname.Replace("%CAMLBL", ((SourceItem)_sourceitem).Name.Value);
                }

                // The clip name is inserted as is, with no trimming, unlike the playlist and
                // timeline variants.
                if (_sRule.Contains("%NAME"))
                {
                    _autoname = _autoname.Replace("%NAME", _clip.IPClipName.Value);
                }

                if (_sRule.Contains("%IDMAT"))
                {
                    _autoname = _autoname.Replace("%IDMAT", _clip.ClipMaterialID.Value);
                }

                if (_sRule.Contains("%UMID"))
                {
                    _autoname = _autoname.Replace("%UMID", (string)_clip.ClipLouthID);
                }

                if (_sRule.Contains("%VarID"))
                {
                    _autoname = _autoname.Replace("%VarID", _clip.VarID.Value.Trim());
                }
                // Read once so that all four %G tokens describe the same moment even if the clock
                // passes midnight between them.
                DateTime gdate = DateTime.Now;
                if (_sRule.Contains("%GDATE"))
                {
                    // Year gets at least two digits and month and day are zero-padded, so a
                    // four-digit year with month 3 and day 7 gives the year followed by 0307,
                    // eight characters in all.
                    _autoname = _autoname.Replace("%GDATE", string.Format("{0:00}{1:00}{2:00}", gdate.Year, gdate.Month, gdate.Day)); // yyyymmdd
                }
                // %GYEAR, %GMONTH and %GDAY are not padded: month 3 gives 3, not 03.
                if (_sRule.Contains("%GYEAR"))
                {
                    _autoname = _autoname.Replace("%GYEAR", gdate.Year.ToString());
                }
                if (_sRule.Contains("%GMONTH"))
                {
                    _autoname = _autoname.Replace("%GMONTH", gdate.Month.ToString());
                }
                if (_sRule.Contains("%GDAY"))
                {
                    _autoname = _autoname.Replace("%GDAY", gdate.Day.ToString());
                }

                // The trailing % separates the plain timecode token from %GTCDATE, %GTCYEAR,
                // %GTCMONTH and %GTCDAY, none of which contains %GTC%.
                if (_sRule.Contains("%GTC%"))
                {
                    _autoname = _autoname.Replace("%GTC%", _tc.ToString());
                }
                if (_sRule.Contains("%GTCDATE"))
                {
                    DateTime d;
                    d = _tc.ToDateTime();
                    // The format indexes reorder the arguments: {2} is the year, {1} the month and
                    // {0} the day, so the output is year, month, day in the same order as %GDATE,
                    // e.g. month 11 and day 4 end in 1104.
                    _autoname = _autoname.Replace("%GTCDATE", string.Format("{2:00}{1:00}{0:00}", d.Day, d.Month, d.Year));
                }
                if (_sRule.Contains("%GTCYEAR"))
                {
                    // Each of these tokens converts the timecode again with ToDateTime rather than
                    // reusing d from the %GTCDATE step.
                    _autoname = _autoname.Replace("%GTCYEAR", _tc.ToDateTime().Year.ToString());
                }
                if (_sRule.Contains("%GTCMONTH"))
                {
                    _autoname = _autoname.Replace("%GTCMONTH", _tc.ToDateTime().Month.ToString());
                }
                if (_sRule.Contains("%GTCDAY"))
                {
                    _autoname = _autoname.Replace("%GTCDAY", _tc.ToDateTime().Day.ToString());
                }
                if (_sRule.Contains("%RATING"))
                {
                    _autoname = _autoname.Replace("%RATING", _clip.InterestLevel.Value.ToString());
                }
                if (_sRule.Contains("%XTIP"))
                {
                    // IP address from the Storage table; an unknown serial or a non-string value
                    // gives an empty string. The cast here is applied to LsmSerialNum itself
                    // rather than to its Value.
                    _autoname = _autoname.Replace("%XTIP", GetXTIPFromLsmSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum));
                }
                if (_sRule.Contains("%VCODEC"))
                {
                    // The codec is looked up by the clip's compression type and its Text is
                    // inserted.
                    _autoname = _autoname.Replace("%VCODEC", CodecManagerIIData.GetVideoCodec((int)_clip.VideoCompressionType).Text);
                }
                // Keywords are read by position, %K1 being the first; a clip with fewer keywords
                // makes the indexing throw, the exception is logged and the name built up to this
                // point is returned.
                if (_sRule.Contains("%K1")) { _autoname = _autoname.Replace("%K1", _clip.Keywords[0].Value); }
                if (_sRule.Contains("%K2")) { _autoname = _autoname.Replace("%K2", _clip.Keywords[1].Value); }
                if (_sRule.Contains("%K3")) { _autoname = _autoname.Replace("%K3", _clip.Keywords[2].Value); }
                if (_sRule.Contains("%K4")) { _autoname = _autoname.Replace("%K4", _clip.Keywords[3].Value); }
                if (_sRule.Contains("%K5")) { _autoname = _autoname.Replace("%K5", _clip.Keywords[4].Value); }

                // Runs last so that backslashes from the rule or from any substituted value become
                // underscores, e.g. a storage name A\B turns into A_B, and the returned name holds
                // no backslash.
                _autoname = _autoname.Replace("\\", "_");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _autoname;
        }

        /// <summary>
        /// Grab name for a playlist item, using the same image-name rule as GrabAutoname. %CNB
        /// comes from the item's display playlist number, and the tokens tied to a clip (%CAM%,
        /// %CAMLBL, %IDMAT, %RATING, %VCODEC) are replaced with nothing so they do not remain as
        /// raw text.
        /// </summary>
        public string PlaylistGrabAutoname(IpdDataObject.PlaylistItem _playlistItem, IpdDataObject.Playlist _playlist, IpdDataObject.SourceCtrlSourceItem _sourceitem, TimeCode _tc)
        {
            string _autoname = string.Empty;

            try
            {
                CAVSP.CAVSP cavsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 4 });

                string _sRule = string.Empty;
                
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.AUTONAME_FILE_IMAGENAME, ref _sRule);
                _autoname = _sRule;

                if (_sRule.Contains("%XTNAME"))
                {
                    _autoname = _autoname.Replace("%XTNAME", GetStorageNameFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));

                }
                if (_sRule.Contains("%XTNB"))
                {
                    uint uiNumber = cavsp.GetNumUserFromSerialNumber((int)((SourceItem)_sourceitem).LsmSerialNum.Value);
                    if ( uiNumber!= 0)
                    {
                        _autoname = _autoname.Replace("%XTNB", uiNumber.ToString());
                    }
                    else
                    {
                        _autoname = _autoname.Replace("%XTNB", GetNumUserFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));
                    }

                }

                if (_sRule.Contains("%CNB"))
                {
                    // Same %CNB token as for clips, filled here from DisplayLsmPlaylistNum.
                    _autoname = _autoname.Replace("%CNB", _playlistItem.DisplayLsmPlaylistNum.Value.ToString());
                }
                if (_sRule.IndexOf("%CAM%") >= 0)
                {
                    _autoname = _autoname.Replace("%CAM%", "");
                }

                if (_sRule.IndexOf("%CAMLBL") >= 0)
                {
                    _autoname = _autoname.Replace("%CAMLBL", "");
                }

                if (_sRule.Contains("%NAME"))
                {
                    // The playlist item's name is trimmed before it is inserted.
                    _autoname = _autoname.Replace("%NAME", _playlistItem.Name.Value.Trim());
                }

                if (_sRule.Contains("%IDMAT"))
                {
                    _autoname = _autoname.Replace("%IDMAT", "");
                }

                if (_sRule.Contains("%UMID"))
                {
                    _autoname = _autoname.Replace("%UMID", _playlistItem.UmID.Value);
                }

                // When the item has no VarID the test fails and %VarID stays in the name
                // unchanged.
                if (_sRule.Contains("%VarID") && !_playlistItem.VarID.IsNull)
                {
                    _autoname = _autoname.Replace("%VarID", _playlistItem.VarID.Value.Trim());
                }
                DateTime gdate = DateTime.Now;
                if (_sRule.Contains("%GDATE"))
                {
                    _autoname = _autoname.Replace("%GDATE", string.Format("{0:00}{1:00}{2:00}", gdate.Year, gdate.Month, gdate.Day)); // yyyymmdd
                }
                if (_sRule.Contains("%GYEAR"))
                {
                    _autoname = _autoname.Replace("%GYEAR", gdate.Year.ToString());
                }
                if (_sRule.Contains("%GMONTH"))
                {
                    _autoname = _autoname.Replace("%GMONTH", gdate.Month.ToString());
                }
                if (_sRule.Contains("%GDAY"))
                {
                    _autoname = _autoname.Replace("%GDAY", gdate.Day.ToString());
                }

                if (_sRule.Contains("%GTC%"))
                {
                    _autoname = _autoname.Replace("%GTC%", _tc.ToString());
                }
                if (_sRule.Contains("%GTCDATE"))
                {
                    DateTime d;
                    d = _tc.ToDateTime();
                    _autoname = _autoname.Replace("%GTCDATE", string.Format("{2:00}{1:00}{0:00}", d.Day , d.Month, d.Year));
                }
                if (_sRule.Contains("%GTCYEAR"))
                {
                    _autoname = _autoname.Replace("%GTCYEAR", _tc.ToDateTime().Year.ToString());
                }
                if (_sRule.Contains("%GTCMONTH"))
                {
                    _autoname = _autoname.Replace("%GTCMONTH", _tc.ToDateTime().Month.ToString());
                }
                if (_sRule.Contains("%GTCDAY"))
                {
                    _autoname = _autoname.Replace("%GTCDAY", _tc.ToDateTime().Day.ToString());
                }
                if (_sRule.Contains("%RATING"))
                {
                    _autoname = _autoname.Replace("%RATING", "");
                }
                if (_sRule.Contains("%XTIP"))
                {
                    _autoname = _autoname.Replace("%XTIP", GetXTIPFromLsmSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum));
                }
                if (_sRule.Contains("%VCODEC"))
                {
                    _autoname = _autoname.Replace("%VCODEC", "");
                }
                // Keywords come from the playlist, not the item, and each is guarded by the array
                // length, so a playlist with two keywords fills %K1 and %K2 and turns %K3 to %K5
                // into empty strings.
                if (_sRule.Contains("%K1")) { _autoname = _autoname.Replace("%K1", _playlist.Keywords.Length > 0 ? (string)_playlist.Keywords[0].Value : ""); }
                if (_sRule.Contains("%K2")) { _autoname = _autoname.Replace("%K2", _playlist.Keywords.Length > 1 ? (string)_playlist.Keywords[1].Value : ""); }
                if (_sRule.Contains("%K3")) { _autoname = _autoname.Replace("%K3", _playlist.Keywords.Length > 2 ? (string)_playlist.Keywords[2].Value : ""); }
                if (_sRule.Contains("%K4")) { _autoname = _autoname.Replace("%K4", _playlist.Keywords.Length > 3 ? (string)_playlist.Keywords[3].Value : ""); }
                if (_sRule.Contains("%K5")) { _autoname = _autoname.Replace("%K5", _playlist.Keywords.Length > 4 ? (string)_playlist.Keywords[4].Value : ""); }

                // As in GrabAutoname, backslashes become underscores as the final step.
                _autoname = _autoname.Replace("\\", "_");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _autoname;
        }

        /// <summary>
        /// Grab name for a timeline, again from the image-name rule. %CNB comes from
        /// DisplayLsmTlNum and %NAME from the trimmed timeline name, while the clip-only tokens and
        /// %UMID are blanked.
        /// </summary>
        public string TimeLineGrabAutoname(IpdDataObject.Timeline _timeline, IpdDataObject.SourceCtrlSourceItem _sourceitem, TimeCode _tc)
        {
            string _autoname = string.Empty;

            try
            {
                CAVSP.CAVSP cavsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 4 });

                string _sRule = string.Empty;

                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.AUTONAME_FILE_IMAGENAME, ref _sRule);
                _autoname = _sRule;

                if (_sRule.Contains("%XTNAME"))
                {
                    _autoname = _autoname.Replace("%XTNAME", GetStorageNameFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));

                }
                if (_sRule.Contains("%XTNB"))
                {
                    uint uiNumber = cavsp.GetNumUserFromSerialNumber((int)((SourceItem)_sourceitem).LsmSerialNum.Value);
                    if (uiNumber != 0)
                    {
                        _autoname = _autoname.Replace("%XTNB", uiNumber.ToString());
                    }
                    else
                    {
                        _autoname = _autoname.Replace("%XTNB", GetNumUserFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));
                    }

                }

                if (_sRule.Contains("%CNB"))
                {
                    _autoname = _autoname.Replace("%CNB", _timeline.DisplayLsmTlNum.Value.ToString());
                }
                if (_sRule.IndexOf("%CAM%") >= 0)
                {
                    _autoname = _autoname.Replace("%CAM%", "");
                }

                if (_sRule.IndexOf("%CAMLBL") >= 0)
                {
                    _autoname = _autoname.Replace("%CAMLBL", "");
                }

                if (_sRule.Contains("%NAME"))
                {
                    _autoname = _autoname.Replace("%NAME", _timeline.Name.Value.Trim());
                }

                if (_sRule.Contains("%IDMAT"))
                {
                    _autoname = _autoname.Replace("%IDMAT", "");
                }

                if (_sRule.Contains("%UMID"))
                {
                    _autoname = _autoname.Replace("%UMID", "");
                }

                // Skipped when the timeline has no VarID, which leaves the token in place.
                if (_sRule.Contains("%VarID") && !_timeline.VarID.IsNull)
                {
                    _autoname = _autoname.Replace("%VarID", _timeline.VarID.Value.Trim());
                }

                DateTime gdate = DateTime.Now;
                if (_sRule.Contains("%GDATE"))
                {
                    _autoname = _autoname.Replace("%GDATE", string.Format("{0:00}{1:00}{2:00}", gdate.Year, gdate.Month, gdate.Day)); // yyyymmdd
                }
                if (_sRule.Contains("%GYEAR"))
                {
                    _autoname = _autoname.Replace("%GYEAR", gdate.Year.ToString());
                }
                if (_sRule.Contains("%GMONTH"))
                {
                    _autoname = _autoname.Replace("%GMONTH", gdate.Month.ToString());
                }
                if (_sRule.Contains("%GDAY"))
                {
                    _autoname = _autoname.Replace("%GDAY", gdate.Day.ToString());
                }

                if (_sRule.Contains("%GTC%"))
                {
                    _autoname = _autoname.Replace("%GTC%", _tc.ToString());
                }
                if (_sRule.Contains("%GTCDATE"))
                {
                    DateTime d;
                    d = _tc.ToDateTime();
                    _autoname = _autoname.Replace("%GTCDATE", string.Format("{2:00}{1:00}{0:00}", d.Day, d.Month, d.Year));
                }
                if (_sRule.Contains("%GTCYEAR"))
                {
                    _autoname = _autoname.Replace("%GTCYEAR", _tc.ToDateTime().Year.ToString());
                }
                if (_sRule.Contains("%GTCMONTH"))
                {
                    _autoname = _autoname.Replace("%GTCMONTH", _tc.ToDateTime().Month.ToString());
                }
                if (_sRule.Contains("%GTCDAY"))
                {
                    _autoname = _autoname.Replace("%GTCDAY", _tc.ToDateTime().Day.ToString());
                }
                if (_sRule.Contains("%RATING"))
                {
                    _autoname = _autoname.Replace("%RATING", "");
                }
                if (_sRule.Contains("%XTIP"))
                {
                    _autoname = _autoname.Replace("%XTIP", GetXTIPFromLsmSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum));
                }
                if (_sRule.Contains("%VCODEC"))
                {
                    _autoname = _autoname.Replace("%VCODEC", "");
                }
                // Keyword tokens are guarded by length as in PlaylistGrabAutoname, but read from
                // the timeline's own keywords.
                if (_sRule.Contains("%K1")) { _autoname = _autoname.Replace("%K1", _timeline.Keywords.Length > 0 ? (string)_timeline.Keywords[0].Value : ""); }
                if (_sRule.Contains("%K2")) { _autoname = _autoname.Replace("%K2", _timeline.Keywords.Length > 1 ? (string)_timeline.Keywords[1].Value : ""); }
                if (_sRule.Contains("%K3")) { _autoname = _autoname.Replace("%K3", _timeline.Keywords.Length > 2 ? (string)_timeline.Keywords[2].Value : ""); }
                if (_sRule.Contains("%K4")) { _autoname = _autoname.Replace("%K4", _timeline.Keywords.Length > 3 ? (string)_timeline.Keywords[3].Value : ""); }
                if (_sRule.Contains("%K5")) { _autoname = _autoname.Replace("%K5", _timeline.Keywords.Length > 4 ? (string)_timeline.Keywords[4].Value : ""); }

                // Backslashes become underscores, as in the other grab builders.
                _autoname = _autoname.Replace("\\", "_");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _autoname;
        }

        /// <summary>
        /// Builds a playlist name from the playlist-name rule. Values come from the playlist
        /// (%PLSTNAME, %TAPEID, keywords) and from the item (%PNB, %UMID, %VarID, %NUMELEM,
        /// %Duration, creation date, %OWNER). This builder has no %G date tokens and does not
        /// replace backslashes.
        /// </summary>
        public string PlaylistAutoname(IpdDataObject.PlaylistItem _playlistItem, IpdDataObject.Playlist _playlist, IpdDataObject.SourceCtrlSourceItem _sourceitem)
        {
                        string _autoname = string.Empty;
    
            try
            {
                CAVSP.CAVSP cavsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 4 });

                string _sRule = string.Empty;
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.AUTONAME_FILE_PLAYLISTNAME, ref _sRule);

                _autoname = _sRule;

                if (_sRule.Contains("%XTNAME"))
                {
                    _autoname = _autoname.Replace("%XTNAME", GetStorageNameFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));

                }
                if (_sRule.Contains("%XTNB"))
                {

                    uint uiNumber = cavsp.GetNumUserFromSerialNumber((int)((SourceItem)_sourceitem).LsmSerialNum.Value);
                    if (uiNumber != 0)
                    {
                        _autoname = _autoname.Replace("%XTNB", uiNumber.ToString());
                    }
                    else
                    {
                        _autoname = _autoname.Replace("%XTNB", GetNumUserFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));
                    }

                }



                if (_sRule.Contains("%PLSTNAME"))
                {
                    // Uses the playlist's trimmed name, not the item's.
                    _autoname = _autoname.Replace("%PLSTNAME", _playlist.Name.Value.Trim());

                }
                if (_sRule.Contains("%PNB"))
                {
                    // %PNB uses LsmPlaylistNum, whereas the grab variant's %CNB uses
                    // DisplayLsmPlaylistNum.
                    _autoname = _autoname.Replace("%PNB", _playlistItem.LsmPlaylistNum.Value.ToString());
                }
                if (_sRule.Contains("%UMID"))
                {
                    _autoname = _autoname.Replace("%UMID", (string)_playlistItem.UmID);
                }
                if (_sRule.Contains("%VarID"))
                {
                    _autoname = _autoname.Replace("%VarID", _playlistItem.VarID.Value.Trim());
                }
                if (_sRule.Contains("%NUMELEM"))
                {
                    // The element count is the item's ClipCount.
                    _autoname = _autoname.Replace("%NUMELEM", _playlistItem.ClipCount.Value.ToString());
                }
                if (_sRule.Contains("%TAPEID"))
                {
                    _autoname = _autoname.Replace("%TAPEID", _playlist.TapeID.Value);
                }
                if (_sRule.Contains("%Duration"))
                {
                    // The duration is written using its own ToString format.
                    _autoname = _autoname.Replace("%Duration", _playlistItem.Duration.Value.ToString());
                 }

                if (_sRule.Contains("%CDATE"))
                {
                    // Creation date read through an explicit cast; output is year, month, day as
                    // in the other DATE tokens, e.g. month 6 and day 9 end in 0609.
                    DateTime d = (DateTime)_playlistItem.creationDate;
                    _autoname = _autoname.Replace("%CDATE", string.Format("{2:00}{1:00}{0:00}", d.Day, d.Month, d.Year));
                }
                if (_sRule.Contains("%CYEAR"))
                {
                    // %CYEAR, %CMONTH and %CDAY are unpadded, so month 6 gives 6.
                    _autoname = _autoname.Replace("%CYEAR", _playlistItem.creationDate.Value.Year.ToString());
                }
                if (_sRule.Contains("%CMONTH"))
                {
                    _autoname = _autoname.Replace("%CMONTH", _playlistItem.creationDate.Value.Month.ToString());
                }
                if (_sRule.Contains("%CDAY"))
                {
                    _autoname = _autoname.Replace("%CDAY", _playlistItem.creationDate.Value.Day.ToString());
                }
                if (_sRule.Contains("%K1")) { _autoname = _autoname.Replace("%K1", _playlist.Keywords.Length > 0 ? (string)_playlist.Keywords[0].Value : ""); }
                if (_sRule.Contains("%K2")) { _autoname = _autoname.Replace("%K2", _playlist.Keywords.Length > 1 ? (string)_playlist.Keywords[1].Value : ""); }
                if (_sRule.Contains("%K3")) { _autoname = _autoname.Replace("%K3", _playlist.Keywords.Length > 2 ? (string)_playlist.Keywords[2].Value : ""); }
                if (_sRule.Contains("%K4")) { _autoname = _autoname.Replace("%K4", _playlist.Keywords.Length > 3 ? (string)_playlist.Keywords[3].Value : ""); }
                if (_sRule.Contains("%K5")) { _autoname = _autoname.Replace("%K5", _playlist.Keywords.Length > 4 ? (string)_playlist.Keywords[4].Value : ""); }
                // Owner is the playlist item's owner field, whereas ClipAutoname fills %OWNER with
                // the logged-in user.
                if (_sRule.Contains("%OWNER")) {_autoname = _autoname.Replace("%OWNER", (string)_playlistItem.Owner);}
            }

            
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _autoname;
        }
                
        /// <summary>
        /// Builds a timeline name with the same playlist-name rule and token set as
        /// PlaylistAutoname, so one rule setting governs both. Fields a timeline does not have
        /// (%UMID, %TAPEID) are blanked, and backslashes are not replaced.
        /// </summary>
        public string TimeLineAutoname(IpdDataObject.Timeline _timeline, IpdDataObject.SourceCtrlSourceItem _sourceitem)
        {
                        string _autoname = string.Empty;
    
            try
            {
                CAVSP.CAVSP cavsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 4 });

                string _sRule = string.Empty;
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.AUTONAME_FILE_PLAYLISTNAME, ref _sRule);

                _autoname = _sRule;

                if (_sRule.Contains("%XTNAME"))
                {
                    _autoname = _autoname.Replace("%XTNAME", GetStorageNameFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));

                }
                if (_sRule.Contains("%XTNB"))
                {

                    uint uiNumber = cavsp.GetNumUserFromSerialNumber((int)((SourceItem)_sourceitem).LsmSerialNum.Value);
                    if (uiNumber != 0)
                    {
                        _autoname = _autoname.Replace("%XTNB", uiNumber.ToString());
                    }
                    else
                    {
                        _autoname = _autoname.Replace("%XTNB", GetNumUserFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));
                    }

                }



                if (_sRule.Contains("%PLSTNAME"))
                {
                    _autoname = _autoname.Replace("%PLSTNAME", _timeline.Name.Value.Trim());

                }
                if (_sRule.Contains("%PNB"))
                {
                    // %PNB takes the timeline number.
                    _autoname = _autoname.Replace("%PNB", _timeline.LsmTimeLineNum.Value.ToString());
                }
                if (_sRule.Contains("%UMID"))
                {
                    _autoname = _autoname.Replace("%UMID", "");
                }
                if (_sRule.Contains("%VarID"))
                {
                    _autoname = _autoname.Replace("%VarID", _timeline.VarID.Value.Trim());
                }
                if (_sRule.Contains("%NUMELEM"))
                {
                    // Only the first track's element count is used; with no tracks the test passes
                    // but nothing is replaced, so %NUMELEM stays in the name.
                    if (_timeline.Tracks.Count > 0)
                        _autoname = _autoname.Replace("%NUMELEM", _timeline.Tracks[0].NumberOfElems.Value.ToString());
                }
                if (_sRule.Contains("%TAPEID"))
                {
                    _autoname = _autoname.Replace("%TAPEID", "");
                }
                if (_sRule.Contains("%Duration"))
                {
                    // Builds a TimeCode in the timeline's video format, sets it from
                    // EffectiveDuration through SetIRQ and inserts its text, so the duration
                    // appears in timecode form.
                    TimeCode duration = new TimeCode(_timeline.VideoFormat.Value);
                    duration.SetIRQ(_timeline.EffectiveDuration.Value);
                    _autoname = _autoname.Replace("%Duration", duration.ToString());
                }

                if (_sRule.Contains("%CDATE"))
                {
                    // Same year, month, day layout as in PlaylistAutoname, taken from the
                    // timeline's creation date.
                    DateTime d = (DateTime)_timeline.CreationDate;
                    _autoname = _autoname.Replace("%CDATE", string.Format("{2:00}{1:00}{0:00}", d.Day, d.Month, d.Year));
                }
                if (_sRule.Contains("%CYEAR"))
                {
                    _autoname = _autoname.Replace("%CYEAR", _timeline.CreationDate.Value.Year.ToString());
                }
                if (_sRule.Contains("%CMONTH"))
                {
                    _autoname = _autoname.Replace("%CMONTH", _timeline.CreationDate.Value.Month.ToString());
                }
                if (_sRule.Contains("%CDAY"))
                {
                    _autoname = _autoname.Replace("%CDAY", _timeline.CreationDate.Value.Day.ToString());
                }
                if (_sRule.Contains("%K1")) { _autoname = _autoname.Replace("%K1", _timeline.Keywords.Length > 0 ? (string)_timeline.Keywords[0].Value : ""); }
                if (_sRule.Contains("%K2")) { _autoname = _autoname.Replace("%K2", _timeline.Keywords.Length > 1 ? (string)_timeline.Keywords[1].Value : ""); }
                if (_sRule.Contains("%K3")) { _autoname = _autoname.Replace("%K3", _timeline.Keywords.Length > 2 ? (string)_timeline.Keywords[2].Value : ""); }
                if (_sRule.Contains("%K4")) { _autoname = _autoname.Replace("%K4", _timeline.Keywords.Length > 3 ? (string)_timeline.Keywords[3].Value : ""); }
                if (_sRule.Contains("%K5")) { _autoname = _autoname.Replace("%K5", _timeline.Keywords.Length > 4 ? (string)_timeline.Keywords[4].Value : ""); }

                // Owner comes from the timeline record.
                if (_sRule.Contains("%OWNER")) {_autoname = _autoname.Replace("%OWNER", (string)_timeline.Owner);}
            }

            
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _autoname;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Builds clip and stream file names from the rule stored under _AutonameType. Besides the
        /// shared storage and clip tokens it adds %TCIN% and %TCOUT% with their DATE forms, %B date
        /// tokens from the local clock and %C date tokens from the clip's time-of-day in-point.
        /// Exceptions are logged and the partly built name returned.
        /// </summary>
        private string FileAutoname(IpdDataObject.Clip _clip, IpdDataObject.SourceCtrlSourceItem _sourceitem, CSettingInfo.SettingsID _AutonameType)
        {
            string _autoname = string.Empty;
            try
            {
                CAVSP.CAVSP cavsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[]{ 4 });
                string _sRule = string.Empty;

                CUserManager.UserManager.GetUserSetting(_AutonameType, ref _sRule);

                _autoname = _sRule;

                if (_sRule.Contains("%XTNAME"))
                {
                    _autoname = _autoname.Replace("%XTNAME", GetStorageNameFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));

                }
                if (_sRule.Contains("%XTNB"))
                {
                    // Same rule as in GrabAutoname: CAVSP first, the Storage table when CAVSP
                    // returns 0.
                    uint uiNumber = cavsp.GetNumUserFromSerialNumber((int)((SourceItem)_sourceitem).LsmSerialNum.Value);
                    if (uiNumber != 0)
                    {
                        _autoname = _autoname.Replace("%XTNB", uiNumber.ToString());
                    }
                    else
                    {
                        _autoname = _autoname.Replace("%XTNB", GetNumUserFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));
                    }

                }

                if (_sRule.Contains("%CNB"))
                {
                    _autoname = _autoname.Replace("%CNB", _clip.DisplayLsmKey.Value.ToString());
                }
                if (_sRule.IndexOf("%CAM%") >= 0)
                {
                    _autoname = _autoname.Replace("%CAM%", _clip.Camera.Value.ToString());
                }

                if (_sRule.IndexOf("%CAMLBL") >= 0)
                {
                    // Source name through ToString on its value; the result matches the %CAMLBL of
                    // GrabAutoname.
                    _autoname = _autoname.Replace("%CAMLBL", ((SourceItem)_sourceitem).Name.Value.ToString());
                }

                if (_sRule.Contains("%NAME"))
                {
                    _autoname = _autoname.Replace("%NAME", _clip.IPClipName.Value);
                }
                // Keywords read by position from the clip, as in GrabAutoname.
                if (_sRule.Contains("%K1")) { _autoname = _autoname.Replace("%K1", _clip.Keywords[0].Value); }
                if (_sRule.Contains("%K2")) { _autoname = _autoname.Replace("%K2", _clip.Keywords[1].Value); }
                if (_sRule.Contains("%K3")) { _autoname = _autoname.Replace("%K3", _clip.Keywords[2].Value); }
                if (_sRule.Contains("%K4")) { _autoname = _autoname.Replace("%K4", _clip.Keywords[3].Value); }
                if (_sRule.Contains("%K5")) { _autoname = _autoname.Replace("%K5", _clip.Keywords[4].Value); }
                // %TCIN% with its trailing % is not contained in %TCINDATE, so the two tokens are
                // independent; the same holds for %TCOUT% and %TCOUTDATE.
                if (_sRule.Contains("%TCIN%"))
                {
                    _autoname = _autoname.Replace("%TCIN%", _clip.TCIn.Value.ToString());
                }
                if (_sRule.Contains("%TCINDATE"))
                {
                    DateTime d;
                    d = _clip.TCIn.Value.ToDateTime();
                    // Year, month, day order as in the other DATE tokens.
                    _autoname = _autoname.Replace("%TCINDATE", string.Format("{2:00}{1:00}{0:00}", d.Day, d.Month, d.Year));
                }
                if (_sRule.Contains("%TCOUT%"))
                {
                    _autoname = _autoname.Replace("%TCOUT%", _clip.TCOut.Value.ToString());
                }
                if (_sRule.Contains("%TCOUTDATE"))
                {
                    DateTime d;
                    d = _clip.TCOut.Value.ToDateTime();
                    _autoname = _autoname.Replace("%TCOUTDATE", string.Format("{2:00}{1:00}{0:00}", d.Day , d.Month , d.Year));
                }

                if (_sRule.Contains("%IDMAT"))
                {
                    _autoname = _autoname.Replace("%IDMAT", _clip.ClipMaterialID.Value);
                }

                if (_sRule.Contains("%UMID"))
                {
                    _autoname = _autoname.Replace("%UMID", (string)_clip.ClipLouthID);
                }

                // Trim runs only when VarID has a value; otherwise the token stays in the name.
                if (_sRule.Contains("%VarID") && _clip.VarID.Value != null)
                {
                    _autoname = _autoname.Replace("%VarID", _clip.VarID.Value.Trim());
                }

                // The %B tokens use the moment of naming; read once so all four agree.
                DateTime gdate = DateTime.Now;
                if (_sRule.Contains("%BDATE"))
                {
                    _autoname = _autoname.Replace("%BDATE", string.Format("{0:00}{1:00}{2:00}", gdate.Year, gdate.Month, gdate.Day)); // yyyymmdd
                }
                if (_sRule.Contains("%BYEAR"))
                {
                    _autoname = _autoname.Replace("%BYEAR", gdate.Year.ToString());
                }
                if (_sRule.Contains("%BMONTH"))
                {
                    _autoname = _autoname.Replace("%BMONTH", gdate.Month.ToString());
                }
                if (_sRule.Contains("%BDAY"))
                {
                    _autoname = _autoname.Replace("%BDAY", gdate.Day.ToString());
                }

                // In file names the %C tokens come from TCInTOD, the in-point as time of day,
                // rather than from the clock.
                if (_sRule.Contains("%CDATE"))
                {
                    DateTime d;
                    d = _clip.TCInTOD.Value.ToDateTime();
                    _autoname = _autoname.Replace("%CDATE", string.Format("{2:00}{1:00}{0:00}", d.Day, d.Month, d.Year));
                }
                if (_sRule.Contains("%CYEAR"))
                {
                    _autoname = _autoname.Replace("%CYEAR", _clip.TCInTOD.Value.ToDateTime().Year.ToString());
                }
                if (_sRule.Contains("%CMONTH"))
                {
                    _autoname = _autoname.Replace("%CMONTH", _clip.TCInTOD.Value.ToDateTime().Month.ToString());
                }
                if (_sRule.Contains("%CDAY"))
                {
                    _autoname = _autoname.Replace("%CDAY", _clip.TCInTOD.Value.ToDateTime().Day.ToString());
                }
                if (_sRule.Contains("%RATING"))
                {
                    _autoname = _autoname.Replace("%RATING", _clip.InterestLevel.Value.ToString());
                }
                if (_sRule.Contains("%XTIP"))
                {
                    _autoname = _autoname.Replace("%XTIP", GetXTIPFromLsmSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum));
                }

                // Backslashes become underscores as the final step, as in the grab builders.
                _autoname = _autoname.Replace("\\", "_");

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _autoname;

        }

        /// <summary>
        /// Builds a clip name or clip-name prefix. A non-empty _startString replaces the stored
        /// rule as the text to fill in, but the token tests still look at the stored rule, so a
        /// token is expanded only if the rule also holds it. E.g. rule A_%CAM% with start string
        /// B_%CAM% and camera 2 gives B_2.
        /// </summary>
        private string ClipAutoname(IpdDataObject.Clip _clip, IpdDataObject.SourceCtrlSourceItem _sourceitem, CSettingInfo.SettingsID _AutonameType, string _startString)
        {
            string _autoname = string.Empty;
            // Holds this call's counter text; it starts empty, so the counter is fetched at most
            // once per call.
            string _counterstring = string.Empty;
            try
            {
                CAVSP.CAVSP cavsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 4 });
                string _sRule = string.Empty;


                CUserManager.UserManager.GetUserSetting(_AutonameType, ref _sRule);


                if (_startString != "") { _autoname = _startString; }
                else { _autoname = _sRule; }

                // GetCounterSetting both reads and advances the stored counter, so it runs only
                // when the rule asks for %COUNTER; naming with a rule lacking it leaves the
                // counter alone. The inserted value is the counter as read, before the increment.
                if (_sRule.Contains("%COUNTER"))
                {
                    if (_counterstring == string.Empty) { _counterstring = GetCounterSetting(); }
                    _autoname = _autoname.Replace("%COUNTER", _counterstring);
                }

                if (_sRule.Contains("%XTNAME"))
                {
                    _autoname = _autoname.Replace("%XTNAME", GetStorageNameFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));

                }
                if (_sRule.Contains("%XTNB"))
                {
                     uint uiNumber = cavsp.GetNumUserFromSerialNumber((int)((SourceItem)_sourceitem).LsmSerialNum.Value);
                    if (uiNumber != 0)
                    {
                        _autoname = _autoname.Replace("%XTNB", uiNumber.ToString());
                    }
                    else
                    {
                        _autoname = _autoname.Replace("%XTNB", GetNumUserFromSerialNum((int)((SourceItem)_sourceitem).LsmSerialNum.Value));
                    }

                }


                // Contains is used here for %CAM% and %CAMLBL; the trailing % keeps them apart as
                // in the other builders.
                if (_sRule.Contains("%CAM%"))
                {
                    _autoname = _autoname.Replace("%CAM%", _clip.Camera.Value.ToString());
                }

                if (_sRule.Contains("%CAMLBL"))
                {
                    // Source name read by an explicit string cast of Name rather than through
                    // Name.Value.
                    _autoname = _autoname.Replace("%CAMLBL", (string)((SourceItem)_sourceitem).Name);
                }

                if (_sRule.Contains("%TCIN%"))
                {
                    _autoname = _autoname.Replace("%TCIN%", _clip.TCIn.Value.ToString());
                }

                if (_sRule.Contains("%TCOUT%"))
                {
                    _autoname = _autoname.Replace("%TCOUT%", _clip.TCOut.Value.ToString());
                }

                // The default date comes from StatusPollingClient.GetSDTIDate(); a clip with a
                // time-of-day in-point overrides it, so the %C tokens follow the clip whenever it
                // has one.
                DateTime today = StatusPollingClient.GetSDTIDate().ToDateTime();
                if (!_clip.TCInTOD.IsNull)
                { 
                    today = _clip.TCInTOD.Value.ToDateTime();
                }
                if (_sRule.Contains("%CDATE"))
                {
                    // Here %CDATE is day/month/year with slashes and no padding, e.g. day 7 and
                    // month 3 give 7/3/ followed by the year, and nothing later in this builder
                    // removes the slashes.
                    _autoname = _autoname.Replace("%CDATE", (today.Day).ToString() + "/" + (today.Month).ToString() + "/" + (today.Year).ToString());
                }
                if (_sRule.Contains("%CYEAR"))
                {
                    _autoname = _autoname.Replace("%CYEAR", today.Year.ToString());
                }
                if (_sRule.Contains("%CMONTH"))
                {
                    _autoname = _autoname.Replace("%CMONTH", today.Month.ToString());
                }
                if (_sRule.Contains("%CDAY"))
                {
                    _autoname = _autoname.Replace("%CDAY", today.Day.ToString());
                }
                if (_sRule.Contains("%OWNER"))
                {
                    // Owner is the currently logged-in user, not a field of the clip.
                    _autoname = _autoname.Replace("%OWNER", CUserManager.UserManager.UserLogin);
                }



            }
            catch (Exception e)
            {
                // Logged; the name as built so far is returned.
                CLog.Log.AddException(m_LogType, e);
            }


            return _autoname;

        }

        /// <summary>
        /// Returns the user's current auto-name counter, zero-padded to the length setting, and
        /// stores the next value. E.g. stored 41 with length 4 returns 0041 and stores 42; stored
        /// 99 with length 2 returns 99 and stores 1, because an all-nines value wraps to 1. The
        /// stored counter itself is never padded.
        /// </summary>
        private string GetCounterSetting()
        {
            string _sCounterString = "";
            int _iCounter = 0;
            CIpRemoteDb.CIpRemoteDb _db = null;
            object _retVal = null;
            try
            {
                _db = new CIpRemoteDb.CIpRemoteDb("GetCounterSetting", m_LogType);

                // Parameters @1 and @2 take the user id and the setting id in order; only a string
                // value is used, so a missing row or a non-string value leaves the counter text
                // empty and the number at 0.
                if (_db.Scalar(ref _retVal, @"SELECT Value FROM UserSettings WHERE UserId=@1 And SettingId=@2", new object[] {
                    CUserManager.UserManager.UserID,(int)CSettingInfo.SettingsID.AUTONAME_COUNTER}
                ) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (_retVal != null && _retVal != DBNull.Value && _retVal is string)
                    {
                        _sCounterString = (string)_retVal;
                        // The text is kept before parsing; if it is not a number, int.Parse
                        // throws, the exception is logged, and the unpadded text is returned with
                        // no update made.
                        _iCounter = int.Parse(_retVal.ToString());
                    }
                }
                //Get Counter Length setting
                if (_db.Scalar(ref _retVal, @"SELECT Value FROM UserSettings WHERE UserId=@1 And SettingId=@2", new object[] {
                    CUserManager.UserManager.UserID,(int)CSettingInfo.SettingsID.AUTONAME_COUNTERLENGHT}
                ) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    if (_retVal != null && _retVal != DBNull.Value && _retVal is string)
                    {
                        // Pads on the left with zeros up to the configured length; a value already
                        // that long or longer is unchanged, as the loop count is then zero or
                        // negative.
                        int _iCurrentSize = _sCounterString.Length;
                        int _iTotalSize = int.Parse(_retVal.ToString());
                        for (int i = 0; i < _iTotalSize - _iCurrentSize; i++)
                        {
                            _sCounterString = "0" + _sCounterString;
                        }
                    }

                // check max value
                bool _bMax = true;
                // An empty counter string counts as all nines, so with no stored counter and no
                // length setting the stored value becomes 1; with a length of 3 the string is 000,
                // which is not all nines, and 0 increments to 1.
                foreach (char c in _sCounterString) { if (c != '9') { _bMax = false; } }
                if (_bMax) { _iCounter = 1; }
                else { _iCounter++; }

                int _line;
                //Update counter
                if (_db.Update(out _line,
                @"Update UserSettings set Value = @3 WHERE UserId=@1 And SettingId=@2"
                , new object[] { CUserManager.UserManager.UserID, (int)CSettingInfo.SettingsID.AUTONAME_COUNTER, _iCounter.ToString() }) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // A failed update is only logged; the counter text already read is still
                    // returned.
                    CLog.Log.AddError(m_LogType, "Problem with counter SQL update");
                }

            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            finally
            {
                // Destroy runs whether or not the queries succeeded, and its own exceptions are
                // logged so they cannot escape the finally block and replace the return value.
                try
                {
                    if (_db != null) { _db.Destroy(); _db = null; }
                }
                catch (Exception E)
                {
                    CLog.Log.AddException(m_LogType, E);

                }
            }
            return _sCounterString;
        }

        // Get NumUser from the source item serial number if CAVSP does not give anything
        private string GetNumUserFromSerialNum(int _SerialNumber)
        {
            // Unlike the other Storage lookups, any non-null NumUser value is accepted and turned
            // into text with ToString, then trimmed; a failed query or a missing row gives an
            // empty string.
            CIpRemoteDb.CIpRemoteDb _db = null;
            string _trackname = "";
            object _retVal = null;
            try
            {
                _db = new CIpRemoteDb.CIpRemoteDb("GetNumUserFromSerialNum", m_LogType);

                if (_db.Scalar(ref _retVal,
                   @"SELECT NumUser FROM Storage WHERE SerialNumber=@1"
               , new object[] { _SerialNumber }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
               {
                   if (_retVal != null && _retVal != DBNull.Value)
                   {
                       _trackname = _retVal.ToString();
                   }

               }
            }

            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    // The connection is released in every path, with any failure in Destroy logged
                    // rather than thrown.
                    if (_db != null) { _db.Destroy(); _db = null; }
                }
                catch (Exception E)
                {
                    CLog.Log.AddException(m_LogType, E);

                }
            }
            return _trackname.Trim();
        }

        /// <summary>
        /// Reads the IP address stored for the serial number; only a string value is accepted, it
        /// is returned without trimming, and the result is empty when nothing matches or the query
        /// fails.
        /// </summary>
        private string GetXTIPFromLsmSerialNum(int _SerialNumber)
        {
            CIpRemoteDb.CIpRemoteDb _db = null;
            string _trackname = "";
            object _retVal = null;
            try
            {
                _db = new CIpRemoteDb.CIpRemoteDb("GetXTIPFromLsmSerialNum", m_LogType);

                if (_db.Scalar(ref _retVal,
                   @"SELECT IpAddress FROM Storage WHERE SerialNumber=@1"
               , new object[] { _SerialNumber }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (_retVal != null && _retVal != DBNull.Value && _retVal is string)
                    {
                        _trackname = (string)_retVal;
                    }

                }
            }

            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    if (_db != null) { _db.Destroy(); _db = null; }
                }
                catch (Exception E)
                {
                    CLog.Log.AddException(m_LogType, E);

                }
            }
            return _trackname;
        }        
        
        /// <summary>
        /// Reads the storage Name for the serial number, accepting only a string value and trimming
        /// it; empty when the query fails or no row matches.
        /// </summary>
        private string GetStorageNameFromSerialNum(int _SerialNumber)
        {
            CIpRemoteDb.CIpRemoteDb _db = null;
            string _trackname = "";
            object _retVal = null;
            try
            {
                _db = new CIpRemoteDb.CIpRemoteDb("GetStorageNameFromSerialNum", m_LogType);

                if (_db.Scalar(ref _retVal,
                   @"SELECT Name FROM Storage WHERE SerialNumber=@1"
               , new object[] { _SerialNumber }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (_retVal != null && _retVal != DBNull.Value && _retVal is string)
                    {
                        _trackname = (string)_retVal;
                    }

                }
            }

            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    if (_db != null) { _db.Destroy(); _db = null; }
                }
                catch (Exception E)
                {
                    CLog.Log.AddException(m_LogType, E);

                }
            }
            // Trimmed so padding in the stored name does not reach the built file or clip name.
            return _trackname.Trim();
        }
        #endregion 
    }
}
