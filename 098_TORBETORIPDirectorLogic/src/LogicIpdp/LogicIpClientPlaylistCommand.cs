/*
 * Command codes for editing playlists, their elements, auxiliary tracks, tags and internal loops.
 * It also covers revision, undo, redo, state machine and import requests. The values run without
 * gaps from 0x001 to 0x01D, which is 29.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientPlaylistCommand
    {	
        CMD_MODIFY_PLAYLIST_V1              = 0x001,
        CMD_INSERT_ELEM_PLAYLIST_V1         = 0x002,
        CMD_MODIFY_ELEM_PLAYLIST_V1         = 0x003,
        CMD_REMOVE_ELEM_PLAYLIST_V1         = 0x004,
        CMD_MOVE_ELEM_PLAYLIST_V1           = 0x005,
        CMD_MODIFY_AUXTRACK_PLAYLIST_V1	    = 0x006,
        CMD_REMOVE_AUXTRACK_PLAYLIST_V1	    = 0x007,
        CMD_CLEAR_PLAYLIST_V1               = 0x008,
        CMD_COPY_PLAYLIST_V1                = 0x009,
        CMD_CREATE_PLAYLIST_V1              = 0x00A,
        CMD_INSERT_TAG_ELEM_V1              = 0x00B,
        CMD_MODIFY_TAG_ELEM_V1              = 0x00C,
        CMD_REMOVE_TAG_ELEM_V1              = 0x00D,
        CMD_MAKE_ONLINE_V1                  = 0x00E,
        CMD_APPEND_ELEM_PLAYLIST_V1         = 0X00F,
        CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1   = 0X010,
        /// <summary>
        /// CMD_PL_OFFLINE_UPDATED_V1, CMD_PL_OFFLINE_DELETED_V1 and CMD_PL_ELEM_UPDATED_V1 also
        /// appear in LogicIpClientPlaylistNotify, but with different values: 0x011 to 0x013 here
        /// versus 0x014 to 0x016 there. A numeric cast between the enums therefore changes the
        /// name.
        /// </summary>
        CMD_PL_OFFLINE_UPDATED_V1           = 0X011,
        CMD_PL_OFFLINE_DELETED_V1           = 0X012,
        CMD_PL_ELEM_UPDATED_V1              = 0X013,
        CMD_PLAYLIST_ADD_INTERNAL_LOOP      = 0X014,
        CMD_PLAYLIST_UPDATE_INTERNAL_LOOP   = 0X015,
        CMD_PLAYLIST_REMOVE_INTERNAL_LOOP   = 0X016,
        CMD_PLAYLIST_MODIFY_ALL_ELEM_V1     = 0X017,
        CMD_CHECK_PLAYLIST_MODIFICATION     = 0X018,
		CMD_GET_PL_REVISION_V1              = 0X019,
		CMD_UNDO_V1                         = 0X01A,
		CMD_REDO_V1                         = 0X01B,
		CMD_INIT_STATE_MACHINE_V1           = 0X01C,
        /// <summary>
        /// C# accepts the trailing comma, so a new member can follow without touching this line.
        /// </summary>
        CMD_PLAYLIST_IMPORT                 = 0X01D,
    }
}
