/*
 * Numbered commands for requesting, aborting, managing, notifying about and quitting management of
 * an LSM; values start at 1, so 0 matches no member.
 */
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    enum LogicLsmManagementCommand
    {
        CMD_RQST_MANAGED_LSM = 1,
        CMD_ABORT_MANAGED_LSM = 2,
        CMD_MANAGING_MANAGED_LSM = 3,
        CMD_RQST_NOTIFY_LSM = 4,
        CMD_ABORT_NOTIFY_LSM = 5,
        CMD_QUIT_MANAGING_LSM = 6
    }
}
