/*
 * Notification codes for an auto-complete search being performed or its list being updated.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientAutoCompleteNotify
    {
        SEARCH_PERFOMED                     = 0x001,
        SEARCH_LIST_UPDATED                 = 0x002
    }
}
