/*
 * Loads the program's embedded pictures into Windows Forms ImageLists, one list per pixel size,
 * and offers helpers that convert icons and bitmaps while keeping or dropping their alpha channel.
 * The constructor builds every list in one pass. Each short name such as "16x16.Up" goes through
 * GetIcon or GetBitmap to a manifest resource of the executing assembly, and icons are converted
 * through IconToAlphaBitmap. Images are added in the exact order of the matching index enum, so a
 * caller can index a list with the int value of an enum member. The static field ipdImage holds a
 * shared instance; properties expose the lists, and the Transparent getters cache one picture from
 * three of them. Most methods log failures through CLog.Log.AddException and return a fallback
 * instead of throwing.
 */
namespace LorviDor
{
    using CLog = Log.CLog;

    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    /// <summary>
    /// Class containing a set of images used in some controls/pages
    /// </summary>
    public class IpdImages
    {
        /// <summary>
        /// Structure for the icon info
        /// </summary>
        public struct ICONINFO
        {
             /// <summary>
             /// GetIconInfo in IconToAlphaBitmap fills this struct. Field order and types follow
             /// the Win32 ICONINFO layout, with the bool marshalled as a 4-byte BOOL by default, so
             /// reordering or retyping a field would make the two handles below be read from the
             /// wrong offsets.
             /// </summary>
             public bool fIcon;
             public int xHotspot;
             public int yHotspot;
             /// <summary>
             /// GDI bitmap handles that GetIconInfo creates for the caller. IconToAlphaBitmap
             /// releases both with DeleteObject as soon as the colour bitmap has been copied into a
             /// managed Bitmap; the mask handle is only ever released, never read.
             /// </summary>
             public IntPtr hbmMask;
             public IntPtr hbmColor;
        }

        /// <summary>
        /// Structure for the bitmap info header
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        [Serializable]
        public class BITMAPINFO
        {
            /// <summary>
            /// Offsets 0 to 39 reproduce the 40-byte BITMAPINFOHEADER, which is why
            /// BitmapToAlphaImageList writes 40 into biSize. Because this is a class with explicit
            /// layout, CreateDIBSection receives it as a pointer to these bytes, so every offset
            /// must stay as written.
            /// </summary>
            [FieldOffset(0)]
            public int biSize;
            [FieldOffset(4)]
            public int biWidth;
            /// <summary>
            /// BitmapToAlphaImageList stores the negated pixel height here. GDI reads a negative
            /// height as a top-down bitmap whose first row is the top one, the same row order that
            /// Bitmap.LockBits hands out.
            /// </summary>
            [FieldOffset(8)]
            public int biHeight;
            [FieldOffset(12)]
            public short biPlanes;
            /// <summary>
            /// BitmapToAlphaImageList sets this to 32, giving four bytes per pixel. The fourth byte
            /// carries alpha when the DIB is added to an image list.
            /// </summary>
            [FieldOffset(14)]
            public short biBitCount;
            /// <summary>
            /// Never set in the code shown, so it stays 0, the uncompressed BI_RGB format that a
            /// plain byte copy of pixel rows relies on.
            /// </summary>
            [FieldOffset(16)]
            public int biCompression;
            [FieldOffset(20)]
            public int biSizeImage;
            [FieldOffset(24)]
            public int biXPelsPerMeter;
            [FieldOffset(28)]
            public int biYPelsPerMeter;
            [FieldOffset(32)]
            public int biClrUsed;
            [FieldOffset(36)]
            public int biClrImportant;

            /// <summary>
            /// Sits right after the 40-byte header, where a colour table would begin. For a 32-bit
            /// uncompressed DIB with biClrUsed left at 0 no colour table is read, so this field
            /// only adds space to the marshalled block.
            /// </summary>
            [FieldOffset(40)]
            public int colors;
        }

      
        #region constant
        /// <summary>
        /// Values are positions in ImageList128x98. The constructor adds position 0 from an icon
        /// passed through IconToAlphaBitmap and position 1 from a PNG, in exactly this order.
        /// </summary>
        public enum Image128x98Index
        {
            DefaultThumbnail=0,
            VirtualElem = 1
        }
        /// <summary>
        /// One member, position 0 in ImageList128x128, filled from "128x128.alert.png".
        /// </summary>
        public enum Image128x128Index
        {
            alert = 0
        }
        /// <summary>
        /// Each value is the position of one picture in the 22x22 block of the constructor. The 22
        /// members match its 22 Add calls one to one, so adding a member means adding its Add call
        /// at the same place. A member is paired with its image by position, not by name; the
        /// underscores here and the hyphens in the file names never meet.
        /// </summary>
        public enum Image22x22Index
        {
            picto_aller_a = 0,
            picto_attribut_mots_clefs,
            picto_auto_play,
            picto_cadenas_open,
            picto_cadenas,
            picto_croix,
            picto_dossier,
            picto_entonnoir,
            picto_feuille,
            picto_grille,
            picto_loupe,
            picto_pencil,
            picto_photo,
            picto_play,
            picto_plus,
            picto_presentation,
            picto_print,
            picto_question,
            picto_refresh,
            picto_reseau,
            picto_tool,
            picto_transition
        }
        /// <summary>
        /// Three positions in imageList7x4, in the order of the three Add calls of the 7x4 block;
        /// position 0 is "7x4.g_fleche_haut.png".
        /// </summary>
        public enum Image7x4Index
        {
            arrowright=0,
            arrowleft,
            narrowtop
        }
        /// <summary>
        /// Two positions in imageList4x7, in the order of the two Add calls of the 4x7 block.
        /// </summary>
        public enum Image4x7Index
        {
            arrowbottom=0,
            arrowtop
        }
        #region Image30x21Index
        /// <summary>
        /// Seven positions in ImageList30x21, from TlNext at 0 to TlSync at 6, matching the seven
        /// PNGs of the 30x21 block in the same order.
        /// </summary>
        public enum Image30x21Index
        {
            TlNext=0,
            TlPlaySync,
            TlPrev,
            TlRecue,
            TlSpeedDown,
            TlSpeedUp,
            TlSync
        }
        #endregion

        #region Image20x20Index
        /// <summary>
        /// Values are written out, 0 to 33, and the 20x20 block adds exactly 34 pictures in the
        /// same order. Changing a value without moving its Add call makes the index point at a
        /// different picture.
        /// </summary>
        public enum Image20x20Index
        {
            bonzhomm_png =0,
            camprefs = 1,
            camsource = 2,
            creationdate = 3,
            duration = 4,
            interestlevel = 5,
            keywords = 6,
            status = 7,
            textsearch = 8,
            timecode = 9,
            timecoderange = 10,
            type = 11,
            ipdprotected = 12,
            otherprotected = 13,
            notprotected = 14,
            /// <summary>
            /// Transparent20x20 reads position 15. "20x20.transparent.png" is the sixteenth Add of
            /// the 20x20 block, so it lands here.
            /// </summary>
            transparent=15,
            AB_gang_01 = 16,
            otherprotected2 =17,
            ABRoll =18,
            Fill =19,
            IpEdit = 20,
            Key=21,
            LockBlue = 22,
            PlayIdle=23,
            PLayingOn =24,
            RecIdle =25,
            RecOn=26,
           RemoteB =27,
           XTBlue = 28,
           XTGreen=29,
           XTRed =30,
           XTYellow = 31,
           Pgm =32,
           Preview = 33
        }
        #endregion

        #region Image10x10Index
        /// <summary>
        /// The only 10x10 picture, added first in the constructor.
        /// </summary>
        public enum Image10x10Index
        {
            CbArrow = 0,
        }
        #endregion

        #region Image13x21Index
        /// <summary>
        /// Each DigitNumberN has the value N, so a digit d converts straight to a position. For
        /// example, 7 gives DigitNumber7, index 7, the image loaded from "13x21.n7.gif".
        /// </summary>
        public enum Image13x21Index
        {
            DigitNumber0 = 0,
            DigitNumber1,
            DigitNumber2,
            DigitNumber3,
            DigitNumber4,
            DigitNumber5,
            DigitNumber6,
            DigitNumber7,
            DigitNumber8,
            DigitNumber9,
            /// <summary>
            /// Position 10, after the ten digits; Transparent13x21 reads it, and it comes from
            /// "13x21.transparent.png".
            /// </summary>
            transparent
        }
        #endregion
        #region Image16x16Index
        /// <summary>
        /// Numbered implicitly from 0, so inserting a member in the middle shifts every later value
        /// by one and needs a matching Add at the same place in the 16x16 block. For example,
        /// Group0 is 46 and Warning is 118, counted from Local_Avail at 0.
        /// </summary>
        public enum Image16x16Index
        {
            Local_Avail = 0,
            Local_Unavail,
            Locked,
            UnLocked,
            Maximize,
            Minimize,
            Network_Avail,
            Network_Unavail,
            Gang,
            UnGang,
            recording_ON,
            bonzhomm,
            send_to_archive,
            send_to_bin,
            send_to_CE,
            send_to_target,
            Copy,
            Cut,
            Down,
            Open,
            Paste,
            Stop,
            Up,
            window_close,
            window_full,
            window_maximize,
            window_minimize,
            warning_gris,
            acknowledge_gris,
            error_rouge,
            info_gris,
            ChannelExplorer,
            ClipEditor,
            ControlPanel,
            DatabaseExplorer,
            IngestScheduler,
            IPLogger,
            IPTimeline,
            KeywordGrid,
            OnAirPL,
            PLEditor,
            Recorderpanel,
            VideoDisplay,
            playing_idle,
            playing_ON,
            VTR,
            /// <summary>
            /// Group0 to Group9 run from 46 to 55 without a gap, so (int)Group0 + g gives the
            /// member for group g when g is 0 to 9.
            /// </summary>
            Group0,
            Group1,
            Group2,
            Group3,
            Group4,
            Group5,
            Group6,
            Group7,
            Group8,
            Group9,
            send_to_braveren,
            send_to_default_bin,
            send_to_default_playlist,
            Clear_Checked,
            Clear_Disabled,
            Clear_Enabled,
            Clear_Hover,
            CueIn_Checked,
            CueIn_Disabled,
            CueIn_Enabled,
            CueIn_Hover,
            CueOut_Checked,
            CueOut_Disabled,
            CueOut_Enabled,
            CueOut_Hover,
            Layout,
            Clip,
            Bin,
            Playlist,
            PlaylistOffline,
            Timeline,
            BinRuleActive,
            BinRuleExpToday,
            StopSmall,
            StopBig,
            sendtoCEDB_16x16,
            VTREngine_Started,
            VTREngine_Stopped,
            VTREngine_NotInstalled,
            Routage_Started,
            Routage_Stopped,
            Routage_NotInstalled,
            IPScheduler_Started,
            IPScheduler_Stopped,
            IPScheduler_NotInstalled,
            SynchroDB_Started,
            SynchroDB_Stopped,
            SynchroDB_NotInstalled,
            Punaise,
            Punaise2,
            Plus,
            Minus,
            Cdm2Encoder_Started,
            Cdm2Encoder_Stopped,
            Cdm2Encoder_NotInstalled,
            GRAB,
            GRAB_dark,
            encoder_busy,
            encoder_offline,
            encoder_online,
            encoder_recording,
            streams_warning,
            streams_offline,
            streams_online,
            streams_recording,
            trashbin,
            recurrence,
            VTREngine_Debug,
            Routage_Debug,
            SynchroDB_Debug,
            IPScheduler_Debug,
            Cdm2Encoder_Debug,
            Warning,
            SelectEntireColumn,
            streams_delayed,
            LogCoverageNone,
            LogCoveragePartial,
            LogCoverageTotal,
            ClearFilter_Disabled,
            ClearFilter_Enabled,
            RightArrow,
            LeftArrow,
            LogsheetDisable,
            post_processActive,
            post_processExpToday,
            IPDrive_Started,
            IPDrive_Stopped,
            IPDrive_NotInstalled,
            IPDrive_Debug,
            DownArrow,
            UpArrow,
            sendToBraverenPurple,
            growingClip_Hi,
            growingClip_Lo,
            clip_Hi,
            clip_Lo,
            file_Hi,
            file_Lo,
            train_Hi,
            train_Lo,
            channel_Hi,
            channel_Lo,
            network_Hi,
            netWork_Lo,
            logsheetPartialProtect,
            Help,
            Search,
            /// <summary>
            /// GangedPosition1 is 153 and GangedPosition16 is 168, filled from
            /// "16x16.incon_Gang1.png" to "16x16.incon_Gang16.png" in order, so
            /// (int)GangedPosition1 + p - 1 gives position p.
            /// </summary>
            GangedPosition1,
            GangedPosition2,
            GangedPosition3,
            GangedPosition4,
            GangedPosition5,
            GangedPosition6,
            GangedPosition7,
            GangedPosition8,
            GangedPosition9,
            GangedPosition10,
            GangedPosition11,
            GangedPosition12,
            GangedPosition13,
            GangedPosition14,
            GangedPosition15,
            GangedPosition16,
            post_processFutur,
            BinRuleFutur,
            IpAPI,
            RemoteB,
            Export_To_Group,
            file_HiOffline,
            file_LoOffline,
            ABRoll_cue_green,
            ABRoll_offline_white,
            ABRoll_online_dist_white,
            ABRoll_online_white,
            ABRoll_play_blue,
            ShuttlePro_16x16,
            ABRoll,
            IPEdit,
            Start_Auto_16,
            Start_GPI_16,
            Start_Manually16,
            Start_OnTime16x16,
            Stop_First_16,
            Stop_JumpFirstFrame16,
            Stop_JumpFirstFrame216,
            Stop_Last16,
            Stop_on_First_16,
            Stop_on_Last16,
            TAG_GPI_16,
            TAG_HIDE_OFF_16,
            TAG_HIDE_ON_16,
            TAG_MUTE_OFF_16,
            TAG_MUTE_ON_16,
            TAG_SWAP_audiotracks16,
            clock_green16,
            Archived,
            Archiving,
            Autorefresh,
            CancelRefresh,
            Eject_Checked,
            Eject_Disabled,
            Eject_Enabled,
            Eject_Hover,
            Export_to_BRAVEREN_green,
            Export_to_BRAVEREN_purple,
            Export_to_BRAVEREN_red,
            Export_to_CE_blue,
            Export_to_CE_green,
            Export_to_CE_red,
            Export_to_fcp_green,
            Export_to_fcp_purple,
            Export_to_fcp_red,
            gotoelement_Checked,
            gotoelement_Disabled,
            gotoelement_Enabled,
            gotoelement_Hover,
            FileOpenJaune,
            FileOpenRouge,
            FileOpenVert,
            FileRed,
            BinTrees,
            BinTrees_jaune,
            BinTrees_orange,
            BinTrees_vert,
            SendToBinBlue,
            SendToDefaultBinBlue,
            SendToFCP,
            MarkIn,
            MarkInDisabled,
            MarkOut,
            MarkOutDisabled,
            /// <summary>
            /// n0 is 237 and n9 is 246, one step per digit, matching "16x16.n0.png" to
            /// "16x16.n9.png".
            /// </summary>
            n0,
            n1,
            n2,
            n3,
            n4,
            n5,
            n6,
            n7,
            n8,
            n9,
            networkAvailable2,
            networkUnavailable2,
            network,
            InfoBlue,
            LocAvailable2,
            MultilineThumb,
            SimpleList,
            Task,
            SdtiConnexionOn,
            ApiGreen,
            ApiOrange,
            ApiRed,
            IpDriveGreen,
            IpDriveOrange,
            IpDriveRed,
            XTBlue,
            XTGreen,
            XTRed,
            XTYellow,
            RecordingIdle,
            FileBlue,
            FileGreen,
            FolderDeactivated,
            LogsheetAllProtected,
            LogsheetNoProtected,
            Freeze,
            LockedBlue,
            ExportToBraverenYellow,
            ExportToFCPYellow,
            ExportToCEYellow,
            PlaylistElem,
            Fill,
            Key,
            ExportToBraverenBlue,
            ExportToFCPBlue,
            ExportToCEBlue,
            IngestChanelStatusBlack,
            IngestChanelStatusBlue,
            IngestChanelStatusGray,
            IngestChanelStatusGreen,
            IngestChanelStatusOrange,
            IngestChanelStatusRed,
            IpEditForChExp,
            XTBluePng,
            XTGreenPng,
            XTRedPng,
            XTYellowPng,
            DefPlaylist,
            TlCreateClipGreen,
            TlCreateClipBlue,
            TlCreateClipDisable,
            DefaultArchive,
            LogoCydaRia,
            RecActivatedDisable,
            Pgm,
            Preview,
            /// <summary>
            /// Value 303; DuNonIndexe (304, the Char4D keyword mark) is last, the list holds 305 images.
            /// </summary>
            VoiceSupport,
            DuNonIndexe
        }
        #endregion
        #region Image18x18Index
        /// <summary>
        /// Thirty-nine positions, matching the 39 Add calls of the 18x18 block. The order follows
        /// those calls, which is why PlayDisable sits at 37, after NextChecked, rather than beside
        /// the other Play states.
        /// </summary>
        public enum Image18x18Index
        {
            FF_Checked = 0,
            FF_Disabled,
            FF_Enabled,
            FF_Hover,
            FR_Checked,
            FR_Disabled,
            FR_Enabled,
            FR_Hover,
            Next_Hover,
            Next_Disabled,
            Next_Enable,
            Pause_Checked,
            Pause_Disabled,
            Pause_Enabled,
            Pause_Hover,
            Play_Checked,
            Play_Enabled,
            Play_Hover,
            Play_Reverse,
            Printer,
            REC_Checked,
            REC_Disabled,
            REC_Enabled,
            REC_Hover,
            recue_Disabled,
            recue_Enabled,
            recue_Hover,
            skip_Disabled,
            skip_Enabled,
            skip_Hover,
            Stop_Checked,
            Stop_Disabled,
            Stop_Enabled,
            Stop_Hover,
            RecueChecked,
            SkipChecked,
            NextChecked,
            PlayDisable,
            RecActivatedDisable
        }
        #endregion
        #region Image19x20Index
        /// <summary>
        /// Four positions in imageList19x20, matching the four button pictures of the 19x20 block.
        /// </summary>
        public enum Image19x20Index
        {
          button_close = 0,
          button_hidetitle,
          button_resize,
          button_title
        }
        #endregion
        #region Image32x24Index
        /// <summary>
        /// Sixteen positions in four groups of four, each group in the order Checked, Disabled,
        /// Enabled, Hover. For example, Jog1F_Hover is 12 + 3 = 15.
        /// </summary>
        public enum Image32x24Index
        {
            CueIn_Checked = 0,
            CueIn_Disabled,
            CueIn_Enabled,
            CueIn_Hover,
            CueOut_Checked,
            CueOut_Disabled,
            CueOut_Enabled,
            CueOut_Hover,
            Jog1B_Checked,
            Jog1B_Disabled,
            Jog1B_Enabled,
            Jog1B_Hover,
            Jog1F_Checked,
            Jog1F_Disabled,
            Jog1F_Enabled,
            Jog1F_Hover,
        }
        #endregion
        #region Image32x16Index
        /// <summary>
        /// Twelve positions, three loop kinds times four states, matching the twelve icons of the
        /// 32x16 block.
        /// </summary>
        public enum Image32x16Index
        {
            LoopBounce_Checked = 0,
            LoopBounce_Disabled,
            LoopBounce_Enabled,
            LoopBounce_Hover,
            LoopSimple_Checked,
            LoopSimple_Disabled,
            LoopSimple_Enabled,
            LoopSimple_Hover,
            NoLoop_Checked,
            NoLoop_Disabled,
            NoLoop_Enabled,
            NoLoop_Hover,
        }
        #endregion
        #region Image32x32Index
          /// <summary>
          /// Positions 0 to 227 in ImageList32x32, one per Add of the 32x32 block. GetIndex
          /// resolves names against these member names, and Transparent32x32 reads the transparent
          /// member, so renaming a member or moving a value changes what both return.
          /// </summary>
          public enum Image32x32Index
        {
            EE_Checked = 0,
            EE_Disabled,
            EE_Enabled,
            EE_Hover,
            FF_Checked,
            FF_Disabled,
            FF_Enabled,
            FF_Hover,
            FR_Checked,
            FR_Disabled,
            FR_Enabled,
            FR_Hover,
            Next_Checked,
            Next_Disabled,
            Next_Enabled,
            Next_Hover,
            Pause_Checked,
            Pause_Disabled,
            Pause_Enabled,
            Pause_Hover,
            Play_Checked,
            Play_Disabled,
            Play_Enabled,
            Play_Hover,
            ShuttlePro,
            Skip_Disabled,
            Skip_Enabled,
            Skip_Hover,
            lv1_Checked,
            lv1_Unchecked,
            lv2_Checked,
            lv2_Unchecked,
            lv3_Checked,
            lv3_Unchecked,
            Fill,
            Key,
            recording_idle,
            Group0,
            Group1,
            Group2,
            Group3,
            Group4,
            Group5,
            Group6,
            Group7,
            Group8,
            Group9,
            archived,
            archiving,
            bonzhomm,
            Export_to_BRAVEREN_green,
            Export_to_BRAVEREN_purple,
            Export_to_BRAVEREN_red,
            Export_to_BRAVEREN_yellow,
            Export_to_CE_blue,
            Export_to_CE_green,
            Export_to_CE_red,
            Export_to_CE_yellow,
            file_green,
            file_red,
            file_yellow_open,
            hi_gif,
            lo_gif,
            playlist,
            timeline,
            Zoom,
            Thumb,
            SimpleList,
            SimpleListThumb,
            Explorer,
            MultLineThumb,
            Bin,
            BinTree,
            Skip_Checked,
            Stop_Checked,
            Stop_Disabled,
            Stop_Enabled,
            Stop_Hover,
            maxs,
            Player,
            Recorder,
            Recorder_idle,
            SDTIconnexionOFF,
            SDTIconnexionON,
            xfile,
            XT,
            VTR,
            Eject_Checked,
            Eject_Disabled,
            Eject_Enabled,
            Eject_Hover,
            Pgm,
            Preview,
            REC_Checked,         
            REC_Disable,
            REC_Enable,
            REC_Hover,
            Recue_Enabled,
            Recue_Disabled,
            Recue_Hover,
            Recue_Checked,
            lv3small_Checked,
            lv3small_Unchecked,
            Play_Reverse,
            PVW_EFFECT_Checked,
            PVW_EFFECT_Disabled,
            PVW_EFFECT_Enabled,
            PVW_EFFECT_Hover,
            VTR2,
            SendToXFile,
            ShowExplorer,
            ViewType,
            PreviousRecorder,
            NextRecorder,
            Refresh,
            AutoRefresh,
            send_to_CEDB_32x32,
            playlistoff,
            encoder_busy,            
            encoder_offline,
            encoder_online,
            encoder_recording,
            streams_busy,
            streams_offline,
            streams_online,
            streams_recording,
            Help,
            Home,
            XT_blue,
            XT_green,
            XT_red,
            XT_yellow,
            Printer,
            FolderDeActivated,
            Network,
            XT_default,
            Export_to_FCP_green,
            Export_to_FCP_purple,
            Export_to_FCP_red,
            Export_to_FCP_yellow,
            update_doc,
            new_doc,
            export,
            import,
            IPD_Icon,
            Storage_Icon,
            post_processExpLater,
            post_processExpToday,
            logsheetallprotected,
            logsheetnoprotected,
            streams_warning,
            network_Hi,
            network_Lo,
            growingClip_Hi,
            growingClip_Lo,
            train_Hi,
            train_Lo,
            file_Hi,
            file_Lo,
            clip_Hi,
            clip_Lo,
            filter_blue,
            filter_green,
            filter_deactivated,
            file_HiOffline,
            file_LoOffline,
            /// <summary>
            /// Value 166, read by Transparent32x32. "32x32.transparent.png" is the 167th Add of the
            /// 32x32 block.
            /// </summary>
            transparent,
            gotoelement_Enable,
            gotoelement_Disable,
            CancelRefresh,
            PreviewTransition,
            IPDTest_Workflow,
            IPDTest_TestSet,
            IPDTest_Planification,
            IPDTest_Monitoring,
            IPDTest_Globalview,
            IPDTest_Exit,
            /// <summary>
            /// IPDTest_Folder (177) and IPDTest_Folder_Open (178) are the two positions whose icons
            /// are added to the list as Icon objects, without going through IconToAlphaBitmap.
            /// </summary>
            IPDTest_Folder,
            IPDTest_Folder_Open,
            IPDTest_UnitTest,
            IPDTest_Task,
            IPDTest_Reporting,

            FKeyOffRemoteB,
            FKeyRecRemoteB,
            FKeyPlayRemoteB,
            ABRoll_channel_sort,
            ABRoll_cue_blue,
            ABRoll_cue_green,
            ABRoll_cued_blue,
            ABRoll_cued_dist_blue,
            ABRoll_cued_dist_green,
            ABRoll_cued_green,
            ABRoll_lock_off,
            ABRoll_lock_on,
            ABRoll_menu,
            ABRoll_next_blue,
            ABRoll_next_green,
            ABRoll_offline_white,
            ABRoll_online_dist_white,
            ABRoll_online_white,
            ABRoll_pause_blue,
            ABRoll_play_blue,
            ABRoll_search,
            ABRoll_reset_red,
            RemoteB,
            ABRoll_channel_sort_gray,
            ABRoll_cue_gray,
            ABRoll_next_gray,
            ABRoll_pause_gray,
            ABRoll_play_gray,
            ABRoll_reset_gray,
            Gang,
            StopBold,
            UpdateDoc2,
            FileBlue,
            PreviewTransitionChecked,
            PreviewTransitionDisable,
            PreviewTransitionHover,
            TlSpeakerMute,
            TlSpeakerOn,
            TlSwap,
            TlSwapDisable,
            TlVoiceSupport,
            LogoCydaRia,
            IconStorage,
            IconAPI,
            IconIpDirector,
            IconOther
        }
        #endregion

        #region Image40x16Index
        /// <summary>
        /// Two positions in ImageList40x16, filled from "40x16.DB_Fill24.png" and
        /// "40x16.DB_key24.png".
        /// </summary>
        public enum Image40x16Index
        {
            Fill = 0,
            Key
        }
        #endregion

        #region Image64x32Index
        /// <summary>
        /// Eight positions, REC states then STOP states, each in the order Checked, Disable,
        /// Enable, Hover, matching the eight icons of the 64x32 block.
        /// </summary>
        public enum Image64x32Index
        {
            REC_Checked=0,
            REC_Disable,
            REC_Enable,
            REC_Hover,
            STOP_Checked,
            STOP_Disable,
            STOP_Enable,
            STOP_Hover
        }
        #endregion

        #region Image64x64Index
        /// <summary>
        /// One member, position 0 in ImageList64x64, filled from "64x64.alert.png".
        /// </summary>
        public enum Image64x64Index
        {
            alert = 0
        }
        #endregion
        #region Image24x12Index
        /// <summary>
        /// Four positions in imageList24x12 in the order Checked, Disabled, Enabled, Hover.
        /// </summary>
        public enum Image24x12Index
        {
            EE_Checked = 0,
            EE_Disabled,
            EE_Enabled,
            EE_Hover
        }
        #endregion
        #region Image24x16Index
        
        /// <summary>
        /// Nineteen positions. The first thirteen, Start_Auto to TAG_SWAPAUDIO, come from icons;
        /// clock_blue (13) to Start_GPI2 (18) come from PNGs.
        /// </summary>
        public enum Image24x16Index
        {
            Start_Auto = 0,
            Start_GPI,
            Start_Manually,
            Start_OnTime,
            Stop_JumpFirstFrame,
            Stop_First,
            Stop_Last,
            TAG_GPI,
            TAG_HIDE_OFF,
            TAG_HIDE_ON,
            TAG_MUTE_OFF,
            TAG_MUTE_ON,
            TAG_SWAPAUDIO,
            clock_blue,
            clock_green,
            clock_red,
            infiniteloop,
            Preview,
            Start_GPI2,
        }
        #endregion
        #region Image24x24Index
        /// <summary>
        /// Positions in ImageList24x24 counted from Locked_Blue at 0. For example, Warning is 16,
        /// StatusBarAckBlack is 99 and LogoCydaRia is 168.
        /// </summary>
        public enum Image24x24Index
        {
            Locked_Blue= 0,
            Locked_Red,
            Fill,
            Gang,
            Key,
            Group0,
            Group1,
            Group2,
            Group3,
            Group4,
            Group5,
            Group6,
            Group7,
            Group8,
            Group9,
            sendtoCEDB_24x24,
            /// <summary>
            /// Value 16, the seventeenth Add of the 24x24 block, loaded from the "24x24.Warning"
            /// icon.
            /// </summary>
            Warning,
            Lock_on_air,
            To_Right,
            ABRoll_offline_white,
            ABRoll_online_white,
            ABRoll_online_dist_white,
            ABRoll_cue_green,
            clip_Hi,
            clip_Lo,
            file_LoOffline,
            file_HiOffline,
            file_Hi,
            file_Lo,
            Start_Auto_24,
            Start_GPI_24,
            Start_Manually24,
            Start_OnTime24x24,
            Stop_First24,
            Stop_JumpFirstFrame224,
            Stop_JumpFirstFrame24,
            Stop_Last24,
            Stop_on_First_24,
            Stop_on_Last24,
            TAG_GPI_24,
            TAG_HIDE_OFF_24,
            TAG_HIDE_ON_24,
            TAG_MUTE_OFF_24,
            TAG_MUTE_ON_24,
            TAG_SWAP_audiotracks24,
            clock_green24,
            CreationDate,
            PlayBlue,
            GrowingClipHi,
            GrowingClipLo,
            TrainHi,
            TrainLo,
            playlist,
            XTBlue,
            XTGreen,
            XTRed,
            XTYellow,
            FileBlue,
            FileGreen,
            FileRed,
            FolderDeactivated,
            StatusBarAckGreen,
            StatusBarBinGreen,
            StatusBarBinOrang,
            StatusBarBinRed,
            StatusBarDBGreen,
            StatusBarDBOrange,
            StatusBarDBRed,
            StatusBarIPDGreen,
            StatusBarIPDOrange,
            StatusBarIPDRed,
            StatusBarLayoutGreen,
            StatusBarLayoutRed,
            StatusBarLayoutOrange,
            StatusBarLICGreen,
            StatusBarLICOrange,
            StatusBarLICRed,
            StatusBarMinimizerGreen,
            StatusBarMinimizerOrange,
            StatusBarMinimizerRed,
            StatusBarPlayerGreen,
            StatusBarPlayerOrange,
            StatusBarPlayerRed,
            StatusBarPlaylistGreen,
            StatusBarPlaylistOrange,
            StatusBarPlaylistRed,
            StatusBarSDBGreen,
            StatusBarSDBOrange,
            StatusBarSDBRed,
            StatusBarVTRGreen,
            StatusBarVTROrange,
            StatusBarVTRRed,
            StatusBarXTGreen,
            StatusBarXTOrange,
            StatusBarXTRed,
            StatusBarLICYellow,
            StatusBarAckOrange,
            StatusBarAckRed,
            Freeze,
            StatusBarAckBlack,
            StatusBarIPSHGreen,
            StatusBarIPSHOrange,
            StatusBarIPSHRed,
            StatusBarSGreen,
            StatusBarSOrange,
            StatusBarSRed,
            TlAddEdit,
            TlAddEditDisable,
            TlAddFx,
            TlAddFXDisable,
            TlBlankFillOff,
            TlBlankFillOffDisable,
            TlBlankFillOn,
            TlBlankFillOnDisable,
            TlDelBetMarks,
            TlDelBetMarksDisable,
            TlExtend,
            TlExtendDisable,
            TlG1,
            TlG2,
            TlG3,
            TlG4,
            TlHighlight,
            TlInsert,
            TlinsertDisable,
            TlinsertRed,
            TlInsertRedDisable,
            TlMarkClip,
            TlMarkClipDisable,
            TlMarkIn,
            TlMarkInDisable,
            TlMarkout,
            TlMarkOutDisable,
            TlOverwrite,
            TlOverwriteBlue,
            TlOverwriteBlueDisable,
            TlOverwriteDisable,
            TlOverwriteRed,
            TlOverwriteRedDisable,
            TlRec,
            TlRecDisable,
            TlRedo,
            TlRedoDisable,
            TlRemoveBlank,
            TlRemoveBlankDisable,
            TlRemoveFx,
            TlRemoveFxDisable,
            TlRemoveMarks,
            TlRemoveMarksDisable,
            TlSelectClip,
            TlSelectClipDisable,
            TlSpeakerMuteDisable,
            TlSpeakerOnDisable,
            TlUndo,
            TlUndoDisable,
            TlVTrack,
            TlExtendSlow,
            TlExtendSlowDisable,
            TlCreateClipBlue,
            TlCreateClipGreen,
            TlRecue,       
            TlNext,         
            TlPrevious,
            TlReplace,
            TlFileSave,
            TlVoiceSupport,
            TlMatchFrame,
            IpEditRecueDisable,
            LogoCydaRia
        }
        #endregion
        
        #endregion

        #region Member variables
        /// <summary>
        /// Image Lists
        /// </summary>
        private ImageList m_imageList13x21;
        /// <summary>
        /// The constructor creates and fills each list, and a read-only property exposes it. A list
        /// whose block the constructor did not reach stays null. A list whose block failed partway
        /// keeps only the images added before the failure, so later indexes fall outside it.
        /// </summary>
        private ImageList m_imageList16x16;
        private ImageList m_imageList18x18;
        private ImageList m_imageList20x20;
        private ImageList m_imageList32x16;
        private ImageList m_imageList32x24;
        private ImageList m_imageList24x24;
        private ImageList m_imageList24x16;
        private ImageList m_imageList32x32;
        private ImageList m_imageList40x16;
        /// <summary>
        /// No index enum exists for this list; its single picture is at position 0.
        /// </summary>
        private ImageList m_imageList40x40;
        private ImageList m_imageList64x32;
        private ImageList m_imageList64x64;
        private ImageList m_imageList128x98;
        private ImageList m_imageList128x128;
        private ImageList m_imageList24x12;
        private ImageList m_imageList7x4;
        private ImageList m_imageList4x7;
        private ImageList m_imageList22x22;
        private ImageList m_imageList19x20;
        private ImageList m_imageList10x10;
        private ImageList m_imageList30x21;

        /// <summary>
        /// Images
        /// </summary>
        private Image _transparent32x32;
        /// <summary>
        /// Together with _transparent32x32 and _transparent13x21, these hold what the Transparent
        /// getters read from the lists. Each stays null until its getter first succeeds, and the
        /// getter then hands out that same object on every later call.
        /// </summary>
        private Image _transparent20x20;
        private Image _transparent13x21;

        /// <summary>
        /// Log type
        /// </summary>
        private int m_LogType = 20;

        /// <summary>
        /// Lock object
        /// </summary>
        private object objLock = new object();
        #endregion

        #region Methods
        /// <summary>
        /// Builds every ImageList of the instance, block by block, in a fixed order: 10x10, 13x21,
        /// 16x16, 18x18, 20x20, 24x12, 24x16, 24x24, 32x16, 30x21, 32x24, 32x32, 40x40, 40x16,
        /// 64x32, 64x64, 128x98, 128x128, 7x4, 4x7, 22x22 and 19x20. Each block creates the list,
        /// sets its size and depth, and adds the pictures in enum order.
        /// </summary>
        public IpdImages()
        {
            // A single try covers every block, so the first exception stops loading there. The
            // list being filled keeps what it has, and every list of a later block stays null.
            try
            {
                // objLock is created by its field initializer before this body runs, and in the
                // code shown only this constructor locks it. The lock therefore only makes other
                // code locking the same object wait; it does not share loaded lists between
                // instances.
                lock (objLock)
                {
                    // In a freshly constructed instance nothing has assigned this field yet, so
                    // the test succeeds and the whole loading block runs once per instance.
                    if (m_imageList16x16 == null)
                    {
                        #region 10x10
                        // Every list is created, sized and given its colour depth before its first
                        // Add, so each picture is stored under the list's final settings.
                        m_imageList10x10 = new ImageList();
                        // The 32-bit depth keeps the per-pixel alpha of the PNGs and of the
                        // bitmaps that IconToAlphaBitmap builds; this block and every later one
                        // set the same depth.
                        m_imageList10x10.ColorDepth = ColorDepth.Depth32Bit;
                        // An ImageList scales each added picture to ImageSize, so a resource of
                        // another size is stretched or shrunk to 10 by 10 rather than rejected.
                        m_imageList10x10.ImageSize = new Size(10, 10);
                        // The name contains no "globulebleu", so GetBitmap prefixes it with the
                        // underscore form: "LorviDor.IpdImages.Images._10x10.Combobox_Arrow.png".
                        // The ".png" ending is recognised, so nothing is appended.
                        Bitmap bm = GetBitmap("10x10.Combobox_Arrow.png");
                        // GetBitmap returns a blank placeholder for an image that is not embedded,
                        // and null only when reading one fails; Images.Add throws ArgumentNullException
                        // on null, and the outer catch turns that into the end of loading for this
                        // block and every later one. Every GetBitmap result in this constructor goes
                        // through the same path.
                        m_imageList10x10.Images.Add(bm);
                        #endregion

                        #region 13x21
                        // Eleven pictures: the digits 0 to 9 at positions 0 to 9, then the
                        // transparent picture at 10.
                        m_imageList13x21 = new ImageList();
                        m_imageList13x21.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList13x21.ImageSize = new Size(13, 21);
                        // ".gif" is among the four endings GetBitmap accepts, so the name is
                        // looked up as written; GDI+ decodes GIF, PNG, BMP and ICO streams alike.
                        bm = GetBitmap("13x21.n0.gif");
                        m_imageList13x21.Images.Add(bm);
                        bm = GetBitmap("13x21.n1.gif");
                        m_imageList13x21.Images.Add(bm);
                        bm = GetBitmap("13x21.n2.gif");
                        m_imageList13x21.Images.Add(bm);
                        bm = GetBitmap("13x21.n3.gif");
                        m_imageList13x21.Images.Add(bm);
                        bm = GetBitmap("13x21.n4.gif");
                        m_imageList13x21.Images.Add(bm);
                        bm = GetBitmap("13x21.n5.gif");
                        m_imageList13x21.Images.Add(bm);
                        bm = GetBitmap("13x21.n6.gif");
                        m_imageList13x21.Images.Add(bm);
                        bm = GetBitmap("13x21.n7.gif");
                        m_imageList13x21.Images.Add(bm);
                        bm = GetBitmap("13x21.n8.gif");
                        m_imageList13x21.Images.Add(bm);
                        bm = GetBitmap("13x21.n9.gif");
                        m_imageList13x21.Images.Add(bm);
                        // Position 10, the picture that Transparent13x21 returns.
                        bm = GetBitmap("13x21.transparent.png");
                        m_imageList13x21.Images.Add(bm);
    
                        #endregion

                        #region 16x16
                        // Positions in this block follow Image16x16Index one for one, from
                        // Local_Avail at 0 to DuNonIndexe at 304. Any Add removed or reordered
                        // here shifts every later index.
                        m_imageList16x16 = new ImageList();
                        m_imageList16x16.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList16x16.ImageSize = new Size(16, 16);
                        // Position 0, Local_Avail.
                        bm = GetBitmap("16x16.Local_Avail.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.Local_Unavail.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.locked.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.Unlocked.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.maximize.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.minimize.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Network_Avail.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Network_Unavail.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.gang16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.Ungang.png");
                        m_imageList16x16.Images.Add(bm);  
                        // The name has no extension, so GetIcon appends ".ico". IconToAlphaBitmap
                        // returns a bitmap on every path, the error icon when the icon is null or
                        // cannot be read, so a missing icon still fills its position. This one is
                        // position 10, recording_ON.
                        Icon ico = GetIcon("16x16.recording_ON");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.bonzhomm.png");
                        m_imageList16x16.Images.Add(bm);   
                        bm = GetBitmap("16x16.send_to_archive.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.send_to_bin.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.send_to_CE.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.send_to_target.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.Copy.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.cut.png");
                        m_imageList16x16.Images.Add(bm);
                        // "16x16.Down" has no recognised extension, so GetIcon looks up
                        // "LorviDor.IpdImages.Images._16x16.Down.ico".
                        ico = GetIcon("16x16.Down");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.file_open.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.paste.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.StopBold16.png");
                        m_imageList16x16.Images.Add(bm);   
                        ico = GetIcon("16x16.Up");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.window_close.png");
                        m_imageList16x16.Images.Add(bm);   
                        bm= GetBitmap("16x16.window_full.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.window_maximize.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.window_minimize.png");
                        m_imageList16x16.Images.Add(bm);  
                        ico = GetIcon("16x16.warning_gris");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.acknowledge_gris.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.error_rouge.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.info_gris.png");
                        m_imageList16x16.Images.Add(bm);   
                        bm= GetBitmap("16x16.ChannelExplorer.png");
                        m_imageList16x16.Images.Add(bm);   
                        bm= GetBitmap("16x16.ClipEditor.png");
                        m_imageList16x16.Images.Add(bm);   
                        bm= GetBitmap("16x16.ControlPanel.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.DatabaseExplorer.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.IngestScheduler.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.IPLogger.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.IPTimeline.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.KeywordGrid.png");
                        m_imageList16x16.Images.Add(bm);
                        ico = GetIcon("16x16.OnAirPL");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.PLEditor.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.Recorderpanel.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.videodisplay.png");
                        m_imageList16x16.Images.Add(bm);  
                        ico = GetIcon("16x16.playing_idle");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.playing_ON");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.VTR.png");
                        m_imageList16x16.Images.Add(bm);
                        // Group0 to Group9 are ten consecutive icon Adds, landing at 46 to 55.
                        ico = GetIcon("16x16.Group0");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.Group1");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.Group2");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.Group3");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.Group4");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.Group5");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.Group6");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.Group7");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.Group8");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.Group9");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm = GetBitmap("16x16.send_to_Braveren.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.send_to_default_bin.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.send_to_default_playlist.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Clear_Checked.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Clear_Disabled.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Clear_Enabled.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Clear_Hover.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.CueIn_Checked.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.CueIn_Disabled.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.CueIn_Enabled.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.CueIn_Hover.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.CueOut_Checked.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.CueOut_Disabled.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.CueOut_Enabled.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.CueOut_Hover.png");
                        m_imageList16x16.Images.Add(bm); 
                        ico = GetIcon("16x16.Layout");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm = GetBitmap("16x16.Clip.png");
                        m_imageList16x16.Images.Add(bm);
                        ico = GetIcon("16x16.Bin");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.Playlist.png");
                        m_imageList16x16.Images.Add(bm);  
                        ico = GetIcon("16x16.PlaylistOffline");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));   
                        ico = GetIcon("16x16.Timeline");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm = GetBitmap("16x16.BinRuleActive.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.BinRuleExpToday.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.StopSmall.png");
                        m_imageList16x16.Images.Add(bm); 
                        // The "16x16.Stop" icon lands at position 80, StopBig. The StopSmall PNG
                        // just above is 79.
                        ico = GetIcon("16x16.Stop");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.sendtoCEDB_16x16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.VTRengine_started.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.VTRengine_stopped.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.VTRengine_notinstalled.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Routage_started.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Routage_stopped.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Routage_notinstalled.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.IPscheduler_started.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.IPScheduler_stopped.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.IPscheduler_notinstalled.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.SynchroDB_started.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.SynchroDB_stopped.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.SynchroDB_notinstalled.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Punaise.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Punaise2.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.plus.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Minus.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Cdm2Encoder_started.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Cdm2Encoder_stopped.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Cdm2Encoder_notinstalled.png");
                        m_imageList16x16.Images.Add(bm);  
                        ico = GetIcon("16x16.GRAB");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.GRAB_dark.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.encoder_busy.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.encoder_offline.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.encoder_online.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.encoder_recording.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.stream_warning.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.stream_offline.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.stream_online.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.stream_recording.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.bin.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.recurrence.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.VTRengine_debug.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm = GetBitmap("16x16.Routage_debug.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm = GetBitmap("16x16.SynchroDB_debug.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.IPscheduler_debug.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Cdm2Encoder_debug.png");
                        m_imageList16x16.Images.Add(bm);
                        // Position 118, Image16x16Index.Warning, loaded from a PNG; the
                        // warning_gris icon earlier in the block is position 27.
                        bm = GetBitmap("16x16.Warning.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.SelectEntireColumn.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.stream_delayed.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.LogCoverageNone.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.LogCoveragePartial.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.LogCoverageTotal.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.ClearFilter_Disabled.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.ClearFilter_Enabled.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm = GetBitmap("16x16.rightarrow.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.leftarrow.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.logsheetdisable.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.post_processActive16x16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.post_processExpToday16x16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.IPDrive_started.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm = GetBitmap("16x16.IPDrive_stopped.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm = GetBitmap("16x16.IPDrive_notinstalled.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.IPDrive_debug.png");
                        m_imageList16x16.Images.Add(bm); 
                        // GetBitmap tests the extension on an upper-cased copy, so ".PNG" counts
                        // as known and no ".ico" is appended. The resource name itself keeps
                        // ".PNG" as written, and the manifest lookup compares names exactly.
                        bm= GetBitmap("16x16.downarrow.PNG");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.uparrow.PNG");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.send_to_braveren_purple.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.growingclip_Hi.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.growingclip_Lo.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.clip_Hi.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.clip_Lo.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.file_Hi.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.file_Lo.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.train_Hi.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.train_Lo.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.channel_Hi.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm = GetBitmap("16x16.channel_Lo.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.network_Hi.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.network_Lo.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.logsheetPartialProtect.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.help.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.search.png");
                        m_imageList16x16.Images.Add(bm);
                        // incon_Gang1 to incon_Gang16 fill GangedPosition1 to GangedPosition16,
                        // positions 153 to 168.
                        bm= GetBitmap("16x16.incon_Gang1.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.incon_Gang2.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang3.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang4.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang5.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang6.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang7.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang8.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang9.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang10.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.incon_Gang11.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.incon_Gang12.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.incon_Gang13.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang14.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang15.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.incon_Gang16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.post_processFutur16x16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.BinRuleFutur.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.API.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.RemoteB.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.export_to_group.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.file_HiOffline16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.file_LoOffline16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.16_cue_green.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.16_offline_white.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.16_online_dist_white.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.16_online_white.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.16_play_blue.png");
                        m_imageList16x16.Images.Add(bm);
                        // The name already ends in ".ico", so GetIcon appends nothing; the
                        // converted icon is position 181, ShuttlePro_16x16.
                        ico = GetIcon("16x16.ShuttlePro_16x16.ico");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.ABRoll.png");
                        m_imageList16x16.Images.Add(bm);
                        bm = GetBitmap("16x16.IPEdit.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Start_Auto_16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Start_GPI_16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Start_Manually16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Start_OnTime16x16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Stop_First_16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Stop_JumpFirstFrame16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Stop_JumpFirstFrame216.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Stop_Last16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Stop_on_First_16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Stop_on_Last16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.TAG_GPI_16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.TAG_HIDE_OFF_16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.TAG_HIDE_ON_16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.TAG_MUTE_OFF_16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.TAG_MUTE_ON_16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.TAG_SWAP_audiotracks16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.clock_green16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.archived.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.archiving.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.autorefresh.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.cancelrefresh.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Eject_Checked.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Eject_Disabled.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Eject_Enabled.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Eject_Hover.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_BRAVEREN_green.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_BRAVEREN_purple.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Export_to_BRAVEREN_red.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Export_to_CE_blue.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_CE_green.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_CE_red.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Export_to_fcp_green.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_fcp_purple.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_fcp_red.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.gotoelement_Checked.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.gotoelement_Disable.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.gotoelement_Enable.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.gotoelement_Hover.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.file_open_jaune.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.file_open_rouge.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.file_open_vert.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.file_red.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.binTrees.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.binTrees_jaune.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.binTrees_orange.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.binTrees_vert.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.send_to_bin_blue.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.send_to_default_bin_blue.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.send_to_FCP.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.mark_in.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.mark_in_Disabled.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.mark_out.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.mark_out_Disabled.png");
                        m_imageList16x16.Images.Add(bm);
                        // n0 to n9 fill positions 237 to 246.
                        bm= GetBitmap("16x16.n0.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.n1.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.n2.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.n3.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.n4.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.n5.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.n6.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.n7.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.n8.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.n9.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Network_Avail2.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Network_Unavail2.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Network16x16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.info_blue.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.Local_Avail2.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.MultLineThumb.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.SimpleList16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Task16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.SDTIconnexionON.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.api_green.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.api_orange.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.api_red.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.IPDrive01_green.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.IPDrive01_orange.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.IPDrive01_red.png");
                        m_imageList16x16.Images.Add(bm); 
                        // These four icons fill XTBlue to XTYellow, positions 262 to 265. The PNG
                        // versions later in the block fill XTBluePng to XTYellowPng, 290 to 293.
                        ico = GetIcon("16x16.XT_Blue.ico");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.XT_Green.ico");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("16x16.XT_Red.ico");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico)); 
                        ico = GetIcon("16x16.XT_Yellow.ico");
                        m_imageList16x16.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("16x16.recording_idle.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.file_blue16.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.file_green16.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.FolderDeActivated.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.logsheetallprotected.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.logsheetnoprotected.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.freeze.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.lock_on_blue.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_BRAVEREN_yellow.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_fcp_yellow.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_CE_yellow.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.PlaylistElement.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Fill16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Key16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_braveren_blue.png");
                        m_imageList16x16.Images.Add(bm); 
                        bm= GetBitmap("16x16.Export_to_fcp_blue.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Export_to_CE_blue.png");
                        m_imageList16x16.Images.Add(bm);  
                        bm= GetBitmap("16x16.Ingest_ChannelStatus_Black.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Ingest_ChannelStatus_Blue.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Ingest_ChannelStatus_Gray.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Ingest_ChannelStatus_Green.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Ingest_ChannelStatus_Orange.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Ingest_ChannelStatus_Red.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.IPEdit_DBExp.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.XT_Blue16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.XT_Green16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.XT_Red16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.XT_Yellow16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.DefPlaylist.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.CreateClipTL_green_16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.CreateClipTL_bleu_16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.CreateClipTL_green_16_disable.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Default_archive.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.CydaRia_16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Ingest_REC_ActiveDisable16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Pgm16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.Preview16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.voice-support16.png");
                        m_imageList16x16.Images.Add(bm);
                        bm= GetBitmap("16x16.DuNonIndexe.png");
                        m_imageList16x16.Images.Add(bm);


                       #endregion

                        #region 18x18
                        // Thirty-nine pictures, in the order of Image18x18Index.
                        m_imageList18x18 = new ImageList();
                        m_imageList18x18.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList18x18.ImageSize = new Size(18, 18);
                        bm = GetBitmap("18x18.FF_Checked.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.FF_Disabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.FF_Enabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.FF_Hover.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.FR_Checked.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.FR_Disabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.FR_Enabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.FR_Hover.png");
                        m_imageList18x18.Images.Add(bm);
                        // The name, spaces and hyphen included, goes into the resource lookup
                        // unchanged, so the embedded file must carry exactly this name; it lands
                        // at 8, Next_Hover.
                        bm= GetBitmap("18x18.next - Hover.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.next_Disabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.next_Enable.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Pause_Checked.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Pause_Disabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Pause_Enabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Pause_Hover.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Play_Checked.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Play_Enabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Play_Hover.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Play_Reverse.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.printer.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.REC_Checked.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.REC_Disable.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.REC_Enable.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.REC_Hover.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.recue_Disabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.recue_Enabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.recue_Hover.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.skip_Disabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.skip_Enabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.skip_Hover.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Stop_Checked.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Stop_Disabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Stop_Enabled.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Stop_Hover.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.recue_checked.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.skip_checked.png");
                        m_imageList18x18.Images.Add(bm);
                        // Positions 36 to 38 (NextChecked, PlayDisable, RecActivatedDisable) are
                        // the last three Adds of the block.
                        bm= GetBitmap("18x18.next-checked.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Play_Disable.png");
                        m_imageList18x18.Images.Add(bm);
                        bm= GetBitmap("18x18.Ingest_REC_ActiveDisable.png");
                        m_imageList18x18.Images.Add(bm);
                        #endregion

                        #region 20x20
                        // Thirty-four pictures at the explicit values 0 to 33 of Image20x20Index.
                        m_imageList20x20 = new ImageList();
                        m_imageList20x20.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList20x20.ImageSize = new Size(20, 20);
                        bm = GetBitmap("20x20.bonzhomm.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.camprefs.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.camsource.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.creationdate.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.duration.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.interestlevel.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.keywords.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.status.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.textsearch.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.timecode.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.timecoderange.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.type.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.IpdProtected.png");
                        m_imageList20x20.Images.Add(bm); 
                        bm= GetBitmap("20x20.IpdOtherProtected.png");
                        m_imageList20x20.Images.Add(bm); 
                        bm= GetBitmap("20x20.IpdNotProtected.png");
                        m_imageList20x20.Images.Add(bm);
                        // Position 15, the picture Transparent20x20 returns.
                        bm= GetBitmap("20x20.transparent.png");
                        m_imageList20x20.Images.Add(bm);
                        bm = GetBitmap("20x20.AB_gang_01.png");
                        m_imageList20x20.Images.Add(bm);
                        bm = GetBitmap("20x20.IpdOtherProtected2.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.ABRoll_chExp.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.Fill20.png");
                        m_imageList20x20.Images.Add(bm); 
                        bm= GetBitmap("20x20.IPEdit_ChExp.png");
                        m_imageList20x20.Images.Add(bm); 
                        bm= GetBitmap("20x20.Key20.png");
                        m_imageList20x20.Images.Add(bm); 
                        bm= GetBitmap("20x20.lock_on_blue.png");
                        m_imageList20x20.Images.Add(bm); 
                        bm= GetBitmap("20x20.Play_Idle.png");
                        m_imageList20x20.Images.Add(bm); 
                        bm= GetBitmap("20x20.Playing_ON.png");
                        m_imageList20x20.Images.Add(bm);
                        bm = GetBitmap("20x20.recording_idle.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.recording_ON.png");
                        m_imageList20x20.Images.Add(bm); 
                        bm= GetBitmap("20x20.RemoteB.png");
                        m_imageList20x20.Images.Add(bm); 
                        bm= GetBitmap("20x20.XT_Blue20.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.XT_Green20.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.XT_Red20.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.XT_Yellow20.png");
                        m_imageList20x20.Images.Add(bm);
                        bm= GetBitmap("20x20.Pgm20.png");
                        m_imageList20x20.Images.Add(bm);
                        // Position 33, Preview, the last Add of the block.
                        bm= GetBitmap("20x20.Preview20.png");
                        m_imageList20x20.Images.Add(bm);  
                        #endregion

                        #region 24x12
                        // Four pictures, EE states in the order Checked, Disabled, Enabled, Hover.
                        m_imageList24x12 = new ImageList();
                        m_imageList24x12.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList24x12.ImageSize = new Size(24, 12);
                        bm = GetBitmap("24x12.EE_Checked.png");
                        m_imageList24x12.Images.Add(bm);
                        bm= GetBitmap("24x12.EE_Disabled.png");
                        m_imageList24x12.Images.Add(bm);
                        bm= GetBitmap("24x12.EE_Enabled.png");
                        m_imageList24x12.Images.Add(bm);
                        bm= GetBitmap("24x12.EE_Hover.png");
                        m_imageList24x12.Images.Add(bm);
                        #endregion


                        #region 24x16
                        // Thirteen icons first, positions 0 to 12, then six PNGs at 13 to 18.
                        m_imageList24x16 = new ImageList();
                        m_imageList24x16.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList24x16.ImageSize = new Size(24, 16);
                        ico = GetIcon("24x16.Start_Auto");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.Start_GPI");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.Start_Manually");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.Start_OnTime");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.Stop_JumpFirstFrame");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.Stop_on_First");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.Stop_on_Last");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.TAG_GPI");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.TAG_HIDE_OFF");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.TAG_HIDE_ON");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.TAG_MUTE_OFF");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.TAG_MUTE_ON");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x16.TAG_SWAP_audiotracks");
                        m_imageList24x16.Images.Add(IconToAlphaBitmap(ico));
                        // Position 13, clock_blue, the first PNG of the block.
                        bm= GetBitmap("24x16.clock_blue.png");
                        m_imageList24x16.Images.Add(bm);  
                        bm= GetBitmap("24x16.clock_green.png");
                        m_imageList24x16.Images.Add(bm);   
                        // The file is "clock-red" with a hyphen; it still fills clock_red at
                        // position 15, because pairing is by position.
                        bm= GetBitmap("24x16.clock-red.png");
                        m_imageList24x16.Images.Add(bm);  
                        bm= GetBitmap("24x16.infiniteloop.png");
                        m_imageList24x16.Images.Add(bm);  
                        bm = GetBitmap("24x16.preview.png");
                        m_imageList24x16.Images.Add(bm);
                        // Position 18, Start_GPI2, the last of the block.
                        bm= GetBitmap("24x16.Start_GPI2.png");
                        m_imageList24x16.Images.Add(bm); 
                        #endregion

                        #region 24x24
                        m_imageList24x24 = new ImageList();
                        m_imageList24x24.ColorDepth = ColorDepth.Depth32Bit;
                        // 169 images, positions 0 to 168, matching Image24x24Index from
                        // Locked_Blue (0) to LogoCydaRia (168).
                        m_imageList24x24.ImageSize = new Size(24, 24);
                        // Position 0, Locked_Blue, converted from an icon.
                        ico = GetIcon("24x24.Locked_Blue");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        bm = GetBitmap("24x24.Locked_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.fill.png");
                        m_imageList24x24.Images.Add(bm);
                        ico = GetIcon("24x24.Gang");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        bm = GetBitmap("24x24.key.png");
                        m_imageList24x24.Images.Add(bm); 
                        ico = GetIcon("24x24.Group0");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.Group1");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.Group2");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.Group3");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.Group4");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.Group5");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.Group6");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.Group7");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.Group8");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.Group9");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("24x24.sendtoCEDB_24x24");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        // Position 16, Warning.
                        ico = GetIcon("24x24.Warning");
                        m_imageList24x24.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("24x24.lock-on-air_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.to_right.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.ABRoll_offline_white.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.ABRoll_online_white.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.ABRoll_online_dist_white.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.ABRoll_cue_green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.clip_Hi.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.clip_Lo.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.file_LoOffline.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.file_HiOffline.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.file_Hi.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.file_Lo.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.Start_Auto_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.Start_GPI_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.Start_Manually24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.Start_OnTime24x24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.Stop_First24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.Stop_JumpFirstFrame224.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.Stop_JumpFirstFrame24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.Stop_Last24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.Stop_on_First_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.Stop_on_Last24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.TAG_GPI_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.TAG_HIDE_OFF_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.TAG_HIDE_ON_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.TAG_MUTE_OFF_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.TAG_MUTE_ON_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.TAG_SWAP_audiotracks24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.clock_green24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.creationdate.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.play_blue.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.growingclip_Hi24.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.growingclip_Lo24.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.train_Hi24.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.train_Lo24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.Playlist.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.XT_Blue24.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.XT_Green24.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.XT_Red24.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.XT_Yellow24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.file_blue24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.file_green24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.file_red24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.FolderDeActivated24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.StatusBar_ACK.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Binr_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Binr_Orang.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Binr_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_DB_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_DB_Orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_DB_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_IPDP_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_IPDP_Orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.StatusBar_IPDP_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Layoutr_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Layoutr_Layout.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.StatusBar_Layoutr_Orang.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_LIC_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.StatusBar_LIC_Orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.StatusBar_LIC_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Minimizer_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Minimizer_Orange.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.StatusBar_Minimizer_Red.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.StatusBar_Player_Green.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.StatusBar_Player_Orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Player_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Playlist_green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Playlist_orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_Playlist_red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_SDB_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_SDB_Orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_SDB_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_VTR_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_VTR_Orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_VTR_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_XT_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.StatusBar_XT_Orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_XT_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_LIC_yellow.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.StatusBar_ACK_orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_ACK_red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.freeze_enable24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.StatusBar_ACK._black.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_IPSH_Green.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.StatusBar_IPSH_Orange.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.StatusBar_IPSH_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_S_Green.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_S_Orange.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.StatusBar_S_Red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.ADD_EDIT.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.ADD_EDIT_disable.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.ADD_FX.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.ADD_FX_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.BLANKFILL_OFF.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.BLANKFILL_OFF_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.BLANKFILL_ON.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.BLANKFILL_ON_disable.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.DEL_BET_MARKS.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.DEL_BET_MARKS_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.EXTEND.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.EXTEND_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.G1_Track.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.G2_Track.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.G3_Track.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.G4_Track.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.highlight.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.INSERT.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.INSERT_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.INSERT_red.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.INSERT_red_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.MARK_CLIP.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.MARK_CLIP_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.MARK_IN.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.MARK_IN_disable.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.MARK_OUT.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.MARK_OUT_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.OVERWRITE.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.OVERWRITE_blue.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.OVERWRITE_blue_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.OVERWRITE_disable.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.OVERWRITE_red.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.OVERWRITE_red_disable.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.REC.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.REC_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.redo.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.redo_disable.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.REMOVE_BLANK.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.REMOVE_BLANK_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.REMOVE_FX.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.REMOVE_FX_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.REMOVE_MARKS.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.REMOVE_MARKS_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.SELECT_CLIPS.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.SELECT_CLIPS_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.SPEAKER_MUTE_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm = GetBitmap("24x24.SPEAKER_ON_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.undo.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.undo_disable.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.V_Track.png");
                        m_imageList24x24.Images.Add(bm); 
                        bm= GetBitmap("24x24.EXTEND_SLOW.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.EXTEND_SLOW_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.CreateClipTL_bleu_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.CreateClipTL_green_24.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.IPEdit_recue.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.IPEdit_NEXT.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.IPEdit_PREVIOUS.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.MATCH_FRAME_REPLACE.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.filesave.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.voice-support.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.MATCH_FRAME.png");
                        m_imageList24x24.Images.Add(bm);
                        bm= GetBitmap("24x24.IPEdit_recue_disable.png");
                        m_imageList24x24.Images.Add(bm);
                        // Position 168, LogoCydaRia, the last Add of the block.
                        bm= GetBitmap("24x24.CydaRia_24.png");
                        m_imageList24x24.Images.Add(bm);
                        #endregion

                        #region 32x16
                        // ImageSize is set before ColorDepth here, the reverse of most blocks;
                        // both are set while the list is still empty, before the twelve icon Adds
                        // that follow.
                        m_imageList32x16 = new ImageList();
                        m_imageList32x16.ImageSize = new Size(32, 16);
                        m_imageList32x16.ColorDepth = ColorDepth.Depth32Bit;
                        // Positions 0 to 3 are the LoopBounce states, 4 to 7 LoopSimple and 8 to
                        // 11 NoLoop, each in the order Checked, Disabled, Enabled, Hover.
                        ico = GetIcon("32x16.LoopBounce_Checked");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.LoopBounce_Disabled");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.LoopBounce_Enabled");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.LoopBounce_Hover");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.LoopSimple_Checked");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.LoopSimple_Disabled");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.LoopSimple_Enabled");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.LoopSimple_Hover");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.NoLoop_Checked");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.NoLoop_Disabled");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.NoLoop_Enabled");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x16.NoLoop_Hover");
                        m_imageList32x16.Images.Add(IconToAlphaBitmap(ico));
                        #endregion

                        #region 30x21
                        // Seven PNGs at positions 0 to 6, TlNext to TlSync.
                        m_imageList30x21 = new ImageList();
                        m_imageList30x21.ImageSize = new Size(30, 21);
                        m_imageList30x21.ColorDepth = ColorDepth.Depth32Bit;
                        bm = GetBitmap("30x21.IPEdit_NEXT.png");
                        m_imageList30x21.Images.Add(bm);
                        bm= GetBitmap("30x21.IPEdit_PLAY_SYNC.png");
                        m_imageList30x21.Images.Add(bm);
                        bm= GetBitmap("30x21.IPEdit_PREVIOUS.png");
                        m_imageList30x21.Images.Add(bm);
                        bm= GetBitmap("30x21.IPEdit_RECUE.png");
                        m_imageList30x21.Images.Add(bm); 
                        bm= GetBitmap("30x21.IPEdit_SPEEDDOWN.png");
                        m_imageList30x21.Images.Add(bm);
                        bm = GetBitmap("30x21.IPEdit_SPEEDUP.png");
                        m_imageList30x21.Images.Add(bm);
                        bm= GetBitmap("30x21.IPEdit_SYNC.png");
                        m_imageList30x21.Images.Add(bm);
                        #endregion

                        #region 32x24
                        // Sixteen icons, each passed through IconToAlphaBitmap, at positions 0 to
                        // 15.
                        m_imageList32x24 = new ImageList();
                        m_imageList32x24.ImageSize = new Size(32, 24);
                        m_imageList32x24.ColorDepth = ColorDepth.Depth32Bit;
                        ico = GetIcon("32x24.CueIn_Checked");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.CueIn_Disabled");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.CueIn_Enabled");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.CueIn_Hover");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.CueOut_Checked");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.CueOut_Disabled");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.CueOut_Enabled");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.CueOut_Hover");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.Jog1B_Checked");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.Jog1B_Disabled");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.Jog1B_Enabled");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.Jog1B_Hover");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.Jog1F_Checked");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.Jog1F_Disabled");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.Jog1F_Enabled");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x24.Jog1F_Hover");
                        m_imageList32x24.Images.Add(IconToAlphaBitmap(ico));
                        #endregion

                        #region 32x32
                        // Holds 228 pictures, positions 0 to 227, paired with Image32x32Index.
                        m_imageList32x32 = new ImageList();
                        m_imageList32x32.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList32x32.ImageSize = new Size(32, 32);
                        // EE, FF and FR states come from icons at positions 0 to 11, in the order
                        // Checked, Disabled, Enabled, Hover within each button.
                        ico = GetIcon("32x32.EE_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.EE_Disabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.EE_Enabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.EE_Hover");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.FF_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.FF_Disabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.FF_Enabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.FF_Hover");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.FR_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.FR_Disabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.FR_Enabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.FR_Hover");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        // The Next states, positions 12 to 15, come from PNGs;
                        // "Next_Enabled_Hover.png" fills Next_Hover at 15.
                        bm= GetBitmap("32x32.Next_Checked.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Next_Disabled.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.Next_Enabled.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.Next_Enabled_Hover.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.Pause_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Pause_Disabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Pause_Enabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Pause_Hover");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Play_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Play_Disabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Play_Enabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Play_Hover");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        // Position 24, ShuttlePro.
                        ico = GetIcon("32x32.ShuttlePro");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("32x32.skip_Disable.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.skip_Enable.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.skip_Enable_Hover.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.lv1_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("32x32.lv1_Unchecked.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.lv2_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("32x32.lv2_Unchecked.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.lv3_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("32x32.lv3_Unchecked.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.fill.png");
                        m_imageList32x32.Images.Add(bm);  
                        bm= GetBitmap("32x32.key.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.recording_idle.png");
                        m_imageList32x32.Images.Add(bm);  
                        ico = GetIcon("32x32.Group0");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Group1");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Group2");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Group3");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Group4");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Group5");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Group6");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Group7");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Group8");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Group9");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.archived");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.archiving");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.bonzhomm");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Export_to_BRAVEREN_green");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Export_to_BRAVEREN_purple");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Export_to_BRAVEREN_red");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Export_to_BRAVEREN_yellow");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Export_to_CE_blue");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Export_to_CE_green");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Export_to_CE_red");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Export_to_CE_yellow");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm = GetBitmap("32x32.file_green.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.file_red.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.file_open.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.channel_Hi.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.channel_Lo.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.playlist");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.timeline");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Zoom");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm = GetBitmap("32x32.Thumb.png");
                        m_imageList32x32.Images.Add(bm);
                        // A GIF resource at position 67, SimpleList.
                        bm= GetBitmap("32x32.SimpleList.gif");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.SimpleListThumb.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Explorer.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.MultLineThumb.gif");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.bin.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.binTree.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.skip_Checked.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.Stop_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Stop_Disabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Stop_Enabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Stop_Hover");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.maxs");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Player");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Recorder");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Recorder_idle");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("32x32.SDTIconnexionOFF.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.SDTIconnexionON.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.xfile");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.XT");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.VTR");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Eject_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Eject_Disabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Eject_Enabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Eject_Hover");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("32x32.Pgm.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.Preview32.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.REC_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.REC_Disable");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.REC_Enable");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.REC_Hover");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("32x32.recue_Enabled.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.recue_Disable.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.recue_Enabled_Hover.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.recue_Checked.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.lv3small_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.lv3small_Unchecked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Play_Reverse");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.PVW_EFFECT_Checked");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.PVW_EFFECT_Disabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.PVW_EFFECT_Enabled");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.PVW_EFFECT_Hover");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.VTR2");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        // ".GIF" in capitals counts as a known extension, so nothing is appended;
                        // this fills position 109, SendToXFile.
                        bm = GetBitmap("32x32.XFile.GIF");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.ShowExplorer.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.ViewType.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.PreviousRecorder.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.NextRecorder.png");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.refresh.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.autorefresh.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.send_to_CEDB_32x32");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.playlistoff");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.encoder_busy");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.encoder_offline");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.encoder_online");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.encoder_recording");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm = GetBitmap("32x32.stream_busy.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.stream_offline.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.stream_online.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.stream_recording.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Help.gif");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.Home");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("32x32.XT_Blue32.png");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.XT_Green32.png");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.XT_Red32.png");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.XT_Yellow32.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Printer.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.FolderDeActivated.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Network.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Default_XT.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Export_to_fcp_green.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Export_to_fcp_purple.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Export_to_fcp_red.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Export_to_fcp_yellow.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.update_doc.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.new_doc.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.export.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.import.png");
                        m_imageList32x32.Images.Add(bm);
                        ico = GetIcon("32x32.IPD_Icon");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("32x32.Storage_Icon");
                        m_imageList32x32.Images.Add(IconToAlphaBitmap(ico));
                        bm= GetBitmap("32x32.post_processExpLater32x32.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.post_processExpToday32x32.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.logsheetallprotected.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.logsheetnoprotected.png");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.stream_warning.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.network_Hi.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.network_Lo.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.growingclip_Hi.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.growingclip_Lo.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.train_Hi.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.train_Lo.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.file_Hi.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.file_Lo.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.clip_Hi.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.clip_Lo.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.filter_blue.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.filter_green.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.filter_dectivated.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.file_HiOffline.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.file_LoOffline.png");
                        m_imageList32x32.Images.Add(bm);
                        // Position 166, the picture Transparent32x32 returns.
                        bm = GetBitmap("32x32.transparent.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.gotoelement_Enable.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.gotoelement_Disable.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.cancelrefresh.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.preview_transition_32.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.workflow.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.test_set.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.planification.png");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.monitoring.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.globalview.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.exit.png");
                        m_imageList32x32.Images.Add(bm);
                        // Images.Add(Icon) converts the icon inside the ImageList, so this icon
                        // and the next skip IconToAlphaBitmap. They fill positions 177 and 178. A
                        // null from GetIcon here reaches Add directly and ends loading through the
                        // outer catch.
                        ico = GetIcon("32x32.Folder");
                        m_imageList32x32.Images.Add(ico);
                        ico = GetIcon("32x32.Folder_Open");
                        m_imageList32x32.Images.Add(ico);
                        bm= GetBitmap("32x32.UnitTest.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.Task.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Reporting.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.FKeyOff.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.FKeyRec.png");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.FKeyPlay.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_channel_sort.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_cue_blue.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_cue_green.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_cued_blue.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_cued_dist_blue.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.32_cued_dist_green.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_cued_green.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_lock_off.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_lock_on.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_menu.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_next_blue.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_next_green.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_offline_white.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_online_dist_white.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_online_white.png");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.32_pause_blue.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.32_play_blue.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_search.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_reset_red.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.RemoteB.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_channel_sort_gray.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_cue_gray.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_next_gray.png");
                        m_imageList32x32.Images.Add(bm);
                        bm = GetBitmap("32x32.32_pause_gray.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_play_gray.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.32_reset_gray.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.gang32.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.StopBold32.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.updatedoc2.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.file_blue.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.preview_transition_Checked.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.preview_transition_Disable.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.preview_transition_Hover.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.SPEAKER_MUTE.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.SPEAKER_ON.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.SWAP1.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.SWAP1_disable.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.voice-support.png");
                        m_imageList32x32.Images.Add(bm);
                        // Position 223, LogoCydaRia. The four Adds after it fill IconStorage,
                        // IconAPI, IconIpDirector and IconOther, 224 to 227.
                        bm= GetBitmap("32x32.CydaRia_32.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.Storage_Icon.png");
                        m_imageList32x32.Images.Add(bm);
                        bm= GetBitmap("32x32.API_Icon.png");
                        m_imageList32x32.Images.Add(bm);  
                        bm= GetBitmap("32x32.IPD_Icon.png");
                        m_imageList32x32.Images.Add(bm); 
                        bm= GetBitmap("32x32.Other_Icon.png");
                        m_imageList32x32.Images.Add(bm);
                        #endregion

                        #region 40x40
                        // A single picture at position 0; no enum names this list.
                        m_imageList40x40 = new ImageList();
                        m_imageList40x40.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList40x40.ImageSize = new Size(40, 40);
                        bm = GetBitmap("40x40.40_drag.png");
                        m_imageList40x40.Images.Add(bm);
                        #endregion

                        #region 40x16
                        // Fill at 0 and Key at 1.
                        m_imageList40x16 = new ImageList();
                        m_imageList40x16.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList40x16.ImageSize = new Size(40, 16);
                        bm = GetBitmap("40x16.DB_Fill24.png");
                        m_imageList40x16.Images.Add(bm);
                        bm = GetBitmap("40x16.DB_key24.png");
                        m_imageList40x16.Images.Add(bm);
                        #endregion

                        #region 64x32
                        // Eight icons: REC states at 0 to 3, STOP states at 4 to 7.
                        m_imageList64x32 = new ImageList();
                        m_imageList64x32.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList64x32.ImageSize = new Size(64, 32);
                        ico = GetIcon("64x32.REC_Checked");
                        m_imageList64x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("64x32.REC_Disable");
                        m_imageList64x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("64x32.REC_Enable");
                        m_imageList64x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("64x32.REC_Hover");
                        m_imageList64x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("64x32.STOP_Checked");
                        m_imageList64x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("64x32.STOP_Disable");
                        m_imageList64x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("64x32.STOP_Enable");
                        m_imageList64x32.Images.Add(IconToAlphaBitmap(ico));
                        ico = GetIcon("64x32.STOP_Hover");
                        m_imageList64x32.Images.Add(IconToAlphaBitmap(ico));
                        #endregion

                        #region 64x64
                        // A single picture, alert at position 0.
                        m_imageList64x64 = new ImageList();
                        m_imageList64x64.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList64x64.ImageSize = new Size(64, 64);
                        bm = GetBitmap("64x64.alert.png");
                        m_imageList64x64.Images.Add(bm);
                        #endregion

                        #region 128x98
                        // The icon at 0 and the PNG at 1, both scaled by the list to 128 by 98.
                        m_imageList128x98 = new ImageList();
                        m_imageList128x98.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList128x98.ImageSize = new Size(128, 98);
                        ico = GetIcon("128x98.DefaultThumb");
                        m_imageList128x98.Images.Add(IconToAlphaBitmap(ico));
                        bm = GetBitmap("128x98.VirtualElem.png");
                        m_imageList128x98.Images.Add(bm);
                        #endregion

                        #region 128x128
                        // A single picture, alert at position 0.
                        m_imageList128x128 = new ImageList();
                        m_imageList128x128.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList128x128.ImageSize = new Size(128, 128);
                        bm = GetBitmap("128x128.alert.png");
                        m_imageList128x128.Images.Add(bm);
                        #endregion

                        #region 7x4
                        // Three arrow pictures at positions 0 to 2.
                        m_imageList7x4 = new ImageList();
                        m_imageList7x4.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList7x4.ImageSize = new Size(7, 4);
                        bm = GetBitmap("7x4.g_fleche_haut.png");
                        m_imageList7x4.Images.Add(bm);
                        bm = GetBitmap("7x4.g_fleche_bas.png");
                        m_imageList7x4.Images.Add(bm);
                        bm = GetBitmap("7x4.n_fleche_bas.png");
                        m_imageList7x4.Images.Add(bm);
                        #endregion

                        #region 4x7
                        // Two arrow pictures at positions 0 and 1.
                        m_imageList4x7 = new ImageList();
                        m_imageList4x7.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList4x7.ImageSize = new Size(4, 7);
                        bm = GetBitmap("4x7.g_fleche_droite.png");
                        m_imageList4x7.Images.Add(bm);
                        bm = GetBitmap("4x7.g_fleche_gauche.png");
                        m_imageList4x7.Images.Add(bm);
                        #endregion

                        #region 22x22
                        // Twenty-two PNGs at positions 0 to 21, in Image22x22Index order.
                        m_imageList22x22 = new ImageList();
                        m_imageList22x22.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList22x22.ImageSize = new Size(22, 22);
                        bm = GetBitmap("22x22.picto-aller-a.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-attribut-mots-clefs.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-auto-play.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-cadenas-open.png");
                        m_imageList22x22.Images.Add(bm); 
                        bm= GetBitmap("22x22.picto-cadenas.png");
                        m_imageList22x22.Images.Add(bm); 
                        bm= GetBitmap("22x22.picto-croix.png");
                        m_imageList22x22.Images.Add(bm); 
                        bm= GetBitmap("22x22.picto-dossier.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-entonnoir.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-feuille.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-grille.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-loupe.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-pencil.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-photo.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-play.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-plus.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-presentation.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-print.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-question.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-refresh.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-reseau.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-tool.png");
                        m_imageList22x22.Images.Add(bm);
                        bm= GetBitmap("22x22.picto-transition.png");
                        m_imageList22x22.Images.Add(bm);
                        #endregion

                        #region 19x20
                        // Four button pictures at positions 0 to 3, in Image19x20Index order.
                        m_imageList19x20 = new ImageList();
                        m_imageList19x20.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList19x20.ImageSize = new Size(19, 20);
                        bm = GetBitmap("19x20.button_close.png");
                        m_imageList19x20.Images.Add(bm);
                        bm= GetBitmap("19x20.button_hidetitle.png");
                        m_imageList19x20.Images.Add(bm);
                        bm= GetBitmap("19x20.button_resize.png");
                        m_imageList19x20.Images.Add(bm);
                        bm= GetBitmap("19x20.button_title.png");
                        m_imageList19x20.Images.Add(bm);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Only logs. The instance stays usable, but the list of the failed block is
                // incomplete and every list of a later block is null, so the matching property
                // returns null.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the embedded icon named by _val. When no such resource exists, it returns a
        /// blank icon built from GetBitmap's placeholder. It returns null only after logging an
        /// exception.
        /// </summary>
        private Icon GetIcon(string _val)
        {
            string strName = "";
            try
            {
                // For example, "16x16.Up" becomes "LorviDor.IpdImages.Images._16x16.Up" before the
                // extension test.
                strName = "LorviDor.IpdImages.Images._" + _val;
                // The fixed prefix alone is 27 characters, so the name is always longer than four
                // and Substring cannot fail, even for an empty _val.
                string strExt = strName.Substring(strName.Length - 4);
                strExt = strExt.ToUpper();
                // Only .ico, .bmp, .png and .gif count as extensions, compared without regard to
                // case. Any other ending, including none, gets ".ico" appended. Example:
                // "24x16.Start_Auto" becomes "LorviDor.IpdImages.Images._24x16.Start_Auto.ico".
                if ((strExt != ".ICO") && (strExt != ".BMP") && (strExt != ".PNG") && (strExt != ".GIF"))
                    strName += ".ico";
                // The lookup is case-sensitive, so the built name must match the embedded resource
                // exactly, extension included.
                System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(strName);
                // The image files are not shipped: a blank icon of the folder's size stands in, as in GetBitmap.
                if (stream == null)
                    return Icon.FromHandle(GetBitmap(_val).GetHicon());
                // A stream that holds no valid icon makes the Icon constructor throw; the catch
                // logs it, and the method falls through to return null.
                return new Icon(stream);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Reached only after an exception. Callers in this class pass the result to
            // IconToAlphaBitmap, which turns null into the error icon bitmap, except the two
            // Folder icons that go straight to Images.Add.
            return null;
        }

        /// <summary>
        /// Returns a Bitmap read from the embedded resource named by _val, or a blank one of the
        /// size written in its prefix when no such resource exists; it returns null only after
        /// logging an exception.
        /// </summary>
        private Bitmap GetBitmap(string _val)
        {
            string strName = "";
            try
            {
                // Names containing "globulebleu" use the prefix without the underscore. For
                // example, "a.globulebleu.png" becomes
                // "LorviDor.IpdImages.Images.a.globulebleu.png". No name in the constructor
                // contains it.
                if(_val.IndexOf("globulebleu")==-1)
                    strName = "LorviDor.IpdImages.Images._" + _val;
                else
                    strName = "LorviDor.IpdImages.Images." +_val;

                // The same extension rule as in GetIcon. A name with no known ending gets ".ico",
                // and the Bitmap constructor then decodes the icon stream like any other image.
                string strExt = strName.Substring(strName.Length - 4);
                strExt = strExt.ToUpper();
                if ((strExt != ".ICO") && (strExt != ".BMP") && (strExt != ".PNG") && (strExt != ".GIF"))
                    strName += ".ico";
                // GetManifestResourceStream returns null for a name it does not find, and it
                // matches the name exactly, case included.
                System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(strName);
                if (stream == null)
                {
                    // The image files are not shipped: a blank placeholder of the folder's size
                    // ("16x16.Play.png" gives 16 x 16) keeps every list at the length of its enum.
                    string[] size = _val.Split('.')[0].Split('x');
                    int width, height;
                    // Anything before the first dot that is not two integers around an "x" falls
                    // back to 16 by 16. For example, "4x7.g_fleche_droite.png" gives 4 by 7, and
                    // "abc.png" gives 16 by 16. A zero or negative size such as "0x5.a.png" makes
                    // new Bitmap throw, so the catch returns null.
                    if (size.Length != 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height))
                        width = height = 16;
                    // The two-argument Bitmap constructor creates a 32bppArgb image, which matches
                    // the 32-bit depth of the lists.
                    return new Bitmap(width, height);
                }
                // The stream is left open here; GDI+ needs the stream a Bitmap was built from to
                // stay readable for the Bitmap's lifetime.
                return new Bitmap(stream);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Reached only after an exception; in the constructor, Images.Add then throws on the
            // null and the outer catch ends loading.
            return null;
        }
        #endregion

        #region Calls to the Win32 API 
        /// <summary>
        /// Releases GDI objects. Here these are the two bitmaps that GetIconInfo creates and the
        /// DIB section created in BitmapToAlphaImageList.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// Fills ICONINFO with copies of the icon's colour and mask bitmaps, which the caller then
        /// owns.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetIconInfo(IntPtr hIcon, out ICONINFO piconinfo);
        /// <summary>
        /// Appends a bitmap to a native image list, taking the handle of a Windows Forms ImageList.
        /// The image list copies the bitmap, so the caller may delete it afterwards.
        /// </summary>
        [DllImport("comctl32.dll")]
        private static extern bool ImageList_Add(IntPtr hImageList, IntPtr hBitmap, IntPtr hMask);
        /// <summary>
        /// Bound to the kernel32 export RtlMoveMemory; copies dwcount raw bytes from source to
        /// dest.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        private static extern bool RtlMoveMemory(IntPtr dest, IntPtr source, int dwcount);
        /// <summary>
        /// LPStruct passes the BITMAPINFO object as a pointer to its header bytes. ppvBits receives
        /// the address of the new bitmap's pixel memory, which BitmapToAlphaImageList writes into.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateDIBSection(IntPtr hdc, [In, MarshalAs(UnmanagedType.LPStruct)] BITMAPINFO pbmi, uint iUsage, out IntPtr ppvBits, IntPtr hSection, uint dwOffset);
        #endregion

        #region Properties

        /// <summary>
        /// Like every list property here, it returns the field set by the constructor, or null when
        /// the constructor stopped before this block.
        /// </summary>
        public ImageList ImageList30x21
        {
            get { return m_imageList30x21; }
        }
        public ImageList ImageList10x10
        {
            get { return m_imageList10x10; }
        }
        /// <summary>
        /// The only public way to reach the 40x40 picture, which sits at position 0.
        /// </summary>
        public ImageList ImageList40x40
        {
            get { return m_imageList40x40; }
        }
        public ImageList ImageList40x16
        {
            get { return m_imageList40x16; }
        }
        public ImageList ImageList13x21
        {
            get { return m_imageList13x21; }
        }
        public ImageList ImageList16x16
        {
            get { return m_imageList16x16; }
        }
        public ImageList ImageList18x18
        {
            get { return m_imageList18x18; }
        }
        public ImageList ImageList20x20
        {
            get { return m_imageList20x20; }
        }
        public ImageList ImageList32x16
        {
            get { return m_imageList32x16; }
        }
        public ImageList ImageList32x24
        {
            get { return m_imageList32x24; }
        }
        public ImageList ImageList24x16
        {
            get { return m_imageList24x16; }
        }
        public ImageList ImageList24x24
        {
            get { return m_imageList24x24; }
        }
        public ImageList ImageList32x32
        {
            get { return m_imageList32x32; }
        }

        /// <summary>
        /// Index in ImageList32x32 of a transport button image named as "PauseEnable", "PlayDisable",
        /// "FFCheck" or "EEMouseHover" (the Image32x32Index member Pause_Enabled, Play_Disabled ...);
        /// -1, no image, for a name that the list does not hold.
        /// </summary>
        public int GetIndex(string _Name)
        {
            // Pairs of (suffix in the caller's name, suffix in the enum member name), tried in
            // this order. No suffix in the first column ends with another one, so at most one pair
            // can match.
            string[,] states = { { "MouseHover", "_Hover" }, { "Enable", "_Enabled" }, { "Disable", "_Disabled" }, { "Check", "_Checked" } };
            // GetLength(0) is the number of pairs, four.
            for (int i = 0; i < states.GetLength(0); i++)
            {
                // No try surrounds this method, so a null _Name throws NullReferenceException to
                // the caller. EndsWith uses the culture-sensitive default comparison, which is
                // still case-sensitive, so "pauseenable" finds no match.
                if (_Name.EndsWith(states[i, 0]))
                {
                    // For example, "PauseEnable" drops "Enable" and adds "_Enabled", giving
                    // "Pause_Enabled". Likewise "EEMouseHover" gives "EE_Hover" and "FFCheck"
                    // gives "FF_Checked".
                    string member = _Name.Substring(0, _Name.Length - states[i, 0].Length) + states[i, 1];
                    // IsDefined with a string compares member names exactly. "Pause_Enabled" is
                    // defined, so the method returns 18; "FF_Checked" returns 4 and "EE_Hover"
                    // returns 3.
                    if (Enum.IsDefined(typeof(Image32x32Index), member))
                        return (int)Enum.Parse(typeof(Image32x32Index), member);
                    // Stops after the first matching suffix even when the built name is undefined.
                    // For example, "RECEnable" builds "REC_Enabled", but the enum spells it
                    // REC_Enable, so the result is -1.
                    break;
                }
            }
            // Also the result for an empty name and for any name ending in none of the four
            // suffixes.
            return -1;
        }
        public ImageList ImageList64x32
        {
            get { return m_imageList64x32; }
        }
        public ImageList ImageList64x64
        {
            get { return m_imageList64x64; }
        }
        public ImageList imageList128x98
        {
            get { return m_imageList128x98; }
        }
        public ImageList imageList128x128
        {
            get { return m_imageList128x128; }
        }
        public ImageList imageList24x12
        {
            get { return m_imageList24x12; }
        }
        public ImageList imageList7x4
        {
            get { return m_imageList7x4; }
        }
        public ImageList imageList4x7
        {
            get { return m_imageList4x7; }
        }
        public ImageList imageList22x22
        {
            get { return m_imageList22x22; }
        }
        public ImageList imageList19x20
        {
            get { return m_imageList19x20; }
        }
        /// <summary>
        /// Builds a new array on every call, in the order 32x32, 20x20, 13x21. An entry is null
        /// when its getter failed.
        /// </summary>
        public Image[] TransparentImages
        {
            get
            {
                Image[] m_tabImage = new Image[3];
                m_tabImage[0] = Transparent32x32;
                m_tabImage[1] = Transparent20x20;
                m_tabImage[2] = Transparent13x21;
                return m_tabImage;
            }
        }
        /// <summary>
        /// Reads position 166 of ImageList32x32 once and keeps that object for later calls.
        /// </summary>
        public Image Transparent32x32
        {
            get
            {
                try
                {
                    // While the field is null, every call tries the lookup again, so a failed
                    // first read does not stop a later one from succeeding.
                    if (_transparent32x32 == null)
                    {

                        // (int)Image32x32Index.transparent is 166. A null list throws
                        // NullReferenceException, and a list cut short before 166 throws
                        // ArgumentOutOfRangeException; the catch returns null for both.
                        _transparent32x32 = m_imageList32x32.Images[(int)Image32x32Index.transparent];
                    }

                    return _transparent32x32;
                }
                catch (Exception ex)
                {
                    // The field is left null, so the next read tries again.
                    CLog.Log.AddException(m_LogType, ex);
                    return null;
                }
            }
        }
        public Image Transparent20x20
        {
            get
            {
                try
                {
                    if (_transparent20x20 == null)
                    {
                        // (int)Image20x20Index.transparent is 15, the sixteenth picture of the
                        // 20x20 block.
                        _transparent20x20 = m_imageList20x20.Images[(int)Image20x20Index.transparent];
                    }

                    return _transparent20x20;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return null;
                }
            }
        }
        public Image Transparent13x21
        {
            get
            {
                try
                {
                    if (_transparent13x21 == null)
                    {
                        // (int)Image13x21Index.transparent is 10, the picture after the ten
                        // digits.
                        _transparent13x21 = m_imageList13x21.Images[(int)Image13x21Index.transparent];
                    }

                    return _transparent13x21;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return null;
                }
            }
        }
        #endregion

        #region Static properties
        /// <summary>
        ///  Shared instance
        /// </summary>
        public static IpdImages ipdImage = new IpdImages();
        #endregion

        #region Utility functions

        /// <summary>
        /// Converts an icon to a Bitmap that keeps its per-pixel alpha. It reads the icon's colour
        /// bitmap, and when that has 32 bits and at least one partly transparent pixel, it returns
        /// a copy of those pixels. Otherwise it returns a copy of Icon.ToBitmap. On any exception,
        /// a null icon included, it returns the system error icon as a bitmap, so the constructor's
        /// Images.Add never receives null from here.
        /// </summary>
        public Bitmap IconToAlphaBitmap(Icon ico)
        {
            
            try
            {
                ICONINFO info;
                // The return value is not checked. When the call fails, hbmColor stays zero,
                // FromHbitmap throws, and the catch returns the error bitmap.
                GetIconInfo(ico.Handle, out info);
                // FromHbitmap copies the GDI bitmap into a new GDI+ Bitmap, so both handles can be
                // deleted right after. GDI+ does not treat the fourth byte of that copy as alpha,
                // which is why the pixels are re-read below.
                Bitmap MaskBitmap = Image.FromHbitmap(info.hbmColor);
                DeleteObject(info.hbmColor);
                DeleteObject(info.hbmMask);

                // A colour bitmap below 32 bits per pixel has no alpha byte to keep, so the icon's
                // own conversion is used.
                if (Image.GetPixelFormatSize(MaskBitmap.PixelFormat) < 32)
                {
                    MaskBitmap.Dispose();
                    return ico.ToBitmap();
                }


                int x, y;
                BitmapData bmData;
                Bitmap dstBitmap;
                // The whole bitmap is locked in its own pixel format, so the raw bytes are left
                // unchanged.
                Rectangle rect = new Rectangle(0, 0, MaskBitmap.Width, MaskBitmap.Height);
                bmData = MaskBitmap.LockBits(rect, ImageLockMode.ReadOnly, MaskBitmap.PixelFormat);
                // Wraps the same locked memory as 32bppArgb, without copying, so the fourth byte
                // of each pixel is read as alpha. This Bitmap is valid only while MaskBitmap stays
                // locked.
                dstBitmap = new Bitmap(bmData.Width, bmData.Height, bmData.Stride, PixelFormat.Format32bppArgb, bmData.Scan0);
                bool isAlpha = false;
                // x counts rows, up to the height, and y counts columns. The byte offset of a
                // pixel is Stride * x + 4 * y. For example, at row 2, column 3 of a 16-pixel-wide
                // bitmap with stride 64, the offset is 128 + 12 = 140.
                for (x = 0; x <= bmData.Height - 1; x++)
                {
                    for (y = 0; y <= bmData.Width - 1; y++)
                    {
                        // The four bytes are read as one little-endian int, which puts the alpha
                        // byte in the top eight bits, where Color.FromArgb expects it.
                        Color pixelColor = Color.FromArgb(Marshal.ReadInt32(bmData.Scan0, (bmData.Stride * x) + (4 * y)));
                        // Only alpha strictly between 0 and 255 proves a real alpha channel; for
                        // example, A = 128 stops the scan. Pixels with A = 0 or A = 255 let the
                        // scan continue, and a bitmap with only such pixels takes the
                        // Icon.ToBitmap path.
                        if (pixelColor.A > 0 & pixelColor.A < 255)
                        {
                            isAlpha = true;
                            break;
                        }
                    }
                    if (isAlpha)
                        break;
                }

                Bitmap alphaBitmap = null;
                if (isAlpha)
                    alphaBitmap = new Bitmap(dstBitmap);
                dstBitmap.Dispose();

                // Unlocked only after every read through dstBitmap and after the copy.
                MaskBitmap.UnlockBits(bmData);
                MaskBitmap.Dispose();

                if (isAlpha)
                    return alphaBitmap;

                // new Bitmap(iconBitmap) makes an independent copy, so the using block can dispose
                // the Bitmap that ToBitmap returned.
                using (Bitmap iconBitmap = ico.ToBitmap())
                    return new Bitmap(iconBitmap);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // The system error icon stands in for any failure, so callers always get a
                // drawable Bitmap.
                return SystemIcons.Error.ToBitmap();
            }
        }

        /// <summary>
        /// Appends bm to the native image list behind _il while keeping its alpha. It copies bm's
        /// 32bppArgb pixels into a top-down 32-bit DIB section and adds that DIB without a mask.
        /// The new image goes after the ones already in the list, and any exception is only logged.
        /// </summary>
        public void BitmapToAlphaImageList(ImageList _il, Bitmap bm)
        {
            try
            {
                IntPtr hBmp, ptr;
                BITMAPINFO b = new BITMAPINFO();
                // 40 is the size of the BITMAPINFOHEADER part, offsets 0 to 39 of BITMAPINFO.
                b.biSize = 40;
                b.biBitCount = 32;
                b.biPlanes = 1;
                b.biWidth = bm.Width;
                // Negative for a top-down DIB, so the first copied row is the top row, as LockBits
                // delivers it; a 16 by 16 bitmap gets -16.
                b.biHeight = -bm.Height;
                // A zero device context is accepted when the colours are plain RGB values, iUsage
                // 0. ptr receives the DIB's pixel memory.
                hBmp = CreateDIBSection(new IntPtr(0), b, 0, out ptr, new IntPtr(0), 0);
                BitmapData bmData;
                Rectangle rect = new Rectangle(0, 0, bm.Width, bm.Height);
                // Asking for 32bppArgb makes GDI+ convert bm to that format if it has another.
                // Rows are then four bytes per pixel, the same row size the 32-bit DIB uses.
                bmData = bm.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                IntPtr SourcePtr = bmData.Scan0;
                // Copies Height * Stride bytes in one block. For example, a 16 by 16 bitmap has
                // stride 64 and copies 1024 bytes.
                RtlMoveMemory(ptr, SourcePtr, bm.Height * bmData.Stride);
                bm.UnlockBits(bmData);
                // A zero mask handle adds the bitmap with no mask, so transparency comes from the
                // alpha bytes alone. Reading _il.Handle creates the native list if it did not
                // exist yet.
                ImageList_Add(_il.Handle, hBmp, new IntPtr(0));
                // The image list keeps its own copy, so the DIB is released right after the Add.
                DeleteObject(hBmp);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Returns a copy of _in in which every pixel that is not fully opaque becomes
        /// Color.Transparent, turning soft alpha edges into all-or-nothing transparency. On failure
        /// it logs and returns the system error icon bitmap, and _in itself is never changed.
        /// </summary>
        public Bitmap AlphaToTransparency(Bitmap _in)
        {

            
            try
            {

                // Works on a clone, so the caller's bitmap keeps its partial alpha.
                Bitmap transparentImage = (Bitmap)_in.Clone();
                // Graphics.FromImage throws for indexed pixel formats, so such an input goes to
                // the catch before any pixel is touched.
                using (Graphics g = System.Drawing.Graphics.FromImage(transparentImage))
                {
                    Color pixel;
                    // j is the column and i the row; each pixel is visited once through GetPixel
                    // and SetPixel, so the cost grows with width times height.
                    for (int j = 0; j < transparentImage.Width; j++)
                    {
                        for (int i = 0; i < transparentImage.Height; i++)
                        {
                            pixel = transparentImage.GetPixel(j, i);
                            // For example, a pixel with A = 200 becomes fully transparent, while a
                            // pixel with A = 255 keeps its colour.
                            if (pixel.A < 255)
                                transparentImage.SetPixel(j, i, Color.Transparent);
                        }
                    }

                    g.Dispose();
                }

                return transparentImage;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return SystemIcons.Error.ToBitmap();
            }
        }

        /// <summary>
        /// Returns a new 24-bit RGB Bitmap of the same size with i drawn on it, so the result has
        /// no alpha channel. On failure it logs and returns the system error icon bitmap.
        /// </summary>
        public Bitmap RemoveAlphaComponent(Image i)
        {
            
            try
            {
                // Format24bppRgb has no alpha byte, so any transparency in i cannot survive the
                // copy.
                Bitmap bitmap = new Bitmap(i.Width, i.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                using (Graphics gr = System.Drawing.Graphics.FromImage(bitmap))
                {
                    // DrawImage blends partly transparent pixels of i with the pixels already in
                    // the new bitmap, so former transparent areas take those underlying colours.
                    gr.DrawImage(i, 0, 0);
                    gr.Dispose();
                }
                return bitmap;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // The same fallback as the other converters, so the caller always receives a
                // drawable Bitmap.
                return SystemIcons.Error.ToBitmap();
            }

        }
        #endregion
    }
}
