/*
 * Notification codes for asset item events, source item events and managing events. Most outcomes
 * come as a success and failure pair on consecutive values, such as created at 0x003 and creation
 * failure at 0x004. Values jump from 0x011 to 0x014, leaving 0x012 and 0x013 unassigned. No member
 * is zero, so a default-initialised variable of this type holds an unnamed value.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientAssetItemNotify
    {
        CMD_START_MANAGING_LSM_V1                       = 0x001,
        /// <summary>
        /// These aliases share the values 1 and 2 with the managing members. C# allows the forward
        /// reference to the member declared below. However, a switch cannot list an alias and its
        /// twin as separate cases, and ToString on 1 or 2 may return either name.
        /// </summary>
        CHANGE_XT = CMD_START_MANAGING_LSM_V1, REMOVE_XT = CMD_STOP_MANAGING_LSM_V1,
        CMD_STOP_MANAGING_LSM_V1                        = 0x002,
        CMD_ASSETITEM_CREATED_V1                        = 0x003,
        CMD_ASSETITEM_CREATION_FAILURE_V1               = 0x004,
        CMD_ASSETITEM_UPDATED_V1                        = 0x005,
        CMD_ASSETITEM_UPDATED_FAILURE_V1                = 0x006,
        CMD_ASSETITEM_MOVED_V1                          = 0x007,
        CMD_ASSETITEM_MOVED_FAILURE_V1                  = 0x008,
        CMD_ASSETITEM_DELETED_V1                        = 0x009,
        CMD_ASSETITEM_DELETION_FAILURE_V1               = 0x00A,
        CMD_ASSETITEM_DELETED_ALL_V1                    = 0x00B,
        CMD_ASSETITEM_DELETED_ALL_FAILURE_V1            = 0x00C,
        CMD_ASSETITEM_UPDATED_ALL_V1                    = 0x00D,
        CMD_ASSETITEM_UPDATED_ALL_FAILURE_V1            = 0x00E,
        CMD_ASSETITEM_REFRESHED_V1                      = 0x00F,
        CMD_ASSETITEM_RESERVED_V1                       = 0x010,
        CMD_ASSETITEM_RESERVATION_FAILURE_V1            = 0x011,
        CMD_THUMBNAILDONE_V1                            = 0x014,
        CMD_REFRESHGRID_V1                              = 0X015,
        CMD_COPYMOVE_UPDATED_V1                         = 0X016,
        CMD_SOURCEITEM_WARNING_CHANGED_V1               = 0x017,
        CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1             = 0x018,
        CMD_SOURCEITEM_STATUS_CHANGED_V1                = 0x019,
        CMD_SOURCECONTROLER_UPDATE                      = 0x01a,
        CMD_SOURCEITEM_CREATED_V1                       = 0x01b,
        CMD_SOURCEITEM_UPDATED_V1                       = 0x01c,
        CMD_SOURCEITEM_DELETED_V1                       = 0x01d,
        CMD_ASSET_UPDATED_V1                            = 0x01e,
        CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1     = 0x01f,
        CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1              = 0x020,
        CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1           = 0x021,
        CMD_ASSETITEM_MODIFY_TCIN_V1                    = 0x022,
        CMD_LOUTHID_FROM_POOL_GOING_LOW_V1              = 0x023,
        CMD_ASSETITEM_LINKED_V1                         = 0x024,
        CMD_ASSETITEM_LIGHT_MAKED_REAL_V1               = 0x025,
        CMD_ASSETID_CHANGED_FOR_ASSETITEM_V1            = 0x026
    }
}
