/*
 * Notification codes for bins, bin elements and bin rules.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientBinNotify
    {
        CMD_BIN_CREATED_V1                  = 0x001,
        CMD_BIN_UPDATED_V1                  = 0x002,
        CMD_BIN_DELETED_V1                  = 0x003,
        CMD_BIN_MOVED_V1                    = 0x004,
        /// <summary>
        /// Values 5 and 6 are skipped, so element insertion starts at 7.
        /// </summary>
        CMD_ELEMBIN_INSERTED_V1             = 0x007,
        CMD_ELEMBIN_REMOVED_V1              = 0x008,
        CMD_BINRULES_CREATED_V1             = 0x009,
        /// <summary>
        /// The hex values continue from 9 to 0x00a, which is 10.
        /// </summary>
        CMD_BINRULES_UPDATED_V1             = 0x00a,
        CMD_BINRULES_DELETED_V1             = 0x00b,
        CMD_BIN_PUBLISHED_V1                = 0x00c
    }
}
