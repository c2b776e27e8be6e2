/*
 * Declares the vocabulary of user settings: nested enumerations listing the choices a setting can
 * take, and FactorySettings, a static table that maps each CSettingInfo.SettingsID to a Setting
 * object carrying its factory default. The static constructor fills the table once, adding one
 * EnumSetting, IntSetting, BoolSetting, StringSetting, DurationSetting, TimeSetting, ColourSetting
 * or FFSpeedSetting per ID. Enum entries pair a value of one of the nested enums with a
 * Setting.SettingType tag and carry no label. Every other kind takes a display label and a plainly
 * typed default. Many enums give extra names to existing numbers, so one stored value can be
 * reached through several spellings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Settings
{
    /// <summary>
    /// Used only as a holder: it has no instance fields, so its nested enums and the static table
    /// are reached through the type name, as in CSettingList.Language.English. Because it is a
    /// struct, new CSettingList() and default(CSettingList) are still legal expressions but hold
    /// nothing.
    /// </summary>
    public struct CSettingList
    {
        #region Enumerations
        /// <summary>
        /// Members take implicit values in declaration order: Chinese 0, English 1, French 2,
        /// Japanese 3, Korean 4. Inserting a name anywhere but at the end renumbers every member
        /// after it. The factory default for GENERAL_LANGUAGE is English, value 1.
        /// </summary>
        public enum Language
        {
            Chinese,
            English,
            French,
            Japanese,
            Korean
        }

        /// <summary>
        /// The first eighteen members are numbered 0 to 17 in order: DoNotDisplay 0,
        /// DisplayXTNoPageBank 1, DisplayXTWithPageBank 2, and so on up to XTComplete 17. New
        /// members belong before the alias block. A member added after XTSimplify without an
        /// initializer would count on from that alias's value 1 and become 2, colliding with
        /// DisplayXTWithPageBank.
        /// </summary>
        public enum ViewXTStructure
        {
            DoNotDisplay,
            DisplayXTNoPageBank,
            DisplayXTWithPageBank,
            ByMachine,
            ChannelsTree,
            CommonMachineTypeStructure,
            EventOnly,
            Flat,
            Hierarchical,
            KEEP_ALL_STORAGES,
            Level2,
            Machine,
            Mchannel_mlsm,
            Nested,
            ONLY_KEEP_ONLINE_STORAGES,
            PlaylistTree,
            XT,
            XTComplete,
            // the names other parts use for the values above
            BankPage = DisplayXTWithPageBank,
            None = DoNotDisplay,
            XTPageBank = DisplayXTWithPageBank,
            XTSimplify = DisplayXTNoPageBank,
        }

        /// <summary>How a playlist takes the fill and key variable IDs of its elements (Playlist.FillKeyType).</summary>
        public enum FillKeySelectionMode
        {
            Automatic,
            ForcedUseofRegistryFill,
            ForcedUseofRegistryKey,
        }

        /// <summary>
        /// Black 0 and White 1 are implicit, and the rest are pinned to 2, 3 and 4, so the
        /// numbering has no gaps. White, value 1, is the factory default for
        /// GENERAL_KEY_DEF_OUTPUT.
        /// </summary>
        public enum KeyOutput
        {
            Black,
            White,
            Dskey = 2,
            INTERNAL = 3,
            Key = 4,
            // the names other parts use for the values above
            BLACK = Black, KEYOUTPUT_NORMAL = Black, KEY_BLACK = Black,
            KEY_WHITE = White,
        }

        /// <summary>
        /// Name, VarId and UmId are 0, 1 and 2, and every member from BOTH on is explicit. The
        /// numbers 4, 7, 15, 24 and 26 have no member, so casting one of those integers to ModeId
        /// gives a value that Enum.IsDefined rejects. PLAYLIST is 19 and PlayList is 20: they
        /// differ only in case but are separate values, not aliases.
        /// </summary>
        public enum ModeId
        {
            Name,
            VarId,
            UmId,
            BOTH = 3,
            CLIP_ID = 5,
            CLIP_ID_COLLEGE = 6,
            CLIP_ID_VARPROD_NUM = 8,
            CYCLE = 9,
            EDL = 10,
            ENUM_SETTING_LAST_CLIP_CREATION = 11,
            ID_MEDIA = 12,
            LOGGING = 13,
            LSM_ID = 14,
            LibVar = 16,
            LouthID = 17,
            META_DATA = 18,
            PLAYLIST = 19,
            PlayList = 20,
            REGIE = 21,
            STANDBY_MODE = 22,
            TRAINING = 23,
            VARIABLE = 25,
            dsp_BILG = 27,
            dsp_EbuC = 28,
            dsp_Eng = 29,
            eModeLocation = 30,
            eModeNone = 31,
            // the names other parts use for the values above
            ClipName = Name, NotSet = Name, cst_ClipListMode_Normal = Name, eModeShortName = Name,
            VARIANT = VarId, VAR_ID = VarId, VarID = VarId, cst_ClipListMode_Variant = VarId,
            /// <summary>
            /// Four names for 17, which is LouthID, and UM for 2, which is UmId. A switch over
            /// ModeId can use only one name per number, because two case labels with the same
            /// constant value do not compile.
            /// </summary>
            CLIPLOUTH = LouthID, CLIP_ID_LOUTH = LouthID, cst_ClipListMode_Louth = LouthID, LibCliOuth = LouthID, UM = UmId,
        }

        /// <summary>
        /// OnlyClipsICreated 0 and AllClipsIMaySee 1 are implicit, and the pinned members continue
        /// with 2, 3 and 4 without gaps. AllClipsIMaySee is the factory default for
        /// CLIP_LASTCREATEDLIST.
        /// </summary>
        public enum ClipToSeeChoice
        {
            OnlyClipsICreated,
            AllClipsIMaySee,
            ClipListOnSeeAll = 2,
            IPCLIP_EXCLUDE_RUSH = 3,
            IPCLIP_INCLUDE_RUSH = 4,
        }

        /// <summary>
        /// Before is 0 and After is 1. After is the PL_INSERT_MODE default and also carries the
        /// name PLAYLIST_AFTERCURSOR. The members pinned to 2, 3 and 4 follow without gaps.
        /// </summary>
        public enum PlayListInsertMode
        {
            Before,
            After,
            INSERT = 2,
            IPD_INSERT_MODE_OWERWRITE = 3,
            IPD_INSERT_MODE_SHIFT_RIGHT = 4,
            // the names other parts use for the values above
            PLAYLIST_AFTERCURSOR = After,
        }

        /// <summary>
        /// NoAction 0 is the factory default for GENERAL_ACTION_CHANNEL_IDLE. BLACK and Black both
        /// equal OutputResetToBlack, which is 1. A switch over this enum may list only one of those
        /// three names, since a second case label with the same value fails to compile.
        /// </summary>
        public enum PlayListActionTakenOnStop
        {
            NoAction,
            OutputResetToBlack,
            Command,
            // the names other parts use for the values above
            BLACK = OutputResetToBlack, Black = OutputResetToBlack,
        }

        /// <summary>
        /// Automatic 0 to JumpOnTime 4 are implicit, and 5 and 6 are explicit, giving a gapless
        /// range 0 to 6. Automatic is the PL_DEF_START_MODE default. Because it is 0, a zeroed
        /// field of this type already equals that default.
        /// </summary>
        public enum PlayListStartMode
        {
            Automatic,
            Manual,
            OnTime,
            OnGPI,
            JumpOnTime,
            NextOnChannel = 5,
            OnButtonPress = 6,
        }

        /// <summary>
        /// Values run 0 to 5 without gaps. None, value 0, is the factory default for
        /// PL_DEF_STILL_MODE, so a zeroed field of this type already holds it.
        /// </summary>
        public enum PlayListDefTransport
        {
            None,
            StopOnFirstFrameCurrentClip,
            StopOnLastFramePreviousClip,
            StopOnLastFrameWaitAndJumpFirstFrame,
            OnBothDirections = 4,
            OnPlaylistEntry = 5,
        }

        /// <summary>
        /// Every member has an explicit value that matches the percentage its name spells out:
        /// FiftyPerCent is 50 and ThreeTimes is 300. Order does not decide the numbers, so members
        /// can be rearranged freely. No member is 0, which means default(FFSpeedValues) names
        /// nothing.
        /// </summary>
        public enum FFSpeedValues
        {
            TwentyFivePerCent = 25,
            ThirtyThreePerCent = 33,
            FiftyPerCent = 50,
            SixtySixPerCent = 66,
            SeventyFivePerCent = 75,
            OneHundredPerCent = 100,
            OneHundredThirtyThreePerCent = 133,
            OneHundredSixtySixPerCent = 166,
            TwoHundredPerCent = 200,
            TwoHundredThirtyThreePerCent = 233,
            TwoHundredSixtySixPerCent = 266,
            ThreeTimes = 300,
            ThreeHundredThirtyThreePerCent = 333,
            ThreeHundredSixtySixPerCent = 366,
            FiveTimes = 500,
            TenTimes = 1000,
            ThirtyFiveTimes = 3500
        };

        /// <summary>
        /// Values 0 to 7 run without gaps. DialogBox, value 2, also named Ask, is the
        /// GENERAL_COPY_MOVE default.
        /// </summary>
        public enum PlayListCopyMove
        {
            Windows,
            Google,
            DialogBox,
            Both = 3,
            Copy = 4,
            CopyUp = 5,
            Move = 6,
            MoveUp = 7,
            // the names other parts use for the values above
            Ask = DialogBox,
        }

        /// <summary>
        /// MB, value 0, is the INGEST_CAPA_UNIT default. Mb is the same number under a second
        /// spelling.
        /// </summary>
        public enum CapacityUnit
        {
            MB,
            TC,
            // the names other parts use for the values above
            Mb = MB,
        }

        /// <summary>
        /// Hours, value 0, is the factory unit for INGEST_CAPA_WARNING_UNIT. Paired with
        /// INGEST_CAPA_WARNING_VALUE of 1, the shipped warning threshold is 1 in Hours.
        /// </summary>
        public enum TimeUnit
        {
            Hours,
            Minutes,
            Seconds
        }

        /// <summary>
        /// Live 0 and Scheduled 1 are implicit, and the explicit 2 and 3 follow without a gap. Live
        /// is the INGEST_CAPA_TYPE default.
        /// </summary>
        public enum CapacityType
        {
            Live,
            Scheduled,
            CONSIDER_PLANNING = 2,
            TimeCode = 3,
        }

        /// <summary>
        /// Split, value 0, is the INGEST_OVERLAP_MGT default.
        /// </summary>
        public enum StreamOverlap
        {
            Split,
            Merge
        }

        /// <summary>
        /// AssetName 0 through VarID 9 are implicit, COMPOSITE_NAME is 10, 11 is unused, STORAGE is
        /// 12 and TITLE is 13. None sits at 8 rather than 0, so a zeroed InfoField means AssetName,
        /// not None.
        /// </summary>
        public enum InfoField
        {
            AssetName,
            Duration,
            Error,
            TCIn,
            TCout,
            Category,
            Owner,
            LsmId,
            None,
            VarID,
            COMPOSITE_NAME = 10,
            STORAGE = 12,
            TITLE = 13,
            // the names other parts use for the values above
            CATEGORY = Category,
            DURATION = Duration,
            ERROR_MESSAGE = Error,
            OWNER = Owner,
            /// <summary>
            /// IN and OUT name 3 and 4, so they equal TCIn and TCout even though the casing of
            /// TCout differs.
            /// </summary>
            IN = TCIn, OUT = TCout,
        }

        /// <summary>
        /// ClipName 0 through None 10 are implicit, and AudioTitle 11 through VideoTitle 20 are
        /// explicit, a gapless range 0 to 20. As in InfoField, None is not 0 but 10, so a zeroed
        /// ClipDisplay means ClipName.
        /// </summary>
        public enum ClipDisplay
        {
            ClipName,
            TimelineTCIn,
            TimelineTCOut,
            ElementDuration,
            ElementName,
            ElementTCIn,
            ElementTCOut,
            LsmId,
            UmId,
            VarId,
            None,
            AudioTitle = 11,
            ClipColor = 12,
            ClipLouth = 13,
            ClipType = 14,
            INOUT = 15,
            LOUTHID = 16,
            ReelLouth = 17,
            TCTYPEIN = 18,
            TCTYPEOUT = 19,
            VideoTitle = 20,
            // the names other parts use for the values above
            NAME = ClipName,
            /// <summary>
            /// TCIN and TCOUT alias the element timecodes, 5 and 6, not TimelineTCIn and
            /// TimelineTCOut at 1 and 2. The timeline corner defaults below use the timeline pair,
            /// so writing TCIN there instead would change the stored value from 1 to 5.
            /// </summary>
            TCIN = ElementTCIn,
            TCOUT = ElementTCOut,
            LSMID = LsmId,
            VARID = VarId,
        }

        /// <summary>
        /// Mix 0 through FadeToFromBlack 6. TAKE_DEF_FX_TYPE defaults to Mix, and
        /// PL_DEF_VIDEO_FX_TYPE defaults to Cut (1). Both are tagged SettingType.VideoEffectType.
        /// </summary>
        public enum VideoEffectType
        {
            Mix,
            Cut,
            WipeLR,
            WipeRL,
            FadeToBlack,
            FadeFromBlack,
            FadeToFromBlack
        }

        /// <summary>
        /// Mix 0 through FadeToFromMute 5. Mix and Cut share the numbers 0 and 1 with
        /// VideoEffectType, but from 2 on the two enums name different effects: 2 is WipeLR in
        /// VideoEffectType and MixAfterCut here. A value cast from one enum to the other keeps its
        /// name only for 0 and 1.
        /// </summary>
        public enum AudioEffectType
        {
            Mix,
            Cut,
            MixAfterCut,
            FadeToMute,
            FadeFromMute,
            FadeToFromMute,
        }

        public enum TransitionEffectMode
        {
            Manual,
            AutomaticVideo,
            AutomaticAudio
        }

        /// <summary>
        /// Mix is 0, the four wipes are 1 to 4, and Defaut through SlideUp are pinned to 5 to 8.
        /// Wipe is another name for WipeLR (1). Mix is 0 here as in VideoEffectType, but WipeLR is
        /// 1 here and 2 there, so numbers do not carry across the two enums.
        /// </summary>
        public enum TransitionEffectType
        {
            Mix,
            WipeLR,
            WipeRL,
            WipeUD,
            WipeDU,
            Defaut = 5,
            MotionBlur = 6,
            SlideDown = 7,
            SlideUp = 8,
            // the names other parts use for the values above
            Wipe = WipeLR,
        }

        /// <summary>
        /// Before, Center and After are 0, 1 and 2, and each has a second name. All three
        /// TIMELINE_TE_*_POSITION defaults use Center, value 1, which can also be written Centered.
        /// </summary>
        public enum TransitionEffectPosition
        {
            Before,
            Center,
            After,
            // the names other parts use for the values above
            InToCenter = Before, Centered = Center, CenterToOut = After,
        }

        /// <summary>
        /// None is 0, followed by the pulse and level variants at 1 to 4. The order differs from
        /// GPIOutputDefaultType: 3 is LEVEL_HIGH here but PulseHigh there, so values must be
        /// matched by name, not by number, when moving between the two enums.
        /// </summary>
        public enum GPITypeOnMark
        {
            None,
            PULSE_HIGH,
            PULSE_LOW,
            LEVEL_HIGH,
            LEVEL_LOW
        }
        /// <summary>
        /// The four level and pulse members take 0 to 3, and the rest are pinned to 4 through 11.
        /// None is 9, not 0, so a zeroed field of this type reads as LevelLow. All eight
        /// TIMELINE_GPI*_TYPE defaults use PulseHigh, value 3.
        /// </summary>
        public enum GPIOutputDefaultType
        {
            LevelLow,
            LevelHigh,
            PulseLow,
            PulseHigh,
            Channel = 4,
            Channel_invert = 5,
            Edit = 6,
            Edit_n_Play = 7,
            Momentary = 8,
            None = 9,
            Static = 10,
            Timecode = 11,
        }

        /// <summary>
        /// None is 0 and GPI1 to GPI8 are 1 to 8, so each member's number equals its GPI number.
        /// Both the mark-in and the mark-out defaults select GPI1, value 1.
        /// </summary>
        public enum GPINbrOnMark
        {
            None,
            GPI1,
            GPI2,
            GPI3,
            GPI4,
            GPI5,
            GPI6,
            GPI7,
            GPI8,
        }

        public enum PlayListRemainingTime
        {
            UntilNextBreak,
            UntilNextUnavailable,
            // other names of UntilNextBreak
            UNTILBREAK = UntilNextBreak,
            TillJump = UntilNextBreak,
            /// <summary>
            /// DURATION needs its explicit 2. Without it, the compiler would number it one past
            /// TillJump (0), giving 1 and colliding with UntilNextUnavailable.
            /// </summary>
            DURATION = 2,
            MIN_TO_BREAK = 3,
        }

        /// <summary>
        /// Yes is 0 and No is 1, so casting this enum to int gives 0 for Yes and 1 for No, the
        /// reverse of a false/true mapping. YES repeats 0. PL_DEF_LINKAUDIOVIDEO_FX defaults to
        /// Yes.
        /// </summary>
        public enum LinkAudioVideoEffect
        {
            Yes,
            No,
            // the names other parts use for the values above
            YES = Yes,
        }

        /// <summary>
        /// DoNotDisplay 0 through ListeOnly 5, plus three aliases. GENERAL_VIEW_FILE_STRUCT
        /// defaults to DisplayFullFileStructure (1), also named Structure.
        /// CommonMachineTypeStructure and Flat also appear in ViewXTStructure with other numbers: 3
        /// and 4 here, 5 and 7 there.
        /// </summary>
        public enum ViewFileStructure
        {
            DoNotDisplay,
            DisplayFullFileStructure,
            DisplayRoot,
            CommonMachineTypeStructure,
            Flat,
            ListeOnly,
            // the names other parts use for the values above
            None = DoNotDisplay,
            Root = DisplayRoot,
            Structure = DisplayFullFileStructure,
        }

        /// <summary>
        /// Twelve members numbered 0 to 11 in declaration order, lowercase names included. Order
        /// fixes the numbers, so new entries keep earlier values intact only when they are added at
        /// the end.
        /// </summary>
        public enum EnumFileNameFormat
        {
            dateCreation,
            timeCreation,
            XTName,
            XTUserNumber,
            cam,
            camLabel,
            TCIN,
            TCOUT,
            IDMaterial,
            backupDate,
            backupYear,
            backupMonth
        }

        /// <summary>
        /// Numbering starts at 1, so 0 names no member and default(TimelineGrowingClipDisplayType)
        /// is an unnamed value. TIMELINE_GROWING_CLIP_DISPLAY_OPTION defaults to Black (2).
        /// </summary>
        public enum TimelineGrowingClipDisplayType
        {
            Train = 1,
            Black = 2,
        }

        /// <summary>
        /// This enum also starts at 1, leaving 0 unnamed. FirstFrame, value 2, has a second name.
        /// TIMELINE_VIDEO_PREVIEW_DISPLAY_OPTION defaults to Black, which is 1 here.
        /// </summary>
        public enum TimelineVideoPreviewDisplayType
        {
            Black = 1,
            FirstFrame = 2,
            FillWithDefaultClip = 3,
            // the names other parts use for the values above
            VIDEO_PREVIEW_NO_BLACK_SCREEN = FirstFrame,
        }

        /// <summary>
        /// mmddyyyy is 0, ddmmyyyy is 1 and France is pinned to 2. The GENERAL_DATEFORMAT default
        /// is ddmmyyyy.
        /// </summary>
        public enum GeneralDateFormat
        {
            mmddyyyy,
            ddmmyyyy,
            France = 2,
        }

        /// <summary>
        /// ClassicFulltext, value 0, is the GENERAL_FREETEXTSEARCH default.
        /// </summary>
        public enum GeneralFreetextSearchBehaviour
        {
            ClassicFulltext,
            WithThesaurus
        }

        public enum AuxAudioTrackOP
        {
            OnPRVAudioOutput,
            OnPRVand781516,
            OnPGMAudioOutput,
        }

        /// <summary>
        /// SmallFont, value 0, is the PL_FONT_SIZE default. The matching tag in Setting.SettingType
        /// is spelled PlaylistFontSizeType, not PlayListFontSize.
        /// </summary>
        public enum PlayListFontSize
        {
            SmallFont,
            BigFont,
            FONT_10 = 2,
            PLAYLIST_FONT_BIG = 3,
        }

        #endregion
        /// <summary>
        /// Maps each setting ID to its factory default Setting. The readonly modifier fixes only
        /// the reference. Entries are created in the static constructor, but any code that reaches
        /// the dictionary can still add, remove or replace them. Reading an ID that was never added
        /// through the indexer throws KeyNotFoundException, while TryGetValue returns false
        /// instead.
        /// </summary>
        public static readonly Dictionary<CSettingInfo.SettingsID, Setting> FactorySettings;

        /// <summary>
        /// Runs once, before the first access to FactorySettings or any other static member of the
        /// struct. If any Add below throws, type initialisation fails, and every later access to
        /// the struct's statics throws TypeInitializationException.
        /// </summary>
        static CSettingList()
        {
            // Every entry is added with Add rather than the indexer. Listing the same SettingsID
            // twice therefore throws ArgumentException during type initialisation instead of
            // silently keeping the later default.
            FactorySettings = new Dictionary<CSettingInfo.SettingsID, Setting>();
            // Each entry names its SettingsID twice, once as the dictionary key and once inside
            // the Setting, and nothing here checks that the two agree. EnumSetting takes the ID, a
            // flag, the default enum value and the SettingType tag of that enum, with no label.
            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_LANGUAGE,
                new EnumSetting(CSettingInfo.SettingsID.GENERAL_LANGUAGE,
                false, CSettingList.Language.English, Setting.SettingType.Language));
            // DisplayXTWithPageBank is 2, the number also named BankPage and XTPageBank.
            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_VIEW_XT_STRUCT,
                new EnumSetting(CSettingInfo.SettingsID.GENERAL_VIEW_XT_STRUCT,
                false, CSettingList.ViewXTStructure.DisplayXTWithPageBank, Setting.SettingType.ViewXTStructure));
            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_KEY_DEF_OUTPUT,
                new EnumSetting(CSettingInfo.SettingsID.GENERAL_KEY_DEF_OUTPUT,
                false, CSettingList.KeyOutput.White, Setting.SettingType.KeyOutput));
            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_COPY_MOVE,
                new EnumSetting(CSettingInfo.SettingsID.GENERAL_COPY_MOVE,
                false, CSettingList.PlayListCopyMove.DialogBox, Setting.SettingType.CopyMoveMethod));
            // Non-enum settings take a display label as their second argument, then the same flag
            // that EnumSetting takes, then a typed default, which is the int 12 here.
            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_GRID_FONT_SIZE,
                new IntSetting(CSettingInfo.SettingsID.GENERAL_GRID_FONT_SIZE, "Grid font size", false, 12));
            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_GRID_AUTO_TEXTWRAPPING,
                new BoolSetting(CSettingInfo.SettingsID.GENERAL_GRID_AUTO_TEXTWRAPPING, "Grid Auto text wrapping", false, true));
            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_GRAB_TO_FILE,
                new StringSetting(CSettingInfo.SettingsID.GENERAL_GRAB_TO_FILE,
                "Default path for grabbed files", false, ""));

            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_GRAB_ON_GANGED,
                new BoolSetting(CSettingInfo.SettingsID.GENERAL_GRAB_ON_GANGED,
                "Grab on all ganged recorders or linked clips", false, false));

            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_VIEW_FILE_STRUCT,
                new EnumSetting(CSettingInfo.SettingsID.GENERAL_VIEW_FILE_STRUCT,
                false, CSettingList.ViewFileStructure.DisplayFullFileStructure,
                Setting.SettingType.ViewFileStructure));


            // The cast applies to the enum member before the multiplication:
            // (ushort)OneHundredPerCent gives 100, and times 3 gives the int constant 300. That is
            // also the value of FFSpeedValues.ThreeTimes. The next argument, 600, is shared by
            // every FFSpeedSetting entry, and the final false here contrasts with the true that
            // the FF and FR speeds pass.
            FactorySettings.Add(CSettingInfo.SettingsID.TRANSPORT_PLAY_VAR_SPEED, 
                new FFSpeedSetting(CSettingInfo.SettingsID.TRANSPORT_PLAY_VAR_SPEED, "Play Var Speed", 
                false, (ushort)CSettingList.FFSpeedValues.OneHundredPerCent * 3, 
                (ushort)600, 
                false));
            // 6000 is above every FFSpeedValues member, the largest being 3500, so it is written
            // as a literal rather than taken from the enum. TRANSPORT_FF_SPEED and
            // TRANSPORT_FR_SPEED receive identical arguments apart from ID and label.
            FactorySettings.Add(CSettingInfo.SettingsID.TRANSPORT_FF_SPEED, 
                new FFSpeedSetting(CSettingInfo.SettingsID.TRANSPORT_FF_SPEED, 
                "Fast Forward Speed", false, (ushort)6000,
                (ushort)600, 
                true)
                );
            FactorySettings.Add(CSettingInfo.SettingsID.TRANSPORT_FR_SPEED, 
                new FFSpeedSetting(CSettingInfo.SettingsID.TRANSPORT_FR_SPEED, 
                "Fast Rewind Speed", false, (ushort)6000, 
                (ushort)600, 
                true)
                );
            FactorySettings.Add(CSettingInfo.SettingsID.TRANSPORT_AUTO_PLAY_LOAD, 
                new BoolSetting(CSettingInfo.SettingsID.TRANSPORT_AUTO_PLAY_LOAD, 
                "Auto Play when loaded", false, false));

            // DurationSetting defaults are strings of two digits, the letter s and two digits, and
            // turning them into values is left to DurationSetting. CLIP_GUARDBANDS and
            // TIMELINE_R_PREROLL_DURATION both use 05s00.
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_GUARDBANDS, 
                new DurationSetting(CSettingInfo.SettingsID.CLIP_GUARDBANDS, 
                "Guardbands", false, "05s00"));
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_DEF_DUR, 
                new DurationSetting(CSettingInfo.SettingsID.CLIP_DEF_DUR, 
                "Clip Default duration", false, "04s00"));
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_SAVE_CLIP_WDN, 
                new BoolSetting(CSettingInfo.SettingsID.CLIP_SAVE_CLIP_WDN,
                "Open Save Clip Window", false, true));
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_CREATE_ON_ALL_GANGED, 
                new BoolSetting(CSettingInfo.SettingsID.CLIP_CREATE_ON_ALL_GANGED, 
                "Create clips on all ganged recorders", false, true));
            // AllClipsIMaySee is value 1 of ClipToSeeChoice.
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_LASTCREATEDLIST, 
                new EnumSetting(CSettingInfo.SettingsID.CLIP_LASTCREATEDLIST, 
                false, CSettingList.ClipToSeeChoice.AllClipsIMaySee, Setting.SettingType.ClipToSee));
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_DEFXT_REST, 
                new StringSetting(CSettingInfo.SettingsID.CLIP_DEFXT_REST, 
                "Default XT for partial clip restore", false, "None"));
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_PREMARK, 
                new DurationSetting(CSettingInfo.SettingsID.CLIP_PREMARK, 
                "PreMark on automatic clip creation", false, "10s00"));
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_POSTMARK, 
                new DurationSetting(CSettingInfo.SettingsID.CLIP_POSTMARK, 
                "PostMark on automatic clip creation", false, "10s00"));
            // ModeId.Name is 0, so any of its aliases, such as NotSet or ClipName, denotes the
            // same default.
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_MODEID, 
                new EnumSetting(CSettingInfo.SettingsID.CLIP_MODEID, 
                false, CSettingList.ModeId.Name, Setting.SettingType.ModeId));
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_CREATE_SUBCLIPS_ON_ALL_GANGED, 
                new BoolSetting(CSettingInfo.SettingsID.CLIP_CREATE_SUBCLIPS_ON_ALL_GANGED,
                "Create sub clips on all ganged clips", false, false));
            FactorySettings.Add(CSettingInfo.SettingsID.CLIP_TRIM_ON_ALL_GANGED, 
                new BoolSetting(CSettingInfo.SettingsID.CLIP_TRIM_ON_ALL_GANGED,
                "Trim all ganged clips", false, false));


            FactorySettings.Add(CSettingInfo.SettingsID.TAKE_DEF_FX_TYPE, 
                new EnumSetting(CSettingInfo.SettingsID.TAKE_DEF_FX_TYPE, 
                false, CSettingList.VideoEffectType.Mix, Setting.SettingType.VideoEffectType));
            FactorySettings.Add(CSettingInfo.SettingsID.TAKE_DEF_FX_DUR, 
                new DurationSetting(CSettingInfo.SettingsID.TAKE_DEF_FX_DUR, 
                "Default Video Effect Duration", false, "00s05"));
            FactorySettings.Add(CSettingInfo.SettingsID.TAKE_DEF_AUDIO_TYPE, 
                new EnumSetting(CSettingInfo.SettingsID.TAKE_DEF_AUDIO_TYPE, 
                false,CSettingList.AudioEffectType.Mix, Setting.SettingType.AudioEffectType));
            FactorySettings.Add(CSettingInfo.SettingsID.TAKE_DEF_AUDIO_DUR, 
                new DurationSetting(CSettingInfo.SettingsID.TAKE_DEF_AUDIO_DUR,
                "Default Audio Effect Duration", false, "00s05"));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_INSERT_MODE,
                new EnumSetting(CSettingInfo.SettingsID.PL_INSERT_MODE,
                false, CSettingList.PlayListInsertMode.After, Setting.SettingType.PlayListInsertMode));
            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_ACTION_CHANNEL_IDLE, 
                new EnumSetting(CSettingInfo.SettingsID.GENERAL_ACTION_CHANNEL_IDLE, 
                false, CSettingList.PlayListActionTakenOnStop.NoAction, 
                    Setting.SettingType.PlayListActionTakenOnStop));

            FactorySettings.Add(CSettingInfo.SettingsID.PL_DSP_TIME_TILL_END,
                new BoolSetting(CSettingInfo.SettingsID.PL_DSP_TIME_TILL_END,
                    "Display time until end of current element", false, false));
            // ColourSetting defaults are named System.Drawing.Color values. This table gives seven
            // element states a foreground and background pair each: on-air, cued, comment, group,
            // playing and on-air, on-line and missing, which makes fourteen colour entries.
            FactorySettings.Add(CSettingInfo.SettingsID.PL_ONAIR_ELT_FGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_ONAIR_ELT_FGND_COL,
                    "On-Air element foreground colour", false, Color.White));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_ONAIR_ELT_BGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_ONAIR_ELT_BGND_COL,
                    "On-Air element background colour", false, Color.Green));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_CUED_FGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_CUED_FGND_COL,
                    "Cued element foreground colour", false, Color.Black));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_CUED_BGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_CUED_BGND_COL,
                    "Cued element background colour", false, Color.LightGreen));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_COM_FGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_COM_FGND_COL,
                    "Comment foreground colour", false, Color.Black));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_COM_BGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_COM_BGND_COL,
                    "Comment background colour", false, Color.MediumSlateBlue));
            // Unlike the three transport speeds, this FFSpeedSetting gets one more trailing
            // boolean, so its arguments after the flag are 600, 600, false, true. Its default
            // equals the 600 that every FFSpeedSetting passes as the following argument.
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_ELT_SPEED, 
                new FFSpeedSetting(CSettingInfo.SettingsID.PL_DEF_ELT_SPEED,
                "Default transition element speed", false, (ushort)600, 
                (ushort)600, false, true));
            // Same VideoEffectType tag as TAKE_DEF_FX_TYPE, but the default is Cut (1) instead of
            // Mix (0). The audio pair below follows the same pattern with AudioEffectType.
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_VIDEO_FX_TYPE,
                new EnumSetting(CSettingInfo.SettingsID.PL_DEF_VIDEO_FX_TYPE,
                false, CSettingList.VideoEffectType.Cut, Setting.SettingType.VideoEffectType));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_VIDEO_FX_DUR,
                new DurationSetting(CSettingInfo.SettingsID.PL_DEF_VIDEO_FX_DUR,
                "PlayList Default Video Effect Duration", false, "00s05"));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_AUDIO_FX_TYPE,
                new EnumSetting(CSettingInfo.SettingsID.PL_DEF_AUDIO_FX_TYPE,
                false, CSettingList.AudioEffectType.Cut, Setting.SettingType.AudioEffectType));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_AUDIO_FX_DUR,
                new DurationSetting(CSettingInfo.SettingsID.PL_DEF_AUDIO_FX_DUR,
                "PlayList Default Audio Effect Duration", false, "00s05"));

            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_STILL_MODE,
                new EnumSetting(CSettingInfo.SettingsID.PL_DEF_STILL_MODE,
                false, CSettingList.PlayListDefTransport.None, Setting.SettingType.PlayListDefTransport));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_LAST_FIRST_TIMER,
                new DurationSetting(CSettingInfo.SettingsID.PL_DEF_LAST_FIRST_TIMER,
                "PlayList Default Transport: Last to First Timer", false, "01s00"));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_START_MODE,
                new EnumSetting(CSettingInfo.SettingsID.PL_DEF_START_MODE,
                false, CSettingList.PlayListStartMode.Automatic, Setting.SettingType.PlayListStartMode));
            // TimeSetting defaults are strings of four colon-separated two-digit fields,
            // interpreted by TimeSetting. PL_ONTIME and PL_DEF_TC_TRACK share 10:00:00:00, while
            // the security warning, the initial timecode and the commit threshold each use their
            // own string.
            FactorySettings.Add(CSettingInfo.SettingsID.PL_ONTIME,
                new TimeSetting(CSettingInfo.SettingsID.PL_ONTIME,
                "Will start at this time (if no other specified) when the ontime mode is selected",
                false, "10:00:00:00"));

            FactorySettings.Add(CSettingInfo.SettingsID.PL_PDEF_FX_SLOW,
                new DurationSetting(CSettingInfo.SettingsID.PL_PDEF_FX_SLOW,
                "PlayList Predefined Effect Duration:slow", false, "01s00"));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_PDEF_FX_MED,
                new DurationSetting(CSettingInfo.SettingsID.PL_PDEF_FX_MED,
                "PlayList Predefined Effect Duration:medium", false, "00s12"));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_PDEF_FX_FAST,
                new DurationSetting(CSettingInfo.SettingsID.PL_PDEF_FX_FAST,
                "PlayList Predefined Effect Duration:fast", false, "00s02"));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_PREROLL,
                new DurationSetting(CSettingInfo.SettingsID.PL_PREROLL,
                "PlayList Preroll duration", false, "02s00"));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_GROUP_FGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_GROUP_FGND_COL,
                    "Group foreground colour", false, Color.Black));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_GROUP_BGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_GROUP_BGND_COL,
                    "Group background colour", false, Color.Gray));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DSP_WARN_MSG, new BoolSetting(CSettingInfo.SettingsID.PL_DSP_WARN_MSG,
                "Display warning messages for playlist management", false, true));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DSP_TC_SELEC, new BoolSetting(CSettingInfo.SettingsID.PL_DSP_TC_SELEC,
                "Display time code or remaining time", false, true));

            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_LINKAUDIOVIDEO_FX,
                new EnumSetting(CSettingInfo.SettingsID.PL_DEF_LINKAUDIOVIDEO_FX,
                false, CSettingList.LinkAudioVideoEffect.Yes, Setting.SettingType.LinkAudioVideoEffect));

            // The five ingest positions take InfoField values 0 to 4 in declaration order:
            // AssetName, Duration, Error, TCIn and TCout, running from top-left to bottom-right.
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_TOP_LEFT,
                new EnumSetting(CSettingInfo.SettingsID.INGEST_TOP_LEFT,
                false, CSettingList.InfoField.AssetName, Setting.SettingType.InfoField));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_TOP_RIGHT,
                new EnumSetting(CSettingInfo.SettingsID.INGEST_TOP_RIGHT,
                false, CSettingList.InfoField.Duration, Setting.SettingType.InfoField));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_CENTER,
                new EnumSetting(CSettingInfo.SettingsID.INGEST_CENTER,
                false, CSettingList.InfoField.Error, Setting.SettingType.InfoField));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_BOTTOM_LEFT,
                new EnumSetting(CSettingInfo.SettingsID.INGEST_BOTTOM_LEFT,
                false, CSettingList.InfoField.TCIn, Setting.SettingType.InfoField));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_BOTTOM_RIGHT,
                new EnumSetting(CSettingInfo.SettingsID.INGEST_BOTTOM_RIGHT,
                false, CSettingList.InfoField.TCout, Setting.SettingType.InfoField));

            // The warning threshold and its unit are separate entries, INGEST_CAPA_WARNING_VALUE 1
            // and INGEST_CAPA_WARNING_UNIT Hours. Changing one default leaves the other as it is.
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_CAPA_WARNING_VALUE,
                new IntSetting(CSettingInfo.SettingsID.INGEST_CAPA_WARNING_VALUE,
                "Capacity warning threshold", false, 1));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_CAPA_WARNING_UNIT,
                new EnumSetting(CSettingInfo.SettingsID.INGEST_CAPA_WARNING_UNIT,
                false, CSettingList.TimeUnit.Hours, Setting.SettingType.TimeUnit));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_CAPA_UNIT,
                new EnumSetting(CSettingInfo.SettingsID.INGEST_CAPA_UNIT, 
                false,CSettingList.CapacityUnit.MB,Setting.SettingType.CapacityUnit));
            // The flag argument is true here. Only three other entries set it to true:
            // INGEST_MIN_CLIP_DURATION, LOGGER_PM_PREFIX and INGEST_AUTOSTART_RECORDER. Every
            // other entry passes false.
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_OVERLAP_MGT,
                new EnumSetting(CSettingInfo.SettingsID.INGEST_OVERLAP_MGT,
                true, CSettingList.StreamOverlap.Split, Setting.SettingType.StreamOverlap));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_SHOW_WINDOWS,
                new BoolSetting(CSettingInfo.SettingsID.INGEST_SHOW_WINDOWS, 
                "Show or not the new/edit Schedule Windows when creating/modifying Clip per drag and drop", false, true));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_MIN_CLIP_DURATION,
                new IntSetting(CSettingInfo.SettingsID.INGEST_MIN_CLIP_DURATION, 
                "Minimum clip duration in ingest scheduler", true, 20));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_MIN_MOUSE_MOVE,
                new IntSetting(CSettingInfo.SettingsID.INGEST_MIN_MOUSE_MOVE, "Min mouse move", false, 5));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_TRACK_HEIGHT,
                new IntSetting(CSettingInfo.SettingsID.INGEST_TRACK_HEIGHT, "Track Height", false, 65));
            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_SUBTRACK_HEIGHT,
                new IntSetting(CSettingInfo.SettingsID.INGEST_SUBTRACK_HEIGHT, "Subtrack Height", false, 25));

            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_CAPA_TYPE,
                new EnumSetting(CSettingInfo.SettingsID.INGEST_CAPA_TYPE, 
                false,CSettingList.CapacityType.Live,Setting.SettingType.CapacityType));


            FactorySettings.Add(CSettingInfo.SettingsID.PL_PLAYONAIR_ELT_FGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_PLAYONAIR_ELT_FGND_COL,
                    "Playing & On-Air element foreground colour", false, Color.Black));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_PLAYONAIR_ELT_BGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_PLAYONAIR_ELT_BGND_COL,
                    "Playing & On-Air element background colour", false, Color.Orange));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_ONLINE_FGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_ONLINE_FGND_COL,
                    "On-Line element foreground colour", false, Color.Black));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_ONLINE_BGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_ONLINE_BGND_COL,
                    "On-Line element background colour", false, Color.LightGray));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_MISSING_FGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_MISSING_FGND_COL,
                    "Missing element foreground colour", false, Color.Black));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_MISSING_BGND_COL,
                new ColourSetting(CSettingInfo.SettingsID.PL_MISSING_BGND_COL,
                    "Missing element background colour", false, Color.LightGray));

            FactorySettings.Add(CSettingInfo.SettingsID.LOGGER_DELAY, 
                new IntSetting(CSettingInfo.SettingsID.LOGGER_DELAY, 
                "Please enter the delay (in ms) between the actual T/C of the log and the T/C at which the log is created",
                false, 0));

            // The default prefix "PM " ends with a space, so the text that follows the prefix is
            // already separated from it.
            FactorySettings.Add(CSettingInfo.SettingsID.LOGGER_PM_PREFIX, 
                new StringSetting(CSettingInfo.SettingsID.LOGGER_PM_PREFIX, 
                "Please enter the string to use for prefixing the name of a Protect Media", 
                true, "PM "));

            FactorySettings.Add(CSettingInfo.SettingsID.LOGGER_NOWARNING_DEACTIVATION, 
                new BoolSetting(CSettingInfo.SettingsID.LOGGER_NOWARNING_DEACTIVATION, 
                "Don't show a warning message when de-activating a logsheet", 
                false, false));
            FactorySettings.Add(CSettingInfo.SettingsID.LOGGER_NOWARNING_ADDPM,
                new BoolSetting(CSettingInfo.SettingsID.LOGGER_NOWARNING_ADDPM,
                "Don't show a warning message when adding PM to a logsheet",
                false, false));

            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_AUTOSTART_RECORDER, 
                new BoolSetting(CSettingInfo.SettingsID.INGEST_AUTOSTART_RECORDER,
                    "The XT recorder is automatically started when an ingest is started and stopped when the ingest is stopped", 
                    true,false));

            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_AUTONAME_ASSET,
                new BoolSetting(CSettingInfo.SettingsID.INGEST_AUTONAME_ASSET,
                    "The new ingest window will not be shown when an ingest is started and the clip will be named using the Auto-name formatting string setting",
                    false, false));

            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_STRING_ASSET_FORMAT,
            new StringSetting(CSettingInfo.SettingsID.INGEST_STRING_ASSET_FORMAT,
            "Please enter the format string to user for naming clips",
            false, ""));

            FactorySettings.Add(CSettingInfo.SettingsID.INGEST_STREAMFILE_STRINGFORMAT,
            new StringSetting(CSettingInfo.SettingsID.INGEST_STREAMFILE_STRINGFORMAT,
            "Please enter the format string to user for naming streamed files. Leave empty to user XFile settings",
            false, ""));

            FactorySettings.Add(CSettingInfo.SettingsID.LOGGER_INVERT_CTL_ENTER, 
                new BoolSetting(CSettingInfo.SettingsID.LOGGER_INVERT_CTL_ENTER,
                    "Action of ENTER and CTRL + ENTER shortcuts", 
                    false, false));

            // The four timeline corners default to ElementName (4), LsmId (7), TimelineTCIn (1)
            // and TimelineTCOut (2) of ClipDisplay, all tagged SettingType.ClipDisplay.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TOP_LEFT, 
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_TOP_LEFT, 
                false, CSettingList.ClipDisplay.ElementName, Setting.SettingType.ClipDisplay));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TOP_RIGHT, 
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_TOP_RIGHT, 
                false,CSettingList.ClipDisplay.LsmId, Setting.SettingType.ClipDisplay));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_BOTTOM_LEFT, 
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_BOTTOM_LEFT,
                false, CSettingList.ClipDisplay.TimelineTCIn, Setting.SettingType.ClipDisplay));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_BOTTOM_RIGHT, 
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_BOTTOM_RIGHT, 
                false, CSettingList.ClipDisplay.TimelineTCOut, Setting.SettingType.ClipDisplay));

            // The manual and video transition groups each get a type (Mix), a duration (00s16) and
            // a position (Center). The audio group gets only a duration and a position, with no
            // TIMELINE_TE_AUDIO_TYPE entry in this table.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_TYPE, 
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_TYPE, 
                false, CSettingList.TransitionEffectType.Mix, Setting.SettingType.TransitionEffectType));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_DURATION,
                new DurationSetting(CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_DURATION, 
                "Default Manual Transition Effect Duration", false, "00s16"));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_POSITION, 
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_POSITION, 
                false, CSettingList.TransitionEffectPosition.Center, Setting.SettingType.TransitionEffectPosition));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_TYPE, 
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_TYPE, 
                false, CSettingList.TransitionEffectType.Mix, Setting.SettingType.TransitionEffectType));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_DURATION,
                new DurationSetting(CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_DURATION, 
                "Default Video Transition Effect Duration", false, "00s16"));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_POSITION, 
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_POSITION, 
                false, CSettingList.TransitionEffectPosition.Center, Setting.SettingType.TransitionEffectPosition));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TE_AUDIO_DURATION,
                new DurationSetting(CSettingInfo.SettingsID.TIMELINE_TE_AUDIO_DURATION, 
                "Default Audio Transition Effect Duration", false, "00s16"));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_TE_AUDIO_POSITION, 
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_TE_AUDIO_POSITION, 
                false, CSettingList.TransitionEffectPosition.Center, Setting.SettingType.TransitionEffectPosition));

            // The max of 6 and the min of -12 form a range 18 wide that spans zero. IntSetting
            // takes a signed int, so the negative default is passed as it is.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_VAR_MAX_DISPLAY,
                new IntSetting(CSettingInfo.SettingsID.TIMELINE_VAR_MAX_DISPLAY,
                "Volume Automation Max Display Range", false, 6));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_VAR_MIN_DISPLAY,
                new IntSetting(CSettingInfo.SettingsID.TIMELINE_VAR_MIN_DISPLAY,
                "Volume Automation Min Display Range", false, -12));

            // GPI
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI1_TYPE, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPI1_TYPE, false, CSettingList.GPIOutputDefaultType.PulseHigh, 
                Setting.SettingType.GPIOutputDefaultType));
            // The eight GPI output entries differ only in their ID. Each defaults to
            // GPIOutputDefaultType.PulseHigh, value 3, under the same SettingType tag.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI2_TYPE, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPI2_TYPE, false, CSettingList.GPIOutputDefaultType.PulseHigh, 
                Setting.SettingType.GPIOutputDefaultType));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI3_TYPE, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPI3_TYPE, false, CSettingList.GPIOutputDefaultType.PulseHigh, 
                Setting.SettingType.GPIOutputDefaultType));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI4_TYPE, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPI4_TYPE, false, CSettingList.GPIOutputDefaultType.PulseHigh, 
                Setting.SettingType.GPIOutputDefaultType));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI5_TYPE, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPI5_TYPE, false, CSettingList.GPIOutputDefaultType.PulseHigh, 
                Setting.SettingType.GPIOutputDefaultType));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI6_TYPE, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPI6_TYPE, false, CSettingList.GPIOutputDefaultType.PulseHigh, 
                Setting.SettingType.GPIOutputDefaultType));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI7_TYPE, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPI7_TYPE, false, CSettingList.GPIOutputDefaultType.PulseHigh, 
                Setting.SettingType.GPIOutputDefaultType));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI8_TYPE, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPI8_TYPE, false, CSettingList.GPIOutputDefaultType.PulseHigh, 
                Setting.SettingType.GPIOutputDefaultType));

            // The advance and pulse durations apply to the GPI entries above. Advance defaults to
            // 00s00, the same string used for both pulse-duration-on-mark entries further down.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI_ADVANCE_OF, 
                new DurationSetting(CSettingInfo.SettingsID.TIMELINE_GPI_ADVANCE_OF, 
                "GPI Advance Of", false,"00s00"));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPI_PULSE, 
                new DurationSetting(CSettingInfo.SettingsID.TIMELINE_GPI_PULSE, 
                "GPI Pulse", false, "01s00"));

            // Replace preroll is 05s00 and replace postroll is 02s00. The playlist has its own
            // PL_PREROLL and PL_POSTROLL entries, both 02s00, and they are independent of these.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_R_PREROLL_DURATION,
                new DurationSetting(CSettingInfo.SettingsID.TIMELINE_R_PREROLL_DURATION, 
                "Replace Preroll Duration", false, "05s00"));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_R_POSTROLL_DURATION, 
                new DurationSetting(CSettingInfo.SettingsID.TIMELINE_R_POSTROLL_DURATION, 
                "Replace Postroll Duration", false, "02s00"));

            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_DATEFORMAT, 
                new EnumSetting(CSettingInfo.SettingsID.GENERAL_DATEFORMAT, 
                false,CSettingList.GeneralDateFormat.ddmmyyyy,Setting.SettingType.GeneralDateFormat));

            FactorySettings.Add(CSettingInfo.SettingsID.GENERAL_FREETEXTSEARCH,
                new EnumSetting(CSettingInfo.SettingsID.GENERAL_FREETEXTSEARCH,
                false, CSettingList.GeneralFreetextSearchBehaviour.ClassicFulltext, 
                Setting.SettingType.GeneralFreetextSearchBehaviour));

            // The AUTONAME entries seed an empty prefix, a counter starting value of 1 and a
            // counter length of 4. The three AUTONAME_FILE_* entries default to empty format
            // strings.
            FactorySettings.Add(CSettingInfo.SettingsID.AUTONAME_CLIPNAMEPREFIX,
                new StringSetting(CSettingInfo.SettingsID.AUTONAME_CLIPNAMEPREFIX,
                "This string is used when the new ingest/new clip window is displayed. It acts as a prefix",
                false, ""));
            FactorySettings.Add(CSettingInfo.SettingsID.AUTONAME_COUNTER,
                new IntSetting(CSettingInfo.SettingsID.AUTONAME_COUNTER,
                "autoname -> %Counter", false, 1));
            FactorySettings.Add(CSettingInfo.SettingsID.AUTONAME_COUNTERLENGHT,
                new IntSetting(CSettingInfo.SettingsID.AUTONAME_COUNTERLENGHT,
                "autoname -> %Counter Lenght", false, 4));
            FactorySettings.Add(CSettingInfo.SettingsID.AUTONAME_FILE_CLIPNAME,
                new StringSetting(CSettingInfo.SettingsID.AUTONAME_FILE_CLIPNAME,
                "Format string to use when creating clip files (backup, send to...). If left empty, the default XTAccess/XFile settings will be used.",
                false, ""));
            FactorySettings.Add(CSettingInfo.SettingsID.AUTONAME_FILE_IMAGENAME,
                new StringSetting(CSettingInfo.SettingsID.AUTONAME_FILE_IMAGENAME,
                "Format string to use when capturing image in control panel. If left empty, the default XTAccess/XFile settings will be used.",
                false, ""));
            FactorySettings.Add(CSettingInfo.SettingsID.AUTONAME_FILE_PLAYLISTNAME,
                new StringSetting(CSettingInfo.SettingsID.AUTONAME_FILE_PLAYLISTNAME,
                "Format string to use when creating consolidated playlists. If left empty, the default XTAccess/XFile settings will be used.",
                false, ""));
            FactorySettings.Add(CSettingInfo.SettingsID.PL_SOTSECURITY,
                new TimeSetting(CSettingInfo.SettingsID.PL_SOTSECURITY,
                "Start on time security warning", false, "00:10:00:00"));
            FactorySettings.Add(CSettingInfo.SettingsID.IPEDIT_INITTIMECODE,
                new TimeSetting(CSettingInfo.SettingsID.IPEDIT_INITTIMECODE,
                "Ip Edit initial timecode", false, "00:00:00:00"));

            // Mark-in and mark-out each get three entries: a GPI number (GPI1), a type
            // (GPITypeOnMark.None, value 0) and an int offset (0). Among them, only the GPI number
            // is non-zero by default.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPIONMARKIN,
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPIONMARKIN, false,
                CSettingList.GPINbrOnMark.GPI1, Setting.SettingType.GPINbrOnMark));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPITYPEONMARKIN, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPITYPEONMARKIN, false,
                CSettingList.GPITypeOnMark.None, Setting.SettingType.GPITypeOnMark));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPIOFFSETONMARKIN, new IntSetting(CSettingInfo.SettingsID.TIMELINE_GPIOFFSETONMARKIN,
                "GPI Offset on MarkIN", false, 0));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPIONMARKOUT, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPIONMARKOUT, false,
                CSettingList.GPINbrOnMark.GPI1, Setting.SettingType.GPINbrOnMark));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPITYPEONMARKOUT, new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GPITYPEONMARKOUT, false,
                CSettingList.GPITypeOnMark.None, Setting.SettingType.GPITypeOnMark));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GPIOFFSETONMARKOUT, new IntSetting(CSettingInfo.SettingsID.TIMELINE_GPIOFFSETONMARKOUT,
                "GPI Offset on MarkOUT", false, 0));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_VIDEODELAY,
                new IntSetting(CSettingInfo.SettingsID.TIMELINE_VIDEODELAY,
                "Video delay compensation", false, 0));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_AUDIODELAY,
                new IntSetting(CSettingInfo.SettingsID.TIMELINE_AUDIODELAY,
                "Audio delay compensation", false, 0));

            // A main follow switch and four group switches, all off by default. The labels pair
            // each group with two audio tracks.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_FOLLOWTRACKSELECTION,
                new BoolSetting(CSettingInfo.SettingsID.TIMELINE_FOLLOWTRACKSELECTION, 
                "Follow track selection", false,false));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_FOLLOWG1,
                new BoolSetting(CSettingInfo.SettingsID.TIMELINE_FOLLOWG1, 
                "G1 (a1, a2)", false,false));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_FOLLOWG2, 
                new BoolSetting(CSettingInfo.SettingsID.TIMELINE_FOLLOWG2, 
                "G2 (a3, a4)", false, false));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_FOLLOWG3, 
                new BoolSetting(CSettingInfo.SettingsID.TIMELINE_FOLLOWG3, 
                "G3 (a5, a6)", false, false));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_FOLLOWG4, 
                new BoolSetting(CSettingInfo.SettingsID.TIMELINE_FOLLOWG4, 
                "G4 (a7, a8)",false, false));
            // All four swap configs default to the same string: sixteen tokens, A1 to A16 in
            // ascending order, joined by '*'. StringSetting receives the text whole.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_SWAPG1,
                new StringSetting(CSettingInfo.SettingsID.TIMELINE_SWAPG1, 
                "G1 Swap config", false, "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16"));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_SWAPG2,
                new StringSetting(CSettingInfo.SettingsID.TIMELINE_SWAPG2, 
                    "G2 Swap config", false, "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16"));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_SWAPG3,
                new StringSetting(CSettingInfo.SettingsID.TIMELINE_SWAPG3, 
                    "G3 Swap config", false,"A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16"));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_SWAPG4,
                new StringSetting(CSettingInfo.SettingsID.TIMELINE_SWAPG4, "G4 Swap config", 
                false, "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16"));            
            // Both pulse durations on GPI in and out default to 00s00. They are separate entries
            // from TIMELINE_GPI_PULSE, whose default is 01s00.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_PULSEDURATION_IN,
                new DurationSetting(CSettingInfo.SettingsID.TIMELINE_PULSEDURATION_IN, 
                "Pulse duration on GPI In",false, "00s00"));
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_PULSEDURATION_OUT,
                new DurationSetting(CSettingInfo.SettingsID.TIMELINE_PULSEDURATION_OUT, 
                "Pulse duration on GPI Out", false, "00s00"));

            FactorySettings.Add(CSettingInfo.SettingsID.PL_POSTROLL,
                new DurationSetting(CSettingInfo.SettingsID.PL_POSTROLL,
                "PlayList postroll duration", false, "02s00"));

            // UntilNextBreak is 0, so this default is also reachable as UNTILBREAK or TillJump.
            FactorySettings.Add(CSettingInfo.SettingsID.PL_REMAINING_TIME,
                new EnumSetting(CSettingInfo.SettingsID.PL_REMAINING_TIME,
                false, CSettingList.PlayListRemainingTime.UntilNextBreak,
                Setting.SettingType.PlayListRemainingTime));

            FactorySettings.Add(CSettingInfo.SettingsID.PL_NEW_PL_DEF_PL,
                new BoolSetting(CSettingInfo.SettingsID.PL_NEW_PL_DEF_PL,
                    "Set new playlist as default playlist",
                    false, false));

            FactorySettings.Add(CSettingInfo.SettingsID.PL_DISABLE_DBLCLK,
                new BoolSetting(CSettingInfo.SettingsID.PL_DISABLE_DBLCLK,
                    "Disable double click on the playlist",
                    false, false));

            // Uses the same 10:00:00:00 string as PL_ONTIME but is a separate entry, so changing
            // one default leaves the other unchanged.
            FactorySettings.Add(CSettingInfo.SettingsID.PL_DEF_TC_TRACK,
                new TimeSetting(CSettingInfo.SettingsID.PL_DEF_TC_TRACK,
                "Default Tc Track value", false,"10:00:00:00"));

            // by default false
            FactorySettings.Add(CSettingInfo.SettingsID.PL_BACKUP_VALIDATE_TC_TRACK,
                new BoolSetting(CSettingInfo.SettingsID.PL_BACKUP_VALIDATE_TC_TRACK,
                    "Always validate Tc Track at backup",
                    false, false));

            // Both timeline display options default to Black, but the numbers differ: 2 in
            // TimelineGrowingClipDisplayType and 1 in TimelineVideoPreviewDisplayType. Neither
            // enum has a member at 0.
            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_GROWING_CLIP_DISPLAY_OPTION,
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_GROWING_CLIP_DISPLAY_OPTION,
                false, CSettingList.TimelineGrowingClipDisplayType.Black,
                Setting.SettingType.TimelineGrowingClipDisplayType));

            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_COMMIT_THRESHOLD_WARNING,
                new TimeSetting(CSettingInfo.SettingsID.TIMELINE_COMMIT_THRESHOLD_WARNING,
                "Remaining commit threshold warning", false,"00:01:00:00"));

            FactorySettings.Add(CSettingInfo.SettingsID.TIMELINE_VIDEO_PREVIEW_DISPLAY_OPTION,
                new EnumSetting(CSettingInfo.SettingsID.TIMELINE_VIDEO_PREVIEW_DISPLAY_OPTION,
                false, CSettingList.TimelineVideoPreviewDisplayType.Black,
                Setting.SettingType.TimelineVideoPreviewDisplayType));

            // Last entry added. SmallFont is 0, and its tag is spelled PlaylistFontSizeType,
            // unlike the enum name PlayListFontSize.
            FactorySettings.Add(CSettingInfo.SettingsID.PL_FONT_SIZE,
                new EnumSetting(CSettingInfo.SettingsID.PL_FONT_SIZE,
                false, CSettingList.PlayListFontSize.SmallFont,
                Setting.SettingType.PlaylistFontSizeType));
        }
    }
}
