/*
 * Names three check targets. With no explicit values, they number 0, 1 and 2 in declaration order.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicCheckStatusEnum
    {
        XT,
        GUI,
        DB_INTEGRITY
    }
}
