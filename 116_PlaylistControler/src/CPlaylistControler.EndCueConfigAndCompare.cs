/*
 * Gives a channel playlist controller database-backed end cue settings and helpers that merge and
 * load playlist elements. GetConfigDescription turns an eight-slot routing array into two readable
 * lines. GetEndCueConfig, IsEndCueConfigInDB and SaveEndCueConfigInDB read, count and upsert one
 * EndCueConfig row per serial number and channel; the save first calls the count method and then
 * chooses INSERT or UPDATE. ComparePlaylistElemForUpdate copies what changed between two elements
 * onto a third, moving boundaries inside the protect range and keeping them even.
 * LoadClipInfoInElemPls builds an element from an AssetItem/Asset join. Each database method opens
 * its own CIpRemoteDb, destroys it in finally, and logs exceptions instead of throwing.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using CLog = Log.CLog;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using IPClipManager;
using RenlaNix;
using Log.CLog;
using IpdDataObject;
using CIpRemoteDb;

using TorvoLinReturnCode;


namespace PlaylistControler
{
    public partial class CPlaylistControler : MonitoringManager.IMonitorable,
        PlayerControler.IChannelView
    {
        /// <summary>
        /// Method used to get a readable description of a channel configuration
        /// </summary>
        public static string GetConfigDescription(char[] _charParam)
        {
            // A null array, or one shorter than eight entries, throws inside this try; the
            // exception is logged and an empty string is returned.
            try
            {
                string ChannelA = "";
                string ChannelB = "";

                // Even slots 0, 2, 4 and 6 feed the first line, and n = i + 1 names targets 1, 3,
                // 5 and 7. For example, slot 0 holding (char)3 gives "A3 -> A1  ".
                for (int i = 0; i < 8; i += 2)
                {
                    int n = i + 1;
                    // The cast keeps only the low 8 bits of the char. A space (32) or NUL both
                    // count as unassigned and print as source 0.
                    byte j = (byte)_charParam[i];
                    if (j == ' ' || j == 0)
                    {
                        ChannelA = ChannelA + "0 -> A" + n.ToString() + "  ";
                    }
                    else
                    {
                        // The byte's numeric value is printed, not the character, so a slot
                        // holding the digit '5' prints as A53.
                        ChannelA = ChannelA + "A" + ((byte)_charParam[i]).ToString() + " -> A" + n.ToString() + "  ";
                    }
                }

                // Odd slots 1, 3, 5 and 7 go to the second line with targets A2, A4, A6 and A8.
                // Both lines use the A prefix for targets.
                for (int i = 1; i < 8; i += 2)
                {
                    int n = i + 1;
                    byte j = (byte)_charParam[i];
                    if (j == ' ' || j == 0)
                    {
                        ChannelB = ChannelB + "0 -> A" + n.ToString() + "  ";
                    }
                    else
                    {
                        ChannelB = ChannelB + "A" + ((byte)_charParam[i]).ToString() + " -> A" + n.ToString() + "  ";
                    }
                }

                // The two lines are joined by a single "\n". Each line holds four entries, and
                // each entry ends with two spaces.
                return ChannelA + "\n" + ChannelB;
            }
            catch (Exception innerException)
            {
                CLog.Log.AddException(m_LogType, innerException);
                return "";
            }
        }

        #region HCE

        /// <summary>
        /// Method use to get the end cue configuration
        /// </summary>
        public bool GetEndCueConfig(System.Int32 _lsmSerialNum, byte _channelNum, out EndCueConfig endCueConfiguration)
        {
            CIpRemoteDb.CIpRemoteDb _CIpRemoteDb = null;
            SqlDataReader _SQLDataReader = null;
            // The out value is set to all zeros before any database work. A caller therefore gets
            // a zero config when no row exists, the query fails or an exception is thrown.
            endCueConfiguration = new EndCueConfig();
            endCueConfiguration.Duration = 0;
            endCueConfiguration.GpiNum = 0;
            endCueConfiguration.GpiType = 0;
            endCueConfiguration.PulseDuration = 0;
            bool isInDb = false;
            try
            {
                _CIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetEndCueConfig", m_LogType);

                string query = "Select Duration, GpiNb, GpiType, pulseDuration from EndCueConfig where LsmSerialNum=@1 and Channel = @2";

                // The serial number and channel are passed in the same order as the @1 and @2
                // placeholders.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = _CIpRemoteDb.Select(ref _SQLDataReader, query, _lsmSerialNum, _channelNum);

                if (returnCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && _SQLDataReader != null)
                {
                    // Every matching row is read. If several match, later rows overwrite earlier
                    // values column by column, and a NULL column keeps the earlier or zero value.
                    while (_SQLDataReader.Read())
                    {
                        isInDb = true;

                        // Duration and PulseDuration are read as Int16, and GpiNum and GpiType as
                        // byte. A column whose SQL type does not match its getter throws, and the
                        // catch below logs it; isInDb may already be true by then.
                        if (!_SQLDataReader.IsDBNull(0))
                            endCueConfiguration.Duration = _SQLDataReader.GetInt16(0);
                        if (!_SQLDataReader.IsDBNull(1))
                            endCueConfiguration.GpiNum = _SQLDataReader.GetByte(1);
                        if (!_SQLDataReader.IsDBNull(2))
                            endCueConfiguration.GpiType = _SQLDataReader.GetByte(2);
                        if (!_SQLDataReader.IsDBNull(3))
                            endCueConfiguration.PulseDuration = _SQLDataReader.GetInt16(3);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing or destroying is only
                // logged and never escapes the method.
                try
                {
                    if (_SQLDataReader != null)
                    {
                        _SQLDataReader.Close();
                        _SQLDataReader = null;
                    }
                    if (_CIpRemoteDb != null)
                    {
                        _CIpRemoteDb.Destroy();
                        _CIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            // True means at least one row was read, even if a later column read threw.
            return isInDb;
        }

        /// <summary>
        /// Save an end cue config in the DataBase
        /// </summary>
        public bool SaveEndCueConfigInDB(System.Int32 _lsmSerialNum, byte _channelNum, EndCueConfig _config)
        {
            bool InsertValidated = false;
            CIpRemoteDb.CIpRemoteDb _CIpRemoteDb = null;
            SqlDataReader _SQLDataReader = null;
            int _nNumLine = 0;

            try
            {
                _CIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("SaveEndCueConfigInDB", m_LogType);

                // This check opens a second CIpRemoteDb while this one is open. IsEndCueConfigInDB
                // answers true when its count fails, so a failed check sends the save down the
                // UPDATE path.
                if (!IsEndCueConfigInDB(_lsmSerialNum, _channelNum))
                {
                    String query;
                    query = "INSERT INTO EndCueConfig (LsmSerialNum, Channel, Duration, GpiNb, GpiType, pulseDuration)";
                    query += "VALUES (@1,@2,@3,@4,@5,@6)";

                    // The arguments follow the column list: serial, channel, Duration, GpiNum,
                    // GpiType, PulseDuration for @1 to @6.
                    if (_CIpRemoteDb.Insert(out _nNumLine, query, _lsmSerialNum, _channelNum, _config.Duration, _config.GpiNum, _config.GpiType, _config.PulseDuration) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        InsertValidated = true;
                    }
                }
                else
                {
                    // In the UPDATE the config values take @1 to @4 and the keys come last as @5
                    // and @6, so the argument order differs from the INSERT.
                    String query = "UPDATE EndCueConfig SET Duration = @1, GpiNb = @2, GpiType = @3, pulseDuration = @4 where LsmSerialNum = @5 and Channel = @6";

                    // Success depends only on the return code. The affected-row count in _nNumLine
                    // is not consulted.
                    if (_CIpRemoteDb.Update(out _nNumLine, query, _config.Duration, _config.GpiNum, _config.GpiType, _config.PulseDuration, _lsmSerialNum, _channelNum) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        InsertValidated = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (_SQLDataReader != null)
                    {
                        _SQLDataReader.Close();
                        _SQLDataReader = null;
                    }
                    if (_CIpRemoteDb != null)
                    {
                        _CIpRemoteDb.Destroy();
                        _CIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return InsertValidated;
        }

        /// <summary>
        /// check if an End cue configuration is present for this lsmserialnumber and this channel
        /// </summary>
        public bool IsEndCueConfigInDB(System.Int32 _lsmSerialNum, byte _channelNum)
        {
            // Starts as true and becomes false only when the count query succeeds and returns null
            // or an int 0. A failed connection, a bad return code or an exception all leave it
            // true.
            bool exists = true;
            object _objectResult = null;
            CIpRemoteDb.CIpRemoteDb _CIpRemoteDb = null;
            SqlDataReader _SQLDataReader = null;

            try
            {
                _CIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("IsEndCueConfigInDB", m_LogType);

                String query = "Select count(*) from EndCueConfig where LsmSerialNum = @1 and Channel = @2";

                if (_CIpRemoteDb.Scalar(ref _objectResult, query, _lsmSerialNum, _channelNum) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // A count of 0 gives false and a count of 2 gives true. A null scalar also
                    // counts as absent.
                    if (_objectResult == null || (_objectResult is int && (int)_objectResult == 0))
                    {
                        exists = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (_SQLDataReader != null)
                    {
                        _SQLDataReader.Close();
                        _SQLDataReader = null;
                    }
                    if (_CIpRemoteDb != null)
                    {
                        _CIpRemoteDb.Destroy();
                        _CIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return exists;
        }
        #endregion

        #region IPP

        /// <summary>
        /// Passes false for _forceCheckBorneOut, so the out boundary is recomputed only when
        /// VideoBorneOut actually changed.
        /// </summary>
        public static void ComparePlaylistElemForUpdate(PlaylistCtrlPlaylistElem newElemUpdated, PlaylistCtrlPlaylistElem oldElem, PlaylistCtrlPlaylistElem elemToFill, bool _CompareBorneOnly, bool _DoNotCompareBorne, bool _fromMarkInOperation)
        {
            ComparePlaylistElemForUpdate(newElemUpdated, oldElem, elemToFill, _CompareBorneOnly, _DoNotCompareBorne, _fromMarkInOperation, false);
        }

        /// <summary>
        /// Edits elemToFill in place. _DoNotCompareBorne skips all boundary work, and
        /// _CompareBorneOnly skips the speed, effect, transition and start fields.
        /// </summary>
        public static void ComparePlaylistElemForUpdate(PlaylistCtrlPlaylistElem newElemUpdated, PlaylistCtrlPlaylistElem oldElem, PlaylistCtrlPlaylistElem elemToFill, bool _CompareBorneOnly, bool _DoNotCompareBorne, bool _fromMarkInOperation, bool _forceCheckBorneOut)
        {
            // Set when the in-side black-clip branch has already absorbed the audio length change.
            // The out-side black-clip branch then skips it so the change is not applied twice.
            bool hasToResizeVideoInOut = false;
            int difference = 0;
            try
            {
                if (!_DoNotCompareBorne)
                {
                    #region Borne Value check

                    #region Borne In check
                    // Each field is copied only when new and old differ, so a value elemToFill
                    // already holds survives when the update left that field unchanged.
                    if (newElemUpdated.TypeBorneIn.Value != oldElem.TypeBorneIn.Value)
                        elemToFill.TypeBorneIn.Value = newElemUpdated.TypeBorneIn.Value;

                    if (newElemUpdated.TypeBorneOut.Value != oldElem.TypeBorneOut.Value)
                        elemToFill.TypeBorneOut.Value = newElemUpdated.TypeBorneOut.Value;

                    if (newElemUpdated.VideoBorneIn.Value != oldElem.VideoBorneIn.Value)
                    {
                        difference = 0;

                        // Case where the target is still a black clip but the update is a real
                        // clip: its boundaries are replaced. A mark-in keeps the absolute in/out.
                        // Otherwise the range is rebased to start at 0, so new in 100 and out 500
                        // become in 0 and out 400, with audio matching.
                        if (elemToFill.IsBlackClip.Value && !newElemUpdated.IsBlackClip.Value)
                        {
                            if (_fromMarkInOperation)
                            {
                                elemToFill.VideoBorneIn.Value = newElemUpdated.VideoBorneIn.Value;
                                elemToFill.VideoBorneOut.Value = newElemUpdated.VideoBorneOut.Value;
                                elemToFill.AudioBorneIn.Value = elemToFill.VideoBorneIn.Value;
                                elemToFill.AudioBorneOut.Value = elemToFill.VideoBorneOut.Value;
                            }
                            else
                            {
                                elemToFill.VideoBorneIn.Value = 0;
                                elemToFill.VideoBorneOut.Value = newElemUpdated.VideoBorneOut.Value - newElemUpdated.VideoBorneIn.Value;
                                elemToFill.AudioBorneIn.Value = elemToFill.VideoBorneIn.Value;
                                elemToFill.AudioBorneOut.Value = elemToFill.VideoBorneOut.Value;
                            }
                        }
                        else
                            if (newElemUpdated.IsBlackClip)
                            {
                                hasToResizeVideoInOut = true;
                                // The difference is the change in audio length. Old audio 0..200
                                // and new 0..260 give 60, so VideoBorneIn moves 60 earlier. A
                                // shrink gives a negative value, which under default unchecked
                                // uint wraparound moves In later by the same amount.
                                difference = (int)(newElemUpdated.AudioBorneOut.Value - newElemUpdated.AudioBorneIn.Value - (oldElem.AudioBorneOut.Value - oldElem.AudioBorneIn.Value));
                                elemToFill.VideoBorneIn.Value -= (uint)difference;
                                // Odd frame values are rounded down to even, so 61 becomes 60.
                                // ProtectIn then follows the new In.
                                if (elemToFill.VideoBorneIn.Value % 2 != 0)
                                    elemToFill.VideoBorneIn.Value -= 1;
                                //for the black clip we need to reset the ProtectIn otherwise
                                //we can't register 2 black clips with differents value
                                elemToFill.ProtectIn.Value = elemToFill.VideoBorneIn.Value;
                            }
                            else
                            {
                                // The difference is the old distance of In above ProtectIn minus
                                // the new distance. Old In 150 and new In 180, both with ProtectIn
                                // 100, give 50 - 80 = -30, so In moves 30 later.
                                difference = (int)(oldElem.VideoBorneIn.Value - oldElem.ProtectIn.Value - (newElemUpdated.VideoBorneIn.Value - newElemUpdated.ProtectIn.Value));

                                // Once In has moved, IN_PROTECT no longer describes it, so the
                                // type becomes IN_POST.
                                if (elemToFill.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.IN_PROTECT)
                                    elemToFill.TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.IN_POST;

                                // This arithmetic mixes uint and int, so it runs in long and
                                // cannot wrap. If In would fall before ProtectIn, In is clamped
                                // there and Out moves later by the overshoot, capped at
                                // ProtectOut. For example, In 120, ProtectIn 100 and difference 50
                                // give a target of 70, an overshoot of 30, and Out += 30.
                                if (elemToFill.VideoBorneIn.Value - difference < elemToFill.ProtectIn.Value)
                                {
                                    if (elemToFill.VideoBorneOut.Value + (elemToFill.ProtectIn.Value - (elemToFill.VideoBorneIn.Value - difference)) > elemToFill.ProtectOut.Value)
                                        elemToFill.VideoBorneOut.Value = elemToFill.ProtectOut.Value;
                                    else
                                        elemToFill.VideoBorneOut.Value += (uint)(elemToFill.ProtectIn.Value - (elemToFill.VideoBorneIn.Value - difference));

                                    elemToFill.VideoBorneIn.Value = elemToFill.ProtectIn.Value;
                                }
                                else
                                {
                                    elemToFill.VideoBorneIn.Value -= (uint)difference;
                                }

                            }

                        // Every in-side branch ends with In forced even and audio In following
                        // video In.
                        if (elemToFill.VideoBorneIn.Value % 2 != 0)
                            elemToFill.VideoBorneIn.Value -= 1;

                        elemToFill.AudioBorneIn.Value = elemToFill.VideoBorneIn.Value;
                    }
                    #endregion

                    #region Borne Out Check
                    // The out side runs when the caller forces it or the video out point changed.
                    // It uses the In already adjusted above.
                    if (_forceCheckBorneOut || newElemUpdated.VideoBorneOut.Value != oldElem.VideoBorneOut.Value)
                    {
                        difference = 0;

                        // Black-to-real on the out side: with In at 0, the range is rebased as on
                        // the in side. Otherwise Out = In + new length, so In 40 with a new range
                        // of 100..500 gives Out 440.
                        if (elemToFill.IsBlackClip.Value && !newElemUpdated.IsBlackClip.Value)
                        {
                            if (elemToFill.VideoBorneIn.Value == 0)
                            {
                                elemToFill.VideoBorneIn.Value = 0;
                                elemToFill.VideoBorneOut.Value = newElemUpdated.VideoBorneOut.Value - newElemUpdated.VideoBorneIn.Value;
                                elemToFill.AudioBorneIn.Value = elemToFill.VideoBorneIn.Value;
                                elemToFill.AudioBorneOut.Value = elemToFill.VideoBorneOut.Value;
                            }
                            else
                            {
                                elemToFill.VideoBorneOut.Value = elemToFill.VideoBorneIn.Value + (newElemUpdated.VideoBorneOut.Value - newElemUpdated.VideoBorneIn.Value);
                                elemToFill.AudioBorneOut.Value = elemToFill.VideoBorneOut.Value;
                            }
                        }
                        else
                            if (newElemUpdated.IsBlackClip)
                            {
                                // When the in side already moved In by the length change, Out is
                                // left alone. This keeps a grown black clip from being stretched
                                // at both ends.
                                if (!hasToResizeVideoInOut)
                                {
                                    // The same audio length change is added at the tail instead.
                                    // Out then becomes the new ProtectOut, like ProtectIn on the
                                    // in side.
                                    difference = (int)(newElemUpdated.AudioBorneOut.Value - newElemUpdated.AudioBorneIn.Value - (oldElem.AudioBorneOut.Value - oldElem.AudioBorneIn.Value));
                                    elemToFill.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.OUT_POST;
                                    elemToFill.VideoBorneOut.Value += (uint)difference;
                                    if (elemToFill.VideoBorneOut.Value % 2 != 0)
                                        elemToFill.VideoBorneOut.Value -= 1;
                                    //for the black clip we need to reset the ProtectOut otherwise
                                    //we can't register 2 black clips with differents value
                                    elemToFill.ProtectOut.Value = elemToFill.VideoBorneOut.Value;
                                }
                            }
                            else
                            {
                                // The difference is the old gap from Out to ProtectOut minus the
                                // new gap. Old Out 400 and new Out 450, both with ProtectOut 500,
                                // give 100 - 50 = 50, so Out moves to 450.
                                difference = (int)(oldElem.ProtectOut.Value - oldElem.VideoBorneOut.Value - (newElemUpdated.ProtectOut.Value - newElemUpdated.VideoBorneOut.Value));
                                elemToFill.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.OUT_POST;

                                // If Out would pass ProtectOut, Out is clamped there and In moves
                                // earlier by the overshoot, but no earlier than ProtectIn. For
                                // example, Out 480, ProtectOut 500 and difference 50 give an
                                // overshoot of 30, so In -= 30.
                                if (elemToFill.VideoBorneOut.Value + difference > elemToFill.ProtectOut.Value)
                                {
                                    if (elemToFill.VideoBorneIn.Value - (elemToFill.VideoBorneOut.Value + difference - elemToFill.ProtectOut.Value) < elemToFill.ProtectIn.Value)
                                        elemToFill.VideoBorneIn.Value = elemToFill.ProtectIn.Value;
                                    else
                                        elemToFill.VideoBorneIn.Value -= (uint)(elemToFill.VideoBorneOut.Value + difference - elemToFill.ProtectOut.Value);

                                    elemToFill.VideoBorneOut.Value = elemToFill.ProtectOut.Value;
                                }
                                else
                                    elemToFill.VideoBorneOut.Value += (uint)difference;

                            }

                        // Out is forced even and audio out follows video out, matching the in-side
                        // rule.
                        if (elemToFill.VideoBorneOut.Value % 2 != 0)
                            elemToFill.VideoBorneOut.Value -= 1;

                        elemToFill.AudioBorneOut.Value = elemToFill.VideoBorneOut.Value;

                    }
                    #endregion

                    #endregion
                }

                // These non-boundary fields are merged one by one with the same changed-only rule
                // as the boundary types.
                if (!_CompareBorneOnly)
                {
                    if (newElemUpdated.SpeedN.Value != oldElem.SpeedN.Value)
                        elemToFill.SpeedN.Value = newElemUpdated.SpeedN.Value;

                    if (newElemUpdated.SpeedD.Value != oldElem.SpeedD.Value)
                        elemToFill.SpeedD.Value = newElemUpdated.SpeedD.Value;

                    if (newElemUpdated.VideoEffectType.Value != oldElem.VideoEffectType.Value)
                        elemToFill.VideoEffectType.Value = newElemUpdated.VideoEffectType.Value;

                    if (newElemUpdated.VideoEffectDuration.Value != oldElem.VideoEffectDuration.Value)
                        elemToFill.VideoEffectDuration.Value = newElemUpdated.VideoEffectDuration.Value;

                    if (newElemUpdated.AudioEffectType.Value != oldElem.AudioEffectType.Value)
                        elemToFill.AudioEffectType.Value = newElemUpdated.AudioEffectType.Value;

                    if (newElemUpdated.AudioEffectDuration.Value != oldElem.AudioEffectDuration.Value)
                        elemToFill.AudioEffectDuration.Value = newElemUpdated.AudioEffectDuration.Value;

                    if (newElemUpdated.StillMode.Value != oldElem.StillMode.Value)
                        elemToFill.StillMode.Value = newElemUpdated.StillMode.Value;

                    if (newElemUpdated.TransitionTimer.Value != oldElem.TransitionTimer.Value)
                        elemToFill.TransitionTimer.Value = newElemUpdated.TransitionTimer.Value;

                    if (newElemUpdated.TrainDelayDuration.Value != oldElem.TrainDelayDuration.Value)
                        elemToFill.TrainDelayDuration.Value = newElemUpdated.TrainDelayDuration.Value;

                    if (newElemUpdated.TrainDelay.Value != oldElem.TrainDelay.Value)
                        elemToFill.TrainDelay.Value = newElemUpdated.TrainDelay.Value;

                    if (newElemUpdated.StartModeGPI.Value != oldElem.StartModeGPI.Value)
                        elemToFill.StartModeGPI.Value = newElemUpdated.StartModeGPI.Value;

                    if (newElemUpdated.StartModeTime.Value != oldElem.StartModeTime.Value)
                        elemToFill.StartModeTime.Value = newElemUpdated.StartModeTime.Value;

                    if (newElemUpdated.StartMode.Value != oldElem.StartMode.Value)
                        elemToFill.StartMode.Value = newElemUpdated.StartMode.Value;
                }

            }
            catch (Exception ex)
            {
                // An exception is only logged, so elemToFill may be left with some fields updated
                // and others not.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Treats the load as coming from IP, so the asset Guid is read into the identifiant.
        /// </summary>
        public static PlaylistCtrlPlaylistElem LoadClipInfoInElemPls(Int32 _clipID, PlaylistItem _pl)
        {
            return (LoadClipInfoInElemPls(_clipID, true, _pl));
        }

        public static PlaylistCtrlPlaylistElem LoadClipInfoInElemPls(Int32 _clipID, bool _OperationComeFromIP, PlaylistItem _pl)
        {
            CIpRemoteDb.CIpRemoteDb _CIpRemoteDb = null;
            SqlDataReader _nSQLResult = null;
            // The element is created first and always returned. An id of 0 or less, no connection,
            // no matching row or a failure all give this default element.
            PlaylistCtrlPlaylistElem _elemPls = new PlaylistCtrlPlaylistElem();
            try
            {
                _CIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadClipInfoInElemPls", m_LogType);
                // Ids of 0 or less skip the query entirely and log nothing.
                if (_clipID > 0)
                {
                    String _nRemote_request;
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result;
                    _nRemote_request = "";
                    // The clip id is concatenated into the SQL text rather than bound. Only online
                    // AssetItem rows with that id, joined to their Asset, are selected.
                    _nRemote_request = "select distinct BorneIn,BorneOut,TCIn,TCOut,ClipLouthID, Asset.Name,ProtectIn, ProtectOut,";
                    _nRemote_request += " Asset.Guid, AssetItem.VarID,AssetItem.Type, AssetItem.VideoFormat,AssetItem.Mode ";
                    _nRemote_request += " from AssetItem,Asset ";
                    _nRemote_request += " where AssetItem.Online=" + (1).ToString();
                    _nRemote_request += " and (AssetItem.ID=" + _clipID.ToString() + ")";
                    _nRemote_request += " and (AssetItem.AssetID=Asset.ID)";

                    // When the connection status is not CONNECTED, nothing is queried or logged
                    // and the empty element is returned.
                    if (_CIpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        _result = _CIpRemoteDb.Select(ref _nSQLResult, _nRemote_request);
                        if (_result == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Only the first row is used.
                            if (_nSQLResult.Read())
                            {
                                // Both boundary types are POST. A NULL BorneIn or BorneOut becomes
                                // 0, and audio copies video.
                                _elemPls.TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.IN_POST;
                                uint borneIn = 0;
                                if (!_nSQLResult.IsDBNull(0))
                                    borneIn = (uint)_nSQLResult.GetInt32(0);
                                _elemPls.VideoBorneIn.Value = borneIn;
                                _elemPls.AudioBorneIn.Value = borneIn;

                                _elemPls.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.OUT_POST;
                                uint borneOut = 0;
                                if (!_nSQLResult.IsDBNull(1))
                                    borneOut = (uint)_nSQLResult.GetInt32(1);
                                _elemPls.VideoBorneOut.Value = borneOut;
                                _elemPls.AudioBorneOut.Value = borneOut;

                                // TCIn and TCOut are stored as Int64 and decoded by
                                // TimeCode.FromDB. A NULL leaves a default TimeCode, and both end
                                // up as INVirtual and OUTVirtual below.
                                TimeCode _timecodeIN = new TimeCode();
                                if (!_nSQLResult.IsDBNull(2))
                                    _timecodeIN.FromDB((ulong)_nSQLResult.GetInt64(2));

                                TimeCode _timecodeOut = new TimeCode();
                                if (!_nSQLResult.IsDBNull(3))
                                    _timecodeOut.FromDB((ulong)_nSQLResult.GetInt64(3));


                                if (!_nSQLResult.IsDBNull(4))
                                    _elemPls.ClipLouthID.Value = _nSQLResult.GetString(4);

                                _elemPls.AssetItemID.Value = _clipID;
                                // Name is read without a NULL check. A NULL throws, and the catch
                                // logs it and returns a partly filled element.
                                _elemPls.ClipName.Value = _nSQLResult.GetString(5);

                                // A missing protect value falls back to the matching boundary, so
                                // the protect range is never narrower than a clip whose protect
                                // columns are NULL.
                                if (!_nSQLResult.IsDBNull(6))
                                    _elemPls.ProtectIn.Value = (uint)_nSQLResult.GetInt32(6);
                                else
                                    _elemPls.ProtectIn.Value = borneIn;

                                if (!_nSQLResult.IsDBNull(7))
                                    _elemPls.ProtectOut.Value = (uint)_nSQLResult.GetInt32(7);
                                else
                                    _elemPls.ProtectOut.Value = borneOut;

                                IdentifiantPlaylistElem _identifiant = new IdentifiantPlaylistElem();
                                // The Guid is read only for IP operations, and without a NULL
                                // check.
                                if (_OperationComeFromIP)
                                    _identifiant.AssetGuid.Value = _nSQLResult.GetGuid(8);
                                if (!_nSQLResult.IsDBNull(9))
                                {
                                    _identifiant.VarID.Value = _nSQLResult.GetString(9);
                                    _elemPls.VarID.Value = _nSQLResult.GetString(9);
                                }
                                if (!_nSQLResult.IsDBNull(4))
                                    _identifiant.ClipLouthID.Value = _nSQLResult.GetString(4);

                                _elemPls.IdentifiantPlaylistElems.Add(_identifiant);

                                _elemPls.AssetItemID.Value = _clipID;
                                // Type (column 10) and Mode (column 12) are read as bytes. If
                                // either marks the clip as virtual, ClipLouthID is overwritten
                                // with the shared virtual id, whatever column 4 held.
                                if (_nSQLResult.GetByte(10) == (byte)RenlaNix.CIPRemoteConstants.EnumClipType.VIRTUAL_ELEMENT || _nSQLResult.GetByte(12) == (byte)RenlaNix.CIPRemoteConstants.EnumClipMode.VIRTUAL)
                                    _elemPls.ClipLouthID.Value = RenlaNix.CUtilities.s_VirtualClipLouthID;

                                // Every loaded element is set to VIRTUAL boundaries mode, with the
                                // timecodes and clip name copied into the virtual fields.
                                _elemPls.BoundariesMode.Value = CIPRemoteConstants.BoundariesMode.VIRTUAL;

                                _elemPls.INVirtual.Value = _timecodeIN;
                                _elemPls.OUTVirtual.Value = _timecodeOut;
                                _elemPls.NameVirtual.Value = _elemPls.ClipName.Value;
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Cannot load the Clip - No clip found with IPClipID=" + _clipID.ToString());
                            }

                            // The reader is closed and nulled on the success path, so the finally
                            // block finds nothing left to close.
                            _nSQLResult.Close();
                            _nSQLResult = null;

                        }
                        else
                        {
                            // On a failed select the reader is closed if one came back. The error
                            // is then logged together with the full query text and the return
                            // code.
                            if (_nSQLResult != null)
                            {
                                CLog.Log.AddError(m_LogType, "LoadClipInfoInElemPls - _DataReader still opened!!");
                                _nSQLResult.Close();
                            }
                            CLog.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Error in aIpRemoteDb.FreeSelect(" + _nRemote_request + ") -Error : " + _result.ToString());
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (_nSQLResult != null)
                    {
                        _nSQLResult.Close();
                        _nSQLResult = null;
                    }

                    if (_CIpRemoteDb != null)
                    {
                        _CIpRemoteDb.Destroy();
                        _CIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            // The element is returned whether or not the load succeeded. Callers can tell a hit by
            // fields such as ClipName being filled.
            return _elemPls;
        }

        #endregion
    }
}
