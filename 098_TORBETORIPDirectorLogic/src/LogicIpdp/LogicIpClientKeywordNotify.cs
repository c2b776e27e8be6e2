/*
 * Notification codes for keyword grids, dictionaries and keywords.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientKeywordNotify
    {
        CMD_KEYWORDGRID_UPDATED_V1          = 0x001,
        CMD_KEYWORDGRID_DELETED_V1          = 0x002,
        CMD_DICTIONARY_UPDATED_V1           = 0x003,
        CMD_DICTIONARY_DELETED_V1           = 0x004,
        CMD_KEYWORDGRID_RENAMED_V1          = 0x005,
        CMD_KEYWORD_INSERTED_V1             = 0x006,
        CMD_KEYWORD_UPDATED_V1              = 0x007,
        CMD_KEYWORD_DELETED_V1              = 0x008,
        CMD_DICTIONARY_RENAMED_V1           = 0x009,
        /// <summary>
        /// 0x010 is sixteen, not ten, so the values 10 to 15 are unassigned and 0x011 is seventeen.
        /// </summary>
        CMD_DICTIONARY_CREATED_V1           = 0x010,
        CMD_KEYWORDGRID_CREATED_V1          = 0x011
    }
}
