/*
 * Reads per-user settings and keyboard shortcuts from m_UserSetting and m_UserShortCut, and reacts
 * to change notifications for the user's default playlist and default bin. Each GetUserSetting
 * overload fetches one Settings.Setting by ID through GetUserSettingNoDB, asks it through
 * GetSetting which kind of value it holds, and writes the caller's ref argument only when the
 * lookup and that type test succeed, so the value passed in is what the caller keeps otherwise.
 * The event handlers unpack RenlaNix.CEventData, compare IDs carried in objParameters with the
 * remembered m_OldDefaultPlayListID or m_OldDefaultBinID, reload through m_CurrentUser and
 * m_IpRemoteDb, and pass the result to c or b. A connection-status handler recomputes m_HiLoMode
 * from a grouped SQL query, and CreateNewUser merges loaded profiles into a new CUser and saves
 * it. Every method catches its exceptions and logs them under m_LogType instead of rethrowing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using RenlaNix;
using TorvoLinReturnCode;
using IpdDataObject;



namespace UserManager
{
    public partial class CUserManager
	{
		#region Methods

        #region public

        // SWDEV-23962 (Also see rev#333216) PFR Item New Features 1 - Set the default values per pl from pl setting default
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, byte _lsm_video, ref PlayListSettings.CSettings setting)
        {
            // All work is inside one try block. Any failure stops the method at that point and is
            // only logged, including an invalid unboxing cast or the ApplicationException thrown
            // for an unmatched enum value. Fields of setting assigned before the failure keep
            // their new values, and those after it keep the caller's values.
            try
            {
                // When no user settings are loaded, or when no item exists for id, the method
                // returns without touching setting.
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        // objectOUT is passed by ref to every GetSetting call below and reused.
                        // Each cast follows directly on a GetSetting call that returned true, so a
                        // value left by an earlier test is never read under the wrong type.
                        object objectOUT = new object();

                        //Insert Mode
                        if (item.GetSetting(Settings.Setting.SettingType.PlayListInsertMode, ref objectOUT))
                        {
                            // Unboxing to the enum succeeds only if objectOUT holds that enum or
                            // its underlying integral type. Otherwise InvalidCastException goes to
                            // the outer catch.
                            Settings.CSettingList.PlayListInsertMode _iPlayListInsertMode = (Settings.CSettingList.PlayListInsertMode)objectOUT;

                            // Only After maps to AfterElm. Every other stored value, including one
                            // outside the enum's declared members, maps to BeforeElm.
                            if (_iPlayListInsertMode == Settings.CSettingList.PlayListInsertMode.After)
                            {
                                // Convert.ToByte takes the enum's numeric value and throws
                                // OverflowException if it lies outside 0 to 255. The same holds
                                // for every Convert.ToByte on an enum in this file.
                                setting.InsertMode = Convert.ToByte(CIPRemoteConstants.PlaylistInsertMode.AfterElm);
                            }
                            else
                            {
                                setting.InsertMode = Convert.ToByte(CIPRemoteConstants.PlaylistInsertMode.BeforeElm);
                            }
                        }

                        //Remaining Time
                        if (item.GetSetting(Settings.Setting.SettingType.PlayListRemainingTime, ref objectOUT))
                        {
                            // The insert-mode test above stands alone. From here on, the
                            // remaining-time test, the action-on-stop test and the nested
                            // transport, video, audio and start-mode tests form one else-if chain,
                            // so at most one of these fields is set per call.
                            Settings.CSettingList.PlayListRemainingTime _iPlayListRemainingTime = (Settings.CSettingList.PlayListRemainingTime)objectOUT;
                            // TillJump is the only value mapped to TillJump. Any other value
                            // yields TillEnd.
                            if (_iPlayListRemainingTime == Settings.CSettingList.PlayListRemainingTime.TillJump)
                            {
                                setting.RemainingTime = Convert.ToByte(CIPRemoteConstants.PlayListRemainingTime.TillJump);
                            }
                            else
                            {
                                setting.RemainingTime = Convert.ToByte(CIPRemoteConstants.PlayListRemainingTime.TillEnd);
                            }
                        }
                            // Action taken on stop
                        else if (item.GetSetting(Settings.Setting.SettingType.PlayListActionTakenOnStop, ref objectOUT))
                        {
                            // Reached only when the item did not report PlayListRemainingTime.
                            Settings.CSettingList.PlayListActionTakenOnStop _iPlayListActionTakenOnStop = (Settings.CSettingList.PlayListActionTakenOnStop)objectOUT;

                            // Command maps to JumpToCommand, and all other values map to
                            // StopPlaying.
                            if (_iPlayListActionTakenOnStop == Settings.CSettingList.PlayListActionTakenOnStop.Command)
                            {
                                setting.StopMode = Convert.ToByte(CIPRemoteConstants.PlaylistStopMode.JumpToCommand);
                            }
                            else
                            {
                                setting.StopMode = Convert.ToByte(CIPRemoteConstants.PlaylistStopMode.StopPlaying);
                            }
                        }
                        else
                        {
                            // Default Transport 
                            if (item.GetSetting(Settings.Setting.SettingType.PlayListDefTransport, ref objectOUT))
                            {

                                // Reached only when neither the remaining-time type nor the
                                // action-on-stop type matched. Four transport values are mapped
                                // onto still modes.
                                Settings.CSettingList.PlayListDefTransport defaultTransPort = (Settings.CSettingList.PlayListDefTransport)objectOUT;

                                // Example: StopOnLastFrameWaitAndJumpFirstFrame becomes the byte
                                // value of HOLDOnLastFrame_autojump.
                                switch (defaultTransPort)
                                {
                                    case Settings.CSettingList.PlayListDefTransport.None:
                                        setting.StillMode = Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.CONTINUEAudio);
                                        break;
                                    case Settings.CSettingList.PlayListDefTransport.StopOnFirstFrameCurrentClip:
                                        setting.StillMode = Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.HOLDOnFirstFrame);
                                        break;
                                    case Settings.CSettingList.PlayListDefTransport.StopOnLastFramePreviousClip:
                                        setting.StillMode = Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.HOLDOnLastFrame);
                                        break;
                                    case Settings.CSettingList.PlayListDefTransport.StopOnLastFrameWaitAndJumpFirstFrame:
                                        setting.StillMode = Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.HOLDOnLastFrame_autojump);
                                        break;
                                    default:
                                        // An unlisted value throws, and the outer handler catches
                                        // and logs it. StillMode keeps the caller's value, and
                                        // every later step is skipped, including the duration,
                                        // speed and font-size blocks.
                                        throw new ApplicationException("There is sthg rotten in kingdom Denmark");
                                }


                            }

                            // Video Effect Type
                            //
                            else if (item.GetSetting(Settings.Setting.SettingType.VideoEffectType, ref objectOUT))
                            {
                                // Seven video effect values have explicit mappings, and any other
                                // value becomes VideoFX.None. Unlike the transport and start-mode
                                // switches, this switch never throws.
                                Settings.CSettingList.VideoEffectType defaultEffectType = (Settings.CSettingList.VideoEffectType)objectOUT;

                                switch (defaultEffectType)
                                {
                                    case Settings.CSettingList.VideoEffectType.Cut:
                                        setting.VideoEffectType = Convert.ToByte(CIPRemoteConstants.VideoFX.Cut);
                                        break;
                                    case Settings.CSettingList.VideoEffectType.Mix:
                                        setting.VideoEffectType = Convert.ToByte(CIPRemoteConstants.VideoFX.Mix);
                                        break;
                                    case Settings.CSettingList.VideoEffectType.WipeLR:
                                        setting.VideoEffectType = Convert.ToByte(CIPRemoteConstants.VideoFX.Wipe_LR);
                                        break;
                                    case Settings.CSettingList.VideoEffectType.WipeRL:
                                        setting.VideoEffectType = Convert.ToByte(CIPRemoteConstants.VideoFX.Wipe_RL);
                                        break;
                                    case Settings.CSettingList.VideoEffectType.FadeFromBlack:
                                        setting.VideoEffectType = Convert.ToByte(CIPRemoteConstants.VideoFX.Fade_FromBlack);
                                        break;
                                    case Settings.CSettingList.VideoEffectType.FadeToBlack:
                                        setting.VideoEffectType = Convert.ToByte(CIPRemoteConstants.VideoFX.Fade_ToBlack);
                                        break;
                                    case Settings.CSettingList.VideoEffectType.FadeToFromBlack:
                                        setting.VideoEffectType = Convert.ToByte(CIPRemoteConstants.VideoFX.Fade_ToFromBlack);
                                        break;

                                    default:
                                        setting.VideoEffectType = Convert.ToByte(CIPRemoteConstants.VideoFX.None);
                                        break;

                                }
                            }
                            // Audio Effect Type
                            //
                            else if (item.GetSetting(Settings.Setting.SettingType.AudioEffectType, ref objectOUT))
                            {
                                // Six audio values are mapped, and anything else becomes
                                // AudioFX.None without an exception.
                                Settings.CSettingList.AudioEffectType defaultAudioEffectType = (Settings.CSettingList.AudioEffectType)objectOUT;

                                switch (defaultAudioEffectType)
                                {
                                    case Settings.CSettingList.AudioEffectType.Cut:
                                        setting.AudioEffectType = Convert.ToByte(CIPRemoteConstants.AudioFX.Cut);
                                        break;
                                    case Settings.CSettingList.AudioEffectType.Mix:
                                        setting.AudioEffectType = Convert.ToByte(CIPRemoteConstants.AudioFX.Mix);
                                        break;
                                    case Settings.CSettingList.AudioEffectType.FadeFromMute:
                                        setting.AudioEffectType = Convert.ToByte(CIPRemoteConstants.AudioFX.Fade_FromMute);
                                        break;
                                    case Settings.CSettingList.AudioEffectType.FadeToFromMute:
                                        setting.AudioEffectType = Convert.ToByte(CIPRemoteConstants.AudioFX.Fade_ToFromMute);
                                        break;
                                    case Settings.CSettingList.AudioEffectType.FadeToMute:
                                        setting.AudioEffectType = Convert.ToByte(CIPRemoteConstants.AudioFX.Fade_ToMute);
                                        break;
                                    case Settings.CSettingList.AudioEffectType.MixAfterCut:
                                        setting.AudioEffectType = Convert.ToByte(CIPRemoteConstants.AudioFX.MixAfterCut);
                                        break;

                                    default:
                                        setting.AudioEffectType = Convert.ToByte(CIPRemoteConstants.AudioFX.None);
                                        break;

                                }
                            }

                            else if (item.GetSetting(Settings.Setting.SettingType.PlayListStartMode, ref objectOUT))
                            {
                                // Four start modes are mapped. Any other value throws, and the
                                // outer handler logs it, so the id-based steps below do not run.
                                Settings.CSettingList.PlayListStartMode defaultStartMode = (Settings.CSettingList.PlayListStartMode)objectOUT;

                                switch (defaultStartMode)
                                {
                                    case Settings.CSettingList.PlayListStartMode.Automatic:
                                        setting.StartMode = Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.Auto);
                                        break;
                                    case Settings.CSettingList.PlayListStartMode.Manual:
                                        setting.StartMode = Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.Manu);
                                        break;
                                    case Settings.CSettingList.PlayListStartMode.OnGPI:
                                        setting.StartMode = Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.Gpi);
                                        break;
                                    case Settings.CSettingList.PlayListStartMode.OnTime:
                                        setting.StartMode = Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.OntimerT);
                                        break;
                                    default:
                                        throw new ApplicationException("There is sthg rotten in kingdom Denmark");
                                }
                            }
                        }

                        // SWDEV-23962
                        if (id == Settings.CSettingInfo.SettingsID.PL_DEF_AUDIO_FX_DUR)
                        {
                            // From here on, the checks depend on id rather than on the stored
                            // value type, and they run after the type-based chain above. The cast
                            // throws InvalidCastException if the item for this id is not a
                            // DurationSetting, and the method then ends through the outer catch.
                            setting.AudioEffectDuration = ((Settings.DurationSetting)item).ToShort(_lsm_video);
                        }

                        // Each duration is converted by ToShort with the _lsm_video argument
                        // passed in by the caller. The StandartVideo field of setting is not used
                        // here, unlike the PL_ONTIME case below.
                        if (id == Settings.CSettingInfo.SettingsID.PL_DEF_VIDEO_FX_DUR)
                        {
                            setting.VideoEffectDuration = ((Settings.DurationSetting)item).ToShort(_lsm_video);
                        }

                        // SWDEV-23962
                        if (id == Settings.CSettingInfo.SettingsID.PL_PREROLL)
                        {
                            // Pre-roll and post-roll follow the same cast-and-convert pattern as
                            // the effect durations.
                            setting.PreRollDuration = ((Settings.DurationSetting)item).ToShort(_lsm_video);
                        }

                        if (id == Settings.CSettingInfo.SettingsID.PL_POSTROLL)
                        {
                            setting.PostRollDuration = ((Settings.DurationSetting)item).ToShort(_lsm_video);
                        }

                        //Speed default => see [CIpServer.CIPComID_IsPlaylist()] CAvsPProtocol.PL_GET_CHANGE_SPEED_CMD
                        if (id == Settings.CSettingInfo.SettingsID.PL_DEF_ELT_SPEED)
                        {
                            // The stored speed packs two 16-bit halves into one integer: the high
                            // half is the numerator and the low half the denominator. Example:
                            // 196610 (0x00030002) gives 196610 / 65536 = 3 by integer division.
                            setting.SpeedNDefaultValue = (short)(Convert.ToInt32(item.Value) / 0x10000);//65536
                            // The denominator is the remainder after the numerator part is
                            // removed: 196610 - 3 * 65536 = 2, so the default speed is 3/2. This
                            // line reads SpeedNDefaultValue, so it must stay after the line above.
                            setting.SpeedDDefaultValue = (short)(Convert.ToInt32(item.Value) - (setting.SpeedNDefaultValue * 0x10000));//65536
                        }

                        // SWDEV-25234
                        if (id == Settings.CSettingInfo.SettingsID.PL_DSP_TIME_TILL_END)
                        {
                            // This cast and conversion have their own empty catch, so a failure
                            // here is neither logged nor fatal. JumpTime keeps its previous value,
                            // and the PL_ONTIME and font-size checks below still run.
                            try
                            {
                                setting.JumpTime = ((Settings.DurationSetting)item).ToShort(_lsm_video);
                            }
                            catch { }
                        }

                        // On Time Start Mode
                        // 
                        if (id == Settings.CSettingInfo.SettingsID.PL_ONTIME)
                        {
                            // The on-time start uses StandartVideo, read from the ref argument
                            // itself, rather than _lsm_video. The cast requires the item to be a
                            // TimeSetting.
                            setting.StartModeOnTime = ((Settings.TimeSetting)item).ToInt(setting.StandartVideo);
                        }
                        else if (item.GetSetting(Settings.Setting.SettingType.PlaylistFontSizeType, ref objectOUT))
                        {
                            // Checked only when id is not PL_ONTIME. The font size is stored as
                            // the enum's own numeric value, so BigFont and SmallFont pass through
                            // unchanged. Any other value throws and is logged.
                            Settings.CSettingList.PlayListFontSize fontSize = (Settings.CSettingList.PlayListFontSize)objectOUT;

                            switch (fontSize)
                            {
                                case Settings.CSettingList.PlayListFontSize.BigFont:
                                    setting.FontSize = Convert.ToByte(Settings.CSettingList.PlayListFontSize.BigFont);
                                    break;
                                case Settings.CSettingList.PlayListFontSize.SmallFont:
                                    setting.FontSize = Convert.ToByte(Settings.CSettingList.PlayListFontSize.SmallFont);
                                    break;
                                default:
                                    throw new ApplicationException("There is sthg rotten in kingdom Denmark");
                            }
                        }
                    }

                }

            }
            catch (Exception _ex)
            {
                // Exceptions are logged and not rethrown, so a caller cannot tell a failure from a
                // missing setting.
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Fills only the two effect bytes of a Settings.Effects. The audio type is tested only
        /// when the item does not report a video effect type, so one call sets at most one of
        /// m_VideoFX and m_AudioFx.
        /// </summary>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.Effects setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        object objectOUT = new object();

                        //Video Effect Type
                        if (item.GetSetting(Settings.Setting.SettingType.VideoEffectType, ref objectOUT))
                        {

                            // This is the same video mapping as the playlist overload: seven
                            // explicit values, and anything else becomes VideoFX.None.
                            Settings.CSettingList.VideoEffectType defaultEffectType = (Settings.CSettingList.VideoEffectType)objectOUT;

                            switch (defaultEffectType)
                            {
                                case Settings.CSettingList.VideoEffectType.Cut:
                                    setting.m_VideoFX = Convert.ToByte(CIPRemoteConstants.VideoFX.Cut);
                                    break;
                                case Settings.CSettingList.VideoEffectType.Mix:
                                    setting.m_VideoFX = Convert.ToByte(CIPRemoteConstants.VideoFX.Mix);
                                    break;
                                case Settings.CSettingList.VideoEffectType.WipeLR:
                                    setting.m_VideoFX = Convert.ToByte(CIPRemoteConstants.VideoFX.Wipe_LR);
                                    break;
                                case Settings.CSettingList.VideoEffectType.WipeRL:
                                    setting.m_VideoFX = Convert.ToByte(CIPRemoteConstants.VideoFX.Wipe_RL);
                                    break;
                                case Settings.CSettingList.VideoEffectType.FadeFromBlack:
                                    setting.m_VideoFX = Convert.ToByte(CIPRemoteConstants.VideoFX.Fade_FromBlack);
                                    break;
                                case Settings.CSettingList.VideoEffectType.FadeToBlack:
                                    setting.m_VideoFX = Convert.ToByte(CIPRemoteConstants.VideoFX.Fade_ToBlack);
                                    break;
                                case Settings.CSettingList.VideoEffectType.FadeToFromBlack:
                                    setting.m_VideoFX = Convert.ToByte(CIPRemoteConstants.VideoFX.Fade_ToFromBlack);
                                    break;

                                default:
                                    setting.m_VideoFX = Convert.ToByte(CIPRemoteConstants.VideoFX.None);
                                    break;

                            }
                        }

                        //Audio Effect Type
                        else if (item.GetSetting(Settings.Setting.SettingType.AudioEffectType, ref objectOUT))
                        {

                            // Six audio values are mapped. An unknown value becomes AudioFX.None
                            // instead of throwing.
                            Settings.CSettingList.AudioEffectType defaultAudioEffectType = (Settings.CSettingList.AudioEffectType)objectOUT;

                            switch (defaultAudioEffectType)
                            {
                                case Settings.CSettingList.AudioEffectType.Cut:
                                    setting.m_AudioFx = Convert.ToByte(CIPRemoteConstants.AudioFX.Cut);
                                    break;
                                case Settings.CSettingList.AudioEffectType.Mix:
                                    setting.m_AudioFx = Convert.ToByte(CIPRemoteConstants.AudioFX.Mix);
                                    break;
                                case Settings.CSettingList.AudioEffectType.FadeFromMute:
                                    setting.m_AudioFx = Convert.ToByte(CIPRemoteConstants.AudioFX.Fade_FromMute);
                                    break;
                                case Settings.CSettingList.AudioEffectType.FadeToFromMute:
                                    setting.m_AudioFx = Convert.ToByte(CIPRemoteConstants.AudioFX.Fade_ToFromMute);
                                    break;
                                case Settings.CSettingList.AudioEffectType.FadeToMute:
                                    setting.m_AudioFx = Convert.ToByte(CIPRemoteConstants.AudioFX.Fade_ToMute);
                                    break;
                                case Settings.CSettingList.AudioEffectType.MixAfterCut:
                                    setting.m_AudioFx = Convert.ToByte(CIPRemoteConstants.AudioFX.MixAfterCut);
                                    break;

                                default:
                                    setting.m_AudioFx = Convert.ToByte(CIPRemoteConstants.AudioFX.None);
                                    break;

                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        //Update since AVSPlayout
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.FFSpeed setting)
        {
            // Splits a packed FFSpeed integer into the Numerator and Denominator of the ref
            // argument. Because setting is passed by ref, the assigned fields reach the caller
            // whether Settings.FFSpeed is a class or a struct.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        object objectOUT = new object();

                        if (item.GetSetting(Settings.Setting.SettingType.FFSpeed, ref objectOUT))
                        {

                            // Unboxing to int throws InvalidCastException if GetSetting produced
                            // any other boxed type, such as a long or a short. The outer catch
                            // then leaves setting as it was.
                            int speed = (int)objectOUT;

                            // Example: speed 131073 (0x00020001) gives Numerator 131073 / 65536 =
                            // 2.
                            setting.Numerator = (ushort)(speed / 0x10000);//65536
                            // Denominator is 131073 - 2 * 65536 = 1, giving a speed of 2/1. The
                            // subtraction reads the Numerator already stored, so the two
                            // assignments must stay in this order.
                            setting.Denominator = (ushort)(speed - (setting.Numerator * 0x10000));//65536

                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Performs the same split as the FFSpeed overload but writes to two separate ref ushort
        /// variables. Both stay unchanged if the setting is missing or does not report FFSpeed.
        /// </summary>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref UInt16 numerator, ref UInt16 denominator)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        object objectOUT = new object();

                        if (item.GetSetting(Settings.Setting.SettingType.FFSpeed, ref objectOUT))
                        {

                            int speed = (int)objectOUT;

                            // Example: 262147 (0x00040003) gives numerator 262147 / 65536 = 4.
                            numerator = (ushort)(speed / 0x10000);//65536
                            // This step uses the numerator already assigned: 262147 - 4 * 65536 =
                            // 3, so the two lines cannot be swapped.
                            denominator = (ushort)(speed - (numerator * 0x10000));//65536

                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }


        //Update since AVSPlayout - to get transitions info (type and position)

        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.TransitionEffectType setting)
        {
            // Copies the stored transition effect type as it is, with no mapping to
            // CIPRemoteConstants. The ref value is kept when the item does not report
            // TransitionEffectType.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        object objectOUT = new object();

                        if (item.GetSetting(Settings.Setting.SettingType.TransitionEffectType, ref objectOUT))
                        {
                            setting = (Settings.CSettingList.TransitionEffectType)objectOUT;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.TransitionEffectPosition setting)
        {
            // Uses the same copy-through pattern for the transition position, with no translation.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        object objectOUT = new object();

                        if (item.GetSetting(Settings.Setting.SettingType.TransitionEffectPosition, ref objectOUT))
                        {
                            setting = (Settings.CSettingList.TransitionEffectPosition)objectOUT;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.GPIOutputDefaultType setting)
        {
            // The default GPI output type is copied through unchanged, following the same pattern.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        object objectOUT = new object();

                        if (item.GetSetting(Settings.Setting.SettingType.GPIOutputDefaultType, ref objectOUT))
                        {
                            setting = (Settings.CSettingList.GPIOutputDefaultType)objectOUT;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.PlayListFontSize setting)
        {
            // Returns the font-size enum itself, whereas the playlist overload stores its numeric
            // byte.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        object objectOUT = new object();

                        //Default Font Size
                        if (item.GetSetting(Settings.Setting.SettingType.PlaylistFontSizeType, ref objectOUT))
                        {
                            setting = (Settings.CSettingList.PlayListFontSize)objectOUT;
                        }
                    }

                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref string startTime)
        {
            // Both string types are tested independently, without else. If both report true, the
            // String result remains because it is assigned last.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        object objectOUT = new object();

                        if (item.GetSetting(Settings.Setting.SettingType.Timestr, ref objectOUT))
                        {
                            startTime = (string)objectOUT;
                        }
                        if (item.GetSetting(Settings.Setting.SettingType.String, ref objectOUT))
                        {
                            startTime = (string)objectOUT;
                        }
                    }
                }

            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void GetUserSettingString(Settings.CSettingInfo.SettingsID id, ref string setting)
        {
            // Takes item.Value as text through ToString, whatever its runtime type. A null Value
            // throws NullReferenceException, which is logged and leaves setting unchanged.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        setting = item.Value.ToString();
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref bool setting)
        {
            // Only a setting that reports the Bool type is copied, and the unboxing requires
            // objectOUT to hold a bool.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        object objectOUT = new object();

                        if (item.GetSetting(Settings.Setting.SettingType.Bool, ref objectOUT))
                        {
                            setting = (bool)objectOUT;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Color setting)
        {
            // There is no type test here: item.Value is unboxed straight to Color. Any other
            // stored type throws InvalidCastException, which is logged and leaves setting
            // unchanged.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        setting = (Color)item.Value;
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }


        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref string name, ref string serialNumber)
        {
            // Only serialNumber is written, with the item's ToString result. name keeps whatever
            // the caller passed.
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting item = m_UserSetting.GetUserSettingNoDB(id);
                    if (item != null)
                    {
                        serialNumber = item.ToString();
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }


        public Shortcut.CShortcutList.CONST GetShortcut(Keys _Keys, Log.CLog.APPLICATIONS _ApplicationTypes)
        {
            // Maps a key combination and application type to a Shortcut.CShortcutList.CONST.
            // CST_NONE is returned both when no shortcut store is loaded and when the lookup
            // throws.
            try
            {
                if (m_UserShortCut != null)
                {
                    return m_UserShortCut.GetUserShortcutNoDB(_Keys, _ApplicationTypes);
                }
                return Shortcut.CShortcutList.CONST.CST_NONE;
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
                return Shortcut.CShortcutList.CONST.CST_NONE;
            }
        }

        public Keys GetShortcut(Shortcut.CShortcutList.CONST _Shortcut, Log.CLog.APPLICATIONS _ApplicationTypes)
        {
            // Performs the reverse lookup from a CONST to Keys. There is no null test on
            // m_UserShortCut here, so a missing store surfaces as a logged NullReferenceException
            // and Keys.None is returned.
            try
            {
                return m_UserShortCut.GetUserShortcutNoDB(_Shortcut, _ApplicationTypes);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
                return Keys.None;
            }
        }

        #region Events
        #region CLIPLIST
        public void Event_ClipListNotifyDataReceived(object sender, EventArgs e)
        {
            // e must be a RenlaNix.CEventData, or the cast throws and is logged. The three blocks
            // below are independent ifs keyed on intCommande, so each block whose constants match
            // runs in turn.
            try
            {
                RenlaNix.CEventData pEventData = (RenlaNix.CEventData)e;

                // The default playlist is reloaded, remembered and passed to c. Nothing happens
                // until the manager is initialized, a user is authenticated and c is non-null.
                if (pEventData.intCommande == CIPRemoteConstants.IPCHANGENOTIFY)
                {
                    if (IsInitializated && IsUserAuthentified && c != null)
                    {
                        m_defaultPlaylist = m_CurrentUser.getDefaultPlayList(m_IpRemoteDb);

                        // m_OldDefaultPlayListID keeps the last known ID so that the change and
                        // delete blocks can still match notifications after m_defaultPlaylist
                        // becomes null. It is set to 0 when there is no default, and
                        // m_defaultPlaylistIsNullAndIKnowIt records that the null came from a
                        // lookup.
                        if (m_defaultPlaylist != null)
                        {
                            m_OldDefaultPlayListID = m_defaultPlaylist.ID.Value;
                            m_defaultPlaylistIsNullAndIKnowIt = false;
                        }
                        else
                        {
                            m_defaultPlaylistIsNullAndIKnowIt = true;
                            m_OldDefaultPlayListID = 0;
                        }

                        c.Invoke(m_defaultPlaylist);
                    }
                }
                if (pEventData.intCommande == CIPRemoteConstants.CHANGED ||
                    pEventData.intCommande == CIPRemoteConstants.IPCHANGEC)
                {
                    // objParameters must be an object array whose second element is itself an
                    // object array holding the playlist ID boxed as int at index 0. Example: {
                    // anything, { 42, ... } } gives iPlayId 42. Any other shape throws and is
                    // logged.
                    int iPlayId = (int)((object[])((object[])(pEventData.objParameters))[1])[0];
                    // jj holds the ID compared with the notification. It is the current default
                    // playlist's ID, refreshed when it matches, or else the remembered
                    // m_OldDefaultPlayListID.
                    int jj = -1;
                    if (m_defaultPlaylist != null)
                    {
                        jj = m_defaultPlaylist.ID.Value;

                        if (jj == iPlayId)
                        {
                            // The change concerns the current default playlist, so it is reloaded
                            // and jj is read again from the reloaded object. The test below fires
                            // only if the reload still has the same ID.
                            m_defaultPlaylist = m_CurrentUser.getDefaultPlayList(m_IpRemoteDb);

                            jj = m_defaultPlaylist.ID.Value;
                        }
                    }
                    else
                    {
                        jj = m_OldDefaultPlayListID;
                    }

                    // On a match, DefaultPlayList is assigned null and c receives
                    // m_defaultPlaylist as it stands after that assignment. This block checks
                    // neither IsInitializated nor IsUserAuthentified, and it does not update
                    // m_OldDefaultPlayListID.
                    if (jj == iPlayId)
                    {
                        DefaultPlayList = null;
                        if (c != null)
                        {
                            c.Invoke(m_defaultPlaylist);
                        }
                    }

                }
                if (pEventData.intCommande == CIPRemoteConstants.DELCHAR ||
                    pEventData.intCommande == CIPRemoteConstants.IPDELCHARNOTIFYSPECIFIC)
                {
                    // The parameter layout is the same as above. The ID is compared only with the
                    // remembered m_OldDefaultPlayListID, so a notification for any other playlist
                    // is ignored.
                    int iDelPlayId = (int)((object[])((object[])(pEventData.objParameters))[1])[0];
                    if (m_OldDefaultPlayListID == iDelPlayId)
                    {
                        if (IsInitializated && IsUserAuthentified && c != null)
                        {
                            // The default is looked up again. The bookkeeping and the call to c
                            // match the IPCHANGENOTIFY block, including the initialization and
                            // authentication guard.
                            m_defaultPlaylist = m_CurrentUser.getDefaultPlayList(m_IpRemoteDb);

                            if (m_defaultPlaylist != null)
                            {
                                m_OldDefaultPlayListID = m_defaultPlaylist.ID.Value;
                                m_defaultPlaylistIsNullAndIKnowIt = false;
                            }
                            else
                            {
                                m_defaultPlaylistIsNullAndIKnowIt = true;
                                m_OldDefaultPlayListID = 0;
                            }

                            c.Invoke(m_defaultPlaylist);
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }
        #endregion

        #region BIN
        private void Event_IpClientBinNotify(object sender, EventArgs e)
        {
            // Tracks the user's default bin, with m_OldDefaultBinID set to -1 when none is
            // recorded. For command code 3, the default bin is reloaded and b is called only when
            // the result differs from what is recorded.
            try
            {
                RenlaNix.CEventData pEventData = (RenlaNix.CEventData)e;

                // notify sent
                //
                if (pEventData.intCommande == 3)
                {
                    Bin defaultBin = m_CurrentUser.getDefaultBin(m_IpRemoteDb);

                    // Example: with m_OldDefaultBinID at 7 and no default bin now, the ID becomes
                    // -1 and b(null) is called once. A second such event finds -1 and calls
                    // nothing.
                    if (defaultBin == null)
                    {
                        if (m_OldDefaultBinID > -1)
                        {
                            m_OldDefaultBinID = -1;

                            if (b != null)
                            {
                                b(null);
                            }
                        }
                    }
                    else if (defaultBin.ID != m_OldDefaultBinID)
                    {
                        // A new or different default bin is recorded before b is called, so a
                        // repeated notification for the same bin is not passed on again.
                        m_OldDefaultBinID = (int)defaultBin.ID;

                        if (b != null)
                        {
                            b(defaultBin);
                        }
                    }
                }
                else if (pEventData.intCommande == 2)
                {
                    // For command code 2, the ID is taken from the same nested layout as the
                    // clip-list events: objParameters[1] is an object array holding the int at
                    // index 0.
                    int nDeletedID = (int)((object[])((object[])(pEventData.objParameters))[1])[0];

                    if (m_OldDefaultBinID == nDeletedID)
                    {
                        // When the ID equals the recorded default bin, b receives a fresh lookup,
                        // which may be null. m_OldDefaultBinID is not changed here, so a later
                        // code 3 event compares the fresh default against the old ID.
                        if (IsInitializated && IsUserAuthentified && b != null)
                        {
                            b(m_CurrentUser.getDefaultBin(m_IpRemoteDb));
                        }
                    }

                    if (m_CurrentUser != null)
                    {
                        // The ID is removed from the user's bin history whenever a user is loaded,
                        // whether or not it was the default bin.
                        m_CurrentUser.RemoveBinHistory(nDeletedID);
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        #endregion

        #region CIPDBInitialized
        /// <summary>
        /// Verify status change on connection
        /// </summary>
        private void CIpRemoteDb_EventTestConnectionStatusChanged()
        {
            try
            {
                // Only when TestConnectionStatus reads CONNECTION_OK is hi-lo mode recomputed. Any
                // other status leaves m_HiLoMode as last computed.
                if (CIpRemoteDb.CIpRemoteDb.TestConnectionStatus == CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTION_OK)
                {
                    CheckIfHiLoModeIsActivated();
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// Verify if hiLomode is activated
        /// </summary>
        private void CheckIfHiLoModeIsActivated()
        {
            // Instantiate the variables
            CIpRemoteDb.CIpRemoteDb m_iIpRemoteDb = null;
            // Despite their m_ prefixes, the database object and the reader are locals, created on
            // each call and released in finally.
            SqlDataReader m_dDataReader = null;

            try
            {
                // Creation of the IpRemote Database
                //
                m_iIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckIfHiLoModeIsActivated", m_LogType);

                // m_HiLoMode is cleared before the query, so a failed query or an exception leaves
                // it false.
                m_HiLoMode = false;

                // The query returns one row per distinct Mode among SourceItem rows whose Type
                // equals CIPRemoteConstants.VIDEO. The count column is never read.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = m_iIpRemoteDb.Select(ref m_dDataReader
                                                                        , "select Mode, Count(0) from SourceItem WHERE Type = @1 Group by Mode"
                                                                        , CIPRemoteConstants.VIDEO);

                if (retCode == TorvoLinReturnCode.General.Default.OK)
                {
                    int _nItem = 0;

                    // Only rows are counted. Example: video items with Modes {0, 1} give two rows,
                    // so m_HiLoMode becomes true; a single mode or no video items leaves it false.
                    while (m_dDataReader.Read())
                    {
                        ++_nItem;
                    }
                    if (_nItem > 1)
                    {
                        m_HiLoMode = true;
                    }
                }

                if (m_dDataReader != null)
                {
                    // Setting the reader to null after Close stops the finally block from closing
                    // it a second time.
                    m_dDataReader.Close();
                    m_dDataReader = null;
                }

            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    // Delete the Objects before going out
                    //
                    if (m_dDataReader != null)
                    {
                        m_dDataReader.Close();
                        m_dDataReader = null;
                    }
                    if (m_iIpRemoteDb != null)
                    {
                        // Destroy releases the temporary database object on every path. Errors
                        // during cleanup are logged separately, so they do not escape the method.
                        m_iIpRemoteDb.Destroy();
                        m_iIpRemoteDb = null;
                    }

                }
                catch (Exception _ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _ex);
                }
            }
        }
        #endregion

        #endregion

        #region Create User
        /// <summary>
        /// Create a new User based on one or more existing profiles
        /// </summary>
        /// <param name="UserID">ID of the created user</param>
        /// <param name="_User">Data of the user to create</param>
        /// <param name="_ListUserProfileID">IDs of the profiles to base the new user on</param>
        /// <returns>Result code of the creation</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateNewUser(ref int UserID, Users _User, int[] _ListUserProfileID)
        {
            // OK is the starting value: if an exception is caught below, the method returns NOT_OK
            // with UserID unchanged.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.OK;

            CUser _NewUser = null;
            CUser _tmpUser = null;

            CIpRemoteDb.CIpRemoteDb _m_IpRemoteDb = null;

            try
            {
                // An empty profile list returns a code built from a message, with nothing loaded
                // or saved. A null array throws, which ends as NOT_OK.
                if (_ListUserProfileID.Length > 0)
                {
                    _NewUser = new CUser();

                    _m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CreateNewUser", m_LogType);

                    // User values are verified before any profile is loaded. A non-OK result is
                    // returned as it is, and nothing is saved.
                    retCode = VerifyUserValues(_User);

                    if (retCode == TorvoLinReturnCode.General.Default.OK)
                    {
                        // The first profile is loaded into _NewUser itself through the temporary
                        // _m_IpRemoteDb. Any profile that fails to load throws, and the whole
                        // creation ends as NOT_OK.
                        _NewUser.ID = _ListUserProfileID[0];
                        if (!_NewUser.LoadUserInfo(_m_IpRemoteDb))
                            throw new ApplicationException("Profile " + _ListUserProfileID[0] + " could not be loaded");
                        for (int i = 1; i < _ListUserProfileID.Length; i++)
                        {
                            _tmpUser = new CUser();
                            _tmpUser.ID = _ListUserProfileID[i];
                            if (!_tmpUser.LoadUserInfo(m_IpRemoteDb))
                                throw new ApplicationException("Profile " + _ListUserProfileID[i] + " could not be loaded");
                            // Each further profile is combined with the accumulated user through
                            // the + operator of CUser, in the order the IDs are given. Example:
                            // IDs {5, 8, 9} compute (5 + 8) + 9.
                            _NewUser = _NewUser + _tmpUser;
                        }

                        // Each .Value read throws if that field is unset, which aborts the
                        // creation with NOT_OK.
                        _NewUser.Login = _User.Login.Value;
                        _NewUser.IsAdmin = _User.IsAdmin.Value;
                        _NewUser.OfficePhone = _User.OfficePhone.Value;
                        _NewUser.OfficeLocation = _User.OfficeLocation.Value;
                        _NewUser.OfficeExt = _User.OfficeExt.Value;
                        _NewUser.Name = _User.Name.Value;
                        _NewUser.Surname = _User.Surname.Value;
                        _NewUser.Job = _User.Job.Value;
                        _NewUser.Email = _User.Email.Value;
                        _NewUser.PrivateAddress = _User.PrivateAddress.Value;
                        _NewUser.PrivateMobile = _User.PrivateMobile.Value;
                        _NewUser.PrivatePhone = _User.PrivatePhone.Value;
                        _NewUser.AdditionnalInfo = _User.AdditionnalInfo.Value;
                        // After the merge and the copied fields, Type is set to 1 and ID to -1, so
                        // the saved object no longer carries the first profile's ID.
                        _NewUser.Type = 1;
                        _NewUser.ID = -1;

                        // Save receives the password, the temporary database and true. On success,
                        // UserID takes _NewUser.ID as it stands after Save. On failure, UserID is
                        // left unchanged and a message-based code is returned.
                        if (_NewUser.Save(_User.Password.Value, _m_IpRemoteDb, true))
                        {
                            retCode = TorvoLinReturnCode.General.Default.OK;
                            UserID = _NewUser.ID;
                        }
                        else
                        {
                            retCode = new TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode("Save new user failed in UserManager");
                        }
                    }
                }
                else
                {
                    retCode = new TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode("You need 1 ProfileID or more to create a new user.");
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
                retCode = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            finally
            {
                try
                {
                    // The temporary database is destroyed on every path, including early error
                    // codes and exceptions.
                    if (_m_IpRemoteDb != null)
                    {
                        _m_IpRemoteDb.Destroy();
                        _m_IpRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _ex);
                }
            }

            // The caller receives OK, a verification code, a message-based code or NOT_OK. Only OK
            // comes with an updated UserID.
            return retCode;
        }
        #endregion
        #endregion
        #endregion
    }
}
