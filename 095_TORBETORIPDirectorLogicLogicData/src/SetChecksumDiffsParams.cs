/*
 * Data holder implementing ILogicSetChecksumDiffsParams that pairs an unsigned Xtdb value with a
 * signed Dbgui value.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    class SetChecksumDiffsParams : ILogicSetChecksumDiffsParams
    {
        #region ILogicSetChecksumDiffsParams Membri di

        public ulong Xtdb
        {
            get;
            set;
        }
        public long Dbgui
        {
            get;
            set;
        }

        #endregion
    }
}
