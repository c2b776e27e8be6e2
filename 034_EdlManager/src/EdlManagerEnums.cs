/*
 * Declares the value sets the EDL manager uses for clip kinds, proxies, versions, effects, audio
 * layouts, item kinds, event kinds, EDL types, video systems and transitions, plus byte codes for
 * playlist tag commands.
 */
namespace EdlManager
{
    /// <summary>
    /// Edl Manager class
    /// </summary>
    public partial class EdlManager
    {
        public enum virtuelTypeEnum
        {
            blackclip = 0x00,
            whiteclip = 0x01,
            virtualclip = 0x02,
            /// <summary>
            /// noir has the same value as blackclip, so the two compare equal. Enum ToString on
            /// that value may return either name.
            /// </summary>
            noir = blackclip
        }

        public enum proxyEnum
        {
            none = 0x00,
            /// <summary>
            /// Members without an explicit value count on from none, so high is 1 and low3 is 4.
            /// </summary>
            high,
            low,
            low2,
            low3
        }

        public enum versionEnum
        {
            main = 0x00,
            /// <summary>
            /// backup through backup3 take the values 1 to 3.
            /// </summary>
            backup,
            backup2,
            backup3
        }

        public enum effectType
        {
            audio_mute_on = 0x00,
            audio_mute_off = 0x01,
            audio_swap = 0x02,
            audio_in_level = 0x03,
            audio_out_level = 0x04,
            audio_level_change = 0x05,
            video_hide = 0x06,
            video_hide_on = 0x07,
            video_hide_off = 0x08,
            freeze = 0x09,
            /// <summary>
            /// video_freeze and freeze are one value, 0x09.
            /// </summary>
            video_freeze = freeze,
            unknown = 0x0A
        }

        public enum audioType
        {
            mono = 0x00,
            stereo = 0x01,
            audio_5_1 = 0x02
        }

        public enum effectPosition
        {
            none = 0x00,
            before = 0x01,
            after = 0x02,
            center = 0x03
        }

        public enum ItemType
        {
            //Use for marker
            Commentary = 0x00,
            editReference = 0x01,
            //Use for clip
            element = 0x02,
            loop = 0x03,
            //Use for effect
            transitionEffect = 0x4,
            group = 0x05,
            marker = 0x06,
            /// <summary>
            /// commentary and Commentary are one value, 0x00, and differ only by case.
            /// </summary>
            commentary = Commentary
        }

        public enum eventType
        {
            /// <summary>
            /// These have no explicit values: gpi is 0, gpieffect 1 and udp 2.
            /// </summary>
            gpi,
            gpieffect,
            udp
        }

        public enum EdlTypeEnum
        {
            playlist = 0x00,
            timeline = 0x01,
            // the playlist EDL is the base/standard one: no track type, effects collapsed to tags
            base_type = playlist,
            STANDARD = playlist
        }

        public enum videoSystem
        {
            pal = 0x00,
            ntsc = 0x01
        }

        public enum TransitionEffectEnum
        {
            audio_undefined = 0x00,
            audio_cut = 0x01,
            audio_hard_cut = 0x02,
            audio_mix = 0x03,
            audio_micro_mix = 0x04,
            audio_fade = 0x05,
            video_undefined = 0x06,
            video_cut = 0x07,
            video_mix = 0x08,
            video_wipe_lr = 0x09,
            video_wipe_rl = 0x0A,
            video_wipe_ud = 0x0B,
            video_wipe_du = 0x0C,
            dip_to_color = 0x0D
        }

        /// <summary>
        /// Command bytes of the XT playlist tags that the playlist export reads (PlaylistTag.Command),
        /// named after the playlist tag commands.
        /// </summary>
        private static class CCommandManager
        {
            /// <summary>
            /// Each constant is the byte value of a PlaylistTagCommand member, and several names
            /// here differ from the command they map to, such as TYPE_AUDIO_MIX to AUDIO_IN and
            /// TYPE_VIDEO_SWAP to CMD_HIDE. An underlying value above 255 would be rejected at
            /// compile time, since constant casts are checked.
            /// </summary>
            public const byte TYPE_GPI = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.CMD_GPI;
            public const byte TYPE_VIDEO_MIX = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.VIDEO_DVE;
            public const byte TYPE_AUDIO_MIX = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.AUDIO_IN;
            public const byte TYPE_AUDIO_SWAP = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.AUDIO_SWAP_CHANNELS;
            public const byte TYPE_AUDIO_SWAP_BREAK = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.AUDIO_MUTE;
            public const byte TYPE_VIDEO_SWAP = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.CMD_HIDE;
            public const byte TYPE_AUDIO_IN_LEVEL = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.AUDIO_IN_SET;
        }
    }
}
