/*
 * Numeric codes for the mode of a tree view and for the kind of each tree node.
 */
namespace RenlaNix
{
    public enum enumTreeMode : int
    {
        /// <summary>
        /// These are sequential numbers, not bit flags: PLAYLIST is 3, the same bits as BIN|CLIP,
        /// so values must be compared for equality, never tested with masks.
        /// </summary>
        NONE = 0,           // [0b0000]
        BIN = 1,            // [0b0001]
        CLIP = 2,           // [0b0010]
        PLAYLIST = 3,       // [0b0011]
        LOG=4
    }

    public enum enumNodeType : int
    {
        NONE = 0,                       // [0b0000 0000]
        BIN_OF_CLIPS = 1,               // [0b0000 0001]
        BIN_OF_PLAYLISTS = 2,           // [0b0000 0010]
        BINTREE = 3,                    // [0b0000 0011]

        CLIPS = 4,                      // [0b0000 0100]
        LSM = 5,                        // [0b0000 0101]
        PAGE = 6,                       // [0b0000 0110]
        BANK = 7,                       // [0b0000 0111]

        PLAYLIST = 8,                   // [0b0000 1000]
        OTHER_PLAYLIST = 9,             // [0b0000 1001]
        LSM_PLAYLIST = 10,              // [0b0000 1010]
        PAGE_PLAYLIST = 11,             // [0b0000 1011]

        BIN_ROOT = 12,                  // [0b0000 1100]

        /// <summary>
        /// Values jump from 13 to 16, so 14 and 15 name no node type and casting them yields an
        /// unnamed value.
        /// </summary>
        LOG_ROOT = 13,                  // [0b0000 1101]
        LOGSHEET = 16,                  // [0b0001 0000]
        LOGTREE = 17,                    // [0b0001 0001]

        ONLINE_PLAYLIST = 18,
        OFFLINE_PLAYLIST = 19
    }
}
