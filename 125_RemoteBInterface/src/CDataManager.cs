/*
 * Declares the integer tag numbers for the Remote B's saved layout entries, plus a fixed log
 * category value.
 */
namespace RemoteBInterface
{
    /// <summary>Tag types the Remote B saves in its layout (wheel mode, favourites, F-key channels).</summary>
    internal static class CDataManager
    {
        /// <summary>
        /// Every member after the first takes the next integer, so inserting or reordering a member
        /// shifts all later tag numbers; FKEY1_CHANNELSN is 5 and FKEY6_CHANNELTYPE is 22.
        /// </summary>
        internal enum DISK_TAG
        {
            /// <summary>
            /// Numbering starts at 1, so 0 matches no tag.
            /// </summary>
            TAG_FORM_REMOTEB_WHEELMODE = 1,
            TAG_FORM_REMOTEB_FAVOURITE_OVERRIDE,
            TAG_FORM_REMOTEB_ASSOCIATED_PLAYERSN,
            TAG_FORM_REMOTEB_ASSOCIATED_PLAYERNUM,
            /// <summary>
            /// Each F key takes three consecutive tags (serial, number, type), so F key n starts at
            /// 5 + 3 × (n − 1); for n = 6 that gives 20.
            /// </summary>
            TAG_FORM_REMOTEB_FKEY1_CHANNELSN,
            TAG_FORM_REMOTEB_FKEY1_CHANNELNUM,
            TAG_FORM_REMOTEB_FKEY1_CHANNELTYPE,
            TAG_FORM_REMOTEB_FKEY2_CHANNELSN,
            TAG_FORM_REMOTEB_FKEY2_CHANNELNUM,
            TAG_FORM_REMOTEB_FKEY2_CHANNELTYPE,
            TAG_FORM_REMOTEB_FKEY3_CHANNELSN,
            TAG_FORM_REMOTEB_FKEY3_CHANNELNUM,
            TAG_FORM_REMOTEB_FKEY3_CHANNELTYPE,
            TAG_FORM_REMOTEB_FKEY4_CHANNELSN,
            TAG_FORM_REMOTEB_FKEY4_CHANNELNUM,
            TAG_FORM_REMOTEB_FKEY4_CHANNELTYPE,
            TAG_FORM_REMOTEB_FKEY5_CHANNELSN,
            TAG_FORM_REMOTEB_FKEY5_CHANNELNUM,
            TAG_FORM_REMOTEB_FKEY5_CHANNELTYPE,
            TAG_FORM_REMOTEB_FKEY6_CHANNELSN,
            TAG_FORM_REMOTEB_FKEY6_CHANNELNUM,
            TAG_FORM_REMOTEB_FKEY6_CHANNELTYPE
        }
    }

    /// <summary>Log category of the Remote B.</summary>
    internal enum eLogType { RemoteB = 240 }
}
