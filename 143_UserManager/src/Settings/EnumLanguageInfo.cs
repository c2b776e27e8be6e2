/*
 * Builds a table per enum type that maps setting enum values to display labels, and converts
 * labels back to values. A single shared instance, Infos, is built during type initialization. Its
 * private constructor runs LoadLanguage, which replaces the table and fills it through AddEntry.
 * Most labels come from the JallaDex resource lookup and a few are fixed text. GetLabel, GetEnum
 * and GetPossibleValues only read the table, while ReloadLanguage rebuilds it on the same shared
 * instance. The loading and lookup methods catch their own exceptions and log them through CLog
 * with m_LogType, so the lookups return null or an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CLog = Log.CLog;
using JallaDex;
namespace Settings
{
    public class EnumLanguageInfo
    {
        /// <summary>
        /// Every catch block in the class passes this value to CLog.Log.AddException. Its place
        /// above Infos matters: static field initializers run in text order, so it already holds 32
        /// when the Infos constructor loads the table and may log. If it were declared after Infos,
        /// it would still be 0 at that point.
        /// </summary>
        static int m_LogType = 32;
        /// <summary>
        /// Shared instance for all callers, built during type initialization so LoadLanguage has
        /// run before Infos can be read. ReloadLanguage refreshes this same object rather than
        /// replacing it, so references held to Infos stay valid.
        /// </summary>
        public static EnumLanguageInfo Infos = new EnumLanguageInfo();
        /// <summary>
        /// The outer key is the enum's runtime type, the inner key the boxed enum value, and the
        /// value the label. Keying by type lets different enums reuse a label without clashing:
        /// VideoEffectType.Mix, AudioEffectType.Mix and TransitionEffectType.Mix all map to
        /// VDRPANEL_MIX. Each LoadLanguage swaps in a new instance, so entries never pile up across
        /// reloads.
        /// </summary>
        Dictionary<Type, Dictionary<Enum, string>> m_Dictionary = new Dictionary<Type, Dictionary<Enum, string>>();
        /// <summary>
        /// Private, so Infos is the only instance the class creates; the table is filled before the
        /// field is assigned.
        /// </summary>
        EnumLanguageInfo()
        {
            LoadLanguage();
        }
        /// <summary>
        /// Resolves the label from the definition's ID_Rsx through JallaDex.RessourceManager, then
        /// stores it under the enum's type. The type's sub-dictionary is created and registered
        /// before the lookup runs. If the lookup throws, the exception is logged and no entry is
        /// added, but an empty sub-dictionary can remain; GetLabel then returns null for that type
        /// instead of the member name. A value that is already present makes Add throw, and the
        /// first label stays.
        /// </summary>
        void AddEntry(Enum _enumValue, JallaDex.JallaDexDefinition _cultureDefinition)
        {
            try
            {
                Dictionary<Enum, string> _subDictionnary = null;
                if (!m_Dictionary.TryGetValue(_enumValue.GetType(), out _subDictionnary))
                {
                    _subDictionnary = new Dictionary<Enum, string>();
                    m_Dictionary.Add(_enumValue.GetType(), _subDictionnary);
                }
                _subDictionnary.Add(_enumValue, JallaDex.JallaDex.RessourceManager.GetString(_cultureDefinition.ID_Rsx));
            }

            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Uses the same lazy per-type sub-dictionary creation and stores the given text as is. A
        /// duplicate value throws inside Add and is logged, keeping the first label. A null
        /// _enumValue fails on GetType, is logged, and stores nothing.
        /// </summary>
        void AddEntry(Enum _enumValue, string _definition)
        {
            try
            {
                Dictionary<Enum, string> _subDictionnary = null;
                if (!m_Dictionary.TryGetValue(_enumValue.GetType(), out _subDictionnary))
                {
                    _subDictionnary = new Dictionary<Enum, string>();
                    m_Dictionary.Add(_enumValue.GetType(), _subDictionnary);
                }
                _subDictionnary.Add(_enumValue, _definition);
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Static entry point that rebuilds the shared table, so every label taken from JallaDex is
        /// read again. LoadLanguage already catches its own exceptions, so this catch is a second
        /// guard.
        /// </summary>
        public static void ReloadLanguage()
        {
            try
            {
                Infos.LoadLanguage();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds the whole table. Each RsxMgr.GetString argument is evaluated here, before
        /// AddEntry is called, so a throwing lookup lands in this method's catch and every entry
        /// after it is skipped. The table then holds only the groups added up to that point.
        /// </summary>
        public void LoadLanguage()
        {
            try
            {
                // Starting from a new dictionary is what lets a reload succeed. Without it, every
                // later load would find the keys already present, Add would throw for each one,
                // and the old labels would stay.
                m_Dictionary = new Dictionary<Type, Dictionary<Enum, string>>();
                //--------------------------------
                AddEntry(CSettingList.GeneralDateFormat.mmddyyyy, "mm/dd/yyyy");
                // Date formats use fixed text instead of resource strings, so these labels do not
                // change with whatever the resource lookup returns.
                AddEntry(CSettingList.GeneralDateFormat.ddmmyyyy, "dd/mm/yyyy");
                //--------------------------------
                AddEntry(CSettingList.GeneralFreetextSearchBehaviour.ClassicFulltext, "Classic fulltext");
                AddEntry(CSettingList.GeneralFreetextSearchBehaviour.WithThesaurus, "With thesaurus");
                //--------------------------------
                AddEntry(CSettingList.Language.Chinese, "Chinese");
                // Language names are also fixed English text rather than resource strings.
                AddEntry(CSettingList.Language.English, "English");
                AddEntry(CSettingList.Language.French, "French");
                AddEntry(CSettingList.Language.Japanese, "Japanese");
                AddEntry(CSettingList.Language.Korean, "Korean");
                //--------------------------------
                AddEntry(CSettingList.GPINbrOnMark.None, "0");
                // GPI counts are plain digits. For example, GetEnum(typeof(GPINbrOnMark), "3")
                // scans this group and returns GPI3, and GetLabel(GPINbrOnMark.None) gives "0".
                AddEntry(CSettingList.GPINbrOnMark.GPI1, "1");
                AddEntry(CSettingList.GPINbrOnMark.GPI2, "2");
                AddEntry(CSettingList.GPINbrOnMark.GPI3, "3");
                AddEntry(CSettingList.GPINbrOnMark.GPI4, "4");
                AddEntry(CSettingList.GPINbrOnMark.GPI5, "5");
                AddEntry(CSettingList.GPINbrOnMark.GPI6, "6");
                AddEntry(CSettingList.GPINbrOnMark.GPI7, "7");
                AddEntry(CSettingList.GPINbrOnMark.GPI8, "8");
                //--------------------------------
                AddEntry(CSettingList.GPITypeOnMark.None, JallaDex.JallaDex.RsxMgr.GetString("NONE"));
                // These use the same resource keys as GPIOutputDefaultType further down. The two
                // enums are separate outer keys, so each lookup stays within its own type.
                AddEntry(CSettingList.GPITypeOnMark.PULSE_HIGH, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_PULSEHIGH"));
                AddEntry(CSettingList.GPITypeOnMark.PULSE_LOW, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_PULSELOW"));
                AddEntry(CSettingList.GPITypeOnMark.LEVEL_HIGH, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_LEVELHIGH"));
                AddEntry(CSettingList.GPITypeOnMark.LEVEL_LOW, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_LEVELLOW"));
                //--------------------------------
                AddEntry(CSettingList.ViewXTStructure.DisplayXTWithPageBank, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_VIEW_XT_ALL"));
                AddEntry(CSettingList.ViewXTStructure.DoNotDisplay, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_VIEW_XT_DONT"));
                AddEntry(CSettingList.ViewXTStructure.DisplayXTNoPageBank, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_VIEW_XT_BUT"));
                //--------------------------------
                AddEntry(CSettingList.ViewFileStructure.DoNotDisplay, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_VIEW_FILE_DONT"));
                AddEntry(CSettingList.ViewFileStructure.DisplayFullFileStructure, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_VIEW_FILE_ALL"));
                AddEntry(CSettingList.ViewFileStructure.DisplayRoot, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GENERAL_VIEW_FILE_STRUCT"));
                //--------------------------------
                AddEntry(CSettingList.CapacityType.Live, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TOOLTIP_LIVE"));
                AddEntry(CSettingList.CapacityType.Scheduled, JallaDex.JallaDex.RsxMgr.GetString("SCHEDULER_SCHEDULED"));
                //--------------------------------
                AddEntry(CSettingList.KeyOutput.Black, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_BLACK"));
                AddEntry(CSettingList.KeyOutput.White, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WHITE"));
                //--------------------------------
                AddEntry(CSettingList.VideoEffectType.Mix, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_MIX")); //Mix
                AddEntry(CSettingList.VideoEffectType.Cut, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CUT"));  //Cut
                AddEntry(CSettingList.VideoEffectType.WipeLR, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPELR"));  //WipeLR
                AddEntry(CSettingList.VideoEffectType.WipeRL, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPERL"));  //WipeRL
                AddEntry(CSettingList.VideoEffectType.FadeFromBlack, JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADEFROMBLACK"));    //From Black
                AddEntry(CSettingList.VideoEffectType.FadeToBlack, JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOBLACK")); //To Black
                AddEntry(CSettingList.VideoEffectType.FadeToFromBlack, JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOFROM_BLACK"));  //To&From Black
                //--------------------------------
                AddEntry(CSettingList.AudioEffectType.Mix, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_MIX")); //Mix
                AddEntry(CSettingList.AudioEffectType.Cut, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CUT")); //Cut
                AddEntry(CSettingList.AudioEffectType.FadeFromMute, JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADE_FROM_MUTE"));
                AddEntry(CSettingList.AudioEffectType.FadeToFromMute, JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOFROM_MUTE"));
                AddEntry(CSettingList.AudioEffectType.FadeToMute, JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOMUTE"));
                AddEntry(CSettingList.AudioEffectType.MixAfterCut, JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_MIXAFTERCUT"));
                //--------------------------------
                AddEntry(CSettingList.PlayListInsertMode.Before, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_INSERT_MODEITEM1"));
                AddEntry(CSettingList.PlayListInsertMode.After, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_INSERT_MODEITEM2"));
                //--------------------------------
                AddEntry(CSettingList.PlayListRemainingTime.UntilNextBreak, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_REMAINING_TIME_ITEM1"));
                AddEntry(CSettingList.PlayListRemainingTime.UntilNextUnavailable, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_REMAINING_TIME_ITEM2"));
                //--------------------------------
                AddEntry(CSettingList.PlayListActionTakenOnStop.OutputResetToBlack, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ACTION_ON_STOP1"));
                AddEntry(CSettingList.PlayListActionTakenOnStop.NoAction, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ACTION_ON_STOP2"));
                //--------------------------------
                AddEntry(CSettingList.AuxAudioTrackOP.OnPRVAudioOutput, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_SELECT_AUXTRACKS1"));
                AddEntry(CSettingList.AuxAudioTrackOP.OnPRVand781516, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_SELECT_AUXTRACKS2"));
                AddEntry(CSettingList.AuxAudioTrackOP.OnPGMAudioOutput, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_SELECT_AUXTRACKS3"));
                //--------------------------------
                AddEntry(CSettingList.PlayListDefTransport.None, JallaDex.JallaDex.RsxMgr.GetString("NONE"));
                AddEntry(CSettingList.PlayListDefTransport.StopOnFirstFrameCurrentClip, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_STOPFIRST"));
                AddEntry(CSettingList.PlayListDefTransport.StopOnLastFramePreviousClip, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_STOPLAST"));
                AddEntry(CSettingList.PlayListDefTransport.StopOnLastFrameWaitAndJumpFirstFrame, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_STOPWAIT"));
                //--------------------------------
                AddEntry(CSettingList.LinkAudioVideoEffect.Yes, JallaDex.JallaDex.RsxMgr.GetString("YES"));
                AddEntry(CSettingList.LinkAudioVideoEffect.No, JallaDex.JallaDex.RsxMgr.GetString("NO"));
                //--------------------------------
                AddEntry(CSettingList.PlayListStartMode.Automatic, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_AUTOMATICALLY"));
                AddEntry(CSettingList.PlayListStartMode.Manual, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MANUALLY"));
                AddEntry(CSettingList.PlayListStartMode.OnTime, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_ONTIME2"));
                AddEntry(CSettingList.PlayListStartMode.OnGPI, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ONGPI"));
                //--------------------------------
                AddEntry(CSettingList.PlayListCopyMove.Windows, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_MENU_WINDOWSSTYLE"));
                AddEntry(CSettingList.PlayListCopyMove.Google, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_MENU_GOOGLESTYLE"));
                AddEntry(CSettingList.PlayListCopyMove.DialogBox, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_MENU_DIALOGBOX"));
                //--------------------------------
                AddEntry(CSettingList.ClipToSeeChoice.OnlyClipsICreated, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_ONLYCREATED"));
                AddEntry(CSettingList.ClipToSeeChoice.AllClipsIMaySee, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CLIP_ALLCANSEE"));
                //--------------------------------
                AddEntry(CSettingList.CapacityUnit.MB, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_CAPACITY_DISPLAY_SPACE"));
                AddEntry(CSettingList.CapacityUnit.TC, JallaDex.JallaDex.RsxMgr.GetString("SETTINGS_CAPACITY_DISPLAY_TIME"));

                //--------------------------------
                AddEntry(CSettingList.StreamOverlap.Split, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_OVERLAP_SPLIT"));
                AddEntry(CSettingList.StreamOverlap.Merge, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_OVERLAP_MERGE"));
                //--------------------------------
                AddEntry(CSettingList.InfoField.AssetName, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_ASSETNAME"));
                AddEntry(CSettingList.InfoField.VarID, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_VARID"));
                AddEntry(CSettingList.InfoField.Duration, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_DURATION"));
                AddEntry(CSettingList.InfoField.Error, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_ERROR"));
                AddEntry(CSettingList.InfoField.TCIn, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_TCIN"));
                AddEntry(CSettingList.InfoField.TCout, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_TCOUT"));
                AddEntry(CSettingList.InfoField.Category, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_CATEGORY"));
                AddEntry(CSettingList.InfoField.Owner, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_OWNER"));
                AddEntry(CSettingList.InfoField.LsmId, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_LSMID"));
                AddEntry(CSettingList.InfoField.None, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_NONE"));
                //--------------------------------
                AddEntry(CSettingList.TimeUnit.Hours, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIME_HOURS"));
                AddEntry(CSettingList.TimeUnit.Minutes, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIME_MINUTES"));
                AddEntry(CSettingList.TimeUnit.Seconds, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIME_SECONDS"));
                //--------------------------------
                AddEntry(CSettingList.TransitionEffectPosition.Before, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_EFFECTPOSITION_BEFORECUT"));
                AddEntry(CSettingList.TransitionEffectPosition.Center, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_EFFECTPOSITION_CENTERCUT"));
                AddEntry(CSettingList.TransitionEffectPosition.After, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_EFFECTPOSITION_AFTERCUT"));
                //--------------------------------
                AddEntry(CSettingList.TransitionEffectType.Mix, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_MIX"));
                AddEntry(CSettingList.TransitionEffectType.WipeDU, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPEDU"));
                AddEntry(CSettingList.TransitionEffectType.WipeUD, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPEUD"));
                AddEntry(CSettingList.TransitionEffectType.WipeLR, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPELR"));
                AddEntry(CSettingList.TransitionEffectType.WipeRL, JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPERL"));
                //--------------------------------
                AddEntry(CSettingList.GPIOutputDefaultType.LevelHigh, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_LEVELHIGH"));
                AddEntry(CSettingList.GPIOutputDefaultType.LevelLow, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_LEVELLOW"));
                AddEntry(CSettingList.GPIOutputDefaultType.PulseHigh, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_PULSEHIGH"));
                AddEntry(CSettingList.GPIOutputDefaultType.PulseLow, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_PULSELOW"));
                //--------------------------------
                AddEntry(CSettingList.ClipDisplay.ClipName, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_CLIP_NAME"));
                AddEntry(CSettingList.ClipDisplay.TimelineTCIn, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_ASSET_TCIN"));
                AddEntry(CSettingList.ClipDisplay.TimelineTCOut, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_ASSET_TCOUT"));
                AddEntry(CSettingList.ClipDisplay.ElementDuration, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_ELEMENT_DURATION"));
                AddEntry(CSettingList.ClipDisplay.ElementName, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_ELEMENT_NAME"));
                AddEntry(CSettingList.ClipDisplay.ElementTCIn, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_ELEMENT_TCIN"));
                AddEntry(CSettingList.ClipDisplay.ElementTCOut, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TIMELINE_ELEMENT_TCOUT"));
                // LsmId, VarId and None reuse the InfoField resource keys, which is fine across
                // types. A label repeated inside ClipDisplay itself would leave GetEnum unable to
                // tell the values apart.
                AddEntry(CSettingList.ClipDisplay.LsmId, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_LSMID"));
                AddEntry(CSettingList.ClipDisplay.UmId, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_UMID"));
                AddEntry(CSettingList.ClipDisplay.VarId, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_VARID"));
                AddEntry(CSettingList.ClipDisplay.None, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DISPLAYINFO_NONE"));
                //--------------------------------
                AddEntry(CSettingList.TimelineGrowingClipDisplayType.Black, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GROWING_CLIP_DISPLAY_OPTION_BLACK"));
                AddEntry(CSettingList.TimelineGrowingClipDisplayType.Train, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GROWING_CLIP_DISPLAY_OPTION_TRAIN"));
                //--------------------------------
                AddEntry(CSettingList.TimelineVideoPreviewDisplayType.Black, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_VIDEO_PREVIEW_DISPLAY_OPTION_BLACK"));
                AddEntry(CSettingList.TimelineVideoPreviewDisplayType.FirstFrame, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_VIDEO_PREVIEW_DISPLAY_OPTION_FIRST_FRAME"));
                //--------------------------------
                AddEntry(CSettingList.ModeId.Name, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_MODEID_NAME"));
                AddEntry(CSettingList.ModeId.UmId, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_MODEID_UMID"));
                AddEntry(CSettingList.ModeId.VarId, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DESC_CLIP_MODEID_VARID"));
                //--------------------------------
                AddEntry(CSettingList.PlayListFontSize.BigFont, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_FONT_SIZEITEM2"));
                AddEntry(CSettingList.PlayListFontSize.SmallFont, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_FONT_SIZEITEM1"));
            }
            catch (System.Exception ex)
            {
                // Logs the failure and leaves the partly filled table in place, so the constructor
                // and ReloadLanguage still return normally.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the label for a value. A type that was never registered falls back to the member
        /// name via ToString; for example, DayOfWeek.Monday returns "Monday". A registered type
        /// that lacks this value returns null rather than the name. A null argument throws on
        /// GetType, is logged, and also returns null.
        /// </summary>
        public string GetLabel(Enum _en)
        {
            string _label = null;
            try
            {
                Dictionary<Enum, string> _subDictionnary = null;
                if (!m_Dictionary.TryGetValue(_en.GetType(), out _subDictionnary))
                {
                    _label = _en.ToString();

                }
                else
                {
                    try
                    {
                        // Indexes m_Dictionary again. A value missing from the type's group throws
                        // KeyNotFoundException, which the empty catch discards without logging, so
                        // _label stays null.
                        _label = m_Dictionary[_en.GetType()][_en];
                    }
                    catch
                    {
                    }

                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _label;
        }

        /// <summary>
        /// Maps a label back to a value of _typeOfEnum. For a registered type, it compares the
        /// label against every entry of that type. The loop does not stop at a hit, so if labels
        /// repeat, the last matching key enumerated is returned. An unregistered type goes through
        /// Enum.Parse, which accepts member names or numeric strings. An unknown name, a non-enum
        /// type or a null argument throws and is logged. A label that matches nothing returns null,
        /// so callers must check the result before casting to the concrete enum.
        /// </summary>
        public Enum GetEnum(Type _typeOfEnum, string _label)
        {
            Enum _enRet = null;
            try
            {
                Dictionary<Enum, string> _subDictionnary = null;
                if (!m_Dictionary.TryGetValue(_typeOfEnum, out _subDictionnary))
                {
                    // For example, GetEnum(typeof(DayOfWeek), "Monday") reaches here and returns
                    // DayOfWeek.Monday boxed as Enum.
                    _enRet = (Enum)Enum.Parse(_typeOfEnum, _label);
                }
                else
                {
                    foreach (Enum _enum in _subDictionnary.Keys)
                    {
                        // String == compares the text exactly and case-sensitively. A label taken
                        // from GetPossibleValues for the same type therefore round-trips, while a
                        // label that differs in case or spacing finds nothing.
                        if (_subDictionnary[_enum] == _label)
                        {
                            _enRet = _enum;
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _enRet;
        }

        /// <summary>
        /// Lists every label registered for the type, in the sub-dictionary's enumeration order;
        /// these are the strings GetEnum maps back. An unregistered type yields an empty list,
        /// whereas GetLabel falls back to member names. A new list is built on each call, so
        /// callers can change it without touching the table. A null type throws inside TryGetValue,
        /// is logged, and the empty list is returned.
        /// </summary>
        public List<string> GetPossibleValues(Type _typeOfEnum)
        {
            List<string> _possible = new List<string>();
            try
            {
                Dictionary<Enum, string> _subDictionnary = null;
                if (m_Dictionary.TryGetValue(_typeOfEnum, out _subDictionnary))
                {
                    foreach (string _label in _subDictionnary.Values)
                    {
                        _possible.Add(_label);
                    }

                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _possible;
        }
    }
}
