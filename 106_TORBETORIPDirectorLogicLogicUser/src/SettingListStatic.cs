/*
 * Builds the table of factory default settings once, when an instance is created, and exposes it
 * through FactorySettings, keyed by each setting's key. The constructor calls the two-step
 * AddToFactorySetting helper once per LogicSettings member it registers. The short overload turns
 * the enum member into its name string, and the long one asks FactoryPrivate to wrap the value in
 * an ILogicSettingBasePrivate and adds it to the dictionary. Values are of many types (enums,
 * bool, int, string, System.Drawing.Color, and duration, time or speed objects from
 * LogicFactoryInternal), which the generic parameter T carries through. Any exception stops the
 * rest of the registration and is logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// This class lists account module's settings that are "global". There are implicitly global for all the accounts.
    /// </summary>
    internal class SettingListStatic: ILogicSettingListStatic
    {
        /// <summary>
        /// This dictionary contains all the available settings, with a default value (when nothing else has been positioned).
        /// </summary>
        public Dictionary<string, ILogicSettingBasePrivate> FactorySettings { get; private set;}

        
        /// <summary>
        /// Fills FactorySettings in source order. The object is usable even if construction failed
        /// part way, but FactorySettings then holds only the entries added before the exception.
        /// </summary>
        public SettingListStatic()
        {
            // One try block wraps every registration, so a single failing entry (for example a
            // duplicate key rejected by Dictionary.Add) skips every entry after it rather than
            // just itself. The catch then hands the exception to the infrastructure log under
            // "UserManager".
            try
            {
                // The dictionary must exist before the first AddToFactorySetting call, because
                // every call ends in FactorySettings.Add.
                FactorySettings = new Dictionary<string, ILogicSettingBasePrivate>();

                // Entries without a description argument take the optional parameter's default of
                // an empty string. That holds for most enum-valued settings below.
                AddToFactorySetting(LogicSettings.USER_INTERFACE_LANGUAGE, false, LogicLanguage.English);
                AddToFactorySetting(LogicSettings.USER_INTERFACE_XT_STRUCTURE, false, LogicViewXTStructure.VS);
                AddToFactorySetting(LogicSettings.KEY_OUTPUT, false, LogicKeyOutput.PRESENTATION);
                AddToFactorySetting(LogicSettings.BF_DRAG_DROP_COPY_MOVE, false, LogicPlayListCopyMove.MOVE);
                // An empty string is a real default value here, not a missing one. It is stored
                // like any other value.
                AddToFactorySetting(LogicSettings.DEFAULT_PATH_GRAB_FILES, false, "", "Default path for grabbed files");
                AddToFactorySetting(LogicSettings.GRAB_ON_GANGED_ELEMENTS, false, false, "Grab on all ganged recorders or linked clips");
                AddToFactorySetting(LogicSettings.USER_INTERFACE_XFILE_STRUCTURE, false, LogicViewFileStructure.XSEND_2_XT);
                // A plain int is stored as given; this table applies no range check to it.
                AddToFactorySetting(LogicSettings.USER_INTERFACE_JPEG_QUALITY, false, 12);
                AddToFactorySetting(LogicSettings.MULTICAMGRIDCONNECTED, false, true);


                // play window settings 100-199
                AddToFactorySetting(LogicSettings.PLAY_WIN_VARIABLE_SPEED, false, LogicFactoryInternal.Instance.CreateILogicFFSpeedSetting("SettingListStatic", 300,600,false), "Play Var Speed");
                // Speed defaults come from LogicFactoryInternal.CreateILogicFFSpeedSetting, which
                // receives "SettingListStatic" as its first argument followed by numeric and
                // boolean parameters. This table only stores the returned object; what the numbers
                // mean is decided by that factory method. The fast forward and rewind entries pass
                // identical arguments.
                AddToFactorySetting(LogicSettings.PLAY_WIN_FF_SPEED, false, LogicFactoryInternal.Instance.CreateILogicFFSpeedSetting("SettingListStatic", 6000, 600, true), "Fast Forward Speed");
                AddToFactorySetting(LogicSettings.PLAY_WIN_REW_SPEED, false, LogicFactoryInternal.Instance.CreateILogicFFSpeedSetting("SettingListStatic", 6000, 600, true), "Fast Rewind Speed");
                AddToFactorySetting(LogicSettings.PLAY_WIN_AUTO_PLAY_ON_LOAD, false, false, "Auto Play when loaded");



                // clip window settings 200 - 299
                AddToFactorySetting(LogicSettings.CLIP_WIN_GUARDBAND_THRESHOLD, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "05s00"), "Guardbands");
                // Duration defaults are built by CreateILogicDurationSetting from a string in the
                // same "NNsNN" shape used throughout this table. Each call creates its own object,
                // so two settings with equal text still hold separate instances.
                AddToFactorySetting(LogicSettings.CLIP_WIN_DEFAULT_DURATION, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "04s00"), "Clip Default duration");
                AddToFactorySetting(LogicSettings.CLIP_WIN_OPEN_NEW_ON_SAVE, false, true, "Open Save Clip Window");
                AddToFactorySetting(LogicSettings.CLIP_WIN_GRAB_ON_GANGED_REC, false, true,"Create clips on all ganged recorders");
                AddToFactorySetting(LogicSettings.CLIP_WIN_DEFAULT_SUB_CLIP_IN_GANGED_CLIPS, false, false, "Create sub clips on all ganged clips");
                AddToFactorySetting(LogicSettings.CLIP_WIN_DEFAULT_TRIM_IN_GANGED_CLIPS, false, false, "Trim all ganged clips");

                // Which clip the clip window shows defaults to the enum choice LAST_CLIP_CREATED.
                // The companion name setting on the next line holds the string "None", not an enum
                // value.
                AddToFactorySetting(LogicSettings.CLIP_WIN_CLIP_TO_SEE, false, LogicClipToSeeChoice.LAST_CLIP_CREATED);
                AddToFactorySetting(LogicSettings.CLIP_WIN_NAME_OF_CLIP_CHOOSEN, false, "None");

                // Pre-mark and post-mark use the same duration text and are registered as two
                // independent entries.
                AddToFactorySetting(LogicSettings.CLIP_WIN_PREMARK_DURATION, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "10s00"), "PreMark on automatic clip creation");
                AddToFactorySetting(LogicSettings.CLIP_WIN_POSTMARK_DURATION, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "10s00"), "PostMark on automatic clip creation");
                // The mode used for automatic clip creation is stored as a LogicModeId enum value.
                AddToFactorySetting(LogicSettings.CLIP_WIN_MODE_ON_AUTOMATIC_CLIP_CREATION, false, LogicModeId.PERFORMMODE);



                // effect window settings 300 - 399
                AddToFactorySetting(LogicSettings.SWITCH_WIN_VIDEO_EFFECT, false, Infrastructure.InfraLibrary.CIPRemoteConstants.VideoFX.CUT);
                // Effect defaults mix value kinds: the effect itself is a constant from
                // CIPRemoteConstants, while its speed is a duration object from the logic factory.
                AddToFactorySetting(LogicSettings.SWITCH_WIN_VIDOE_EFFECT_SPEED, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s05"), "Default Video Effect Duration");
                AddToFactorySetting(LogicSettings.SWITCH_WIN_AUDIO_EFFECT, false, Infrastructure.InfraLibrary.CIPRemoteConstants.AudioFX.CUT);
                AddToFactorySetting(LogicSettings.SWITCH_WIN_AUDIO_EFFECT_SPEED, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s05"), "Default Audio Effect Duration");

                // playlist window settings
                AddToFactorySetting(LogicSettings.PLAYLIST_INSERT_MODE, false, LogicPlayListInsertMode.CLIP_AFTER_ON_AIR);
                // The stop-action default is the enum member NoAction, so by default a stop is
                // registered with no follow-up action configured.
                AddToFactorySetting(LogicSettings.PLAYLIST_ACTION_TAKEN_ON_STOP, false, LogicPlayListActionTakenOnStop.NoAction);
                AddToFactorySetting(LogicSettings.PLAYLIST_SHOW_ON_AIR_TIME_LEFT, false, false, "Display time until end of current element");
                                
                
                // Colour settings store System.Drawing.Color values directly. Foreground and
                // background settings for each element state are separate keys, added in pairs.
                AddToFactorySetting(LogicSettings.PLAYLIST_ON_AIR_ELEMENT_FOUR_COLOUR, false, System.Drawing.Color.White, "On-Air element foreground colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_ON_AIR_ELEMENT_BACK_COLOUR, false, System.Drawing.Color.Green, "On-Air element background colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_CUED_ELEMENT_FOUR_COLOUR, false, System.Drawing.Color.Black, "Cued element foreground colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_CUED_ELEMENT_BACK_COLOUR, false, System.Drawing.Color.LightGreen, "Cued element background colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_COMMENT_FOUR_COLOUR, false, System.Drawing.Color.Black, "Comment foreground colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_COMMENT_BACK_COLOUR, false, System.Drawing.Color.MediumSlateBlue, "Comment background colour");
                // This speed entry uses a five-argument overload of CreateILogicFFSpeedSetting,
                // with an extra trailing boolean compared with the play window speed entries
                // above.
                AddToFactorySetting(LogicSettings.PLAYLIST_SPEED_TRNSTION, false, LogicFactoryInternal.Instance.CreateILogicFFSpeedSetting("SettingListStatic", 600, 600, false, true), "Default transition element speed");
                AddToFactorySetting(LogicSettings.PLAYLIST_VIDEO_EFFECT, false, Infrastructure.InfraLibrary.CIPRemoteConstants.VideoFX.DISSOLVE);
                AddToFactorySetting(LogicSettings.PLAYLIST_VIDEO_EFFECT_SPEED, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s05"), "PlayList Default Video Effect Duration");
                AddToFactorySetting(LogicSettings.PLAYLIST_AUDIO_EFFECT, false, Infrastructure.InfraLibrary.CIPRemoteConstants.AudioFX.DISSOLVE);
                AddToFactorySetting(LogicSettings.PLAYLIST_AUDIO_EFFECT_SPEED, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s05"), "PlayList Default Audio Effect Duration");
                AddToFactorySetting(LogicSettings.PLAYLIST_DEFAULT_TRANSPORT, false, LogicPlayListDefTransport.DEFAULT);
                // Despite its name, the specified-transport setting stores a duration object, not
                // a LogicPlayListDefTransport value. The enum choice lives in
                // PLAYLIST_DEFAULT_TRANSPORT just above.
                AddToFactorySetting(LogicSettings.PLAYLIST_SPECIFIED_TRANSPORT, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "01s00"), "PlayList Default Transport: Last to First Timer");
                AddToFactorySetting(LogicSettings.PLAYLIST_FIRST_MODE, false, LogicPlayListStartMode.ON_TRANS);

                // Time-of-day style defaults come from CreateILogicTimeSetting, parsed from a
                // four-field colon-separated string. The duration entries use the "NNsNN" form
                // instead.
                AddToFactorySetting(LogicSettings.PLAYLIST_SPECIFIED_TIME, false, LogicFactoryInternal.Instance.CreateILogicTimeSetting("SettingListStatic", "10:00:00:00"), "Will start at this time (if no other specified) when the ontime mode is selected");

                AddToFactorySetting(LogicSettings.PLAYLIST_SLOW_EFFECT_TIME, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "01s00"), "PlayList Predefined Effect Duration:slow");
                AddToFactorySetting(LogicSettings.PLAYLIST_MEDIUM_EFFECT_TIME, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s12"), "PlayList Predefined Effect Duration:medium");
                AddToFactorySetting(LogicSettings.PLAYLIST_FAST_EFFECT_TIME, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s02"), "PlayList Predefined Effect Duration:fast");
                AddToFactorySetting(LogicSettings.PLAYLIST_PREROLL_DURATION, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "02s00"), "PlayList Preroll duration");

                AddToFactorySetting(LogicSettings.PLAYLIST_GROUP_ELEMENT_FOUR_COLOUR, false, System.Drawing.Color.Black, "Group foreground colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_GROUP_ELEMENT_BACK_COLOUR, false, System.Drawing.Color.Gray, "Group background colour");

                AddToFactorySetting(LogicSettings.PLAYLIST_SHOW_WARNING_MESSAGE, false, true, "Display warning messages for playlist management");
                AddToFactorySetting(LogicSettings.PLAYLIST_SHOW_REMAIN_TIME, false, true, "Display time code or remaining time");
                AddToFactorySetting(LogicSettings.PLAYLIST_LINK_AUDIO_VIDEO_EFFECT, false, LogicLinkAudioVideoEffect.No);
                AddToFactorySetting(LogicSettings.PLAYLIST_INFO_FIELD_1, false, LogicInfoField.XTID);
                AddToFactorySetting(LogicSettings.PLAYLIST_INFO_FIELD_2, false, LogicInfoField.SUBJECT);
                AddToFactorySetting(LogicSettings.PLAYLIST_INFO_FIELD_3, false, LogicInfoField.PROGRAM);
                AddToFactorySetting(LogicSettings.PLAYLIST_INFO_FIELD_4, false, LogicInfoField.COMMENT);
                AddToFactorySetting(LogicSettings.PLAYLIST_INFO_FIELD_5, false, LogicInfoField.None);

                // The capacity warning threshold is a bare int with default 1. Its unit is not
                // defined in this table.
                AddToFactorySetting(LogicSettings.THRESHOLD_FOR_FAILURE, false, 1, "Capacity warning threshold");
                AddToFactorySetting(LogicSettings.CAPACITY_UNIT, false, LogicTimeUnit.HH_MM_SS);
                AddToFactorySetting(LogicSettings.CAPACITY_0UTPUT, false, LogicCapacityUnit.GBYTES);

                // Only four entries in this table pass true for the global flag: this one,
                // SCHEDULER_MIN_CLIP_DURATION, LOGGING_WIN_PROTECT_MEDIA_PREFIX and
                // LOGGING_WIN_AUTO_START_STOP_XT_RECORDER. Every other entry passes false.
                AddToFactorySetting(LogicSettings.SCHEDULER_STREAM_OVERLAP, true, LogicStreamOverlap.MANUAL_NO_OVERLAP);
                AddToFactorySetting(LogicSettings.SCHEDULER_NEW_CLIP_EDIT_WINDOWS, false, true, "Show or not the new/edit Schedule Windows when creating/modifying Clip per drag and drop");
                // A global setting whose value is a plain int of 20, described as the minimum clip
                // duration in the ingest scheduler.
                AddToFactorySetting(LogicSettings.SCHEDULER_MIN_CLIP_DURATION, true, 20, "Minimum clip duration in ingest scheduler");
                AddToFactorySetting(LogicSettings.SCHEDULER_MOUSE_MOVE_MIN, false, 5, "Min mouse move");
                AddToFactorySetting(LogicSettings.SCHEDULER_TRACK_HEIGHT, false, 65, "Track Height");
                AddToFactorySetting(LogicSettings.SCHEDULER_SUBTRACK_HEIGHT, false, 25, "Subtrack Height");
                AddToFactorySetting(LogicSettings.SCHEDULER_CAPACITY_TYPE, false, LogicCapacityType.RECORDING);


                AddToFactorySetting(LogicSettings.PLAYLIST_ON_AIR_ELEMENT2_FOUR_COLOUR, false, System.Drawing.Color.Black, "Playing & On-Air element foreground colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_ON_AIR_ELEMENT2_BACK_COLOUR, false, System.Drawing.Color.Orange, "Playing & On-Air element background colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_ONLINE_ELEMENT_FOUR_COLOUR, false, System.Drawing.Color.Black, "On-Line element foreground colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_ONLINE_ELEMENT_BACK_COLOUR, false, System.Drawing.Color.LightGray, "On-Line element background colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_MISSING_ELEMENT_FOUR_COLOUR, false, System.Drawing.Color.Black, "Missing element foreground colour");
                AddToFactorySetting(LogicSettings.PLAYLIST_MISSING_ELEMENT_BACK_COLOUR, false, System.Drawing.Color.LightGray, "Missing element background colour");

                // A zero delay is the default. The description text is stored alongside it, with
                // the unit spelled out there as milliseconds.
                AddToFactorySetting(LogicSettings.LOGGING_WIN_PRE_PURGE_TIME, false, 0, "Please enter the delay (in ms) between the actual T/C of the log and the T/C at which the log is created");
                // The default prefix string includes a trailing space, so it is stored as three
                // characters. Code that reads this setting gets the space as part of the value.
                AddToFactorySetting(LogicSettings.LOGGING_WIN_PROTECT_MEDIA_PREFIX, true, "PM ", "Please enter the string to use for prefixing the name of a Protect Media");
                AddToFactorySetting(LogicSettings.LOGGING_WIN_DONT_SHOW_WARNING_MSG_DEACTIVATE, false, false, "Don't show a warning message when de-activating a logsheet");
                AddToFactorySetting(LogicSettings.LOGGING_WIN_DONT_SHOW_WARNING_MSG_ADD_PM, false, false, "Don't show a warning message when adding PM to a logsheet");
                // The automatic start and stop of the XT recorder is one of the four global
                // entries and defaults to off.
                AddToFactorySetting(LogicSettings.LOGGING_WIN_AUTO_START_STOP_XT_RECORDER, true, false, "The XT recorder is automatically started when an ingest is started and stopped when the ingest is stopped");
                AddToFactorySetting(LogicSettings.LOGGING_WIN_AUTO_NAME, false, false, "The new ingest window will not be shown when an ingest is started and the clip will be named using the Auto-name formatting string setting");
                // The auto-name format string and the streamed filename format string default to
                // empty strings. The filename description says an empty value means other settings
                // are used instead.
                AddToFactorySetting(LogicSettings.LOGGING_WIN_AUTO_NAME_FORMAT_STRING, false, "", "Please enter the format string to user for naming clips");
                AddToFactorySetting(LogicSettings.LOGGING_WIN_FILENAME_FORMAT_STR, false, "", "Please enter the format string to user for naming streamed files. Leave empty to user XFile settings");
                AddToFactorySetting(LogicSettings.LOGGING_WIN_SWITCH_ENTER_CTRL, false, false, "Switch ENTER and CTL+ENTER behaviour. When this option is selected, when in the description field, ENTER validates the log and CTL+ENTER goes to the next line. ");

                AddToFactorySetting(LogicSettings.TIMELINE_CLIP_MARK_INFO, false, LogicClipDisplay.MARKS_VIDEOPREVIEW_TITLE);
                AddToFactorySetting(LogicSettings.TIMELINE_CLIP_DESCRIPTION, false, LogicClipDisplay.PERCENTAGE_GROWING);
                AddToFactorySetting(LogicSettings.TIMELINE_EVENT_MARK_INFO, false, LogicClipDisplay.None);
                AddToFactorySetting(LogicSettings.TIMELINE_EVENT_DESCRIPTION, false, LogicClipDisplay.None);
                AddToFactorySetting(LogicSettings.TIMELINE_TRANSITION_EFFECT_TYPE, false, LogicTransitionEffectType.AUTOMATIC);
                AddToFactorySetting(LogicSettings.TIMELINE_TRANSITION_EFFECT_DURATION, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s16"), "Default Manual Transition Effect Duration");
                AddToFactorySetting(LogicSettings.TIMELINE_TRANSITION_EFFECT_POSITION, false, LogicTransitionEffectPosition.Center);
                AddToFactorySetting(LogicSettings.TIMELINE_VIDEO_TRANSITION_EFFECT_TYPE, false, LogicTransitionEffectType.AUTOMATIC);
                AddToFactorySetting(LogicSettings.TIMELINE_VIDEO_TRANSITION_EFFECT_DURATION, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s16"), "Default Video Transition Effect Duration");
                AddToFactorySetting(LogicSettings.TIMELINE_VIDEO_TRANSITION_EFFECT_POSITION, false, LogicTransitionEffectPosition.Center);
                AddToFactorySetting(LogicSettings.TIMELINE_AUDIO_TRANSITION_EFFECT_DURATION, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s16"), "Default Audio Transition Effect Duration");
                AddToFactorySetting(LogicSettings.TIMELINE_AUDIO_TRANSITION_EFFECT_POSITION, false, LogicTransitionEffectPosition.Center);
                AddToFactorySetting(LogicSettings.TIMELINE_VOLUME_AUTOMATION_DISPLAY_RANGE_MAX, false, 6, "Volume Automation Max Display Range");
                // The range bounds are independent int settings, 6 for the maximum and -12 for the
                // minimum. Nothing here enforces that the minimum stays below the maximum when
                // either is changed later.
                AddToFactorySetting(LogicSettings.TIMELINE_VOLUME_AUTOMATION_DISPLAY_RANGE_MIN, false, -12, "Volume Automation Min Display Range");

                // All eight GPIO mark-in and mark-out outputs, for recording and playing, exact
                // and not, default to GPI_NONE.
                AddToFactorySetting(LogicSettings.GPIO_RECORDING_AT_MARK_IN, false, LogicGPIOutputDefaultType.GPI_NONE);
                AddToFactorySetting(LogicSettings.GPIO_RECORDING_EXACT_AT_MARK_IN, false, LogicGPIOutputDefaultType.GPI_NONE);
                AddToFactorySetting(LogicSettings.GPIO_PLAYING_AT_MARK_IN, false, LogicGPIOutputDefaultType.GPI_NONE);
                AddToFactorySetting(LogicSettings.GPIO_PLAYING_EXACT_AT_MARK_IN, false, LogicGPIOutputDefaultType.GPI_NONE);
                AddToFactorySetting(LogicSettings.GPIO_RECORDING_AT_MARK_OUT, false, LogicGPIOutputDefaultType.GPI_NONE);
                AddToFactorySetting(LogicSettings.GPIO_RECORDING_EXACT_AT_MARK_OUT, false, LogicGPIOutputDefaultType.GPI_NONE);
                AddToFactorySetting(LogicSettings.GPIO_PLAYING_AT_MARK_OUT, false, LogicGPIOutputDefaultType.GPI_NONE);
                AddToFactorySetting(LogicSettings.GPIO_PLAYING_EXACT_AT_MARK_OUT, false, LogicGPIOutputDefaultType.GPI_NONE);

                // Both GPIO timing entries are duration objects. The advance uses the all-zero
                // duration text and the pulse uses a non-zero one.
                AddToFactorySetting(LogicSettings.GPIO_ADVANCE_OF, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s00"), "GPI Advance Of");
                AddToFactorySetting(LogicSettings.GPIO_PULSE, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "01s00"), "GPI Pulse");

                AddToFactorySetting(LogicSettings.LOGSHEET_REPLACE_PREROLL, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "05s00"), "Replace Preroll Duration");
                AddToFactorySetting(LogicSettings.LOGSHEET_REPLACE_POSTROLL, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "02s00"), "Replace Postroll Duration");

                AddToFactorySetting(LogicSettings.GENERAL_DATE_FORMAT, false, LogicGeneralDateFormat.ddmmyyyy);
                AddToFactorySetting(LogicSettings.GENERAL_FREE_TEXT_SEARCH_BEHAVIOUR, false, LogicGeneralFreetextSearchBehaviour.BEGINS_WITH);

                AddToFactorySetting(LogicSettings.LOGGING_WIN_AUTO_NAME_FORMAT_STRING_PREFIX, false, "", "This string is used when the new ingest/new clip window is displayed. It acts as a prefix");
                // The auto-name counter starts at 1 and its length setting at 4. Both are ints
                // stored without any link between them in this table.
                AddToFactorySetting(LogicSettings.LOGGING_WIN_AUTO_NAME_COUNTER, false, 1, "autoname -> %Counter");
                AddToFactorySetting(LogicSettings.LOGGING_WIN_AUTO_NAME_COUNTER_LENGTH, false, 4, "autoname -> %Counter Lenght");

                // Clip output and capture filename formats default to empty strings. The
                // descriptions state that empty means falling back to other configured defaults.
                AddToFactorySetting(LogicSettings.CLIP_OUTPUT_FILENAME_FORMAT_STR, false, "", "Format string to use when creating clip files (backup, send to...). If left empty, the default XTAccess/XFile settings will be used.");
                AddToFactorySetting(LogicSettings.CLIP_CAPTURE_FILENAME_FORMAT_STR, false, "", "Format string to use when capturing image in control panel. If left empty, the default XTAccess/XFile settings will be used.");

                AddToFactorySetting(LogicSettings.PLAYLIST_CONSO_OUTPUT_FILENAME_FORMAT_STR, false, "", "Format string to use when creating consolidated playlists. If left empty, the default XTAccess/XFile settings will be used.");
                AddToFactorySetting(LogicSettings.PLAYLIST_START_ON_TIME_SECURITY_MARGIN, false, LogicFactoryInternal.Instance.CreateILogicTimeSetting("SettingListStatic", "00:10:00:00"), "Start on time security warning");

                // The initial IP edit timecode is a time setting built from an all-zero four-field
                // string.
                AddToFactorySetting(LogicSettings.LOGSHEET_INITIAL_IPEDIT_TC, false, LogicFactoryInternal.Instance.CreateILogicTimeSetting("SettingListStatic", "00:00:00:00"), "Ip Edit initial timecode");

                AddToFactorySetting(LogicSettings.GPI_TRACK_NBR_MARK_IN, false, LogicGPINbrOnMark.TRACK_NUMBER);
                AddToFactorySetting(LogicSettings.GPI_TRACK_TYPE_MARK_IN, false, LogicGPITypeOnMark.None);
                // Mark-in and mark-out each get a track number choice, a track type and an int
                // offset, registered as three keys per side with offsets defaulting to 0.
                AddToFactorySetting(LogicSettings.GPI_TRACK_OFFSET_MARK_IN, false, 0, "GPI Offset on MarkIN");
                
                AddToFactorySetting(LogicSettings.GPI_TRACK_NBR_MARK_OUT, false, LogicGPINbrOnMark.TRACK_NUMBER);
                AddToFactorySetting(LogicSettings.GPI_TRACK_TYPE_MARK_OUT, false, LogicGPITypeOnMark.None);
                AddToFactorySetting(LogicSettings.GPI_TRACK_OFFSET_MARK_OUT, false, 0, "GPI Offset on MarkOUT");

                AddToFactorySetting(LogicSettings.VIDEO_DELAY_OUT_COMPENSATION, false, 0, "Video delay compensation");
                AddToFactorySetting(LogicSettings.AUDIO_DELAY_OUT_COMPENSATION, false, 0, "Audio delay compensation");
                AddToFactorySetting(LogicSettings.AUDIO_TRACKS_FOLLOW_TRACK_SELECTION, false, false, "Follow track selection");
                AddToFactorySetting(LogicSettings.AUDIO_TRACKS_SWAP1, false, false, "G1 (a1, a2)");
                AddToFactorySetting(LogicSettings.AUDIO_TRACKS_SWAP2, false, false, "G2 (a3, a4)");
                AddToFactorySetting(LogicSettings.AUDIO_TRACKS_SWAP3, false, false, "G3 (a5, a6)");
                AddToFactorySetting(LogicSettings.AUDIO_TRACKS_SWAP4, false, false, "G4 (a7, a8)");
                // All four swap configurations share the same default: sixteen tokens A1 through
                // A16 joined by "*". Each is a separate string entry, so changing one leaves the
                // others at this value.
                AddToFactorySetting(LogicSettings.AUDIO_TRACKS_SWAP1_CONFIG, false, "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16", "G1 Swap config");
                AddToFactorySetting(LogicSettings.AUDIO_TRACKS_SWAP2_CONFIG, false, "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16", "G2 Swap config");
                AddToFactorySetting(LogicSettings.AUDIO_TRACKS_SWAP3_CONFIG, false, "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16", "G3 Swap config");
                AddToFactorySetting(LogicSettings.AUDIO_TRACKS_SWAP4_CONFIG, false, "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16", "G4 Swap config");

                // GPI in and GPI out pulse durations both default to the all-zero duration text,
                // unlike GPIO_PULSE above.
                AddToFactorySetting(LogicSettings.GPI_PULSE_DURATION_ON_GPI_IN, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s00"), "Pulse duration on GPI In");
                AddToFactorySetting(LogicSettings.GPI_PULSE_DURATION_ON_GPI_OUT, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "00s00"), "Pulse duration on GPI Out");
                AddToFactorySetting(LogicSettings.PLAYLIST_POSTROLL_DURATION, false, LogicFactoryInternal.Instance.CreateILogicDurationSetting("SettingListStatic", "02s00"), "PlayList postroll duration");

                AddToFactorySetting(LogicSettings.PLAYLIST_REMAINING_TIME_TO_DISPLAY, false, LogicPlayListRemainingTime.DEFAULT);
                AddToFactorySetting(LogicSettings.PLAYLIST_SET_NEW_PLAYLIST_AS_DEFAULT, false, false, "Set new playlist as default playlist");
                AddToFactorySetting(LogicSettings.PLAYLIST_DISABLE_DOUBLE_CLICK, false, false, "Disable double click on the playlist");
                // The default track timecode is a time setting. It shares its text with
                // PLAYLIST_SPECIFIED_TIME but is built as a separate object.
                AddToFactorySetting(LogicSettings.DEFAULT_TRACK_TIME_CODE, false, LogicFactoryInternal.Instance.CreateILogicTimeSetting("SettingListStatic", "10:00:00:00"), "Default Tc Track value");
                AddToFactorySetting(LogicSettings.TRACK_TIME_CODE_VALIDATION_WARNING, false, false, "Always validate Tc Track at backup");
                AddToFactorySetting(LogicSettings.TIMELINE_GROWING_CLIP_DISPLAY_TYPE, false, LogicTimelineGrowingClipDisplayType.GROWING_WITH_BLEND);
                AddToFactorySetting(LogicSettings.REMAINING_COMMIT_THRESHOLD_WARNING, false, LogicFactoryInternal.Instance.CreateILogicTimeSetting("SettingListStatic", "00:01:00:00"), "Remaining commit threshold warning");
                AddToFactorySetting(LogicSettings.TIMELINE_VIDEO_PREVIEW_DISPLAY_TYPE, false, LogicTimelineVideoPreviewDisplayType.COMBINED);
                AddToFactorySetting(LogicSettings.PLAYLIST_FONT_SIZE_TYPE, false, LogicPlayListFontSizeType.SmallFont);
                AddToFactorySetting(LogicSettings.PLAYLIST_SPLIT_MODE, false, LogicPlayListSplitMode.NONE);

                // The closing group is playlist boolean flags, each with a short description used
                // as its label.
                AddToFactorySetting(LogicSettings.PLAYLIST_ELEMENT_INSERT_SCENARIO_CLIP_SLOMO_SPEED, false, true, "Insert clips at slo-mo speed");
                AddToFactorySetting(LogicSettings.PLAYLIST_CONSO_WIN_SUMMARY_TOTAL_PLAYLIST_DURATION, false, true, "Total playlist duration");
                AddToFactorySetting(LogicSettings.PLAYLIST_CONSO_WIN_MODE_LOG, false, true, "As run log");
                AddToFactorySetting(LogicSettings.PLAYLIST_CONSO_WIN_MODE_COMMITMENT_LOG, false, false, "End cue");
                // This is the last registration. If the block reaches here without an exception,
                // the constructor leaves normally with every entry added.
                AddToFactorySetting(LogicSettings.PLAYLIST_CONSO_WIN_MODE_PLAY, false, true, "Post-roll");
                 
            }

            catch (Exception e) { Infrastructure.InfraStaticPublic.Instance.Log.AddException("UserManager", e); }
        }

        /// <summary>
        /// Short overload used by every call in the constructor. It derives the string key from the
        /// enum member's name and forwards everything else unchanged. For example,
        /// LogicSettings.GPIO_PULSE becomes the key "GPIO_PULSE". The description defaults to an
        /// empty string when the caller leaves it out.
        /// </summary>
        private void AddToFactorySetting<T>(LogicSettings dASettings, bool _isGlobal, T _value, string _description = "")
        {
            // Enum.GetName returns the declared member name for the value, so the key always
            // matches the spelling of the LogicSettings member.
            AddToFactorySetting(dASettings, Enum.GetName(typeof(LogicSettings), dASettings), _isGlobal, _value, _description);
        }

        /// <summary>
        /// Long overload that creates the setting object and stores it. The caller may pass any key
        /// string here, although the constructor only reaches it through the enum-name overload.
        /// </summary>
        private void AddToFactorySetting<T>(LogicSettings _settingID, string _key, bool _isGlobal, T _value, string _description = "")
        {
            // _value is passed in two argument positions of CreateILogicSettingBase, so both
            // values held by the new setting start out as the same object or value. For reference
            // types such as the duration and time settings, that means one instance, not a copy.
            // The global flag is passed through as given.
            ILogicSettingBasePrivate newSetting = FactoryPrivate.Instance.CreateILogicSettingBase(_settingID, _key, _description, _value, _value, _isGlobal);
            // The dictionary key is the Key property reported by the created setting, not the _key
            // argument directly. Dictionary.Add throws when that key is already present, which the
            // constructor's catch turns into a logged exception and an early stop.
            FactorySettings.Add(newSetting.Key, newSetting);
        }
    }
}
